/*
 * Exposes CUILabelMix to Lua: two methods, ApplyTurnMix and CalculateCurSize, and five instance
 * values as read/write properties. Every wrapper resolves the component from slot 1. Setters read
 * the new value from slot 2, assign it directly and push only true. Getters push true and then the
 * value.
 */
using System;
using SLua;
public class Lua_CUILabelMix : LuaObject {
	public Lua_CUILabelMix() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ApplyTurnMix(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			self.ApplyTurnMix();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CalculateCurSize(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			System.String a1;
			// A String comes from slot 2 and an Int32 from slot 3, so label:CalculateCurSize(s,
			// 20) passes a1=s and a2=20.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// The Vector2 result is pushed after the true flag, so this wrapper returns 2.
			UnityEngine.Vector2 ret=self.CalculateCurSize(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_faceOrgObj(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.faceOrgObj);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_faceOrgObj(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			UnityEngine.GameObject v;
			// The GameObject is converted from slot 2, and the assignment only replaces the
			// reference held in faceOrgObj.
			checkType(l,2,out v);
			self.faceOrgObj=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_faceWH(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.faceWH);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_faceWH(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			System.Int32 v;
			// faceWH is typed Int32, unlike the Single offsets, so the slot-2 value is read with
			// the Int32 overload of checkType.
			checkType(l,2,out v);
			self.faceWH=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_faceAtlasName(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.faceAtlasName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_faceAtlasName(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			System.String v;
			// The string is stored as received; this wrapper does nothing else with it.
			checkType(l,2,out v);
			self.faceAtlasName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_offsetX(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_offsetX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_offsetX(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			System.Single v;
			// m_offsetX and m_offsetY are separate Singles, so changing both from Lua takes two
			// assignments, each a separate call into its own wrapper.
			checkType(l,2,out v);
			self.m_offsetX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_offsetY(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_offsetY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_offsetY(IntPtr l) {
		try {
			CUILabelMix self=(CUILabelMix)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.m_offsetY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CUILabelMix");
		addMember(l,ApplyTurnMix);
		addMember(l,CalculateCurSize);
		// All five properties pass true as instance members and supply both a getter and a setter.
		addMember(l,"faceOrgObj",get_faceOrgObj,set_faceOrgObj,true);
		addMember(l,"faceWH",get_faceWH,set_faceWH,true);
		addMember(l,"faceAtlasName",get_faceAtlasName,set_faceAtlasName,true);
		addMember(l,"m_offsetX",get_m_offsetX,set_m_offsetX,true);
		addMember(l,"m_offsetY",get_m_offsetY,set_m_offsetY,true);
		createTypeMetatable(l,null, typeof(CUILabelMix),typeof(UnityEngine.MonoBehaviour));
	}
}

/*
 * Makes the effect manager component callable from Lua through SLua, with one static callback for
 * each exposed member. Each callback gets the target instance from Lua stack slot 1 through
 * checkSelf, reads later slots as typed arguments and forwards the call. It then pushes true,
 * followed by any result, and returns how many values it pushed. Exceptions are caught and passed
 * to error, so they do not unwind through the native Lua call. reg builds the type table, attaches
 * the methods and the two properties, and links the metatable to MonoBehaviour.
 */
using System;
using SLua;
public class Lua_CEfxManager : LuaObject {
	public Lua_CEfxManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getEfxByKey(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			CEController ret=self.getEfxByKey(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getEffect(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Transform a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			CEController ret=self.getEffect(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			CEController a1;
			checkType(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int freeEfxBuffer(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			self.freeEfxBuffer();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int clearAllEfxBuff(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			self.clearAllEfxBuff();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getInstance_s(IntPtr l) {
		try {
			CEfxManager o;
			o=CEfxManager.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_layerInt(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_layerInt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_layerInt(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_layerInt=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_efxOff(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.efxOff);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_efxOff(IntPtr l) {
		try {
			CEfxManager self=(CEfxManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.efxOff=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CEfxManager");
		// Methods are registered under their C# names; getInstance_s is the only one here that
		// does not resolve self.
		addMember(l,getEfxByKey);
		addMember(l,getEffect);
		addMember(l,Play);
		addMember(l,freeEfxBuffer);
		addMember(l,clearAllEfxBuff);
		addMember(l,getInstance_s);
		// The trailing true registers m_layerInt as an instance property. For example,
		// mgr.m_layerInt = 5 runs set_m_layerInt with 5 in slot 2.
		addMember(l,"m_layerInt",get_m_layerInt,set_m_layerInt,true);
		addMember(l,"efxOff",get_efxOff,set_efxOff,true);
		// MonoBehaviour is named as the base type, so members not registered here are resolved
		// through that type's binding.
		createTypeMetatable(l,null, typeof(CEfxManager),typeof(UnityEngine.MonoBehaviour));
	}
}

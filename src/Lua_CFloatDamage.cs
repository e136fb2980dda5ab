/*
 * Makes the floating damage component callable from Lua: instance Add and Clear, and static
 * CreateUI and GetInstance wrappers that skip checkSelf and so need no object. Each wrapper
 * returns true, and GetInstance also pushes the CFloatDamage it gets.
 */
using System;
using SLua;
public class Lua_CFloatDamage : LuaObject {
	public Lua_CFloatDamage() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			CFloatDamage self=(CFloatDamage)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.UInt32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			self.Add(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			CFloatDamage self=(CFloatDamage)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateUI_s(IntPtr l) {
		try {
			CFloatDamage.CreateUI();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			CFloatDamage o;
			o=CFloatDamage.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CFloatDamage");
		addMember(l,Add);
		addMember(l,Clear);
		addMember(l,CreateUI_s);
		addMember(l,GetInstance_s);
		createTypeMetatable(l,null, typeof(CFloatDamage),typeof(UnityEngine.MonoBehaviour));
	}
}

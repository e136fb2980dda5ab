/*
 * Binds the static side of DB for Lua: three logging levels, a state update, an instance getter
 * and the IsActive property. createTypeMetatable gets null for the constructor, so Lua cannot
 * create a DB through this binding and reaches one through GetInstance_s.
 */
using System;
using SLua;
public class Lua_DB : LuaObject {
	public Lua_DB() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			DB o;
			o=DB.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateState_s(IntPtr l) {
		try {
			DB.UpdateState();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Log_s(IntPtr l) {
		try {
			System.String a1;
			// Static functions have no receiver, so the message is the first argument, in slot 1.
			checkType(l,1,out a1);
			DB.Log(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LogWarning_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			DB.LogWarning(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LogError_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			DB.LogError(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsActive(IntPtr l) {
		try {
			pushValue(l,true);
			// IsActive is read at the moment of the call, so a later change in C# is not reflected
			// in a value Lua already holds.
			pushValue(l,DB.IsActive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"DB");
		addMember(l,GetInstance_s);
		addMember(l,UpdateState_s);
		addMember(l,Log_s);
		addMember(l,LogWarning_s);
		addMember(l,LogError_s);
		// No setter is supplied, so Lua can read IsActive but cannot assign it.
		addMember(l,"IsActive",get_IsActive,null,false);
		// UnityEngine.MonoBehaviour is named as the parent type, so lookups on DB objects can fall
		// through to members bound for it.
		createTypeMetatable(l,null, typeof(DB),typeof(UnityEngine.MonoBehaviour));
	}
}

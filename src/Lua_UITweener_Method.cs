/*
 * Exposes the UITweener.Method enum to Lua as a read-only table of six integer constants, Linear
 * through BounceOut. Each getter ignores its arguments and pushes a success flag, then the
 * member's value cast to int. There are no setters, and the metatable has neither a constructor
 * nor a base type.
 */
using System;
using SLua;
public class Lua_UITweener_Method : LuaObject {
	public Lua_UITweener_Method() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Linear(IntPtr l) {
		try {
			pushValue(l,true);
			// Lua receives the raw integer, which is the form set_method in Lua_UITweener expects
			// back.
			pushValue(l,(int)UITweener.Method.Linear);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EaseIn(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Method.EaseIn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EaseOut(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Method.EaseOut);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EaseInOut(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Method.EaseInOut);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BounceIn(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Method.BounceIn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BounceOut(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Method.BounceOut);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITweener.Method");
		// The false flag registers these on the type table itself rather than on instances, and
		// the null setter makes each one read-only.
		addMember(l,"Linear",get_Linear,null,false);
		addMember(l,"EaseIn",get_EaseIn,null,false);
		addMember(l,"EaseOut",get_EaseOut,null,false);
		addMember(l,"EaseInOut",get_EaseInOut,null,false);
		addMember(l,"BounceIn",get_BounceIn,null,false);
		addMember(l,"BounceOut",get_BounceOut,null,false);
		createTypeMetatable(l,null, typeof(UITweener.Method));
	}
}

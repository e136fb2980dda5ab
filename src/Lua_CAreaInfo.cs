/*
 * Exposes the static members of CAreaInfo to Lua through SLua. Each callback reads any arguments
 * from the Lua stack, calls into CAreaInfo, then pushes true followed by the result and returns
 * how many values it pushed. If anything throws, error(l,e) is returned in its place. reg builds
 * the Lua type table, attaching the static functions, a read-write reload property and read-only
 * areaInfo and areaData, then creates the metatable with constructor.
 */
using System;
using SLua;
using System.Collections;

public class Lua_CAreaInfo : LuaObject {
	public Lua_CAreaInfo() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CAreaInfo o;
			o=new CAreaInfo();
			// The leading true is a success flag placed before the value, so the return count of 2
			// covers flag plus value.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsExist_s(IntPtr l) {
		try {
			System.String a1;
			// The static functions read their argument from stack index 1.
			checkType(l,1,out a1);
			System.Boolean o;
			o=CAreaInfo.IsExist(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetValue_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Collections.ArrayList o;
			o=CAreaInfo.GetValue(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isReload_s(IntPtr l) {
		try {
			System.Boolean o;
			o=CAreaInfo.isReload();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_reload(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CAreaInfo.reload);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_reload(IntPtr l) {
		try {
			System.Boolean v;
			// The new value is read from stack index 2, not index 1 as in the static functions.
			checkType(l,2,out v);
			CAreaInfo.reload=v;
			pushValue(l,true);
			// Only the success flag is pushed here, so the count is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_areaInfo(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CAreaInfo.areaInfo);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_areaData(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CAreaInfo.areaData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAreaInfo");
		addMember(l,IsExist_s);
		addMember(l,GetValue_s);
		addMember(l,isReload_s);
		addMember(l,"reload",get_reload,set_reload,false);
		// Passing null as the setter leaves areaInfo without a setter on the Lua side, and
		// areaData below is registered the same way.
		addMember(l,"areaInfo",get_areaInfo,null,false);
		addMember(l,"areaData",get_areaData,null,false);
		createTypeMetatable(l,constructor, typeof(CAreaInfo));
	}
}

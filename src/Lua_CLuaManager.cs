/*
 * Exposes CLuaManager to Lua with ReInitLua and the static getInstance_s accessor. reg passes null
 * as constructor and names UnityEngine.MonoBehaviour as the parent type, so Lua cannot create the
 * object and must obtain it through the accessor.
 */
using System;
using SLua;
public class Lua_CLuaManager : LuaObject {
	public Lua_CLuaManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReInitLua(IntPtr l) {
		try {
			CLuaManager self=(CLuaManager)checkSelf(l);
			self.ReInitLua();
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
			CLuaManager o;
			o=CLuaManager.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLuaManager");
		addMember(l,ReInitLua);
		addMember(l,getInstance_s);
		createTypeMetatable(l,null, typeof(CLuaManager),typeof(UnityEngine.MonoBehaviour));
	}
}

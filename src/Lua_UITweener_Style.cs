/*
 * Publishes the three UITweener.Style members (Once, Loop and PingPong) to Lua as read-only
 * integer constants on the type table. The numbers match what Lua_UITweener's style getter returns
 * and its setter accepts.
 */
using System;
using SLua;
public class Lua_UITweener_Style : LuaObject {
	public Lua_UITweener_Style() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Once(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Style.Once);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Loop(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Style.Loop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PingPong(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,(int)UITweener.Style.PingPong);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITweener.Style");
		// The null setter keeps each constant read-only from Lua.
		addMember(l,"Once",get_Once,null,false);
		addMember(l,"Loop",get_Loop,null,false);
		addMember(l,"PingPong",get_PingPong,null,false);
		createTypeMetatable(l,null, typeof(UITweener.Style));
	}
}

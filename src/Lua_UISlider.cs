/*
 * Registers UISlider in Lua with no members of its own, inheriting whatever UIProgressBar exposes.
 */
using System;
using SLua;
public class Lua_UISlider : LuaObject {
	public Lua_UISlider() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISlider");
		createTypeMetatable(l,null, typeof(UISlider),typeof(UIProgressBar));
	}
}

/*
 * Registers TweenSlider under UITweener without adding members of its own.
 */
using System;
using SLua;
public class Lua_TweenSlider : LuaObject {
	public Lua_TweenSlider() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenSlider");
		createTypeMetatable(l,null, typeof(TweenSlider),typeof(UITweener));
	}
}

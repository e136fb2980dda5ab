/*
 * Registers UIBasicSprite as a Lua type under UIWidget, adding no members here.
 */
using System;
using SLua;
public class Lua_UIBasicSprite : LuaObject {
	public Lua_UIBasicSprite() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIBasicSprite");
		createTypeMetatable(l,null, typeof(UIBasicSprite),typeof(UIWidget));
	}
}

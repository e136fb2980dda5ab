/*
 * Registers UIButtonColor under MonoBehaviour, exposing no members of its own to Lua.
 */
using System;
using SLua;
public class Lua_UIButtonColor : LuaObject {
	public Lua_UIButtonColor() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonColor");
		createTypeMetatable(l,null, typeof(UIButtonColor),typeof(UnityEngine.MonoBehaviour));
	}
}

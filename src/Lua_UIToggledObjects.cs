/*
 * Registers UIToggledObjects for Lua with no members of its own, chaining its metatable to
 * MonoBehaviour.
 */
using System;
using SLua;
public class Lua_UIToggledObjects : LuaObject {
	public Lua_UIToggledObjects() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIToggledObjects");
		createTypeMetatable(l,null, typeof(UIToggledObjects),typeof(UnityEngine.MonoBehaviour));
	}
}

/*
 * Registers UIPlayTween under MonoBehaviour without adding any members of its own for Lua.
 */
using System;
using SLua;
public class Lua_UIPlayTween : LuaObject {
	public Lua_UIPlayTween() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPlayTween");
		createTypeMetatable(l,null, typeof(UIPlayTween),typeof(UnityEngine.MonoBehaviour));
	}
}

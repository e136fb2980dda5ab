/*
 * Registers UICenterOnChild under MonoBehaviour, exposing no members of its own to Lua.
 */
using System;
using SLua;
public class Lua_UICenterOnChild : LuaObject {
	public Lua_UICenterOnChild() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UICenterOnChild");
		createTypeMetatable(l,null, typeof(UICenterOnChild),typeof(UnityEngine.MonoBehaviour));
	}
}

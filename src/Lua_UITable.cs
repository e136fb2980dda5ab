/*
 * Registers UITable in Lua with no members of its own, chained to MonoBehaviour.
 */
using System;
using SLua;
public class Lua_UITable : LuaObject {
	public Lua_UITable() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITable");
		createTypeMetatable(l,null, typeof(UITable),typeof(UnityEngine.MonoBehaviour));
	}
}

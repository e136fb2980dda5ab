/*
 * Registers UIWrapContent in Lua with no members of its own, chained to MonoBehaviour.
 */
using System;
using SLua;
public class Lua_UIWrapContent : LuaObject {
	public Lua_UIWrapContent() {
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIWrapContent");
		createTypeMetatable(l,null, typeof(UIWrapContent),typeof(UnityEngine.MonoBehaviour));
	}
}

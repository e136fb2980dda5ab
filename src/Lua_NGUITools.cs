/*
 * Exposes only NGUITools.CreateUI to Lua, as a static function that returns the UIPanel it
 * creates; null is passed as the constructor, so Lua cannot create an NGUITools.
 */
using System;
using SLua;
public class Lua_NGUITools : LuaObject {
	public Lua_NGUITools() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateUI_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UIPanel o;
			o=NGUITools.CreateUI(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUITools");
		addMember(l,CreateUI_s);
		createTypeMetatable(l,null, typeof(NGUITools));
	}
}

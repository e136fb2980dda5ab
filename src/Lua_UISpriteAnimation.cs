/*
 * Exposes UISpriteAnimation's namePrefix to Lua as a read-write string property and chains the
 * type to MonoBehaviour. The getter returns a success flag plus the prefix. The setter reads the
 * new prefix from slot 2 and returns only the flag.
 */
using System;
using SLua;
public class Lua_UISpriteAnimation : LuaObject {
	public Lua_UISpriteAnimation() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_namePrefix(IntPtr l) {
		try {
			UISpriteAnimation self=(UISpriteAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.namePrefix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_namePrefix(IntPtr l) {
		try {
			UISpriteAnimation self=(UISpriteAnimation)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.namePrefix=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISpriteAnimation");
		addMember(l,"namePrefix",get_namePrefix,set_namePrefix,true);
		createTypeMetatable(l,null, typeof(UISpriteAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}

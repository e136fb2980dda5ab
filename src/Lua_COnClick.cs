/*
 * Binds COnClick, a MonoBehaviour, to Lua with SetActive, which forwards one boolean read from
 * index 2, and the static getInstance_s accessor. reg passes null as constructor, so the object
 * comes only from getInstance_s.
 */
using System;
using SLua;
public class Lua_COnClick : LuaObject {
	public Lua_COnClick() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetActive(IntPtr l) {
		try {
			COnClick self=(COnClick)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.SetActive(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getInstance_s(IntPtr l) {
		try {
			COnClick o;
			o=COnClick.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"COnClick");
		addMember(l,SetActive);
		addMember(l,getInstance_s);
		createTypeMetatable(l,null, typeof(COnClick),typeof(UnityEngine.MonoBehaviour));
	}
}

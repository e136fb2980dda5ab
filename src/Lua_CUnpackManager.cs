/*
 * Exposes CUnpackManager to Lua through one instance method, UnpackZip, and the static
 * GetInstance_s, which hands Lua the manager because no constructor is registered.
 */
using System;
using SLua;
public class Lua_CUnpackManager : LuaObject {
	public Lua_CUnpackManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnpackZip(IntPtr l) {
		try {
			CUnpackManager self=(CUnpackManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			EVENT_ELEMENT a3;
			// UnpackZip takes six arguments after the instance, passed on in order: two Strings in
			// slots 2 and 3, an EVENT_ELEMENT delegate built from slot 4, and three Booleans in
			// slots 5 to 7.
			checkDelegate(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			System.Boolean a5;
			checkType(l,6,out a5);
			System.Boolean a6;
			checkType(l,7,out a6);
			self.UnpackZip(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			CUnpackManager o;
			o=CUnpackManager.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CUnpackManager");
		addMember(l,UnpackZip);
		addMember(l,GetInstance_s);
		createTypeMetatable(l,null, typeof(CUnpackManager),typeof(UnityEngine.MonoBehaviour));
	}
}

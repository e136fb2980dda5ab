/*
 * Binds CLoginManager for Lua. reg registers the instance wrappers plus the static getInstance_s
 * accessor, then createTypeMetatable wires up constructor so Lua can also create new objects. Each
 * wrapper checks self at index 1, reads typed arguments from index 2 onward and forwards them.
 * Each one returns true, and only the accessor adds a value after it. Exceptions are passed to
 * error.
 */
using System;
using SLua;
public class Lua_CLoginManager : LuaObject {
	public Lua_CLoginManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CLoginManager o;
			o=new CLoginManager();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Destroy(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			self.Destroy();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTransView(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			// The three strings are read from indexes 2, 3 and 4 and passed to SetTransView in
			// that same order.
			self.SetTransView(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTransTxt(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetTransTxt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowAlertUI(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// checkDelegate turns the Lua value at index 4 into a UIEventListener.VoidDelegate, so
			// a Lua function can be handed to ShowAlertUI.
			UIEventListener.VoidDelegate a3;
			checkDelegate(l,4,out a3);
			self.ShowAlertUI(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowAlertUIError(IntPtr l) {
		try {
			CLoginManager self=(CLoginManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.ShowAlertUIError(a1);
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
			CLoginManager o;
			o=CLoginManager.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLoginManager");
		addMember(l,Destroy);
		addMember(l,SetTransView);
		addMember(l,SetTransTxt);
		addMember(l,ShowAlertUI);
		addMember(l,ShowAlertUIError);
		addMember(l,getInstance_s);
		// Passing constructor makes CLoginManager() callable from Lua, separately from the object
		// returned by getInstance_s.
		createTypeMetatable(l,constructor, typeof(CLoginManager));
	}
}

/*
 * Lets Lua build EventDelegate objects from Lua functions and manage lists of them. checkDelegate
 * turns a Lua function argument into an EventDelegate.Callback, which the constructor, Add_s and
 * Set_s pass to the wrapped EventDelegate. Execute runs a single instance, while Execute_s runs a
 * whole list.
 */
using System;
using SLua;
public class Lua_EventDelegate : LuaObject {
	public Lua_EventDelegate() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EventDelegate o;
			EventDelegate.Callback a1;
			// Arguments here start at slot 2, as in the instance methods, while the static _s
			// wrappers start at slot 1.
			checkDelegate(l,2,out a1);
			o=new EventDelegate(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Execute(IntPtr l) {
		try {
			// The receiver must be an EventDelegate in slot 1, which Lua's colon call syntax
			// supplies.
			EventDelegate self=(EventDelegate)checkSelf(l);
			self.Execute();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Execute_s(IntPtr l) {
		try {
			System.Collections.Generic.List<EventDelegate> a1;
			checkType(l,1,out a1);
			EventDelegate.Execute(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add_s(IntPtr l) {
		try {
			System.Collections.Generic.List<EventDelegate> a1;
			// The list is read from slot 1 and the Lua function from slot 2. The delegate that Add
			// returns is pushed back so Lua can keep a reference to it.
			checkType(l,1,out a1);
			EventDelegate.Callback a2;
			checkDelegate(l,2,out a2);
			EventDelegate o;
			o=EventDelegate.Add(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Set_s(IntPtr l) {
		try {
			System.Collections.Generic.List<EventDelegate> a1;
			checkType(l,1,out a1);
			EventDelegate.Callback a2;
			checkDelegate(l,2,out a2);
			EventDelegate o;
			// Same argument layout as Add_s; the call goes to EventDelegate.Set with the same list
			// and callback.
			o=EventDelegate.Set(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EventDelegate");
		addMember(l,Execute);
		// Execute and Execute_s are registered separately: one works on an instance, the other is
		// a static call over a list.
		addMember(l,Execute_s);
		addMember(l,Add_s);
		addMember(l,Set_s);
		createTypeMetatable(l,constructor, typeof(EventDelegate));
	}
}

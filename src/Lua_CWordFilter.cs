/*
 * Exposes CWordFilter to Lua through SLua. reg builds the "CWordFilter" type table, registers the
 * instance methods Init, HasWord and Filter and the static getInstance_s and RemoveInstance_s, and
 * installs constructor as the creation function. Every wrapper pushes true first, then any result,
 * and returns the number of values pushed, so Lua gets a success flag ahead of each value.
 */
using System;
using SLua;
public class Lua_CWordFilter : LuaObject {
	public Lua_CWordFilter() {
	}
	/// <summary>
	/// MonoPInvokeCallback lets native Lua code call this static method, which ahead-of-time
	/// compiled builds need.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CWordFilter o;
			o=new CWordFilter();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Any exception, including one from a rejected argument, ends here and is turned into
			// an error result instead of crossing the native callback boundary.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			// Slot 1 holds the receiver, so the string argument comes from slot 2.
			CWordFilter self=(CWordFilter)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.Init(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasWord(IntPtr l) {
		try {
			CWordFilter self=(CWordFilter)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// For HasWord(s) Lua receives true followed by the Boolean, so the count is 2.
			System.Boolean ret=self.HasWord(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Filter(IntPtr l) {
		try {
			CWordFilter self=(CWordFilter)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String ret=self.Filter(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getInstance_s(IntPtr l) {
		try {
			CWordFilter o;
			// This hands back whatever getInstance yields, not a fresh object as constructor does.
			o=CWordFilter.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveInstance_s(IntPtr l) {
		try {
			// Only the flag is pushed, so the count is 1.
			CWordFilter.RemoveInstance();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CWordFilter");
		addMember(l,Init);
		addMember(l,HasWord);
		addMember(l,Filter);
		addMember(l,getInstance_s);
		addMember(l,RemoveInstance_s);
		createTypeMetatable(l,constructor, typeof(CWordFilter));
	}
}

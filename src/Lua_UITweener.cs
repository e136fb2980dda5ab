/*
 * Binds UITweener to Lua with four methods (PlayForward, PlayReverse, ResetToBeginning and
 * AddOnFinished) and five read-write properties (method, style, delay, duration and onFinished).
 * The metatable is chained to MonoBehaviour. Enum properties cross the boundary as integers:
 * getters cast method and style to int, and setters let checkType turn the number back into the
 * enum. Methods and setters return only the success flag, while getters return the flag and the
 * value. Lua passes the tweener as the first argument, which checkSelf takes as self.
 */
using System;
using SLua;
public class Lua_UITweener : LuaObject {
	public Lua_UITweener() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayForward(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			self.PlayForward();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayReverse(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			self.PlayReverse();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetToBeginning(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			self.ResetToBeginning();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddOnFinished(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			EventDelegate.Callback a1;
			// Unlike the delegate setters in Lua_UISkillButtonSystem, this discards the op code
			// from checkDelegate, so the callback is always handed to AddOnFinished.
			checkDelegate(l,2,out a1);
			self.AddOnFinished(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_method(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			pushValue(l,true);
			// The cast gives Lua the enum's numeric value, the same numbers Lua_UITweener_Method
			// publishes, so comparisons against those constants in Lua line up.
			pushValue(l,(int)self.method);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_method(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			UITweener.Method v;
			// checkType turns the Lua number in slot 2 back into a UITweener.Method before the
			// assignment.
			checkType(l,2,out v);
			self.method=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_style(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,(int)self.style);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_style(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			UITweener.Style v;
			checkType(l,2,out v);
			self.style=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_delay(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_delay(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// delay and duration are Single, so a Lua number is narrowed to float here and very
			// precise values lose digits.
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_duration(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_duration(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.duration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onFinished(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onFinished);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onFinished(IntPtr l) {
		try {
			UITweener self=(UITweener)checkSelf(l);
			System.Collections.Generic.List<EventDelegate> v;
			checkType(l,2,out v);
			// Replaces the whole onFinished list with the one Lua passes.
			self.onFinished=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITweener");
		// These are registered without an explicit name, so each Lua name comes from the wrapper
		// function's own name.
		addMember(l,PlayForward);
		addMember(l,PlayReverse);
		addMember(l,ResetToBeginning);
		addMember(l,AddOnFinished);
		addMember(l,"method",get_method,set_method,true);
		addMember(l,"style",get_style,set_style,true);
		addMember(l,"delay",get_delay,set_delay,true);
		addMember(l,"duration",get_duration,set_duration,true);
		addMember(l,"onFinished",get_onFinished,set_onFinished,true);
		createTypeMetatable(l,null, typeof(UITweener),typeof(UnityEngine.MonoBehaviour));
	}
}

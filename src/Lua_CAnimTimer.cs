/*
 * Exposes CAnimTimer, a MonoBehaviour-derived component, to Lua through SLua. Each static function
 * takes the Lua state pointer, gets the C# instance from stack slot 1 with checkSelf, calls or
 * reads the member, pushes true followed by any result, and returns the number of values pushed.
 * Setters read the new value from slot 2. Every exception is caught and passed to error, whose
 * return value becomes the result count. reg builds the CAnimTimer type table that maps Lua names
 * to these functions.
 */
using System;
using SLua;
public class Lua_CAnimTimer : LuaObject {
	public Lua_CAnimTimer() {
	}
	/// <summary>
	/// MonoPInvokeCallback marks the static method so Mono can hand it to native Lua as a callback;
	/// every wrapper here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Trigger(IntPtr l) {
		try {
			// Slot 1 holds the timer when Lua uses colon syntax, as in timer:Trigger().
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			self.Trigger();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int resume(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			self.resume();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pause(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			self.Pause();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsRunning(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			// Two values go back to Lua: the success flag, then the bool, so Lua receives true,
			// false when IsRunning() returns false.
			System.Boolean ret=self.IsRunning();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_time(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.time);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_time(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			System.Single v;
			// Slot 2 carries the assigned value because slot 1 is the instance; the Lua assignment
			// timer.time = 0.5 stores 0.5f.
			checkType(l,2,out v);
			self.time=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eventID(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eventID(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.eventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetKey(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetKey(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.targetKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onEnd(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onEnd);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onEnd(IntPtr l) {
		try {
			CAnimTimer self=(CAnimTimer)checkSelf(l);
			System.Collections.Generic.List<EventDelegate> v;
			// The whole List<EventDelegate> reference is replaced, not merged, so entries held
			// only in the previous list are no longer on onEnd.
			checkType(l,2,out v);
			self.onEnd=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAnimTimer");
		addMember(l,Trigger);
		addMember(l,Stop);
		addMember(l,resume);
		addMember(l,Pause);
		addMember(l,IsRunning);
		// Each property is registered under an explicit Lua name with its getter and setter; the
		// methods above are added by function reference.
		addMember(l,"time",get_time,set_time,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		addMember(l,"targetKey",get_targetKey,set_targetKey,true);
		addMember(l,"onEnd",get_onEnd,set_onEnd,true);
		// A null constructor gives Lua no way to create a CAnimTimer here; MonoBehaviour is passed
		// as the parent type.
		createTypeMetatable(l,null, typeof(CAnimTimer),typeof(UnityEngine.MonoBehaviour));
	}
}

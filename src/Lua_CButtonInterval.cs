/*
 * Lets Lua call sendEvent on a CButtonInterval component and read or write its four fields:
 * targetKey, eventID, interval_time and bPlayVoice. This binding has no constructor and no
 * instance accessor, so scripts can only use these members on an instance they already hold.
 */
using System;
using SLua;
public class Lua_CButtonInterval : LuaObject {
	public Lua_CButtonInterval() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int sendEvent(IntPtr l) {
		try {
			CButtonInterval self=(CButtonInterval)checkSelf(l);
			self.sendEvent();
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
			CButtonInterval self=(CButtonInterval)checkSelf(l);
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
			CButtonInterval self=(CButtonInterval)checkSelf(l);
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
	static public int get_eventID(IntPtr l) {
		try {
			CButtonInterval self=(CButtonInterval)checkSelf(l);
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
			CButtonInterval self=(CButtonInterval)checkSelf(l);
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
	static public int get_interval_time(IntPtr l) {
		try {
			CButtonInterval self=(CButtonInterval)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.interval_time);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_interval_time(IntPtr l) {
		try {
			CButtonInterval self=(CButtonInterval)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.interval_time=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bPlayVoice(IntPtr l) {
		try {
			CButtonInterval self=(CButtonInterval)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bPlayVoice);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bPlayVoice(IntPtr l) {
		try {
			CButtonInterval self=(CButtonInterval)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bPlayVoice=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Only one method is registered here; each of the four properties gets both a getter and a
	/// setter, so all of them are readable and writable from Lua.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CButtonInterval");
		addMember(l,sendEvent);
		addMember(l,"targetKey",get_targetKey,set_targetKey,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		addMember(l,"interval_time",get_interval_time,set_interval_time,true);
		addMember(l,"bPlayVoice",get_bPlayVoice,set_bPlayVoice,true);
		// No constructor is passed, so CButtonInterval() is not callable from Lua; MonoBehaviour
		// is linked as the parent type.
		createTypeMetatable(l,null, typeof(CButtonInterval),typeof(UnityEngine.MonoBehaviour));
	}
}

/*
 * Exposes CShakeWin to Lua: PlayShake is bound as a method, and duration and range are bound as
 * Single properties. Each getter pushes true and then the value. Each setter takes the instance
 * from slot 1 and the new value from slot 2.
 */
using System;
using SLua;
public class Lua_CShakeWin : LuaObject {
	public Lua_CShakeWin() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayShake(IntPtr l) {
		try {
			CShakeWin self=(CShakeWin)checkSelf(l);
			self.PlayShake();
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
			CShakeWin self=(CShakeWin)checkSelf(l);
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
			CShakeWin self=(CShakeWin)checkSelf(l);
			System.Single v;
			// The value is stored as received; this wrapper does no range check, so any Single
			// passed from Lua lands in the field.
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
	static public int get_range(IntPtr l) {
		try {
			CShakeWin self=(CShakeWin)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.range);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_range(IntPtr l) {
		try {
			CShakeWin self=(CShakeWin)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.range=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CShakeWin");
		addMember(l,PlayShake);
		addMember(l,"duration",get_duration,set_duration,true);
		// Both properties pass true as instance members, which matches the checkSelf lookup in
		// their accessors.
		addMember(l,"range",get_range,set_range,true);
		createTypeMetatable(l,null, typeof(CShakeWin),typeof(UnityEngine.MonoBehaviour));
	}
}

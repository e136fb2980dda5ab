/*
 * Exposes CNetMonitor, a MonoBehaviour, to Lua for connection handling. Scripts can add, look up
 * and close sockets keyed by an address string and an integer, send a message, release, and update
 * server time. Instance wrappers read self from index 1 and their arguments from index 2 on.
 * GetIPv6_s reads from index 1, and the static g_instance setter takes its value from index 2. reg
 * passes null as constructor, so Lua reaches the monitor through getInstance_s or g_instance
 * rather than by calling the type.
 */
using System;
using SLua;
public class Lua_CNetMonitor : LuaObject {
	public Lua_CNetMonitor() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SendMessage(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			CByteBuffer a2;
			// Index 3 must hold a CByteBuffer object; a value checkType cannot convert ends in the
			// catch.
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			self.SendMessage(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddSocketConnect(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// The boolean from AddSocketConnect is pushed after the success flag, so Lua receives
			// two values.
			System.Boolean ret=self.AddSocketConnect(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSocketByAddr(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Whatever GetSocketByAddr returns for the address and integer pair becomes the second
			// return value.
			CSocket ret=self.GetSocketByAddr(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloseSocketByAddr(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// CloseSocketByAddr uses the same address and integer pair as the lookup, and its
			// boolean result is returned.
			System.Boolean ret=self.CloseSocketByAddr(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearSocketConnect(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			self.ClearSocketConnect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Release(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			self.Release();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateServerTime(IntPtr l) {
		try {
			CNetMonitor self=(CNetMonitor)checkSelf(l);
			self.UpdateServerTime();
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
			CNetMonitor o;
			o=CNetMonitor.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIPv6_s(IntPtr l) {
		// This is static, so both strings come from indexes 1 and 2 with no self, and the
		// resulting string is the second return value.
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String o;
			o=CNetMonitor.GetIPv6(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_g_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CNetMonitor.g_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_g_instance(IntPtr l) {
		try {
			CNetMonitor v;
			// The new value is read from index 2; index 1 is not used.
			checkType(l,2,out v);
			CNetMonitor.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CNetMonitor");
		addMember(l,SendMessage);
		addMember(l,AddSocketConnect);
		addMember(l,GetSocketByAddr);
		addMember(l,CloseSocketByAddr);
		addMember(l,ClearSocketConnect);
		addMember(l,Release);
		addMember(l,UpdateServerTime);
		addMember(l,getInstance_s);
		addMember(l,GetIPv6_s);
		// false registers g_instance as a static property, so Lua accesses it on the CNetMonitor
		// type table, and a write replaces the C# static field directly.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		createTypeMetatable(l,null, typeof(CNetMonitor),typeof(UnityEngine.MonoBehaviour));
	}
}

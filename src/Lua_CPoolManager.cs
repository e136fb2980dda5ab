/*
 * Gives Lua access to CPoolManager, which stores AssetBundles under string keys and exposes
 * object-pool checks and memory clearing. Instance wrappers read self from index 1 and arguments
 * from index 2. GetBundle, HasBundle and CheckObjectFromObjectPool also return their result as a
 * second value. The static m_instance field is exposed read-write alongside GetInstance_s. reg
 * registers constructor, so Lua can also create separate CPoolManager objects.
 */
using System;
using SLua;
public class Lua_CPoolManager : LuaObject {
	public Lua_CPoolManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CPoolManager o;
			o=new CPoolManager();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveDontDestroyObj(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.RemoveDontDestroyObj(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CacheBundle(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.AssetBundle a2;
			// Index 3 must hold an AssetBundle object, and the boolean from index 4 is passed to
			// CacheBundle as its third argument.
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			self.CacheBundle(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBundle(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The AssetBundle returned for the key in a1 comes back as the second Lua value.
			UnityEngine.AssetBundle ret=self.GetBundle(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasBundle(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The boolean answer for the key follows the success flag.
			System.Boolean ret=self.HasBundle(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckObjectFromObjectPool(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.CheckObjectFromObjectPool(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearBundlePool(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			// ClearBundlePool, ClearBufferMemory and FixedTimeClearMemory take no arguments and
			// return only the success flag.
			self.ClearBundlePool();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearBufferMemory(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			self.ClearBufferMemory();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FixedTimeClearMemory(IntPtr l) {
		try {
			CPoolManager self=(CPoolManager)checkSelf(l);
			self.FixedTimeClearMemory();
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
			CPoolManager o;
			o=CPoolManager.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_instance(IntPtr l) {
		try {
			// This is a static getter: no self is read, and the current value of
			// CPoolManager.m_instance is pushed after the flag.
			pushValue(l,true);
			pushValue(l,CPoolManager.m_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_instance(IntPtr l) {
		try {
			CPoolManager v;
			// The new value is taken from index 2; index 1 is not read.
			checkType(l,2,out v);
			CPoolManager.m_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CPoolManager");
		addMember(l,RemoveDontDestroyObj);
		addMember(l,CacheBundle);
		addMember(l,GetBundle);
		addMember(l,HasBundle);
		addMember(l,CheckObjectFromObjectPool);
		addMember(l,ClearBundlePool);
		addMember(l,ClearBufferMemory);
		addMember(l,FixedTimeClearMemory);
		addMember(l,GetInstance_s);
		// false makes m_instance a static property on the CPoolManager type table, and a Lua
		// assignment replaces the C# static field directly.
		addMember(l,"m_instance",get_m_instance,set_m_instance,false);
		// No parent type is given and constructor is supplied, so CPoolManager() is callable from
		// Lua.
		createTypeMetatable(l,constructor, typeof(CPoolManager));
	}
}

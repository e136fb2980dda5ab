/*
 * Lets Lua create and fill a CAvatarInitData record through SLua. The binding exposes only fields,
 * as Lua properties with getters and setters, and no methods. The constructor is registered, so
 * Lua can build a default instance and assign uid, asset name and path, X/Z position and the flag
 * fields one by one. Each accessor pushes true before its value and sends any exception to error.
 */
using System;
using SLua;
public class Lua_CAvatarInitData : LuaObject {
	public Lua_CAvatarInitData() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CAvatarInitData o;
			o=new CAvatarInitData();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uid(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uid(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			// uid, assetName and assetPath are all strings, read from slot 2 on assignment.
			System.String v;
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_assetName(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_assetName(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.assetName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_assetPath(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_assetPath(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.assetPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_posX(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.posX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_posX(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.posX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_posZ(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.posZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_posZ(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.posZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isMyself(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isMyself);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isMyself(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isMyself=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isUI(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isUI);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isUI(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isUI=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isInitCapsule(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isInitCapsule);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isInitCapsule(IntPtr l) {
		try {
			CAvatarInitData self=(CAvatarInitData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.isInitCapsule=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Only properties are registered; there are no method entries for CAvatarInitData.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarInitData");
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"assetName",get_assetName,set_assetName,true);
		addMember(l,"assetPath",get_assetPath,set_assetPath,true);
		addMember(l,"posX",get_posX,set_posX,true);
		addMember(l,"posZ",get_posZ,set_posZ,true);
		addMember(l,"isMyself",get_isMyself,set_isMyself,true);
		addMember(l,"isUI",get_isUI,set_isUI,true);
		addMember(l,"isInitCapsule",get_isInitCapsule,set_isInitCapsule,true);
		// The constructor is passed and no parent type, unlike the MonoBehaviour bindings, so Lua
		// can create instances directly.
		createTypeMetatable(l,constructor, typeof(CAvatarInitData));
	}
}

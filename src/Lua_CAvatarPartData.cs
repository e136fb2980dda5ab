/*
 * Makes CAvatarPartData usable from Lua: scripts can create one with CAvatarPartData(), call
 * SetData and SetWeaponColor, and read or write seven fields. The instance members follow one SLua
 * pattern: the object comes from slot 1, arguments start at slot 2, true is pushed first as a
 * success flag, and any exception goes to error. reg publishes all of them under their C# names.
 */
using System;
using SLua;
public class Lua_CAvatarPartData : LuaObject {
	public Lua_CAvatarPartData() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CAvatarPartData o;
			o=new CAvatarPartData();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetData(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.SetData(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetWeaponColor(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			UnityEngine.Color a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetWeaponColor(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The string fields avatarID, part, partAssetName and partFolderName come back as Lua strings;
	/// each getter returns 2, the flag plus the value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_avatarID(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.avatarID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_avatarID(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.avatarID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_part(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.part);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_part(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.part=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_partAssetName(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.partAssetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_partAssetName(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.partAssetName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_partFolderName(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.partFolderName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_partFolderName(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.partFolderName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isWeapon(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isWeapon);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isWeapon(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isWeapon=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// weaponColor is a struct, so self.weaponColor gives Lua a copy; editing that copy's channels
	/// changes nothing until the colour is assigned back through set_weaponColor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_weaponColor(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.weaponColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_weaponColor(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.weaponColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// weaponPower is a float while Lua numbers are wider, so values are rounded on the way in:
	/// assigning 0.1 stores the nearest float, which this getter pushes back as about
	/// 0.10000000149.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_weaponPower(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.weaponPower);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_weaponPower(IntPtr l) {
		try {
			CAvatarPartData self=(CAvatarPartData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.weaponPower=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registers two methods and seven read-write properties between getTypeTable and
	/// createTypeMetatable; every property setter takes its value from slot 2.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarPartData");
		addMember(l,SetData);
		addMember(l,SetWeaponColor);
		addMember(l,"avatarID",get_avatarID,set_avatarID,true);
		addMember(l,"part",get_part,set_part,true);
		addMember(l,"partAssetName",get_partAssetName,set_partAssetName,true);
		addMember(l,"partFolderName",get_partFolderName,set_partFolderName,true);
		addMember(l,"isWeapon",get_isWeapon,set_isWeapon,true);
		addMember(l,"weaponColor",get_weaponColor,set_weaponColor,true);
		addMember(l,"weaponPower",get_weaponPower,set_weaponPower,true);
		// The constructor wrapper is passed, so CAvatarPartData() works in Lua; no parent type is
		// linked.
		createTypeMetatable(l,constructor, typeof(CAvatarPartData));
	}
}

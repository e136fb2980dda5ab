/*
 * Exposes the C# class SDKExtraGameData to Lua scripts through SLua. When reg runs, it builds a
 * Lua type table for the class. It adds four static integer members and ten per-object fields,
 * each with a getter and a setter, and then seals the table with a metatable that uses the
 * constructor here. Lua reads and writes of those members land in the matching static callback,
 * which moves the value between the Lua stack and the C# field. Each callback first pushes true as
 * a success flag, then any result, and returns how many values it pushed.
 */
using System;
using SLua;
using UnityEngine;
/// <summary>
/// Holds only static callbacks plus reg. The instance constructor does nothing, and every member is
/// reached through the Lua state handle l passed to each call.
/// </summary>
public class Lua_SDKExtraGameData : LuaObject {
	public Lua_SDKExtraGameData() {
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute lets these static methods be handed to native Lua code as
	/// LuaCSFunction delegates, which Unity's ahead-of-time builds need. Every callback below
	/// carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try{
			SDKExtraGameData o;
			o=new SDKExtraGameData();
			// Lua gets two results here, the true flag and then the new object, which matches the
			// return value of 2.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Any exception thrown while building the object goes to error, and its return value
			// becomes this function's result count, so the exception never crosses into native Lua
			// code.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DATATYPE_SELECT_SERVER(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SDKExtraGameData.DATATYPE_SELECT_SERVER);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DATATYPE_SELECT_SERVER(IntPtr l) {
		try {
			int v;
			// The new value is read from stack slot 2; slot 1 is not read by this setter.
			checkType(l,2,out v);
			// The DATATYPE members are static fields, not constants. Assigning from Lua changes
			// the value for every C# and Lua reader of SDKExtraGameData for the rest of the run.
			SDKExtraGameData.DATATYPE_SELECT_SERVER=v;
			pushValue(l,true);
			// A setter returns only the success flag, so a Lua assignment gets one result back.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DATATYPE_CREATE_ROLE(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SDKExtraGameData.DATATYPE_CREATE_ROLE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DATATYPE_CREATE_ROLE(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			SDKExtraGameData.DATATYPE_CREATE_ROLE=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DATATYPE_ENTER_GAME(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SDKExtraGameData.DATATYPE_ENTER_GAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DATATYPE_ENTER_GAME(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			SDKExtraGameData.DATATYPE_ENTER_GAME=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DATATYPE_LEVEL_UP(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SDKExtraGameData.DATATYPE_LEVEL_UP);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DATATYPE_LEVEL_UP(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			SDKExtraGameData.DATATYPE_LEVEL_UP=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dataType(IntPtr l) {
		try {
			// checkSelf fetches the object at slot 1 and the cast turns it into SDKExtraGameData.
			// If the object is some other type, the cast throws, and the catch below reports the
			// error instead of reading a wrong field.
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dataType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dataType(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.Int32 v;
			// dataType is taken as a 32-bit integer, the same type as the DATATYPE constants, so
			// Lua can store one of those values in it directly.
			checkType(l,2,out v);
			self.dataType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleID(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleID(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.String v;
			// roleID is read as a string, not a number, so Lua passes it in that form.
			checkType(l,2,out v);
			self.roleID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleName(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleName(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.roleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleCTime(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleCTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleCTime(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.Int64 v;
			// roleCTime is read as a 64-bit integer, so values beyond the 32-bit range still fit.
			// moneyNum below uses the same type.
			checkType(l,2,out v);
			self.roleCTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleLevel(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleLevel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleLevel(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.String v;
			// roleLevel is stored as a string even though vipLevel and serverID are 32-bit
			// integers, so Lua code must pass each one in the matching form.
			checkType(l,2,out v);
			self.roleLevel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_guild(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.guild);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_guild(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.guild=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serverID(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serverID(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.serverID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serverName(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serverName(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.serverName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_moneyNum(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.moneyNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_moneyNum(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.Int64 v;
			checkType(l,2,out v);
			self.moneyNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vipLevel(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vipLevel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vipLevel(IntPtr l) {
		try {
			SDKExtraGameData self=(SDKExtraGameData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.vipLevel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Must run once for a Lua state before scripts touch SDKExtraGameData. Until then, no table or
	/// metatable for the class exists in that state.
	/// </summary>
	static public void reg(IntPtr l) {
		// Creates or fetches the table that the addMember calls below fill, so it has to come
		// first.
		getTypeTable(l,"SDKExtraGameData");
		// The last argument, false, registers the member as static. Lua reaches it on the class
		// table itself, with no object needed.
		addMember(l,"DATATYPE_SELECT_SERVER",get_DATATYPE_SELECT_SERVER,set_DATATYPE_SELECT_SERVER,false);
		addMember(l,"DATATYPE_CREATE_ROLE",get_DATATYPE_CREATE_ROLE,set_DATATYPE_CREATE_ROLE,false);
		addMember(l,"DATATYPE_ENTER_GAME",get_DATATYPE_ENTER_GAME,set_DATATYPE_ENTER_GAME,false);
		addMember(l,"DATATYPE_LEVEL_UP",get_DATATYPE_LEVEL_UP,set_DATATYPE_LEVEL_UP,false);
		// The last argument, true, registers a per-object field. Its callbacks then depend on
		// checkSelf to find the object at slot 1.
		addMember(l,"dataType",get_dataType,set_dataType,true);
		addMember(l,"roleID",get_roleID,set_roleID,true);
		addMember(l,"roleName",get_roleName,set_roleName,true);
		addMember(l,"roleCTime",get_roleCTime,set_roleCTime,true);
		addMember(l,"roleLevel",get_roleLevel,set_roleLevel,true);
		addMember(l,"guild",get_guild,set_guild,true);
		addMember(l,"serverID",get_serverID,set_serverID,true);
		addMember(l,"serverName",get_serverName,set_serverName,true);
		addMember(l,"moneyNum",get_moneyNum,set_moneyNum,true);
		addMember(l,"vipLevel",get_vipLevel,set_vipLevel,true);
		// Runs after every addMember call, so the metatable it builds takes in all fourteen
		// members. It also ties the constructor callback and the C# type to the Lua name.
		createTypeMetatable(l,constructor, typeof(SDKExtraGameData));
	}
}

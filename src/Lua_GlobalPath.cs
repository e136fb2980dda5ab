/*
 * Mirrors GlobalPath's static configuration for Lua. Link builders and helpers become static
 * functions. Each static member becomes a Lua property whose getter pushes the current value and
 * whose setter, where one exists, writes the Lua value straight back. reg ties these together
 * under the "GlobalPath" table. The Layer_ members and HotfixUrl get no setter, so Lua can only
 * read them. Because the members are static, a value Lua assigns is the same one C# code reads
 * next, so Lua scripts and C# share this state.
 */
using System;
using SLua;
public class Lua_GlobalPath : LuaObject {
	public Lua_GlobalPath() {
	}
	/// <summary>
	/// Lua can create a GlobalPath object, yet every other wrapper in this binding works on static
	/// members and uses no instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			GlobalPath o;
			o=new GlobalPath();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WWWLocalPath_s(IntPtr l) {
		try {
			System.String a1;
			// Static function, so the single string comes from slot 1. The result is pushed after
			// the success flag, giving 2 values.
			checkType(l,1,out a1);
			System.String o;
			o=GlobalPath.WWWLocalPath(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPackageInfoAndDefaultServer_s(IntPtr l) {
		try {
			System.String a1;
			// Two strings, from slots 1 and 2, are passed in that order to
			// GetPackageInfoAndDefaultServer; swapping them in Lua swaps them here.
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String o;
			o=GlobalPath.GetPackageInfoAndDefaultServer(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ServerGroupLink_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String o;
			// Same two-string shape as the previous wrapper, returning one string behind the flag.
			o=GlobalPath.ServerGroupLink(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ServerDetailLink_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String o;
			// One string in and one string out; checkType rejects a non-string argument before
			// ServerDetailLink runs.
			o=GlobalPath.ServerDetailLink(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ServerExistRoleDetailLink_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String o;
			// Follows the same one-argument pattern, calling ServerExistRoleDetailLink with the
			// string from slot 1.
			o=GlobalPath.ServerExistRoleDetailLink(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ServerRecommendDetailLink_s(IntPtr l) {
		try {
			// Takes no arguments, so nothing is read from the stack before the call.
			System.String o;
			o=GlobalPath.ServerRecommendDetailLink();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NoticeListLink_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String o;
			// Another two-string wrapper; the order of slots 1 and 2 is carried straight into
			// NoticeListLink.
			o=GlobalPath.NoticeListLink(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStatisticsLink_s(IntPtr l) {
		try {
			System.Int32 a1;
			// The argument is read as an Int32, so checkType converts the Lua number to int before
			// GetStatisticsLink sees it.
			checkType(l,1,out a1);
			System.String o;
			o=GlobalPath.GetStatisticsLink(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPointLink_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String o;
			// Takes an Int32 argument like GetStatisticsLink_s; the string result goes back behind
			// the flag.
			o=GlobalPath.GetPointLink(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPhpDefinePlat_s(IntPtr l) {
		try {
			// The result is a UInt32 and goes through the matching pushValue overload.
			System.UInt32 o;
			o=GlobalPath.GetPhpDefinePlat();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SkipICloud_s(IntPtr l) {
		try {
			// Nothing but the success flag is pushed, so the count is 1.
			GlobalPath.SkipICloud();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsEnterGame_s(IntPtr l) {
		try {
			// Lua gets back only the flag, a count of 1, whatever IsEnterGame does.
			GlobalPath.IsEnterGame();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GameNameURL_s(IntPtr l) {
		try {
			System.String o;
			// No arguments; the string from GameNameURL is the second value returned.
			o=GlobalPath.GameNameURL();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Back2d(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Back2d);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Main2d(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Main2d);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Map(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Map);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Effect(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Effect);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Scene(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Scene);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Avatar(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Avatar);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Wall(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Wall);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layer_Jump(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.Layer_Jump);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_packageInfo(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.packageInfo);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_packageInfo(IntPtr l) {
		try {
			System.String v;
			// Setters read the new value from slot 2 and assign it unchanged, then push only the
			// flag and return 1.
			checkType(l,2,out v);
			GlobalPath.packageInfo=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_areaSelect(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.areaSelect);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_areaSelect(IntPtr l) {
		try {
			System.String v;
			// areaSelect takes a string; this wrapper does not check its contents, so an empty
			// string is stored as given.
			checkType(l,2,out v);
			GlobalPath.areaSelect=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bigVer(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.bigVer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bigVer(IntPtr l) {
		try {
			System.Int32 v;
			// bigVer is an Int32, so checkType converts the Lua number before it is stored.
			checkType(l,2,out v);
			GlobalPath.bigVer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_is_lua_encry(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.is_lua_encry);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_is_lua_encry(IntPtr l) {
		try {
			System.Boolean v;
			// checkType must produce a bool from slot 2 before is_lua_encry changes.
			checkType(l,2,out v);
			GlobalPath.is_lua_encry=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lua_encry_key(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.lua_encry_key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lua_encry_key(IntPtr l) {
		try {
			System.String v;
			// The key is stored as whatever string Lua passes; nothing here checks its length or
			// form.
			checkType(l,2,out v);
			GlobalPath.lua_encry_key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lua_pay_key(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.lua_pay_key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lua_pay_key(IntPtr l) {
		try {
			System.String v;
			// As with the previous setter, lua_pay_key is replaced outright by the string from
			// slot 2.
			checkType(l,2,out v);
			GlobalPath.lua_pay_key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_package_type(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.package_type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_package_type(IntPtr l) {
		try {
			System.Int32 v;
			// package_type is an Int32, written straight from slot 2 with no range check.
			checkType(l,2,out v);
			GlobalPath.package_type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_platform_macro(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.platform_macro);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_platform_macro(IntPtr l) {
		try {
			System.Int32 v;
			// platform_macro likewise takes an Int32 with no range check in the wrapper.
			checkType(l,2,out v);
			GlobalPath.platform_macro=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isHasZip(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isHasZip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isHasZip(IntPtr l) {
		try {
			System.Boolean v;
			// isHasZip takes the bool in slot 2 directly; the old value plays no part.
			checkType(l,2,out v);
			GlobalPath.isHasZip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isReLogin(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isReLogin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isReLogin(IntPtr l) {
		try {
			System.Boolean v;
			// isReLogin is overwritten with the passed bool, not toggled.
			checkType(l,2,out v);
			GlobalPath.isReLogin=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isRelease(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isRelease);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isRelease(IntPtr l) {
		try {
			System.Boolean v;
			// isRelease follows the same bool setter pattern; a non-bool in slot 2 is rejected by
			// checkType before the store.
			checkType(l,2,out v);
			GlobalPath.isRelease=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPhoneStatus(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.isPhoneStatus);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isPhoneStatus(IntPtr l) {
		try {
			System.Boolean v;
			// isPhoneStatus is set to the bool from slot 2.
			checkType(l,2,out v);
			GlobalPath.isPhoneStatus=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_platform(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.platform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_platform(IntPtr l) {
		try {
			System.Int32 v;
			// platform is a separate member from platform_macro, and each has its own Int32
			// setter.
			checkType(l,2,out v);
			GlobalPath.platform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_frameLimit(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.frameLimit);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_frameLimit(IntPtr l) {
		try {
			System.Int32 v;
			// frameLimit takes an Int32; this wrapper passes zero or negative numbers through
			// unchanged.
			checkType(l,2,out v);
			GlobalPath.frameLimit=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_api(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.m_api);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_api(IntPtr l) {
		try {
			System.String v;
			// m_api is replaced by the string from slot 2, with no checks on format.
			checkType(l,2,out v);
			GlobalPath.m_api=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_data(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.m_data);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_data(IntPtr l) {
		try {
			System.String v;
			// m_data is a string member set the same way as m_api.
			checkType(l,2,out v);
			GlobalPath.m_data=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_cdn(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.m_cdn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_cdn(IntPtr l) {
		try {
			System.String v;
			// m_cdn is written directly, so a value set from Lua replaces whatever C# stored
			// earlier.
			checkType(l,2,out v);
			GlobalPath.m_cdn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_cdnName(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.m_cdnName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_cdnName(IntPtr l) {
		try {
			System.String v;
			// m_cdnName is an independent string; setting it does not change m_cdn.
			checkType(l,2,out v);
			GlobalPath.m_cdnName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_gname(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.m_gname);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_gname(IntPtr l) {
		try {
			System.String v;
			// m_gname is a string setter with the same shape as the others.
			checkType(l,2,out v);
			GlobalPath.m_gname=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hotfix_flag(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.hotfix_flag);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hotfix_flag(IntPtr l) {
		try {
			System.Boolean v;
			// hotfix_flag is set to the bool from slot 2.
			checkType(l,2,out v);
			GlobalPath.hotfix_flag=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_firstPublish_flag(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.firstPublish_flag);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_firstPublish_flag(IntPtr l) {
		try {
			System.Boolean v;
			// firstPublish_flag follows the same bool pattern as hotfix_flag.
			checkType(l,2,out v);
			GlobalPath.firstPublish_flag=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_LUA(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PATH_LUA);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PATH_LUA(IntPtr l) {
		try {
			System.String v;
			// Paths are plain strings; the wrapper neither normalises separators nor checks that
			// the location exists.
			checkType(l,2,out v);
			GlobalPath.PATH_LUA=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ASSETBUNDLE(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PATH_ASSETBUNDLE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PATH_ASSETBUNDLE(IntPtr l) {
		try {
			System.String v;
			// PATH_ASSETBUNDLE is stored as given, with no trailing-separator handling here.
			checkType(l,2,out v);
			GlobalPath.PATH_ASSETBUNDLE=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ASSETBUNDLE_STREAM(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PATH_ASSETBUNDLE_STREAM);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PATH_ASSETBUNDLE_STREAM(IntPtr l) {
		try {
			System.String v;
			// PATH_ASSETBUNDLE_STREAM has its own setter, separate from PATH_ASSETBUNDLE.
			checkType(l,2,out v);
			GlobalPath.PATH_ASSETBUNDLE_STREAM=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_STREAMINGASSETS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PATH_STREAMINGASSETS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PATH_STREAMINGASSETS(IntPtr l) {
		try {
			System.String v;
			// PATH_STREAMINGASSETS is overwritten directly from Lua.
			checkType(l,2,out v);
			GlobalPath.PATH_STREAMINGASSETS=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_DATA(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.PATH_DATA);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PATH_DATA(IntPtr l) {
		try {
			System.String v;
			// PATH_DATA is the last of the path setters and works the same way.
			checkType(l,2,out v);
			GlobalPath.PATH_DATA=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HotfixUrl(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.HotfixUrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ServerListCache(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GlobalPath.ServerListCache);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ServerListCache(IntPtr l) {
		try {
			System.String v;
			// ServerListCache is a string that Lua can replace in full; this wrapper does no
			// merging.
			checkType(l,2,out v);
			GlobalPath.ServerListCache=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Builds the Lua-side GlobalPath table. Each addMember call binds one wrapper; the named form
	/// registers a property with its getter and either a setter or null.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"GlobalPath");
		addMember(l,WWWLocalPath_s);
		addMember(l,GetPackageInfoAndDefaultServer_s);
		addMember(l,ServerGroupLink_s);
		addMember(l,ServerDetailLink_s);
		addMember(l,ServerExistRoleDetailLink_s);
		addMember(l,ServerRecommendDetailLink_s);
		addMember(l,NoticeListLink_s);
		addMember(l,GetStatisticsLink_s);
		addMember(l,GetPointLink_s);
		addMember(l,GetPhpDefinePlat_s);
		addMember(l,SkipICloud_s);
		addMember(l,IsEnterGame_s);
		addMember(l,GameNameURL_s);
		// The Layer_ properties pass null as the setter, which makes them read-only from Lua.
		addMember(l,"Layer_Back2d",get_Layer_Back2d,null,false);
		addMember(l,"Layer_Main2d",get_Layer_Main2d,null,false);
		addMember(l,"Layer_Map",get_Layer_Map,null,false);
		addMember(l,"Layer_Effect",get_Layer_Effect,null,false);
		addMember(l,"Layer_Scene",get_Layer_Scene,null,false);
		addMember(l,"Layer_Avatar",get_Layer_Avatar,null,false);
		addMember(l,"Layer_Wall",get_Layer_Wall,null,false);
		addMember(l,"Layer_Jump",get_Layer_Jump,null,false);
		addMember(l,"packageInfo",get_packageInfo,set_packageInfo,false);
		addMember(l,"areaSelect",get_areaSelect,set_areaSelect,false);
		addMember(l,"bigVer",get_bigVer,set_bigVer,false);
		addMember(l,"is_lua_encry",get_is_lua_encry,set_is_lua_encry,false);
		addMember(l,"lua_encry_key",get_lua_encry_key,set_lua_encry_key,false);
		addMember(l,"lua_pay_key",get_lua_pay_key,set_lua_pay_key,false);
		addMember(l,"package_type",get_package_type,set_package_type,false);
		addMember(l,"platform_macro",get_platform_macro,set_platform_macro,false);
		addMember(l,"isHasZip",get_isHasZip,set_isHasZip,false);
		addMember(l,"isReLogin",get_isReLogin,set_isReLogin,false);
		addMember(l,"isRelease",get_isRelease,set_isRelease,false);
		addMember(l,"isPhoneStatus",get_isPhoneStatus,set_isPhoneStatus,false);
		addMember(l,"platform",get_platform,set_platform,false);
		addMember(l,"frameLimit",get_frameLimit,set_frameLimit,false);
		addMember(l,"m_api",get_m_api,set_m_api,false);
		addMember(l,"m_data",get_m_data,set_m_data,false);
		addMember(l,"m_cdn",get_m_cdn,set_m_cdn,false);
		addMember(l,"m_cdnName",get_m_cdnName,set_m_cdnName,false);
		addMember(l,"m_gname",get_m_gname,set_m_gname,false);
		addMember(l,"hotfix_flag",get_hotfix_flag,set_hotfix_flag,false);
		addMember(l,"firstPublish_flag",get_firstPublish_flag,set_firstPublish_flag,false);
		addMember(l,"PATH_LUA",get_PATH_LUA,set_PATH_LUA,false);
		addMember(l,"PATH_ASSETBUNDLE",get_PATH_ASSETBUNDLE,set_PATH_ASSETBUNDLE,false);
		addMember(l,"PATH_ASSETBUNDLE_STREAM",get_PATH_ASSETBUNDLE_STREAM,set_PATH_ASSETBUNDLE_STREAM,false);
		addMember(l,"PATH_STREAMINGASSETS",get_PATH_STREAMINGASSETS,set_PATH_STREAMINGASSETS,false);
		addMember(l,"PATH_DATA",get_PATH_DATA,set_PATH_DATA,false);
		// Apart from the Layer_ entries, HotfixUrl is the only property registered without a
		// setter.
		addMember(l,"HotfixUrl",get_HotfixUrl,null,false);
		addMember(l,"ServerListCache",get_ServerListCache,set_ServerListCache,false);
		// Passing constructor here lets Lua create instances; the DB and PhoneInfo bindings pass
		// null instead.
		createTypeMetatable(l,constructor, typeof(GlobalPath));
	}
}

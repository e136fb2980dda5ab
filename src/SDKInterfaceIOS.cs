/*
 * Provides the iOS side of the SDK interface by forwarding calls to native functions that are
 * linked into the app binary. Payment and game data objects are flattened into string-keyed
 * dictionaries, serialised with MiniJSON, and passed to native code as one JSON string. Some
 * overrides only log, or return a fixed value, without reaching native code. Each getter calls its
 * native function twice: once for the log message and once for the return value.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using SLua;
//========================================================================
//   此脚本用来调用实际SDK的实现接口  iOS版本
//========================================================================

[CustomLuaClass]
public class SDKInterfaceIOS : SDKInterface
{

	/// <summary>
	/// "__Internal" makes the runtime resolve these symbols inside the app executable itself, so
	/// native code must define each one with exactly this name and signature.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void CSGame_Init();

	[DllImport("__Internal")]
	private static extern void CSGame_Login (bool isRelease);

	[DllImport("__Internal")]
	private static extern void CSGame_Logout(string serverId, string roleId, string roleName, string roleLevel);

	[DllImport("__Internal")]
	private static extern void CSGame_Pay();

	[DllImport("__Internal")]
	private static extern string CSGame_GetChannelID();

	[DllImport("__Internal")]
	private static extern void CSGame_IAPBuy(string dataJson);

	[DllImport("__Internal")]
	private static extern void CSGame_SwitchLogin ();

	[DllImport("__Internal")]
	private static extern void CSGame_MonitorPhoneStatus ();

	[DllImport("__Internal")]
	private static extern void CSGame_ShowAccountCenter ();

	/// <summary>
	/// Sends nine role and server fields as separate strings, in this order.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void CSGame_GetPlayerData (string ServerId, string ServerName, string GuildName, string RoleId, string RoleName, string RoleLv, string RoleVip, string Diamond, string CreateTime);

	[DllImport("__Internal")]
	private static extern string CSGame_getBundleVersion();

	[DllImport("__Internal")]
	private static extern string CSGame_getShortBundleVersion();

	[DllImport("__Internal")]
	private static extern string CSGame_getGameID();

	[DllImport("__Internal")]
	private static extern string CSGame_getBundleIdentifier();

	[DllImport("__Internal")]
	private static extern string CSGame_getLoginPicPath();

	[DllImport("__Internal")]
	private static extern void CSGame_SubmitGameData(string dataJson);

	[DllImport("__Internal")]
	private static extern void CSGame_FBShare();

	[DllImport("__Internal")]
	private static extern void CSGame_playAD();

	[DllImport("__Internal")]
	private static extern void CSGame_goToShop();

	[DllImport("__Internal")]
	private static extern void CSGame_giveALike();

	[DllImport("__Internal")]
	private static extern void CSGame_Invite(string serverId,string roleId,string roleName,string roleLevel,string inviteCode);

	//聊天-  翻译功能
	[DllImport("__Internal")]
	private static extern bool CSGame_TranslateInit();

	[DllImport("__Internal")]
	private static extern void CSGame_ChatTranslate(string msg,int index);

	/// <summary>
	/// A public helper outside the base overrides, passing the arguments straight through in the
	/// same order.
	/// </summary>
	public void GetPlayerData(string ServerId, string ServerName, string GuildName, string RoleId, string RoleName, string RoleLv, string RoleVip, string Diamond, string CreateTime) {
		CSGame_GetPlayerData (ServerId, ServerName, GuildName, RoleId, RoleName, RoleLv, RoleVip, Diamond, CreateTime);
	}
    //======================================以下是SDK公用的接口  必须---=============================================
   

    public override string GetChannelID()  //channndID  用来区分渠道
	{
		// The channel string comes entirely from the native side.
		return CSGame_GetChannelID();
	}

    public override void MonitorPhoneStatus()
    {
        CSGame_MonitorPhoneStatus();
        // The log is written after the native call returns.
        Debug.LogWarning("MonitorPhoneStatus from SDKInterfaceIOS");
    }

    /// <summary>
    /// Only logs; nothing quits here.
    /// </summary>
    public override void QuitApplication()
    {
        Debug.LogWarning("QuitApplication from SDKInterfaceIOS");
    }

    public override void Init()
    {
        Debug.LogWarning("Init from SDKInterfaceIOS");
        CSGame_Init();
    }

    //单点登录
    public override void Login()
    {
        Debug.LogWarning("Login from SDKInterfaceIOS");
        // Passes the global release flag so native login can tell release builds from others.
        CSGame_Login(GlobalPath.isRelease);
    }

    public override void LoginCustom(string customData)
    {
        // Only logs; customData is not used.
        Debug.LogWarning("LoginCustom from SDKInterfaceIOS");
    }

    //切换账户
    public override void SwitchLogin()
    {
        Debug.LogWarning("SwitchLogin from SDKInterfaceIOS");
        CSGame_SwitchLogin();
    }

	//登出  注销 返回false
    public override bool Logout(string serverId, string roleId, string roleName, string roleLevel)
    {
        // The native logout runs, but the return value is a fixed false regardless of what it did.
        Debug.LogWarning("Logout from SDKInterfaceIOS");
		CSGame_Logout(serverId, roleId, roleName, roleLevel);
		return false;
    }

    public override bool ShowAccountCenter()
    {
        Debug.LogWarning("ShowAccountCenter from SDKInterfaceIOS");
        // Opens the native account center, then also reports false.
        CSGame_ShowAccountCenter();
        return false;
    }

    //提交游戏数据
    public override void SubmitGameData(SDKExtraGameData data)
    {
        // The game data reaches native code only as JSON, with key names set by encodeGameData.
        string jsonString = encodeGameData(data);
        CSGame_SubmitGameData(jsonString);
    }

    //退出SDK
    public override bool SDKExit()
    {
        Debug.LogWarning("SDKExit from SDKInterfaceIOS");
        // Returns false without calling native code.
        return false;
    }

    //支付
    public override void Pay(SDKPayParams data)
    {
        Debug.LogWarning("Pay from SDKInterfaceIOS");
        // The purchase goes to the native IAP function as JSON built by encodePayParams, not
        // through CSGame_Pay.
        string jsonString = encodePayParams(data);
        CSGame_IAPBuy(jsonString);
    }

    //是否支持退出SDK
    public override bool IsSupportExit()
    {
        // The capability checks all report false and make no native call.
        Debug.LogWarning("IsSupportExit from SDKInterfaceIOS");
        return false;
    }

    //是否支持账户中心
    public override bool IsSupportAccountCenter()
    {
        Debug.LogWarning("IsSupportAccountCenter from SDKInterfaceIOS");
        return false;
    }

    //是否支持登出
    public override bool IsSupportLogout()
    {
        Debug.LogWarning("IsSupportLogout from SDKInterfaceIOS");
        return false;
    }

	public override string BundleVersion ()
	{
		// Two separate native calls are made, so the logged value and the returned value come from
		// different calls.
		Debug.LogWarning("CSGame_getBundleVersion from SDKInterfaceIOS : " + CSGame_getBundleVersion());

		return CSGame_getBundleVersion ();
	}
    public override string ShortBundleVersion()
    {
        Debug.LogWarning("ShortBundleVersion from SDKInterfaceIOS : " + CSGame_getShortBundleVersion());

        return CSGame_getShortBundleVersion();
    }
    public override string GameID()
	{
		Debug.LogWarning ("GameID from SDKInterfaceIOS  : "+ CSGame_getGameID ());

		return CSGame_getGameID ();
	}

    public override string BundleIdentifier()
    {
        Debug.LogWarning("BundleIdentifier from SDKInterfaceIOS  : " + CSGame_getBundleIdentifier());

        return CSGame_getBundleIdentifier();
    }

	public override string LoginPicPath()
	{
		Debug.LogWarning ("LoginPicPath from SDKInterfaceIOS  : "+ CSGame_getLoginPicPath());

		return CSGame_getLoginPicPath ();
	}

	public override void FBShare(){
		Debug.LogWarning ("FBShare from SDKInterfaceIOS");

		CSGame_FBShare ();
	}
	public override void playAD(){
		Debug.LogWarning ("playAD from SDKInterfaceIOS");

		CSGame_playAD ();
	}

	//去官网
	public override void goToShop(){
		Debug.LogWarning ("goToShop from SDKInterfaceIOS");

		CSGame_goToShop ();
	}

	//给个赞
	public override void giveALike(){
		Debug.LogWarning ("giveALike from SDKInterfaceIOS");

		CSGame_giveALike ();
	}

	/// <summary>
	/// Does nothing on iOS.
	/// </summary>
	public override void Invite(){
	}

	public override void ChatTranslate (string msg, int index)
	{
		// Forwards the message and its index directly, with no logging.
		CSGame_ChatTranslate (msg, index);
	}

    //绑定 账号
    public override void bindIdPlay()
    {
    }

    //检测是否是 FB登录
    public override int loginIfFacebook()
    {
        // Returns a fixed 3 without asking native code.
        return 3;
    }

    //户出客服中心
    public override void customerService()
    {
    }

    //支付完成 
    public override void paySuccess(string payResult)
    {
    }

    //Json Encode Helper

	private string encodeGameData(SDKExtraGameData data)
	{
		// Dictionary.Add throws on a duplicate key, so every key here must stay distinct. These
		// key names are what the native side reads.
		Dictionary<string, object> json = new Dictionary<string, object> ();
		json.Add ("dataType", data.dataType);
		json.Add ("roleID", data.roleID);
		json.Add ("roleName", data.roleName);
		json.Add ("roleCTime", data.roleCTime);
		json.Add ("roleLevel", data.roleLevel);
		json.Add ("guild", data.guild);
		json.Add ("serverID",data.serverID);
		json.Add ("serverName",data.serverName);
		json.Add ("moneyNum", data.moneyNum);
		json.Add ("vipLevel", data.vipLevel);
		// MiniJSON writes the dictionary as one JSON object, and values keep their own JSON types.
		return MiniJSON.Json.Serialize(json);
	}

	private string encodePayParams(SDKPayParams data)
	{
		// There are seventeen payment fields in total. orderID and extension are included as well,
		// so native code receives server, role and order context with the product.
		Dictionary<string, object> json = new Dictionary<string, object> ();
		json.Add ("productId", data.productId);
		json.Add ("productName", data.productName);
		json.Add ("productDesc", data.productDesc);
		json.Add ("price", data.price);
		json.Add ("ratio", data.ratio);
		json.Add ("buyNum", data.buyNum);
		json.Add ("coinNum", data.coinNum);
		json.Add ("serverId",data.serverId);
		json.Add ("serverName",data.serverName);
		json.Add ("roleId", data.roleId);
		json.Add ("roleName", data.roleName);
		json.Add ("roleLevel", data.roleLevel);
		json.Add ("vip", data.vip);
		json.Add ("guild", data.guild);
		json.Add ("balance", data.balance);
		json.Add ("orderID", data.orderID);
		json.Add ("extension", data.extension);

		return MiniJSON.Json.Serialize(json);
	}
}

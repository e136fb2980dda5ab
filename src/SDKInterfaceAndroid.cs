/*
 * The constructor resolves the current activity once, and every override reaches it through one of
 * two SDKCall helpers. Those helpers catch and log any exception, so nothing propagates to the
 * caller. Calls with a result fall back to the type's default on failure: null for strings, false
 * for bools and 0 for loginIfFacebook. Game data and payment parameters are flattened into
 * dictionaries and sent as one JSON string argument.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;
//========================================================================
//   此脚本用来调用实际SDK的实现接口  Android版本
//   每个调用转到当前Activity上的同名Java方法，结果由SDKCallback消息返回
//========================================================================

[CustomLuaClass]
public class SDKInterfaceAndroid : SDKInterface
{
	private AndroidJavaObject jo;

	public SDKInterfaceAndroid()
	{
		// The using block disposes the UnityPlayer class handle, while jo keeps the activity
		// object read from its static currentActivity field.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		}
	}

	/// <summary>
	/// Generic variant for Java methods that return a value. Any exception is logged and default(T)
	/// is returned, so a failed bool query reads as false and a failed string query as null.
	/// </summary>
	private T SDKCall<T>(string method, params object[] param)
	{
		try
		{
			return jo.Call<T>(method, param);
		}
		catch (System.Exception e)
		{
			Debug.LogError(e);
		}
		return default(T);
	}

	/// <summary>
	/// Void variant: failures are only logged, so callers cannot tell that a call was dropped.
	/// </summary>
	private void SDKCall(string method, params object[] param)
	{
		try
		{
			jo.Call(method, param);
		}
		catch (System.Exception e)
		{
			Debug.LogError(e);
		}
	}

	public override string GetChannelID()
	{
		return SDKCall<string>("getChannelID");
	}

	public override void MonitorPhoneStatus()
	{
		SDKCall("monitorPhoneStatus");
	}

	public override void QuitApplication()
	{
		SDKCall("quitApplication");
	}

	public override void Init()
	{
		SDKCall("init");
	}

	//单点登录
	public override void Login()
	{
		// The release flag from GlobalPath is the single argument passed to the Java login method.
		SDKCall("login", GlobalPath.isRelease);
	}

	public override void LoginCustom(string customData)
	{
		SDKCall("loginCustom", customData);
	}

	//切换账户
	public override void SwitchLogin()
	{
		SDKCall("switchLogin");
	}

	//登出
	public override bool Logout(string serverId, string roleId, string roleName, string roleLevel)
	{
		return SDKCall<bool>("logout", serverId, roleId, roleName, roleLevel);
	}

	public override bool ShowAccountCenter()
	{
		return SDKCall<bool>("showAccountCenter");
	}

	//提交游戏数据
	public override void SubmitGameData(SDKExtraGameData data)
	{
		// These keys are the JSON field names the Java side receives. The dictionary is built and
		// serialized outside SDKCall's try, so an exception here, such as Add on a repeated key,
		// reaches the caller.
		Dictionary<string, object> json = new Dictionary<string, object>();
		json.Add("dataType", data.dataType);
		json.Add("roleID", data.roleID);
		json.Add("roleName", data.roleName);
		json.Add("roleCTime", data.roleCTime);
		json.Add("roleLevel", data.roleLevel);
		json.Add("guild", data.guild);
		json.Add("serverID", data.serverID);
		json.Add("serverName", data.serverName);
		json.Add("moneyNum", data.moneyNum);
		json.Add("vipLevel", data.vipLevel);
		SDKCall("submitGameData", MiniJSON.Json.Serialize(json));
	}

	//退出SDK
	public override bool SDKExit()
	{
		return SDKCall<bool>("sdkExit");
	}

	//支付，结果只由SDK回调OnPaySuc返回
	public override void Pay(SDKPayParams data)
	{
		// Seventeen fields become one JSON object string for the Java pay method. Key casing
		// differs from SubmitGameData, with serverId and roleId here versus serverID and roleID
		// there, so each payload has its own field names.
		Dictionary<string, object> json = new Dictionary<string, object>();
		json.Add("productId", data.productId);
		json.Add("productName", data.productName);
		json.Add("productDesc", data.productDesc);
		json.Add("price", data.price);
		json.Add("ratio", data.ratio);
		json.Add("buyNum", data.buyNum);
		json.Add("coinNum", data.coinNum);
		json.Add("serverId", data.serverId);
		json.Add("serverName", data.serverName);
		json.Add("roleId", data.roleId);
		json.Add("roleName", data.roleName);
		json.Add("roleLevel", data.roleLevel);
		json.Add("vip", data.vip);
		json.Add("guild", data.guild);
		json.Add("balance", data.balance);
		json.Add("orderID", data.orderID);
		json.Add("extension", data.extension);
		SDKCall("pay", MiniJSON.Json.Serialize(json));
	}

	public override bool IsSupportExit()
	{
		return SDKCall<bool>("isSupportExit");
	}

	public override bool IsSupportAccountCenter()
	{
		return SDKCall<bool>("isSupportAccountCenter");
	}

	public override bool IsSupportLogout()
	{
		return SDKCall<bool>("isSupportLogout");
	}

	public override string BundleVersion()
	{
		return SDKCall<string>("getBundleVersion");
	}

	public override string ShortBundleVersion()
	{
		return SDKCall<string>("getShortBundleVersion");
	}

	public override string GameID()
	{
		return SDKCall<string>("getGameID");
	}

	public override string BundleIdentifier()
	{
		return SDKCall<string>("getBundleIdentifier");
	}

	public override string LoginPicPath()
	{
		return SDKCall<string>("getLoginPicPath");
	}

	public override void FBShare()
	{
		SDKCall("FBShare");
	}

	public override void playAD()
	{
		SDKCall("playAD");
	}

	//去官网
	public override void goToShop()
	{
		SDKCall("goToShop");
	}

	//给个赞
	public override void giveALike()
	{
		SDKCall("giveALike");
	}

	public override void Invite()
	{
		SDKCall("invite");
	}

	public override void ChatTranslate(string msg, int index)
	{
		SDKCall("chatTranslate", msg, index);
	}

	//绑定 账号
	public override void bindIdPlay()
	{
		SDKCall("bindIdPlay");
	}

	//检测是否是 FB登录
	public override int loginIfFacebook()
	{
		// Returns 0 if the Java call fails, through SDKCall's default(T).
		return SDKCall<int>("loginIfFacebook");
	}

	//户出客服中心
	public override void customerService()
	{
		SDKCall("customerService");
	}

	//支付完成，通知SDK
	public override void paySuccess(string payResult)
	{
		SDKCall("paySuccess", payResult);
	}
}

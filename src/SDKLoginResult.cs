/*
 * Lua-visible record of one SDK login outcome: success and account-switch flags, game and SDK user
 * ids and names, and a token.
 */
using SLua;

/**
 * SDK登录回调数据（由SDKCallback解析json得到）
 */
[CustomLuaClass]
public class SDKLoginResult
{
	public bool isSuc { get; set; }
	public bool isSwitchAccount { get; set; }
	public string userID { get; set; }
	public string sdkUserID { get; set; }
	public string username { get; set; }
	public string sdkUsername { get; set; }
	public string token { get; set; }
}

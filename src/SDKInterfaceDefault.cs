/*
 * Implements SDKInterface with no real SDK behind it, for local runs. Actions do nothing, every
 * capability check and bool action returns false, and identity queries return fixed strings. As a
 * result, code built on SDKInterface can run without a native SDK.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 本地调用的（实例）空方法
/// </summary>
[CustomLuaClass]
class SDKInterfaceDefault : SDKInterface
{
	public override string GetChannelID()
	{
		// Fixed channel value, returned in place of one from an SDK.
		return "4";
	}

    public override void MonitorPhoneStatus()
    {
    }

	public override void QuitApplication()
	{
	}

    public override void Init()
    {
    }

	public override void Login()
	{
	}

	public override void LoginCustom(string customData)
	{
		
	}

	public override void SwitchLogin()
	{
	}

	/// <summary>
	/// Always false, matching IsSupportLogout.
	/// </summary>
	public override bool Logout(string serverId, string roleId, string roleName, string roleLevel)
	{
		return false;
	}

	public override bool ShowAccountCenter()
	{
		return false;
	}
		
	public override void SubmitGameData(SDKExtraGameData data)
	{
		
	}

	public override bool SDKExit()
	{
        return false;
	}

	public override void Pay(SDKPayParams data)
	{
        return;
    }

    public override bool IsSupportExit()
    {
        return false;
    }

    public override bool IsSupportAccountCenter()
    {
        return false;
    }

    public override bool IsSupportLogout()
    {
        return false;
    }

    public override string BundleVersion()
    {
        // Fixed version strings, so version-dependent logic sees the same values on every local
        // run.
        return "1.0.1";
    }

    public override string ShortBundleVersion()
    {
        return "1";
    }

    public override string GameID()
    {
        return "1";
    }

    public override string BundleIdentifier()
    {
        return "com.quabevo.tten";
    }

    public override string LoginPicPath()
    {
        // Built by plain string concatenation, so GlobalPath.AssetRoot must end with a path
        // separator.
        return GlobalPath.AssetRoot + "loading_img/loading01.jpg";
    }

    public override void FBShare()
    {
        
    }

    public override void playAD()
    {

    }

    public override void goToShop()
    {

    }

    public override void giveALike()
    {

    }

    public override void Invite()
    {

    }

    public override void ChatTranslate(string msg, int index)
    {

    }

    public override void bindIdPlay() { }

    public override int loginIfFacebook()
    {
        // Always returns 1, the only result a caller gets on this path.
        return 1;
    }

    public override void customerService() { }
    /// <summary>
    /// Ignores the payment result passed in.
    /// </summary>
    public override void paySuccess(string payResult) { }
}

/*
 * Defines the game's SDK entry points as abstract members behind one shared instance: login and
 * logout, payment, game-data submission, sharing, ads and support. Instance constructs the
 * implementation on its first read, choosing the Android or iPhone class or a default for other
 * platforms. It keeps returning that object, so callers never pick the implementation themselves.
 */
using UnityEngine;
using SLua;

/// <summary>
/// SDK接口基类，Instance按运行平台选择实现
/// </summary>
[CustomLuaClass]
public abstract class SDKInterface
{
	static SDKInterface m_instance;

	public static SDKInterface Instance
	{
		get
		{
			if (m_instance == null)
			{
				if (Application.platform == RuntimePlatform.Android)
					m_instance = new SDKInterfaceAndroid();
				else if (Application.platform == RuntimePlatform.IPhonePlayer)
					m_instance = new SDKInterfaceIOS();
				else
					m_instance = new SDKInterfaceDefault();
			}
			return m_instance;
		}
	}

	public abstract string GetChannelID();
	public abstract void MonitorPhoneStatus();
	public abstract void QuitApplication();
	public abstract void Init();
	public abstract void Login();
	public abstract void LoginCustom(string customData);
	public abstract void SwitchLogin();
	/// <summary>
	/// In the Android implementation, a bool-returning member yields false when its Java call
	/// throws, so false there can mean failure rather than a real answer.
	/// </summary>
	public abstract bool Logout(string serverId, string roleId, string roleName, string roleLevel);
	public abstract bool ShowAccountCenter();
	public abstract void SubmitGameData(SDKExtraGameData data);
	public abstract bool SDKExit();
	public abstract void Pay(SDKPayParams data);
	public abstract bool IsSupportExit();
	public abstract bool IsSupportAccountCenter();
	public abstract bool IsSupportLogout();
	public abstract string BundleVersion();
	public abstract string ShortBundleVersion();
	public abstract string GameID();
	public abstract string BundleIdentifier();
	public abstract string LoginPicPath();
	public abstract void FBShare();
	public abstract void playAD();
	public abstract void goToShop();
	public abstract void giveALike();
	public abstract void Invite();
	public abstract void ChatTranslate(string msg, int index);
	public abstract void bindIdPlay();
	public abstract int loginIfFacebook();
	public abstract void customerService();
	public abstract void paySuccess(string payResult);
}

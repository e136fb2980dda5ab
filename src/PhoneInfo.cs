/*
 * Lays out the device queries game and Lua code can make, from IDs and memory to network and
 * display details, as abstract members behind one shared instance. Instance builds that instance
 * on its first read, picking the Android or iPhone class or a default for any other platform. It
 * returns the same object on every later read.
 */
using UnityEngine;
using SLua;

/**
 * 手机信息接口，Instance按运行平台选择实现
 */
[CustomLuaClass]
public abstract class PhoneInfo
{
	static PhoneInfo m_instance;

	public static PhoneInfo Instance
	{
		get
		{
			if (m_instance == null)
			{
				if (Application.platform == RuntimePlatform.Android)
					m_instance = new PhoneInfoAndroid();
				else if (Application.platform == RuntimePlatform.IPhonePlayer)
					m_instance = new PhoneInfoIOS();
				else
					m_instance = new PhoneInfoDefault();
			}
			return m_instance;
		}
	}

	public abstract string GetDeviceID();
	public abstract string GetModel();
	public abstract string GetNetworkCode();
	public abstract string GetNetworkType();
	public abstract string GetResolution();
	public abstract string GetOS();
	public abstract string GetTotalMemory();
	public abstract string GetAvailMemory();
	public abstract string GetProvidersName();
	public abstract void SetUserName(string name);
	public abstract string GetUserName();
	public abstract string GetReferer();
	public abstract string GetAdParam();
	public abstract string GetPayWay();
	public abstract string GetAddressIP();
	public abstract string GetUuid();
	public abstract string GetCpuName();
	public abstract string GetIDFA();
	public abstract bool IsIphoneX();
}

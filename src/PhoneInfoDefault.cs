using UnityEngine;
using System.Net;
using System.Net.Sockets;
using SLua;
/**
 * default手机信息接口实现类（在PC环境调试时调用该实例空方法）
 */
[CustomLuaClass]
class PhoneInfoDefault : PhoneInfo
{
    /// <summary>
    /// Holds the value from SetUserName; it is null until SetUserName is called.
    /// </summary>
    private string m_userName;

	public override string GetDeviceID()
	{
		Debug.LogWarning("GetDeviceID from PhoneInfoDefault");
	    return string.Empty;
	}
	
	/**
	 * 获取手机型号
	 */ 
	public override string GetModel()
	{
		Debug.LogWarning("GetModel from PhoneInfoDefault");
	    return string.Empty;
	}
	
	/**
	 * 获取手机运营商信息
	 */
	public override string GetNetworkCode()
	{
		Debug.LogWarning("GetNetworkCode from PhoneInfoDefault");
	    return string.Empty;
	}
	
	/**
	 * 获取当前网络类型
	 */
	public override string GetNetworkType()
	{
		Debug.LogWarning("GetNetworkType from PhoneInfoDefault");
	    return string.Empty;
	}
	
	/**
	 * 获取当前屏幕尺寸
	 */
	public override string GetResolution()
	{
		Debug.LogWarning("GetResolution from PhoneInfoDefault");
	    return string.Empty;
	}
	
	//获取系统版本
	public override string GetOS()
	{
		Debug.LogWarning("GetOS from PhoneInfoDefault");
	    return string.Empty;
	}
	
	//获取总内存(MB)
	public override string GetTotalMemory()
	{
		Debug.LogWarning("GetTotalMemory from PhoneInfoDefault");
	    return string.Empty;
	}
	
	//获取可用内存(MB)
	public override string GetAvailMemory()
	{
		Debug.LogWarning("GetAvailMemory from PhoneInfoDefault");
	    return string.Empty;
	}
	
	//获取运行商名字
	public override string GetProvidersName()
	{
	    // Unlike the getters above, this one returns empty without logging a warning.
	    return string.Empty;
	}
	
	public override void SetUserName(string name)
	{
		m_userName = name;
	}

    public override string GetUserName()
	{
        return m_userName;
	}
	
	public override string GetReferer()
	{
	    return string.Empty;
	}
	
	public override string GetAdParam()
	{
	    return string.Empty;
	}
	
	public override string GetPayWay()
	{
	    return string.Empty;
	}
	
	public override string GetAddressIP()
	{
        string mIP = string.Empty;
        // Same lookup as on the devices: it returns the last IPv4 address of the local host, or an
        // empty string when there is none. DNS failures propagate to the caller.
        IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
        foreach (IPAddress ip in addressList)
        {
            if (ip.AddressFamily.ToString() == "InterNetwork")
            {
                mIP = ip.ToString();
            }
        }
        return mIP;
	}
	
	public override string GetUuid()
	{
	    return string.Empty;
	}
	
	public override string GetCpuName()
	{
	    // Returns empty silently, with no warning logged.
	    return string.Empty;
	}


    public override string GetIDFA()
    {
        return string.Empty;
    }

    public override bool IsIphoneX()
    {
        return false;
    }
}

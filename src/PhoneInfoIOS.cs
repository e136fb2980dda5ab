/*
 * Reads device information on iOS through native functions linked into the app binary and declared
 * with DllImport. Most getters return the native string directly, with no error handling.
 * GetDeviceID replaces null with a fixed text. The user name is kept only in memory, the payment
 * way is a fixed value, and IsIphoneX matches the Unity-reported device model against a fixed
 * list.
 */
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using SLua;

using System;
using System.Security.Cryptography;
/**
 * IOS手机信息接口实现类
 */
[CustomLuaClass]
class PhoneInfoIOS : PhoneInfo 
{
    private string m_userName;

    /// <summary>
    /// "__Internal" binds to symbols statically linked into the iOS executable; each declared name
    /// must match the native function exactly, or the call fails at run time.
    /// </summary>
    [DllImport("__Internal")]
    private static extern string CSGame_GetDeviceID();

    [DllImport("__Internal")]
    private static extern string CSGame_GetGetModel();

    [DllImport("__Internal")]
    private static extern string CSGame_GetNetworkCode();

    [DllImport("__Internal")]
    private static extern string CSGame_GetNetworkType();

    [DllImport("__Internal")]
    private static extern string CSGame_GetResolution();

    [DllImport("__Internal")]
    private static extern string CSGame_GetOS();

    [DllImport("__Internal")]
    private static extern string CSGame_GetProvidersName();

    [DllImport("__Internal")]
    private static extern string CSGame_GetUUID();

    [DllImport("__Internal")]
    private static extern string CSGame_GetTotalMemory();

    [DllImport("__Internal")]
    private static extern string CSGame_GetAvailMemory();

    [DllImport("__Internal")]
    private static extern string CSGame_GetIDFA();

    public override string GetDeviceID()
    {
        // Null from the native side is replaced so callers always receive a non-null string.
        var deviceID = CSGame_GetDeviceID();
        if (deviceID == null)
        {
            deviceID = "no deviceID";
        }
        return deviceID;
    }

    /**
     * 获取手机型号
     */
    public override string GetModel()
    {
        return CSGame_GetGetModel();
    }

    /**
     * 获取手机运营商信息
     */
    public override string GetNetworkCode()
    {
        return CSGame_GetNetworkCode();
    }

    /**
     * 获取当前网络类型
     */
    public override string GetNetworkType()
    {
        return CSGame_GetNetworkType();
    }

    /**
     * 获取当前屏幕尺寸
     */
    public override string GetResolution()
    {
        return CSGame_GetResolution();
    }

    //获取系统版本
    public override string GetOS()
    {
        return CSGame_GetOS();
    }

    //获取总内存(MB)
    public override string GetTotalMemory()
    {
        return CSGame_GetTotalMemory();
    }

    //获取可用内存(MB)
    public override string GetAvailMemory()
    {
        return CSGame_GetAvailMemory();
    }

	//获取运行商名字
	public override string GetProvidersName()
	{
        return CSGame_GetProvidersName();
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
        // Fixed value on this platform, whereas the other implementations return an empty string.
        return "ios";
    }

    public override string GetAddressIP()
    {
        string mIP = string.Empty;
        // Keeps the last IPv4 address found for the local host name, or an empty string; lookup
        // exceptions are not caught.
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
        return CSGame_GetUUID();
    }

    public override string GetCpuName()
    {
        return string.Empty;
    }

    public override string GetIDFA()
    {
        return CSGame_GetIDFA();
    }

    public override bool IsIphoneX()
    {
        // Uses substring matching, so a model string such as "iPhone10,3" matches its entry; any
        // model not in the list returns false.
        string deviceName = SystemInfo.deviceModel;
        if (deviceName.Contains("iPhone10,3") || deviceName.Contains("iPhone10,6")
            || deviceName.Contains("iPhone11,2") || deviceName.Contains("iPhone11,4")
            || deviceName.Contains("iPhone11,6") || deviceName.Contains("iPhone11,8"))
        {
            return true;
        }
        return false;
    }
}

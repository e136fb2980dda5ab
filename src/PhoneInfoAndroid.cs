/*
 * Reads device and account information on Android by calling methods on the current Unity activity
 * through a Java object handle. The constructor fetches the activity once and keeps it in jo.
 * Every native getter then goes through SDKCall, which logs any exception and returns the type's
 * default, so string getters yield null on failure. GetProvidersName builds on GetNetworkCode. The
 * user name is only held in memory, and several values with no Android source return empty
 * strings.
 */
using UnityEngine;
using System.Net;
using System.Net.Sockets;
using SLua;
/**
 * Android手机信息接口实现类
 */
[CustomLuaClass]
public class PhoneInfoAndroid : PhoneInfo
{

    private string m_userName;
    /// <summary>
    /// Activity handle taken in the constructor and shared by both SDKCall overloads for the
    /// lifetime of this instance.
    /// </summary>
    private AndroidJavaObject jo;

    public PhoneInfoAndroid()
    {
        // The UnityPlayer class handle is disposed when the using block ends, but the activity
        // object read from it is kept in jo. Constructing this class therefore needs the Android
        // Unity player runtime to be present.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    /// <summary>
    /// Calls a Java method on the activity and returns its result as T; any exception, such as a
    /// missing method or a type mismatch, is logged and default(T) is returned instead of being
    /// rethrown.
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
    /// Same error handling as the generic overload, for Java methods whose result is not needed.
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

	public override string GetDeviceID()
	{
        var deviceID = SDKCall<string>("getDeviceID");
        // Null here means either the call failed inside SDKCall or the Java side returned null;
        // substituting a fixed text means this method never returns null.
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
	    return SDKCall<string>("getModel");
	}
	
	/**
	 * 获取手机运营商信息
	 */
	public override string GetNetworkCode()
	{
	    return SDKCall<string>("getNetworkCode");
	}
	
	/**
	 * 获取当前网络类型
	 */
	public override string GetNetworkType()
	{
	    return SDKCall<string>("getNetworkType");
	}
	
	/**
	 * 获取当前屏幕尺寸
	 */
	public override string GetResolution()
	{
	    return SDKCall<string>("getResolution");
	}
	
	//获取系统版本
	public override string GetOS()
	{
	    return SDKCall<string>("getOS");
	}
	
	//获取总内存(MB)
	public override string GetTotalMemory()
	{
	    return SDKCall<string>("getTotalMemory");
	}
	
	//获取可用内存(MB)
	public override string GetAvailMemory()
	{
	    return SDKCall<string>("getAvailMemory");
	}
	
	//获取运行商名字
	public override string GetProvidersName()
	{
        // The network code is mapped to a display name through fixed cases; for example "46001"
        // gives its mapped name, while a code with no case, such as "46004", is returned
        // unchanged. A null code matches no case, so null is returned.
        string PNCode = GetNetworkCode();
        string ProvidersName = PNCode;
        switch (PNCode)
        {
            case "46000":
                ProvidersName = "中国移动";
                break;
            case "46001":
                ProvidersName = "中国联通";
                break;
            case "46002":
                ProvidersName = "中国移动";
                break;
            case "46003":
                ProvidersName = "中国电信";
                break;
            case "46005":
                ProvidersName = "中国移动";
                break;
            case "46006":
                ProvidersName = "中国联通";
                break;
            case "46007":
                ProvidersName = "中国移动";
                break;
            case "46020":
                ProvidersName = "中国铁通";
                break;
        }
        return ProvidersName;
	}

	public override void SetUserName(string name)
	{
		// Stored only in this object, so the value is lost when the instance is replaced and is
		// not sent to the Java side.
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
        // Resolves the local host name and scans its addresses; only IPv4 (InterNetwork) entries
        // are kept, and each match overwrites mIP, so the last IPv4 address wins. If there is
        // none, the result is an empty string. DNS exceptions are not caught here, unlike SDKCall.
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
	    // The Java method name differs from this method's name, so both must be kept in step if
	    // either changes.
	    return SDKCall<string>("getCpuModelName");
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

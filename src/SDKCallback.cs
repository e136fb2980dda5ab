/*
 * Receives named callbacks as a MonoBehaviour and relays each one to a Lua function under
 * sdk_callback through CLuaManager, mostly passing the string argument unchanged. Login data is
 * the exception: it is parsed from JSON into SDKLoginResult before forwarding, and a successful
 * login also stores the SDK user ID in PhoneInfo.Instance. A single component is created lazily on
 * the "Main Camera" object and cached in a static field. Initialisation success is handed to
 * CMainProgram instead of Lua.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

/// <summary>
/// SDK回调处理
/// 用于所有游戏的SDK回调处理
/// </summary>
public class SDKCallback : MonoBehaviour {

    // 单例
    static SDKCallback m_instance;

	// 是否显示充值输入框，有输入框隐藏方案时鉴权成功回调
	public void setRechargeField(string isShow){
		// The Lua function name differs from this method's name, so renaming either side breaks
		// the link.
		CLuaManager.getInstance().CallFunction("sdk_callback.setWaitField", isShow);
	}

    // 电量变化
	public void OnBatteryChanged(string level){
		CLuaManager.getInstance().CallFunction("sdk_callback.OnBatteryChanged", level);
	}

	//手机信号，有网络且手机信号改变时调用，网络切换不调用
	public void OnMobileSignalChanged(string level){
		// Only relays the level while the device is on carrier data; on Wi-Fi or with no
		// connection, the update is dropped.
		NetworkReachability practicallyStatus = Application.internetReachability;
		if(practicallyStatus == NetworkReachability.ReachableViaCarrierDataNetwork){
			CLuaManager.getInstance().CallFunction("sdk_callback.OnMobileSignalChanged", level);
		}
	}
	//WIFI信号，WIFI打开，强度改变时会调用
	public void OnWifiSignalChanged(string level){
		CLuaManager.getInstance().CallFunction("sdk_callback.OnWifiSignalChanged", level);	
	}

    // 返回键监听
	public void OnBackPressed(){
        CLuaManager.getInstance().CallFunction("sdk_callback.OnBackPressed", null);
    }

    // 获取实例
    public static SDKCallback getInstance()
    {
        // Requires a GameObject named "Main Camera" to exist; if GameObject.Find returns null,
        // AddComponent throws. The component is then cached so later calls reuse it.
        if (m_instance == null)
        {
            GameObject obj = GameObject.Find("Main Camera");
            m_instance = obj.AddComponent<SDKCallback>();
        }
        return m_instance;
    }

    // 移除实例
    public static void RemoveInstance()
    {
        // Clears only the cached reference; the component stays on its GameObject, and the next
        // getInstance call adds a new one.
        m_instance = null;
    }

    /**
     * SDK初始化成功
     */
    public void OnInitSuc()
    {
        CMainProgram.GetInstance().CheckFirstPublish();
    }

    /**
     * SDK登录回调
     * 解析json数据（参考SDKLoginResult）
     */
    public void OnLoginSuc(string jsonData)
    {
        var loginResult = parseLoginResult(jsonData);
        // Returns before calling Lua when the text is not valid JSON, so the login handler is not
        // run for unreadable data.
        if (loginResult == null)
        {
            Debug.LogError("The data parse error." + jsonData);
            return;
        }
        // Stored before the Lua call so PhoneInfo.Instance.GetUserName already returns the SDK
        // user ID while the handler runs.
        PhoneInfo.Instance.SetUserName(loginResult.sdkUserID);

        CLuaManager.getInstance().CallFunction("sdk_callback.OnLoginSuc", loginResult);
    }

    /// <summary>
    /// OS登录后 切换登录
    /// </summary>
    /// <param name="jsonData"></param>
    public void OnSwitchLogin(string jsonData)
    {
        //jsonData is null means switch logout
        if (jsonData == null || jsonData == string.Empty)
        {
            CLuaManager.getInstance().CallFunction("sdk_callback.OnSwitchLogin", null);
            return;
        }

        var loginResult = parseLoginResult(jsonData);
        CLuaManager.getInstance().CallFunction("sdk_callback.OnSwitchLogin", loginResult);
    }

    /**
     * SDK退出SDK登录
     */
    public void OnLogout()
    {
        CLuaManager.getInstance().CallFunction("sdk_callback.OnLogout", null);
    }

    /**
	 * SDK支付成功回调
	 */
    public void OnPaySuc(string jsonData)
    {
        CLuaManager.getInstance().CallFunction("sdk_callback.OnPaySuc", jsonData);
    }

    /**
	 * 解析SDK登录回调数据
	 * 参考SDKLoginResult
	 */
    private SDKLoginResult parseLoginResult(string str)
    {
        // Each known key is copied when present; absent keys keep the SDKLoginResult defaults. The
        // boolean fields use bool.Parse on the value's text, so "true" or "True" parse, while
        // other text throws a FormatException.
        var json = Json.Deserialize(str);
        if (json != null)
        {
            var obj = json as Dictionary<string, object>;
            var result = new SDKLoginResult();
            if (obj.ContainsKey("isSuc"))
            {
                result.isSuc = bool.Parse(obj["isSuc"].ToString());
            }
            if (obj.ContainsKey("isSwitchAccount"))
            {
                result.isSwitchAccount = bool.Parse(obj["isSwitchAccount"].ToString());
            }
            if (obj.ContainsKey("userID"))
            {
                result.userID = obj["userID"].ToString();
            }
            if (obj.ContainsKey("sdkUserID"))
            {
                result.sdkUserID = obj["sdkUserID"].ToString();
            }
            if (obj.ContainsKey("username"))
            {
                result.username = obj["username"].ToString();
            }
            if (obj.ContainsKey("sdkUsername"))
            {
                result.sdkUsername = obj["sdkUsername"].ToString();
            }
            if (obj.ContainsKey("token"))
            {
                result.token = obj["token"].ToString();
            }
            return result;
        }
        return null;
    }

    /**
     * 视频播放结束
     */
    public void OnADComplete()
    {
        CLuaManager.getInstance().CallFunction("sdk_callback.OnAdCompleteCB", null);
    }

    public void OnActiveAd()
    {
        CLuaManager.getInstance().CallFunction("sdk_callback.OnActiveAd", null);
    }

    /**
     * 屏幕方向通知
     */
    public void OnDeviceOrientation(string orientation)
    {
        CLuaManager.getInstance().CallFunction("sdk_callback.OnDeviceOrientation", orientation);
    }

    #region 聊天翻译

    /// <summary>
    /// 翻译结果返回
    /// </summary>
    /// <param name="jsonData"></param>
    public void OnChatTranslate(string jsonData)
    {
        CLuaManager.getInstance().CallFunction("sdk_callback.OnChatTranslate", jsonData);
    }

    #endregion

    /**
     * 绑定idPlay
     */
    public void OnIdPlay(string IdPlayData)
    {
        CLuaManager.getInstance().CallFunction("sdk_callback.OnIdPlay", IdPlayData);
    }
}

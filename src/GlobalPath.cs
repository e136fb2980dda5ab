/*
 * Holds static game configuration: layer and file-type names, build flags, local storage paths,
 * and builders for the server, CDN and update URLs. Most builders branch on package_type and
 * platform_macro, so those need setting before the builders are called. Every URL that embeds
 * m_gname carries the literal "null" until SetGameName runs. The PATH_ fields are fixed when the
 * class initialises, from Application's persistent and streaming data folders. GetPathByName
 * prefers the writable copy of an asset bundle and falls back to the read-only one.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;
using SLua;

[CustomLuaClass]
public class GlobalPath
{
    public const string Layer_Back2d = "Back2d";
    public const string Layer_Main2d = "Main2d";
    public const string Layer_Map = "Map";
    public const string Layer_Effect = "Effect";
    public const string Layer_Scene = "Scene";
    public const string Layer_Avatar = "Avatar";
    public const string Layer_Wall = "Wall";
    public const string Layer_Jump = "Jump";

#region 资源库相关
    /// <summary>
    /// DoNotToLua keeps a member out of the SLua binding. Of these tags, only TAG_ASSET and TAG_LUA
    /// are appended as file extensions by the path methods below.
    /// </summary>
    [SLua.DoNotToLua]
    public const string TAG_ASSET       = ".asset";
    [SLua.DoNotToLua]
    public const string TAG_LUA         = ".lua";
    [SLua.DoNotToLua]
    public const string TAG_SCENE       = "sce";        //教程与场景加载都用的该文件夹
    [SLua.DoNotToLua]
    public const string TAG_UI          = "ui";
    [SLua.DoNotToLua]
    public const string TAG_TEXTURE     = "texture";
    [SLua.DoNotToLua]
    public const string TAG_AVA_PART    = "part";
    [SLua.DoNotToLua]
    public const string TAG_TXT         = "txt";
    [SLua.DoNotToLua]
    public const string TAG_WAV         = "wav";
#endregion

    /// <summary>
    /// 平台枚举(效仿官方)
    /// </summary>
    public enum PLATFORM
    {
        /** 对应[游戏中心]平台值 */
        PLAT_WIN = 5,
        /** 对应[游戏中心]平台值 */
        PLAT_IOS = 9,
        /** 对应[游戏中心]平台值 */
        PLAT_AND = 13,
    };

    /// <summary>
    /// 资源库类型
    /// </summary>
    public enum ASSET_TYPE
    {
        LUA = 1,
        ASSET = 2,
        /// <summary>
        /// JSON has no case in CheckLocalFileByName or GetPathByName, which return false and an
        /// empty string for it.
        /// </summary>
        JSON = 3
    }

    /// <summary>
    /// 包类型
    /// </summary>
    public enum PACKAGE_TYPE
    {
        /** 勾选此项则为内部版 */
        INT_N = 1,
        /** 安卓包 */
        AND = 4,
		/** IOS_L */
		IOS_L = 5,
		/** IOS_P */
		IOS_P = 6,
    };

    /// <summary> ios打包用数据 </summary>
    public static string packageInfo;
    public static string areaSelect;
    
#region ios icloud备份使用
    /// <summary>
    /// "__Internal" binds the function to native code linked statically into the player, as on iOS.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void CSGame_SkipICloud();
#endregion

    #region 编码GlobalPath静态参数内容
    /** 大版本值,用于增量更新  */
    public static int bigVer = 1;
    /** 是否lua加密 */
    public static bool is_lua_encry = false;
    public static string lua_encry_key = "LUA_ENCRYPTION_KEY_PLACEHOLDER";
    public static string lua_pay_key = "LUA_PAY_KEY_PLACEHOLDER";
    /** 包类型(内部/安卓/IOS) */
    public static int package_type = (int)PACKAGE_TYPE.AND;
    /** 平台打包宏定义值, 初始化为安卓 */
    public static int platform_macro = (int)PLATFORM.PLAT_AND;
    /** 默认资源包含1.zip */
    public static bool isHasZip = false;
    /** 是否断线重连 */
    public static bool isReLogin = false;
    /** 是否正式版 */
    public static bool isRelease = true;
    /** 是否手机状态 */
    public static bool isPhoneStatus = false;
    /** 初始化的时候为开发人员的工作平台 */
    public static int platform = Application.platform.GetHashCode();
    /** 期望帧率 */
    public static int frameLimit = 60;
    #endregion

    /** 服务器列表数据缓存 */
    private static string m_serverList = string.Empty;

	// 2018.11.2 海外后台
	public static string m_api = "https://api.portal.example/";
	/// <summary>
	/// m_api, m_data and m_cdn each end in a slash, so the builders append path segments to them
	/// directly.
	/// </summary>
	public static string m_data = "https://data.portal.example/";
	public static string m_cdn = "https://cdn.portal.example/";
	/// <summary>
	/// Folder name read by LoadingTextureURL.
	/// </summary>
	public static string m_cdnName = "hadgct";
	/// <summary>
	/// Relative path appended to m_api by FirstPublishUrl.
	/// </summary>
	private static string m_first = "game_apis/game_first_package/";

    /// <summary>
    /// Game name inserted into most server and CDN URLs; SetGameName replaces it.
    /// </summary>
    public static string m_gname = "null";

    /** 是否热更，测试按钮打开 */
    public static bool hotfix_flag = true;

    /** 是否首包更新，默认开启，测试按钮打开 */
    public static bool firstPublish_flag = true;

    /** 需要拷贝进本地的lua目录名 */
    public static string PATH_LUA = Application.persistentDataPath + "/lua/";
    /** 需要拷贝进本地的资源库目录名 */
    public static string PATH_ASSETBUNDLE = Application.persistentDataPath + "/assets/";
    /** iStreamAssets资源库 */
    public static string PATH_ASSETBUNDLE_STREAM = Application.streamingAssetsPath + "/assets/";
    /** 资源目录（只读） */
    public static string PATH_STREAMINGASSETS = Application.streamingAssetsPath;
    /** 资源目录（可读写） */
    public static string PATH_DATA = Application.dataPath;
    /** 游戏资源路径替换 */
    [SLua.DoNotToLua]
    public static string PATH_RESOURCE_DATA_GAME = "txt/data_game";
    /** data_game路径 */
    [SLua.DoNotToLua]
    public static string PATH_LOCAL_DATA_GAME = Application.persistentDataPath + "/data_game.txt";
    /// <summary>
    /// The bad-word table is looked for inside the downloaded lua folder; CheckBadWordPath tests
    /// for this file.
    /// </summary>
    [SLua.DoNotToLua]
    public static string PATH_LOCAL_BAD_WORD = Application.persistentDataPath + "/lua/public/staticdata/tb_bad_word.lua";
    /// <summary>
    /// Built from AssetRoot, so this is the persistent data folder plus "lua" with no trailing
    /// slash; the directory checks below test for it.
    /// </summary>
    [SLua.DoNotToLua]
    public static string targetLuaPath = AssetRoot + "lua";
    [SLua.DoNotToLua]
    public static string targetAssetPath = AssetRoot + "assets";

    /// <summary>
    /// 获取平台名称
    /// </summary>
    [SLua.DoNotToLua]
    public static string GetPlantformName
    {
        // Any platform_macro other than the three PLATFORM values falls back to "windows".
        get
        {
            switch (platform_macro)
            {
                case (int)PLATFORM.PLAT_WIN:
					return "windows";
                case (int)PLATFORM.PLAT_IOS:
                    return "ios";
                case (int)PLATFORM.PLAT_AND:
                    return "android";
                default:
                    return "windows";
            }
        }
    }

    /// <summary>
    /// 获取打包平台宏定义
    /// </summary>
    /// <returns></returns>
    [SLua.DoNotToLua]
    public static int GetNowBuildTarget()
    {
        return platform_macro;
    }

    /// <summary>
    /// 修改链接访问方式
    /// </summary>
    [SLua.DoNotToLua]
    public static string AssetRoot
    {
        // Recomputed on each read, unlike the PATH_ fields, which are captured once when the class
        // initialises.
        get
        {
            return Application.persistentDataPath + "/";
        }
    }

    [SLua.DoNotToLua]
    public static string parseWWWPath(string path)
    {
        return path;
    }

    public static string WWWLocalPath(string path)
    {
        return "file://" + path;
    }


	/// <summary>
	/// True only when both the lua and assets folders exist.
	/// </summary>
	[SLua.DoNotToLua]
	public static bool checkAssetLuaPath()
    {
        //判断lua和Asset位置是否存在
        return (System.IO.Directory.Exists(targetLuaPath) && System.IO.Directory.Exists(targetAssetPath));
    }

	[SLua.DoNotToLua]
	public static bool CheckLuaPath()
    {
        return System.IO.Directory.Exists(targetLuaPath);
    }

	[SLua.DoNotToLua]
	public static bool CheckAssetPath()
    {
        return System.IO.Directory.Exists(targetAssetPath);
    }

	[SLua.DoNotToLua]
	public static bool CheckDataGamePath()
    {
        return System.IO.File.Exists(PATH_LOCAL_DATA_GAME);
    }


	[SLua.DoNotToLua]
	public static bool CheckBadWordPath()
    {
        return System.IO.File.Exists(PATH_LOCAL_BAD_WORD);
    }

    /// <summary>
    /// 检查本地是否有该文件
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
	[SLua.DoNotToLua]
	public static bool CheckLocalFileByName(string fileName, ASSET_TYPE type)
	{
		// For example, "main" with LUA checks for PATH_LUA + "main.lua"; JSON always gives false.
		if (type == ASSET_TYPE.LUA)
        return System.IO.File.Exists(PATH_LUA + fileName + TAG_LUA);

		if (type == ASSET_TYPE.ASSET)
		return System.IO.File.Exists(PATH_ASSETBUNDLE + fileName + TAG_ASSET);

        return false;
    }

    /// <summary>
    /// 通过资源名称及类型获得key路径
    /// </summary>
    /// <param name="pAssetName">资源名</param>
    /// <param name="pType">资源类型</param>
    /// <param name="pEditor">编辑器模式</param>
    /// <param name="pStream"></param>
    /// <returns></returns>
	[SLua.DoNotToLua]
	public static string GetPathByName(string pAssetName, ASSET_TYPE pType, bool pEditor = false, bool pStream = false)
    {
        string tPath = string.Empty;
        // LUA returns the persistent path without checking that it exists. For ASSET outside
        // editor mode, the persistent copy is used when it exists and pStream is false; otherwise
        // the streaming-assets copy is used. For example, "ui" gives PATH_ASSETBUNDLE_STREAM +
        // "ui.asset" when no downloaded copy exists. Editor mode returns the persistent path
        // unchecked, and JSON leaves the result empty.
        switch (pType)
        {
            case GlobalPath.ASSET_TYPE.LUA:
                tPath = PATH_LUA + pAssetName + TAG_LUA;
                break;

            case GlobalPath.ASSET_TYPE.ASSET:
                if (pEditor)
                {
                    tPath = PATH_ASSETBUNDLE + pAssetName + TAG_ASSET;
                }
                else
                {
                    tPath = PATH_ASSETBUNDLE + pAssetName + TAG_ASSET;
                    if (pStream || !System.IO.File.Exists(tPath))
                    {
                        tPath = PATH_ASSETBUNDLE_STREAM + pAssetName + TAG_ASSET;
                    }
                }
                break;
        }

        return tPath;
    }

    /// <summary>
    /// 获取热更url
    /// </summary>
	public static string HotfixUrl
    {
        get
        {
            String tSite = string.Empty;
            // Picks a one-letter site folder: by platform_macro for internal packages, fixed per
            // package type otherwise, and empty for an unmatched value. m_gname appears twice.
            // With m_gname "g" and an AND package, the result is m_cdn + "g/gver/a/".
            switch (package_type)
            {
                case (int)PACKAGE_TYPE.INT_N:
                    if (platform_macro == (int)PLATFORM.PLAT_WIN)
                    {
                        tSite = "w";
                    }
                    else if (platform_macro == (int)PLATFORM.PLAT_AND)
                    {
                        tSite = "a";
                    }
                    else if (platform_macro == (int)PLATFORM.PLAT_IOS)
                    {
                        tSite = "i";
                    }
                    break;
                case (int)PACKAGE_TYPE.AND:
                    tSite = "a";
                    break;
                case (int)PACKAGE_TYPE.IOS_L:
                    tSite = "i";
                    break;
                case (int)PACKAGE_TYPE.IOS_P:
                    tSite = "y";
                    break;
            }
			return String.Format((m_cdn + "{0}/{1}ver/" + tSite + "/"), m_gname, m_gname); 
        }
    }

	[SLua.DoNotToLua]
	public static string ReplaceHotfixDebugURL(string url, bool db)
    {
        if (db == false)
        {
            return url;
        }

        // With db true, the CDN prefix m_cdn + m_gname + "/" is swapped for m_api + "data/". For
        // example, m_cdn + "g/gver/a/" becomes m_api + "data/gver/a/". Other text in the URL is
        // left as it is.
        string w = String.Format((m_cdn + "{0}/"), m_gname);
        string d = String.Format((m_api + "data/"));

        return url.Replace(w, d);
    }

    /// <summary>
    /// 【点击服务器列表功能】
    /// </summary>
    public static string GetPackageInfoAndDefaultServer(string sids, string area)
    {
        uint plat = GetPlatType();
        string auditVersion = GameData.getInstance().GetLocalValue(GameData.key_auditVersion);

        // Internal packages always ask for plat 3 with audit version "0". Other package types use
        // GetPlatType and the audit version stored locally in GameData.
        switch (package_type)
        {
            case (int)PACKAGE_TYPE.INT_N:
                {
                    plat = 3;
                    auditVersion = "0";
                }
                break;
        };

        // sids and area are inserted as given into the serverId and area query values.
        return String.Format((m_api + "{0}/server/load?svncode={1}&chid={2}&plat={3}&serverId={4}&area={5}"), m_gname, auditVersion, SDKInterface.Instance.GetChannelID(), plat, sids, area);
    }

    /// <summary>
    /// 获取服务器组链接
    /// </summary>
    public static string ServerGroupLink(string row, string page)
    {
        // Uses the same plat and audit-version sources as the server list link, but without the
        // internal-package override.
        uint plat = GetPlatType();
        string auditVersion = GameData.getInstance().GetLocalValue(GameData.key_auditVersion);

        return String.Format((m_api + "{0}/server/serverstype?plat={1}&chid={2}&rows={3}&page={4}&svncode={5}"), m_gname, plat, SDKInterface.Instance.GetChannelID(), row, page, auditVersion);
    }

    /// <summary>
    /// 获取平台名
    /// </summary>
    private static uint GetPlatType()
    {
        uint plat = 3u;
        // Maps the package to a server platform number: 0 for AND, 1 for IOS_L, 2 for IOS_P and 3
        // for anything else. Internal packages choose 3, 0 or 1 from platform_macro, and an
        // unknown platform keeps 3.
        switch (package_type)
        {
            case (int)PACKAGE_TYPE.INT_N:
                {
                    if (platform_macro == (int)PLATFORM.PLAT_WIN)
                    {
                        plat = 3u;
                    }
                    else if (platform_macro == (int)PLATFORM.PLAT_AND)
                    {
                        plat = 0u;
                    }
                    else if (platform_macro == (int)PLATFORM.PLAT_IOS)
                    {
                        plat = 1u;
                    }
                }
                break;
            case (int)PACKAGE_TYPE.AND:
                {
                    plat = 0u;
                }
                break;
            case (int)PACKAGE_TYPE.IOS_L:
                {
                    plat = 1u;
                }
                break;
            case (int)PACKAGE_TYPE.IOS_P:
                {
                    plat = 2u;
                }
                break;
            default:
                {
                    plat = 3u;
                }
                break;
        }
        return plat;
    }

    /// <summary>
    /// 获取服务器组详情链接（游戏最忙服务器）
    /// </summary>
    public static string ServerDetailLink(string tid)
    {
        string link = string.Empty;
        string auditVersion = GameData.getInstance().GetLocalValue(GameData.key_auditVersion);

        // Internal and unknown package types fall to the default "serversw" endpoint.
        switch (package_type)
        {
            case (int)PACKAGE_TYPE.AND:
                {
                    link = "serversa";
                }
                break;
            case (int)PACKAGE_TYPE.IOS_L:
                {
                    link = "serversi";
                }
                break;
            case (int)PACKAGE_TYPE.IOS_P:
                {
                    link = "serversy";
                }
                break;
            default:
                {
                    link = "serversw";
                }
                break;
        }

        return String.Format((m_api + "{0}/server/{1}?chid={2}&servertypeid={3}&svncode={4}"), m_gname, link, SDKInterface.Instance.GetChannelID(), tid, auditVersion);
    }

    /// <summary>
    /// 获取服务器角色信息详情链接（已有角色）
    /// </summary>
    public static string ServerExistRoleDetailLink(string pUseId)
    {
        string link = string.Empty;
        string auditVersion = GameData.getInstance().GetLocalValue(GameData.key_auditVersion);

        switch (package_type)
        {
            case (int)PACKAGE_TYPE.AND:
                {
                    link = "serversa_role";
                }
                break;
            case (int)PACKAGE_TYPE.IOS_L:
                {
                    link = "serversi_role";
                }
                break;
            // IOS_P uses the same role endpoint as IOS_L.
            case (int)PACKAGE_TYPE.IOS_P:
                {
                    link = "serversi_role";
                }
                break;
            default:
                {
                    link = "serversw_role";
                }
                break;
        }

        return String.Format((m_api + "{0}/server/{1}?userid={2}&chid={3}&svncode={4}"), m_gname, link, pUseId, SDKInterface.Instance.GetChannelID(), auditVersion);
    }

    /// <summary>
    /// 获取服务器组详情链接（推荐最近服务器）
    /// </summary>
    public static string ServerRecommendDetailLink()
    {
        string link = string.Empty;
        string auditVersion = GameData.getInstance().GetLocalValue(GameData.key_auditVersion);

        switch (package_type)
        {
            case (int)PACKAGE_TYPE.AND:
                {
                    link = "serversa_recom";
                }
                break;
            // Both iOS package types share one recommend endpoint.
            case (int)PACKAGE_TYPE.IOS_L:
            case (int)PACKAGE_TYPE.IOS_P:
                {
                    link = "serversi_recom";
                }
                break;
            default:
                {
                    link = "serversw_recom";
                }
                break;
        }

        return String.Format((m_api + "{0}/server/{1}?chid={2}&svncode={3}"), m_gname, link, SDKInterface.Instance.GetChannelID(), auditVersion);
    }

    /// <summary>
	///  【登录公告列表】 呼叫组合IP的，没有则使用默认备用地址
    /// </summary>
    public static string NoticeListLink(string channel, string server)
    {
        string na = m_data + "game_api/game_api_login_notice";
        // Only IOS_L sends t=2; every other package type, IOS_P included, sends t=1. For example,
        // channel "c" with an empty server gives m_data +
        // "game_api/game_api_login_notice?t=1&p=c".
        int plat = 1;
        if (package_type == (int)PACKAGE_TYPE.IOS_L)
        {
            plat = 2;
        }

        na += "?t=" + plat;
        if (!System.String.IsNullOrEmpty(channel))
        {
            na += "&p=" + channel;
        }

        if (!System.String.IsNullOrEmpty(server))
        {
            na += "&s=" + server;
        }

        return na;
    }

    /// <summary>
    /// 【自定义呼叫地址】统计接口地址，请根据需求自行填写。呼叫组合IP的，没有则使用默认备用地址
    /// </summary>
    public static string GetStatisticsLink(int pType)
    {
        // Always returns an empty string; pType is not read.
        return string.Empty;
    }

    /// <summary>
    /// 埋点日志
    /// </summary>
    /// <param name="pStep"></param>
    /// <returns></returns>
	public static string GetPointLink(int pStep)
    {
        string deviceID = null;
        // The result is the device ID from PhoneInfo for AND, IOS_L and IOS_P packages, and null
        // for internal or unknown ones; pStep is not read.
        switch (package_type)
        {
            case (int)PACKAGE_TYPE.INT_N:
                break;
            case (int)PACKAGE_TYPE.AND:
                deviceID = PhoneInfo.Instance.GetDeviceID();
                break;
            case (int)PACKAGE_TYPE.IOS_L:
			case (int)PACKAGE_TYPE.IOS_P:
                deviceID = PhoneInfo.Instance.GetDeviceID();
                break;
        }

        return deviceID;
    }

    /// <summary>
    /// 页面所需平台值
    /// </summary>
    public static uint GetPhpDefinePlat()
    {
		uint plat = 3u;
        // Same mapping as GetPlatType, except that internal packages always give 3 whatever
        // platform_macro says.
        switch (package_type)
        {
            case (int)PACKAGE_TYPE.INT_N:
				{
					plat = 3u;
				}
				break;
			case (int)PACKAGE_TYPE.AND:
				{
					plat = 0u;
				}
				break;
            case (int)PACKAGE_TYPE.IOS_L:
                {
                    plat = 1u;
                }
                break;
            case (int)PACKAGE_TYPE.IOS_P:
                {
                    plat = 2u;
                }
                break;
            default:
                {
                    plat = 3u;
                }
                break;
        }

        return plat;
    }


    /// <summary>
    /// 是否是内部版
    /// </summary>
    [SLua.DoNotToLua]
    public static bool IsInternalNotSDK
    {
        get
        {
            if (package_type == (int)PACKAGE_TYPE.INT_N)
                return true;
            return false;
        }
    }

    /// <summary>
    /// Holds whatever server list text was last assigned; it starts as an empty string.
    /// </summary>
    public static string ServerListCache
    {
        set
        {
            m_serverList = value;
        }
        get
        {
            return m_serverList;
        }
    }

    /// <summary>
    /// 防止备份icloud 云服
    /// </summary>
    public static void SkipICloud()
    {
    }

    /// <summary>
    /// 进入游戏
    /// </summary>
    public static void IsEnterGame()
    {
        // Turns on CNetMonitor's heartbeat timer.
        CNetMonitor.getInstance().EnableHeartBeatsTimer(true);
    }

    [SLua.DoNotToLua]
    public static void SetGameName(string gname)
    {
        // The URL builders embed the real game name only after this runs; it also logs the name.
        m_gname = gname;
        DB.Log("game name: " + m_gname);
    }

    [SLua.DoNotToLua]
    public static string LoadingTextureInfoURL
    {
        get 
        {
            return m_api + "loading/";
        }
    }

    [SLua.DoNotToLua]
    public static string LoadingTextureURL(string name)
    {
		// Built from m_cdn and m_cdnName rather than m_gname.
		return m_cdn + m_cdnName + "/loading_img/" + name;
    }

    /// <summary>
    /// 通过gameid和渠道id，获取正确的游戏名字
    /// </summary>
    /// <returns></returns>
    public static string GameNameURL()
    {
        var sdk = SDKInterface.Instance;
		// The SDK's game ID and channel ID become the gid and chid query values.
		return String.Format(m_api + "game_apis/game_code?gid={0}&chid={1}", sdk.GameID(), sdk.GetChannelID());
    }

    /// <summary>
    /// 获取游戏首包更新的链接
    /// </summary>
    [SLua.DoNotToLua]
    public static string FirstPublishUrl
    {
        get
        {
            var sdk = SDKInterface.Instance;
            // Reuses GetPlatType, so internal packages report the number chosen from
            // platform_macro.
            uint plat = GetPlatType();
			return String.Format(m_api + m_first + "?gameid={0}&plat={1}", sdk.GameID(), plat);
        }
    }

}

/*
 * Keeps one shared key/value store of game settings, built from a bundled JSON defaults asset and
 * a JSON file on local storage. getInstance creates the store on first use, and Init loads the
 * defaults first. It then either reads the local file or, when the file is absent, seeds the local
 * data from the defaults and writes it out. Save and Delete change only the local dictionary and
 * rewrite the whole file on every call. GetSourceValue reads only the defaults, so the two maps
 * can differ until UpdateData resets the local one.
 */
using UnityEngine;
using System.Collections.Generic;
using BestHTTP.JSON;
using System.IO;
using SLua;

/// <summary>
/// 静态数据缓存类
/// </summary>

[CustomLuaClass]
public class GameData  {

    /// <summary>
    /// Single shared instance, created and initialised by the first getInstance call.
    /// </summary>
    private static GameData m_instance = null;

    /// <summary>
    /// Local, writable values mirrored to the file at GlobalPath.PATH_LOCAL_DATA_GAME; Save, Delete
    /// and UpdateData change it and then rewrite that file.
    /// </summary>
    private Dictionary<string, object> m_gameData=null;
    /// <summary>
    /// Defaults decoded from the bundled Resources asset, kept apart so UpdateData and
    /// GetSourceValue can still reach them after local edits.
    /// </summary>
    private Dictionary<string, object> m_sourceData=null;

    public GameData() { }

    /// <summary>
    /// These key strings are static but not readonly; those marked DoNotToLua are left out of the
    /// SLua binding that CustomLuaClass requests for this class.
    /// </summary>
    public static string key_bigVersion = "bigVersion";

    public static string key_miniVersion = "miniVersion";

    public static string key_auditVersion = "auditVersion";

    //热更新大版本号
    public static string key_bundleVersionCode = "bundleVersionCode";


    //打包类型
    public static string key_packgeType = "packgeType";

    //平台宏定义
    public static string key_platformMacro = "platformMacro";

    //是否是第一次发布
    public static string key_firstPublish = "firstPublish";

    //预下载包下载路径
    [DoNotToLua]
    public static string key_tmpMiniVersion = "tmpMiniVersion";

    //hotfix路径
    [DoNotToLua]
    public static string key_zipHotfixPath = "zipHotfixPath";

    //对 key_zipHotfixPath 的补充，第一次发布使用的路径
    [DoNotToLua]
    public static string key_firstPublishPath = "zipFirstPublishPath";

    //本机调试
    [DoNotToLua]
    public static string key_local_debug = "local_debug";

    //本机调试  走 热更新查看
    [DoNotToLua]
    public static string key_hotfix_debug = "hotfix_debug";

    //本机VIEW调试
    [DoNotToLua]
    public static string key_local_debug_view = "local_debug_view";

    //是否打开gm命令行
    [DoNotToLua]
    public static string key_open_gm = "gm";
    
    //开机转圈场景转圈文字
    [DoNotToLua]
    public static string key_loadingTTNames = "loadingTTNames";

    /// <summary>
    /// The first call builds the instance and runs Init, so that call carries the file reads (and
    /// possibly a write); later calls return the same object.
    /// </summary>
    public static GameData getInstance()
    {
        if (m_instance == null)
        {
            m_instance = new GameData();
            m_instance.Init();
        }

        return m_instance;
    }

    private void Init()
    {
        // Defaults must be read first because the first-run branch below copies from them.
        m_sourceData = ReadFileBySource();

        // When the local file exists, its contents replace the defaults entirely, so keys present
        // only in the bundled asset are absent locally until UpdateData.
        bool isExits = GlobalPath.CheckDataGamePath();
        if (isExits == true)
        {
            m_gameData = ReadFileByLocal();
        }
        else
        {
            // On first run the local data starts as a copy of the defaults.
            m_gameData = new Dictionary<string, object>(m_sourceData);
            // Writes the fresh copy to PATH_LOCAL_DATA_GAME right away, so the local file holds
            // the defaults before any Save.
            WriteFile();
        }
    }

    private Dictionary<string, object> ReadFileBySource()
    {
        string path = GlobalPath.PATH_RESOURCE_DATA_GAME;
        // Resources.Load takes a path relative to a Resources folder; a missing asset yields null,
        // which is logged and returned.
        TextAsset textAsset = Resources.Load<TextAsset>(path);
        if (textAsset == null)
        {
            Debug.LogError("Load Path: "+path+"fail.");
            return null;
        }
        
        // The as-cast gives null when the JSON's top level is not an object.
        return Json.Decode(textAsset.text) as Dictionary<string, object>;
    }

    private Dictionary<string, object> ReadFileByLocal()
    {
        string text = File.ReadAllText(GlobalPath.PATH_LOCAL_DATA_GAME);
        if(text == null)
        {
            Debug.LogError("Read Local File Fail. Path is: "+GlobalPath.PATH_LOCAL_DATA_GAME);
            return null;
        }

        return Json.Decode(text) as Dictionary<string, object>;
    }

    /// <summary>
    /// Serialises the whole local dictionary and overwrites the file; FileMode.Create truncates an
    /// existing file, so no old bytes remain when the new JSON is shorter.
    /// </summary>
    private void WriteFile()
    {  
        string path = null;
        path= GlobalPath.PATH_LOCAL_DATA_GAME;

        string jsonText = Json.Encode(m_gameData);
        FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
        StreamWriter sw = new StreamWriter(file);
        sw.Write(jsonText);
        // Flush pushes the writer's buffered text into the stream before both are closed.
        sw.Flush();
        sw.Close();
        file.Close();
    }

    /// <summary>
    /// Adds or replaces the value and persists at once, so each call costs a full file rewrite;
    /// Save("gm", true) then Save("gm", false) writes the file twice and leaves false.
    /// </summary>
    public void Save(string key, object obj)
    {
        if (m_gameData.ContainsKey(key))
        {
            m_gameData[key]= obj;
        }
        else
        {
            m_gameData.Add(key, obj);
        }
        
        WriteFile();
    }

    public void Delete(string key)
    {
        // A missing key is ignored, yet the file is still rewritten.
        if(m_gameData.ContainsKey(key))
        {
            m_gameData.Remove(key);
        }
        WriteFile();
    }
    
    /// <summary>
    /// Converts the stored value with ToString, so a bool stored through Save comes back as "True";
    /// a missing key gives null.
    /// </summary>
    public string GetLocalValue(string key)
    {
        if (m_gameData.ContainsKey(key))
        {
            return m_gameData[key].ToString();
        }
        return null;
    }

    /// <summary>
    /// Same lookup against the bundled defaults, which Save and Delete never touch.
    /// </summary>
    public string GetSourceValue(string key)
    {
        if (m_sourceData.ContainsKey(key))
        {
            return m_sourceData[key].ToString();
        }
        return null;
    }

    [DoNotToLua]
    public void UpdateData()
    {
        // Drops all local changes by resetting the local data to a copy of the bundled defaults
        // and writing them out.
        m_gameData= new Dictionary<string, object>(m_sourceData);
        WriteFile();
    }

    /// <summary>
    /// Returns the live local dictionary, not a copy; changes made through it reach disk only at
    /// the next Save, Delete or UpdateData.
    /// </summary>
    [DoNotToLua]
    public Dictionary<string, object> Data
    {
        get
        {
            return m_gameData;
        }
    }
}

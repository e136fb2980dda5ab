/*
 * Loads a JSON table that maps string keys to lists of strings and caches it in a static
 * dictionary. The file at localPath is used if it exists; otherwise a bundled text resource is
 * used. areaData parses the table on first access, and IsExist, GetValue and areaInfo all read
 * through it. areaInfo renders the table as brace-delimited text with single-quoted items and no
 * keys. When the reload flag is set, isReload drops the cache, parses again and reports whether
 * the contents changed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// 记录每一个场景中的的路点信息表
/// </summary>
[SLua.CustomLuaClassAttribute]
public class CAreaInfo {
    private static Dictionary<string, ArrayList> m_areaData = null;

    /// <summary>
    /// Whether this file exists decides which source areaData reads from.
    /// </summary>
    private static string localPath = GlobalPath.PATH_LUA + "area_info.txt";
    /// <summary>
    /// Set from outside; isReload consumes it and clears it.
    /// </summary>
    public static bool reload = false;
    public static string areaInfo
    {
        get
        {
            Dictionary<string, ArrayList> dict = areaData;

            StringBuilder st = new StringBuilder();
            // Example: {"a":["x","y"]} becomes {{'x','y',},}; keys are dropped, every item and
            // inner group keeps a trailing comma, and groups follow dictionary enumeration order.
            st.Append("{");
            foreach (KeyValuePair<string, ArrayList> kv in dict)
            {
                st.Append("{");
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    st.Append("'");
                    st.Append(kv.Value[i]);
                    st.Append("'");
                    st.Append(",");
                }
                st.Append("},");
            }
            st.Append("}");
            return st.ToString();
        }
    }

    public static Dictionary<string, ArrayList> areaData
    {
        get
        {
            // The cache is assigned only after a whole parse, so a missing or unreadable file is
            // read again on the next call.
            if (m_areaData != null) return m_areaData;
            Dictionary<string, ArrayList> data = new Dictionary<string, ArrayList>();

            Dictionary<string, object> textData;
            string text = string.Empty;

            if (File.Exists(localPath)) textData = ReadFileByLocal();
            else textData = ReadFileBySource();
            // Callers still receive a non-null, empty dictionary in this case.
            if (textData == null) return data;

            foreach (KeyValuePair<string, object> pair in textData)
            {
                if (pair.Key != null)
                {
                    // Each value must be a JSON array of strings. A non-array value leaves arry
                    // null and the foreach throws; a non-string element throws on the cast to
                    // string.
                    IEnumerable<object> arry = pair.Value as IEnumerable<object>;
                    ArrayList array = new ArrayList();
                    foreach (string info in arry)
                    {
                        array.Add(info);
                    }
                    data.Add(pair.Key, array);
                }
            }
            m_areaData = data;
            return m_areaData;
        }
    }

    /// <summary>
    /// 从SD卡读数据
    /// </summary>
    /// <returns></returns>
    private static Dictionary<string, object> ReadFileByLocal()
    {
        string text = File.ReadAllText(localPath);
        if (text == null)
        {
            Debug.LogError("Read Local File Fail. Path is: " + GlobalPath.PATH_LOCAL_DATA_GAME);
            return null;
        }
        // The as-cast turns JSON whose root is not an object into null, and areaData treats null
        // as no data.
        return BestHTTP.JSON.Json.Decode(text) as Dictionary<string, object>;
    }

    /// <summary>
    /// 从资源包读数据
    /// </summary>
    /// <returns></returns>
    private static Dictionary<string, object> ReadFileBySource()
    {
        string path = "txt/area_info";
        // The resource path is relative to a Resources folder and has no extension.
        TextAsset text = Resources.Load<TextAsset>(path);
        if (text == null) { Debug.LogError("Load Path: " + path + "fail."); return null; }
        return BestHTTP.JSON.Json.Decode(text.text) as Dictionary<string, object>;
    }

    /// <summary>
    /// 是否有相应的姓名
    /// </summary>
    /// <param name="key">场景的以及id详见场景路点配置表</param>
    /// <returns></returns>
    public static bool IsExist(string key)
    {
        // The first call through areaData triggers the load and parse.
        return areaData.ContainsKey(key);
    }

    /// <summary>
    /// 获取相应场景的信息
    /// </summary>
    /// <param name="key">场景的以及id详见场景路点配置表</param>
    /// <returns></returns>
    public static ArrayList GetValue(string key)
    {
        if (areaData.ContainsKey(key))
        {
            return areaData[key];
        }

        return null;
    }

    /// <summary>
    /// Returns false at once unless reload was set, and clears the flag first so one request is
    /// handled once. If nothing was cached yet, it returns true without parsing. Example: old
    /// {"a":["1"]} and new {"a":["1","2"]} differ in list length, so the result is true.
    /// </summary>
    public static bool isReload()
    {
        if (!reload) return false;
        reload = false;
        
        if (m_areaData != null)
        {
            Dictionary<string, ArrayList> oldData = m_areaData;
            m_areaData = null;
            // Nulling the cache first forces the getter to parse again. If the parse yields no
            // data, this assignment stores the empty dictionary it returns.
            m_areaData = areaData;
            if (m_areaData.Count != oldData.Count) return true;

            foreach (KeyValuePair<string, ArrayList> pair in oldData)
            {
                if (!m_areaData.ContainsKey(pair.Key)) return true;
                if (m_areaData[pair.Key].Count != pair.Value.Count) return true;
                for (int i = 0; i < pair.Value.Count; i++)
                {
                    // Items are compared as text through ToString, not by reference.
                    if (m_areaData[pair.Key][i].ToString() != pair.Value[i].ToString())
                        return true;
                }
            }
            return false;
        }
        return true;
       
    }
}

/*
 * Runs the loading screen: a progress bar UI plus background textures fetched from a server.
 * CallLoadingTextureInfo posts device details, and the reply is a '|'-separated name list. That
 * list is compared with the locally saved names and the jpg files on disk, and missing images are
 * downloaded. When the last download finishes, the list is saved and every listed image loads
 * asynchronously into m_textrues. CreateLoadSliderUI builds the UI, the setters and UpdateProgress
 * change it, and CloseLoadSliderUI destroys it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SLua;

[CustomLuaClassAttribute]
public class CLoadSlider
{
    static CLoadSlider g_instance = null;

    private string m_uiName = "ui_loadSlider";
    /// <summary>
    /// Keeps the bar from moving backwards within one UI lifetime; CloseLoadSliderUI resets it.
    /// </summary>
    private float m_lastProgress = 0;

    private ArrayList m_textrues;//动态资源

    private string[] m_lstTTNames = null;//本地保存的最新图片名称列表
    private String m_strTTNames = null;
    /// <summary>
    /// Counts downloads still pending; each DownLoadFinish call decrements it.
    /// </summary>
    private int m_ttNum = 0;

    private UILabel m_lblLoad;
    private UILoadProgress m_uiLoadProgress;
    private Texture2D m_loginTT;

    /// <summary>
    /// 获取实例
    /// </summary>
    /// <returns></returns>
    public static CLoadSlider Instance()
    {
        if (g_instance == null)
        {
            g_instance = new CLoadSlider();
        }
        return g_instance;
    }

    /// <summary>
    /// 从服务器获取当前进貨图片信息，对比本地的
    /// </summary>
    [DoNotToLua]
    public void CallLoadingTextureInfo()
    {
        SDKInterface sdk = SDKInterface.Instance;
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        dictionary["bid"] = sdk.BundleIdentifier();
        dictionary["gid"] = sdk.GameID();
        dictionary["chid"] = sdk.GetChannelID();
        dictionary["svncode"] = GameData.getInstance().GetLocalValue(GameData.key_auditVersion);
        CHTTPManager.PostHTTP(GlobalPath.LoadingTextureInfoURL, new EVENT_ELEMENT(CheckLoadingTextureInfo), dictionary);
    }

    //检查是否有更新
    private void CheckLoadingTextureInfo(object str)
    {
        m_strTTNames = str as String;
        // A reply of "0" is treated the same as an empty one.
        if (string.IsNullOrEmpty(m_strTTNames) || m_strTTNames == "0")
        {
            DB.LogError("CheckLoadingTextureInfo(); Fail. str : " + str);
            return;
        }
        DB.Log("CheckLoadingTextureInfo(); Succeed. str : " + m_strTTNames);
        m_lstTTNames = m_strTTNames.Split('|');

        //读取本地已经保存的图片信息
        //读取 本地是否存在
        //若无，则循环下载列表中的图片
        string localSaveInfo = GameData.getInstance().GetLocalValue(GameData.key_loadingTTNames);
        ArrayList lstDown = null;
        // A name is skipped only if it appears in the saved list and its jpg exists. Example:
        // server "a|b|c", saved "a|b", only a.jpg on disk; b and c are downloaded.
        if (!string.IsNullOrEmpty(localSaveInfo))
        {
            bool isExist;
            string[] lstTypeNames = localSaveInfo.Split('|');
            for (int i = 0; i < m_lstTTNames.Length; i++)
            {
                isExist = false;
                for (int j = 0; j < lstTypeNames.Length; j++)
                {
                    if (m_lstTTNames[i] == lstTypeNames[j] && File.Exists(GlobalPath.AssetRoot + "loading_img/" + lstTypeNames[j] + ".jpg"))
                    {
                        isExist = true;
                    }
                }

                // lstDown stays null when every image is present, which leads straight to
                // LoadTexture.
                if (!isExist)
                {
                    if (lstDown == null)
                    {
                        lstDown = new ArrayList();
                    }
                    lstDown.Add(m_lstTTNames[i]);
                }
            }
        }
        else
        {
            // With no saved list, every name is downloaded, even if its file is already on disk.
            lstDown = new ArrayList();
            for (int i = 0; i < m_lstTTNames.Length; i++)
            {
                lstDown.Add(m_lstTTNames[i]);
            }
        }

        if (lstDown != null && lstDown.Count > 0)
        {
            // The counter is set before any download starts, so that each completion can decrement
            // it.
            m_ttNum = lstDown.Count;
            String downUrl = null;
            String fileName = null;
            String savePath = GlobalPath.AssetRoot + "loading_img/";
            if (!Directory.Exists(savePath))
                Directory.CreateDirectory(savePath);

            for (int i = 0; i < lstDown.Count; i++)
            {
                fileName = lstDown[i] + ".jpg";
                downUrl = GlobalPath.LoadingTextureURL(fileName);
                DB.Log("download loading texture. url: " + downUrl);
                // DownLoadFinish ignores its argument; every completion callback counts toward the
                // total.
                CHTTPDownloadManager.GetInstance().Download(downUrl, savePath + fileName, new EVENT_ELEMENT(DownLoadFinish), false);
            }
        }
        else
        {
            LoadTexture();
        }
    }

    private void DownLoadFinish(object obj)
    {
        m_ttNum--;
        if (m_ttNum <= 0)
        {
            //保存本地下载名称列表
            GameData.getInstance().Save(GameData.key_loadingTTNames, m_strTTNames);
            LoadTexture();
        }
    }

    //从url地址中加载图片
    private void LoadTexture()
    {
        // Starts a fresh list on each call, replacing any earlier textures.
        m_textrues = new ArrayList();
        String fileName = null;
        String url = null;
        for (int i = 0; i < m_lstTTNames.Length; i++)
        {
            fileName = m_lstTTNames[i] + ".jpg";
            url = GlobalPath.WWWLocalPath(GlobalPath.AssetRoot + "loading_img/" + fileName);
            DB.Log("load texture url: " + url);
            CResourceManager.GetInstance().LoadAsynReturnWWW(url, new EVENT_ELEMENT(LoadTextureFinish));
        }
        // Cleared once all requests are issued; the completion callbacks do not read them.
        m_strTTNames = null;
        m_lstTTNames = null;
    }

    private void LoadTextureFinish(object obj)
    {
        //判断是否是Texture
        WWW www = obj as WWW;
        // Textures are appended in completion order, not in the order of the name list.
        if (www == null) return;
        Texture2D texture = www.texture;
        if (texture != null)
        {
            m_textrues.Add(texture);
            DB.Log("LoadTextureFinish(); texture url: " + www.url);
        }
        www.Dispose();
        www = null;
    }

    /// <summary>
    /// 创建登入背景和进度条ui
    /// </summary>
    public void CreateLoadSliderUI()
    {
        // If the UI already exists, the method returns without touching the cached fields.
        if (CMonUIManager.getInstance().getGameObject(m_uiName, m_uiName) != null)
        {
            return;
        }

        GameObject uiObj = CMonUIManager.getInstance().createUIByResource(m_uiName, m_uiName, "Container_Mask");
        uiObj.transform.localScale = Vector3.one;
        uiObj.transform.localPosition = Vector3.zero;

        m_uiLoadProgress = uiObj.GetComponent<UILoadProgress>();
        // Adds the progress component if the prefab lacks one.
        if (m_uiLoadProgress == null) m_uiLoadProgress = uiObj.AddComponent<UILoadProgress>();

        m_lblLoad = CMonUIManager.getInstance().getComponent("ui_loadLb", m_uiName, "UILabel") as UILabel;
    }

    /// <summary>
    /// 关闭登入背景和进度条ui
    /// </summary>
    public void CloseLoadSliderUI()
    {
        // m_lblLoad doubles as the marker that the UI is open; UpdateProgress uses it the same
        // way.
        if (m_lblLoad == null)
        {
            return;
        }

        CMonUIManager.getInstance().destoryUI(m_uiName);
        m_lblLoad = null;
        m_uiLoadProgress = null;
        m_lastProgress = 0;
    }

    /// <summary>
    /// 更新进度条
    /// </summary>
    /// <param name="curVal"></param>
    /// <param name="totalVal"></param>
    /// <param name="rate"></param>
    public void UpdateProgress(float curVal, float totalVal, float rate = 1)
    {
        if (m_lblLoad == null)
        {
            return;
        }

        // Example: curVal 30, totalVal 60, rate 0.5 gives 0.25, but stays 0.4 if the last value
        // was 0.4. Values above 1 clamp to 1. A totalVal of 0 with curVal 0 yields NaN, which
        // neither comparison catches.
        float progress = curVal / totalVal * rate;
        if (progress > 1) progress = 1;
        else if (m_lastProgress > progress) progress = m_lastProgress;
        m_lastProgress = progress;
        m_uiLoadProgress.updateProgress(progress);
        // The P format renders a fraction as a culture-dependent percentage, for example 0.25 as
        // "25.00 %" under the invariant culture.
        m_lblLoad.text = String.Format("{0:P}", progress);
    }

    /// <summary>
    /// Sets the bar directly, with no clamping and no update to m_lastProgress.
    /// </summary>
    public void UpdateProgress(float rate)
    {
        if (m_lblLoad == null)
        {
            return;
        }

        m_uiLoadProgress.updateProgress(rate);
        m_lblLoad.text = String.Format("{0:P}", rate);
    }

    /// <summary>
    /// 设置背景
    /// </summary>
    /// <param name="textureName"></param>
    public void SetTextureBg(string textureName, int loadType)
    {
        UITexture uiBg = CMonUIManager.getInstance().getComponent("ui_bg", m_uiName, "UITexture") as UITexture;
        if (uiBg != null)
        {
            uiBg.m_loadType = loadType;
            uiBg.textureName = textureName;
        }
    }

    /// <summary>
    /// 展示动态背景图
    /// </summary>
    public void ShowTextureBg()
    {
        UITexture uiBg = CMonUIManager.getInstance().getComponent("ui_bg", m_uiName, "UITexture") as UITexture;
        if (uiBg != null && m_textrues != null && m_textrues.Count > 0)
        {
            int nIndex = 0;
            if (m_textrues.Count > 1)
            {
                // Random.Range with int arguments excludes the maximum, so the index falls within
                // 0 to Count-1.
                nIndex = UnityEngine.Random.Range(0, m_textrues.Count);
                if (nIndex >= m_textrues.Count) nIndex = m_textrues.Count - 1;
            }
            uiBg.mainTexture = m_textrues[nIndex] as Texture2D;
        }
    }

    /// <summary>
    /// 设置游戏提示
    /// </summary>
    /// <param name="strTips"></param>
    public void SetTextTips(string strTips)
    {
        UILabel lbTips = CMonUIManager.getInstance().getComponent("ui_lbTips", m_uiName, "UILabel") as UILabel;
        if (lbTips != null)
        {
            lbTips.text = strTips;
        }
    }

    public Texture2D LoginTT
    {
        get
        {
            return m_loginTT;
        }
        set
        {
            m_loginTT = value;
        }
    }
}

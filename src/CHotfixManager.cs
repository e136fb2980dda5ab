/*
 * Checks the server for a newer app build or an asset hotfix. For a hotfix it downloads and
 * unpacks a zip, then calls the caller's finish callback. The version file URL is built from the
 * saved mini version and the channel ID, with a millisecond value appended. ReplaceHotfixDebugURL
 * may rewrite it when the local hotfix debug value is "1". A newer big version stops the flow with
 * an alert that opens the download page and quits; otherwise the flow downloads the hotfix,
 * unpacks it and saves the new mini version.
 */
using UnityEngine;
using System;
using System.IO;
using BestHTTP;

public class CHotfixManager : MonoBehaviour {

	private static CHotfixManager m_instance = null;
	private EVENT_VOID m_finishFunc;
	private bool m_debug;
	private string[] m_listData = null;
	private string m_tmpMiniVersion;

	/// <summary>
	/// Field positions in the '|'-separated reply. ReCheckHotfix requires seven fields, and index 2
	/// is not read here.
	/// </summary>
	private int Type_mini_ver = 1;
	private int Type_state = 0;
	private int Type_mini_url = 3;
	private int Type_big_ver = 4;
	private int Type_big_url = 5;
	private int Type_big_obburl = 6;
	private int m_urlIndex = 0;
	
	public static CHotfixManager GetInstance()
	{
		if(m_instance == null)
		{
			GameObject go = CCameraControl.GetInstance().mainCamera.gameObject;
			m_instance = go.AddComponent<CHotfixManager>();
		}
		return m_instance;
	}

	public void CheckHotfix(EVENT_VOID finishFunc)
	{
		CLoginManager.getInstance ().SetTransTxt ("检测更新...");
		m_debug = GameData.getInstance ().GetLocalValue (GameData.key_hotfix_debug) == "1";
		m_finishFunc = finishFunc;
		String miniVersion = GameData.getInstance().GetLocalValue(GameData.key_miniVersion);

		string Url;
		// The millisecond value makes each check's URL distinct.
		Url = GlobalPath.HotfixUrl + miniVersion + "/" + SDKInterface.Instance.GetChannelID () + "_ver.txt?r=" + Util.getMs();
		
		string replaceUrl = GlobalPath.ReplaceHotfixDebugURL (Url, m_debug);

		HTTPRequest request = new HTTPRequest (new Uri (replaceUrl), ReCheckHotfix);
		request.Send ();

		Debug.Log ("CheckHotfix Path: " + replaceUrl);
	}

	private void ReCheckHotfix(HTTPRequest requ, HTTPResponse resp)
    {		
		CLoginManager.getInstance ().SetTransTxt ("检测更新...");
		if (requ.State != HTTPRequestStates.Finished)
	    {
			// next system
			m_finishFunc();
			DB.LogError("Check hotfix fail. State: " + requ.State);
		    return;
	    }
		Debug.Log("ReCheckHotfix DataAsText: "+resp.DataAsText);
		if (resp.StatusCode != 404)
		{
			m_listData = resp.DataAsText.Split('|');
		}
		
		
		// A missing reply, a wrong field count or state "0" means there is no update, and the flow
		// goes on.
		if (m_listData == null || m_listData.Length != 7 || m_listData[Type_state] == "0")
		{

			// next system
			m_finishFunc();
            return;
		}
		CAreaInfo.reload = true;
		CLoginManager.getInstance().SetTransTxt("检测更新...");
		String bigVersion = GameData.getInstance().GetLocalValue(GameData.key_bigVersion);
        if (int.Parse(m_listData[Type_big_ver]) > int.Parse(bigVersion))
        {
            m_urlIndex = Type_big_url;
            // Builds whose streaming assets path contains "obb" get the OBB download URL instead.
            if (GlobalPath.PATH_STREAMINGASSETS.IndexOf("obb") >= 0)
            {
                m_urlIndex = Type_big_obburl;
            }
			if (string.IsNullOrEmpty(m_listData[m_urlIndex]))
			{
				// next system
				m_finishFunc();
				DB.Log("Big version by " + bigVersion + " update fail, because the url is null.");
				return;
			}
			Debug.Log ("Big Version=======================" + m_listData[m_urlIndex]);
			// No finish callback runs on this path; it continues only through DownloadApp, which
			// opens the URL and quits.
			CLoginManager.getInstance().ShowAlertUI("新版本!\n更多的樂趣在等著妳!", "Go to download", DownloadApp);
			return;
        }

		m_tmpMiniVersion = m_listData[Type_mini_ver];
		DownloadHotfixFile(m_listData[Type_mini_url]);
    }

	private void DownloadApp(System.Object obj)
	{
		String url = GlobalPath.ReplaceHotfixDebugURL (m_listData[m_urlIndex], m_debug);
		Application.OpenURL(url);
		Application.Quit();
	}

	private void DownloadHotfixFile(string url)
	{
		string fileName = "hotfix_asset.zip";
		string savePath = GlobalPath.AssetRoot + fileName;

		String tmpHotfixVersion = GameData.getInstance().GetLocalValue(GameData.key_tmpMiniVersion);
        // A saved temp mini version equal to the new one means this zip was already downloaded, so
        // the download is skipped and the saved file is unpacked.
        if (string.IsNullOrEmpty(tmpHotfixVersion) || m_tmpMiniVersion != tmpHotfixVersion)
        {
            string replaceUrl = GlobalPath.ReplaceHotfixDebugURL(url, m_debug);
            EVENT_ELEMENT downloadFinish = delegate(object p) {
                GameData.getInstance().Save(GameData.key_tmpMiniVersion, m_tmpMiniVersion);
                GameData.getInstance().Save(GameData.key_zipHotfixPath, savePath); 
				UnpackHotfixZip(savePath);
            };

            CHTTPDownloadManager.GetInstance().Download(replaceUrl, savePath, downloadFinish);
        }
        else
        {
            UnpackHotfixZip(savePath);
        }
	}

	private void UnpackHotfixZip(string filePath)
	{
		DB.Log("UnpackHotfixZip(); filePath: "+filePath);
		
		
		EVENT_ELEMENT finish = delegate (object p) {
			// The new mini version is saved only after unpacking, so the next check asks for the
			// version after it.
			GameData.getInstance().Save(GameData.key_miniVersion, m_tmpMiniVersion);
			GameData.getInstance().Delete(GameData.key_tmpMiniVersion);        
			GameData.getInstance().Delete(GameData.key_zipHotfixPath); 
			UnpackFinish();
		};
		
		
		CUnpackManager.GetInstance().UnpackZip(filePath, GlobalPath.AssetRoot, finish);
	}

	private void UnpackFinish()
	{
		if (m_finishFunc != null)
			m_finishFunc();
		m_listData = null;
		DB.Log("UnpackFinish");
	}
}

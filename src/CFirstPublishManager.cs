/*
 * Downloads and unpacks a first-publish asset zip once, then calls the caller's finish callback.
 * The saved key_firstPublish value tracks progress. 2 means already unpacked, so the check ends at
 * once. 1 means the zip was downloaded and only needs unpacking, and any other value starts with
 * the server check. Failed or empty answers also go to UnpackFinish, so startup carries on.
 */
using UnityEngine;
using System;
using System.IO;
using BestHTTP;

public class CFirstPublishManager : MonoBehaviour {

	private static CFirstPublishManager m_instance = null;
	private EVENT_VOID m_finishFunc;
	private string[] m_listData = null;

	public static CFirstPublishManager GetInstance()
	{
		if(m_instance == null)
		{
			// The main camera must exist, because the component is attached to its game object.
			GameObject go = CCameraControl.GetInstance().mainCamera.gameObject;
			m_instance = go.AddComponent<CFirstPublishManager>();
		}
		return m_instance;
	}

	public void CheckFirstPublish(EVENT_VOID finishFunc)
	{
		String firstPublishVS = GameData.getInstance().GetLocalValue(GameData.key_firstPublish);
		int firstPublishInt = 0;
		if (!string.IsNullOrEmpty(firstPublishVS))
			firstPublishInt = int.Parse (firstPublishVS);
		
		m_finishFunc = finishFunc;

		if (firstPublishInt == 2)
		{
			UnpackFinish();
			return;
		}

		CLoginManager.getInstance ().SetTransTxt ("获取资源...");

		String Url = GlobalPath.FirstPublishUrl;
		HTTPRequest request = new HTTPRequest (new Uri (Url), ReCheckFirstPublish);
		request.Send ();

		Debug.Log ("CheckFirstPublish Path: " + Url);
	}

	private void ReCheckFirstPublish(HTTPRequest requ, HTTPResponse resp)
    {		
		if (requ.State != HTTPRequestStates.Finished)
	    {				
			DB.LogError("Check firstPublish fail. State: " + requ.State);
			UnpackFinish();
		    return;
	    }
		Debug.Log("RefirstPublish DataAsText: "+resp.DataAsText);
		if (resp.StatusCode != 404)
		{
			m_listData = resp.DataAsText.Split('|');
		}
		
		// The reply needs exactly four '|'-separated fields. A first field of "0" means there is
		// no package, and the fourth field is the zip URL.
		if (m_listData == null || m_listData.Length != 4 || m_listData[0] == "0")
		{
			Debug.Log("RefirstPublish msg: "+((m_listData != null && m_listData.Length > 1) ? m_listData[1] : resp.DataAsText));
			UnpackFinish();
            return;
		}
		DownloadFirstPublishFile(m_listData[3]);

    }

	private void DownloadFirstPublishFile(string url)
	{
		string fileName = "first_publish.zip";
		string savePath = GlobalPath.AssetRoot + fileName;

		String firstPublishVS = GameData.getInstance().GetLocalValue(GameData.key_firstPublish);        
		int ver=0;
		if (!string.IsNullOrEmpty (firstPublishVS))
        ver = int.Parse(firstPublishVS);

		// State 1 means an earlier run saved the zip, so the download is skipped.
		if (ver == 1)
		{
            UnpackFirstPublishZip(savePath);			
			return;
		}

		EVENT_ELEMENT downloadFinish = delegate(object p) {
			// State and path are saved before unpacking, so an interrupted unpack starts again
			// from the saved zip on the next run.
			GameData.getInstance().Save(GameData.key_firstPublish, 1);
			GameData.getInstance().Save(GameData.key_firstPublishPath, savePath); 

			UnpackFirstPublishZip(savePath);
		};
		
		CHTTPDownloadManager.GetInstance().Download(url, savePath, downloadFinish);
	}

	private void UnpackFirstPublishZip(string filePath)
	{		
		DB.Log("UnpackFirstPublishZip(); filePath: "+filePath);		

		EVENT_ELEMENT unpackFinish = delegate (object p) {

			// Reaching state 2 makes every later check end at once.
			GameData.getInstance().Save(GameData.key_firstPublish, 2);
			GameData.getInstance().Delete(GameData.key_firstPublishPath); 
			UnpackFinish();
		};	

		CUnpackManager.GetInstance().UnpackZip(filePath, GlobalPath.AssetRoot, unpackFinish);
	}

	

	private void UnpackFinish()
	{	
		if (m_finishFunc != null)
			m_finishFunc();
		m_listData = null;		
	}
}

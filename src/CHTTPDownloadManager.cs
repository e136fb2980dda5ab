/*
 * Downloads files to disk one at a time with resume, queueing any request made while one is
 * running. Each download first sends a HEAD request for the total length. It then sends a
 * streaming GET with a Range header that starts at the size already on disk, and appends each
 * batch of fragments to the file. When the stream ends short or the request fails, Update waits
 * GlobalPath.frameLimit frames and calls BeginDownload again, which resumes from the new file
 * size. On success the finish callback gets the Data entry and the next queued download starts.
 */
using BestHTTP;
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;

public class CHTTPDownloadManager : MonoBehaviour
{
    public struct Data
    {
        public string url;
        public string savePath;
        public bool isShowProgress;
        public EVENT_ELEMENT finishFunc;
    }

    public static CHTTPDownloadManager m_instance;
    private List<Data> m_waitingList;
    private Data m_loadingData;
    private bool m_isLoading;
    private Int32 m_position;
    private float m_rate;
	private int m_retryTime;
	private bool m_needRetry;

    public static CHTTPDownloadManager GetInstance()
    {
        if (m_instance == null)
        {
            GameObject go = CCameraControl.GetInstance().mainCamera.gameObject;
            m_instance = go.AddComponent<CHTTPDownloadManager>();
            // Starts disabled because Update only matters while a download is running.
            m_instance.enabled = false;

            m_instance.m_waitingList = new List<Data>();
        }
        return m_instance;
    }

    public static void RemoveInstance()
    {
        m_instance = null;
    }

    void Update()
    {
        if (m_isLoading)
        {
			if (m_loadingData.isShowProgress) CLoadSlider.Instance().UpdateProgress(m_rate);
			// Counts frames while a retry is pending. At frameLimit, BeginDownload runs again and
			// reads the file size anew.
			if (m_needRetry)
			{
				if (m_retryTime >= GlobalPath.frameLimit)
				{
					m_retryTime = 0;
					m_needRetry = false;
					BeginDownload();
				}
				m_retryTime ++;
			}
        }
    }
	long totalLength;

    public void Download(string url, string savePath, EVENT_ELEMENT finishFunc, bool isShowProgress = true)
    {
        Data data;
        data.url = url;
        data.savePath = savePath;
        data.finishFunc = finishFunc;
        data.isShowProgress = isShowProgress;

        // Only one download runs at a time; the rest wait in arrival order.
        if (m_isLoading)
        {
            m_waitingList.Add(data);
            return;
        }

        // Keeps the app running in the background so a download is not paused.
        Application.runInBackground = true;

        m_loadingData = data;
        BeginDownload();		
    }

    private void NextDownload()
    {        
        if (m_waitingList.Count == 0) return;
		
        m_loadingData = m_waitingList[0];
        m_waitingList.RemoveAt(0);

        BeginDownload();
    }

    private void BeginDownload()
    {        
		if (m_loadingData.isShowProgress)
		{
			CLoadSlider.Instance().CreateLoadSliderUI();
			CLoadSlider.Instance().SetTextureBg("texture/loading01", 2);
			CLoadSlider.Instance().SetTextTips("正在下載遊戲文件");
			CLoadSlider.Instance().UpdateProgress(0);
		}
			
		m_rate = 0;
        m_isLoading = true;
        m_instance.enabled = true;

        // The bytes already on disk become the range start, so a partial file is continued rather
        // than fetched again.
        m_position = GetLocalFileSize(m_loadingData.savePath);

		GetLength(m_loadingData.url);
		
    }

	private void GetLength(string url)
	{
		HTTPRequest getHead = new HTTPRequest(new Uri(m_loadingData.url), HTTPMethods.Head, GetLengthBack);
    	getHead.Send();
	}

	private void GetLengthBack(HTTPRequest requ, HTTPResponse resp)
	{
		totalLength = 0;
		// Without a content-length header, totalLength stays 0 and the end-of-stream size check
		// passes for any file size.
		if (resp!=null && resp.Headers.ContainsKey("content-length"))
		{
		totalLength = long.Parse(resp.Headers["content-length"][0]);
		}

		HTTPRequest request = new HTTPRequest(new Uri(m_loadingData.url), OnDownloadHandler);    
        request.SetRangeHeader(m_position);
        // Fragments of 4 KB arrive in batches, so this handler runs several times per download and
        // writes each batch.
        request.StreamFragmentSize = 1024*4;
        request.OnProgress = OnProgress;
        request.UseStreaming = true;
        request.DisableCache = true;		
        request.Send();
	}
	
    private void OnDownloadHandler(HTTPRequest requ, HTTPResponse resp)
    {
        if ( (requ.State == HTTPRequestStates.Processing || requ.State == HTTPRequestStates.Finished) && (resp.StatusCode < 400 || resp.StatusCode == 416) )
		{
			List<byte[]> fragments = resp.GetStreamedFragments();
			// The server sent the whole file instead of the range: the file starts again.
			if ( resp.StatusCode == 200 && m_position > 0 )
			{
				m_position = 0;
				File.Delete(m_loadingData.savePath);
			}

			// Only a 200 or 206 body belongs to the file; a 416 means the file is already whole.
			if ( fragments != null && fragments.Count > 0 && resp.StatusCode < 300 )
			{
				using ( FileStream fs = new FileStream(m_loadingData.savePath, FileMode.Append) )
				{
					for ( int i = 0; i < fragments.Count; ++i )
						fs.Write(fragments[i], 0, fragments[i].Length);
				}
			}

			if ( resp.IsStreamingFinished )
			{ 
				long tmpLength = GetLocalFileSize(m_loadingData.savePath);
                // A file shorter than the expected length means the stream ended early: a retry is
                // scheduled and the finish callback waits.
                if ( tmpLength < totalLength  )
                {
					Debug.LogError("Request Finished with Error!======== " + ((requ.Exception != null) ? (requ.Exception.Message + "\n" + requ.Exception.StackTrace) : "No Exception"));
					// need retry
					m_retryTime = 0;
					m_needRetry = true;
					return;
                }
				
				if (m_loadingData.isShowProgress) CLoadSlider.Instance().CloseLoadSliderUI();
				m_instance.enabled = false;
				m_isLoading = false;
				if (m_loadingData.finishFunc != null)
					m_loadingData.finishFunc (m_loadingData);
				
				NextDownload ();
			}
        }
        else
        {
            DB.LogError("Request Finished with Error! " + (requ.Exception != null ? (requ.Exception.Message + "\n" + requ.Exception.StackTrace) : "No Exception"));
			m_retryTime = 0;
			m_needRetry = true;
        }
    }

    private void OnProgress(HTTPRequest request, int downloaded, int length)
    {
		 // Progress counts the bytes from earlier runs. With 400 bytes on disk and 100 of a
		 // 600-byte remainder received, the rate is 500 / 1000 = 0.5.
		 m_rate = (float)(downloaded + m_position) / (length + m_position);
    }

    private Int32 GetLocalFileSize(string savePath)
    {
        FileInfo info = new FileInfo(savePath);
        // A missing file counts as zero bytes, so the download starts from the beginning.
        if (info.Exists)
            return (Int32)info.Length;
        else
            return 0;
    }
}

using UnityEngine;
using System.Collections;
using SLua;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[CustomLuaClass]
public class CNetMonitor : MonoBehaviour
{
    [DllImport("__Internal")]
    private static extern string getIPv6(string mHost, string mPort);
    //心跳间隔
    private const int HEART_INTERVAL = 10;

    public static CNetMonitor g_instance = null;

    private CLuaManager m_luaMgr;

    private string LUA_FUNCTION_SOCKET = "HandleSocketData";

    private ArrayList m_lstSockets;
    private System.Threading.Thread m_thread;
    private bool m_bRunFlag;
    private string m_strIp;
    private int m_nPort;

    private int m_count_queue = 0;
    private CDataPackage m_cdp;

    private bool m_isEnterGame = false;    // 是否已经进入游戏
    private float m_leftTime = 0.0f;      // 累计计时器(10秒做单位)

    // 服务器错误检测，连续时间没收到网络包，则判断为网络断开了
    private uint m_lastServerTime;
    private uint m_timeout;



    /// <summary>
    /// 暴露出去，给外部调用
    /// </summary>
    /// <returns></returns>
    public static CNetMonitor getInstance()
    {
        if (g_instance == null)
        {
            GameObject go = CCameraControl.GetInstance().mainCamera.gameObject;
            g_instance = go.AddComponent<CNetMonitor>();
            g_instance.m_thread = null;
            g_instance.m_bRunFlag = false;
            g_instance.onStart();
        }

        return g_instance;
    }

    /// 启动 Native Monitor,接收线程
    private void onStart()
    {
        CByteBufferPool.Init();

        m_luaMgr = CLuaManager.getInstance();
        m_lstSockets = new ArrayList();
        m_bRunFlag = true;
        m_thread = new System.Threading.Thread(new System.Threading.ThreadStart(ReceiveData));
        m_thread.Start();
    }

    private void ReceiveData()
    {
        CSocket pSocket = null;
        ArrayList lstNeedClearSocket = new ArrayList();

        while (m_bRunFlag)
        {
            System.Threading.Thread.Sleep(100);
            try
            {
                lstNeedClearSocket.Clear();
                ArrayList lstSockets;
                lock (m_lstSockets) lstSockets = new ArrayList(m_lstSockets);
                for (int i = 0; i < lstSockets.Count; ++i)
                {
                    pSocket = (CSocket)lstSockets[i];
                    if (pSocket.state == 2)
                    {
                        if (!pSocket.Connected)
                        {
                            DB.LogError("CNetMonitor not connected to the remote server");
                            lstNeedClearSocket.Add(pSocket);
                            continue;
                        }
                        if (pSocket.Poll(1, System.Net.Sockets.SelectMode.SelectRead))
                        {
                            // 收取不到数据
                            if (pSocket.BeginReceiveBuffer() <= 0)
                            {
                                DB.LogError("CNetMonitor close connection");
                                lstNeedClearSocket.Add(pSocket);
                                continue;
                            }
                        }

                        if (pSocket.Poll(1, System.Net.Sockets.SelectMode.SelectWrite))
                        {
                            if (pSocket.writebuffers.Count > 0)
                            {
                                lock (pSocket)
                                {
                                    pSocket.BeginSendData();
                                }
                            }
                        }
                    }
                    else if (pSocket.state == 1)
                    {
                        // 超时中断连接
                        if (pSocket.IsTimeOut())
                        {
							DB.LogError("CNetMonitor IsTimeOut del "+pSocket.address+" "+pSocket.port);
                            lstNeedClearSocket.Add(pSocket);
                            continue;
                        }

                        if (pSocket.IsConnected() == 2)
                        {
                            pSocket.SendState(100, 0, null, 0);
                        }
                    }
                    else if (pSocket.state == -1)
                    {
                        lstNeedClearSocket.Add(pSocket);
                    }
                }

                // 销毁掉状态为关闭的连接
                for (int i = 0; i < lstNeedClearSocket.Count; i++)
                {
                    CloseSocket((CSocket)lstNeedClearSocket[i]);
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                DB.LogError("CNetMonitor SocketErrorCode: " + se.SocketErrorCode + " : " + se.Message);
                if (pSocket != null)
                {
                    CloseSocket(pSocket);
                }
            }
            catch (Exception e)
            {
                DB.LogError("CNetMonitor Exception Message: " + e.Message);
                DB.LogError("CNetMonitor Exception StackTrace: " + e.StackTrace);
            }
        }
    }

    [DoNotToLua]
    public void OnUpdate()
    {
        if (m_isEnterGame )
        {
            m_leftTime += Time.deltaTime;
            if (m_leftTime >= HEART_INTERVAL)
            {
                CByteBuffer buffer = CByteBufferPool.PopCBB();
                SendMessage(327701, buffer,string.Empty);
                CByteBufferPool.PushCBB(buffer);
                m_leftTime = 0.0f;
            }
        }

        m_count_queue = CByteBufferPool.CountRecvMsg();
        while (m_count_queue > 0)
        {
            m_count_queue--;
            m_cdp = CByteBufferPool.PopRecvMsg();
            m_luaMgr.CallFunction(LUA_FUNCTION_SOCKET, m_cdp);
        }
    }

    /// 发送一次请求
    public void SendMessage(int pServerName, CByteBuffer pBuffer, string strIp = "", int nPort = 0)
    {
        CSocket pSocket = null;

        if (strIp == string.Empty || nPort == 0)
        {
            pSocket = GetSocketByAddr(m_strIp, m_nPort);
        }
        else
        {
            pSocket = GetSocketByAddr(strIp, nPort);
        }

        if (pSocket == null)
        {
            return;
        }

        // 调用者析构自己的CByteBuffer
        if (pBuffer != null)
        {
            lock (pSocket)
            {
                int pSize = pBuffer.GetSize();

                CByteBuffer pBuf = CByteBufferPool.PopCBB();
                pBuf.Clear();

                pBuf.WriteUInt(0);
                pBuf.WriteUInt((uint)pServerName);
                pBuf.WriteShort((short)pSize);

                pBuffer.CopyBytes(pBuf, pSize);

                pSocket.SaveSendBuffer(pBuf);
            }
        }
    }

    public static string GetIPv6(string mHost, string mPort)
    {
        return mHost+ "&&" + "ipv4";
    }
    private void getIPType(string serverIp, string serverPorts, out string newServerIp, out System.Net.Sockets.AddressFamily mIPType)
    {
#if !UNITY_STANDALONE_WIN
        mIPType = System.Net.Sockets.AddressFamily.InterNetwork;
        newServerIp = serverIp;
        try
        {
            string newURLAndType = GetIPv6(serverIp, serverPorts);
            if (!string.IsNullOrEmpty(newURLAndType))
            {
                string[] curStringArray = System.Text.RegularExpressions.Regex.Split(newURLAndType, "&&");
                if (curStringArray != null && curStringArray.Length >= 2)
                {
                    string curIPV46Type = curStringArray[1];
                    //ipv4  or  ipv6
                    if (curIPV46Type == "ipv6")
                    {
                        newServerIp = curStringArray[0];
                        mIPType = System.Net.Sockets.AddressFamily.InterNetworkV6;
                    }
                }
            }
        }
        catch (System.Exception error)
        {
            UnityEngine.Debug.LogError("GetIPv6 error:" + error );
        }
#else
		mIPType = System.Net.Sockets.AddressFamily.InterNetwork;
        newServerIp = serverIp; 
#endif
    }

    public bool AddSocketConnect(string strIP, int nPort)
    {
        if (strIP == null || strIP == string.Empty)
        {
            return false;
        }

        if (GetSocketByAddr(strIP, nPort) != null)
        {
            return false;
        }

        m_strIp = strIP;
        m_nPort = nPort;

        CSocket pSocket = new CSocket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
		pSocket.address = strIP;
		pSocket.port = nPort;

        if (!pSocket.ConnectSocket(strIP, nPort, 5))
        {
            DB.Log("CNetMonitor ConnectSocket error : " + strIP + " " + nPort);
            return false;
        }

        lock (m_lstSockets)
        {
            m_lstSockets.Add(pSocket);
        }

        return true;
    }

    public CSocket GetSocketByAddr(string strIp, int nPort)
    {
        lock (m_lstSockets)
        {
            IEnumerator lstSocketsEnumerator = m_lstSockets.GetEnumerator();
            while (lstSocketsEnumerator.MoveNext())
            {
                CSocket pSocket = (CSocket)lstSocketsEnumerator.Current;
                if (pSocket.port == nPort && pSocket.address == strIp)
                {
                    return pSocket;
                }
            }
        }

        return null;
    }

    public bool CloseSocketByAddr(string strIp, int nPort = 0)
    {
        if (strIp == null || nPort == 0)
        {
            return false;
        }

        CSocket pSocket = GetSocketByAddr(strIp, nPort);
        if (pSocket == null)
        {
            return false;
        }

        CloseSocket(pSocket);

        return true;
    }

    /// 连接断开，被动调用
    private void CloseSocket(CSocket pSocket)
    {
        lock (m_lstSockets)
        {
            for (int i = 0; i < m_lstSockets.Count; i++)
            {
                CSocket tmpSocket = (CSocket)m_lstSockets[i];
                if (pSocket == tmpSocket)
                {
                    m_lstSockets.RemoveAt(i);
					tmpSocket.CloseAll();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 清除所有连接
    /// </summary>
    public void ClearSocketConnect()
    {
        if (m_lstSockets != null)
        {
            lock (m_lstSockets)
            {
                while (m_lstSockets.Count > 0)
                {
                    CSocket pSocket = (CSocket)m_lstSockets[0];
                    m_lstSockets.RemoveAt(0);
					pSocket.CloseAll();
                }
            }
        }
    }

    /// <summary>
    /// 释放 thread
    /// </summary>
    public void Release()
    {
        if (m_thread != null && m_thread.ThreadState == System.Threading.ThreadState.Suspended	)
        {
            m_thread.Abort();
        }

        EnableHeartBeatsTimer(false);

        ClearSocketConnect();

        m_bRunFlag = false;
        g_instance = null;
    }

    [DoNotToLua]
    /// <summary>
    /// 心跳
    /// </summary>
    public void EnableHeartBeatsTimer(bool enable)
    {
        m_isEnterGame = enable;
    }

    public void UpdateServerTime()
    {
        if (m_lastServerTime > 0)
        {
            uint _dt = Util.m_serverTime - m_lastServerTime;
            if (_dt > 0 && _dt <= 9000 )
            {
                m_timeout++;
            }
            else
            {
                 m_timeout = 0;
            }
            if (m_timeout>2)
            {
                ClearSocketConnect();
            }
        }
        m_lastServerTime = Util.m_serverTime;
    }
}

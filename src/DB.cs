/*
 * Debug helper kept as one component on the main camera. GetInstance creates it and reads two
 * local switches from GameData: one gates the Log, LogWarning and LogError wrappers, the other
 * enables the on-screen panel. With the panel on, Unity's log callback feeds messages into shared
 * static lists, and OnGUI draws a header with version, memory and FPS, a collapsible log browser
 * and a panel that edits GameData values. UpdateState re-reads both switches at runtime and uses
 * the stored instance, so GetInstance must have run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;

[SLua.CustomLuaClassAttribute]
public class DB : MonoBehaviour
{
    /// <summary>
    /// Gate for the static Log wrappers, set from the local debug switch.
    /// </summary>
    static bool m_isActive = false;
    static DB mInstance = null;
    /// <summary>
    /// Panel switch; it also decides whether mLogs is built, and since it sets enabled, Update and
    /// OnGUI only run while the lists exist.
    /// </summary>
    static bool mShowView = false;
    /// <summary>
    /// Four lists: index 0 keeps every message, 1 plain logs, 2 warnings, 3 errors and exceptions,
    /// in the same order as mChannels.
    /// </summary>
    static List<List<string>> mLogs;
    static int mType = 0;
    /// <summary>
    /// Text field content in "key:value" form, used by the Update button.
    /// </summary>
    string mStrValue;

    float mAccum = 0;   
    float mFrames = 0;   
    /// <summary>
    /// Seconds left in the current FPS window; starting at 0 makes the first frame report at once.
    /// </summary>
    float mTimeleft;
    string mStrFPS;
    string mStrMemory;
    string mBaseMemory;
    string mStrVersion;

    Vector2 mScrollPos = Vector2.zero;
    string[] mChannels;
    bool mIsGameData = false;
    string mStrGameData;

    /// <summary>
    /// Position in the selected list for single log view.
    /// </summary>
    int mLogIndex = 0;
    bool mIsSingle = false;

    // Length of the time interval over which the FPS is measured.
    float mUpdateInterval = 0.5f;
    // Used to store whether the stats are being displayed or not.

    bool mIsShowContent = false;

    /// <summary>
    /// The log callback is not registered here; Start does it when the component first runs, and
    /// only if the panel is on. The version line joins the big, mini and audit versions with the
    /// channel, game and bundle ids.
    /// </summary>
    public static DB GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = CCameraControl.GetInstance().mainCamera.gameObject.AddComponent<DB>();
            m_isActive = GameData.getInstance().GetLocalValue(GameData.key_local_debug) == "1";
            mShowView = GameData.getInstance().GetLocalValue(GameData.key_local_debug_view) == "1";
            mInstance.enabled = mShowView;

            string version = GameData.getInstance().GetLocalValue(GameData.key_bigVersion);
            string miniversion = GameData.getInstance().GetLocalValue(GameData.key_miniVersion);
            string auditversion = GameData.getInstance().GetLocalValue(GameData.key_auditVersion);
            string chid = SDKInterface.Instance.GetChannelID();
            string gid = SDKInterface.Instance.GameID();
            string bid = SDKInterface.Instance.BundleIdentifier();
            mInstance.mStrVersion = "  version: " + version + "." + miniversion + "." + auditversion
                + "  gid: " + gid
                + "  chid: " + chid
                + "  bid: " + bid;

            if (mShowView)
            {
                mLogs = new List<List<string>>();
                mLogs.Add(new List<string>());
                mLogs.Add(new List<string>());
                mLogs.Add(new List<string>());
                mLogs.Add(new List<string>());

                mInstance.mStrValue = "local_debug:1";
                mInstance.mChannels = new string[] { "All({0})", "Log({0})", "Warning({0})", "Error({0})" };
            }
        }
        return mInstance;
    }

    public static bool IsActive
    {
        get
        {
            return m_isActive;
        }
    }

    /// <summary>
    /// Unregisters the callback first so turning the panel off stops capture; turning it on
    /// rebuilds the lists, dropping earlier messages, and registers again.
    /// </summary>
    public static void UpdateState()
    {
        Application.RegisterLogCallback(null);

        m_isActive = GameData.getInstance().GetLocalValue(GameData.key_local_debug) == "1";
        mShowView = GameData.getInstance().GetLocalValue(GameData.key_local_debug_view) == "1";
        mInstance.enabled = mShowView;
        if (mShowView)
        {
            mLogs = new List<List<string>>();
            mLogs.Add(new List<string>());
            mLogs.Add(new List<string>());
            mLogs.Add(new List<string>());
            mLogs.Add(new List<string>());
            mInstance.mStrValue = "local_debug:1";
            mInstance.mChannels = new string[] { "All({0})", "Log({0})", "Warning({0})", "Error({0})" };
            Application.RegisterLogCallback(mInstance.HandleLog);
        }
    }

    /// <summary>
    /// Messages are dropped unless the debug switch was on when GetInstance or UpdateState last
    /// read it.
    /// </summary>
    public static void Log(string pMessage)
    {
        if (!IsActive)
        {
            return;
        }
        Debug.Log(pMessage);
    }

    public static void LogWarning(string pMessage)
    {
        if (!IsActive)
        {
            return;
        }
        Debug.LogWarning(pMessage);
    }

    public static void LogError(string pMessage)
    {
        if (!IsActive)
        {
            return;
        }
        Debug.LogError(pMessage);
    }

    /// <summary>
    /// Each message goes into list 0 and its own list, so clearing one channel leaves its copies in
    /// the all list.
    /// </summary>
    private static void AddViewLog(string log, int type)
    {
        if (!mShowView)
        {
            return;
        }
        mLogs[0].Add(log);
        mLogs[type].Add(log);
    }

    void Start()
    {
        if (mShowView)
        {
            Application.RegisterLogCallback(HandleLog);
        }
    }

    /// <summary>
    /// Exceptions count as errors; anything that is not a warning, error or exception lands in the
    /// plain log list.
    /// </summary>
    void HandleLog(string logString, string stackTrace, LogType type)
    {
        string logText = "Print(打印): " + logString + "\n" + stackTrace;
        if (type == LogType.Warning)
        {
            AddViewLog(logText, 2);
        }
        else if (type == LogType.Error || type == LogType.Exception)
        {
            AddViewLog(logText, 3);
        }
        else
        {
            AddViewLog(logText, 1);
        }
    }

    /// <summary>
    /// Averages timeScale / deltaTime over the frames in each half-second window: thirty frames at
    /// deltaTime 1/60 and timeScale 1 each add 60, so the display reads 60.000. The first report
    /// stores available memory as a baseline; later ones show baseline-&gt;current.
    /// </summary>
    void UpdateFPS()
    {
        mTimeleft -= Time.deltaTime;  
        mAccum += Time.timeScale / Time.deltaTime;  
        ++mFrames;        
  
        if (mTimeleft <= 0.0)  
        {  
            // display three fractional digits (f3 format)  
            this.mStrFPS = (mAccum / mFrames).ToString("f3");  
            mTimeleft = mUpdateInterval;  
            mAccum = 0;  
            mFrames = 0;  
            if (string.IsNullOrEmpty(mBaseMemory))
            {
                mBaseMemory = PhoneInfo.Instance.GetAvailMemory();
            }
            else
            {
                mStrMemory = mBaseMemory + "->" + PhoneInfo.Instance.GetAvailMemory();
            }
        } 
    }

    void Update()
    {
        UpdateFPS();
    }

    void OnGUI()
    {
        GUI.Label(new Rect(15, 0, 1280, 26), mStrVersion + "  memory: " + mStrMemory + "  fps: " + mStrFPS);
        // Toggles whether anything below the header is drawn; the two captions are the collapse
        // and expand labels.
        if (GUI.Button(new Rect(10, 25, 100, 40), mIsShowContent ? "收缩" : "展开"))
        {
            mIsShowContent = !mIsShowContent;
        }

        if (!mIsShowContent)
        {
            return;
        }

        // Cycles 0, 1, 2, 3 and back to 0, shows the channel's message count, and restarts single
        // view at the first message.
        if (GUI.Button(new Rect(10, 70, 100, 40), string.Format(mChannels[mType], mLogs[mType].Count)))
        {
            if (mType >= (mChannels.Length - 1))
            {
                mType = 0;
            }
            else
            {
                mType += 1;
            }
            mLogIndex = 0;
        }

        // On the all channel every list is emptied; on any other channel only that one.
        if (GUI.Button(new Rect(10, 115, 100, 40), "Clear"))
        {
            if (mType == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    mLogs[i].Clear();
                }
            }
            else
            {
                mLogs[mType].Clear();
            }
        }

        string str = mIsGameData ? "Logs" : "GameData";
        if (GUI.Button(new Rect(10, 160, 100, 40), str))
        {
            mIsGameData = !mIsGameData;
        }

        if (mIsGameData)
        {
            GUI.Box(new Rect(115, 25, 1000, 500), string.Empty);

            if (GUI.Button(new Rect(120, 30, 100, 40), "Update"))
            {
                // Saves only when the text splits into exactly two parts on ':'; the default
                // "local_debug:1" saves "1" under "local_debug". The switches are not re-read
                // here; that takes UpdateState.
                string[] infos = mStrValue.Split(':');
                if (infos.Length == 2)
                {
                    GameData.getInstance().Save(infos[0], infos[1]);
                }
            }

            mStrValue = GUI.TextField(new Rect(225, 30, 300, 40), mStrValue);

            // Each switch reads "1" as on; clicking writes the opposite value and copies key:value
            // into the text field.
            string isOpenGM = GameData.getInstance().GetLocalValue(GameData.key_open_gm);
            string strGM = isOpenGM == "1" ? "Close" : "Open";
            if (GUI.Button(new Rect(120, 75, 100, 40), strGM + " GM"))
            {
                GameData.getInstance().Save(GameData.key_open_gm, isOpenGM == "1" ? "0" : "1");
                mStrValue = GameData.key_open_gm + ":" + GameData.getInstance().GetLocalValue(GameData.key_open_gm);
            }

            isOpenGM = GameData.getInstance().GetLocalValue(GameData.key_hotfix_debug);
            strGM = isOpenGM == "1" ? "Close" : "Open";
            if (GUI.Button(new Rect(225, 75, 100, 40), strGM + " Hotfix"))
            {
                GameData.getInstance().Save(GameData.key_hotfix_debug, isOpenGM == "1" ? "0" : "1");
                mStrValue = GameData.key_hotfix_debug + ":" + GameData.getInstance().GetLocalValue(GameData.key_hotfix_debug);
            }

            // Snapshot of all GameData entries, refreshed only when the button is pressed.
            if (GUI.Button(new Rect(120, 120, 100, 40), "Show Data"))
            {
                mStrGameData = "";
                foreach (KeyValuePair<string, object> item in GameData.getInstance().Data)
                {
                    mStrGameData = mStrGameData + item.Key + ":" + item.Value.ToString() + ",     ";
                }
            }

            if (!string.IsNullOrEmpty(mStrGameData))
            {
                GUI.TextArea(new Rect(120, 165, 990, 200), mStrGameData);
            }
        }
        else
        {
            str = mIsSingle ? "Log List" : "Single Log";
            if (GUI.Button(new Rect(10, 205, 100, 40), str))
            {
                mIsSingle = !mIsSingle;
            }

            if (mIsSingle)
            {
                // Prev stops at 0 and Next at the last message; if a clear leaves mLogIndex past
                // the end, "no log" is shown.
                if (GUI.Button(new Rect(10, 250, 100, 40), "Prev"))
                {
                    mLogIndex -= 1;
                    if (mLogIndex < 0)
                    {
                        mLogIndex = 0;
                    }
                }

                if (GUI.Button(new Rect(10, 295, 100, 40), "Next"))
                {
                    mLogIndex += 1;
                    if (mLogIndex >= mLogs[mType].Count)
                    {
                        mLogIndex -= 1;
                    }
                }
                if (mLogs[mType].Count > 0 && mLogIndex < mLogs[mType].Count)
                {
                    str = mLogs[mType][mLogIndex];
                }
                else
                {
                    str = "no log";
                }
                GUI.TextArea(new Rect(115, 25, 1000, 500), (mLogIndex + 1) + "·" + str);
            }
            else
            {
                GUI.Box(new Rect(115, 25, 1000, 500), string.Empty);
                // Lists newest first, rows 40 pixels apart with 36 pixel labels, in content count
                // * 40 high; with 3 messages, message 3 sits at y 0 and message 1 at y 80.
                int num = mLogs[mType].Count;
                int index = 0;
                int scroll = 40;
                int label = 36;
                mScrollPos = GUI.BeginScrollView(new Rect(120, 25, 995, 500), mScrollPos, new Rect(0, 0, 960, num * scroll));
                for (int i = num - 1; i >= 0; i--)
                {
                    GUI.Label(new Rect(0, scroll * index, 950, label), (i + 1) + "." + mLogs[mType][i]);
                    index += 1;
                }
                GUI.EndScrollView();
            }
        }
    }
}

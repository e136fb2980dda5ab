/*
 * Describes an event that calls the Lua function named by m_strEventID, passing a ClipSata with
 * the caller's uid and the configured parameter strings. It calls at most once until reset clears
 * the flag. m_fRateTrigger holds the trigger point as a percentage of time. CallEvent does not
 * check that value, so the caller decides when to invoke it.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 剪辑事件
/// </summary>
[System.Serializable]
public class CClipEvent
{
    [HideInInspector]
    public string m_strName = "event";
    public string m_strEventID;
    public float m_fRateTrigger; // 百分比时间触发
    public string[] m_strParamSet;
    private bool m_bIsTriggered;

    /// <summary>
    /// 事件剪辑数据
    /// </summary>
    [CustomLuaClass]
    public class ClipSata
    {
        /// <summary>
        /// unityID
        /// </summary>
        public string uid;
        /// <summary>
        /// 所有参数
        /// </summary>
        public string[] ParamSe;
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public CClipEvent(string strName, string strEventID, float fTriggerRatio)
    {
        m_strName = strName;
        m_strEventID = strEventID;
        m_fRateTrigger = fTriggerRatio;

        // Only the lower bound is clamped: -0.2 becomes 0, while larger values pass unchanged.
        if (m_fRateTrigger < 0.0f)
        {
            m_fRateTrigger = 0.0f;
        }
    }

    /// <summary>
    /// 是否被触发
    /// </summary>
    public bool IsTriggered
    {
        get
        {
            return m_bIsTriggered;
        }
    }

    [DoNotToLua]
    /// <summary>
    /// 调用逻辑
    /// </summary>
    public void CallEvent(string pUid)
    {
        if (!m_bIsTriggered)
        {
            ClipSata vSe = new ClipSata();
            vSe.uid = pUid;
            // The array is a reference type, so Lua receives this event's own parameter array.
            vSe.ParamSe = m_strParamSet;
            CLuaManager.getInstance().CallLuaFunc(m_strEventID, vSe);
            // This flag blocks repeat calls until reset clears it.
            m_bIsTriggered = true;
        }
    }

    [DoNotToLua]
    /// <summary>
    /// 重置参数
    /// </summary>
    public void reset()
    {
        m_bIsTriggered = false;
    }
}

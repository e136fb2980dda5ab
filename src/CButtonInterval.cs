/*
 * Lets a clicked object send its UI event at most once per cooldown. OnClick sends through
 * CMonUIManager and disarms m_send, Update adds frame time while disarmed, and InitData re-arms it
 * after interval_time seconds.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CButtonInterval : MonoBehaviour
{
    /// <summary>
    /// 被点击之后的冷却时间,直到下次点击有效
    /// <param name="interval_time">
    /// 1S为默认值
    /// </param>
    /// </summary>
    public string targetKey = string.Empty;
    public string eventID = string.Empty;
    public float interval_time = 1f;

    private float m_count;
    private bool m_send;     // 控制是否有效的开关

    /// <summary>
    /// 播放声音
    /// </summary>
    public bool bPlayVoice = true;

    void Start()
    {
        InitData();
    }
    void Update()
    {
        if (!m_send)
        {
            m_count += Time.deltaTime;
            // With interval_time 1, a second click 0.6 s after the first is dropped. Update only
            // runs while the component is enabled, so the count only advances then.
            if (m_count >= interval_time)
            {
                InitData();
            }
        }
    }
    void InitData()
    {
        m_count = 0;    // 计时器清零
        m_send = true;  // 有效
    }

    /// <summary>
    /// Re-arming here clears a cooldown that was cut short by disabling the object.
    /// </summary>
    void OnEnable()
    {
        InitData();
    }

    /// <summary>
    /// Calling this directly skips the cooldown check and does not disarm it.
    /// </summary>
    public void sendEvent()
    {
        CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, gameObject.name);
    }

    protected virtual void OnClick()
    {
        if (m_send)
        {
            sendEvent();
            m_send = false;     // 无效
        }
    }
}

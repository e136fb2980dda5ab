/*
 * Repeats a press event while the object is held. The press sends START at once. Update then
 * re-sends START each time a countdown expires, first every firstTime seconds and, after overTime
 * has run out, every secondntTime seconds. Release sends END.
 */
using UnityEngine;

public class CContinuePress : MonoBehaviour
{
    //连续点击事件
    public string pressEventID;

    public bool isUse = false;

    /// <summary>
    /// 第一次执行的延迟事件
    /// </summary>
    public float firstTime;
    /// <summary>
    /// 第N次执行的延迟事件
    /// </summary>
    public float secondntTime;
    /// <summary>
    /// 在多长时间后，开始第N次执行延迟事件
    /// </summary>
    public float overTime;

    private bool m_bPress;

    private bool isOver;

    private Transform m_transform;

    private float currentTime;

    private float currentOver;
    void Start()
    {
        m_transform = transform;
    }

    void Update()
    {
        if (isUse && m_bPress)
        {
            currentTime -= Time.deltaTime;

            if (currentOver > 0)
            {
                currentOver -= Time.deltaTime;
            }
            else
            {
                // isOver is set on a frame after currentOver has reached zero, so the shorter
                // interval starts at the next reload after that. With firstTime 0.5, overTime 1.2
                // and secondntTime 0.1, START fires at about 0, 0.5, 1.0 and 1.5 s, then every 0.1
                // s.
                isOver = true;
            }

            if (currentTime <= 0)
            {
                if (!string.IsNullOrEmpty(pressEventID))
                {
                    CMonUIManager.getInstance().sendEvent(pressEventID, m_transform.gameObject, PRESSSTATE.START, m_transform.gameObject.name);
                }

                if (isOver)
                {
                    currentTime = secondntTime;
                }
                else
                {
                    currentTime = firstTime;
                }
            }
        }
    }

    void OnEnable()
    {
        m_bPress = false;
    }

    /// <summary>
    /// OnPress takes no state argument and only flips m_bPress, so it relies on press and release
    /// messages arriving in strict turn. OnEnable puts the flag back to not pressed.
    /// </summary>
    void OnPress()
    {
        m_bPress = !m_bPress;

        if (m_bPress == true)
        {
            isUse = true;
            isOver = false;
            currentOver = overTime;
            currentTime = firstTime;

            if (!string.IsNullOrEmpty(pressEventID))
            {
                CMonUIManager.getInstance().sendEvent(pressEventID, m_transform.gameObject, PRESSSTATE.START, m_transform.gameObject.name);
            }
        }
        else
        {
            isUse = false;
            currentOver = overTime;
            if (!string.IsNullOrEmpty(pressEventID))
            {
                CMonUIManager.getInstance().sendEvent(pressEventID, m_transform.gameObject, PRESSSTATE.END, m_transform.gameObject.name);
            }
        }
    }
}

/*
 * Tells a short tap from a hold. A press starts a pressTime countdown, and Update sends START
 * under pressEventID once it expires. The release sends END if the countdown had finished, or
 * CLICK under clickEventID if it had not.
 */
using UnityEngine;

public class CPress : MonoBehaviour
{
    //点击事件
    public string pressEventID;
    public string clickEventID;

    public float pressTime;

    private bool m_bPress;

    private Transform m_transform;

    private float currentTime;

    private bool isSend = false;

    void Start()
    {
        m_transform = transform;
    }


    void Update()
    {
        if (m_bPress && isSend == false)
        {
            currentTime -= Time.deltaTime;

            if (currentTime <= 0)
            {
                if (!string.IsNullOrEmpty(pressEventID))
                {
                    CMonUIManager.getInstance().sendEvent(pressEventID, m_transform.gameObject, PRESSSTATE.START, m_transform.gameObject.name);
                    isSend = true;
                }
            }
        }
    }

    void OnEnable()
    {
        m_bPress = false;
    }

    /// <summary>
    /// OnPress takes no argument and flips m_bPress, so press and release must arrive in turn. With
    /// pressTime 0.5, releasing after 0.3 s sends CLICK. Holding for 0.7 s sends START at about 0.5
    /// s and END on release.
    /// </summary>
    void OnPress()
    {
        m_bPress = !m_bPress;

        if (m_bPress == true)
        {
            isSend = false;
            currentTime = pressTime;
        }
        else
        {
            if (currentTime <= 0)
            {
                if (!string.IsNullOrEmpty(pressEventID))
                {
                    CMonUIManager.getInstance().sendEvent(pressEventID, m_transform.gameObject, PRESSSTATE.END, m_transform.gameObject.name);
                }
            }
            else
            {
                //此时按钮中 pressTime时间为短按
				if(!string.IsNullOrEmpty(clickEventID))
				{
				    CMonUIManager.getInstance().sendEvent(clickEventID, m_transform.gameObject, PRESSSTATE.CLICK, m_transform.gameObject.name);
                }
            }
        }
    }
}

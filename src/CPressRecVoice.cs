/*
 * Drives a hold-to-record button. After pressTime seconds of holding, START goes out under
 * pressEventID and isSend marks the hold as active. While active, JudgeTouchGesture tracks the
 * first finger each frame and reports changes between static and upward-swipe states under
 * gestureEventID. CountMaxTimeLimit counts maxTime down and sends SEND when it runs out. ResetData
 * returns the fields to idle and is reached from a lifted finger, a long-press release or the time
 * limit.
 */
using UnityEngine;

public class CPressRecVoice : MonoBehaviour
{
    public string pressEventID;
    public string clickEventID;
    public string gestureEventID;

    private enum GestureType { NONE = -1, STATIC = 0, UPWARD = 1, DOWN = 2, LEFT = 3, RIGHT = 4 }

    /** 按键延迟时间 用来区分长短按 */
    public float pressTime = 0.1f;
    /** 最大录音时常 */
    public float maxTime = 15;
    private bool m_bPress;
    private float currentTime;

    private bool isSend = false;

    /// <summary>
    /// Holds a GestureType value as an int. It is compared with the newly computed type so that a
    /// gesture event goes out only on a change.
    /// </summary>
    private int curGestureType;

    private float curLimitTime;


    private Vector2 firstTouchPos = Vector2.zero;
    private Vector2 curTouchPos = Vector2.zero;

    void Start()
    {
        ResetData();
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
                    CMonUIManager.getInstance().sendEvent(pressEventID, gameObject, PRESSSTATE.START, gameObject.name);
                    isSend = true;
                }
            }
        }

        JudgeTouchGesture();
        CountMaxTimeLimit();
    }


    private void JudgeTouchGesture()
    {
        if (!isSend)
        {
            return;
        }

        // get the first input. ignore other fingers if the are used 
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
            {
                firstTouchPos = Input.GetTouch(0).position;
                curTouchPos = Input.GetTouch(0).position;
            }
            else if (Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
            {
                curTouchPos = Input.GetTouch(0).position;
            }
            else if (Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended || Input.GetTouch(0).phase == UnityEngine.TouchPhase.Canceled)
            {
                ResetData();
                return;
            }
        }

        // An upward move makes curTouchPos.y larger than firstTouchPos.y, so delta.y goes
        // negative. Starting at y 300, a finger at 400 gives -100, below -80, and reports UPWARD
        // as "1"; a finger at 370 gives -70 and reports STATIC as "0". ResetData sets
        // curGestureType to STATIC, so the first event after a reset is an UPWARD one.
        Vector2 delta = firstTouchPos - curTouchPos;
        int curType = delta.y < -80 ? (int)GestureType.UPWARD : (int)GestureType.STATIC;
        if (curType != curGestureType)
        {
            switch(curType)
            {
                case (int)GestureType.UPWARD:
                    if (!string.IsNullOrEmpty(gestureEventID))
                    {
                        CMonUIManager.getInstance().sendEvent(gestureEventID, gameObject, curType.ToString(), gameObject.name);
                    }
                    break;
                case (int)GestureType.STATIC:
                    if (!string.IsNullOrEmpty(gestureEventID))
                    {
                        CMonUIManager.getInstance().sendEvent(gestureEventID, gameObject, curType.ToString(), gameObject.name);
                    }
                    break;
            }

            curGestureType = curType;
        }

    }


    /// <summary>
    /// Press messages are ignored while the component is disabled.
    /// </summary>
    void OnPress(bool pBool)
    {
        if (this.enabled == false)
            return;

        m_bPress = pBool;

        if (m_bPress == true)
        {
            isSend = false;
            currentTime = pressTime;
            // A press with no active touch, such as a mouse click, keeps the reset position.
            if (Input.touchCount > 0)
                firstTouchPos = Input.GetTouch(0).position;
        }
        else
        {
            // ResetData leaves currentTime alone. A release after a finger-up or time-limit reset
            // therefore still takes this branch and sends END.
            if (currentTime <= 0)
            {
                if (!string.IsNullOrEmpty(pressEventID))
                {
                    CMonUIManager.getInstance().sendEvent(pressEventID, gameObject, PRESSSTATE.END, gameObject.name);
                    ResetData();
                }
            }
            else
            {
                //此时按钮中 pressTime时间为短按
                if (!string.IsNullOrEmpty(clickEventID))
                {
                    CMonUIManager.getInstance().sendEvent(clickEventID, gameObject, PRESSSTATE.CLICK, gameObject.name);
                }
            }
        }

    }

    void ResetData()
    {
        firstTouchPos = Vector2.zero;
        curTouchPos = Vector2.zero;
        m_bPress = false;
        isSend = false;
        curGestureType = (int)GestureType.STATIC;
        curLimitTime = maxTime;
    }


    /// <summary>
    /// Counting only while isSend is true means the limit starts when START is sent, not when the
    /// press begins. With maxTime 15 and pressTime 0.1, SEND comes about 15.1 s after the press.
    /// </summary>
    void CountMaxTimeLimit()
    {
        if (isSend)
        {
            curLimitTime -= Time.deltaTime;
            if (curLimitTime <= 0)
            {
                CMonUIManager.getInstance().sendEvent(pressEventID, gameObject, PRESSSTATE.SEND, gameObject.name);
                ResetData();
            }
        }
    }

}

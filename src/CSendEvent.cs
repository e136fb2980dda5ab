/*
 * Holds two click relays. CSendEvent sends its eventID and targetKey through CMonUIManager.
 * CSendPosEvent remembers where the last single touch began and passes that position with
 * targetKey to the Lua function named by eventID.
 */
using UnityEngine;

public class CSendEvent : MonoBehaviour
{
    public string targetKey = string.Empty;
    public string eventID = string.Empty;

    /// <summary>
    /// 上级面板的事件是否优先触发子面板的触发事件，如右键事件，长按事件这类如果有了触发，则不再触发默认触发事件
    ///false时上级面板触发事件为优先级，如镶嵌打磨处于其他面板时，可以触发其底层面板
    ///true时上级面板事件失效
    /// </summary>
    public bool triggerByThis = true;

    public bool bPlayVoice = true;

    public void sendEvent()
    {
        CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, gameObject.name);
    }

    /// <summary>
    /// With triggerByThis false a click sends nothing, though sendEvent can still be called
    /// directly.
    /// </summary>
    protected virtual void OnClick()
    {
        if (triggerByThis == true)
            sendEvent();
    }

}

public class CSendPosEvent : MonoBehaviour
{
    public string targetKey = string.Empty;
    public string eventID = string.Empty;
    /// <summary>
    /// 上级面板的事件是否优先触发子面板的触发事件，如右键事件，长按事件这类如果有了触发，则不再触发默认触发事件
    ///false时上级面板触发事件为优先级，如镶嵌打磨处于其他面板时，可以触发其底层面板
    ///true时上级面板事件失效
    /// </summary>
    public bool triggerByThis = true;

    private Vector3 mClickPos;
    private bool isClickPos = false;
    private object[] param = new object[2] { string.Empty,string.Empty };

    /// <summary>
    /// Any single touch starting anywhere on screen sets the flag, not only a touch on this object.
    /// A click with no such touch before it, such as a mouse click, does nothing in OnClick.
    /// </summary>
    void Update()
    {
        if (CInputMotion.DeviceInputDown(0) && triggerByThis == true)
        {
            mClickPos = CInputMotion.DeviceInputPosition;
            isClickPos = true;
        }
    }

    void OnClick()
    {
        if (triggerByThis == true && isClickPos == true)
        {
            // The same param array is reused for every call, with the position in slot 0 and
            // targetKey in slot 1.
            param[0] = mClickPos;
            param[1] = targetKey;

            CLuaManager.getInstance().CallLuaFunc(eventID, param);
            isClickPos = false;
        }
    }
}

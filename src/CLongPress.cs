/*
 * Sends START when the object is pressed, ING once if it is still held after Duration seconds, and
 * END on release. OnPress records the press time and Update checks it each frame.
 */
using UnityEngine;


public class CLongPress : MonoBehaviour
{
    public ICViewBase m_UIManager;
    public string EventID;
    public float Duration = 2f;     //setting

    private bool m_bPress;
    private float _lastPress = -1;


    void Start()
    {

    }

    void Update()
    {
        // Timing uses realtimeSinceStartup, so Time.timeScale does not affect it. Pressed at 10.0
        // with Duration 2, ING goes out on the first frame after 12.0, and clearing m_bPress stops
        // it repeating. A Duration of 0 or less never sends ING.
        if (m_bPress && Duration > 0 && ((Time.realtimeSinceStartup - _lastPress) > Duration))
        {
            if (!string.IsNullOrEmpty(EventID))
            {
                CMonUIManager.getInstance().sendEvent(EventID, gameObject, PRESSSTATE.ING, gameObject.name);
            }
            m_bPress = false;
        }
    }

    void OnPress(bool pressed)
    {
        m_bPress = pressed;
        if (pressed)
        {
            _lastPress = Time.realtimeSinceStartup;
            if (!string.IsNullOrEmpty(EventID))
            {
                CMonUIManager.getInstance().sendEvent(EventID, gameObject, PRESSSTATE.START, gameObject.name);
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(EventID))
            {
                CMonUIManager.getInstance().sendEvent(EventID, gameObject, PRESSSTATE.END, gameObject.name);
            }
        }
    }
}

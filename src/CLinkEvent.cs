/*
 * On a click, asks the UILabel for the link under the last touch or click position. If
 * textLinkEvent is set and a link is found, the link is sent as the event's target key.
 */
using UnityEngine;


public class CLinkEvent : MonoBehaviour
{
    //label指向
    private UILabel lbl;
    //连接
    public ICViewBase m_UIManager;
    public string textLinkEvent = "LINK_EVENT";

    void Start()
    {
        lbl = GetComponent<UILabel>();
    }

    void OnClick()
    {
        if (string.IsNullOrEmpty(textLinkEvent) == false)
        {
            string s = lbl.GetUrlAtPosition(UICamera.lastWorldPosition);
            if (!string.IsNullOrEmpty(s))
            {
                CMonUIManager.getInstance().sendEvent(textLinkEvent, gameObject, s, gameObject.name);
            }
        }
    }
}

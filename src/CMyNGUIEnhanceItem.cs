/*
 * Attaches an enhance-scroll item to an NGUI widget. Awake caches the UIWidget and sends its
 * clicks to the base item's click handling. Depth and tint are written onto that widget, and
 * ending a drag forwards the item's event ID through the UI manager.
 */
using UnityEngine;

public class CMyNGUIEnhanceItem : CEnhanceItem
{
    private UIWidget mWidget;

    protected override void OnAwake()
    {
        mWidget = GetComponent<UIWidget>();
        UIEventListener.Get(gameObject).onClick = OnClickNGUIItem;
    }

    private void OnClickNGUIItem(GameObject obj)
    {
        OnClickEnhanceItem();
    }

	protected override void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
	{
		// The depth is the absolute value of curve value times factor, truncated to an int, so
		// 0.75 with a factor of 10 gives 7. The widget is written only when that number differs
		// from its current depth.
		if (mWidget.depth != (int)Mathf.Abs(depthCurveValue * depthFactor))
		{
			mWidget.depth = (int)Mathf.Abs(depthCurveValue * depthFactor);
		}
	}

	public override void SetSelectState(bool isCenter)
	{
		if (mWidget == null)
		{
			mWidget = GetComponent<UIWidget>();
		}
		if(mWidget != null)
		{
			mWidget.color = isCenter ? Color.white : Color.gray;
		}
	}

	protected override void OnClickEnhanceItem()
	{
		base.OnClickEnhanceItem();
	}

    public override void OnDragEnd()
    {
        if (eventID != string.Empty)
        {
            // 触发事件的方式
            // 参数的详解：
            // eventID : 事件ID
            // gameobj : 事件触发者的GameObject 对象
            // targetKey : 事件对象选定参数
            // assistant : 辅助参数--该参数是字符串
            CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, gameObject.name);
        }
    }
}

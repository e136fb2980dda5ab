/*
 * Base class for items laid out by CEnhanceScrollView. The view writes their position and scale
 * through UpdateScrollViewItems. Depth, the selected look and end-of-drag handling are left to
 * subclass overrides, which do nothing here.
 */
using UnityEngine;

/// <summary>
/// CEnhanceScrollView的子项基类，由滚动视图设置位置、缩放和层级
/// </summary>
public class CEnhanceItem : MonoBehaviour
{
	public string eventID = string.Empty;
	public string targetKey = string.Empty;

	// 在子项数组中的下标
	public int CurveOffSetIndex { get; set; }
	// 在曲线上相对中心的偏移
	public float CenterOffSet { get; set; }
	// 按x坐标排序后的下标
	public int RealIndex { get; set; }

	protected void Awake()
	{
		OnAwake();
	}

	protected virtual void OnAwake()
	{
	}

	// 初始缩放倍数
	public void OnUpdateScale(int s)
	{
		// Takes a whole number, so the initial scale is 1, 2 and so on, with z kept at 1.
		transform.localScale = new Vector3(s, s, 1);
	}

	public void UpdateScrollViewItems(float xValue, float depthCurveValue, int depthFactor, float itemCount, float yValue, float scaleValue)
	{
		// Keeps the current z, so only x and y follow the curve.
		transform.localPosition = new Vector3(xValue, yValue, transform.localPosition.z);
		transform.localScale = new Vector3(scaleValue, scaleValue, 1);
		SetItemDepth(depthCurveValue, depthFactor, itemCount);
	}

	protected virtual void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
	{
	}

	public virtual void SetSelectState(bool isCenter)
	{
	}

	// 点击子项时把它移到中心
	protected virtual void OnClickEnhanceItem()
	{
		// Goes through the view's static instance rather than a stored reference.
		CEnhanceScrollView.GetInstance.SetHorizontalTargetItemIndex(this);
	}

	// 成为中心并停下后调用
	public virtual void OnDragEnd()
	{
	}
}

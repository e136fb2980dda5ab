/*
 * Relays NGUI drag events from a child item to its scroll view, and ends the drag on release only
 * if the item was actually dragged.
 */
using UnityEngine;

/// <summary>
/// 挂在子项上，把NGUI的拖动转给CEnhanceScrollView
/// </summary>
public class CDragEnhanceView : MonoBehaviour
{
	private CEnhanceScrollView mScrollView;
	private bool mDragged;

	public void SetScrollView(CEnhanceScrollView view)
	{
		mScrollView = view;
	}

	void OnDrag(Vector2 delta)
	{
		if (mScrollView != null)
		{
			mDragged = true;
			mScrollView.OnDragEnhanceViewMove(delta);
		}
	}

	// 只有拖动过才在松开时定位，单击留给子项的点击
	void OnPress(bool isPressed)
	{
		if (!isPressed && mDragged)
		{
			mDragged = false;
			mScrollView.OnDragEnhanceViewEnd();
		}
	}
}

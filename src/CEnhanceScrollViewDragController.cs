/*
 * Drives the scroll view from raw device input instead of NGUI events. A press starts a drag only
 * if a ray from the set camera hits the mask. Later frames feed the movement delta, and a release
 * or lost touch ends the drag.
 */
using UnityEngine;

/// <summary>
/// 在指定相机和层上检测按下，按住拖动时移动CEnhanceScrollView，松开时定位到最近的子项
/// </summary>
public class CEnhanceScrollViewDragController : MonoBehaviour
{
	private Camera mCamera;
	private int mMask;
	private bool mDragging;
	private CEnhanceScrollView mScrollView;

	/// <summary>
	/// Must run before the first press, since Update casts its ray through mCamera.
	/// </summary>
	public void SetTargetCameraAndMask(Camera cam, int mask)
	{
		mCamera = cam;
		mMask = mask;
	}

	void Awake()
	{
		mScrollView = GetComponent<CEnhanceScrollView>();
	}

	void Update()
	{
		if (CInputMotion.DeviceInputDown(InputState.Began))
		{
			RaycastHit hit;
			mDragging = Physics.Raycast(mCamera.ScreenPointToRay(CInputMotion.DevicePosition), out hit, float.MaxValue, mMask);
		}
		else if (mDragging)
		{
			if (CInputMotion.DeviceInputUp(0) || !CInputMotion.TouchInput())
			{
				mDragging = false;
				mScrollView.OnDragEnhanceViewEnd();
			}
			else
			{
				mScrollView.OnDragEnhanceViewMove(CInputMotion.DeviceDeltaPosition());
			}
		}
	}
}

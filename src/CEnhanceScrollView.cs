/*
 * Lays out the child items of a carousel-like scroll view along animation curves, driven by a
 * single scroll value. Each item gets a fixed offset from that value. Every update evaluates the
 * x, y, scale and depth curves at the scroll value plus the item's offset. An item sitting at
 * curve parameter 0.5 is treated as the center. Buttons, taps and drags change the scroll value,
 * either at once or through a timed lerp run from Update. While a lerp runs, canChangeItem blocks
 * new selections until the lerp finishes and the new center item is marked selected.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SLua;

[CustomLuaClass]
public class CEnhanceScrollView : MonoBehaviour {
    /// <summary>
    /// Each item's scale factor, sampled at scroll value plus item offset; the result is also
    /// multiplied by the matching scaleList entry.
    /// </summary>
    public AnimationCurve scaleCurve;
    /// <summary>
    /// Normalised horizontal position; it is multiplied by totalHorizontalWidth, then
    /// xPositionOffSetValue is added.
    /// </summary>
    public AnimationCurve xCurve;
    /// <summary>
    /// Vertical curve; it is multiplied by HorizontalHegiht, then yFixedPositionValue is added.
    /// </summary>
    public AnimationCurve yCurve;

    /// <summary>
    /// The default peaks at 1 for the item at the center (parameter 0.5) and falls to 0 at both
    /// ends.
    /// </summary>
    public AnimationCurve depthCurve = new AnimationCurve(
        new Keyframe(0, 0),
        new Keyframe(0.5f, 1f),
        new Keyframe(1, 0)   
      );

    public float cellWidth = 10f;
    /// <summary>
    /// Recomputed in Start as cellWidth times the item count, so the inspector value here is
    /// overwritten.
    /// </summary>
    private float totalHorizontalWidth = 500f;

    public float yFixedPositionValue = 46f;
    public float xPositionOffSetValue = 46f;
    public float lerpDuration = 0.2f;
    public bool enableLerpTween = true;
    /// <summary>
    /// Cleared when a tweened move starts and set again when the tween completes, so clicks and
    /// selections made mid-tween are ignored.
    /// </summary>
    private bool canChangeItem = true;
    /// <summary>
    /// Gap in curve parameter between neighbouring items, 1/itemCount rounded to four decimals; 5
    /// items give 0.2 and 3 items give 0.3333.
    /// </summary>
    private float dFactor = 0.05f;

    /// <summary>
    /// Start value of the current lerp; also holds the last value applied immediately.
    /// </summary>
    private float originHorizontalValue = 0.1f;
    /// <summary>
    /// The scroll value that the curves are evaluated against. It is not clamped to 0..1 and can
    /// drift past either end while dragging.
    /// </summary>
    public float curHorizontalValue = 0.5f;
    [Tooltip("The Start center index")]
    public int startCenterIndex = 0;
    /// <summary>
    /// Multiplier for yCurve output.
    /// </summary>
    public int HorizontalHegiht = 0;
    private float mCurrentDuration = 0f;
    /// <summary>
    /// Passed to every item together with the evaluated depth curve value.
    /// </summary>
    private int depthFactor = 5;

    /// <summary>
    /// Per-slot scale multipliers filled by scaleRate and indexed by the item's array position.
    /// </summary>
    private int[] scaleList = new int[3];
    
    
    /// <summary>
    /// Middle index in the child array; for an even count it takes the lower middle, so 4 items
    /// give 1.
    /// </summary>
    private int mCenterIndex = 0;
    /// <summary>
    /// The same items, reordered by local x in SortEnhanceItem so that RealIndex reflects on-screen
    /// order.
    /// </summary>
    List<CEnhanceItem> listSortedItems = new List<CEnhanceItem>();
    private CEnhanceItem curCenterItem;
    private CEnhanceItem preCenterItem;
    [Tooltip("Camera for drag ray cast")]
    public Camera sourceCamera;
    /// <summary>
    /// Drag sensitivity: the scroll value changes by delta.x times this.
    /// </summary>
    public float factor = 0.001f;
    private CEnhanceScrollViewDragController dragController;
    private CMyNGUIEnhanceItem[] listEnhanceItems;

    
    /// <summary>
    /// Turns drag scrolling on or off. The controller component is added once and reused. Enabling
    /// needs sourceCamera, and ray casts are limited to the "Back2d" layer.
    /// </summary>
    public void EnableDrag(bool isEnabled)
    {
        if (isEnabled)
        {
            if (sourceCamera == null)
            {
                UnityEngine.Debug.LogError("## Source Camera for drag scroll view is null ##");
                return;
            }
            if (dragController == null)
            {
                dragController = this.gameObject.AddComponent<CEnhanceScrollViewDragController>();
            }
            dragController.enabled = true;
            dragController.SetTargetCameraAndMask(sourceCamera, 1 << LayerMask.NameToLayer("Back2d"));
        }
        else
        {
            if (dragController != null)
                dragController.enabled = false;
        }
    }
    private static CEnhanceScrollView instance;
    /// <summary>
    /// Points to the most recent instance that ran Awake.
    /// </summary>
    public static CEnhanceScrollView GetInstance { get { return instance; } }

    /// <summary>
    /// Sets the three scale multipliers. It must be called before Start, because Start reads them
    /// for the initial scale.
    /// </summary>
    public void scaleRate( int pS1, int pS2, int pS3 )
    {
        scaleList[0] = pS1;
        scaleList[ 1 ] = pS2;
        scaleList[2] = pS3;
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // Array order fixes CurveOffSetIndex and the button wrap order.
        listEnhanceItems = this.transform.GetComponentsInChildren<CMyNGUIEnhanceItem>();
        sourceCamera = CCameraControl.GetInstance().uiCamera;
        canChangeItem = true;
        int realItemCount = listEnhanceItems.Length;
        // The round trip through 10000 keeps four decimal places of 1/count.
        dFactor = Mathf.RoundToInt( (1.0f / realItemCount) * 10000 ) * 0.0001f;
       
        mCenterIndex = realItemCount / 2; 
        if (realItemCount % 2 == 0 )
        {
            mCenterIndex = realItemCount / 2-1;
        }
        int curIndex = 0;
        listSortedItems.Clear();
        // Walks the items backwards, so the last child gets the largest offset. With 5 items and
        // center 2, children 4..0 get offsets 0.4, 0.2, 0, -0.2, -0.4.
        for (int i = realItemCount - 1; i >= 0; i--)
        {
            listEnhanceItems[i].CurveOffSetIndex = i;
            listEnhanceItems[i].CenterOffSet = dFactor * (mCenterIndex - curIndex);
            listEnhanceItems[i].SetSelectState(false);
            listEnhanceItems[i].OnUpdateScale( scaleList[ i ]);
            listSortedItems.Add(listEnhanceItems[i]);
            GameObject tempItemObj = listEnhanceItems[i].gameObject;
            CDragEnhanceView dragScript = tempItemObj.GetComponent<CDragEnhanceView>();
            if (dragScript != null)
            {
                dragScript.SetScrollView(this);
            }
            curIndex++;
        }
        // An out-of-range start index falls back to the middle item instead of throwing.
        if (startCenterIndex < 0 || startCenterIndex >= realItemCount)
        {
            Debug.LogError("## startCenterIndex < 0 || startCenterIndex >= listEnhanceItems.Count  out of index ##");
            startCenterIndex = mCenterIndex;
        }
        totalHorizontalWidth = cellWidth * realItemCount;
        curCenterItem = listEnhanceItems[startCenterIndex];
        // Choosing 0.5 minus the item's offset makes that item evaluate the curves at exactly 0.5,
        // the center.
        curHorizontalValue = 0.5f - curCenterItem.CenterOffSet;
        // Applies the layout at once, with no tween, and marks the start item selected.
        LerpTweenToTarget(0, curHorizontalValue);
        EnableDrag(true);
    }
    /// <summary>
    /// Use this function to tween between original value to target value
    /// this function will cause the Mono Update function to Tween the scroll view
    /// </summary>
    private void LerpTweenToTarget(float originValue, float targetValue ,bool needTween = false)
    {
        
        if (needTween == false)
        {
            SortEnhanceItem();
            originHorizontalValue = targetValue;
            UpdateEnhanceScrollView(targetValue);
            OnTweenOver();
        }
        else
        {
            originHorizontalValue = originValue;
            curHorizontalValue = targetValue;
            mCurrentDuration = 0f;
        }
        enableLerpTween = needTween;

    }

    public void DisableLerpTween()
    {
        enableLerpTween = false;
    }

    /// <summary>
    /// Main update function for Enhanced ScrollView
    /// </summary>
    /// <param name="fValue">f value.(0~1) </param>
    public void UpdateEnhanceScrollView(float fValue)
    {
        for (int i = 0; i < listEnhanceItems.Length; i++)
        {
            CEnhanceItem item = listEnhanceItems[i];
            float xPos = GetXPosValue(fValue, item.CenterOffSet) + xPositionOffSetValue;
            float scale = GetScaleValue(fValue, item.CenterOffSet);
            // This local shadows the depthFactor field. The field value goes to the item as a
            // separate argument.
            float depthFactor = depthCurve.Evaluate(fValue + item.CenterOffSet);
            float yPos = GetYPosValue(fValue, item.CenterOffSet) + yFixedPositionValue;
            item.UpdateScrollViewItems(xPos, depthFactor, this.depthFactor, listEnhanceItems.Length, yPos, scale * scaleList[ i ]);
        }
    }

     void Update()
    {
        if (enableLerpTween == true)
        {
            TweenViewToTarget();
        }
    }

    /// <summary>
    /// Advances the lerp by one frame, clamping elapsed time so the final frame lands exactly on
    /// the target. At the end it unlocks selection, stops the tween, swaps selection state and
    /// notifies the new center item.
    /// </summary>
    private void TweenViewToTarget()
    {
        
        mCurrentDuration += Time.deltaTime;
        if (mCurrentDuration > lerpDuration)
        {
            mCurrentDuration = lerpDuration;
        }
        float percentage = mCurrentDuration / lerpDuration;
        
        float value = Mathf.Lerp(originHorizontalValue, curHorizontalValue, percentage);
        UpdateEnhanceScrollView(value);
        if (mCurrentDuration >= lerpDuration )
        {
            canChangeItem = true;
            enableLerpTween = false;
            OnTweenOver();

            curCenterItem.OnDragEnd();
        }
    }

    private void OnTweenOver()
    {
        if (preCenterItem != null)
        {
            preCenterItem.SetSelectState(false);
        }
        if (curCenterItem != null)
        {
            curCenterItem.SetSelectState(true);
        }
    }

    private float GetScaleValue(float sliderValue, float added)
    {
        float value = scaleCurve.Evaluate(sliderValue + added);
        return value;
    }

    private float GetXPosValue(float sliderValue, float added)
    {
        float value = xCurve.Evaluate(sliderValue + added) * totalHorizontalWidth;
        return value;
    }

    private float GetYPosValue(float sliderValue, float added )
    {

        float value =  yCurve.Evaluate( sliderValue + added ) * HorizontalHegiht;
        return value;
    }

    /// <summary>
    /// Counts how many on-screen slots separate the two items, after refreshing RealIndex from
    /// current x positions.
    /// </summary>
    private int GetMoveCurveFactorCount(CEnhanceItem preCenterItem, CEnhanceItem newCenterItem)
    {
        SortEnhanceItem();
        int realIndexOffset = Mathf.Abs(newCenterItem.RealIndex) - Mathf.Abs(preCenterItem.RealIndex);

        return Mathf.Abs(realIndexOffset);
    }
    /// <summary>
    /// Sort EnhanceItem by local x position
    /// </summary>
    public static int SortPosition(CEnhanceItem a, CEnhanceItem b)
    {
        return a.transform.localPosition.x.CompareTo(b.transform.localPosition.x);
    }

    private void SortEnhanceItem()
    {
        // Sorts ascending by local x, so RealIndex 0 is the leftmost item.
        listSortedItems.Sort(SortPosition);
        for (int i = listSortedItems.Count - 1; i >= 0; i--)
        {
            listSortedItems[i].RealIndex = i;
        }
    }

    /// <summary>
    /// Starts a tween that brings selectItem to the center. Direction comes from which side of the
    /// center x the item is on, and distance is its slot gap times dFactor. Example with 5 items:
    /// an item two slots right gives -0.4, so the value goes from 0.5 to 0.1 and that item (offset
    /// 0.4) evaluates at 0.5.
    /// </summary>
    public void SetHorizontalTargetItemIndex(CEnhanceItem selectItem)
    {
        if (canChangeItem == false)
        {
            return;
        }
        if (curCenterItem == selectItem)
        {
            return;
        }
        canChangeItem = false;
        preCenterItem = curCenterItem;
        curCenterItem = selectItem;
        // The x position produced for curve parameter 0.5, which is where the centered item sits.
        float centerXPos = xCurve.Evaluate(0.5f) * totalHorizontalWidth + xPositionOffSetValue;
        bool isNegative = false;
        if (selectItem.transform.localPosition.x > centerXPos)
        {
            isNegative = true;
        }
        int moveLevel = GetMoveCurveFactorCount(preCenterItem, selectItem);

        float moveValue = 0;
        if (isNegative)
        {
            moveValue = -dFactor * moveLevel;
        }
        else
        {
            moveValue = dFactor * moveLevel;
        }
        float originValue = curHorizontalValue;
        LerpTweenToTarget(originValue, curHorizontalValue + moveValue, true);
    }

    /// <summary>
    /// Moves to the next item in child-array order, wrapping from the last back to index 0.
    /// </summary>
    public void OnBtnRightClick()
    {
        if (canChangeItem == false)
        {
            return;
        }
        int targetIndex = curCenterItem.CurveOffSetIndex + 1;

        if (targetIndex > listEnhanceItems.Length-1)
        {
            targetIndex = 0;
        }
        SetHorizontalTargetItemIndex(listEnhanceItems[targetIndex]);
    }

    /// <summary>
    /// Moves to the previous item, wrapping from index 0 to the last one.
    /// </summary>
    public void OnBtnLeftClick()
    {
        if (canChangeItem == false)
        {
            return;
        }
        int targetIndex = curCenterItem.CurveOffSetIndex - 1;
        if (targetIndex < 0)
        {
            targetIndex = listEnhanceItems.Length - 1;
        }
       
        SetHorizontalTargetItemIndex(listEnhanceItems[targetIndex]);
    }

    /// <summary>
    /// Targets the first child, then steps the tween once right away instead of waiting for the
    /// next Update.
    /// </summary>
    public void OnRest()
    {
        if (canChangeItem == false)
        {
            return;
        }
        if (listEnhanceItems != null)
        {
            SetHorizontalTargetItemIndex(listEnhanceItems[0]);
            TweenViewToTarget();
        }
    }

   

    
    /// <summary>
    /// On the Dragable View move
    /// </summary>
    /// <param name="delta">Delta.</param>
    public void OnDragEnhanceViewMove( Vector2 delta)
    {
        if (Mathf.Abs(delta.x) > 0.0f )
        {
            curHorizontalValue += delta.x*factor;
            LerpTweenToTarget(0, curHorizontalValue);
        }
    }

    /// <summary>
    /// Snaps to the item whose offset best matches the fractional part of the scroll value, then
    /// tweens there. The integer part is kept. Example: value 0.63 with offsets -0.4..0.4 compares
    /// 0.63 against 0.9, 0.7, 0.5, 0.3, 0.1 and picks 0.7 (offset -0.2). The target is 0 + 0.7, and
    /// that item lands at 0.5.
    /// </summary>
    public void OnDragEnhanceViewEnd()
    {
        int moveTargetIndex = 0;
        // The int cast truncates toward zero, so for negative values this fraction is negative
        // too.
        float subValue = curHorizontalValue - (int)curHorizontalValue ;
        
        float minValue = float.MaxValue;

        //We have two choice, here we go
        float tempTargetValue = 0.5f * (curHorizontalValue < 0 ? -1 : 1 );
        //the 1 lock choice
        for (int i = 0; i < listEnhanceItems.Length; i++)
        {
            float tempMinValue = Mathf.Abs(Mathf.Abs(subValue) - Mathf.Abs(tempTargetValue - listEnhanceItems[i].CenterOffSet));
            if (tempMinValue < minValue)
            {
                moveTargetIndex = i;
                minValue = tempMinValue;
            }
        }
        originHorizontalValue = curHorizontalValue;
        float newhorizontalValue = (int)curHorizontalValue + (tempTargetValue - listEnhanceItems[moveTargetIndex].CenterOffSet);
        
        preCenterItem = curCenterItem;
        curCenterItem = listEnhanceItems[moveTargetIndex];
        
       

        LerpTweenToTarget( originHorizontalValue , newhorizontalValue, true);
        // Set after starting the tween so selections stay blocked until TweenViewToTarget
        // finishes.
        canChangeItem = false;

    }
}

/*
 * Static helpers that read Unity's touch and keyboard state for the current frame and turn it into
 * taps, double taps, clamped swipe speeds and a two-finger drag value. All state lives in static
 * fields shared by every caller. TouchInputDown stores the start position that TouchDownPosition
 * reads, and both double-tap checks share one timer and flag. The double-tap checks add
 * Time.deltaTime on each call, so they expect one call per frame.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CInputMotion
{
    public static float deadZoom = 0.1f;

    public static Vector2 pos_screenTouch = Vector2.zero;
    /// <summary>
    /// Divisor that turns a per-frame finger movement in pixels into a speed for TouchDeltaUpDown
    /// and TouchDeltaLeftRight.
    /// </summary>
    public static float touchDeltaZoom = 20f;
    /// <summary>
    /// Window in seconds, counted from the first tap, within which a second tap counts as a double
    /// tap.
    /// </summary>
    private static float deadzoom_double_buffer = 0.3f;
    private static float time_buffer = 0f;
    private static bool ifClicked = false;
    private static int click_time = 0;

    public static float MoveDelta_touch
    {
        get
        {
            return GetMovDelta();
        }
    }

    /// <summary>
    /// Only a single touch is read; with two or more fingers the result is 0. A y movement of 10
    /// pixels gives 10 / 20 = 0.5, and 30 pixels gives 1.5, which is clamped to 1.
    /// </summary>
    public static float TouchDeltaUpDown()//穿岛也要用到 左右→上下
    {
        if (UnityEngine.Input.touchCount == 1)
        {
            //手指y方向移动距离/触屏灵敏度系数，得到y方向速度
            float zoom = UnityEngine.Input.touches[0].deltaPosition.y / touchDeltaZoom;
            if (zoom > 1f)
            {
                return 1f;
            }
            if (zoom < -1f)
            {
                return -1f;
            }
            return zoom;
        }
        return 0f;
    }

    /// <summary>
    /// Same single-touch rule and clamping as TouchDeltaUpDown, applied to the x movement.
    /// </summary>
    public static float TouchDeltaLeftRight()
    {
        if (UnityEngine.Input.touchCount == 1)
        {
            //手指x方向移动距离/触屏灵敏度系数，得到x方向速度
            float zoom = UnityEngine.Input.touches[0].deltaPosition.x / touchDeltaZoom;
            if (zoom > 1f)
            {
                return 1f;
            }
            if (zoom < -1f)
            {
                return -1f;
            }
            return zoom;
        }
        return 0f;
    }

    //触碰屏幕反馈
    public static bool TouchInput()
    {
        if (UnityEngine.Input.touchCount > 0)
            return true;
        return false;
    }

    /// <summary>
    /// _index is not used. Each tap raises click_time, and later taps do not restart the timer
    /// started by the first tap. A tap at 0 s and another at 0.2 s return true on the second tap's
    /// frame and clear the state. If no second tap arrives, the count is dropped once more than 0.3
    /// s have accumulated.
    /// </summary>
    public static bool DeviceInputDoubleDown(int _index)
    {
        if (DeviceInputDown(_index))
        {
            click_time++;
            ifClicked = true;
        }
        if (ifClicked)
        {
            time_buffer += UnityEngine.Time.deltaTime;
            if (time_buffer > deadzoom_double_buffer)
            {
                time_buffer = 0;
                click_time = 0;
                ifClicked = false;
                return false;
            }
        }
        if (click_time > 1)
        {
            time_buffer = 0;
            click_time = 0;
            ifClicked = false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shares ifClicked and time_buffer with DeviceInputDoubleDown, so calling both in one game
    /// mixes their state. A second touch start within 0.3 seconds of the first returns true.
    /// </summary>
    public static bool TouchInputDoubleDown()
    {
        if (TouchInputDown() && !ifClicked)
        {
            ifClicked = true;
            return false;
        }
        if (ifClicked)
        {
            time_buffer += UnityEngine.Time.deltaTime;
            if (time_buffer > deadzoom_double_buffer)
            {
                time_buffer = 0;
                ifClicked = false;
                return false;
            }
            if (TouchInputDown())
            {
                time_buffer = 0;
                ifClicked = false;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A frame with two or more touches never counts as a touch start, even if one of them has just
    /// begun. Only a true result updates pos_screenTouch.
    /// </summary>
    public static bool TouchInputDown()
    {
        if (UnityEngine.Input.touchCount == 1)
        {
            if (UnityEngine.Input.touches[0].phase == TouchPhase.Began)
            {
                pos_screenTouch = UnityEngine.Input.touches[0].position;
                return true;
            }
            else if (UnityEngine.Input.touches[0].phase == TouchPhase.Ended)
                return false;
        }
        return false;
    }

    public static Vector3 TouchDownPosition
    {
        get
        {
            return new Vector3(pos_screenTouch.x, pos_screenTouch.y, 0);
        }
    }
    /// <summary>
    /// Unlike DevicePosition, which needs exactly one touch, this returns the first finger's
    /// position whenever any finger is down.
    /// </summary>
    public static Vector3 TouchPosition0
    {
        get
        {
            if (UnityEngine.Input.touchCount > 0)
            {
                return UnityEngine.Input.touches[0].position;
            }
            else
                return Vector3.zero;
        }
    }
    public static bool DeviceInputUp(int index)
    {
        if (UnityEngine.Input.touchCount == 1)
        {
            if (UnityEngine.Input.touches[0].phase == TouchPhase.Ended)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Besides reporting the start, this call overwrites the shared pos_screenTouch through
    /// TouchInputDown.
    /// </summary>
    public static bool DeviceInputDown(int index)
    {
        return TouchInputDown();
    }

    public static Vector3 DeviceDeltaPosition()
    {
        if (UnityEngine.Input.touchCount == 1)
            return UnityEngine.Input.touches[0].deltaPosition;

        return Vector3.zero;
    }

    public static Vector3 DevicePosition
    {
        get
        {
            if (UnityEngine.Input.touchCount == 1)
                return UnityEngine.Input.touches[0].position;
            return Vector3.zero;
        }
    }

    public static Vector3 DeviceInputPosition
    {
        get
        {
            return TouchPosition0;
        }
    }

    /// <summary>
    /// Only the first two touches are read. The x part comes from whichever finger lies further
    /// right, and the y part from whichever lies higher. Example: finger 0 at (100, 200) moving (5,
    /// -3) and finger 1 at (300, 150) moving (-4, 2). Since 100 is not greater than 300, zoom = -4;
    /// since 200 &gt; 150, -3 is added, giving -7.
    /// </summary>
    public static float GetMovDelta()
    {
        float zoom = 0;
        //方案1.0: 根据起始两个手指所处位置，来确定哪个手指的移动影响缩放的大小
        //手指1是X轴数值更小的（左边），可以说是前进方向的手指，也是影响更大的手指
        //手指2是X轴数值更大的（右边），影响比前进方向的手指影响更小
        if (UnityEngine.Input.touchCount > 1)
        {
            Vector2 touchPosFinger1;
            touchPosFinger1 = new Vector2();
            Vector2 touchPosFinger2;
            touchPosFinger2 = new Vector2();
            Vector2 touchMoveFinger1;
            touchMoveFinger1 = new Vector2(); //X:左上，右下  Y:左下，右上
            Vector2 touchMoveFinger2;
            touchMoveFinger2 = new Vector2();
            for (int i = 0; i < 2; i++)
            {
                Touch _touch = UnityEngine.Input.touches[i];
                // If finger 0 has ended, nothing is computed; if finger 1 has ended, the value
                // stays 0.
                if (_touch.phase == TouchPhase.Ended)
                {
                    break;
                }
                //检测有手指在移动中发生缩放
                if (_touch.phase == TouchPhase.Moved)
                {
                    // When finger 0 is not in the Moved phase, its position and movement stay
                    // zero, so the comparisons below are made against (0, 0).
                    if (i == 0)
                    {
                        touchPosFinger1 = _touch.position;
                        touchMoveFinger1 = _touch.deltaPosition;
                    }
                    else
                    {
                        touchPosFinger2 = _touch.position;
                        touchMoveFinger2 = _touch.deltaPosition;
                        if (touchPosFinger1.x > touchPosFinger2.x)
                        {
                            zoom = touchMoveFinger1.x;
                        }
                        else
                        {
                            zoom = touchMoveFinger2.x;
                        }
                        if (touchPosFinger1.y > touchPosFinger2.y)
                        {
                            zoom += touchMoveFinger1.y;
                        }
                        else
                        {
                            zoom += touchMoveFinger2.y;
                        }
                    }
                }
            }

        }
        return zoom;
    }

    public static float DeviceGetAxisVertical
    {
        get
        {
            return UnityEngine.Input.GetAxis("Mouse X");
        }
    }

    public static float DeviceGetAxisHorizontal
    {
        get
        {
            return UnityEngine.Input.GetAxis("Mouse Y");
        }
    }

    /// <summary>
    /// PC Key
    /// </summary>
    public static bool DeviceKeyInputUp
    {
        get
        {
            return UnityEngine.Input.GetKeyDown(KeyCode.W) || UnityEngine.Input.GetKeyDown(KeyCode.UpArrow);
        }
    }
    public static bool DeviceKeyInputDown
    {
        get
        {
            return UnityEngine.Input.GetKeyDown(KeyCode.S) || UnityEngine.Input.GetKeyDown(KeyCode.DownArrow);
        }
    }
    public static bool DeviceKeyInputLeft
    {
        get
        {
            return UnityEngine.Input.GetKeyDown(KeyCode.A) || UnityEngine.Input.GetKeyDown(KeyCode.LeftArrow);
        }
    }
    public static bool DeviceKeyInputRight
    {
        get
        {
            return UnityEngine.Input.GetKeyDown(KeyCode.D) || UnityEngine.Input.GetKeyDown(KeyCode.RightArrow);
        }
    }
	
}

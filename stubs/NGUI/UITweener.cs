// Stand-in for the NGUI library: tweens that move a value from `from` to `to` over frames with Time.deltaTime.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public Method method;
	public Style style;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	bool mStarted;
	float mFactor, mDir = 1f, mWait;

	void Update()
	{
		// Time.deltaTime follows Time.timeScale, so a paused or slowed game stops or slows these
		// tweens; NGUI tweens ignore the time scale by default.
		float dt = Time.deltaTime;
		if (!mStarted) { mStarted = true; mWait = delay; }
		if (mWait > 0f) { mWait -= dt; return; }
		mFactor += (duration > 0f ? dt / duration : 1f) * mDir;
		if (style == Style.Loop) mFactor -= Mathf.Floor(mFactor);
		else if (style == Style.PingPong && (mFactor > 1f || mFactor < 0f))
		{
			mFactor = mFactor > 1f ? 2f - mFactor : -mFactor;
			mDir = -mDir;
		}
		if (style == Style.Once && (mDir > 0f ? mFactor >= 1f : mFactor <= 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
		else Sample(mFactor, false);
	}

	void Sample(float factor, bool isFinished)
	{
		float v = Mathf.Clamp01(factor);
		// These ease curves are quadratic and smoothstep forms, while NGUI builds EaseIn, EaseOut
		// and EaseInOut from sines, so values midway differ.
		if (method == Method.EaseIn) v = v * v;
		else if (method == Method.EaseOut) v = v * (2f - v);
		else if (method == Method.EaseInOut) v = v * v * (3f - 2f * v);
		else if (method == Method.BounceIn) v = 1f - Bounce(1f - v);
		else if (method == Method.BounceOut) v = Bounce(v);
		OnUpdate(v, isFinished);
	}

	static float Bounce(float t)
	{
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void PlayForward()
	{
		mDir = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		mDir = -1f;
		enabled = true;
	}

	// Back to the start of the current direction; the delay counts again.
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mDir < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	public void AddOnFinished(EventDelegate.Callback del)
	{
		EventDelegate.Add(onFinished, del);
	}

	/// <summary>
	/// A zero or negative duration reaches the target only on the next Update, after the delay;
	/// NGUI's Begin methods sample the end value at once.
	/// </summary>
	protected static T BeginTween<T>(GameObject go, float duration) where T : UITweener
	{
		T c = go.GetComponent<T>();
		if (c == null) c = go.AddComponent<T>();
		c.mStarted = false;
		c.mFactor = 0f;
		c.mDir = 1f;
		c.duration = duration;
		c.style = Style.Once;
		c.enabled = true;
		return c;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f, bool isFinished)
	{
		transform.localPosition = from + (to - from) * f;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition c = BeginTween<TweenPosition>(go, duration);
		c.from = go.transform.localPosition;
		c.to = pos;
		return c;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float f, bool isFinished)
	{
		transform.localScale = from + (to - from) * f;
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale c = BeginTween<TweenScale>(go, duration);
		c.from = go.transform.localScale;
		c.to = scale;
		return c;
	}
}

// Angles (Euler, degrees) are tweened one by one.
public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f, bool isFinished)
	{
		transform.localEulerAngles = from + (to - from) * f;
	}

	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
	{
		TweenRotation c = BeginTween<TweenRotation>(go, duration);
		c.from = go.transform.localEulerAngles;
		c.to = rot.eulerAngles;
		return c;
	}
}

// Fades the widget or panel on its object.
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float f, bool isFinished)
	{
		UIRect r = GetComponent<UIRect>();
		if (r != null) r.alpha = from + (to - from) * f;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha c = BeginTween<TweenAlpha>(go, duration);
		UIRect r = go.GetComponent<UIRect>();
		c.from = r != null ? r.alpha : 1f;
		c.to = alpha;
		return c;
	}
}

// Fills the slider on its object as the tween runs.
public class TweenSlider : UITweener
{
	protected override void OnUpdate(float f, bool isFinished)
	{
		UIProgressBar s = GetComponent<UIProgressBar>();
		if (s != null) s.value = f;
	}
}

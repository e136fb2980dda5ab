using UnityEngine;

/// <summary>
/// 特效轨道基类: Play 后延迟 m_delay 秒开始(OnEffectPlay), 每帧 OnUpdate(DurationRate 0..1),
/// m_duration 秒后结束(OnEffectEnd). m_duration 不大于0时一直播放, 直到 IsPlay 被置为 false 或 Stop
/// </summary>
public abstract class CEBase : MonoBehaviour
{
	public float m_delay = 0.0f;
	public float m_duration = 0.0f;

	protected GameObject m_go;
	protected bool m_isStart = false;
	protected bool m_isPlay = false;

	private float m_time = 0.0f;

	protected bool IsPlay
	{
		get { return m_isPlay; }
		set { m_isPlay = value; }
	}

	/// <summary>
	/// 开始后经过的时间占 m_duration 的比例
	/// </summary>
	protected float DurationRate
	{
		get { return m_duration > 0.0f ? Mathf.Clamp01((m_time - m_delay) / m_duration) : 1.0f; }
	}

	void Awake()
	{
		m_go = gameObject;
	}

	public void Play()
	{
		m_time = 0.0f;
		m_isStart = false;
		m_isPlay = true;
	}

	/// <summary>
	/// 强行中止
	/// </summary>
	public virtual void Stop()
	{
		bool started = m_isStart && m_isPlay;
		m_isStart = true;
		m_isPlay = false;
		if (started)
		{
			OnEffectEnd();
		}
	}

	protected virtual void OnEffectPlay() { }

	protected virtual void OnUpdate() { }

	protected virtual void OnEffectEnd() { }

	void Update()
	{
		if (!m_isPlay)
		{
			return;
		}
		// 不受 Time.timeScale 影响, CETimeScale 把时间缩放到0时也能走完
		m_time += Time.unscaledDeltaTime;
		if (m_time < m_delay)
		{
			return;
		}
		if (!m_isStart)
		{
			m_isStart = true;
			OnEffectPlay();
		}
		OnUpdate();
		if (m_isPlay && m_duration > 0.0f && DurationRate >= 1.0f)
		{
			m_isPlay = false;
			OnEffectEnd();
		}
	}
}

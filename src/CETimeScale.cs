using UnityEngine;

/// <summary>
/// 设置时间缩放
/// </summary>
public class CETimeScale : CEBase
{
    public AnimationCurve m_scaleCure = AnimationCurve.Linear(0.0f, 1.0f, 1.0f, 1.0f);

    /// <summary>
    /// 每帧更新
    /// </summary>
    override protected void OnUpdate()
    {
        // Time.timeScale is global. The default curve holds it at 1.
        Time.timeScale = m_scaleCure.Evaluate(DurationRate);
    }

    override public void Stop()
    {
        // Stopped while running: the global time scale goes back to 1.
        if (m_isStart && m_isPlay) Time.timeScale = 1.0f;
        base.Stop();
    }
}

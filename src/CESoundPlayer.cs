/*
 * Plays the sound named m_name through CSoundsManager when the effect plays and stops it when the
 * effect ends; an empty name does nothing.
 */
using UnityEngine;

/// <summary>
/// 声音播放其 CE
/// </summary>
public class CESoundPlayer : CEBase
{
    public string m_name = string.Empty;

    override protected void OnEffectPlay()
    {
        if (!string.IsNullOrEmpty(m_name))
        {
            CSoundsManager.getInstance().playSound(m_name);
        }
    }

    override protected void OnEffectEnd()
    {
        if (!string.IsNullOrEmpty(m_name))
        {
            CSoundsManager.getInstance().stopSound(m_name);
        }
    }

    /// <summary>
    /// 强行中止
    /// </summary>
    override public void Stop()
    {
        // Stop only sets the base flags and calls no stopSound.
        m_isStart = true;
        m_isPlay = false;
    }
}

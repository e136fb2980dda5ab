/*
 * Counts a UILabel's number from baseValue up to a target over duartion seconds while playing,
 * with prefix and suffix around it. PlayTween picks the target, and LateUpdate then steps
 * TweenLabel each frame. Once the time runs out, the last frame writes the exact target and stops.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CLabelTween : MonoBehaviour
{
    public float baseValue = 0;
    public string targetValueStr = string.Empty;
    public float targetValue = 1;
    public float duartion = 1;

    public string prefix = string.Empty;
    public string suffix = string.Empty;

    public UILabel m_label;

    bool m_isPlaying = false;
    private float m_count = 0;
    private float m_value = 0;
    private void Awake()
    {
        if (m_label == null)
        {
            m_label = GetComponent<UILabel>();
        }
    }

    private void LateUpdate()
    {
        if (m_isPlaying)
        {
            TweenLabel();
        }
    }

    void TweenLabel()
    {
        if (m_count < duartion)
        {
            float percent = m_count / duartion;
            // The linear interpolation is floored, then formatted with two decimals and cut at the
            // dot to keep only the integer part. For example, base 0, target 100, duration 2 and
            // m_count 0.5 give 25.
            string valueStr = Mathf.Floor((m_value - baseValue) * percent + baseValue).ToString("f", System.Globalization.CultureInfo.InvariantCulture).Split('.')[0];
            m_label.text = prefix + valueStr + suffix;
            m_count += Time.deltaTime;
        }
        else
        {
            m_label.text = prefix + m_value.ToString("f", System.Globalization.CultureInfo.InvariantCulture).Split('.')[0] +suffix;
            StopTween();
        }
    }

    [ContextMenu("PlayTween")]
    public void PlayTween()
    {
        m_count = 0;
        // A non-empty string overrides targetValue, and float.Parse throws on text that is not an
        // invariant-culture number.
        if (targetValueStr != string.Empty)
        {
            m_value = float.Parse(targetValueStr, System.Globalization.CultureInfo.InvariantCulture);
        }
        else {
            m_value = targetValue;
        }
        m_isPlaying = true;
    }

    public void StopTween()
    {
        m_isPlaying = false;
        m_count = 0;
    }
}

/*
 * Scales this object's localScale from m_from to m_to along m_scaleCure at the base DurationRate,
 * setting m_from at play.
 */
using UnityEngine;

/// <summary>
/// 空间变换的 CE 组件
/// </summary>
public class CETramsScale : CEBase
{
    public AnimationCurve m_scaleCure = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
    public Vector3 m_from = Vector3.zero;
    public Vector3 m_to = Vector3.zero;

    private Transform m_transform;
    private Vector3 m_scale = Vector3.zero;
    private float m_cureFactor;

    void Start()
    {
        m_scale = Vector3.zero;
        m_go = gameObject;
        m_transform = m_go.transform;
    }

    /// <summary>
    /// 播放
    /// </summary>
    override protected void OnEffectPlay()
    {
        m_cureFactor = 0.0f;

        m_scale = m_from;

        m_transform.localScale = m_scale;
    }

    /// <summary>
    /// 每帧更新
    /// </summary>
    override protected void OnUpdate()
    {
        m_cureFactor = m_scaleCure.Evaluate(DurationRate);

        // Unclamped blend: a curve value of 1.5 from (1,1,1) to (2,2,2) gives (2.5,2.5,2.5). Both
        // ends default to zero.
        m_scale = m_cureFactor * m_to + (1.0f - m_cureFactor) * m_from;

        m_transform.localScale = m_scale;
    }
}

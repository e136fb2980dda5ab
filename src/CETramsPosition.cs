/*
 * Moves this object from m_from to m_to along m_positionCure, in world or local space. Enabling
 * the object calls Play. Disabling puts the transform back at m_from, so a re-enable starts from
 * there.
 */
using UnityEngine;

/// <summary>
/// 空间变换的 CE 组件
/// </summary>
public class CETramsPosition : CEBase
{
    public AnimationCurve m_positionCure = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
    public Vector3 m_from = Vector3.zero;
    public Vector3 m_to = Vector3.zero;
    public bool m_spaceWorld = true;

    private Transform m_transform;
    private Vector3 m_position = Vector3.zero;
    private float m_cureFactor;

    void Start()
    {
        m_position = Vector3.zero;
        m_go = gameObject;
        m_transform = m_go.transform;
    }

    /// <summary>
    /// 在对象失活的时候恢复状态
    /// </summary>
    void OnDisable()
    {
        // m_transform is set in Start, so a disable before Start has run leaves the transform as
        // it is.
        if (null == m_transform)
        {
            return;
        }

        m_cureFactor = 0.0f;

        m_position = m_from;

        if (m_spaceWorld)
        {
            m_transform.position = m_position;
        }
        else
        {
            m_transform.localPosition = m_position;
        }
    }

    void OnEnable()
    {
        Play();
    }

    /// <summary>
    /// 播放
    /// </summary>
    override protected void OnEffectPlay()
    {
        if (!m_go.activeSelf)
        {
            m_go.SetActive(true);
        }
    }

    /// <summary>
    /// 每帧更新
    /// </summary>
    override protected void OnUpdate()
    {
        m_cureFactor = m_positionCure.Evaluate(DurationRate);

        // Unclamped blend: factor 0.5 from (0,0,0) to (2,4,0) gives (1,2,0), and curve values
        // beyond 0..1 go past either end.
        m_position = m_cureFactor * m_to + (1.0f - m_cureFactor) * m_from;

        if (m_spaceWorld)
        {
            m_transform.position = m_position;
        }
        else
        {
            m_transform.localPosition = m_position;
        }
    }
}

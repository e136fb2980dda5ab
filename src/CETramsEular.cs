/*
 * Rotates this transform from m_from to m_to Euler angles, weighted each frame by m_eularCure at
 * the base DurationRate. m_spaceWorld picks world or local angles.
 */
using UnityEngine;

/// <summary>
/// 欧拉角变换的 CE 组件
/// </summary>
public class CETramsEular : CEBase
{
    public AnimationCurve m_eularCure = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
    public Vector3 m_from = Vector3.zero;
    public Vector3 m_to = Vector3.zero;
    public bool m_spaceWorld = true;

    private Transform m_transform;
    private Vector3 m_eular = Vector3.zero;
    private float m_cureFactor;

    void Start()
    {
        m_eular = Vector3.zero;
        m_transform = gameObject.transform;
    }

    override protected void OnEffectPlay()
    {
        m_cureFactor = 0.0f;
        
        // Applies m_from at once on play, before the first OnUpdate.
        m_eular = m_from;

        if (m_spaceWorld)
        {
            m_transform.eulerAngles = m_eular;
        }
        else
        {
            m_transform.localEulerAngles = m_eular;
        }
    }

    override protected void OnUpdate()
    {
        m_cureFactor = m_eularCure.Evaluate(DurationRate);

        // Each component is blended linearly: factor 0.25 from 0 to 90 gives 22.5. Angles are
        // blended as numbers, so 350 to 10 passes through 180.
        m_eular = m_cureFactor * m_to + (1.0f - m_cureFactor) * m_from;

        if (m_spaceWorld)
        {
            m_transform.eulerAngles = m_eular;
        }
        else
        {
            m_transform.localEulerAngles = m_eular;
        }
    }
}

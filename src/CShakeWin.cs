/*
 * Shakes the object's local position around the position captured in Start for duration seconds
 * once PlayShake is called. StopShake then restores that position and resets the timer.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CShakeWin : MonoBehaviour
{
    private bool m_isPlaying = false;

    private float[] m_offset = new float[6] { 1f, 0.5f, 0f, -0.5f, -1f, 0f };
    public float duration = 1f;
    public float range = 5f;
    private float m_curRunTime;
    private Transform m_transform;
    private Vector3 m_vec, m_vec_org;
    void Start()
    {
        m_vec = Vector3.zero;
        m_transform = transform;
        m_vec_org = m_transform.localPosition;
    }

    void LateUpdate()
    {
        if (m_isPlaying)
        {
            ShakeWin();
        }
    }

    [ContextMenu("Shake")]
    public void PlayShake()
    {
        // Calling this during a shake does not restart the timer.
        m_isPlaying = true;
    }

    void ShakeWin()
    {
        m_curRunTime += Time.deltaTime;
        if (m_curRunTime < duration)
        {
            // Each frame picks one of six factors and a random s between 0 and 1. x is factor
            // times range times s, and y is the same with its sign flipped when s is above 0.5.
            // For example, factor -0.5, range 5 and s 0.8 give x -2 and y +2 from the origin.
            int xRandomIndex = UnityEngine.Random.Range(0, 6);
            float xRandomScale = UnityEngine.Random.value;
            float yRnadomScale = 1;
            if (xRandomScale > 0.5)
            {
                yRnadomScale = -1;
            }
            float offsetScale = m_offset[xRandomIndex];
            m_vec.x = offsetScale * range * xRandomScale + m_vec_org.x;
            m_vec.y = offsetScale * range * yRnadomScale * xRandomScale + m_vec_org.y;
            m_transform.localPosition = m_vec;
        }
        else {
            StopShake();
        }
    }

    void StopShake()
    {
        m_isPlaying = false;
        m_curRunTime = 0f;
        m_transform.localPosition = m_vec_org;
    }
}

/*
 * Base component for a camera image effect. PlayEffect enables it and builds a material from the
 * shader named by m_shaderName. StopEffect disables it and destroys that material, so each play
 * gets a fresh material.
 */
using UnityEngine;

/// <summary>
/// 单个镜头特效基类
/// </summary>
public class CCamEffectBase: MonoBehaviour
{
    protected Shader m_shader;
    protected Material m_mat;
    protected bool m_isPlaying;
    protected bool m_isInit;
    protected string m_shaderName = string.Empty;

    [ContextMenu("Play")]
    public void PlayEffect()
    {
        if (m_isPlaying == false && SystemInfo.supportsImageEffects)
        {
            m_isPlaying = true;
            this.enabled = true;
            Init();
        }
    }

    protected virtual void Init()
    {
        if (m_isInit == false)
        {
            if (m_shader == null)
            {
                m_shader = Shader.Find(m_shaderName);
            }
            if (m_shader)
            {
                m_mat = new Material(m_shader);
            }
            else
            {
                // A missing shader ends the play at once and leaves m_isInit false, so the next
                // PlayEffect tries the shader lookup again.
                StopEffect();
                return;
            }
            m_isInit = true;
        }
    }

    [ContextMenu("Stop")]
    public void StopEffect()
    {
        // This guard also stops recursion, because setting enabled to false below triggers
        // OnDisable, which calls back into this method.
        if (m_isPlaying == false) return;
        m_isPlaying = false;
        m_isInit = false;
        this.enabled = false;
        if (m_mat) DestroyImmediate(m_mat);
    }

    void OnDisable()
    {
        StopEffect();
    }

    void OnDestroy()
    {
        StopEffect();
    }

    public Material mat
    {
        get { return m_mat; }
        set { m_mat = value; }
    }

    public bool isPlaying
    {
        get { return (bool)m_mat; }
    }

    public bool isInit
    {
        get { return m_isInit; }
    }
}

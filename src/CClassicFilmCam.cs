/*
 * Old-film camera effect. It sets its shader name before the base Init looks the shader up. While
 * playing, it passes each frame through that material with _LuminosityAmount set to 1.
 */
using UnityEngine;

/// <summary>
/// 老电影特效类
/// </summary>
[ExecuteInEditMode]
public class CClassicFilmCam : CCamEffectBase
{
    //特效相关参数
    string m_ShaderEfxName = "Game/ClassicFilmEffect";
    float m_grayScaleAmount = 1.0f;

    protected override void Init()
    {
        m_shaderName = m_ShaderEfxName;
        base.Init();
    }

    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (m_isPlaying)
        {
            m_mat.SetFloat("_LuminosityAmount", m_grayScaleAmount);
            Graphics.Blit(src, dest, m_mat);
        }
        else
        {
            Graphics.Blit(src, dest);
        }
    }
}

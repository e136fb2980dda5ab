/*
 * Runs timed camera image effects on the main camera. GetInstance adds one disabled manager to
 * that camera, and Play enables it. Play adds at most one effect per type, each wrapped with its
 * lifetime in milliseconds. Every LateUpdate ages the wrappers by the frame time and disposes of
 * the ones whose time is up. The manager disables itself once the list is empty, so the next Play
 * has to enable it again.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

internal class CamEffectWrap
{
    public int type;
    public int remainTime;
    public CCamEffectBase CamEffect;

    private int m_passTime;

    public CamEffectWrap(int pType, int pRemain, CCamEffectBase pCamEff)
    {
        type = pType;
        remainTime = pRemain;
        CamEffect = pCamEff;
    }

    public void Dispose()
    {
        type = 0;
        remainTime = 0;
        UnityEngine.Object.Destroy(CamEffect);
        CamEffect = null;
        m_passTime = 0;
    }

    /// <summary>
    /// Returns true once the accumulated milliseconds reach remainTime. At 60 fps each frame adds
    /// 16, so a 500 ms effect expires on frame 32.
    /// </summary>
    public bool AddTime(int pTime)
    {
        m_passTime += pTime;
        if (m_passTime < remainTime) return false;
        return true;
    }
}

/// <summary>
/// 镜头特效管理类
/// </summary>
[SLua.CustomLuaClass]
public class CCamEffectMgr : MonoBehaviour
{
    public static CCamEffectMgr GetInstance()
    {
        if (m_instance == null)
        {
            // CCameraControl must already exist with its main camera set, and effect components
            // are added to that same camera object.
            m_cam = CCameraControl.GetInstance().mainCamera.gameObject;
            m_instance = m_cam.AddComponent<CCamEffectMgr>();
            m_instance.enabled = false;
        }
        return m_instance;
    }

    public void Play(int pType, int pTime)
    {
        if (this.enabled == false)
        {
            Init();
        }
        InnerPlay(pType, pTime);
    }

    public void Stop(int pType)
    {
        // Returns early while the manager is disabled, which also covers a list that Init has not
        // yet created.
        if (this.enabled == false) return;
        int tCount = m_camEffList.Count;
        CamEffectWrap tCamEffWrap = null;
        //考虑到一个type只可能有一个特效 这里就直接break
        for (int i = tCount - 1; i >= 0; i--)
        {
            tCamEffWrap = m_camEffList[i];
            if (tCamEffWrap.type == pType)
            {
                m_camEffList.RemoveAt(i);
                tCamEffWrap.Dispose();
                break;
            }
        }
    }

    private void Init()
    {
        this.enabled = true;
        if (m_camEffList == null)
        {
            m_camEffList = new List<CamEffectWrap>();
        }
    }

    private void InnerPlay(int pType, int pTime)
    {
        // A type that is already running keeps its original timer, and the new time is ignored.
        if (CheckExist(pType) == false)
        {
            CCamEffectBase tCamEff = AddCamEffect(pType);
            CamEffectWrap tCamEffWrap = new CamEffectWrap(pType, pTime, tCamEff);
            m_camEffList.Add(tCamEffWrap);
        }
    }

    private bool CheckExist(int pType)
    {
        if (m_camEffList == null || m_camEffList.Count == 0) return false;
        CamEffectWrap tCamEffWrap;
        for (int i = 0; i < m_camEffList.Count; i++)
        {
            tCamEffWrap = m_camEffList[i];
            if (tCamEffWrap.type == pType) return true;
        }
        return false;
    }

    private CCamEffectBase AddCamEffect(int pType)
    {
        CCamEffectBase tCamEffect = null;
        // Only type 1 creates a component; any other type leaves a null effect inside its wrapper.
        switch (pType)
        {
            case 1:
                {
                    //老电影特效
                    tCamEffect = m_cam.AddComponent<CClassicFilmCam>();
                }
                break;
            default:
                break;
        }

        if(tCamEffect)
            tCamEffect.PlayEffect();

        return tCamEffect;
    }

    private void InnerStop()
    {
        this.enabled = false;
        m_camEffList.Clear();
    }

    private void LateUpdate()
    {
        if (m_camEffList == null) return;
        // An empty list disables the manager, and CheckTime then has nothing to do this frame.
        if (m_camEffList.Count == 0) InnerStop();
        CheckTime();
    }

    private void CheckTime()
    {
        int tCount = m_camEffList.Count;
        CamEffectWrap tCamEffWrap = null;
        for (int i = tCount - 1; i >= 0; i--)
        {
            tCamEffWrap = m_camEffList[i];
            // A wrapper whose remainTime is 0 never expires here and stays until Stop removes it.
            if (tCamEffWrap.AddTime(Mathf.FloorToInt(Time.deltaTime * 1000)) && tCamEffWrap.remainTime != 0)
            {
                m_camEffList.RemoveAt(i);
                tCamEffWrap.Dispose();
            }
        }
    }

    private static CCamEffectMgr m_instance;
    private static GameObject m_cam;
    private List<CamEffectWrap> m_camEffList; //当前正存在的镜头特效
}

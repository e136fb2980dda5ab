/*
 * Replays a named effect repeatedly on avatars, keyed by uid. Each entry holds its avatar, effect
 * name and countdown. Update subtracts frame time from every countdown; when one goes negative, it
 * plays the effect on that avatar's transform through CEfxManager and restarts the countdown.
 * getInstance adds the component to the main camera. It disables itself once no uid is left, and
 * PlayRoleEffect enables it again.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;

[CustomLuaClass]
/// <summary>
/// 管理残影UID的管理类
/// </summary>
public class CBeastShadowManager : MonoBehaviour {

   	/// <summary>
   	/// getInstance returns null until a main camera exists.
   	/// </summary>
   	static CBeastShadowManager m_instance = null;

    /// <summary>
    /// Avatar管理 用于获取cavartar物件
    /// </summary>
    CAvatarManager m_avaMgr = null;

    Dictionary<string, Effectdata> m_dicEffectData = new Dictionary<string, Effectdata>();

    /// <summary>
    /// Only this list's count decides whether Update keeps running.
    /// </summary>
    List<string> m_listKey = new List<string>();

    CAvatar m_cava;
    string m_uid;
    string m_effectName;
    float m_time;
    public bool bPlay;

    protected class Effectdata
    {
        public string uid;
        public CAvatar cava;
        public string effectName;
        public float time;
    }

    void Start()
    {
    }

    void Update()
    {
        if (m_listKey.Count > 0)
        {
            foreach (var itme in m_dicEffectData)
            {
                itme.Value.time -= Time.deltaTime;
                if (itme.Value.time < 0)
                {
                    itme.Value.time = m_time;
                    CEfxManager.getInstance().getEffect(itme.Value.effectName, itme.Value.cava.m_transform, true).Play();
                }
            }
        }
        else
        {
            enabled = false;
        }
    }

    public static CBeastShadowManager getInstance()
    {
        if (m_instance == null && CCameraControl.GetInstance().mainCamera != null)
        {
            GameObject lObject = CCameraControl.GetInstance().mainCamera.gameObject;
            m_instance = lObject.AddComponent<CBeastShadowManager>();
            m_instance.Init();
        }

        return m_instance;
    }

    private void Init()
    {
        m_avaMgr = CAvatarManager.getInstance();
    }

    [DoNotToLua]
    /// <summary>
    /// 删除实例(让gc自动回收)
    /// </summary>
    public static void RemoveInstance()
    {
        m_instance = null;
    }

    public void PlayRoleEffect(string pUid, string pStrName, float pTime)
    {
        // A null uid or name, or an avatar without a transform, is ignored. An existing entry for
        // the uid is replaced, so the first play waits the full pTime.
        if (pUid == null || pStrName == null)
        {
            return;
        }

        CAvatar cava = m_avaMgr.GetCAvatar(pUid);

        if (cava == null || cava.m_transform == null)
        {
            return;
        }

        Effectdata data = new Effectdata();
        data.uid = pUid;
        data.cava = cava;
        data.effectName = pStrName;
        data.time = pTime;

        m_dicEffectData[pUid] = data;
        if (!m_listKey.Contains(pUid))
        {
            m_listKey.Add(pUid);
        }

        m_time = pTime;
        enabled = true;
    }

    public void RomoveEffectById(string pUid)
    {
        // An unknown uid changes nothing. Once the last uid is removed, the next Update disables
        // the component.
        m_listKey.Remove(pUid);
        m_dicEffectData.Remove(pUid);
    }

    public void RemoveAllEffect()
    {
        m_listKey.Clear();
        m_dicEffectData.Clear();
        enabled = false;
    }
}

/*
 * Keeps the scene's avatars in a dictionary keyed by UID, and spreads their creation, movement and
 * removal over per-frame queues. Create requests queue up, and UpdateCreate loads one at a time. A
 * pool hit registers the avatar and calls Lua's create function at once. A pool miss starts an
 * asynchronous load whose LoadFinish callback registers the avatar and calls Lua. Move requests
 * reuse pooled dataMove objects and are all applied together in UpdateMove. Removal drops the
 * dictionary entry at once, but the avatar is pooled later, one per UpdateRemove call. OnUpdate
 * and OnLateUpdate do nothing until SetMyself has been called.
 */
using ICSharpCode.SharpZipLib.Zip;
using SLua;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[CustomLuaClass]
public class CAvatarManager
{
    /// <summary>
    /// Created lazily by getInstance. RemoveInstance only drops this reference.
    /// </summary>
    [DoNotToLua]
    static CAvatarManager m_instance = null;

    /// <summary>
    /// dictionary that contains all of the avatars, the key is UUID
    /// </summary>
    public Dictionary<string, CAvatar> m_dicAvatar;

    public bool m_isCreatedMyself = false;

    public bool m_isHasPet = false;

    /// <summary>
    /// the move list which use to record all of the movement
    /// </summary>
    List<dataMove> m_listMove;

    /// <summary>
    /// Holds dataMove objects that UpdateMove has already applied. MoveAvatar takes from here
    /// before allocating, so once the pool is large enough, moves stop allocating.
    /// </summary>
    List<dataMove> m_freeListMove;

    /// <summary>
    /// create list
    /// </summary>
    List<CAvatarInitData> m_listCreate;

    /// <summary>
    /// remove list
    /// </summary>
    List<CAvatar> m_listRemove;

    /// <summary>
    /// 静态模型列表(背包里的模型)
    /// </summary>
    List<string> m_listStaticAvatarUid;

    /// <summary>
    /// 自己的Avatar
    /// </summary>
    CAvatar m_myselfAvatar = null;

    /// <summary>
    /// 宠物
    /// </summary>
    CAvatar m_mypetAvatar = null;

    /// <summary>
    /// 临时缓存运动数据
    /// </summary>
    dataMove m_tmpMoveData = null;
    /// <summary>
    /// Scratch state shared by MoveAvatar, LoadAvatar and LoadFinish. Each writes all three
    /// components of m_tmpPos before reading it.
    /// </summary>
    dataMove m_dataMove = null;
    Vector3 m_tmpPos = Vector3.zero;

    EVENT_ELEMENT m_moveCallBack = null;

    /// <summary>
    /// 临时缓存模型
    /// </summary>
    CAvatar m_tmpCAvatar = null;

    /// <summary>
    /// 临时缓存索引
    /// </summary>
    int m_tmpIndex = 0;

    /// <summary>
    /// Lua functions called through CLuaManager.CallFunction. LoadFinish calls the first with the
    /// asset info; LoadAvatar calls the second, on a pool hit, with the asset info and the avatar.
    /// </summary>
    string m_funNameLoadFinished = "ava_base.LoadAvatarFinished";
    string m_funNameCreate = "ava_base.CreateAvatar";

    /// <summary>
    /// get the instance
    /// </summary>
    /// <returns></returns>
    public static CAvatarManager getInstance()
    {
        // All collections are created only here, so the manager must be obtained through
        // getInstance.
        if (m_instance == null)
        {
            m_instance = new CAvatarManager();

            m_instance.m_dicAvatar = new Dictionary<string, CAvatar>();

            m_instance.m_listMove = new List<dataMove>();

            m_instance.m_freeListMove = new List<dataMove>();

            m_instance.m_listCreate = new List<CAvatarInitData>();

            m_instance.m_listRemove = new List<CAvatar>();

            m_instance.m_listStaticAvatarUid = new List<string>();
        }

        return m_instance;
    }

    /// <summary>
    /// The next getInstance builds a fresh instance with empty queues. Avatars held by the dropped
    /// instance are not returned to the pool here.
    /// </summary>
    [DoNotToLua]
    public static void RemoveInstance()
    {
        m_instance = null;
    }

    /// <summary>
    /// The flag set here gates all queue processing in OnUpdate and OnLateUpdate. No method shown
    /// here clears it.
    /// </summary>
    public void SetMyself(CAvatar avatar)
    {
        m_myselfAvatar = avatar;
        m_isCreatedMyself = true;
        CAvatarHeadUIManager.GetInstance().enabled = true;
    }

    public CAvatar GetMyself()
    {
        return m_myselfAvatar;
    }

    public void SetMyPet(CAvatar avatar)
    {
        m_mypetAvatar = avatar;
        // Unity's bool conversion treats a destroyed object as false, the same as null.
        if (avatar)
        {
            m_isHasPet = true;
        }
        else
        {
            m_isHasPet = false;
        }
    }

    public CAvatar GetMyPet()
    {
        return m_mypetAvatar;
    }

    /// <summary>
    /// judge whether there is an avatar which is uid is "uid"
    /// </summary>
    /// <param name="pUid"></param>
    /// <returns></returns>
    public bool ExistCAvatar(string pUid)
    {
        // A null or empty uid always gives false, which keeps a null key away from the dictionary.
        return !string.IsNullOrEmpty(pUid) && m_dicAvatar.ContainsKey(pUid);
    }

    [DoNotToLua]
    public void RegisterAvatar(string uid, CAvatar cavatar)
    {
        // The first registration of a uid wins. On a duplicate, the new instance has its effects
        // recycled and goes back to the pool, while the existing entry stays.
        if (!ExistCAvatar(uid))
        {
            m_dicAvatar.Add(uid, cavatar);
            cavatar.avatarUid = uid;
        }
        else
        {
            //加入特效清除
            ClearEffect(cavatar.avatar);
            //缓存map
            CPoolManager.GetInstance().CacheGameObject(cavatar);
        }
    }

    /// <summary>
    /// 清除Avatar队列
    /// </summary>
    public void ClearAvatars(bool boo)
    {
        // Before the local player exists, this does nothing at all. Otherwise it drops pending
        // creates and static uids, then queues every avatar except the player and their horse,
        // wing and holy uids.
        if (m_myselfAvatar == null)
            return;

        m_listCreate.Clear();
        m_listStaticAvatarUid.Clear();

        ArrayList myself = new ArrayList { m_myselfAvatar.avatarUid, m_myselfAvatar.horseUid, m_myselfAvatar.wingUid, m_myselfAvatar.holyUid };
        ArrayList other = new ArrayList();

        // Keys are copied into a separate list first, because RemoveAvatar removes dictionary
        // entries and that would break this enumeration.
        foreach (string avatarUid in m_dicAvatar.Keys)
        {
            if (!myself.Contains(avatarUid))
            {
                other.Add(avatarUid);
            }
        }

        for (int i = 0; i < other.Count; i++)
        {
            RemoveAvatar((string)other[i]);
        }

        other.Clear();

        // When true, the remove queue is drained now. When false, avatars are pooled one per
        // UpdateRemove call.
        if (boo)
        {
            while (m_listRemove.Count > 0)
            {
                UpdateRemove();
            }
        }
    }

    public void ClearAllAvatarsImmediate()
    {
        ArrayList all = new ArrayList();
        foreach (string avatarUid in m_dicAvatar.Keys)
        {
            all.Add(avatarUid);
        }

        // Each RemoveAvatar queues at most one avatar, and UpdateRemove pops the newest entry. So
        // every avatar is pooled in the same step it is removed, the local player included.
        for (int i = 0; i < all.Count; i++)
        {
            RemoveAvatar(all[i] as string);
            UpdateRemove();
        }

        m_myselfAvatar = null;
    }

    public void ClearMyself()
    {
        if (m_myselfAvatar != null)
        {
            // The player is queued for pooling like any other avatar.
            RemoveAvatar(m_myselfAvatar.avatarUid);
            m_myselfAvatar = null;
        }
    }

    /// <summary>
    /// get the avatar which is uid is "uid"
    /// </summary>
    /// <param name="pID"></param>
    /// <returns></returns>
    public CAvatar GetCAvatar(string pID)
    {
        if (ExistCAvatar(pID))
        {
            return m_dicAvatar[pID];
        }
        return null;
    }

    [DoNotToLua]
    public GameObject GetAvatarClone(string pID = "0")
    {
        // If the uid is unknown, the local player is cloned instead. That includes the default
        // "0", unless it is registered. The copy is placed at the origin and belongs to the
        // caller.
        CAvatar cava = ExistCAvatar(pID) ? m_dicAvatar[pID] : GetMyself();
        if (cava != null)
        {
            return GameObject.Instantiate(cava.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
        }
        return null;
    }

    /// <summary>
    /// let the avatar move to point("pX","pZ"),and record the movement in m_listMove
    /// </summary>
    /// <param name="pUid"></param>
    /// <param name="pX"></param>
    /// <param name="pZ"></param>
    public void MoveAvatar(string pUid, float pX, float pZ, string pAction)
    {
        // The defaults for dis, speed and horseSpeed are set only on newly allocated objects, not
        // on reused ones.
        if (m_freeListMove.Count > 0)
        {
            m_dataMove = m_freeListMove[0];
            m_freeListMove.RemoveAt(0);           
        }
        else
        {
            m_dataMove = new dataMove();
            m_dataMove.dis = 0f;
            m_dataMove.speed = 1f;
            m_dataMove.horseSpeed = 1f;
        }

        m_tmpPos.x = pX;
        m_tmpPos.z = pZ;
        CAvatar cava = this.GetCAvatar(pUid);
        // Y comes from the avatar's current height. If the avatar is unknown or its height is at
        // or below zero, the scene ground height at (x, z) is used instead.
        m_tmpPos.y = cava != null ? cava.GetPositionY() : 0f;
        if (m_tmpPos.y <= 0.0f)
        {
            m_tmpPos.y = CSceneManager.GetSceneY(m_tmpPos.x, m_tmpPos.z);
        }
        m_dataMove.setData(pUid, m_tmpPos, pAction);
        // The move is applied on the next OnUpdate. A move for a uid that is not yet registered,
        // such as one still in the create queue, is dropped at that point.
        m_listMove.Add(m_dataMove);
    }

    /// <summary>
    /// create the right avatar with the information(array)
    /// </summary>
    /// <param name="pData"></param>
    public void CreateMyself(CAvatarInitData pData)
    {
        // Skips the create queue and loads at once. On a pool miss, the asynchronous load runs
        // with mySelf priority.
        pData.isMyself = true;
        LoadAvatar(pData);
    }

    /// <summary>
    /// create the avatar in the "createList"
    /// </summary>
    /// <param name="pData"></param>
    public void CreateAvatar(CAvatarInitData pData)
    {
        // Deferred: UpdateCreate loads one queued entry per call, in arrival order.
        m_listCreate.Add(pData);
    }

    /// <summary>
    /// delete the avatar
    /// </summary>
    /// <param name="pUid"></param>
    public void RemoveAvatar(string pUid)
    {
        // For a registered uid, the entry and head UI go immediately, so GetCAvatar returns null
        // right after, while pooling waits in the remove queue. Otherwise the first matching
        // pending create is cancelled. An avatar whose asynchronous load has already started is in
        // neither place, so LoadFinish will still register it.
        if (ExistCAvatar(pUid))
        {
            //删除avatar
            if (m_dicAvatar[pUid] != null)
            {
                m_listRemove.Add(m_dicAvatar[pUid]);
            }
            m_dicAvatar.Remove(pUid);
            //删除头顶UI
            CAvatarHeadUIManager.GetInstance().DelHeadUI(pUid);
        }
        else
        {
            for (int i = 0; i < m_listCreate.Count; ++i)
            {
                //删除待创建
                if (m_listCreate[i].uid == pUid)
                {
                    m_listCreate.RemoveAt(i);
                    break;
                }
            }
        }
    }

    public void SetElementData(CAvatarPartData pData)
    {
        // Unknown uids and avatars without a part assembler are ignored.
        if (ExistCAvatar(pData.avatarID))
        {
            CAvatar cava = m_dicAvatar[pData.avatarID];
            if (cava.m_partAssemble)
            {
                cava.m_partAssemble.SetData(pData);
            }
        }
    }

    void ClearEffect(GameObject pGo)
    {
        if(pGo == null)
        {
            return;
        }
        // Passing true includes inactive children, so hidden effects are also recycled before the
        // avatar is pooled.
        CEController[] Effects = pGo.GetComponentsInChildren<CEController>(true);
        for (int i = 0; i < Effects.Length; i++)
        {
            Effects[i].Recycle();
        }
    }

    public SLua.LuaTable GetAvatarLuaTbl()
    {
        // Builds a new Lua table on each call, mapping each uid to its avatar's transform.
        SLua.LuaTable tbl = new SLua.LuaTable(CLuaManager.getInstance().m_luaState);

        foreach (var item in m_dicAvatar)
        {
            tbl[item.Key] = item.Value.m_transform;
        }
        return tbl;
    }

    [DoNotToLua]
    public void OnUpdate()
    {
        if (!m_isCreatedMyself)
            return;

        // Creation runs before moves, so an avatar taken from the pool this frame is already
        // registered when queued moves are applied.
        UpdateCreate();
        UpdateMove();
        UpdateRemove();
    }

    [DoNotToLua]
    public void OnLateUpdate()
    {
        if (!m_isCreatedMyself)
            return;
        // Because this runs after OnUpdate, up to two creates and two removals can happen per
        // frame. The countdown runs a static visibility check on the fifth call and then on every
        // fourth call after it.
        UpdateCreate();
        UpdateRemove();
        if (checkVisibleTime <= 0)
        {
            CheckStaticAvatarVisible();
            checkVisibleTime = AVATAR_VISIBLE_CHECK_INTERVAL;
        }
        --checkVisibleTime;
    }

    void UpdateCreate()
    {
        if (m_listCreate.Count > 0)
        {
            LoadAvatar(m_listCreate[0]);
            m_listCreate.RemoveAt(0);
        }
    }

    void UpdateMove()
    {
        // The whole queue is drained. Each entry goes back to the free list even when its avatar
        // no longer exists.
        while (m_listMove.Count > 0)
        {
            m_tmpMoveData = m_listMove[0];

            if (ExistCAvatar(m_tmpMoveData.uid))
            {
                m_dicAvatar[m_tmpMoveData.uid].moveMotion.SetMotionData(m_tmpMoveData);
            }
            m_listMove.RemoveAt(0);

            m_freeListMove.Add(m_tmpMoveData);
        }
    }

    void UpdateRemove()
    {
        // Takes the newest entry (last in, first out), and only one per call. Avatars with m_Type
        // 2 skip effect clearing. All others are recycled, have their motion reset and are pooled.
        if (m_listRemove.Count > 0)
        {
            m_tmpIndex = m_listRemove.Count - 1;
            m_tmpCAvatar = m_listRemove[m_tmpIndex];
            m_listRemove.RemoveAt(m_tmpIndex);

            if (m_tmpCAvatar.m_Type != 2)
            {
                //加入特效清除
                ClearEffect(m_tmpCAvatar.avatar);
            }
            m_tmpCAvatar.moveMotion.reset();
            CPoolManager.GetInstance().CacheGameObject(m_tmpCAvatar);

            m_tmpCAvatar = null;
            m_tmpIndex = 0;
        }
    }

    /// <summary>
    /// A round-robin index into m_listStaticAvatarUid. It starts at -1, so the first check uses
    /// index 0.
    /// </summary>
    int m_tickCheck = -1;
    /// <summary>
    /// 创建静态人物（背包里的模型展示）
    /// </summary>
    /// <param name="pUid"></param>
    public void CreateStaticAvatar(string pUid)
    {
        // Duplicates are not filtered, so a uid added twice is checked twice per cycle.
        m_listStaticAvatarUid.Add(pUid);
    }

    private const int AVATAR_VISIBLE_CHECK_INTERVAL = 4;
    private int checkVisibleTime = AVATAR_VISIBLE_CHECK_INTERVAL;
    private void CheckStaticAvatarVisible()
    {
        if (!m_isCreatedMyself || m_listStaticAvatarUid.Count == 0)
            return;
        // Each check visits only one uid. With 3 uids and a 4-call interval, each avatar is
        // checked about every 12 late updates. The wrap to 0 also copes with a shrinking list.
        m_tickCheck += 1;
        m_tickCheck = m_tickCheck >= m_listStaticAvatarUid.Count ? 0 : m_tickCheck;
        string myid = m_listStaticAvatarUid[m_tickCheck];
        if (!ExistCAvatar(myid) || m_dicAvatar[myid] == null)
            return;

        CAvatar ava = m_dicAvatar[myid];
        if (CCameraControl.GetInstance().IsFollow)
        {
            // ClearMyself and ClearAllAvatarsImmediate drop the local player but keep the flag, so
            // the queues still run; without the player there is no distance to check.
            if (m_myselfAvatar == null)
                return;
            float dis = CMathX.Distance3(m_myselfAvatar.moveMotion.moveTransform.position, ava.moveMotion.moveTransform.position);
            // Visible means within the camera's active distance of the local player. OnVisible is
            // assigned only when that result differs from the component's enabled state, and the
            // head UI follows the result.
            ava.mIsVisible = dis <= CCameraControl.GetInstance().m_activeDistance;
            if (ava.mIsVisible != ava.enabled)
                ava.OnVisible = ava.mIsVisible;
            if (ava.mIsVisible)
            {
                CAvatarHeadUIManager.GetInstance().AddHeadUI(ava.avatarUid);
            }
            else
            {
                CAvatarHeadUIManager.GetInstance().DelHeadUI(myid);
            }
        }
        else
        {    //不开关隐藏的角色
            // Without camera follow, hidden avatars are shown and nothing is hidden.
            if (!ava.mIsVisible)
                ava.OnVisible = true;
        }
    }

    void LoadAvatar(CAvatarInitData pData)
    {
        // Pool hit: a non-UI avatar is registered, placed on the scene ground and given a capsule
        // when isInitCapsule is at least 0. Lua's create function then receives a borrowed asset
        // info, which is recycled straight after the call.
        CAvatar cava = CPoolManager.GetInstance().GetGameObject(pData.assetName);
        if (cava != null)
        {
            if (!pData.isUI)
            {
                RegisterAvatar(pData.uid, cava);
                CAssetInfo tmp = CResourceManager.GetInstance().GetFreeAssetInfo();
                tmp.param = pData;
                tmp.data = cava.avatar;

                m_tmpPos.Set(pData.posX, CSceneManager.GetSceneY(pData.posX, pData.posZ), pData.posZ);
                cava.m_transform.position = m_tmpPos;

                if (pData.isInitCapsule >= 0)
                {
                    cava.InitCapsuleController(pData.isInitCapsule);
                }
                CLuaManager.getInstance().CallFunction(m_funNameCreate, new object[] { tmp, cava });
                CResourceManager.GetInstance().RecycleAssetInfo(tmp);
            }
        }
        else
        {
            // Pool miss: the asset is loaded asynchronously, and LoadFinish completes the work.
            CResourceManager.priority priority = pData.isMyself? CResourceManager.priority.mySelf : CResourceManager.priority.other ;
            CResourceManager.GetInstance().LoadAsyn(pData.assetPath, new EVENT_ELEMENT(LoadFinish), priority, pData);
        }
    }

    void LoadFinish(object pInfo)
    {
        CAssetInfo info = (CAssetInfo)pInfo;
        CAvatarInitData initData = (CAvatarInitData)info.param;
        // Adds CAvatar if the loaded object lacks one. Non-UI avatars are registered, placed,
        // given a capsule and set to the "Avatar" layer. Lua is notified for UI and non-UI loads
        // alike.
        CAvatar cava = ((GameObject)info.data).GetComponent<CAvatar>();
        if (cava == null)
        {
            cava = ((GameObject)info.data).AddComponent<CAvatar>();
        }


        if (!initData.isUI)
        {
            RegisterAvatar(initData.uid, cava);

            m_tmpPos.Set(initData.posX, CSceneManager.GetSceneY(initData.posX, initData.posZ), initData.posZ);
            cava.m_transform.position = m_tmpPos;

            if (initData.isInitCapsule >= 0)
            {
                cava.InitCapsuleController(initData.isInitCapsule);
            }

            cava.SetLayer("Avatar");
        }
        CLuaManager.getInstance().CallFunction(m_funNameLoadFinished, new object[]{pInfo});
    }

    public float GetDistance3(string uidA, string uidB)
    {
        CAvatar cavaA = GetCAvatar(uidA);
        CAvatar cavaB = GetCAvatar(uidB);
        if(cavaA != null && cavaB != null)
        {
            return CMathX.Distance3(cavaA.GetMoveTransform().position, cavaB.GetMoveTransform().position);
        }
        else
        {
            // -1 means either avatar is missing, which cannot be confused with a real distance,
            // since distances are never negative.
            return -1f;
        }
    }

    public float GetDistance3Self(string uid)
    {
        CAvatar cava = GetCAvatar(uid);
        if (cava != null)
        {
            return CMathX.Distance3(cava.GetMoveTransform().position, m_myselfAvatar.GetMoveTransform().position);
        }
        else
        {
            // Returns -1 when the uid is not registered.
            return -1f;
        }
    }
}

/*
 * Shows floating combat numbers (damage, crits, pet hits, hallow and heals) as labels that rise or
 * fall from an avatar's head. Add takes a pooled or new BloodData record and either shows it at
 * once, when nothing is on screen, or queues it. LateUpdate animates each active Entry by its
 * type's offset, alpha and scale curves. It retires entries that are past their end time or whose
 * avatar has left, then shows at most one queued record per frame. Entries and records are
 * recycled through mUnused and m_BloodDataList. The component disables itself when nothing is
 * active or waiting, and Add re-enables it.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CFloatDamage : MonoBehaviour
{
    [DoNotToLua]
    public string fontGreed;
    [DoNotToLua]
    public string fontRed;
    [DoNotToLua]
    public string fontYellow;
    [DoNotToLua]
    public string fontPet;
    [DoNotToLua]
    public string fontPurple;
    [DoNotToLua]
    public string fontCrit;
    [DoNotToLua]
    public string fontHallow;

    [DoNotToLua]
    public Transform followContainer;
    [DoNotToLua]
    public GameObject mFollowClone;

    /// <summary>
    /// Active entries, walked backwards in LateUpdate. mUnused holds retired entries with disabled
    /// labels, which GetEntry reuses last-in first-out.
    /// </summary>
    private List<Entry> mUsingList = new List<Entry>();
    private List<Entry> mUnused = new List<Entry>();
    /// <summary>
    /// Records waiting to be shown. m_BloodDataList is the pool of spent records that Add reuses
    /// before it allocates a new one.
    /// </summary>
    private List<BloodData> mWaitList = new List<BloodData>();
    private List<BloodData> m_BloodDataList = new List<BloodData>();

    /// <summary>
    /// Depth counter for new labels: the first clone gets 500, the next 501, and so on. Pooled
    /// entries keep the depth they were given.
    /// </summary>
    private int depth = 500;

    private Camera mainCamera, uiCamera;
    private CAvatarManager mAvaMgr;
    private UIFont font;
    private UIFont uiFontYellow;
    private UIFont uiFontGreed;
    private UIFont uiFontRed;
    private UIFont uiFontPet;
    private UIFont uiFontPurple;
    private UIFont uiFontCrit;

    private static CFloatDamage m_instance;

    [DoNotToLua]
    public int fontSize = 30;
    [DoNotToLua]
    public int specialfontSize = 40;
    [DoNotToLua]
    public AnimationCurve offsetCurveCommon = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 40));//普通伤害
    [DoNotToLua]
    public AnimationCurve alphaCurveCommon = new AnimationCurve(new Keyframe(1, 1), new Keyframe(1, 0));//普通伤害
    [DoNotToLua]
    public AnimationCurve scaleCurveCommon = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.25f, 1));

    [DoNotToLua]
    public AnimationCurve offsetCurveSpecial = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 40));//暴击
    [DoNotToLua]
    public AnimationCurve alphaCurveSpecial = new AnimationCurve(new Keyframe(1, 1), new Keyframe(1, 0));//暴击
    [DoNotToLua]
    public AnimationCurve scaleCurveSpecial = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.1f, 1));

    [DoNotToLua]
    public AnimationCurve offsetCurvePet = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 40));//宠物伤害
    [DoNotToLua]
    public AnimationCurve alphaCurvePet = new AnimationCurve(new Keyframe(1, 1), new Keyframe(1, 0));//宠物伤害
    [DoNotToLua]
    public AnimationCurve scaleCurvePet = new AnimationCurve(new Keyframe(1, 1), new Keyframe(1, 1));

    [DoNotToLua]
    public AnimationCurve offsetCurveHallow = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 40));//圣纹
    [DoNotToLua]
    public AnimationCurve alphaCurveHallow = new AnimationCurve(new Keyframe(1, 1), new Keyframe(1, 0));//圣纹
    [DoNotToLua]
    public AnimationCurve scaleCurveHallow = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.1f, 1));

    #region Define
    [DoNotToLua]
    public enum TarType
    {
        normal,//普通伤害
        critical,//暴击
        pet,//宠物伤害
        hallow,//圣纹
        cure,//治疗
    }
    #endregion

    #region ClassicDefine
    protected class Entry
    {
        public float time;
        public Transform trans;
        public UILabel label;
        public Vector3 tarPos;
        public BloodData data;
        public TarType tarType;
        public AnimationCurve curveOC;
        public AnimationCurve curveAC;
        public AnimationCurve curveSC;
        public float endTime;
        /// <summary>
        /// Direction sign for the vertical drift: +1 or -1, set in Create.
        /// </summary>
        public float offset;

        public void reset()
        {
            data = null;
        }
    }

    protected class BloodData
    {
        public string m_uid;
        public string m_attacker;
        public uint m_value;
        public int m_type;

        public void Set(string puid, uint pvalue, int ptype, string pattacker)
        {
            m_uid = puid;
            m_value = pvalue;
            m_type = ptype;
            m_attacker = pattacker;
        }
    }
    #endregion

    private float m_minScaleSize;
    private Vector3 m_localScale;
    private Vector3 m_scale;
    private BloodData m_tmpBloodData;
    /// <summary>
    /// m_usingCount and m_waitCount mirror mUsingList.Count and mWaitList.Count and are updated by
    /// hand wherever the lists change. LateUpdate reads them to decide whether to run or to disable
    /// itself.
    /// </summary>
    private int m_tmpCount, m_usingCount, m_waitCount, m_usingIndex;
    /// <summary>
    /// Lifetime in seconds for each type: the latest last-key time among that type's three curves,
    /// computed in Start.
    /// </summary>
    private float commonEnd, specialEnd, petEnd, hallowEnd;
    private Vector3 mTmpPos, mTmpPosB, recyclePos;
    private float mTmpScale, mCurrentTime, mTotalEnd, mOffset, mCurveOC;
    private Entry mEntry;



    public static void CreateUI()
    {
        // Loads the floating-damage prefab asynchronously and places it under the game UI camera's
        // transform with unit scale. The singleton is set only in Awake, so GetInstance returns
        // null until an instance has run Awake.
        CResourceManager.GetInstance().LoadAsyn(
            "ui_floatDamage",
            new EVENT_ELEMENT((info) =>
            {
                GameObject go = (GameObject)((CAssetInfo)info).data;
                go.transform.parent = CCameraControl.GetInstance().uiGame.transform;
                go.transform.localScale = Vector3.one;
            }),
            CResourceManager.priority.importance);
    }

    public static CFloatDamage GetInstance()
    {
        return m_instance;
    }

    void Awake()
    {
        m_instance = this;
        followContainer = transform;
        // The child named ui_BloodA is the template that GetEntry clones for each new label.
        mFollowClone = followContainer.transform.Find("ui_BloodA").gameObject;
    }

    void Start()
    {

        // 0.001 is the starting scale that SetLable gives each label, so a new number is nearly
        // invisible until LateUpdate applies its scale curve.
        m_minScaleSize = 0.001f;
        m_localScale = new Vector3(m_minScaleSize, m_minScaleSize, m_minScaleSize);
        mainCamera = CCameraControl.GetInstance().mainCamera;
        uiCamera = CCameraControl.GetInstance().uiCamera;
        mAvaMgr = CAvatarManager.getInstance();

        mTmpPos = Vector3.zero;
        mTmpPosB = Vector3.zero;
        recyclePos = Vector3.zero;
        // Each key array is read at its last index, so every curve needs at least one key. With
        // the defaults, the common offset and alpha curves end at time 1 and the scale curve at
        // 0.25, so commonEnd is 1.
        float tBiggestTime = offsetCurveCommon.keys[offsetCurveCommon.keys.Length - 1].time;
        float tBiggestTimeAlpha = alphaCurveCommon.keys[alphaCurveCommon.keys.Length - 1].time;
        float tBiggestTimeScale = scaleCurveCommon.keys[scaleCurveCommon.keys.Length - 1].time;
        commonEnd = tBiggestTime > tBiggestTimeAlpha ? tBiggestTime : tBiggestTimeAlpha;
        if (tBiggestTimeScale > commonEnd) commonEnd = tBiggestTimeScale;
        tBiggestTime = offsetCurveSpecial.keys[offsetCurveSpecial.keys.Length - 1].time;
        tBiggestTimeAlpha = alphaCurveSpecial.keys[alphaCurveSpecial.keys.Length - 1].time;
        tBiggestTimeScale = scaleCurveSpecial.keys[scaleCurveSpecial.keys.Length - 1].time;
        specialEnd = tBiggestTime > tBiggestTimeAlpha ? tBiggestTime : tBiggestTimeAlpha;
        if (tBiggestTimeScale > specialEnd) specialEnd = tBiggestTimeScale;
        tBiggestTime = offsetCurvePet.keys[offsetCurvePet.keys.Length - 1].time;
        tBiggestTimeAlpha = alphaCurvePet.keys[alphaCurvePet.keys.Length - 1].time;
        tBiggestTimeScale = scaleCurvePet.keys[scaleCurvePet.keys.Length - 1].time;
        petEnd = tBiggestTime > tBiggestTimeAlpha ? tBiggestTime : tBiggestTimeAlpha;
        if (tBiggestTimeScale > petEnd) petEnd = tBiggestTimeScale;
        tBiggestTime = offsetCurveHallow.keys[offsetCurveHallow.keys.Length - 1].time;
        tBiggestTimeAlpha = alphaCurveHallow.keys[alphaCurveHallow.keys.Length - 1].time;
        tBiggestTimeScale = scaleCurveHallow.keys[scaleCurveHallow.keys.Length - 1].time;
        hallowEnd = tBiggestTime > tBiggestTimeAlpha ? tBiggestTime : tBiggestTimeAlpha;
        if (tBiggestTimeScale > hallowEnd) hallowEnd = tBiggestTimeScale;

        // Fonts arrive asynchronously, and each font field stays null until its callback fills it.
        LoadFont(fontGreed);
        LoadFont(fontRed);
        LoadFont(fontYellow);
        LoadFont(fontPet);
        LoadFont(fontPurple);
        LoadFont(fontCrit);
    }

    private void LoadFont(string pName)
    {
        CResourceManager.GetInstance().LoadAsyn(
            pName,
            new EVENT_ELEMENT(OnAssestLoadedCallBack),
            CResourceManager.priority.importance,
            null,
            false);
    }

    private void OnAssestLoadedCallBack(System.Object param)
    {
        // Hands the font to the pool manager's don't-destroy cache under its asset name. It then
        // matches that name against the configured font names in order. The first equal name
        // receives the font, so if two configured names are equal, only the first field is filled.
        CAssetInfo assetInfo = (CAssetInfo)param;
        UIFont tAsset = (UIFont)assetInfo.data;
        CPoolManager.GetInstance().CacheDontDestroyObj(assetInfo.name, tAsset);
        if (assetInfo.name == fontGreed)
        {
            uiFontGreed = tAsset;
        }
        else if (assetInfo.name == fontRed)
        {
            uiFontRed = tAsset;
        }
        else if (assetInfo.name == fontYellow)
        {
            uiFontYellow = tAsset;
        }
        else if (assetInfo.name == fontPet)
        {
            uiFontPet = tAsset;
        }
        else if (assetInfo.name == fontCrit)
        {
            uiFontCrit = tAsset;
        }
        else if (assetInfo.name == fontPurple)
        {
            uiFontPurple = tAsset;
        }
    }

    private Entry GetEntry()
    {
        Entry ent;
        if (mUnused.Count > 0)
        {
            // Taking from the end of the pool means RemoveAt shifts nothing. The label was
            // disabled on retirement and is enabled again here.
            int indexCount = mUnused.Count - 1;
            ent = mUnused[indexCount];
            ent.label.enabled = true;
            mUnused.RemoveAt(indexCount);
        }
        else
        {
            // No pooled entry is left, so the template is cloned under the container and
            // activated.
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(mFollowClone);
            go.transform.parent = followContainer;
            go.SetActive(true);
            ent = new Entry();
            ent.trans = go.transform;
            ent.label = ent.trans.GetComponent<UILabel>();
            ent.label.depth = depth++;
        }
        return ent;
    }

    private void ChangePos(Entry pEnt, string pUid)
    {
        // The only caller reaches here after UpdateBlood has confirmed that the avatar exists.
        Vector3 mHeadPos = mAvaMgr.GetCAvatar(pUid).headTransform.position;
        Transform anchor = pEnt.trans;
        // r is drawn between -1 and 1. It shifts y by r and widens the x jitter to 0.5 + r either
        // side. For example, r = 0.5 gives y + 0.5 and an x within 1 unit of the head.
        float RandomPosZ = UnityEngine.Random.Range(-1f, 1f);
        mTmpPosB.x = mHeadPos.x + UnityEngine.Random.Range(-0.5f - RandomPosZ, 0.5f + RandomPosZ);
        mTmpPosB.y = mHeadPos.y + RandomPosZ;
        mTmpPosB.z = mHeadPos.z;
        // Projects through the main camera to screen space, flattens z to 0, and maps back through
        // the UI camera so the label overlays the head.
        Vector3 wordToScreenPos = (mainCamera.WorldToScreenPoint(mTmpPosB));
        wordToScreenPos.z = 0;
        pEnt.tarPos = uiCamera.ScreenToWorldPoint(wordToScreenPos);
        anchor.position = pEnt.tarPos;
        // tarPos is replaced by the resulting local position because LateUpdate animates in the
        // container's local space.
        pEnt.tarPos = anchor.localPosition;
    }

    private void SetAnimationCurve(Entry pent, AnimationCurve poc, AnimationCurve pac, AnimationCurve psc, float pet)
    {
        pent.curveOC = poc;
        pent.curveAC = pac;
        pent.curveSC = psc;
        pent.endTime = pet;
    }

    private void SetLable(UILabel plabel, UnityEngine.Object pfont, int pfontSize, string ptext)
    {
        plabel.ambigiousFont = pfont;
        plabel.fontSize = pfontSize;
        // The tiny starting scale hides the label until LateUpdate first evaluates its scale
        // curve.
        plabel.cachedTransform.localScale = m_localScale;
        plabel.text = ptext;
    }

    private Entry Create(BloodData pdata)
    {
        // Type bits are tested in a fixed order. Exactly 16 with a nonzero value is a heal;
        // otherwise bit 16 means pet, then bit 8 hallow, then bit 2 critical, and anything else is
        // normal. So type 18 is drawn as a pet hit, and type 16 with value 0 falls through to the
        // pet branch.
        Entry ent = GetEntry();
        string text = null;
        int ptype = pdata.m_type;
        int fontSize = this.fontSize;
        bool ismy = pdata.m_uid == mAvaMgr.GetMyself().avatarUid;
        // Numbers on the player's own avatar get +1 and all others -1; the heal branch overrides
        // this to -1.
        ent.offset = ismy ? 1 : -1;
        if (ptype == 16 && pdata.m_value != 0)
        {
            ent.offset = -1;
            ent.tarType = TarType.cure;
            // font is a shared field used as scratch space and is overwritten on every Create
            // call.
            font = uiFontGreed;
            text = "A" + pdata.m_value;
            SetAnimationCurve(ent, offsetCurveCommon, alphaCurveCommon, scaleCurveCommon, commonEnd);
        }
        else if ((ptype & 16) > 0)
        {
            ent.tarType = TarType.pet;
            // The player's own pet's hits use the pet font, and any other pet's hits use the
            // purple font.
            if (mAvaMgr.GetMyPet() != null && pdata.m_attacker == mAvaMgr.GetMyPet().avatarUid)
            {
                font = uiFontPet;
            }
            else
            {
                font = uiFontPurple;
            }
            if (pdata.m_value > 0)
            {
                text = "A" + pdata.m_value;
            }
            else
            {
                text = "B";
            }
            SetAnimationCurve(ent, offsetCurvePet, alphaCurvePet, scaleCurvePet, petEnd);
        }
        else if ((ptype & 8) > 0)
        {
            ent.tarType = TarType.hallow;
            font = uiFontPet;
            // Hallow numbers show the value even when it is zero.
            text = pdata.m_value + string.Empty;
            SetAnimationCurve(ent, offsetCurveHallow, alphaCurveHallow, scaleCurveHallow, hallowEnd);
        }
        else if ((ptype & 2) > 0)
        {
            ent.tarType = TarType.critical;
            font = uiFontCrit;
            // Critical hits are the only type that uses specialfontSize.
            fontSize = specialfontSize;
            if (pdata.m_value == 0)
                text = "B";
            else
                text = "A" + pdata.m_value;
            SetAnimationCurve(ent, offsetCurveSpecial, alphaCurveSpecial, scaleCurveSpecial, specialEnd);
        }
        else
        {
            ent.tarType = TarType.normal;
            // Normal hits on the player use red, and hits on anyone else use yellow.
            font = ismy ? uiFontRed : uiFontYellow;
            text = pdata.m_value != 0 ? pdata.m_value + string.Empty : "B";
            SetAnimationCurve(ent, offsetCurveCommon, alphaCurveCommon, scaleCurveCommon, commonEnd);
        }
        // Positions the entry first, then sets up the label, which also resets its scale.
        ChangePos(ent, pdata.m_uid);
        SetLable(ent.label, font, fontSize, text);
        return ent;
    }

    private void Delete(Entry ent)
    {
        ent.tarPos = recyclePos;
        ent.label.enabled = false;
        mUnused.Add(ent);
        // The record goes back to its pool before reset clears the reference. Swapping these two
        // lines would pool a null.
        m_BloodDataList.Add(ent.data);
        ent.reset();
    }

    private void UpdateBlood(BloodData pData)
    {
        // Nothing is shown for an avatar that no longer exists.
        if (!mAvaMgr.ExistCAvatar(pData.m_uid))
        {
            return;
        }
        Entry entry = Create(pData);
        entry.data = pData;
        // Pooled entries still carry the previous number's time and alpha, so both are reset here.
        entry.time = 0;
        entry.label.alpha = 1;
        mUsingList.Add(entry);
        m_usingCount = mUsingList.Count;
    }
    void LateUpdate()
    {
        if (m_waitCount <= 0 && m_usingCount <= 0)
        {
            // Disabling stops LateUpdate until Add turns the component back on.
            this.enabled = false;
            return;
        }
        // Walking from the end lets RemoveAt drop the current entry without shifting the entries
        // still to be visited.
        m_usingIndex = m_usingCount;
        while (m_usingIndex > 0)
        {
            --m_usingIndex;
            mEntry = mUsingList[m_usingIndex];
            mEntry.time += Time.deltaTime;
            mCurrentTime = mEntry.time;
            if (mCurrentTime > mEntry.endTime || !mAvaMgr.ExistCAvatar(mEntry.data.m_uid))
            {
                m_usingCount--;
                mUsingList.RemoveAt(m_usingIndex);
                Delete(mEntry);
                continue;
            }
            mCurveOC = mEntry.curveOC.Evaluate(mCurrentTime);
            // With the default offset curve reaching 40 at t = 1, a number on the player moves +40
            // in local y, and numbers on others move -40.
            mOffset = mEntry.offset * mCurveOC;
            mTmpScale = mEntry.curveSC.Evaluate(mCurrentTime);
            m_scale.Set(mTmpScale, mTmpScale, mTmpScale);
            mEntry.label.alpha = mEntry.curveAC.Evaluate(mCurrentTime);
            mEntry.label.cachedTransform.localScale = m_scale;
            mTmpPos.z = mEntry.tarPos.z;
            if (mEntry.tarType == TarType.pet)
            {
                // Pet numbers also drift right at half the offset, which is 20 units at t = 1 with
                // the defaults.
                mTmpPos.x = mEntry.tarPos.x + mCurveOC * 0.5f;
            }
            else if (mEntry.tarType == TarType.hallow)
            {
                mTmpPos.x = mEntry.tarPos.x;
                // Hallow numbers move along z as well.
                mTmpPos.z = mEntry.tarPos.z + mCurveOC * 2;
            }
            else
            {
                mTmpPos.x = mEntry.tarPos.x;
            }
            mTmpPos.y = mEntry.tarPos.y + mOffset;
            mEntry.trans.localPosition = mTmpPos;
        }
        // At most one queued record is released per frame. It is taken from the end of the list,
        // so the most recently queued record shows first.
        if (m_waitCount > 0)
        {
            m_waitCount--;
            UpdateBlood(mWaitList[m_waitCount]);
            mWaitList.RemoveAt(m_waitCount);
        }
    }
    public void Add(string pUid, uint pDamage, int pType, string pAttacker)
    {
        if (m_BloodDataList.Count > 0)//复用
        {
            // A pooled record is preferred over the other two sources.
            m_tmpCount = m_BloodDataList.Count - 1;
            m_tmpBloodData = m_BloodDataList[m_tmpCount];
            m_BloodDataList.RemoveAt(m_tmpCount);
        }
        else if (mWaitList.Count > 70)//回收最早入队的伤害,防止短时间内产生过多伤害，瞬间消耗大量的内存
        {
            // Index 0 is the oldest queued record. Its pending number is discarded and the record
            // is reused, and m_waitCount is resynced after the removal.
            m_tmpBloodData = mWaitList[0];
            mWaitList.RemoveAt(0);
            m_waitCount = mWaitList.Count;
        }
        else//不满足复用
        {
            m_tmpBloodData = new BloodData();
        }
        m_tmpBloodData.Set(pUid, pDamage, pType, pAttacker);
        // When nothing is on screen the number shows immediately. Otherwise it waits for
        // LateUpdate's one-per-frame release.
        if (mUsingList.Count == 0)
        {
            UpdateBlood(m_tmpBloodData);
        }
        else
        {
            mWaitList.Add(m_tmpBloodData);
            m_waitCount = mWaitList.Count;
        }
        if (!this.enabled)
        {
            this.enabled = true;
        }
    }
    public void Clear()
    {
        // Returns every active entry and waiting record to the pools and zeroes both counters. The
        // component stays enabled until the next LateUpdate sees the zero counts and disables
        // itself.
        int count = mUsingList.Count;
        Entry ent;
        // The labels of entries cleared here are disabled until GetEntry re-enables them for reuse.
        for (int i = 0; i < count; ++i)
        {
            ent = mUsingList[i];
            ent.label.enabled = false;
            mUnused.Add(ent);
            m_BloodDataList.Add(ent.data);
            ent.reset();
        }
        count = mWaitList.Count;
        for (int i = 0; i < count; ++i)
        {
            m_BloodDataList.Add(mWaitList[i]);
        }
        mUsingList.Clear();
        mWaitList.Clear();
        m_usingCount = 0;
        m_waitCount = 0;
    }
}

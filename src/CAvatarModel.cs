/*
 * Shows one avatar model on a UI object. Assigning assetName or wingName starts an asynchronous
 * load, and LoadAsynFinish receives both kinds of result. CreateModel then sets up the loaded
 * object: it parents it, resets its transform, plays its animation and runs a one-shot callback.
 * When a body is created, it also attaches any wing that is already loaded. Update turns the body
 * around its Y axis while the user drags, using m_angleY, which CreateModel resets to 180. Play
 * can be called before the body exists: the action is stored and played once the body is created.
 */
using UnityEngine;
using System;
using Scene;
using Welrovo.Util;

[SLua.CustomLuaClass]
public class CAvatarModel : MonoBehaviour {
    public bool isActive;
    public string initAssetName;
    public bool canClick;
    public EVENT_ELEMENT callback;
    public float speedRoate = 60f;
    public float roateX;
    public float roateZ;
    public bool canRotate = true;
    /// <summary>
    /// Passed to the one-shot callback in CreateModel and sent with the click event.
    /// </summary>
    public string targetKey = string.Empty;
    public string eventID = string.Empty;
    /// <summary>
    /// RefreshRenderQ writes this value to the render queue of every renderer material under the
    /// body.
    /// </summary>
    public int efxRenderQueue = 3200; //特效层级
    public Transform m_transform;
    public string action;
    public bool needAnimation = true;

    private bool m_isDrag;
    /// <summary>
    /// The target yaw for the body; UpdateModelAngle applies it together with roateX and roateZ.
    /// </summary>
    private float m_angleY;
    private GameObject m_avaModel;
    private GameObject m_wingModel;
    private GameObject m_holyModel;
    private string m_assetName;
    private string m_wingName;
    private string m_layerName;
    /// <summary>
    /// The completion callback that goes with a pending action; CreateModel passes both to Play.
    /// </summary>
    private EVENT_ELEMENT m_ecall;
    private Vector3 m_sizeScale;
    private Vector3 m_angle_wing;
    private EVENT_ELEMENT tempCallback;

    /// <summary>
    /// Assigning initAssetName through the assetName setter starts loading in Awake, after the
    /// defaults above are set; the loaded body then goes on the "Back2d" layer unless layerName
    /// changes it first.
    /// </summary>
    private void Awake() {
        m_angleY = 180;
        m_layerName = "Back2d";
        m_sizeScale = Vector3.zero;
        m_angle_wing = new Vector3(0f, 0f, 90f);
        if (string.IsNullOrEmpty(initAssetName) == false) {
            this.assetName = initAssetName;
        }
    }

    /// <summary>
    /// Does nothing until a body exists. SetAvatar runs on every assignment, so the part assembler
    /// always works on the current body's transforms and renderer before SetData applies the part.
    /// </summary>
    public CAvatarPartData UpdateElement {
        set {
            if (m_avaModel != null) {
                CAvatarPartAssemble ava = m_avaModel.GetComponent<CAvatarPartAssemble>();
                if (ava == null) {
                    ava = m_avaModel.AddComponent<CAvatarPartAssemble>();
                }
                ava.SetAvatar(m_avaModel);
                ava.SetData(value);
            }
        }
    }

    /// <summary>
    /// Setting this destroys the current body at once. A non-empty name starts a load that
    /// LoadAsynFinish finishes later; an empty name shows a pooled default clone straight away.
    /// </summary>
    public string assetName {
        get {
            return m_assetName;
        }
        set {
            m_assetName = value ;
            if (m_avaModel != null) {
                GameObject.Destroy(m_avaModel);
                m_avaModel = null;
            }
            if (string.IsNullOrEmpty(m_assetName) == false) {
                CResourceManager.GetInstance().LoadAsyn(m_assetName, LoadAsynFinish, CResourceManager.priority.importance);
            }
            else {
                // The default clone comes from CAvatarManager under the key "0"; its effects are
                // cleared and its render queues refreshed before it is set up.
                m_avaModel = CAvatarManager.getInstance().GetAvatarClone("0");
                if (m_avaModel != null) {
                    ClearEffect(m_avaModel);
                    RefreshRenderQ();
                }
                // 默认放个空模型显示
                CreateModel(1, "ui_avatar", m_avaModel);
                // Without a clone there is nothing to play.
                CAvatar[] cas = m_avaModel != null ? m_avaModel.GetComponentsInChildren<CAvatar>() : new CAvatar[0];
                // Each CAvatar under the default clone that has an animation is set to loop and
                // started.
                if (cas.Length > 0) {
                    for (int i = 0; i < cas.Length; i++) {
                        if (cas[i].avatar.animation) {
                            cas[i].animation.wrapMode = WrapMode.Loop;
                            cas[i].avatar.animation.Play();
                        }
                    }
                }
                
                ResetSizeEffect(); //创建时就设置一次
            } 
        }
    }

    /// <summary>
    /// Queues the named clip to play once, after the clips already playing have finished.
    /// </summary>
    public string aniName {
        set {
            if (m_avaModel != null) {
                m_avaModel.animation.wrapMode = WrapMode.Once;
                m_avaModel.animation.PlayQueued(value, QueueMode.CompleteOthers);
            }
        }
    }

    /// <summary>
    /// 刷新渲染层级，unity bug，要等材质都重置了，特效粒子才能生效，
    /// 具体逻辑目前是： 设置父级缩放-->暂停再重启特效粒子
    /// </summary>
    public void RefreshRenderQ() {
        // Every CEController is reset to unit scale, then every particle system is stopped and
        // restarted, and only then are render queues assigned. Reading Renderer.material makes a
        // per-renderer material instance, so the queue change does not reach shared materials.
        if (m_avaModel) {
            CEController[] ctlrs = m_avaModel.GetComponentsInChildren<CEController>(true);
            int len = ctlrs.Length;
            for (int i = 0; i < len; i++) {
                ctlrs[i].transform.localScale = Vector3.one;
            }

            ParticleSystem[] pss = m_avaModel.GetComponentsInChildren<ParticleSystem>(true);
            len = pss.Length;
            for (int i = 0; i < len; i++) {
                ParticleSystem ps = pss[i];
                ps.Stop();
                ps.Play();
            }

            Renderer[] rs = m_avaModel.GetComponentsInChildren<Renderer>(true);
            len = rs.Length;
            for (int i = 0; i < len; i++) {
                if (rs[i].material != null) {
                    rs[i].material.renderQueue = efxRenderQueue;
                }
            }
        }
    }

	/// <summary>
	/// Receives load results for both the body and the wing; info.name decides which one arrived.
	/// </summary>
	private void LoadAsynFinish(object pInfo) {
		CAssetInfo info = (CAssetInfo)pInfo;
		GameObject model = (GameObject)info.data;
		// The component may already be destroyed when the async load returns; the name checks drop
		// results for assets replaced in the meantime, and a second load of the same name replaces
		// the first.
		if (this && transform) {
		    if (info.name == m_assetName) {
		        // A body that arrives for the current name replaces any earlier one, and
		        // CreateModel then attaches the wing if it is already loaded.
		        if (m_avaModel) Destroy(m_avaModel);
		        m_avaModel = model;
		        CreateModel(1, "ui_avatar", m_avaModel);
		    }
		    else if (info.name == m_wingName) {
		        if (m_wingModel) DestroyImmediate(m_wingModel);
		        m_wingModel = model;
		        // A wing loaded before its body waits for it; CreateModel of the body attaches it.
		        if (m_avaModel) CreateModel(2, m_wingName, m_wingModel);
		    }
		    else {
		        // A result whose name matches neither the current body nor the current wing is
		        // destroyed.
		        Destroy(model);
		    }
		}
	}

    public string layerName {
        set {
            m_layerName = value;
        }
    }

    /// <summary>
    /// 修改ui上模型缩放时对应的缩放特效效果
    /// </summary>
    public void ResetSizeEffect() {
        // The scale factor is the X scale divided by 360. For example, an X scale of 180 gives
        // 0.5, which halves start speed, size, gravity and rotation.
        float pScale = transform.localScale.x / 360f;

        if (m_avaModel == null) return;

        ParticleSystem[] particles = m_avaModel.GetComponentsInChildren<ParticleSystem>(true);

        // Each value is multiplied from its current setting, so every call scales the particles
        // again. Two calls at an X scale of 180 leave them at a quarter.
        foreach (var particle in particles) {

            particle.Stop();
            particle.startSpeed = pScale * particle.startSpeed;
            particle.startSize = pScale * particle.startSize;
            particle.gravityModifier = pScale * particle.gravityModifier;
            particle.startRotation = pScale * particle.startRotation;
            particle.Play();
        }

        CEBase[] ceBases = m_avaModel.GetComponentsInChildren<CEBase>(true);

        foreach (var ceBase in ceBases) {
            ceBase.Play();
        }

    }

    /// <summary>
    /// pType 1 places a body under this object, pType 2 places a wing under the body's
    /// wingTransform, and any other value leaves the parent unchanged. A null model is ignored.
    /// </summary>
    protected void CreateModel(int pType, string pName, GameObject pModel, bool pPlayAni = false) {
        if (pModel == null) return;
        pModel.name = pName;
        m_angleY = 180;
        isActive = true;

        // Removes any CharacterController and disables the CAvatar, so the model only displays and
        // does not move itself.
        Destroy(pModel.GetComponent<CharacterController>());
        CAvatar ava = pModel.GetComponent<CAvatar>();
        if (ava) {
            ava.enabled = false;
            ava.m_animation.wrapMode = WrapMode.Loop;
            ava.moveMotion.isTurnto = true;
        }
        // A pending action from Play comes first. Without one, the model's default animation
        // plays, and in both cases the clip is set to loop.
        if (needAnimation == true) {
            if (action != null) {
                Play(action, m_ecall);
            }
            else if (pModel.animation) {
                pModel.animation.Play();
            }
            if (pModel.animation) {
                pModel.animation.wrapMode = WrapMode.Loop;
            }
        }
        else if (pModel.animation) {
            pModel.animation.Stop();
        }

        Transform t = pModel.transform;
        switch (pType) {
            case 1:
                m_transform = t;
                t.parent = transform;
                t.localEulerAngles = Vector3.zero;
                break;
            case 2: //设置翅膀坐标信息
                CAvatar av = m_avaModel.GetComponent<CAvatar>();
                // Throws if the body has no CAvatar.
                t.parent = av.wingTransform;
                t.localEulerAngles = m_angle_wing;
                break;
            case 3:
                break;

            default:
                break;
        }
        // The model's local position is reset to zero and its scale to one after parenting,
        // whatever its type.
        t.localPosition = Vector3.zero;
        t.localScale = Vector3.one;

		// The callback field is cleared before the call, so it fires once per assignment. A
		// callback that sets a new one keeps it for the next model.
		if (callback != null) {
            tempCallback = callback;
            callback = null;
            tempCallback(targetKey);
            tempCallback = null;
        }
        UpdateModelAngle();
        Util.ChangeLayer(pModel, m_layerName);
        // Attaches a wing that finished loading before the body did.
        if (pType == 1 && m_wingModel) {
            CreateModel(2, m_wingName, m_wingModel);
        }
    }

    /// <summary>
    /// 离开场景时，脱戴时清除之前的特效
    /// 限于一些已知名称
    /// </summary>
    /// <param name="pGo"></param>
    private void ClearEffect(GameObject pGo) {
        // Recycles every CEController under the object, except those whose name contains "holy",
        // "wing", "weapon" or "fumo".
        CEController[] ctlrs = pGo.GetComponentsInChildren<CEController>(true);       
        int len = ctlrs.Length;
        string name = null;
        for (int i = 0; i < len; i++) {
            name = ctlrs[i].name;
            if (name.IndexOf("holy") == -1 &&
                name.IndexOf("wing") == -1 &&
                name.IndexOf("weapon") == -1 &&
                name.IndexOf("fumo") == -1) {
                ctlrs[i].Recycle();
            }
        }
    }

    /// <summary>
    /// Rotation is applied to m_transform, the body's transform that CreateModel sets for type 1.
    /// </summary>
    private void UpdateModelAngle() {
        if (m_transform) {
            m_transform.localEulerAngles = new Vector3(roateX, m_angleY, roateZ);
        } 
    }

    /// <summary>
    /// Does nothing until a body has been created and while rotation is turned off.
    /// </summary>
    protected void Update() {
        if (!isActive || !canRotate || m_transform == null) return;
        if (m_isDrag) {
            // Dragging turns the body by half the mouse delta times speedRoate. With speedRoate
            // 60, a Mouse X of 2 lowers the yaw by 60 degrees.
            m_angleY -= Input.GetAxis("Mouse X") * speedRoate * 0.5f;
            UpdateModelAngle();
        }
        else if((int)m_angleY != (int)m_transform.localEulerAngles.y) {
            UpdateModelAngle();
        }
    }

    /// <summary>
    /// Enabling the component on press and disabling it on release means Update runs only during a
    /// press.
    /// </summary>
    protected void OnPress(bool isPressed) {
        m_isDrag = isPressed;
        enabled = isPressed;
    }

    /// <summary>
    /// Sends eventID with this object, targetKey and the object name, only when canClick is set.
    /// </summary>
    protected void OnClick() {
        if (canClick) {
            CMonUIManager.getInstance().sendEvent(eventID, this.gameObject, targetKey, name);
        }
    }

    //播放的动作必须在clip文件中
    public void Play(string pAction, EVENT_ELEMENT pECall = null) {
        // With a body present, the action plays through the body's CAvatar (which must exist) and
        // any pending action is cleared. Otherwise it is stored for CreateModel to play.
        if (m_avaModel) {
            CAvatar ava = m_avaModel.GetComponent<CAvatar>();
            ava.animationMotion.Play(pAction, pECall);
            //当动作已经播放，清除准备播放的动作
            action = null;
            m_ecall = null;
        }
        else {
            action = pAction;
            m_ecall = pECall;
        }
    }

    public bool HasCavatar() {
        return m_avaModel != null;
    }

    /// <summary>
    /// Returns null when no body has been created.
    /// </summary>
    public CAvatar getCavatar() {
        CAvatar ca = null;
        if (m_avaModel != null) {
            ca = m_avaModel.GetComponent<CAvatar>();
        }
        return ca;
    }

    /// <summary>
    /// Setting this destroys the current wing at once. A non-empty name starts a load that
    /// LoadAsynFinish attaches when both the wing and the body exist.
    /// </summary>
    public string wingName {
        get {
            return m_wingName;
        }
        set {
            m_wingName = value;
            if (m_wingModel) {
                DestroyImmediate(m_wingModel);
                m_wingModel = null;
            }

            if (string.IsNullOrEmpty(m_wingName) == false) {
                CResourceManager.GetInstance().LoadAsyn(m_wingName, LoadAsynFinish, CResourceManager.priority.importance);
            }

        }
    }

    /// <summary>
    /// Removes the loaded wing and any child of the body's wingTransform with the given name. It
    /// needs a body with a CAvatar.
    /// </summary>
    public void destroyWing(string currWingName)
    {
        if (m_wingModel) {
            DestroyImmediate(m_wingModel);
            m_wingModel = null;
        }

        CAvatar av = m_avaModel.GetComponent<CAvatar>();
        Transform t = av.wingTransform.Find(currWingName);
        if (t != null) {
            GameObject.Destroy(t.gameObject);
        }
    }

    /// <summary>
    /// Removes the stored holy model and any child of the body transform with the given name. It
    /// needs a body to have been created.
    /// </summary>
    public void destroyHoly(string currHolyName)
    {
        if (m_holyModel) {
            DestroyImmediate(m_holyModel);
            m_holyModel = null;
        }

        Transform t = m_transform.Find(currHolyName);
        if (t != null) {
            GameObject.Destroy(t.gameObject);
        }
    }

}

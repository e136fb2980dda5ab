/*
 * A character component that owns its movement and animation helpers and forwards Unity's frame
 * and destroy events to the mover. Awake builds the CAvatarAnimation and CAvatarMove, links the
 * mover to the animation and to the uid held at that moment, and resolves the head, mount, wing
 * and hook points. Capsule values live in avatarCapsule and are pushed onto any
 * CharacterController, which the mover then uses. Mounting points the mover at the horse's
 * transform and controller. Dismounting restores the rider's parent, placement and collision state
 * saved at mount time.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

/// <summary>
/// 角色: 移动(CAvatarMove), 动作(CAvatarAnimation), 挂点, 显隐, 碰撞胶囊, 坐骑
/// </summary>
[CustomLuaClass]
public class CAvatar : MonoBehaviour {
	public CAvatarPartAssemble m_partAssemble;
	public bool mIsVisible = true;
	public GameObject avatar;
	public CAvatarCapsule avatarCapsule = new CAvatarCapsule();
	public CAvatarMove moveMotion;
	public CAvatarAnimation animationMotion;
	public Transform m_transform;
	public int m_Type;	//2: 回收时保留特效
	public Transform hookTransform;
	public Transform headTransform;
	public Transform mountTransform;
	public Transform wingTransform;
	public string horseUid;
	public string wingUid;
	public string holyUid;
	[DoNotToLua]
	public Animation m_animation;

	private string m_avatarUid;
	private Transform m_riderParent;	//上马前的父节点
	private bool m_riderCollide;	//上马前自身碰撞是否开启

	void Awake() {
		m_transform = transform;
		avatar = gameObject;
		m_animation = GetComponent<Animation>();
		animationMotion = new CAvatarAnimation(m_animation, this);
		moveMotion = new CAvatarMove();
		moveMotion.avatar = avatar;
		moveMotion.animationMotion = animationMotion;
		// Copies only the uid held now; later changes reach the mover through the avatarUid
		// setter.
		moveMotion.uid = m_avatarUid;
		moveMotion.onAwake();
		//挂点: 预设未指定时按子节点名查找, 没有则用根节点
		Transform[] ts = GetComponentsInChildren<Transform>(true);
		headTransform = FindPoint(ts, headTransform, "head");
		mountTransform = FindPoint(ts, mountTransform, "mount");
		wingTransform = FindPoint(ts, wingTransform, "wing");
		hookTransform = FindPoint(ts, hookTransform, "hook");
	}

	/// <summary>
	/// The search includes inactive children and the root itself, since GetComponentsInChildren
	/// with true also returns the root's Transform. The first exact, case-sensitive name match
	/// wins.
	/// </summary>
	Transform FindPoint(Transform[] pTs, Transform pCur, string pName) {
		if (pCur != null) return pCur;
		for (int i = 0; i < pTs.Length; i++) {
			if (pTs[i].name == pName) return pTs[i];
		}
		return m_transform;
	}

	void Update() {
		moveMotion.onUpdate();
	}

	void OnDestroy() {
		moveMotion.dispose();
	}

	public string avatarUid {
		get {
			return m_avatarUid;
		}
		// Needs Awake to have run first, because it writes straight into moveMotion.
		set {
			m_avatarUid = value;
			moveMotion.uid = value;
		}
	}

	/// <summary>
	/// 显示/隐藏(隐藏时不再移动)
	/// </summary>
	public bool OnVisible {
		set {
			// mIsVisible records the value for other readers. Turning enabled off stops Update and
			// with it moveMotion.onUpdate, while OnHideOrShow below leaves movement running.
			mIsVisible = value;
			enabled = value;
			ShowRenderers(value);
		}
	}

	/// <summary>
	/// 只显示/隐藏模型, 逻辑照常
	/// </summary>
	public bool OnHideOrShow {
		set {
			ShowRenderers(value);
		}
	}

	void ShowRenderers(bool pShow) {
		// Includes inactive children and anything parented below, so hiding a horse also hides a
		// rider mounted on its mountTransform.
		Renderer[] rs = avatar.GetComponentsInChildren<Renderer>(true);
		for (int i = 0; i < rs.Length; i++) {
			rs[i].enabled = pShow;
		}
	}

	/// <summary>
	/// Reuses a CAvatarPartAssemble already on the model or adds one, so calling this twice still
	/// leaves a single component, then hands it the avatar.
	/// </summary>
	public void InitPartAssembleScript() {
		m_partAssemble = avatar.GetComponent<CAvatarPartAssemble>();
		if (m_partAssemble == null) {
			m_partAssemble = avatar.AddComponent<CAvatarPartAssemble>();
		}
		m_partAssemble.SetAvatar(avatar);
	}

	public void SetAvatarCapsuleData(float pRadius, float pHeight, float pCenterY, float pStepOffset) {
		avatarCapsule.radius = pRadius;
		avatarCapsule.height = pHeight;
		avatarCapsule.centerY = pCenterY;
		avatarCapsule.stepOffset = pStepOffset;
		// Without a controller yet, the values are only stored; InitCapsuleController applies them
		// when it creates one.
		CharacterController cc = avatar.GetComponent<CharacterController>();
		if (cc != null) ApplyCapsule(cc);
	}

	/// <summary>
	/// 创建碰撞胶囊, pEnable大于0时开启碰撞移动
	/// </summary>
	public void InitCapsuleController(int pEnable) {
		CharacterController cc = avatar.GetComponent<CharacterController>();
		if (cc == null) {
			cc = avatar.AddComponent<CharacterController>();
		}
		ApplyCapsule(cc);
		// An pEnable of 0 or less still creates and sizes the controller but leaves it disabled;
		// the mover receives it either way.
		cc.enabled = pEnable > 0;
		moveMotion.characterController = cc;
	}

	void ApplyCapsule(CharacterController pCC) {
		pCC.radius = avatarCapsule.radius;
		pCC.height = avatarCapsule.height;
		pCC.center = new Vector3(0f, avatarCapsule.centerY, 0f);
		pCC.stepOffset = avatarCapsule.stepOffset;
	}

	public void SetLayer(string pLayer) {
		Util.ChangeLayer(avatar, pLayer);
	}

	/// <summary>
	/// 死亡时停止移动; 播放对应动作
	/// </summary>
	public void SetDie(bool pIsDie, string pAction) {
		// Only dying resets movement; with false the action just plays, and Play ignores a name
		// missing from the clips.
		if (pIsDie) moveMotion.reset();
		animationMotion.Play(pAction);
	}

	public void ChangeColor(Color pColor, string pPart) {
		List<Material> ms = GetPartMaterials(pPart);
		for (int i = 0; i < ms.Count; i++) {
			ms[i].SetColor("_Color", pColor);
		}
	}

	public void ChangeBrightness(float pValue, string pPart) {
		List<Material> ms = GetPartMaterials(pPart);
		for (int i = 0; i < ms.Count; i++) {
			ms[i].SetFloat("_FinalPower", pValue);
		}
	}

	//材质名含部位名的材质, 部位为空时全部
	List<Material> GetPartMaterials(string pPart) {
		List<Material> list = new List<Material>();
		Renderer[] rs = avatar.GetComponentsInChildren<Renderer>(true);
		for (int i = 0; i < rs.Length; i++) {
			// Reading Renderer.materials gives this renderer its own material instances, so colour
			// and brightness changes affect only this avatar.
			Material[] ms = rs[i].materials;
			for (int j = 0; j < ms.Length; j++) {
				if (ms[j] != null && (string.IsNullOrEmpty(pPart) || ms[j].name.Contains(pPart))) list.Add(ms[j]);
			}
		}
		return list;
	}

	public Transform GetMoveTransform() {
		return moveMotion.moveTransform;
	}

	public string GetCurAnimationName() {
		// Falls back to the default clip when nothing has been played, and gives null when the
		// Animation has neither.
		AnimationState state = animationMotion.CurrentAnimation;
		return state != null ? state.name : null;
	}

	public float GetEulerAngleY() {
		// Reads moveTransform, which is the horse while mounted, so heading and height then
		// describe the mount.
		return moveMotion.moveTransform.eulerAngles.y;
	}

	public float GetPositionY() {
		return moveMotion.moveTransform.position.y;
	}

	/// <summary>
	/// 上马: 马放到角色位置, 角色挂到马的mountTransform, 之后移动的是马
	/// </summary>
	public void UpHorse(CAvatar pHorse) {
		// Remounting dismounts first, so the saved parent and collision flag come from the rider's
		// unmounted state.
		if (moveMotion.InHorse) DownHorse();
		Transform horse = pHorse.m_transform;
		horse.position = m_transform.position;
		horse.rotation = m_transform.rotation;
		pHorse.moveMotion.reset();
		// Saved for DownHorse, which puts the rider back under this parent.
		m_riderParent = m_transform.parent;
		m_transform.parent = pHorse.mountTransform;
		m_transform.localPosition = Vector3.zero;
		m_transform.localRotation = Quaternion.identity;
		// From here the mover drives the horse's transform, while the rider follows as a child at
		// zero local offset.
		moveMotion.moveTransform = horse;
		//骑乘时关掉自身碰撞, 由马的碰撞移动
		CharacterController cc = avatar.GetComponent<CharacterController>();
		if (cc != null) {
			m_riderCollide = cc.enabled;
			cc.enabled = false;
		}
		moveMotion.characterController = pHorse.moveMotion.characterController;
		moveMotion.InHorse = true;
		moveMotion.hUid = pHorse.avatarUid;
	}

	public void DownHorse() {
		if (!moveMotion.InHorse) return;
		Transform horse = moveMotion.moveTransform;
		m_transform.parent = m_riderParent;
		// The rider takes the horse's current world position and rotation, so the dismount happens
		// where the horse stands.
		m_transform.position = horse.position;
		m_transform.rotation = horse.rotation;
		moveMotion.moveTransform = m_transform;
		CharacterController cc = avatar.GetComponent<CharacterController>();
		// Restores the collision state saved in UpHorse; the rider's own controller, whether null
		// or not, goes back to the mover.
		if (cc != null) cc.enabled = m_riderCollide;
		moveMotion.characterController = cc;
		moveMotion.InHorse = false;
		moveMotion.hUid = null;
	}
}

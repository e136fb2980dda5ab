/*
 * Controls a pooled effect instance. Play applies the pending CEOrder's placement, layer and
 * particle scale, restarts all child particle systems and CEBase tracks, then invokes the order
 * callback. Update counts up to duration and hands the effect to CEfxManager's wait list. Stop
 * silences everything and deactivates the object.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 特效根节点控制器: 按 EfxOrder 摆放并播放粒子和 CEBase 轨道, duration 秒后交给 CEfxManager 回收
/// </summary>
[CustomLuaClass]
public class CEController : MonoBehaviour
{
	public float duration = 0f;	//不大于0时不自动回收
	public bool isRecycle = false;
	public bool dontRecycle = false;	//清理缓存时保留

	private CEOrder m_order;
	private Transform m_trans;
	private float m_time;
	private float m_particlesScale = 1f;	//粒子当前已缩放的倍数

	public CEOrder EfxOrder
	{
		get
		{
			if (m_order == null) m_order = new CEOrder();
			return m_order;
		}
	}

	public Transform Trans
	{
		get
		{
			if (m_trans == null) m_trans = transform;
			return m_trans;
		}
	}

	public string Key
	{
		get { return EfxOrder.key; }
	}

	public void Play()
	{
		CEOrder order = EfxOrder;
		Transform t = Trans;
		t.parent = order.parent;
		t.localPosition = order.pos;
		t.localEulerAngles = order.Euler;
		t.localScale = order.scale;
		Util.ChangeLayer(gameObject, order.layer);
		isRecycle = false;
		m_time = 0f;
		enabled = true;
		if (!gameObject.activeSelf) gameObject.SetActive(true);

		// Scales relative to the last applied scale, so repeated plays do not compound. Going from
		// 1 to 2 multiplies by 2; going back to 1 multiplies by 0.5.
		float scale = order.particlesScale / m_particlesScale;
		m_particlesScale = order.particlesScale;
		ParticleSystem[] pss = GetComponentsInChildren<ParticleSystem>(true);
		for (int i = 0; i < pss.Length; i++)
		{
			// Each system is stopped before rescaling and replay, so every play starts fresh.
			pss[i].Stop();
			if (scale != 1f)
			{
				pss[i].startSize *= scale;
				pss[i].startSpeed *= scale;
			}
			pss[i].Play();
		}
		CEBase[] ces = GetComponentsInChildren<CEBase>(true);
		for (int i = 0; i < ces.Length; i++)
		{
			ces[i].Play();
		}
		//开始播放时回调(延迟播放的 order 在播放后即被清掉回调)
		if (order.callback != null) order.callback(order.param);
	}

	public void Stop()
	{
		CEBase[] ces = GetComponentsInChildren<CEBase>(true);
		for (int i = 0; i < ces.Length; i++)
		{
			ces[i].Stop();
		}
		ParticleSystem[] pss = GetComponentsInChildren<ParticleSystem>(true);
		for (int i = 0; i < pss.Length; i++)
		{
			pss[i].Stop();
		}
		gameObject.SetActive(false);
	}

	public void Recycle()
	{
		if (!isRecycle)
		{
			CEfxManager.getInstance().Recycle(this);
		}
	}

	//载入后先不计时, Play 时才开始
	void Awake()
	{
		enabled = false;
	}

	void Update()
	{
		if (isRecycle || duration <= 0f) return;
		m_time += Time.deltaTime;
		if (m_time >= duration)
		{
			// Disabled before queuing, so the effect enters the wait list once per play.
			enabled = false;
			CEfxManager.getInstance().AddWaitRecycle(this);
		}
	}

	void OnDestroy()
	{
		if (CCameraControl.GetInstance() == null) return;
		CEfxManager mgr = CEfxManager.getInstance();
		if (mgr != null) mgr.DeletePool(this);
	}
}

/*
 * Hosts one effect under a UI node. LoadEffect recycles the previous effect if it is still
 * parented here, then fetches and plays the new one on this node's layer. Finally it forces the
 * effect's materials onto m_renderQueue, so the effect draws at the matching UI depth.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 界面上的特效: 把特效挂到本节点下, 用界面的层并强制渲染队列, 使其显示在对应的界面层级
/// </summary>
[CustomLuaClass]
public class CEfxOnUISet : MonoBehaviour
{
	private int m_renderQueue = 3000;
	private string m_assetName;
	private CEController m_efx;

	public int renderQueue
	{
		set
		{
			m_renderQueue = value;
			SetRenderQueue();
		}
	}

	public string assetName
	{
		get { return m_assetName; }
	}

	/// <summary>
	/// 换成名为 pName 的特效(开始播放时回调 pCall, 参数为特效对象)
	/// </summary>
	public void LoadEffect(string pName, EVENT_ELEMENT pCall)
	{
		// Only recycled while still a child of this node; an effect already reparented is left
		// alone.
		if (m_efx && m_efx.Trans.parent == transform) m_efx.Recycle();
		m_efx = null;
		m_assetName = pName;
		if (string.IsNullOrEmpty(pName)) return;
		CEfxManager mgr = CEfxManager.getInstance();
		m_efx = mgr.getEffect(pName, transform, true);
		if (m_efx == null) return;
		CEOrder order = m_efx.EfxOrder;
		order.layer = LayerMask.LayerToName(gameObject.layer);
		order.callback = pCall;
		order.param = m_efx.gameObject;
		mgr.Play(m_efx);
		SetRenderQueue();
	}

	private void SetRenderQueue()
	{
		if (!m_efx) return;
		Renderer[] rs = m_efx.GetComponentsInChildren<Renderer>(true);
		for (int i = 0; i < rs.Length; i++)
		{
			// Renderer.material gives each renderer its own instance, so the queue change does not
			// reach other users of the shared material.
			if (rs[i].material != null) rs[i].material.renderQueue = m_renderQueue;
		}
	}
}

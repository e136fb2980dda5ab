/*
 * Keeps head-UI widgets positioned over avatars, with each uid mapped to a HeadData that pairs a
 * widget cloned from a template with its avatar. GetInstance attaches the component, disabled, to
 * the UI game object and wires in the cameras. AddHeadUIClone must supply the template before
 * AddHeadUI can create anything. OnLateUpdate, called from outside, projects each tracked avatar's
 * head point into UI space. Removed entries are reset and kept in m_listFreeHD for reuse rather
 * than destroyed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SLua;

[CustomLuaClassAttribute]
public class CAvatarHeadUIManager : MonoBehaviour
{
	/// <summary>
	/// One widget and the avatar it follows; cava is null while the entry sits in the free list.
	/// </summary>
	protected class HeadData
	{
		public string uid;
		public CAvatarHead comp;
		public CAvatar cava;
	}

	private static CAvatarHeadUIManager m_instance = null;

	private Camera mainCamera;
	private Camera uiCamera;

	private GameObject m_cloneGo = null;
	private Transform m_uiGame;

	private CAvatarManager m_avaMgr;
	/// <summary>
	/// m_data through m_posB are scratch fields overwritten by each UpdateUI call.
	/// </summary>
	private HeadData m_data;

	private Transform m_trans;
	private CAvatar m_cava;
	private Vector3 m_posA;
	private Vector3 m_posB;

	private Dictionary<string, HeadData> m_dicHeadData;
	private List<HeadData> m_listFreeHD;

	/// <summary>
	/// Mirrors the dictionary keys in insertion order and drives the loop in OnLateUpdate.
	/// </summary>
	private List<string> m_listKey;
	private int m_keyIndex;

	private float m_tmpY;

	/// <summary>
	/// Lets SetSelfDepth run only once, on the first newly instantiated widget for the local
	/// player's uid; widgets reused from the pool skip this check.
	/// </summary>
	private bool m_isSetSelfDepth = false;

	public static CAvatarHeadUIManager GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = CCameraControl.GetInstance().uiGame.AddComponent<CAvatarHeadUIManager>();
			m_instance.mainCamera = CCameraControl.GetInstance().mainCamera;
			m_instance.uiCamera = CCameraControl.GetInstance().uiCamera;
			m_instance.m_uiGame = CCameraControl.GetInstance().uiGame.transform;
			m_instance.enabled = false;
			m_instance.Init();
		}
		return m_instance;
	}

	void Init()
	{
		m_avaMgr = CAvatarManager.getInstance();
		m_dicHeadData = new Dictionary<string, HeadData>();
		m_listFreeHD = new List<HeadData>();
		m_listKey = new List<string>();
	}

	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}

	public void ClearAll(){
		foreach(HeadData _hd in m_dicHeadData.Values) GameObject.Destroy(_hd.comp.gameObject);
		foreach(HeadData _hd in m_listFreeHD) GameObject.Destroy(_hd.comp.gameObject);
		m_dicHeadData.Clear();
		m_listKey.Clear();
		m_listFreeHD.Clear();
		m_isSetSelfDepth = false;
	}

	[DoNotToLua]
	public void OnLateUpdate(){
		m_keyIndex = 0;
		while(m_keyIndex < m_listKey.Count){
			UpdateUI(m_listKey[m_keyIndex]);
			m_keyIndex ++;
		}
	}

	private void UpdateUI( string uid)
	{
		// Throws if a listed key has no dictionary entry, so AddHeadUI and DelHeadUI must keep the
		// key list and the dictionary in step.
		m_data = m_dicHeadData[uid];
		m_cava = m_data.cava;

		m_posA = m_cava.moveMotion.moveTransform.position;
		// Takes the horizontal position from the move transform and the height one unit above the
		// head. It then projects through the main camera to the screen, zeroes z, and unprojects
		// with the UI camera.
		m_posA.y = m_cava.headTransform.position.y + 1;

		m_posB = mainCamera.WorldToScreenPoint( m_posA );
		m_posB.z = 0;
		
		m_posA = uiCamera.ScreenToWorldPoint( m_posB );
		
		m_data.comp.m_trans.position = m_posA;
	}

	//克隆出ui组件,先创建出来，方便构建数据
	public void AddHeadUIClone(GameObject pGo)
	{
		m_cloneGo = pGo;
		m_cloneGo.GetComponent<CAvatarHead>().Reset();
	}

	//添加要显示ui组件
	public void AddHeadUI(String pUid)
	{
		if(m_dicHeadData.ContainsKey(pUid) || m_cloneGo == null){
			return;
		}

		CAvatar _ca = m_avaMgr.GetCAvatar(pUid);

		if( _ca == null || _ca.m_transform == null ){
			return;
		}

		HeadData _hd = null;
		if(m_listFreeHD.Count > 0){
			int _len = m_listFreeHD.Count - 1;
			// Taking the last element makes the removal cheap.
			_hd = m_listFreeHD[_len];
			m_listFreeHD.RemoveAt(_len);
		}else{
			GameObject _tmpGo = (GameObject)GameObject.Instantiate(m_cloneGo);

			_hd = new HeadData();
			_hd.comp = _tmpGo.GetComponent<CAvatarHead>();
			_hd.comp.SetParentHandler(m_uiGame);

			//设置自己的层级
			if(!m_isSetSelfDepth && pUid == (m_avaMgr.GetMyself()).avatarUid){
				m_isSetSelfDepth = true;
				_hd.comp.SetSelfDepth();
			}
		}

		_hd.comp.name = "ui_headUI_" + pUid;
		_hd.uid = pUid;
		_hd.cava = _ca;

		m_dicHeadData[pUid] = _hd;
		m_listKey.Add(pUid);
		
		// Lua is told about the widget only after the entry is registered.
		CLuaManager.getInstance().CallFunction( "ava_infoUI.CreatedUI", new object[]{pUid, _hd.comp} );
	}

	//获取当前UI对象是否存在
	public bool CheckUI(String uid){
		return m_dicHeadData.ContainsKey(uid);
	}

	//获取组件
	public CAvatarHead GetUIComp(String pUid)
	{
		if(m_dicHeadData.ContainsKey(pUid))
			return m_dicHeadData[pUid].comp;
		return null;
	}

	public void DelHeadUI(String pUid)
	{
		if(m_dicHeadData.ContainsKey(pUid))
		{
			HeadData _hd = m_dicHeadData[pUid];
			// The widget is reset and the avatar reference dropped before pooling, so a reused
			// entry carries no stale data.
			_hd.comp.Reset();
			_hd.cava = null;

			m_listFreeHD.Add(_hd);
			m_listKey.Remove(pUid);
			m_dicHeadData.Remove(pUid);
		}
	}
}

/*
 * Turns taps into game actions each frame while active. A pending avatar selection takes priority.
 * Otherwise, on the first frame of a press, the tap is raycast against the Back2d and Map layers,
 * and a Map hit sends the point to Lua and shows a ripple at the tap. SetClickUI marks a tap as
 * consumed by UI, which shows the ripple and suppresses the next frame's handling.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClassAttribute]
public class COnClick : MonoBehaviour
{
	
	private readonly static string Evt_Avatar_Select = "AVATAR_SELECT";
	//执行点击地图的LUA 方法名
	private readonly static string Evt_Click_Map = "ava_move.ClickMap";

	//显示点击特效
	private readonly static string Evt_Screen_Ripple = "ScreenRipple.AddRipple";

	private static COnClick m_Instance = null;
	private bool m_isPress = false;
	private bool m_isAcitve = false;

	//Map layer mask
	private LayerMask m_mapMask;
	private LayerMask m_back2dMask;

	private bool m_isClickUI = false;

	private RaycastHit m_rayHit;

	//点击头像相关
	private string m_clickAvatarUid = null;

	void Awake(){
		if(m_Instance == null){
			m_Instance = this;
		}

		// Each mask has a single bit set, for the named layer.
		m_mapMask = 1 << LayerMask.NameToLayer("Map");
		m_back2dMask = 1 << LayerMask.NameToLayer("Back2d");

		m_clickAvatarUid = null;
	}

	public static COnClick getInstance()
	{
		return m_Instance;
	}

	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_Instance = null;
	}

	[DoNotToLua]
	public void SetClickUI(bool pBool){
		m_isClickUI = pBool;
		if(m_isClickUI)
			SendScreenInputPosition();
	}

	[DoNotToLua]
	public void SetClickAvatar( String pUid ){
		m_clickAvatarUid = pUid;
	}

	// Update is called once per frame
	void Update ()
	{
		// Also discards any pending avatar click, so a UI tap or an inactive state cancels the
		// selection.
		if(m_isClickUI || !m_isAcitve)
        {
			m_clickAvatarUid = null;
			m_isClickUI = false;
			return;
        }

		if(m_clickAvatarUid != null){
			CLuaManager.getInstance().CallLuaFunc(Evt_Avatar_Select, m_clickAvatarUid);
			m_clickAvatarUid = null;
			return;
		}
		
		// UpdateInput acts only while m_isPress is false, so the raycasts run once per press;
		// releasing clears the flag.
		if(CInputMotion.DeviceInputDown(0))
		{
			UpdateInput( CInputMotion.DeviceInputPosition );
		}
		else if(m_isPress)
		{
			Reset();
		}
	}

	void UpdateInput( Vector3 pInputPos )
	{
		if(!m_isPress)
		{
			m_isPress = true;

			//点击主城场景里 会人等 el_2d物体
			if(Physics.Raycast(CCameraControl.GetInstance().mainCamera.ScreenPointToRay(pInputPos), out m_rayHit, 200f, m_back2dMask.value))
			{
				return;
			}

			if(Physics.Raycast(CCameraControl.GetInstance().mainCamera.ScreenPointToRay(pInputPos), out m_rayHit, 200f, m_mapMask.value))
			{
				CLuaManager.getInstance().CallFunctionOne(Evt_Click_Map, m_rayHit.point.x, m_rayHit.point.y, m_rayHit.point.z);
				SendScreenInputPosition();
			}
		}
	}

	void SendScreenInputPosition(){
		Transform _Trans = CMonUIManager.getInstance().GetUIRootTrans();

		if(_Trans){
			// Converts the screen position to UI world space, then into the UI root's local space;
			// z is sent as 0.
			Vector3 pos = CCameraControl.GetInstance().uiCamera.ScreenToWorldPoint(CInputMotion.DeviceInputPosition);

			pos = _Trans.InverseTransformPoint(pos);

			CLuaManager.getInstance().CallFunctionOne(Evt_Screen_Ripple, pos.x, pos.y, 0);
		}
	}

	void Reset()
	{
		m_isPress = false;
	}

	public void SetActive( bool pBool)
	{
		m_isAcitve = pBool;
	}

}

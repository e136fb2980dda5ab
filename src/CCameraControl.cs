/*
 * Singleton that drives the main camera. Each frame it places the camera behind a target at the
 * current distance, pitches it around the target and adds a shake offset described by a
 * CVibrateInfo. Every distance change after the first is tweened by an SLua timer. Cull distances
 * are set per layer for layers 11 to 14. OnLateUpdate is not a Unity callback;
 * CMainProgram.LateUpdate calls it each frame.
 */
using UnityEngine;
/// <summary>
/// Shake settings: total length and delay in seconds, an amplitude for each axis, and for each axis
/// the number of frames that one offset is held.
/// </summary>
[SLua.CustomLuaClass]
public class CVibrateInfo
{
	public bool isVibrating;
	public float vibrateTimes;
	public float vibrateX;
	public int vibrateXTimes;
	public int vibrateXLife;
	public float vibrateY;
	public int vibrateYTimes;
	public int vibrateYLife;
	public float vibrateZ;
	public int vibrateZTimes;
	public int vibrateZLife;
	public int directionX;
	public int directionY;
	public int directionZ;
	public float delay;
	
	public void reset()
	{
		isVibrating = false;
		vibrateTimes = 0;
		vibrateX = 0; vibrateXTimes = 0; vibrateXLife = 0;
		vibrateY = 0; vibrateYTimes = 0; vibrateYLife = 0;
		vibrateZ = 0; vibrateZTimes = 0; vibrateZLife = 0;
		directionX = directionY = directionZ =0;
	}
}

[SLua.CustomLuaClass]
public class CCameraControl : MonoBehaviour {
	
	private float m_angleX = 40;
	public Camera mainCamera;
	public Camera uiCamera;
	public GameObject mLight;
	public GameObject uiRoot;
	public GameObject uiGame;
	public GameObject uiMain;
	public GameObject uiAlert;
	public GameObject uiFloat;
    public GameObject uiMask;
	[SLua.DoNotToLua]
	public float m_activeDistance;
	
	//震动信息
	private CVibrateInfo m_vibrateInfo;
	private float[] m_viewsRange;
	private float m_distance;
	private Transform m_targetTrans;
	private Transform m_transform;
	private bool m_isFollow = true;
	private Vector3 m_tmpPos = new Vector3(1, 0,0);
	private Vector3 m_deltaPos = Vector3.zero;
	private int[] m_offset = new int[4]{1,0,-1,0};
	//Distance Tween
	private float m_step = 0;
	private int m_num = 0;
	private int m_timerId;
	
	
	private static CCameraControl m_instance;
	public static CCameraControl GetInstance()
	{
		return m_instance;
	}
	
	[SLua.DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}
	
	void Awake()
	{
		m_instance = this;
		m_transform = transform;
		m_vibrateInfo = new CVibrateInfo();
		// Scene objects are looked up by name, so each one must exist at Awake; the main camera
		// and the light start disabled.
		mainCamera = GameObject.Find("Main Camera").camera;
		uiCamera = GameObject.Find("UICamera").camera;
		mLight = GameObject.Find("Directional light");
		uiRoot = GameObject.Find("UI Root");
		uiGame = GameObject.Find("Container_Game");
		uiMain = GameObject.Find("Container_Main");
		uiAlert = GameObject.Find("Container_Alert");
		uiFloat = GameObject.Find("Container_Float");
        uiMask = GameObject.Find("Container_Mask");
		mainCamera.enabled = false;
		mLight.light.enabled = false;
	}
	
	[SLua.DoNotToLua]
	public void OnLateUpdate()
	{
		if(m_isFollow && m_targetTrans)
		{
			m_transform.position = m_targetTrans.position;
			// The position is rebuilt from the target each frame, so the shake offset added later
			// never builds up across frames.
			m_transform.position -= Vector3.forward * m_distance;
			m_transform.LookAt(m_targetTrans.position, Vector3.up);
			// m_tmpPos is the world x axis, so m_angleX pitches the camera around the target by
			// that many degrees.
			m_transform.RotateAround(m_targetTrans.position, m_tmpPos, m_angleX);
			//摄像机震动
			if(m_vibrateInfo.isVibrating)
			{
				RunVibrating();
			}
		}
		
		CAvatarHeadUIManager.GetInstance().OnLateUpdate();
	}
	
	private void RunVibrating()
	{
		if(m_vibrateInfo.delay <= 0)
		{
			m_vibrateInfo.vibrateTimes -= Time.deltaTime;
			// x
			if(m_vibrateInfo.vibrateXLife == m_vibrateInfo.vibrateXTimes)
			{
				// m_offset cycles through 1, 0, -1, 0. With vibrateX 0.5 and vibrateXTimes 2, the
				// x offset runs 0.5, 0.5, 0, 0, -0.5, -0.5, 0, 0 frame by frame.
				m_deltaPos.x = m_vibrateInfo.vibrateX * m_offset[m_vibrateInfo.directionX % 4];
				m_vibrateInfo.directionX++;
				m_vibrateInfo.vibrateXLife=0;
			}
			
			// y
			if(m_vibrateInfo.vibrateYLife == m_vibrateInfo.vibrateYTimes)
			{
				m_deltaPos.y = m_vibrateInfo.vibrateY * m_offset[m_vibrateInfo.directionY % 4];
				m_vibrateInfo.directionY++;
				m_vibrateInfo.vibrateYLife=0;
			}
			
			// z
			if(m_vibrateInfo.vibrateZLife == m_vibrateInfo.vibrateZTimes)
			{
				m_deltaPos.z = m_vibrateInfo.vibrateZ * m_offset[m_vibrateInfo.directionZ % 4];
				m_vibrateInfo.directionZ++;
				m_vibrateInfo.vibrateZLife=0;
			}
			
			
			m_vibrateInfo.vibrateXLife++;
			m_vibrateInfo.vibrateYLife++;
			m_vibrateInfo.vibrateZLife++;
			m_transform.localPosition += m_deltaPos;
			
			// reset clears isVibrating, so shaking stops once the remaining seconds run out; delay
			// is left as it is.
			if(m_vibrateInfo.vibrateTimes <= 0)
			{
				m_vibrateInfo.reset();
				m_deltaPos = Vector3.zero;
			}
		}else{
			m_vibrateInfo.delay -= Time.deltaTime;
		}
	}


	public void SetTargetTrans(Transform pTrans)
	{
		m_targetTrans = pTrans;
	}
	
	public void SetDistance(float pValue)
	{
		if(pValue == m_distance) return;
		m_activeDistance = pValue + 10;
		
		// The first distance is applied at once, and later ones are tweened.
		if(m_distance == 0)
		{
			m_distance = pValue;
		}
		else
		{
			// Removing the old timer keeps a single tween running, and the new tween starts from
			// wherever the distance has reached.
			if(m_timerId != 0)
				SLua.LuaTimer.del(m_timerId);
			float deltaD = 0.2f;
			// Equal steps of at most 0.2 every 20 ms that end on pValue, e.g. from 10 to 12 takes 10 steps.
			m_num = Mathf.CeilToInt(CMathX.Abs(pValue - m_distance) / deltaD);
			m_step = (pValue - m_distance) / m_num;
			m_timerId = SLua.LuaTimer.add(SLua.LuaSvr.mainState.L,0,20,TweenDistance);
		}
	}
	
	public void SetViewsRange(float pValue)
	{
		if(m_viewsRange==null)
			m_viewsRange = new float[32];
		// Only layers 11 to 14 get a cull distance; the rest stay 0, which Unity treats as the
		// camera's far plane.
		m_viewsRange[11] = pValue;
		m_viewsRange[13] = pValue;
		m_viewsRange[14] = pValue;
		m_viewsRange[12] = pValue;
		camera.layerCullDistances = m_viewsRange;
	}

	public bool IsFollow
	{
		get{return m_isFollow;}
		set{m_isFollow = value;
		// Turning follow off clears the per-layer cull distances.
		if(value==false&&m_viewsRange!=null)
		{
			m_viewsRange = null;
			camera.layerCullDistances = new float[32];
		}
		}
	}

	public CVibrateInfo VibrateInfo
	{
		set{m_vibrateInfo = value;}
	}

	// 设置控制参数
	public void SetAngleX(float pValue)
	{
		m_angleX = pValue;
	}
	
	private bool TweenDistance(int i)
	{
		// Each call moves m_distance by one step, and the method returns false once all steps are
		// done.
		if(m_num==0)return false;
			m_distance += m_step;
		m_num--;
		return true;
	}
}

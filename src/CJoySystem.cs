/*
 * Implements a virtual joystick. OnPress toggles the pressed state; while pressed, Update moves
 * the knob toward the input, clamped to a radius, and passes a world target point to a Lua
 * function. Releasing starts a tween back to the centre and sends JOY_STOP once. Init must run
 * before the first press, because updateInput reads the player's position through m_moveMotion.
 */
using UnityEngine;
using SLua;

[CustomLuaClassAttribute]
public class CJoySystem : MonoBehaviour
{
	private static CJoySystem m_instance = null;
	public GameObject m_gJoy;
	public GameObject m_gJoyPoint;

	private Transform m_joyPointTF;
	private TweenPosition tp;

	private Vector3 m_vecMove;
	private Vector3 m_sourcePos;
	private Vector3 m_localPos;
	/// <summary>
	/// Start sets only y, to the joystick centre's screen y, making this the reference axis that
	/// angles are measured from.
	/// </summary>
	private Vector3 m_startPos = Vector3.zero;
	private bool m_isPress;

	private Vector3 m_tempVecMove;
	private float m_tempDist;
	/// <summary>
	/// Caps the knob offset: an input 120 units from the centre puts the knob 70 units out along
	/// the same direction.
	/// </summary>
	private float deadZoom = 70f;

	private bool m_isActive = true;

	private CLuaManager m_cLuaMgr;

	private CAvatarMove m_moveMotion;

	private string m_luaFMoveStr = "lgc_joy_input.UpdateJoyMove";

	/// <summary>
	/// rate counts pressed frames; isReset ensures the reset and JOY_STOP happen once per release.
	/// </summary>
	private int rate;
	private bool isReset;
	private int m_angle;
	private int m_sendAngle;

	private Vector3 m_pos;

	public bool IsPress{
		get{return m_isPress;}
	}

	public Vector3 VectorMove{
		get{return m_vecMove;}
	}

	public static CJoySystem getInstance()
	{
		if(m_instance == null){
			return null;
		}
		return m_instance;
	}

	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}
	
	void Awake(){
		if(m_instance == null){
			m_instance = this;
		}
	}

	void Start ()
	{
		m_cLuaMgr = CLuaManager.getInstance();
		m_joyPointTF = m_gJoyPoint.transform;


		m_joyPointTF.parent = m_gJoy.transform;
		m_joyPointTF.localPosition = Vector3.one;
		m_joyPointTF.localScale = Vector3.one;

		tp = m_gJoyPoint.GetComponent<TweenPosition>();
		
		m_localPos = Vector3.zero;
		m_sourcePos = CCameraControl.GetInstance().uiCamera.WorldToScreenPoint( m_gJoy.transform.position );

		// The source position is in screen pixels from the UI camera, so distances in updateInput
		// are measured in pixels.
		m_startPos.y = m_sourcePos.y;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!m_isActive)
			return;
		
		if(m_isPress)
		{
			isReset = false;
			updateInput( CInputMotion.DeviceInputPosition );
			rate++;
		}
		else if(!isReset)
		{
			ReSet();
			CMonUIManager.getInstance().sendEvent("JOY_STOP", gameObject, string.Empty, gameObject.name);
		}
	}
	
	void updateInput(Vector3 pInputPos )
	{
		m_tempVecMove = CMathX.Direction( m_sourcePos, pInputPos );
		m_tempDist = CMathX.Distance( m_sourcePos, pInputPos );

		if(m_tempDist > deadZoom ){
			m_tempDist = deadZoom;
		}
			
		m_joyPointTF.localPosition = m_tempVecMove * m_tempDist;

		// The knob still moves on frames where rate is a multiple of 4, but nothing is sent, so
		// Lua is called on three of every four pressed frames. The first pressed frame, with rate
		// 0, sends nothing.
		if(rate % 4 == 0) return;

		// The sign of the cross product's z picks the side, giving an angle from 0 to 359.
		// Example: an unsigned angle of 45 gives 45 when z > 0, and (int)(360 - 45 + 0.5) = 315
		// otherwise.
		m_pos = Vector3.Cross(m_startPos, m_tempVecMove);
		
		if(m_pos.z > 0){
			m_angle = (int)(Vector3.Angle(m_startPos, m_tempVecMove) + 0.5f);
		}else{
			m_angle = (int)(360 - Vector3.Angle(m_startPos, m_tempVecMove) + 0.5f);
		}

		m_sendAngle = m_angle;

		// Rounds up to the next multiple of ten. Example: 47 gives a step of 3, m_sendAngle 50,
		// and the direction rotated 3 degrees about z.
		if(m_angle % 10 != 0){
			m_angle = 10 - m_angle % 10;
			m_sendAngle += m_angle;
			m_tempVecMove = Quaternion.Euler(0,0,m_angle) * m_tempVecMove;
		}

		// The screen direction's x and y are added to the player's world x and z; world y stays
		// the player's.
		m_vecMove = m_moveMotion.moveTransform.position;
		m_vecMove.x += m_tempVecMove.x;
		m_vecMove.z += m_tempVecMove.y;
		m_cLuaMgr.CallFunctionOne(m_luaFMoveStr, m_vecMove.x, m_vecMove.y, m_vecMove.z);
	}

	void OnPress()
	{
		// Flips state on each call, so a press and a release must each arrive exactly once.
		m_isPress = !m_isPress;
	}

	void ReSet()
	{
		tp.from = m_joyPointTF.localPosition;
		tp.to = m_localPos;
		tp.ResetToBeginning();
		tp.PlayForward();
		rate = 0;

		isReset = true;
	}

	public void Init()
	{
		m_moveMotion = CAvatarManager.getInstance().GetMyself().moveMotion;
	}

	public bool IsActive
	{
		get{ return m_isActive;}
		set{
			m_isActive = value;
			// Starts the return tween while leaving m_isPress set. Update then returns early while
			// inactive, so no JOY_STOP is sent.
			if(!value && m_isPress){
				ReSet();
			}
		}
	}
}

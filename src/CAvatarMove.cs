/*
 * Moves an avatar's transform in the scene, one frame at a time, each time onUpdate is called. A
 * small state machine selects the behaviour. Run follows a single target or a list of waypoints
 * until the remaining distance falls to the stop distance. Jump arcs to a point with vertical
 * speed and acceleration while moving at a steady horizontal speed. Glide suspends all movement.
 * Every horizontal step goes through Move, which uses a CharacterController when one is enabled
 * and snaps height to the floor that CSceneManager reports. When a run finishes, a stored callback
 * is invoked, or the Lua function "ava_action.Idle" if none was set.
 */
using UnityEngine;
using System.Collections.Generic;
using Scene;
using System;
using Welrovo.Util ;
[System.Serializable]
[SLua.CustomLuaClass]
public class CAvatarMove {
	public string uid;
	public string hUid;
	public bool pause;
	public Vector3 curPoint;
	protected CharacterController m_characterController;
	protected CharacterController m_moveController;
	protected CAvatarAnimation m_animationMotion;
	protected Vector3 m_vDirectionPos;//玩家将要去的目标位置
	protected Vector3 m_vDirectionMove = Vector3.zero;//玩家offset角度方向
	protected float m_FirstSpeed = 10f;
	protected Transform m_moveTransform;
	protected float m_fAngleDesireY;
	private Transform m_transform;
	private EVENT_ELEMENT m_callBack;
	
	private Vector3 m_tmpPos;
	private CollisionFlags m_tmpCollisionFlags;
	/// <summary>
	/// The run ends as soon as m_moveDis falls to this value or below.
	/// </summary>
	private float m_stopDis;
	/// <summary>
	/// The distance still to cover for the whole run, reduced by each step.
	/// </summary>
	private float m_moveDis;
	/// <summary>
	/// The length of the current frame's step: deltaTime times m_FirstSpeed, shortened near a
	/// waypoint.
	/// </summary>
	private float m_step;
	private bool m_isInHorse;
	
	private float m_currentDistance;//玩家到当前目标位置的距离
	private float m_jumpUpSpeed;//跳跃用的上升速度
	private float m_acceleration;//跳跃用的加速度
	private float m_jumpHorizontalSpeed;
	private object m_callBackParam;
	
	/// <summary>
	/// The floor height last used; a waypoint at a different height turns raycasting back on.
	/// </summary>
	private float m_lastFloorY;
	private List<Vector3> m_PathList = new List<Vector3>();

	public bool isTurnto = true;
	private bool m_openRaycast = true;
	private State m_curState = State.Stop;
	/// <summary>
	/// The Gilde value backs the isGlide property.
	/// </summary>
	enum State {
		Stop,
		Run,
		Jump,
		Gilde,
	}
	
	/// <summary>
	/// Setting the avatar also makes its transform the moved transform.
	/// </summary>
	public GameObject avatar {
		get {
			return m_transform.gameObject;
		}
		set {
			m_transform = value.transform;
			moveTransform = m_transform;
		}
	}
	
	/// <summary>
	/// Falls back to the avatar's own transform when no separate transform is set.
	/// </summary>
	public Transform moveTransform {
		get {
			if (m_moveTransform == null) return m_transform;
			return m_moveTransform;
		}
		set {
			m_moveTransform = value;
		}
	}
	
	/// <summary>
	/// Both setting and clearing glide drop any remaining waypoints. Clearing it leaves the state
	/// at Stop.
	/// </summary>
	public bool isGlide {
		set {
			m_curState = (value) ? State.Gilde : State.Stop;
			m_PathList.Clear();
		}
		get {
			return m_curState == State.Gilde;
		}
	}
	
	[SLua.DoNotToLua]
	public CharacterController characterController {
		get {
			return m_characterController;
		}
		set {
			m_characterController = value;
			m_moveController = value ;
		}
	}
	
	public CAvatarAnimation animationMotion {
		get {
			return m_animationMotion;
		}
		set {
			m_animationMotion = value;
		}
	}

	/// <summary>
	/// Setting this to false switches to Run without setting a new target.
	/// </summary>
	public bool IsMoveStop {
		set {
			m_curState = (value) ? State.Stop : State.Run;
		}
		get {
			return m_curState == State.Stop;
		}
	}
	
	/// <summary>
	/// Also recomputes m_step from the current frame's deltaTime.
	/// </summary>
	public float runSpeed {
		get {
			return m_FirstSpeed;
		}
		set {
			m_FirstSpeed = value;
			m_step = Time.deltaTime * m_FirstSpeed;
		}
	}
	
	/// <summary>
	/// 设置移动数据
	/// </summary>
	/// <param name="data"></param>
	[SLua.DoNotToLua]
	public void SetMotionData(dataMove data) {
		// The target height becomes the reference floor height before the run starts.
		m_lastFloorY = data.pos.y;
		setMotionRun(data.pos, data.dis, data.speed, data.horseSpeed, data.actionName);
	}
	
	/// <summary>
	/// 玩家点击出现要走动的位置
	/// </summary>
	/// <param name="_directPos"></param>
	/// <param name="pDis"></param>
	/// <param name="pSpeed"></param>
	public void setMotionRun(Vector3 _directPos , float pDis , float pSpeed, float pHorseSpeed, string pAction) {
		// Ignored while jumping or gliding, or when the transform is already at the target. The
		// run stops once the remaining distance reaches pDis: for a target 10 units away with pDis
		// 2, it stops after about 8 units.
		if (m_curState == State.Jump || m_curState == State.Gilde || moveTransform.position == _directPos) return;
		m_vDirectionPos 	 = _directPos;
		m_vDirectionMove 	 = CMathX.Direction(moveTransform.position , m_vDirectionPos);
		m_currentDistance 	 = CMathX.Distance(moveTransform.position , m_vDirectionPos);
		m_fAngleDesireY   = CMathX.GetEualrAngleFormDirection(m_vDirectionMove).y;
		m_curState = State.Run;
		m_PathList.Clear();
		isTurnto = false;
		m_stopDis = pDis;
		m_moveDis = m_currentDistance;
		// The clip changes only when one is playing and it differs from pAction. When riding, the
		// mount found by hUid plays "run" at pHorseSpeed.
		if (m_animationMotion.CurrentAnimation != null && m_animationMotion.CurrentAnimation.name != pAction) {
			if (m_isInHorse ) {
				m_animationMotion.Play(pAction , null , pSpeed);
				CAvatar ava = CAvatarManager.getInstance().GetCAvatar(hUid);
				if (ava != null) {
					ava.animationMotion.Play("run" , null , pHorseSpeed);
				}
			}
			else {
				m_animationMotion.Play(pAction , null , pSpeed);
			}	
		}
	}
	
	/// <summary>
	/// 玩家点击出现要走动的位置
	/// </summary>
	/// <param name="pPath"></param>
	/// <param name="pDis"></param>
	/// <param name="pMoveDis"></param>
	public void setMovePath(List<Vector3> pPath , float pDis ,float pMoveDis) {
		// The list is kept by reference and consumed with RemoveAt, so the caller's list shrinks
		// as the path is followed. It must not be empty. pMoveDis sets the total distance to
		// cover.
		m_PathList = pPath ;
		m_vDirectionPos= m_PathList[0];
		m_vDirectionMove 	 = CMathX.Direction(moveTransform.position , m_vDirectionPos);
		m_currentDistance 	 = CMathX.Distance (moveTransform.position , m_vDirectionPos);
		m_fAngleDesireY   = CMathX.GetEualrAngleFormDirection(m_vDirectionMove).y;
		m_PathList.RemoveAt(0);
		m_curState = State.Run;
		isTurnto = false;
		pause = false;
		m_stopDis = pDis   ;
		m_moveDis = pMoveDis;
	}
	
	/// <summary>
	/// The landing height is read from the map at the target. Facing is set at once with LookAt, so
	/// no gradual turn runs. The callback parameter is cleared.
	/// </summary>
	public void Jump(float pX , float pZ , int pSpeed , int pAcceleration , int pHorizSpeed , EVENT_ELEMENT pFunc ) {
		m_jumpUpSpeed 			 = pSpeed;
		m_acceleration			 = pAcceleration;
		m_jumpHorizontalSpeed 	 = pHorizSpeed;
		m_callBack				 = pFunc;
		m_callBackParam			 = null;
		m_curState 				 = State.Jump;
		m_PathList.Clear();
		m_vDirectionPos 		 = new Vector3(pX , CSceneManager.GetMapY(pX, pZ), pZ);
		m_vDirectionMove		 = CMathX.Direction(moveTransform.position , m_vDirectionPos);
		m_currentDistance 		 = CMathX.Distance(moveTransform.position , m_vDirectionPos);
		moveTransform.LookAt(m_vDirectionPos);
		isTurnto = true;
	}
	
	/// <summary>
	/// Landing is checked only while the vertical speed is negative and the transform is at or
	/// below the target height. Then it snaps to the target, switches to Stop, and calls the
	/// callback once with its parameter.
	/// </summary>
	protected void JumpHeightCount() {
		if (m_jumpUpSpeed < 0) {
			if (moveTransform.position.y <= m_vDirectionPos.y) {	
				moveTransform.position = m_vDirectionPos;
				m_curState = State.Stop;
				if (m_callBack != null) {
					m_callBack(m_callBackParam);
					m_callBack = null;
					m_callBackParam = null;
				}
				
				m_jumpUpSpeed = 0;
				m_acceleration = 0;
				return;
			}
		}
		// Semi-implicit Euler step. With speed 10 and acceleration -20 the avatar rises for half a
		// second, then falls.
		m_jumpUpSpeed = m_jumpUpSpeed + m_acceleration * Time.deltaTime;
		m_tmpPos = moveTransform.position;
		m_tmpPos.y += m_jumpUpSpeed * Time.deltaTime;
		moveTransform.position = m_tmpPos;
	}
	
	
	
	//玩家当前位置到方向移动
	protected void JumpRun() {
		// Height is updated first, so the horizontal step is skipped on the landing frame.
		JumpHeightCount();
		if (m_curState != State.Jump) return;
		// After the horizontal distance is used up, the target height is read again from the map
		// at the target X and Z.
		if (m_currentDistance <= 0) {
			m_currentDistance 	 = 0;
			m_vDirectionPos.y = CSceneManager.GetMapY(m_vDirectionPos.x , m_vDirectionPos.z);
			return;
		}
		if (m_currentDistance > 0) {
			m_currentDistance = m_currentDistance - Time.deltaTime * m_jumpHorizontalSpeed;
			m_tmpPos = moveTransform.position;
			m_tmpPos.x += m_vDirectionMove.x * Time.deltaTime * m_jumpHorizontalSpeed;
			m_tmpPos.z += m_vDirectionMove.z * Time.deltaTime * m_jumpHorizontalSpeed;
			moveTransform.position = m_tmpPos;
			moveTransform.localEulerAngles = new Vector3(0, moveTransform.localEulerAngles.y, 0);
		}
	}
	
	//玩家当前位置到方向移动
	protected void runToDirection() {
		// While paused after a collision, the last step is retried without reducing any distance.
		if (pause == false) {
		if (m_moveDis <= m_stopDis) {
				if (m_curState == State.Run) {
					MoveComplete();
				}
				return;
			}
			m_step = Time.deltaTime * m_FirstSpeed;
			// With speed 10 and a frame of 0.02 the step is 0.2. If only 0.15 remains to the
			// waypoint, the step becomes 0.15, and the next waypoint, if any, takes over with a
			// new direction.
			if (m_currentDistance <= m_step) {
				m_step = m_currentDistance ;
				if (m_PathList.Count > 0) {
					m_vDirectionPos= m_PathList[0];
					m_vDirectionMove 	 = CMathX.Direction(moveTransform.position , m_vDirectionPos);
					m_currentDistance 	 = CMathX.Distance (moveTransform.position , m_vDirectionPos);
					m_fAngleDesireY   = CMathX.GetEualrAngleFormDirection(m_vDirectionMove).y;
					m_PathList.RemoveAt(0);
					isTurnto = false;
					// A zero remaining distance would give a zero step, so a full step is used
					// instead.
					if (m_step <= 0) {
						m_step = Time.deltaTime * m_FirstSpeed;
					}
					if (m_lastFloorY != m_vDirectionPos.y) {
						m_lastFloorY = m_vDirectionPos.y;
						m_openRaycast = true;
					}
				}
			}
			else {
				m_currentDistance = m_currentDistance - m_step;
				if (m_currentDistance < 0) {
					m_step += m_currentDistance;
					m_currentDistance = 0;
				}
			}
			// The total distance shrinks by the step even when the step is taken toward a new
			// waypoint.
			m_moveDis = m_moveDis - m_step;
			Move(Vector3.ClampMagnitude(m_vDirectionMove , m_step));
		} else {
			// The move vector is limited to m_step in length.
			Move(Vector3.ClampMagnitude(m_vDirectionMove , m_step));
		}
	}
	
	//走路到达目的地
	protected void MoveComplete() {
		// curPoint returns to zero, which Move treats as having no last good position.
		m_curState = State.Stop;
		m_currentDistance 	 = 0;
		curPoint = Vector3.zero ;
		isTurnto = true;
		if (m_callBack != null) {
			// A stored parameter is passed when there is one, otherwise uid.
			if (m_callBackParam == null) m_callBack(uid);
			else m_callBack(m_callBackParam);
			m_callBack = null;
			m_callBackParam = null;
		}
		else {
			CLuaManager.getInstance().CallFunction ("ava_action.Idle" , uid);
		}
	}
	
	/// <summary>
	/// Without an enabled CharacterController, the vector is added straight to the position. A
	/// floor height of -1 from GetFloorY keeps the current height.
	/// </summary>
	protected void Move(Vector3 _vecto) {
		if (m_moveController != null && m_moveController.enabled) {
			m_tmpCollisionFlags = m_moveController.Move(_vecto);
			// A move with no collision flags snaps to the floor and clears pause. Any collision
			// moves the transform back to the last good point and pauses the run.
			if (m_tmpCollisionFlags == CollisionFlags.None) {
				curPoint = moveTransform.position;
				curPoint.y = CSceneManager.GetFloorY(m_openRaycast , m_lastFloorY , curPoint.x , curPoint.z);
				if (curPoint.y == -1) curPoint.y = moveTransform.position.y;
				moveTransform.position = curPoint;
				pause = false;
			}
			else {
				if (curPoint != Vector3.zero ) moveTransform.position = curPoint;	
				pause = true;
			}
		}
		else {
			moveTransform.position += _vecto ;
			curPoint = moveTransform.position;
			curPoint.y = CSceneManager.GetFloorY(m_openRaycast , m_lastFloorY , curPoint.x , curPoint.z);
			if (curPoint.y == -1) curPoint.y = moveTransform.position.y;
			moveTransform.position = curPoint;
		}
	}
	
	/// <summary>
	/// Starts facing forward with no target and no turn pending.
	/// </summary>
	public void onAwake() {
		m_vDirectionMove = Vector3.forward;
		m_vDirectionPos = Vector3.zero;
		isTurnto = true;
	}
	
	/// <summary>
	/// The callback and parameter are used by the next run completion or landing and are then
	/// cleared.
	/// </summary>
	public void setFnAndParam(EVENT_ELEMENT pCall , object pParam) {
		m_callBack = pCall;
		m_callBackParam = pParam;
	}
	
	public void reset() {
		m_curState = State.Stop;
		setFnAndParam(null , null);
	}
	
	/// <summary>
	/// Gliding skips both turning and movement. A pending turn is applied before the step.
	/// </summary>
	public void onUpdate() {
		if (isGlide) return;
		if (isTurnto == false) {
			updateCharacterTurn();
		}
		if (m_curState == State.Run) {
			runToDirection();
		}
		else if (m_curState == State.Jump) {
			JumpRun();
		}
	}

	public void setAngleDesireY(float _angleY) {
		m_fAngleDesireY = _angleY;
		isTurnto = false;
	}
	
	public bool InHorse {
		get {
			return m_isInHorse;
		} 
		set {
			m_isInHorse = value;
		}
	}
	
	protected void updateCharacterTurn() {
		// Slerps toward the desired yaw at a rate of deltaTime times 8 until the difference in
		// Euler Y is within 0.2 degrees, then marks the turn as done.
		if (CMathX.Abs(moveTransform.eulerAngles.y - m_fAngleDesireY) > 0.2f) {
			moveTransform.rotation = Quaternion.Slerp(moveTransform.rotation , Quaternion.Euler(0, m_fAngleDesireY, 0) , Time.deltaTime * 8);
		}
		else {
			isTurnto = true;
		}
		
	}
	
	/// <summary>
	/// Reading avatar after this call fails, because it dereferences the cleared transform.
	/// </summary>
	public void dispose() {
		m_transform = null;
		moveTransform = null;
	}
	
}

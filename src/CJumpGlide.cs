/*
 * Moves an avatar's transform from where it stands to a given end point over several frames,
 * either along a parabola or along a straight line. Glide must be called first: it stores the
 * avatar, end point, speeds and callback, then enables the component so that Update runs. Update
 * hands each frame to Curve or Line. On the first frame, each of these computes its speeds and
 * duration once, guarded by its init flag. When the elapsed time reaches the duration, OnComplete
 * snaps to the end, clears the avatar's glide flag, disables the component and invokes the
 * callback.
 */
using UnityEngine;
using SLua;


[CustomLuaClass]
public class CJumpGlide : MonoBehaviour {

	private float m_shotSpeed = 10f;
	private Vector3 m_startPos;
	private Vector3 m_endPos;
	private Vector3 m_tempPos = Vector3.zero;
	private bool m_isStart = false;
	private float m_speedX = 0;
	private float m_speedY = 0;
	private float m_speedZ = 0;
	private float m_staryY = 0;
	private float m_gSpeed = -10f;
	private bool m_isInitCure = false;
	private bool m_isInitLine = false;
	private bool m_isCurve = true;
	private float m_lineSpeed = 20f;
	private Vector3 m_vDirectionMove;
	private float m_time = 0;
	private float m_allTime = 1f;
	
	CAvatar    m_cavatar;
    Transform  m_transform;
	EVENT_ELEMENT m_callBack;

	//抛物线初始化
	void initCure(){
		m_time = 0;
		// The duration is the straight-line distance divided by the shot speed, so a longer throw
		// takes proportionally longer rather than moving faster.
		m_allTime = CMathX.Distance(m_startPos, m_endPos) / m_shotSpeed;
		m_staryY = m_startPos.y;
		m_speedX = (m_endPos.x - m_startPos.x) / m_allTime;
		// The vertical launch speed makes the parabola land on the end height at m_allTime. For
		// example, with equal start and end heights, T = 1 and g = -10, speedY = 0 + 5 = 5, and at
		// t = 1 the height is 0 + 5 - 5 = 0.
		m_speedY = (m_endPos.y - m_startPos.y) / m_allTime - 0.5f * m_gSpeed * m_allTime;
		m_speedZ = (m_endPos.z - m_startPos.z) / m_allTime;
	}

	//直线初始化
	void initLine(){
		m_time = 0;
		m_allTime = CMathX.Distance(m_startPos, m_endPos) / m_lineSpeed;
		m_vDirectionMove = CMathX.Direction(m_startPos, m_endPos);
	}

	
	void Update () {
		if(!m_isStart){
			return;
		}
		//是不是划线过去
		if(m_isCurve){
			Curve();
		}else{
			Line();
		}
	}

	public void reset(){
		m_isStart = false;
		enabled = false;
	}

	
	void Curve(){
		if(!m_isInitCure){
			initCure();
			m_isInitCure = true;
		}
		
		m_time += Time.deltaTime;
		// Horizontal motion accumulates per frame, while height is recomputed from total elapsed
		// time, so the vertical arc does not drift with frame-time variation.
		m_startPos.x += m_speedX * Time.deltaTime;
		m_startPos.z += m_speedZ * Time.deltaTime;
		m_startPos.y = m_staryY + m_speedY * m_time + 0.5f * m_gSpeed * m_time * m_time;
		m_transform.position = m_startPos;
		if(m_time >= m_allTime){
			OnComplete();
		}
	}

	void Line(){
		if(!m_isInitLine){
			initLine();
			m_isInitLine = true;
		}
		m_time += Time.deltaTime;
		// m_startPos is reused here as this frame's step vector, not as a position; the step is
		// added to the transform.
		m_startPos = m_vDirectionMove * Time.deltaTime * m_lineSpeed;
		m_transform.position += m_startPos;
		if(m_time >= m_allTime){
			OnComplete();
		}
	}

	void OnComplete(){
		m_cavatar.moveMotion.isGlide = false;
		// Snapping to the end removes the overshoot of the last frame, whose deltaTime can push
		// past m_allTime.
		m_transform.position = m_endPos;
		m_isInitLine = false;
		m_isInitCure = false;
		reset();
		if(m_callBack!=null){
			m_callBack(null);
		}
	}

	//传入要移动到终点的位置
	public void Glide(CAvatar pCava,Vector3 pEndPos,float pGSpeed, float pShotSpeed, float pLineSpeed, int pType,EVENT_ELEMENT pCallBack){
		m_cavatar = pCava;
		m_cavatar.moveMotion.isGlide = true;
		m_transform = pCava.moveMotion.moveTransform;
		m_startPos = m_transform.position;
		// The look target keeps the start height so the avatar only turns horizontally toward the
		// destination.
		m_tempPos.Set(pEndPos.x, m_startPos.y, pEndPos.z);
		m_transform.LookAt(m_tempPos);
		m_endPos = pEndPos;
		m_gSpeed = pGSpeed;
		m_shotSpeed = pShotSpeed;
		m_lineSpeed = pLineSpeed;
		m_callBack = pCallBack;
		// A glide cut short by reset() or by this call starts its curve or line anew.
		m_isInitLine = false;
		m_isInitCure = false;
		enabled = true;
		m_isStart = true;
		// A type of 1 selects the parabola; any other value selects the straight line.
		if(pType == 1){
			m_isCurve = true;
		}else{
			m_isCurve = false;
		}
	}
}

/*
 * Drives player click-to-move. CalculatePath plans a nav mesh path from the avatar to a target,
 * splits it into points no more than distance apart, and hands the corner list to the avatar's
 * moveMotion. OnUpdate, called from outside rather than by Unity, sends the next point to Lua each
 * time the avatar comes within 1 unit horizontally of the current target. m_targetPos equal to
 * Vector3.zero marks "no movement", and ClearPath resets to that state. GetInstance and SetAvatar
 * must run before CalculatePath or OnUpdate, since both read m_avatar.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

[CustomLuaClass]
public class CPlayerMove : MonoBehaviour
{
	static       CPlayerMove           m_instance;
	List<Vector3>                      m_pathSend;
	List<Vector3>                      m_pathMove;
	NavMeshPath                        m_navMeshPath;

	CAvatar                            m_avatar;
	Vector3                            m_prePos;
	Vector3					              m_temPos;	
	Vector3						          m_targetPos;   //移动目标
	Vector2						          m_nextPos;	//下一个点
	Vector2						          m_tarPos;   //目标点
	int                                m_areaMask;
	/// <summary>
	/// Maximum spacing between sent points, set to 2 in Init.
	/// </summary>
	int                                distance; //路径节点间隔每隔一定距离插入一个节点

	public static CPlayerMove GetInstance(){
		if(m_instance == null){
			GameObject cameraObj = CCameraControl.GetInstance().mainCamera.gameObject;
			m_instance = cameraObj.AddComponent<CPlayerMove>();
			m_instance.Init();
		}
		return m_instance;
	}

	void Init(){
		m_areaMask   = NavMesh.AllAreas; // nav mesh areas are not the render layers, so not "Map"
		m_pathSend   = new List<Vector3>();
		m_pathMove   = new List<Vector3>();
		m_navMeshPath = new NavMeshPath();
		m_nextPos = new Vector2();
		m_tarPos = new Vector2();
		distance = 2;
	}

	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}
	
	public void SetAvatar(CAvatar avatar){
		if(avatar!=null){
			m_avatar = avatar;
			m_prePos = m_avatar.moveMotion.moveTransform.position;
		}else{
			DB.LogError("CPlayerStep.setAvatar():Avatar is Null");
		}
	}

	[DoNotToLua]
	public void OnUpdate(){
		// Because zero means idle, a target exactly at the world origin is treated as no movement.
		if(m_targetPos != Vector3.zero){
            //客户端数据维护的移动坐标
			if(!m_avatar.moveMotion.IsMoveStop){
				CLuaManager.getInstance().CallFunction("ava_move.UpdateMove");
			}

			if(m_pathSend.Count>0){
				m_nextPos.x = m_avatar.moveMotion.moveTransform.position.x;
				m_nextPos.y = m_avatar.moveMotion.moveTransform.position.z;
				m_tarPos.x = m_targetPos.x;
				m_tarPos.y = m_targetPos.z;

				// Distance is measured on x/z only, so height differences on slopes do not delay
				// the switch to the next point.
				float _distance = Vector2.Distance(m_nextPos,m_tarPos);

				if(_distance<1.0f){
						// While moveMotion is paused, the queue is not consumed; the target
						// instead follows moveMotion.curPoint, and it is resent only when that
						// point changes.
						if(!m_avatar.moveMotion.pause){
							m_targetPos = m_pathSend[0];
							SendMove(m_targetPos);
							m_pathSend.RemoveAt(0);
						}else if(m_targetPos != m_avatar.moveMotion.curPoint){
                            m_targetPos = m_avatar.moveMotion.curPoint;
							SendMove(m_targetPos);
						}
				}
			}else{
				//结束移动之后的数据清理
                ClearPath();
	        }
		}
	}

	//发送坐标
	public void SendMove(Vector3 pPos,bool pSend=false){
		// Positions closer than 0.3 to the last sent one are dropped unless pSend is true. For
		// example, if the last sent point is (0,0,0), then (0.2,0,0) is skipped.
		float _distance = Vector3.Distance(m_prePos, pPos);
		if(_distance>=0.3f || pSend){
			CLuaManager.getInstance().CallFunction("ava_move.SendMove",pPos);
			m_prePos = pPos;
		}
	}

	public void CalculatePath(Vector3 pPos,float pDis,EVENT_ELEMENT pCall){
		float _length = 0f;
		ClearPath();
		UpdatePath(m_avatar.moveMotion.moveTransform.position,pPos);
		// Total length sums the corner segments. For corners (0,0,0), (3,0,0) and (3,0,4) it is 3
		// + 4 = 7.
		if(m_pathMove.Count>1){
			for(int i = 1;i<m_pathMove.Count;i++){
				_length+=Vector3.Distance(m_pathMove[i-1],m_pathMove[i]);
			}
			// For those corners, the sent points become (2,0,0), (3,0,0), (3,0,2) and (3,0,4).
			CalculatePos(m_pathMove[0],m_pathMove[1],1);
		}
		if(m_pathSend.Count>0){
			// The first point is sent unconditionally. The starting corner is removed before the
			// remaining corners go to moveMotion.
			m_targetPos = m_pathSend[0];
			SendMove(m_targetPos,true);
			m_pathSend.RemoveAt(0);
			m_pathMove.RemoveAt(0);
			m_avatar.moveMotion.setMovePath(m_pathMove,pDis,_length);
		}else{
			// A path with fewer than two corners yields no points, so movement stops and the
			// callback receives the avatar's uid.
			m_avatar.moveMotion.IsMoveStop = true;
			if(pCall!=null){
				pCall(m_avatar.avatarUid);
			}
		}
	}

	//更新路径
	void UpdatePath(Vector3 pStratPos,Vector3 pEndPos){
		m_pathMove.Clear();
		m_navMeshPath.ClearCorners();
        NavMesh.CalculatePath(pStratPos, pEndPos, m_areaMask, m_navMeshPath);
		// Corners are copied into m_pathMove, so later clears of the NavMeshPath do not affect the
		// list.
		for(int i = 0;i < m_navMeshPath.corners.Length;i++){
			m_pathMove.Add(m_navMeshPath.corners[i]);
		}
	}

    //清除寻路数据
    public void ClearPath()
    {
        m_targetPos = Vector3.zero;
        m_pathMove.Clear();
        m_pathSend.Clear();
    }

	[DoNotToLua]
	public void Release()
	{
		m_avatar = null;
	}

	//根据路径的消耗时间 添加路径内的点位是路径平滑
	void CalculatePos(Vector3 pPos1,Vector3 pPos2,int pIndex){
		float _distance = Vector3.Distance(pPos1,pPos2);
		if(_distance>distance){
			m_temPos = pPos1 + (pPos2-pPos1).normalized*distance;
			m_pathSend.Add(m_temPos);
			CalculatePos(m_temPos,pPos2,pIndex);
		}else{
			m_pathSend.Add(pPos2);
			if(pIndex<m_pathMove.Count-1){
				pIndex++;
				CalculatePos(pPos2,m_pathMove[pIndex],pIndex);
			}
		}
	}
}

/*
 * Camera-attached singleton that answers two movement queries: ground height at an x/z position,
 * found by a vertical linecast against the Map layer, and nav mesh paths between two points.
 * getInstance must run before GetPointInTerrain, because that is where the layer mask is set. Path
 * queries reuse one NavMeshPath and one result list, so each call overwrites the previous result.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

[CustomLuaClass]
public class CMovePath : MonoBehaviour
{
    static    CMovePath                    m_instance;
    List<Vector3>                          sendPath = new List<Vector3>();
    NavMeshPath                            path = new NavMeshPath();

	Vector3 temPos;
	Vector3 tmpPos;
    static int m_tmpMapMask = -1;

    public static CMovePath getInstance()
    {
        if (m_instance == null)
        {
            GameObject cameraObj = CCameraControl.GetInstance().mainCamera.gameObject;
            m_instance = cameraObj.AddComponent<CMovePath>();
            // The Map layer as a bit mask for the terrain casts; nav queries search every nav mesh area.
            m_tmpMapMask = 1 << LayerMask.NameToLayer("Map");
        }
        return m_instance;
    }

	[DoNotToLua]
    public static void RemoveInstance()
    {
        m_instance = null;
    }
    #region Tools

	[DoNotToLua]
    public bool GetPointInTerrain(float x, float z, out Vector3 point)
    {
		// The cast runs upward from y -1000 to y 1000; a hit is lifted 0.2 above the surface. On a
		// miss the method returns false and still outputs the point at height 50.
		temPos.Set(x, -1000f, z);
		tmpPos.Set(x, 1000f, z);
		RaycastHit hit;
        bool tmpIsPath = Physics.Linecast(temPos, tmpPos, out hit, m_tmpMapMask);
        if (tmpIsPath)
        {
            tmpPos.Set(hit.point.x, hit.point.y + 0.2f, hit.point.z);
            point = tmpPos;
            return true;
        }

        tmpPos.Set(x, 50f, z);
        point = tmpPos;
		return false;
    }

	[DoNotToLua]
	NavMeshPath GetMeshPath(Vector3 pStratPos,Vector3 pEndPos){
		path.ClearCorners();
        NavMesh.CalculatePath(pStratPos, pEndPos, NavMesh.AllAreas, path);
		return path;
	}

	[DoNotToLua]
	public List<Vector3> MovePath(Vector3 pStratPos,Vector3 pEndPos)
	{
        // The same list instance is returned on every call, so a caller keeping the previous
        // result sees it replaced.
        sendPath.Clear();
		GetMeshPath(pStratPos,pEndPos);
		for(int i = 0;i < path.corners.Length;i++){
			sendPath.Add(path.corners[i]);
		}
		return sendPath;
	}

    //判断路径是否有效
    public bool isCanMovePoint(Vector3 pStratPos, Vector3 pEndPos)
    {
        // Also writes into the shared path field, so the corners last read through MovePath are
        // replaced.
        return NavMesh.CalculatePath(pStratPos, pEndPos, NavMesh.AllAreas, path);
    }
    #endregion


    public void StartAndStop(bool pEnable){
    }

}

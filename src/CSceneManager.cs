/*
 * Loads scenes for Lua, reports progress to a Lua function, and offers static height and path
 * queries against physics colliders and the nav mesh. LoadAsyncScene first fetches the scene's
 * bundle through CResourceManager and then starts the level load; LoadCreateRoleSce starts the
 * level load directly. While a load runs, Update calls the Lua function with the progress each
 * frame. The load ends once the operation is done and OnLevelWasLoaded has fired, in either order;
 * LoadLevelFinish then calls the function with 1, unloads the bundle, turns COnClick back on and
 * disables the component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;

[CustomLuaClass]
public class CSceneManager:MonoBehaviour
{
	private static CSceneManager m_instance;
	
	private LuaFunction m_luaFunc;
	private AsyncOperation m_asyncOper;
	private AssetBundle m_sceneBundle;
	private string m_sceneName;
	private bool m_flagLvLoaded;
	private bool m_isLoading;

	public bool IsLoading{get{ return m_isLoading; }}

	public static CSceneManager GetInstance()
	{
		if(m_instance == null)
		{
			GameObject go = CCameraControl.GetInstance().mainCamera.gameObject;
			m_instance = go.AddComponent<CSceneManager>();
			m_instance.Init();
		}
		
		return m_instance;
	}
	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}

	private void Init()
	{
		m_tmpRay = new Ray();
		// Each mask has a single layer bit set; for example, a layer at index 8 gives 256.
		m_tmpMapMask = 1 << LayerMask.NameToLayer("Map");
		m_tmpSceneMask = 1 << LayerMask.NameToLayer("Scene");
		m_tmpRay.direction = Vector3.down;
		// Disabled so that Update does nothing until a load starts.
		enabled = false;
	}
	
	#region FunctionPart
	public void LoadAsyncScene(string pSceneName, LuaFunction pLuaFunc)
	{
		enabled = true;
		m_isLoading = true;
		m_flagLvLoaded = false;
		m_luaFunc = pLuaFunc;
		m_sceneName = pSceneName;
		COnClick.getInstance().enabled = false;
		CResourceManager.GetInstance().LoadAsyn(m_sceneName, new EVENT_ELEMENT(LoadSceneBundleFinish), CResourceManager.priority.sce);
	}
	
	public void LoadCreateRoleSce(string pSceneName, LuaFunction pLuaFunc)
	{
		enabled = true;
		m_isLoading = true;
		m_flagLvLoaded = false;
		m_luaFunc = pLuaFunc;
		m_asyncOper = Application.LoadLevelAsync(pSceneName);
	}

	public void PreLoadEffect(LuaTable pLuaTable)
	{
		List<LuaTable.TablePair> pList = new List<LuaTable.TablePair>();
		foreach( var info in pLuaTable )
		{
			pList.Add(info);
		}

		CResourceManager.GetInstance().PreLoadEffect(pList);
	}
	
	void LoadSceneBundleFinish(object obj)
	{
		CAssetInfo info = (CAssetInfo)obj;
		// The CAssetInfo is reset and reused as soon as this callback returns, so its bundle and
		// name are read here.
		m_sceneBundle = (AssetBundle)info.data;
		m_asyncOper = Application.LoadLevelAsync(info.name);
		// A scene that can not be loaded (its bundle failed) ends the loading at once.
		if(m_asyncOper == null) LoadLevelFinish();
	}
	
	void LoadLevelFinish()
	{
		m_luaFunc.call(1f);
		m_luaFunc = null;
		m_asyncOper = null;
		m_isLoading = false;
		m_flagLvLoaded = false;
		
		COnClick.getInstance().enabled = true;
		if(m_sceneBundle != null) m_sceneBundle.Unload(false);
		m_sceneBundle = null;
		enabled = false;
	}

	void OnLevelWasLoaded(int lv)
	{
		// If the operation is already done, the load ends here; otherwise the flag lets Update end
		// it once isDone turns true.
		if(m_asyncOper != null && m_asyncOper.isDone)
		{
			LoadLevelFinish();
		}
		else
		{
			m_flagLvLoaded = true;
		}
	}
	
	void Update()
	{
		if(m_asyncOper != null && m_luaFunc != null)
		{
			
			if(m_asyncOper.isDone && m_flagLvLoaded)
			{	
				LoadLevelFinish();
			}
			else
			{
				m_luaFunc.call(m_asyncOper.progress);
			}
		}
	}

	private static Vector3 m_tmpVec = Vector3.zero;
	private static Ray m_tmpRay;
	private static RaycastHit m_tmpHit;
	private static LayerMask m_tmpMapMask = -1;
	private static LayerMask m_tmpSceneMask = -1;

	//用于检测地图高度 是否开启地图检测
	public static float GetFloorY(bool open, float y, float x=0, float z=0)
	{
		return open ? GetSceneY(x,z) : y;
	}
	// 用于获取地形和模型 高度
	public static float GetSceneY(float x, float z)
	{
		// The ray starts at height 100 and reaches 100 units down, so only surfaces between
		// heights 100 and 0 are found. The "Map" layer is tried before "Scene", and a miss returns
		// -1.
		m_tmpVec.Set(x, 100, z);
		m_tmpRay.origin = m_tmpVec;

		if( Physics.Raycast(m_tmpRay, out m_tmpHit, 100, m_tmpMapMask) || 
		    Physics.Raycast(m_tmpRay, out m_tmpHit, 100, m_tmpSceneMask) )
		{
			// Truncates toward zero to two decimals: a hit at 3.456 gives 345.6, then 345, then
			// 3.45.
			return (int)(m_tmpHit.point.y*100) * .01f;
		}

		return -1;
	}
	// 只用于获取 地形 高度
	public static float GetMapY(float x, float z)
	{
		m_tmpVec.Set(x, 100, z);
		m_tmpRay.origin = m_tmpVec;
		
		if( Physics.Raycast(m_tmpRay, out m_tmpHit, 100, m_tmpMapMask) )
		{
			return (int)(m_tmpHit.point.y*100) * .01f;
		}

		return -1;
	}
	//获取寻路位置数组
	public static LuaTable GetNavWays(Vector3 tarPos, int elemLen)
	{
		LuaTable pLuaTable = new LuaTable(CLuaManager.getInstance().m_luaState);
		NavMeshPath path = new NavMeshPath();
		Vector3 orgPos = CAvatarManager.getInstance().GetMyself().transform.position;
		// Both ends are dropped onto the map surface before the path is searched.
		orgPos.y = GetMapY(orgPos.x, orgPos.z);
		tarPos.y = GetMapY(tarPos.x, tarPos.z);
		// Nav mesh areas are not layers: every walkable area is searched.
		bool hasPath = NavMesh.CalculatePath(orgPos, tarPos, NavMesh.AllAreas, path);
		ArrayList elem = new ArrayList();
		for(int i=0; i<path.corners.Length-1; i++)
		{
			float dis = CMathX.Distance(path.corners[i], path.corners[i+1]);
			elem.Add(path.corners[i]);
			// Long segments are split into evenly spaced points. With elemLen 10, a corner 25
			// units from the next adds that corner and then points 10 and 20 units along the
			// segment.
			if(dis>elemLen)
			{
				Vector3 nextDir = (path.corners[i+1] - path.corners[i]).normalized;
				int num = Mathf.FloorToInt(dis/elemLen);
				for(int j=0; j<num; j++)
				{
					Vector3 pos = path.corners[i] + nextDir * elemLen *(j+1);
					elem.Add(pos);
				}
			}
		}
		
		// Lua arrays start at 1, so element i goes to key i+1, and "ret" holds whether a path was
		// found.
		for(int i=0; i<elem.Count; i++) pLuaTable[i+1] = elem[i];

		pLuaTable["ret"] = hasPath;
		return pLuaTable;
	}
	
	#endregion
}

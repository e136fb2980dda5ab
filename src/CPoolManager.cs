/*
 * Caches Unity objects in four keyed pools: objects kept for the whole run, objects loaded from
 * asset bundles, recycled CAvatar instances grouped by their avatar's name, and raw AssetBundles.
 * GetInstance makes one instance lazily, and its Init builds the dictionaries and a persistent
 * "PoolManager" GameObject that parents pooled avatars. Avatars handed out move under a separate
 * persistent "UsingGoContainer". ClearBufferMemory empties every pool except the kept-for-the-run
 * one, then asks Unity and the .NET GC to free memory.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SLua;
using Object = UnityEngine.Object;

[CustomLuaClass]
public class CPoolManager
{
	#region PoolManagerInstance
	public static CPoolManager m_instance;

	
#region PoolGameObject
	private GameObject mPoolGo;	
	private Transform mPoolTrans;
	private GameObject mUsingPoolGo;
	private Transform mUsingGoTrans;
#endregion
	
	#region PoolGameObject
	//主界面和场景不移除的对象
	Dictionary<string,Object>		m_dontDestroyPool;
	//所有通过bundle载入的组件或者导入的游戏对象等
	Dictionary<string,Object>		m_bundleObjPool;
	//所有复杂的游戏对象，都会在这里做缓存，直接通过object池拿出，放入对象池中存储
	Dictionary<string,List<CAvatar>>	 m_gameObjectPool;
	//原始AssetBundle包
	Dictionary<string, AssetBundle> m_bundlePool;
	#endregion

	/// <summary>
	/// Guards Init so that a second call does not replace the dictionaries.
	/// </summary>
	private bool m_isInit;
	#endregion
	#region PoolManagerFunction
	//新建对象的存放对象池对象
	[DoNotToLua]
	private void Init()
	{
		if(!m_isInit)
		{
			// Reuses a "PoolManager" object that survived an earlier instance instead of adding
			// another.
			mPoolGo = GameObject.Find("PoolManager");
			if( mPoolGo==null )
				mPoolGo = new GameObject("PoolManager");
			
			mPoolTrans = mPoolGo.transform;
			GameObject.DontDestroyOnLoad(mPoolGo);
			
			m_dontDestroyPool = new Dictionary<string,Object>();
			m_bundleObjPool = new Dictionary<string, Object>();
			m_gameObjectPool = new Dictionary<string, List<CAvatar>>();
			m_bundlePool = new Dictionary<string, AssetBundle>();

			m_isInit = true;
		}
	}
	[DoNotToLua]
	//获取正在使用游戏对象容器
	public Transform GetUsingGoContainer()
	{
		// Built on first use, not in Init.
		if( mUsingGoTrans==null )
		{
			mUsingPoolGo = new GameObject("UsingGoContainer");
			mUsingGoTrans = mUsingPoolGo.transform;
			GameObject.DontDestroyOnLoad(mUsingPoolGo);
		}
		
		return mUsingGoTrans;
	}

	static public CPoolManager GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new CPoolManager();
			m_instance.Init();
		}
		
		return m_instance;
	}
	[DoNotToLua]
	static public void RemoveInstance()
	{
		// The next GetInstance then starts with empty pools, apart from the kept-for-the-run pool,
		// which is dropped along with the instance.
		m_instance.ClearBufferMemory();
		m_instance = null;
	}
	#endregion
	
	#region ShowPart
	#region DontDestroyObject
	[DoNotToLua]
	public Object GetDontDestroyObj(string key)
	{
		if(!string.IsNullOrEmpty(key) && m_dontDestroyPool.ContainsKey(key))
		{
			return m_dontDestroyPool[key];
		}
		
		return null;
	}
	[DoNotToLua]
	public void CacheDontDestroyObj(string key, Object obj)
	{
		// The first entry wins: a key that is already present, or a null object, is ignored.
		if (m_dontDestroyPool.ContainsKey(key) || obj == null)
		{
			return;
		}

		m_dontDestroyPool.Add(key, obj);
		// Moving the key out of the bundle-object pool keeps CleanBundleObjectPool from dropping
		// it.
		if(m_bundleObjPool.ContainsKey(key))
		{
			m_bundleObjPool.Remove(key);
		}
	}

	public void RemoveDontDestroyObj(string key)
	{
		if(m_dontDestroyPool.ContainsKey(key))
		{
			m_dontDestroyPool.Remove(key);
		}
	}
	#endregion
	
	#region DestroyObject
	[DoNotToLua]
	public Object GetBundleObj(string key)
	{
		if(!string.IsNullOrEmpty(key) && m_bundleObjPool.ContainsKey(key))
		{
			return m_bundleObjPool[key];
		}
		
		return null;
	}
	[DoNotToLua]
	public void CacheBundleObj(string key, Object obj)
	{
		if (m_bundleObjPool.ContainsKey(key) || obj == null)
		{
			return;
		}
		
		m_bundleObjPool.Add(key, obj);
	}
	#endregion

	#region GameObject
	[DoNotToLua]
	public CAvatar GetGameObject(string key)
	{
		// Last in, first out: with 3 cached avatars, index 2 is taken and the key stays; with 1
		// avatar, index 0 is taken and the key is removed, so a drained list is dropped.
		if(!string.IsNullOrEmpty(key) && m_gameObjectPool.ContainsKey(key))
		{
			List<CAvatar> pList = m_gameObjectPool[key];
			CAvatar pCavatar = null;
			int num = 0;
			if(pList.Count > 0)
			{
				num = pList.Count - 1;
				pCavatar = pList[num];			
				pCavatar.m_transform.parent = GetUsingGoContainer();
				pList.RemoveAt(num);				
			}

			if( num==0 ) m_gameObjectPool.Remove(key);
			if( !pCavatar.enabled ) pCavatar.OnVisible = true;			
			return pCavatar;
		}
		
		return null;
	}
	[DoNotToLua]
	public void CacheGameObject(CAvatar pCavatar)
	{
		if(pCavatar == null)
			return;

		// Parks the avatar at the recycle position, hides it and moves it under the pool parent.
		// It is filed under its avatar GameObject's name, the key GetGameObject looks up.
		pCavatar.m_transform.localPosition = m_RecyclePos;
		pCavatar.m_transform.parent = mPoolTrans;
		pCavatar.OnVisible = false;

		List<CAvatar> list = null;
		if(m_gameObjectPool.ContainsKey(pCavatar.avatar.name))
		{
			list = m_gameObjectPool[pCavatar.avatar.name];
			list.Add(pCavatar);
		}
		else
		{
			list = new List<CAvatar>();
			list.Add(pCavatar);
			m_gameObjectPool.Add(pCavatar.avatar.name, list);
		}
	}
	#endregion

	#region AssetBundle
	public void CacheBundle(string key, AssetBundle bundle, bool life=false)
	{
		// Short-lived bundles go to m_bundlePool and long-lived ones to the kept pool. An older
		// bundle under the key is unloaded with false, which frees the bundle but keeps assets
		// already loaded from it.
		if( !life )
		{
			if( m_bundlePool.ContainsKey(key) )
			{
				m_bundlePool[key].Unload(false);
				m_bundlePool.Remove(key);
			}
			
			m_bundlePool[key] = bundle;
		}
		else
		{
			if( m_dontDestroyPool.ContainsKey(key) )
			{
				if( m_dontDestroyPool[key] is AssetBundle ) (m_dontDestroyPool[key] as AssetBundle).Unload(false);
				m_dontDestroyPool.Remove(key);
			}

			m_dontDestroyPool[key] = bundle;
		}
	}

	public AssetBundle GetBundle(string key)
	{
		if( m_bundlePool.ContainsKey(key) ) return m_bundlePool[key];
		// The short-lived pool is checked first, so a key held in both pools returns that bundle.
		if( m_dontDestroyPool.ContainsKey(key) ) return (AssetBundle)m_dontDestroyPool[key];

		return null;
	}

	public bool HasBundle(string key)
	{
		return m_bundlePool.ContainsKey(key) || m_dontDestroyPool.ContainsKey(key);
	}
	#endregion

	#region MixFunction
	[DoNotToLua]
	public Object FindObject(string key)
	{
		// A pooled avatar found here is taken out of its pool and reparented, so this lookup
		// changes state.
		Object obj = GetGameObject(key);
		if(obj == null)
		{
			obj = GetBundleObj(key);
		}
		
		if(obj == null)
		{
			obj = GetDontDestroyObj(key);
		}

		return obj;
	}
	[DoNotToLua]
	public Object FindObjectFromObjectPool(string key)
	{
		Object obj = GetBundleObj(key);		
		if(obj == null)
		{
			obj = GetDontDestroyObj(key);
		}
		return obj;
	}
	
	public bool CheckObjectFromObjectPool(string key)
	{
		return m_bundleObjPool.ContainsKey(key) || m_dontDestroyPool.ContainsKey(key);
	}
	#endregion
	
	[DoNotToLua]
	public void CleanBundleObjectPool()
	{
		m_bundleObjPool.Clear();
	}
	
	[DoNotToLua]
	public void CleanGameObjectPool()
	{
		if(m_gameObjectPool.Count == 0)
			return;
		
		GameObject obj = null;
		foreach (List<CAvatar> list in m_gameObjectPool.Values) 
		{
			for (int i = 0; i < list.Count; i++ )
			{
				// Each pooled avatar's GameObject is destroyed at once and its slot cleared, then
				// the lists and the dictionary are emptied.
				obj = list[i].avatar;
				list[i] = null;
				if (obj != null)
				{
					GameObject.DestroyImmediate(obj);
					obj = null;
				}				
			}

			list.Clear();
		}
		
		m_gameObjectPool.Clear();
	}

	public void ClearBundlePool()
	{
		if( m_bundlePool.Count==0 ) return;

		foreach(AssetBundle bundle in m_bundlePool.Values)
		{
			if( bundle ) bundle.Unload(false);
		}

		m_bundlePool.Clear();
	}
	#endregion
	
	#region 内存处理
	public void ClearBufferMemory()
	{
		CleanBundleObjectPool();
		CleanGameObjectPool();
		ClearBundlePool();
		// Runs after the pools are emptied so that the assets they held can be released.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}

	public void FixedTimeClearMemory()
	{
		// Lighter pass: only the bundle-object pool is dropped, and avatars and bundles stay
		// cached.
		CleanBundleObjectPool();
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
	#endregion

	private Vector3 m_RecyclePos = new Vector3(-100f, -100f, -100f);
}

/*
 * Loads AssetBundle assets for game code and Lua, either queued and asynchronous or synchronous on
 * demand. Async requests are grouped by asset name in m_dicAllLoader, so one download serves every
 * waiting request for that name. m_dicLoading marks names whose download is in flight, with at
 * most four at once. HandleWWWBundle hands each request its data through its callback and returns
 * its CAssetInfo to a free list for reuse. Loaded component assets are cached in CPoolManager, and
 * later requests for the same name are served from there.
 */
using UnityEngine;
using System.Collections.Generic;
using Object=UnityEngine.Object;
using SLua;

[CustomLuaClass]
public class CResourceManager : MonoBehaviour
{	
	[DoNotToLua]
	public enum priority
	{
		//最重要的
		importance = 0,
		//场景级别
		sce,
		//主角
		mySelf,
		//角色Avatar部件
		avatar,
		//其他
		other,
	}

	/// <summary>
	/// Most bundle downloads allowed at once; m_queueCount holds the current number.
	/// </summary>
	const int m_maxQueue = 4;
	private static CResourceManager m_instance;
	
	private Dictionary<string, List<CAssetInfo> > m_dicAllLoader		= new Dictionary<string, List<CAssetInfo> >(); //用来检测所有的未加载和正在加载的
	private Dictionary<string, bool>				m_dicLoading		= new Dictionary<string, bool>(); //用来检测正在加载	
	private List<CAssetInfo>					m_lstFreeAInfo		= new List<CAssetInfo>();
	private List<CAssetInfo>					m_lstLoadWWW		= new List<CAssetInfo>();
	
	/// <summary>
	/// Async downloads start only while this is true, and PermitLoad sets it.
	/// </summary>
	private bool m_isPermit;
	private int m_queueCount;

	private CPoolManager m_poolMgr;

	private List<LuaTable.TablePair> m_listPreLoadEffect;

	public static CResourceManager GetInstance()
	{
		if( m_instance==null )
		{
			GameObject go = CCameraControl.GetInstance().mainCamera.gameObject;
			m_instance = go.AddComponent<CResourceManager>();
			// Added to the main camera's GameObject and left disabled until PermitLoad.
			m_instance.enabled = false;
			m_instance.m_poolMgr = CPoolManager.GetInstance();
		}
		
		return m_instance;
	}
	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}
	
	#region FunctionPart
	[DoNotToLua]
	private void EnableCheck(bool boo)
	{
		// While loading is not permitted, the component is kept disabled whatever is asked.
		if( m_isPermit )
		{
			if( enabled!=boo ) enabled = boo;
		}
		else
		{
			enabled = false;
		}
	}
	
	public void PermitLoad(bool pBool=true)
	{
		m_isPermit = pBool;
		EnableCheck(pBool);
		if( m_isPermit ) CheckAndLoadAsyn();
	}
	
	public GameObject LoadCreateGameObjectByResource(string pathName)
	{
		GameObject loadRoot = (GameObject)Instantiate(Resources.Load(pathName));
		return loadRoot;
	}
	
	[DoNotToLua]
	public void LoadAsyn(string aName, EVENT_ELEMENT eCall, priority nid=priority.importance, object param=null, bool isClone=true, bool isUnload=true, short type=-1, string extension = null)
	{
		CAssetInfo aInfo = GetFreeAssetInfo();
		aInfo.id = (int)nid;
		aInfo.path = ParsePath(aName);
		aInfo.name = aName;
		aInfo.extension = extension;
		aInfo.isClone = isClone;
		aInfo.isUnload = isUnload;
		aInfo.eventCall = eCall;
		aInfo.param = param;
		aInfo.SetLoadType( type, aName );

		// A name already held in the bundle-object pool or the kept pool is answered at once
		// through ExistObjectHandle, without queueing.
		if( m_poolMgr.CheckObjectFromObjectPool(aName) )
		{
			ExistObjectHandle(aInfo);
		}
		else
		{		
			if( !m_dicAllLoader.ContainsKey(aName) ) m_dicAllLoader[aName] = new List<CAssetInfo>();
			m_dicAllLoader[aName].Add(aInfo);
			// Requests made while loading is not permitted stay queued until PermitLoad(true),
			// another load or a finished download calls CheckAndLoadAsyn.
			if( m_isPermit ) CheckAndLoadAsyn();
		}
	}
	
	[DoNotToLua]
	public Object LoadSync(string pAssetName, bool isClone=true, bool isShow=false, bool isUnload=true, string type=null)
	{
		// A pool hit is cloned or not according to isClone, and isShow sets its active state;
		// isShow has no effect on objects loaded from a file.
		Object obj = m_poolMgr.FindObjectFromObjectPool(pAssetName);
		if(obj != null)
		{
			obj = GetObject(obj, isClone);
			GameObject pObj = obj as GameObject;
			if(pObj != null && pObj.activeSelf != isShow)
			{
				pObj.SetActive(isShow);
			}
			
			return obj;
		}
		
		// The file is looked for as the name plus ".asset" under the asset-bundle path, and
		// otherwise under the data path's "!assets/assets/" folder.
		string bundleName = pAssetName + ".asset";
		string bundlePath = GlobalPath.PATH_ASSETBUNDLE + bundleName;
		if( !System.IO.File.Exists(bundlePath) )
			bundlePath = GlobalPath.PATH_DATA + "!assets/assets/" + bundleName;

		AssetBundle bundle = AssetBundle.CreateFromFile(bundlePath);
		
		if(bundle != null)
		{
			// With isUnload false, the bundle itself is returned still loaded, is not pooled, and
			// is not unloaded here.
			if( !isUnload )
			{
				obj = bundle;
			}
			else
			{
				Object dataObj = GetObjFromBundle(bundle, pAssetName, type);
				m_poolMgr.CacheBundleObj(pAssetName, dataObj);
				//通过方法GetObject决定是否克隆一份
				obj = GetObject(dataObj, isClone);
				// Unloading with false frees the bundle but keeps the loaded object alive for the
				// pool and any clone.
				bundle.Unload(false);
			}
		}
		else
		{
			Debug.LogError("LoadSync(); AssetBundle at path: " + bundlePath + " is can not be load");
		}

		return obj;
	}

	private string ParsePath(string strName)
	{
		if( string.IsNullOrEmpty(strName) )
		{
			DB.LogError("CResourceManager.parseName(); param is Invalid");
		}
		
		string pPath = GlobalPath.GetPathByName(strName, GlobalPath.ASSET_TYPE.ASSET, false, false);
		if( GlobalPath.CheckLocalFileByName(strName, GlobalPath.ASSET_TYPE.ASSET) )
			pPath  = "file://" + pPath;
		return pPath;
	}
	
	private void CheckAndLoadAsyn()
	{
		// Each call starts at most one download: the loop breaks at the first name not yet
		// loading. Every finished download calls this again, so queued names fill up to four
		// slots.
		if( m_queueCount>=m_maxQueue || m_dicAllLoader.Count==0 )
			return;
		
		foreach(string id in m_dicAllLoader.Keys)
		{
			if( m_dicLoading.ContainsKey(id) )
			{
				continue;
			}
			
			m_queueCount++;
			m_dicLoading[id] = true;
			StartCoroutine( CoroutinueLoadAsynAB(m_dicAllLoader[id]) );
			break;
		}
	}
	
	private System.Collections.IEnumerator CoroutinueLoadAsynAB(List<CAssetInfo> list)
	{
		// The first request's path stands for every request in the list, since they all share the
		// name.
		CAssetInfo ainfo = list[0];
		// Kept apart: ainfo is recycled in HandleWWWBundle and a callback may take it for another name.
		string aName = ainfo.name;
		bool loaded = false;
		
		if( ainfo==null || string.IsNullOrEmpty(ainfo.path) )
		{
			DB.LogError("LoadAsyn(); Load ab: "+ainfo.name+" fail, aInfo is null. path: "+ ainfo.path);
		}
		else
		{
			WWW www = new WWW(ainfo.path);
			yield return www;

			if(www.isDone)
			{
				AssetBundle bundle = www.assetBundle;
				if( bundle )
				{
					HandleWWWBundle(bundle, list);
					loaded = true;
				}
				else
				{
					DB.LogError("LoadAsyn(); Load ab: "+ainfo.name+" fail, assetBundle is null");
				}
			}
			else
			{
				DB.LogError("LoadAsyn(); Load ab: "+ainfo.name +" fail, error message: "+ www.error);
			}
			
			www.Dispose();			
			www = null;
		}
		
		// Runs on every path, failed loads included, so the slot and the name are freed; after that
		// each request waiting on a failed load gets its callback with no data.
		m_queueCount--;
		m_dicLoading.Remove(aName);
		m_dicAllLoader.Remove(aName);
		
		// The name was removed above, so a new request for it made from here on starts a new list
		// and a new download.
		yield return new WaitForEndOfFrame();
		CheckAndLoadAsyn();
		if( !loaded ) HandleWWWBundle(null, list);
	}
	
	private void HandleWWWBundle(AssetBundle bundle, List<CAssetInfo> list )
	{
		CAssetInfo info=null;
		Object obj=null;
		for(int i=0;i<list.Count;i++)
		{
			info = list[i];
			// Scenes and kept bundles get the bundle itself; component assets are loaded once,
			// pooled and the bundle unloaded, and every later request in the list reuses that
			// object. Without a bundle (a failed load) every request gets no data.
			if( !info.isUnload || info.isTypeSce() )
			{
				info.data = bundle;
			}
			else if( info.isTypeCom() && (obj!=null || bundle) )
			{
				if( obj==null )
				{
					obj = GetObjFromBundle(bundle, info.name, info.extension);
					m_poolMgr.CacheBundleObj(info.name, obj);
					bundle.Unload(false);
				}

				info.data = GetObject(obj, info.isClone);
			}
			
			if( info.eventCall!=null)
			{
				info.eventCall(info);
			}
			// The info is reset and reused after its callback returns, so a callback must copy
			// anything it needs from it.
			RecycleAssetInfo(info);
		}
	}

	public void PreLoadEffect(List<LuaTable.TablePair> pList)
	{
		m_listPreLoadEffect = pList;
		CheckPreLoadEffect();
	}

	void CheckPreLoadEffect()
	{
		if( m_listPreLoadEffect==null || m_listPreLoadEffect.Count==0 )
		{
			m_listPreLoadEffect = null;
			return;
		}

		// Effects are preloaded one per frame: each pass takes the front entry and, after the
		// frame ends, runs again. An empty list is set to null, and a new PreLoadEffect call
		// replaces the list a running chain reads.
		LuaTable.TablePair info = m_listPreLoadEffect[0];
		m_listPreLoadEffect.RemoveAt(0);
		StartCoroutine( CoutinuePreLoadEffect(info) );
	}

	System.Collections.IEnumerator CoutinuePreLoadEffect(LuaTable.TablePair pair)
	{
		// The key is cast to a string and the value is turned into an int through its text form.
		CEfxManager.getInstance().preLoadEfx((string)pair.key, int.Parse(pair.value.ToString()));

		yield return new WaitForEndOfFrame();
		CheckPreLoadEffect();
	}
	
	//通过Assetbundle类型实例化相应的物件
	private Object GetObjFromBundle(AssetBundle pBundle, string pName, string pType=null)
	{
		Object pObj = null;
		int slIndex = pName.IndexOf('_');
		// Without pType, the type is the text before the first underscore. "texture_sky" loads a
		// Texture2D, and "ui_atlas_main" goes to the "ui" case, where "_atlas_" selects UIAtlas;
		// unknown types load a GameObject.
		string assetType = pType==null ? pName.Substring(0, slIndex) : pType;

		switch(assetType)
		{
		case "texture":
			pObj = pBundle.Load(pName, typeof(Texture2D));
			break;
		case "part":
			pObj = pBundle.Load(pName, typeof(CAvatarPartMeshInfo));
			break;
		case "txt":
			pObj = pBundle.Load(pName, typeof(TextAsset));
			break;
		case "ui":
			if(pName.IndexOf("_atlas_")!=-1)
			{
				pObj = pBundle.Load(pName, typeof(UIAtlas));
			}
			else if(pName.IndexOf("_font_")!=-1)
			{
				pObj = pBundle.Load(pName, typeof(UIFont));
			}
			else
			{
				pObj = pBundle.Load(pName, typeof(GameObject));
			}
			break;
		default:
			pObj = pBundle.Load(pName, typeof(GameObject));
			break;
		}
			
		return pObj;
	}
	#endregion
	#region AssetMethod
	[DoNotToLua]
	public CAssetInfo GetFreeAssetInfo()
	{
		CAssetInfo info;
		if(m_lstFreeAInfo.Count>0)
		{
			// Infos are taken from the front and returned to the back, so freed ones are reused in
			// order.
			info = m_lstFreeAInfo[0];
			m_lstFreeAInfo.RemoveAt(0);
		}
		else
		{
			info = new CAssetInfo();
		}
		return info;
	}
	[DoNotToLua]
	public void RecycleAssetInfo(CAssetInfo pInfo)
	{
		pInfo.Reset();
		m_lstFreeAInfo.Add(pInfo);
	}

	/// <summary>
	/// Returns true only when data was found and the callback ran; the info is recycled in that
	/// case.
	/// </summary>
	private bool ExistObjectHandle(CAssetInfo aInfo)
	{
		if( aInfo.data!=null )
		{
			(aInfo.data as GameObject).SetActive(true);
		}
		else
		{
			Object obj = m_poolMgr.FindObjectFromObjectPool(aInfo.name);
			if( obj!=null ) aInfo.data = GetObject(obj, aInfo.isClone);
		}
		
		if( aInfo.data!=null )
		{
			if( aInfo.eventCall!=null)
			{
				aInfo.eventCall(aInfo);
			}
			
			RecycleAssetInfo(aInfo);
			return true;
		}

		return false;
	}

	private UnityEngine.Object GetObject(UnityEngine.Object obj, bool isClone)
	{
		if(isClone)
		{
			UnityEngine.Object instance = UnityEngine.Object.Instantiate(obj);
			// Instantiate adds a "(Clone)" suffix to the copy's name; restoring the name keeps it
			// equal to the asset's name.
			instance.name = obj.name;
			
			return instance;
		}

		return obj;
	}
	#endregion

	/// <summary>
	/// Raw WWW loads run one at a time in request order, and the callback receives the WWW itself
	/// rather than an asset.
	/// </summary>
	public void LoadAsynReturnWWW(string path, EVENT_ELEMENT func)
	{
		CAssetInfo aInfo = GetFreeAssetInfo();
		aInfo.path = path;
		aInfo.eventCall = func;

		m_lstLoadWWW.Add(aInfo);
		CheckLoadWWW();
	}

	private bool m_isLoadingWWW;

	void CheckLoadWWW()
	{
		if( m_isLoadingWWW || m_lstLoadWWW.Count==0 ) return;

		m_isLoadingWWW = true;

		CAssetInfo aInfo = m_lstLoadWWW[0];
		m_lstLoadWWW.RemoveAt(0);

		StartCoroutine( CoroutineLoadWWW(aInfo) );
	}

	System.Collections.IEnumerator CoroutineLoadWWW(CAssetInfo aInfo)
	{
		WWW www = new WWW(aInfo.path);
		yield return www;

		if(www.isDone)
		{
			// The info is recycled here, after a completed load.
			aInfo.eventCall(www);	
			RecycleAssetInfo(aInfo);
		}

		m_isLoadingWWW = false;

		yield return new WaitForEndOfFrame();
		CheckLoadWWW();
	}
}

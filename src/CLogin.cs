/*
 * On scene start, releases static singletons and destroys leftover persistent objects found by
 * name. It then forces a garbage collection and loads the "Main" scene, so the game restarts from
 * a fresh state.
 */
using UnityEngine;

public class CLogin : MonoBehaviour {
	
	void Start(){ 
		ClearData();
		
		// DestroyImmediate removes each object before LoadLevel runs. GameObject.Find only locates
		// active objects.
		GameObject obj = GameObject.Find("Directional light");
		if(obj != null){
			GameObject.DestroyImmediate(obj);
		}
		
		obj = GameObject.Find("Main Camera");
		if(obj != null){
			GameObject.DestroyImmediate(obj);
		}

        obj = GameObject.Find("UI Root");
        if (obj != null)
        {
            GameObject.DestroyImmediate(obj);
        }

        obj = GameObject.Find("LuaSvrProxy");
        if (obj != null)
        {
            GameObject.DestroyImmediate(obj);
        }

        obj = GameObject.Find("PoolEffect");
        if (obj != null)
        {
            GameObject.DestroyImmediate(obj);
        }
		
		// The collection runs after the singletons and objects are released, so their memory can
		// be reclaimed before the next scene loads.
		System.GC.Collect();
		
		Application.LoadLevel("Main");
	}
	
	//释放静态单例对象
	void ClearData()
	{
	    // Clearing these statics makes the next getInstance or GetInstance call build new objects.
	    CNetMonitor.getInstance().Release();
		CResourceManager.RemoveInstance();		//释放资源管理器单例
		CPoolManager.RemoveInstance();				//释放缓存单例
		CAvatarManager.RemoveInstance();			//释放个人玩家管理者
		CPlayerMove.RemoveInstance();				//释放玩家移动
		CSoundsManager.RemoveInstance();			//音效管理释放
		CWordFilter.RemoveInstance();				//关键词过滤
		SDKCallback.RemoveInstance();
		CEfxManager.RemoveInstance();               //特效管理
		CSceneManager.RemoveInstance();             //场景管理器
		CAvatarManager.RemoveInstance();            //单位管理
		CJoySystem.RemoveInstance();                //虚拟摇杆
		COnClick.RemoveInstance();	                //场景点击
		CRayCastManager.RemoveInstance();           //射线检测
		CCameraControl.RemoveInstance();            //控制相机

        CGray.RemoveInstance();

        //svn相关
        CHTTPDownloadManager.RemoveInstance();
        CUnpackManager.RemoveInstance();

        // The UI manager is cleared in place, not removed as the other singletons are.
        CMonUIManager.getInstance().Clear();        //ui监听协议释放
	}
	
}

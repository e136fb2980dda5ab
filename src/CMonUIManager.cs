/*
 * Keeps a registry of UI views built from prefabs under "ui/". Each view gets its own Hashtable in
 * m_uiPools that maps the view's root, and each descendant whose name starts with "ui_", to its
 * GameObject. Views are created either synchronously (createUIByResource) or through
 * CResourceManager's async load (createUI, createUIInternal). Both paths end in initView, which
 * parents the view under a named container, indexes its children and shows it. Lookups go through
 * getGameObject, which reads the pool named by the parent argument and falls back to a path search
 * under the UI root. Show, close and destroy can forward an event ID to Lua's HandleEvent, passing
 * a TEventData that describes the target.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;

[CustomLuaClass]
public class CMonUIManager : ICViewBase
{
	/// <summary>
	/// The payload that show, close and destroy pass to Lua with an event ID.
	/// </summary>
	[CustomLuaClass]
	public struct TEventData
	{
		//消息来自于哪个对象
		public System.Object m_objTarget;
		//对象里的第二个子对象 预留
		public string m_strTargetKey;
		//ui名称，这里表示消息是属于哪个ui
		public string m_strViewName;
	}

	//界面容器枚举
	private struct UIContainer
	{
		/// <summary>
		/// Names of children directly under the UI root, found through getGameObject's path
		/// fallback. Only MAIN is used here, as the default parent.
		/// </summary>
		public const string GAME = "Container_Game";
		public const string MAIN = "Container_Main";
		public const string ALERT = "Container_Alert";
		public const string FLOAT = "Container_Float";
		public const string MASK = "Container_Mask";
	}

	//临时数据 记录每次读取完成后的回调处理
	private struct TOptViewData
	{
		/// <summary>
		/// Carries the creation arguments through the async load as CAssetInfo.param, so that
		/// initView receives them.
		/// </summary>
		public string m_strAssestName;
		public string m_strViewName;
		public string m_strParentName;
		public string m_strEventID;
        public EVENT_VOID m_evtFunc;
	}

	[DoNotToLua]
	public static CMonUIManager g_instance = null;
	
	private Transform m_uiRootTF = null;
	
	//界面容器
	private Hashtable m_uiPools;

	public CMonUIManager()
    {
    }
	
    /// <summary>
    /// 暴露出去，给外部调用
    /// </summary>
    /// <returns></returns>
    public static CMonUIManager getInstance()
    {
        // The first call creates and initialises the manager. After Clear, the next call rebuilds
        // it and rereads the current UI root.
        if( g_instance == null){
            g_instance = new CMonUIManager();
            g_instance.init();
        }
        return g_instance;
    }

	[DoNotToLua]
	public void init()
	{
		m_uiPools = new Hashtable ();
		
		m_uiRootTF = CCameraControl.GetInstance ().uiRoot.transform;
	}
	
	[DoNotToLua]
	public void Clear()
	{
		// Only the registry is dropped; the views' GameObjects stay in the scene.
		m_uiPools.Clear ();
		g_instance = null;
	}

    public GameObject createUIByResource(string strAssestName, string strViewName, string strParentName = null, string strEventID = null)
    {
        // An existing view is shown again and receives the event instead of being rebuilt.
        GameObject retGo = getGameObject(strViewName, strViewName);
        if (retGo != null)
        {
            showUI(strViewName, strViewName, strEventID);
        }
        else
        {
            // The load is synchronous. If it returns null, the method returns null and nothing is
            // registered.
            retGo = CResourceManager.GetInstance().LoadCreateGameObjectByResource("ui/" + strAssestName);
            if (retGo != null)
            {
                TOptViewData data = new TOptViewData();
                data.m_strAssestName = strAssestName;
                data.m_strViewName = strViewName;
                data.m_strParentName = strParentName;
                data.m_strEventID = strEventID;
                initView(retGo, data);
            }
        }
        return retGo;
    }
	
	public void createUI(string strAssestName,string strViewName,string strParentName = null,string strEventID = null)
	{
		GameObject go = getGameObject(strViewName, strViewName);
		if( go != null )
		{
			showUI(strViewName, strViewName, strEventID);
		}
		else
		{
			TOptViewData data = new TOptViewData();
			data.m_strAssestName = strAssestName;
			data.m_strViewName = strViewName;
			data.m_strParentName = strParentName;
			data.m_strEventID = strEventID;

			// Returns before the view exists. Callers that need to act once the view is ready use
			// createUIInternal's callback.
			CResourceManager.GetInstance().LoadAsyn(strAssestName, onAssestLoadedCallBack, CResourceManager.priority.importance, data);
		}
	}

	[DoNotToLua]
    public void createUIInternal(string strAssestName, string strViewName, string strParentName = null, EVENT_VOID evtFunc = null)
    {
        GameObject go = getGameObject(strViewName, strViewName);
		if( go != null )
		{
            showUI(strViewName, strViewName);
            // The callback also runs when the view already exists, so callers get it on both
            // paths.
            if (evtFunc != null)
            {
                evtFunc();
            }
		}
		else
		{
			TOptViewData data = new TOptViewData();
			data.m_strAssestName = strAssestName;
			data.m_strViewName = strViewName;
			data.m_strParentName = strParentName;
            data.m_evtFunc = evtFunc;

			CResourceManager.GetInstance().LoadAsyn(strAssestName, onAssestLoadedCallBack, CResourceManager.priority.importance, data);
		}
	}

	private void onAssestLoadedCallBack(object param)
	{
		// info.param must be a TOptViewData, as boxed by createUI or createUIInternal.
		CAssetInfo info = (CAssetInfo)param;
		initView(info.data as GameObject, (TOptViewData)info.param);
	}

	private void initView(GameObject go,TOptViewData data)
	{
		if (go == null)
        {
			DB.LogError ("CMonUIManager.initView go is null");
			return;
		}
		
		Transform tf = go.transform;
		NGUITools.CreateUI(tf, false, go.layer);
		
		//给父节点对象重命名
		go.name = data.m_strViewName;
		
		// Views go under Container_Main unless a parent name is given.
		string strParentName = string.IsNullOrEmpty(data.m_strParentName)?UIContainer.MAIN:data.m_strParentName;
		GameObject gameObjectParent = getGameObject(strParentName, null);
		//如果有父节点，则更改父子关系
		if (gameObjectParent != null){
			tf.SetParent( gameObjectParent.transform );
			tf.localPosition = Vector3.zero;
		}else{
			DB.LogError("Can not find the ui parent : " + data.m_strParentName);
			// If no parent is found, the view is not registered or shown and evtFunc is not
			// called; the object is destroyed, as nothing could reach it.
			GameObject.Destroy(go);
			return;
		}
		
		//查找界面容器，没有的话就创建一个
		Hashtable subuiPool = (Hashtable)m_uiPools [data.m_strViewName];
		if (subuiPool == null) {
			subuiPool = new Hashtable();
			m_uiPools.Add(data.m_strViewName,subuiPool);
		}
		
		// Passing true includes inactive children, so hidden parts of the prefab are indexed too.
		Transform[] childrenTFs = go.GetComponentsInChildren<Transform>( true );
		for( int i = 0; i < childrenTFs.Length; ++i ){			
			tf = childrenTFs[i];
			// The root and the descendants whose names start with "ui_" are indexed, including inactive
			// ones. When names repeat, the first one found wins.
			if( (tf.name.StartsWith("ui_") || tf == go.transform) && subuiPool[tf.name]==null){
				// Take a root "ui_alert_login" with children "ui_noticeLb", "ui_lblOK" and "bg".
				// The pool then holds the root and the two "ui_" children, and "bg" is skipped.
				subuiPool.Add(tf.name,tf.gameObject);
			}
		}
		
		// The root is looked up through its own pool, where it is registered above.
		showUI (data.m_strViewName, data.m_strViewName, data.m_strEventID);

        if (data.m_evtFunc != null)
        {
            data.m_evtFunc();
        }
	}

	public void showUI(string strViewName,string strParentName = null,string strEventID = null)
	{
		// strParentName names the pool to search. Views pass their own name to find their root.
		GameObject go = getGameObject( strViewName, strParentName );
		if( go != null ){
			go.SetActive( true );
			
			//发送消息
			if( !string.IsNullOrEmpty(strEventID)){ 
				// The event is sent only when the view was found, unlike closeUI and destoryUI,
				// which send it with a null target.
				CLuaManager.getInstance().CallFunction("HandleEvent", strEventID, new TEventData(){
					m_objTarget = go,
					m_strTargetKey = string.Empty,
					m_strViewName = strViewName
				});
			}
		}
	}
	
	public void closeUI(string strViewName,string strParentName = null,string strEventID = null)
	{
		GameObject go = getGameObject( strViewName, strParentName );
		if( go != null ){
			go.SetActive( false );
		}

		// The event is still sent when the view was not found, with a null target.
		sendEvent(strEventID, go, string.Empty, strViewName );
	}
	
	public void destoryUI(string strViewName,string strParentName = null,string strEventID = null)
	{
		GameObject go = getGameObject( strViewName, strParentName );
		if( go != null ){
			// Dropping the view's pool means a later create builds and indexes it again.
			if (m_uiPools.ContainsKey(strViewName)){
				m_uiPools.Remove(strViewName);
			}

			Object.Destroy( go );
		}

		sendEvent(strEventID, go, string.Empty, strViewName );
	}
	
	public Component getComponent(string strViewName,string strParentName,string strCom)
	{
		GameObject go = getGameObject( strViewName,strParentName );
		if( go == null ){
			return null;
		}
		
		// The component is found by its type name, such as "UILabel".
		return go.GetComponent( strCom );
	}
	
	public GameObject getGameObject(string strViewName,string strParentName)
	{
		GameObject retGameObject = null;
		System.Object o = null;
		// For example, ("ui_btnOk", "ui_alert_login") reads that view's pool and then the button
		// key. Without a parent, the view's own pool is indexed by the view name, which returns
		// its root.
		if (!string.IsNullOrEmpty (strParentName)) {
			o = m_uiPools[strParentName];
		}else{
			o = m_uiPools[strViewName];
		}

		if( o != null ){
			if( o.GetType() == typeof(Hashtable) ){
				retGameObject = (GameObject)((Hashtable)o)[strViewName];
			}else{
				retGameObject = (GameObject)o;
			}
		}
		
		//如果容器里没有这个对象，则可能当前这个对象是直接挂接在ui管理器下的
		if( retGameObject == null && m_uiRootTF != null ){
			// For ("ui_x", "Container_Main") this searches "Container_Main/ui_x" under the UI
			// root.
			string strName = string.IsNullOrEmpty( strParentName )?strViewName:strParentName + "/" + strViewName;
			Transform tf = m_uiRootTF.Find( strName );
			if( tf != null ){
				retGameObject = tf.gameObject;
			}
		}
		
		return retGameObject;
	}
	
	[DoNotToLua]
    public void sendEvent(string strEventID, object objTarget, string strTargetKey, string strViewName)
    {
        // Without an event ID nothing is sent to Lua.
        if (string.IsNullOrEmpty(strEventID))
        {
            return;
        }
        TEventData eventParams = new TEventData();
        eventParams.m_objTarget = objTarget;
        eventParams.m_strTargetKey = strTargetKey;
        eventParams.m_strViewName = strViewName;
        CLuaManager.getInstance().CallLuaFuncEvent(strEventID, eventParams);
    }
	
	/// <summary>
	/// Finds the component by type name, then hands the property write to TargetValue.setValue. A
	/// missing view or component makes the call a no-op.
	/// </summary>
	public void setValue(string strViewName,string strParentName,string strCom,string strPro,object objValue)
	{
		Component com = getComponent( strViewName,strParentName,strCom );
		if( com == null){
			return;
		}

		TargetValue.setValue( com, strCom, strPro, objValue );
	}


	[DoNotToLua]
	public Transform GetUIRootTrans()
	{
		return m_uiRootTF;
	}

}

/*
 * Builds and drives the transition screen shown while the game loads. getInstance lazily
 * instantiates the "ui_trans" prefab under the camera controller's UI mask, fills its version
 * label from three locally stored values, and starts an asynchronous load of a background picture
 * from streaming assets. Callers then change the screen's images and text through SetTransView and
 * SetTransTxt, both of which look up named children of that prefab through GetGo. Destroy removes
 * the prefab and clears the singleton, so the next getInstance builds a fresh one. The two alert
 * popups are built through CMonUIManager instead, and each returns early if its view already
 * exists.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CLoginManager
{
    /// <summary>
    /// Shared singleton; it is replaced whenever its UI object is gone.
    /// </summary>
    private static CLoginManager m_instance = null;

    private GameObject m_uiGo = null;

    public CLoginManager()
    { }

    /// <summary>
    /// 暴露出去，给外部调用
    /// </summary>
    /// <returns></returns>
    public static CLoginManager getInstance()
    {
        // Unity's overloaded == makes a destroyed GameObject compare equal to null. A scene change
        // that destroyed the prefab therefore also causes a new manager and a new prefab to be
        // built.
        if (m_instance == null || m_instance.m_uiGo == null)
        {
            m_instance = new CLoginManager();
            m_instance.CreateUI();
        }
        return m_instance;
    }

    private void CreateUI()
    {
        string uiAssetName = "ui_trans";
        m_uiGo = Object.Instantiate(Resources.Load("ui/" + uiAssetName)) as GameObject;		
        // Assigning transform.parent keeps the world scale, so the local scale is reset to one
        // afterwards.
        m_uiGo.transform.parent = CCameraControl.GetInstance().uiMask.transform;
        m_uiGo.transform.localScale = Vector3.one;

        // Renaming drops the "(Clone)" suffix that Instantiate appends.
        m_uiGo.name = uiAssetName;

        {
        // With stored values 1, 2 and 3 the label reads "version: 1. 2. 3", with a space after
        // each dot.
        string ver  = "version: " +  GameData.getInstance().GetLocalValue(GameData.key_bigVersion) 
                + ". " +  GameData.getInstance().GetLocalValue(GameData.key_miniVersion)
                + ". " +  GameData.getInstance().GetLocalValue(GameData.key_auditVersion);
        // The prefab is expected to contain a child named "trans_ver"; GetGo returns null
        // otherwise.
        GetGo("trans_ver").GetComponent<UILabel>().text = ver;
        }

        LoadLoginTT();
    }

    private void LoadLoginTT()
    {
        //start logingtt loading...
		string strFilePath = string.Empty;
		string strFileName = "login.jpg";
		strFilePath = GlobalPath.PATH_STREAMINGASSETS + "/" + strFileName;
		// The callback can run after Destroy has cleared m_instance; the destroyed m_uiGo is then not
		// read.
		CResourceManager.GetInstance().LoadAsynReturnWWW(strFilePath, delegate(object data) {
			WWW www = (WWW) data;
            if (www == null)
            {
                DB.LogError("LoadLoginTT()； www is null.");
                return;
            }
			// The texture is handed to the loading slider even when the screen no longer exists.
			CLoadSlider.Instance ().LoginTT = www.texture;
            GameObject ui_trans_bg = m_uiGo != null ? GetGo("trans_bg") : null;
            if (ui_trans_bg != null)
            {
                UITexture ut = ui_trans_bg.GetComponent<UITexture>();
                // The background is replaced only when the streaming-assets path does not contain
                // "obb". Otherwise the UITexture keeps its current texture.
                if ( GlobalPath.PATH_STREAMINGASSETS.IndexOf("obb") < 0) { // not form obb
                    ut.mainTexture = www.texture;
                }
            }


		});
      // end logingtt loading...
    }

    public void Destroy(){

		UnityEngine.Object.Destroy( m_uiGo );
		// With m_instance cleared, the next getInstance creates a new manager and a new prefab.
		m_instance = null;
	}

	/// <summary>
	/// Looks up a child of the prefab root by name and returns null when it is not found. m_uiGo
	/// must be set before this is called.
	/// </summary>
	GameObject GetGo(string strGoName){
		Transform tf = m_uiGo.transform.FindChild(strGoName);
		if( tf != null )
			return tf.gameObject;
		return null;
	}

	/// <summary>
	/// Switches the background and the image to asset-bundle loading under the given names. The
	/// text changes only when it is non-empty, so the default "" leaves the label untouched.
	/// </summary>
	public void SetTransView(string strTransImg,string strTransBg,string strTransTxt=""){
		GameObject go = null;			
		go = GetGo("trans_bg");
		if( go != null )
		{
			UITexture tex = go.GetComponent<UITexture>();
			tex.m_loadType = UITexture.LOADTYPE.ASSETBUNDLE;
			tex.textureName = strTransBg;

		}
		
		go = GetGo("trans_img");
		if( go != null )
		{
			UITexture tex = go.GetComponent<UITexture>();
			tex.m_loadType = UITexture.LOADTYPE.ASSETBUNDLE;
			tex.textureName = strTransImg;
		}


		if (strTransTxt != string.Empty) {
			go = GetGo ("trans_txt");
			if( go != null )	{
                UILabel lblTT = go.GetComponent<UILabel>();
                // On iOS builds that are not release builds, the label is blanked instead of
                // showing the text.
                if (GlobalPath.platform_macro == (int)GlobalPath.PLATFORM.PLAT_IOS && !GlobalPath.isRelease)
                {
                    lblTT.text = string.Empty;
                }
                else
                {
				    lblTT.text = strTransTxt;
                }
            }
	    }
    }
    /// <summary>
    /// Follows the same iOS rule as SetTransView; CLuaManager.InitProgress uses it to show load
    /// percentages.
    /// </summary>
    public void SetTransTxt(string strTransTxt)
    {
        GameObject go = null;
        go = GetGo("trans_txt");
        if (go != null)
        {
            UILabel lblTT = go.GetComponent<UILabel>();
            if (GlobalPath.platform_macro == (int)GlobalPath.PLATFORM.PLAT_IOS && !GlobalPath.isRelease)
            {
                lblTT.text = string.Empty;
            }
            else
            {
                lblTT.text = strTransTxt;
            }
        }
       
    }

    //弹出来提示接口，暂时仅仅为被挤下线用
    public void ShowAlertUI(string strContent, string strBtn, UIEventListener.VoidDelegate btnFunc)
    {
        string viewName = "ui_alert_login";
        CMonUIManager uiMgr = CMonUIManager.getInstance();
        //如果界面已被创建
        GameObject go = uiMgr.getGameObject(viewName, viewName);
        // Because of this early return, a second call while the popup is open neither updates its
        // text nor replaces its callback.
        if (go != null) return;

        uiMgr.createUIByResource(viewName, viewName);

        UILabel lblNotice = uiMgr.getComponent("ui_noticeLb", viewName, "UILabel") as UILabel;
        UILabel lblbtnOK = uiMgr.getComponent("ui_lblOK", viewName, "UILabel") as UILabel;
        GameObject btnOk = uiMgr.getGameObject("ui_btnOk", viewName);

        lblNotice.text = strContent;
        lblbtnOK.text = strBtn;

        // Clearing onClick before subscribing leaves this handler as the only one.
        UIEventListener.Get(btnOk).onClick = null;
        UIEventListener.Get(btnOk).onClick += delegate(GameObject go2)
        {
            CMonUIManager.getInstance().destoryUI(viewName, viewName);
            // The popup is destroyed first, then btnFunc is called with a null argument.
            btnFunc(null);
        };
    }

    /// <summary>
    ///  弹出来lua报错提示接口，暂时仅仅为被挤下线用
    /// </summary>
    /// <param name="strContent"></param>
    public void ShowAlertUIError(string strContent)
    {
        string viewName = "ui_lua_error_win";
        CMonUIManager uiMgr = CMonUIManager.getInstance();
        //如果界面已被创建
        GameObject go = uiMgr.getGameObject(viewName, viewName);
        if (go != null) return;

        uiMgr.createUIByResource(viewName, viewName);

        UILabel errorStrUILabel = uiMgr.getComponent("ui_errorStr", viewName, "UILabel") as UILabel;
        GameObject btnClose = uiMgr.getGameObject("ui_close_btn", viewName);

        // NGUI colour tags show a red header followed by the content in yellow.
        errorStrUILabel.text = "[ff0000]lua 报错啦[-] \n [ffff00]" + strContent + "[-]";
        // Direct assignment replaces any existing click handler.
        UIEventListener.Get(btnClose).onClick = delegate(GameObject go2)
        {
            CMonUIManager.getInstance().destoryUI(viewName, viewName);
        };
    }
}

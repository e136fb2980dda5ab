/*
 * Main start-up component and per-frame driver. Awake and Start fix the resolution and frame rate
 * and keep the camera, UI root and light across scenes. Start then begins an asynchronous chain:
 * pick an area from CAreaInfo.areaData by delay or by time zone, fetch the game name, fetch
 * package info, take the SDK path, run the version and hotfix checks, and finally StartGame. The
 * component stays disabled until StartGame creates the managers, so Update and LateUpdate only run
 * once those managers exist.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CMainProgram : MonoBehaviour
{
	//主程静态接口
	private static CMainProgram m_instance;
	
	//网络组件
	private CNetMonitor m_mgrNet;

	//人物管理
	private CAvatarManager m_mgrAvatar;

	//lua管理
	private CLuaManager m_mgrLua;
	
	//player move
	private CPlayerMove m_mgrPlayerMove;


	private CCameraControl m_cameraCtrl;
	
	public CMainProgram ()
	{
        
	}
	
	/// <summary>
	/// 主程接口 供lua使用
	/// </summary>
	/// <returns>
	/// 主程句柄
	/// </returns>
	public static CMainProgram GetInstance()
	{
		return m_instance;
	}
	
	void Awake ()
	{
		SetResolution();
		m_instance = this ;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.targetFrameRate = GlobalPath.frameLimit;
		//Allpy Setting
		GameData.getInstance();
	}
	
	// Use this for initialization
	void Start ()
	{
		// Disabled until StartGame has created the managers that Update and LateUpdate call.
		m_instance.enabled = false;
		m_cameraCtrl = CCameraControl.GetInstance();
		DontDestroyOnLoad(m_cameraCtrl.mainCamera.gameObject);
		DontDestroyOnLoad(m_cameraCtrl.uiRoot);
		DontDestroyOnLoad(m_cameraCtrl.mLight);
		
		DB.GetInstance();
		
		CLoginManager.getInstance();//预加载
		GetAllAreaInfo();//获取所有地区信息
	}

	
	/// <summary>
	/// 获取地区信息（避免登录界面无法获取网络带来的尴尬）
	/// </summary>
	void GetAllAreaInfo()
	{
		// Only the entry keyed "type" is read here. Its first element chooses the selection
		// method, and any other value selects nothing.
		Dictionary<string, System.Collections.ArrayList> areaData = CAreaInfo.areaData;
        foreach (KeyValuePair<string, System.Collections.ArrayList> area in areaData)
		{
			//****** 选择zone或delay，判定是否达到最佳线路 *********
			if(area.Key == "type")
			{
				if(area.Value[0].ToString()=="delay")
				{				//根据访问延时最短判定为最佳线路
					SelectAreaByDelay();
				}else if(area.Value[0].ToString()=="zone")
				{				//根据时区时间最近判定为最佳线路
					SelectAreaByZone();
				}
				break;
			}
		}
	}

    private void SelectAreaByZone()
    {
        // Local offset from UTC in whole hours, taken for a default DateTime value.
        int zone = System.TimeZone.CurrentTimeZone.GetUtcOffset(new System.DateTime()).Hours;
        Dictionary<string, System.Collections.ArrayList> areaList = CAreaInfo.areaData;
        string lastArea = PlayerPrefs.GetString("LAST_AREA");
        // An area saved under LAST_AREA that is still listed wins over any computed choice.
        if (lastArea == string.Empty || areaList.ContainsKey(lastArea) == false)
        {
            // 99999 is larger than any wrapped distance, so the first listed area is taken. It is
            // then replaced only by a nearer area, or by an equally near one with a larger element
            // 5.
            float tmpDeltaTime = 99999;
            int tmpServerTime = 0;
            int tmpTime = 0;
            int areaZone = 0;
            float deltaTime = 0;
            System.Collections.ArrayList selectArea = null;
            foreach (KeyValuePair<string, System.Collections.ArrayList> areaData in areaList)
            {
                if (areaData.Key == null || areaData.Key == "type")
                {
                    continue;
                }

                // Element 4 of an area holds its offset in hours, and element 5 holds an integer
                // used only to break ties.
                areaZone = int.Parse(areaData.Value[4].ToString());
                deltaTime = CMathX.Abs(areaZone - zone);

                // Offsets wrap around the clock: local +8 against an area at -8 gives 16, which is
                // counted as 8.
                if (deltaTime > 12)
                {
                    deltaTime = 24 - deltaTime;
                }

                tmpTime = int.Parse(areaData.Value[5].ToString());
                //根据delatime找到一个延迟最小的

                if (tmpDeltaTime > deltaTime)
                {
                    tmpDeltaTime = deltaTime;
                    tmpServerTime = tmpTime;
                    selectArea = areaData.Value;
                }
                else if (tmpDeltaTime == deltaTime && tmpServerTime < tmpTime)
                {
                    tmpServerTime = tmpTime;
                    selectArea = areaData.Value;
                }
            }

            // Elements 0, 2, 3, 7 and 8 of the chosen area fill GlobalPath, as in every other
            // selection branch.
            GlobalPath.areaSelect = selectArea[0].ToString();
            GlobalPath.m_api = selectArea[2].ToString();
            GlobalPath.m_data = selectArea[3].ToString();
            GlobalPath.m_cdn = selectArea[7].ToString();
            GlobalPath.m_cdnName = selectArea[8].ToString();

            GetGameName();
        }
        else
        {
            GlobalPath.areaSelect = areaList[lastArea][0].ToString();
            GlobalPath.m_api = areaList[lastArea][2].ToString();
            GlobalPath.m_data = areaList[lastArea][3].ToString();
            GlobalPath.m_cdn = areaList[lastArea][7].ToString();
            GlobalPath.m_cdnName = areaList[lastArea][8].ToString();

            GetGameName();
        }
    }

	private void SelectAreaByDelay()
	{
		Dictionary<string, System.Collections.ArrayList> areaList = CAreaInfo.areaData;
        string lastArea = PlayerPrefs.GetString("LAST_AREA");
        if (lastArea == string.Empty || areaList.ContainsKey(lastArea) == false)
        {
			//****** 根据访问延时最短判定为最佳线路（需要让某个ip优先选中则可在服务器那边将对应数据访问速度变快）*********
			bool first = false;
			foreach (KeyValuePair<string, System.Collections.ArrayList> areaData in areaList)
	        {
	            if (areaData.Key == null || areaData.Key == "type")
	            {
	                continue;
	            }
				
				System.Collections.ArrayList areaValue = areaData.Value;
				// Element 2 of every area is requested in turn, and each callback captures its own
				// areaValue. The shared first flag lets only the earliest non-null reply select an
				// area and continue start-up.
				CHTTPManager.GetHTTP(areaValue[2].ToString(), 
				                     new EVENT_ELEMENT(delegate(object data) {
					if(first == false && data != null)
					{
						GlobalPath.areaSelect = areaValue[0].ToString();
						GlobalPath.m_api = areaValue[2].ToString();
						GlobalPath.m_data = areaValue[3].ToString();
						GlobalPath.m_cdn = areaValue[7].ToString();
						GlobalPath.m_cdnName = areaValue[8].ToString();

                        GetGameName();

						first = true;
					}
					return;
				}), null);
				
			}
		}else
		{
            GlobalPath.areaSelect = areaList[lastArea][0].ToString();
            GlobalPath.m_api = areaList[lastArea][2].ToString();
            GlobalPath.m_data = areaList[lastArea][3].ToString();
            GlobalPath.m_cdn = areaList[lastArea][7].ToString();
            GlobalPath.m_cdnName = areaList[lastArea][8].ToString();

            GetGameName();
		}

	}
	
	private void GetGameName()
	{
		CHTTPManager.GetHTTP(GlobalPath.GameNameURL(), new EVENT_ELEMENT(delegate(object data) {
			// A reply of "0", or none, means failure and start-up goes no further.
			if ((string)data == "0" || data == null) {
				DB.LogError("GetHTTP(); Game Name Fail.");
			}else{
				GlobalPath.SetGameName((string)data);
                GetPackageInfo();
			}
			return;
		}),null);
	}
    
    private void GetPackageInfo()
    {
        // The last server is remembered per area, so the key ends with the selected area.
        string lastIP = PlayerPrefs.GetString("LAST_SERVER_JLCS" + GlobalPath.areaSelect);
        string hmUrl = GlobalPath.GetPackageInfoAndDefaultServer(lastIP, GlobalPath.areaSelect);
        
        CHTTPManager.GetHTTP(hmUrl, new EVENT_ELEMENT(delegate(object data) {
            
            GlobalPath.packageInfo = (string)data;
                
                Debug.Log("GlobalPath.packageInfo ========================== " + GlobalPath.packageInfo);
            
            // A reply that does not decode to a JSON object stops start-up here.
            Dictionary<string,object> gamePackageInfoDic = BestHTTP.JSON.Json.Decode(GlobalPath.packageInfo) as Dictionary<string,object>;
            if (gamePackageInfoDic == null) {
                DB.LogError("GetHTTP(); Package Info Fail.");
                return;
            }
            
            // This reply can only switch hotfix off, and only with an explicit "0". A status of
            // "1" marks a non-release build.
            if (gamePackageInfoDic.ContainsKey("hotfix") && gamePackageInfoDic["hotfix"].ToString() == "0")
            {
                GlobalPath.hotfix_flag = false;
            }
                if (gamePackageInfoDic["status"].ToString() == "1")
                {
                    GlobalPath.isRelease = false;
                }
                else
                {
                    GlobalPath.isRelease = true;
                }
            
            StartSDK();

			return;
		}),null);
    }

	private void StartSDK()
	{
		// On Windows the SDK and the version checks are skipped and the game starts at once.
		if (GlobalPath.platform_macro == (int)GlobalPath.PLATFORM.PLAT_WIN) {
			StartGame();
		} else {
			SDKCallback.getInstance();//init call back_child
			//如果是断线重连则不调SDK登录 只有第一次对SDK发送申请
			if (GlobalPath.isReLogin) {
				StartGame();
			} else {
				if (GlobalPath.IsInternalNotSDK) {
					if(GlobalPath.firstPublish_flag)
					{
						CheckFirstPublish();
					}else{
						StartHotfixCheck();
					}
				} else {
					// On this path the method does not call StartGame.
					SDKInterface.Instance.Init();
				}
				GlobalPath.isPhoneStatus = false;
			}
		}
	}

	private void StartHotfixCheck()
	{
		// int.Parse throws if either stored big-version value is not an integer.
		int localValue = int.Parse(GameData.getInstance().GetLocalValue(GameData.key_bigVersion));
		int sourceValue = int.Parse(GameData.getInstance().GetSourceValue(GameData.key_bigVersion));
		
		if(localValue < sourceValue)//Clear LuaPath and AssetPath
		{
			if(GlobalPath.CheckLuaPath())
			{
				Util.DeleteDirectory(GlobalPath.targetLuaPath,true);
			}
			if(GlobalPath.CheckAssetPath())
			{
				Util.DeleteDirectory(GlobalPath.targetAssetPath,true);
			}
			
			GameData.getInstance().UpdateData();
		}
		
		
        if (GlobalPath.hotfix_flag)
        {
            // StartGame is passed as the callback, so the game starts only when the hotfix check
            // reports back.
            CHotfixManager.GetInstance().CheckHotfix(StartGame); 
        }else{
            StartGame();
        }

	}
	
    public void CheckFirstPublish()
    {
		int localValue = int.Parse(GameData.getInstance().GetLocalValue(GameData.key_bigVersion));
		int sourceValue = int.Parse(GameData.getInstance().GetSourceValue(GameData.key_bigVersion));
		
		// A raised big version skips the first-publish check and goes straight to the hotfix
		// check, which deletes the old downloaded files.
		if(localValue < sourceValue)//Clear LuaPath and AssetPath
		{
			StartHotfixCheck();
		}else{
        	CFirstPublishManager.GetInstance().CheckFirstPublish(StartHotfixCheck);
		}
    }
	/// <summary>
	/// 开始游戏逻辑
	/// </summary>
	private void StartGame()
	{


        // If area info needs reloading, the whole chain restarts from area selection and the game
        // does not start this time.
        if (CAreaInfo.isReload())
        {
            GetAllAreaInfo();
            Debug.Log("Reload AreaInfo ========================== ");
            return;
        }
        
        GlobalPath.isReLogin = false;
		m_mgrNet = CNetMonitor.getInstance();
		m_mgrLua = CLuaManager.getInstance();
		m_mgrAvatar = CAvatarManager.getInstance();
		m_mgrPlayerMove = CPlayerMove.GetInstance();
		//开始运行代码
		//开始逻辑
		m_mgrLua.InitLua("main");

		// Enabling the component lets Update and LateUpdate start calling the managers created
		// above.
		m_instance.enabled = true;
		CLoadSlider.Instance().CallLoadingTextureInfo();
	}
	
	//游戏退出时执行的清理操作
	void OnApplicationQuit()
	{
		// m_mgrNet is null if the game quits before StartGame has run.
		if(m_mgrNet != null)
		{
			m_mgrNet.Release();
		}
	}

    void SetResolution()
    {
        int width = Screen.currentResolution.width;
        int height = Screen.currentResolution.height;
        // For example, a width of 1920 becomes 1921 and a width of 1921 becomes 1920; the height
        // is kept.
        width = width % 2 == 0 ? width + 1 : width - 1; //after callback from android activity resume, width must mod 2 != 0.
        Screen.SetResolution(width, height, true);
    }
	
	void Update()
	{
		// The managers run in a fixed order each frame: network, then avatars, then player
		// movement.
		m_mgrNet.OnUpdate();
		m_mgrAvatar.OnUpdate();
		m_mgrPlayerMove.OnUpdate();

		//Android BackKey
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			SDKCallback.getInstance().OnBackPressed();
		}
	}
	
	void LateUpdate() 
	{
		// Camera placement runs last, after the Lua and avatar late updates.
		m_mgrLua.OnUpdate();//一些全局Lua的调用
		m_mgrAvatar.OnLateUpdate();
		m_cameraCtrl.OnLateUpdate();
	}

}

/*
 * Hosts the SLua runtime on the main camera's GameObject and passes C# events into Lua functions.
 * InitLua disposes any earlier main state, creates a LuaSvr, and registers LuaLoader to turn
 * script names into bytes. When init completes, it starts the entry script given by the caller,
 * and progress is shown as text on the login screen. Events reach Lua's global HandleEvent in one
 * of two ways: at once through CallLuaFuncEvent, or queued by CallLuaFunc and drained by OnUpdate.
 * Every call is skipped with a warning until InitComplete has set m_luaState.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;

/// <summary>
/// Holds one queued event ID and its payload; instances are recycled between the pending list and
/// the free list.
/// </summary>
class UILuaCall
{
    public string strEventID;
    public System.Object oParams;
}

[CustomLuaClass]
public class CLuaManager : MonoBehaviour
{
    [DoNotToLua]
    public static CLuaManager m_instance = null;
    [DoNotToLua]
    public LuaState m_luaState = null;
    private LuaSvr m_luaSvr = null;

    /// <summary>
    /// Remembers the entry script so that ReInitLua restarts the same one.
    /// </summary>
    private string m_strLua = string.Empty;

    // 服务器消息
    private List<UILuaCall> m_lstUILuaCall = new List<UILuaCall>();
    /// <summary>
    /// Spare UILuaCall objects kept for reuse by CallLuaFunc, so queuing an event does not always
    /// allocate.
    /// </summary>
    private List<UILuaCall> m_lstUILuaCallFree = new List<UILuaCall>();

    int m_tmpLen;
    UILuaCall m_tmpCall;

    /// <summary>
    /// Holds the last function looked up by CallFunction or CallFunctionOne and is overwritten on
    /// every call.
    /// </summary>
    LuaFunction m_luaFun = null;

	string EventStr = "HandleEvent";

    /// <summary>
    /// Attaches the component to the main camera on the first call; later calls return the same
    /// component.
    /// </summary>
    public static CLuaManager getInstance()
    {
        if (m_instance == null)
        {
            GameObject go = CCameraControl.GetInstance().mainCamera.gameObject;
            m_instance = go.AddComponent<CLuaManager>();
        }

        return m_instance;
    }
    void OnDestroy()
    {
        Debug.Log("CLuaManager was destroyed!");
    }

    /// <summary>
    ///   屏蔽掉  selectitem 里的delete 
    ///   是因为这个脚本加载收 伴随着 loadlevel       
    ///   知道调用LuaSvr.mainState.Dipose() 内存池才被释放掉 
    /// </summary>
    public void ReInitLua()
    {
        StartCoroutine(ResetLua(m_strLua));
    }
    /// <summary>
    /// Marks the camera, UI root and light to survive scene loads, then waits for the end of the
    /// frame before rebuilding the Lua state.
    /// </summary>
    IEnumerator ResetLua(string luaFile)
    {
        CCameraControl ccamera = CCameraControl.GetInstance();

        GameObject.DontDestroyOnLoad(ccamera.mainCamera.gameObject);
        GameObject.DontDestroyOnLoad(ccamera.uiRoot);
        GameObject.DontDestroyOnLoad(ccamera.mLight);

        yield return new WaitForEndOfFrame();

        InitLua(luaFile);
    }

    [DoNotToLua]
    public void InitLua(string _luaFile)
    {
        // The old main state is disposed only when a server was created earlier, so the first call
        // skips this step.
        if (m_luaSvr != null)
        {
            LuaSvr.mainState.Dispose();
        }

        m_strLua = _luaFile;

        m_luaSvr = new LuaSvr();
        LuaSvr.mainState.loaderDelegate += LuaLoader;

        // Init runs with callbacks: InitProgress receives a percentage, and InitComplete starts
        // the entry script.
        m_luaSvr.init(InitProgress, InitComplete, LuaSvrFlag.LSF_EXTLIB);
    }

    void InitProgress(int p)
    {
        // At p = 40 the text reads "加載中...40%".
        CLoginManager.getInstance().SetTransTxt("加載中..." + p + "%");
    }

    void InitComplete()
    {
        // m_luaState is set only here, so every call made before init completes is dropped with a
        // warning.
        m_luaState = LuaSvr.mainState;
        m_luaSvr.start(m_strLua);
    }

    // 收到服务器发来的数据
    [DoNotToLua]
    public void CallLuaFuncEvent(string strEventID, object oParams)
    {
        CallFunction(EventStr, new object[] { strEventID, oParams });
    }

    [DoNotToLua]
    public void CallLuaFunc(string strEventID, object oParams)
    {
        // Takes the last free item, which is a cheap removal from the end of the list, or
        // allocates a new one when the list is empty.
        if (m_lstUILuaCallFree.Count > 0)
        {
            m_tmpLen = m_lstUILuaCallFree.Count - 1;
            m_tmpCall = m_lstUILuaCallFree[m_tmpLen];
            m_lstUILuaCallFree.RemoveAt(m_tmpLen);
        }
        else
            m_tmpCall = new UILuaCall();

        m_tmpCall.strEventID = strEventID;
        m_tmpCall.oParams = oParams;
        m_lstUILuaCall.Add(m_tmpCall);
    }

    [DoNotToLua]
    public void OnUpdate()
    {
        // OnUpdate is not Unity's Update message, so queued calls wait until some caller invokes
        // it. Calls are dispatched in the order they were queued, and each item moves to the free
        // list after its call.
        while (m_lstUILuaCall.Count > 0)
        {
            UILuaCall call = m_lstUILuaCall[0];

            CallFunction(EventStr, new object[] { call.strEventID, call.oParams });
            m_lstUILuaCall.RemoveAt(0);

            m_lstUILuaCallFree.Add(call);
        }
    }
    [DoNotToLua]
    public void CallFunction(string strFunction, params object[] oParams)
    {
        if (m_luaState == null)
        {
            UnityEngine.Debug.LogWarning("m_luastate is null, callfunction returned;");
            return;
        }

        m_luaFun = m_luaState.getFunction(strFunction);
        if (m_luaFun != null)
        {
            // An explicit null passed for the params array calls the function with no arguments.
            if (oParams == null)
                m_luaFun.call();
            else
                m_luaFun.call(oParams);
        }
        else
        {
            UnityEngine.Debug.LogError("Can not find the lua function :" + strFunction);
        }
    }
    [DoNotToLua]
    public void CallFunctionOne(string strFunction, float x, float y, float z)
    {
        if (m_luaState == null)
        {
            UnityEngine.Debug.LogWarning("m_luastate is null, callfunction returned;");
            return;
        }

        m_luaFun = m_luaState.getFunction(strFunction);
        if (m_luaFun != null)
        {
            m_luaFun.call(x, y, z);
        }
        else
        {
            UnityEngine.Debug.LogError("Can not find the lua function :" + strFunction);
        }
    }
    [DoNotToLua]
	public byte[] LuaLoader(string fn)
    {
        // A name such as "ui.login" becomes "ui/login". A file on disk at the GlobalPath location
        // is read first; otherwise the Resources asset "LuaScript/ui/login" is used. The result is
        // null when neither exists.
        string strFilePath = fn.Replace(".", "/");
        string fileName = GlobalPath.GetPathByName(strFilePath, GlobalPath.ASSET_TYPE.LUA, false, false);
        byte[] retStream = null;
        // 后门功能
        //读入磁盘优先
        if (System.IO.File.Exists(fileName))
        {
            retStream = System.IO.File.ReadAllBytes(fileName);
        }else
        {
            TextAsset text = Resources.Load<TextAsset>("LuaScript/" + strFilePath);
            if (text != null)
                retStream = text.bytes;
        }
        return retStream;
    }

    /// <summary>
    /// 主要用于Lua逻辑中获取cs的变量
    /// 现阶段暂时只供 CUpload获取'server_list.dat'
    /// </summary>
    /// <param name="strFunction"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    [DoNotToLua]
    public object CallFunctionByName(string strFunction, object name)
    {
        if (m_luaState == null)
        {
            UnityEngine.Debug.LogWarning("m_luastate is null, callfunction returned;");
            return null;
        }

        LuaFunction luaFun = m_luaState.getFunction(strFunction);
        if (luaFun != null)
        {
            // Returns whatever the Lua function returns. It returns null when the state or the
            // function is missing.
            return luaFun.call(name);
        }
        else
        {
            UnityEngine.Debug.LogError("Can not find the lua function :" + strFunction);
        }
        return null;
    }
}

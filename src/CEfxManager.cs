/*
 * Pools, limits and schedules particle effect controllers on the main camera. getEffect reuses a
 * pooled instance of an asset name or loads a new one, and the caller then hands it to Play. Play
 * starts the effect at once, queues it for a delayed start that Update runs, or recycles it
 * straight away when the show limit is reached. Recycle, called directly or deferred through
 * AddWaitRecycle, undoes the use bookkeeping and parks the controller under a persistent pool
 * transform. Non-forced effects share two counters: m_curShowCount against m_MaxCount overall, and
 * m_singleCount per asset against m_SMaxCount.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using SLua;


[CustomLuaClass]
public class CEfxManager : MonoBehaviour
{
	public int m_layerInt;
	public bool efxOff = false;
	/// <summary>
	/// Overall cap on non-forced effects shown at once, checked in both getEffect and Play.
	/// </summary>
	private int m_MaxCount = 10;
	/// <summary>
	/// Per-asset cap: once three non-forced controllers of one name are out, a fourth request gets
	/// null until one is recycled.
	/// </summary>
	private int m_SMaxCount = 3;
	private static CEfxManager m_instance = null;
	private Dictionary<string,List<CEController>> m_unUseList; //池子的特效
	private Dictionary<string,int> m_singleCount; //单个资源剩余的数量	
	private Dictionary<string,CEController> m_useKeyDic; //使用中,通过key来索引控制器
	private List<CEController> m_useList; //使用中的特效
	private List<CEController> m_waitRecycleList; //需要回收的列表
	private List<CEController> m_lstOrder; //等待播放的order	
	private CEController m_tmpFx;	
	private Transform m_poolTF;
	private CEOrder m_efxOrder;
	private int m_curShowCount = 0; //特效展示计数器
	private int m_tmpCount;

	public static CEfxManager getInstance()
	{
		// Returns null and builds nothing while there is no main camera, because the manager is
		// attached to that camera's game object.
		if(m_instance == null && CCameraControl.GetInstance().mainCamera != null)
		{
			GameObject fxObj = CCameraControl.GetInstance().mainCamera.gameObject;
			m_instance = fxObj.AddComponent<CEfxManager>();
			m_instance.Init();
		}
		return m_instance;
	}

	private void Init()
	{
		m_unUseList = new Dictionary<string, List<CEController>>();
        m_singleCount = new Dictionary<string, int>();
        m_useKeyDic = new Dictionary<string, CEController>();
		m_useList = new List<CEController>();
		m_lstOrder = new List<CEController>();
		m_waitRecycleList = new List<CEController>();
		m_layerInt = LayerMask.NameToLayer("Effect");
		InitPoolTF();
	}

	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}

	/// <summary>
	/// Only controllers that went through Play with a non-null Key are found here; Recycle and
	/// DeletePool remove the entry.
	/// </summary>
	public CEController getEfxByKey(string pKey)
	{
		if (m_useKeyDic.ContainsKey(pKey))
		{
			return m_useKeyDic[pKey];
		}
        return null;
	}

	[DoNotToLua]
    public CEController loadEffect( string pStrName )
    {
        if (!CAssetDepend.IsExist(pStrName))
            return null;

        CPoolManager pm = CPoolManager.GetInstance();
		CResourceManager rm = CResourceManager.GetInstance();

        GameObject go = null;
        if (pm.CheckObjectFromObjectPool(pStrName))
        {           
			go = rm.LoadSync(pStrName, true, true, true, null) as GameObject;
        }
        else
        {
            // The asset is not pooled yet, so each dependency bundle not already held is loaded
            // synchronously and cached before the asset itself, walking the list from its end.
            ArrayList depends = CAssetDepend.GetValue(pStrName);
            int count = depends.Count;
            while (--count >= 0)
            {
                string depend = (string)depends[count];
                if (pm.HasBundle(depend)) continue;
                AssetBundle ab = rm.LoadSync(depend, false, false, false, "texture") as AssetBundle;
                if (ab) pm.CacheBundle(depend, ab, false);
            }
            go = rm.LoadSync(pStrName, true, true, true, null) as GameObject;
        }

        return go ? go.GetComponent<CEController>() : null;
    }

	[DoNotToLua]
	public void preLoadEfx(string pStrName , int count)
	{
		InitPoolTF();
		// The first instance is pooled and its bundle object is cached as don't-destroy. Then
		// count minus one more are pooled, so count 3 gives three pooled instances.
		CEController efx = loadEffect(pStrName);
		if (efx)
        {
            Recycle(efx);
            Object obj = CPoolManager.GetInstance().GetBundleObj(pStrName);
            CPoolManager.GetInstance().CacheDontDestroyObj(pStrName, obj);            
            while (--count > 0) Recycle(loadEffect(pStrName));
        }	
	}


	public CEController getEffect(string pStrName, Transform pParent, bool pForce)
	{
		// Forced requests skip both caps and never touch m_singleCount.
		if (!pForce)
        {
			if (m_curShowCount >= m_MaxCount)
       	 	{
            	return null;
        	}
			if (!m_singleCount.ContainsKey(pStrName))
			{
				m_singleCount.Add(pStrName, 0);
			}
			else if (m_singleCount[pStrName] >= m_SMaxCount)
			{
				return null;
			}
		}

       
        CEController _reFx = null;
        if (m_unUseList.ContainsKey(pStrName))
        {
            List<CEController> _list = m_unUseList[pStrName];
            int count = _list.Count;
            // Scans from the end and takes the last non-null entry; null entries before it stay in
            // the list.
            while (--count >= 0)
            {
                if (_list[count] != null)
                {
                    _reFx = _list[count];
                    _list.RemoveAt(count);
                    if (!pForce) m_singleCount[pStrName]++;
                    break;
                }
            }
        }

        // A non-forced request adds one to m_singleCount for the name whether the controller came
        // from the pool or from a new load, and Recycle takes it back.
        if (_reFx == null)
        {
			if (!pForce)
			{
				m_singleCount[pStrName]++;
			}
            _reFx = loadEffect(pStrName);
        }

        if (_reFx)
        {
            _reFx.EfxOrder.name = pStrName;
			_reFx.EfxOrder.parent = pParent; 		
			_reFx.EfxOrder.isForce = pForce;
		}
		return _reFx;
	}

	[DoNotToLua]
	public void Recycle(CEController pcfxc)
	{	
		//管理数据缓存
		if (!m_unUseList.ContainsKey(pcfxc.name))
		{
			m_unUseList[pcfxc.name] = new List<CEController>();
		}	
		HandleUseKeyDic(pcfxc, false);
		if (m_useList.Contains(pcfxc))
		{
			m_useList.Remove(pcfxc);
		}
		m_lstOrder.Remove(pcfxc);
		// isSkill is set only by Play for a non-forced effect that took a slot, so only those
		// return a slot here.
		if (pcfxc.EfxOrder.isSkill)
		{
			m_curShowCount--;
		}
		m_unUseList[pcfxc.name].Add(pcfxc);
		if (!pcfxc.EfxOrder.isForce && m_singleCount.ContainsKey(pcfxc.name))
		{
			m_singleCount[pcfxc.name]--;
		}

		//添加回池中
		pcfxc.Trans.parent = m_poolTF;
		pcfxc.isRecycle = true;
		pcfxc.Stop();
		pcfxc.EfxOrder.reset();
		pcfxc.Trans.localPosition = Vector3.zero;
	}

	[DoNotToLua]
	public void AddWaitRecycle(CEController pcfxc)
	{
		// The recycle is deferred to the next Update. The component is switched back on because
		// Update disables it when its queues are empty.
		m_waitRecycleList.Add(pcfxc);
		if (m_instance && !enabled)
		{
			enabled = true;
		}
	}


	[DoNotToLua]
	public void DeletePool(CEController pcfxc)
    {       	   
        // Only drops use tracking: the controller is not pooled and neither counter changes.
        if (pcfxc != null)
        {
			HandleUseKeyDic(pcfxc, false);
			if (m_useList.Contains(pcfxc))
			{
				m_useList.Remove(pcfxc);
			}
        }
    }

	public void Play(CEController pcfxc)
	{		
		// The controller is tracked as in use before the cap check, so one rejected here still
		// goes through Recycle into the pool.
		m_useList.Add(pcfxc);
		HandleUseKeyDic(pcfxc, true);
		CEOrder _order = pcfxc.EfxOrder;
		if (!_order.isForce)
		{
			if (m_curShowCount >= m_MaxCount)
			{
				Recycle(pcfxc);
				return;
			}
			m_curShowCount++;
			_order.isSkill = true;
		}
		// A delay of 0 starts the effect now; any other delay waits in m_lstOrder for Update.
		if (_order.delay == 0)
		{					
			if (_order.duration > 0)
			{						
				pcfxc.duration = _order.duration;
			}
			pcfxc.Play();						
			return;
		}
		m_lstOrder.Add(pcfxc);
		if (!enabled)
		{
			enabled = true;
		}		
	}


	public void freeEfxBuffer()
	{
        foreach (KeyValuePair<string, List<CEController> > list in m_unUseList)
        {
            DestroyEffect( list.Value, 0);
        }
		m_curShowCount = 0;
        m_singleCount.Clear();
	}

	public void clearAllEfxBuff()
	{
		// Walks backwards because Recycle removes each entry from m_useList.
		for (int i=m_useList.Count-1; i>=0; i--)
		{
			if (m_useList[i] != null)
			{
				Recycle(m_useList[i]);
			}
		}
		m_useList.Clear();
		m_useKeyDic.Clear();
		freeEfxBuffer();
		m_unUseList.Clear();
	}


	private void HandleUseKeyDic(CEController pcfxc, bool isAdd)
	{
		// Controllers without a Key are not indexed. When adding, an existing entry for the same
		// key is kept.
		if (pcfxc.Key != null)
		{
			if (isAdd && !m_useKeyDic.ContainsKey(pcfxc.Key))
			{
				m_useKeyDic.Add(pcfxc.Key, pcfxc);
			}
			else if (!isAdd && m_useKeyDic.ContainsKey(pcfxc.Key))
			{
				m_useKeyDic.Remove(pcfxc.Key);
			}
		}
	}

    private void DestroyEffect( List<CEController> pList, int pIndex)
    {
        if (pIndex < 0)pIndex = 0;
		CEController fx;
        for (int i = pIndex; i < pList.Count; i++)
        {
            fx = pList[i];
			if (fx && !fx.dontRecycle)
            {
                // Stepping i back after RemoveAt keeps the next element from being skipped.
                pList.RemoveAt(i);
                i--;	
                if (fx.Trans) {
                    Destroy(fx.Trans.gameObject);
                } else {
                    Destroy(fx.transform.gameObject);
                }
            }
        }
    }

	private void InitPoolTF()
	{
		if (m_poolTF == null)
		{
			GameObject tmpObj = new GameObject("PoolEffect");
			DontDestroyOnLoad(tmpObj);
			m_poolTF = tmpObj.transform;
		}
	}



	private void Update()
	{
		// With nothing queued the component disables itself until Play or AddWaitRecycle wakes it.
		if (m_lstOrder.Count == 0 && m_waitRecycleList.Count == 0)
		{
			enabled = false;
			return;
		}
		//播放管理
		m_tmpCount = m_lstOrder.Count;
		if (m_tmpCount > 0)
		{
			for (int i=0; i<m_tmpCount; i++)
			{
				m_tmpFx = m_lstOrder[i];
				m_efxOrder = m_tmpFx.EfxOrder;
				// Delay builds up from frame times: a delay of 0.5 at 30 frames per second starts
				// the effect after about 15 frames.
				m_efxOrder.buf_delay += Time.deltaTime;
				if (m_efxOrder.buf_delay >= m_efxOrder.delay && m_tmpFx)
				{				
					if (m_efxOrder.duration > 0)
					{						
						m_tmpFx.duration = m_efxOrder.duration;
					}
							
					m_tmpFx.Play();
					m_efxOrder.callback = null;
					m_efxOrder.name = null;			
					// Stepping both i and the count back after Remove keeps the next queued effect
					// from being skipped.
					m_lstOrder.Remove(m_tmpFx);
					i--;
					m_tmpCount--;
				}	
			}
		}
		//回收管理
		m_tmpCount = m_waitRecycleList.Count;
		for (int i=0; i<m_tmpCount; i++)
		{
			if (m_waitRecycleList[i])
			{
				Recycle(m_waitRecycleList[i]);
			}
		}
		m_waitRecycleList.Clear();
	}

}

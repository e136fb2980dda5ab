/*
 * On each frame where device input begins, casts a ray from the main camera through the input
 * position, up to rayDistance units. On a hit it raises EventCall_RayHit with the RaycastHit boxed
 * as its argument.
 */
using UnityEngine;

public delegate void EVENT_ELEMENT(object obj = null);
public delegate void EVENT_VOID();

public class CRayCastManager : MonoBehaviour
{
	public event EVENT_ELEMENT EventCall_RayHit;

	public float rayDistance = 100f;

	RaycastHit m_hit;

	static CRayCastManager m_instance;
	public static CRayCastManager getInstance()
	{
		if(m_instance == null)
		{			
			GameObject nullGameObj = new GameObject("CRayCastManager");
			m_instance = nullGameObj.AddComponent<CRayCastManager>();
		}
		return m_instance;
	}

	public static void RemoveInstance()
	{
		m_instance = null;
	}
		     
	void Update()
	{	
		if(CInputMotion.DeviceInputDown(InputState.Began))
		{
			if (Physics.Raycast(CCameraControl.GetInstance().mainCamera.ScreenPointToRay(CInputMotion.DevicePosition), out m_hit, rayDistance))
			{
				if(EventCall_RayHit != null)
				{
					EventCall_RayHit.Invoke(m_hit);
				}
			}
		}
	}
}

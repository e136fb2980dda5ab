/*
 * Runs a countdown in milliseconds. Update adds deltaTime * 1000 to time, drains the slider from 1
 * to 0 and shows the whole seconds left. On expiry, it hides the label, slider and sprite,
 * disables itself, zeroes the timers and, if sendEvent is set, calls the Lua handler eventID with
 * parame. Reset restarts from zero using the current cdTime.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CDManager : MonoBehaviour {

	public UILabel lblNum = null;

	public GameObject sliderGameObject = null;

    public string eventID = "FIGHT_CD_OVER";
    public bool sendEvent;

	public bool isShowNum;

	public float time = 0.0f;

	public float cdTime = 0f;

    public object parame = null;

    public float leftTime = 0f;

    public Transform m_transform;

    public bool isSlider;

	private UISlider uiSlider = null;
	private UISprite uiSprite = null;

	private int lastTime = 0;

	void Awake () {
        m_transform = transform;
    }

	// Use this for initialization
	void Start () {
		// sliderGameObject must carry both UISlider and UISprite. The component then stays
		// disabled until Reset or StopOrPlay(true).
		uiSlider = sliderGameObject.GetComponent<UISlider>();
		uiSprite = sliderGameObject.GetComponent<UISprite>();
        enabled = false;
	}

	// Update is called once per frame
	void Update () {
		time += Time.deltaTime * 1000;
        leftTime = cdTime - time;
		if(time >= cdTime)
		{
            StopOrPlay(false);
            cdTime = 0;
            time = 0;
            leftTime = 0;
            if (sendEvent)
            {
                CLuaManager.getInstance().CallLuaFunc(eventID, parame);
            }
            return;
		}

        if (isSlider)
        {
            // For example, cdTime 3000 and time 1200 give a slider value of 0.6 and a label of 1.
            uiSlider.value = 1 - time / cdTime;
        }
        
        int count = (int)((cdTime - time) / 1000);
        if(isShowNum)
        {  
			// Writes the label only when the second count drops, or when lastTime is 0, which is
			// the case right after Reset.
			if(count < lastTime || lastTime == 0)
			{
                lblNum.text = count + "";
                lastTime = count;
            }
		}
	}

    public void StopOrPlay(bool pBool)
    {
        enabled = pBool;
        lblNum.enabled = pBool;
        uiSlider.enabled = pBool;
        uiSprite.enabled = pBool;
    }

	public void Reset()
	{
		time = 0;
        leftTime = 0;
		lastTime = 0;
        StopOrPlay(true);
	}
}

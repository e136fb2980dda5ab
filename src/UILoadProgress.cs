/*
 * Stores the value from updateProgress and copies it to the first UISlider among its children
 * every frame while IsActive is true. Start finds the slider and applies any value set before it
 * ran.
 */
using UnityEngine;
using SLua;

/************************进度条************************/
[CustomLuaClassAttribute]
public class UILoadProgress : MonoBehaviour
{
	private UISlider slider;
	public bool IsActive = true;
	private float m_nowProgress;
	
	public void updateProgress(float val)
	{
		m_nowProgress = val;
	}

    void Start()
    {
        if (slider == null)
        {
            slider = gameObject.GetComponentInChildren<UISlider>();
            if (slider != null)
            {
                slider.value = m_nowProgress;
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
	{
		if(IsActive && slider != null)
			slider.value = m_nowProgress;
	}
}

/*
 * Adds press listeners to the child buttons named ui_btn1 through ui_btnN and forwards each press
 * and each release, as the button GameObject's name, through two delegates.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class UISkillButtonSystem : MonoBehaviour
{
	[DoNotToLua]
	public delegate void          sDelegate(string dc);
	public sDelegate              EventCall_SkillBtn_Press;
	public sDelegate              EventCall_SkillBtn_PressRelease;
	private GameObject            gBtn;

	void Start()
	{
		gBtn = gameObject;
	}

	public  void AddBtnEvents(int pNum = 4)
	{
		// AddBtnEvents can run before Start, so gBtn is filled here as well.
		if (gBtn == null)
		{
			gBtn = gameObject;
		}

		// The default of 4 looks up ui_btn1 to ui_btn4; missing children are skipped. Each call
		// adds another UIEventListener component.
		for (int i = 1; i <= pNum; i++)
		{
			Transform tBtn = gBtn.transform.FindChild("ui_btn" + i);

			if (tBtn != null)
			{
				UIEventListener tEventListener = tBtn.gameObject.AddComponent<UIEventListener>();
				tEventListener.onPress   = OnSkillButtonPress ;
			}
		}
	}


	void OnSkillButtonPress(GameObject pGo, bool pState)
	{
		if (pState)
		{
			if (EventCall_SkillBtn_Press != null)
			{
				EventCall_SkillBtn_Press(pGo.name);
			}
		}
		else
		{
            if (EventCall_SkillBtn_PressRelease != null)
			{
				EventCall_SkillBtn_PressRelease(pGo.name);
			}
		}
	}
}

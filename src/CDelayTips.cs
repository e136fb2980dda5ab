/*
 * Counts frame time while enabled. After three seconds it disables itself and, if
 * CHTTPManager.receiveHttp is still false, shows a tip prefab under the UI mask. The prefab
 * destroys itself when the alpha tween on its ui_tips child finishes. Re-enabling the component
 * restarts the count from zero.
 */
using UnityEngine;

public class CDelayTips : MonoBehaviour {

    private float startTime;
    GameObject m_uiGo;
    private int delayTime = 3;

    void Update()
    {
        startTime += Time.deltaTime;
        if (startTime >= delayTime)
        {
            if (!CHTTPManager.receiveHttp) CreateUI();
            // The timer is reset so a later re-enable waits the full delay again.
            startTime = 0;
            enabled = false;
        }
    }

    private void CreateUI()
    {
        string uiName = "ui_delayTips";
        m_uiGo = (GameObject)(Instantiate(Resources.Load("ui/" + uiName)));
        m_uiGo.transform.parent = CCameraControl.GetInstance().uiMask.transform;
        m_uiGo.transform.localScale = Vector3.one;
        m_uiGo.name = uiName;

        TweenAlpha component = (GetGo("ui_tips")).GetComponent<TweenAlpha>();
        // This finish callback is what removes the prefab; without it the tip would stay on
        // screen.
        component.AddOnFinished(new EventDelegate.Callback(TweenFinished));
    }

    private void TweenFinished()
    {
        Destroy(m_uiGo);
        m_uiGo = null;
    }

    private GameObject GetGo(string strGoName)
    {
        Transform trans = m_uiGo.transform.FindChild(strGoName);
        if (trans != null) return trans.gameObject;
        return null;
    }

    
}

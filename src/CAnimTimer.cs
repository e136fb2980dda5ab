/*
 * Counts down `time` seconds after Trigger. When the countdown runs out it pauses, sends the
 * optional UI event through CMonUIManager and runs the onEnd delegates. Stop sends the same
 * notifications at once. Pause and resume freeze and continue the remaining time.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 定时器
/// </summary>
[SLua.CustomLuaClass]
public class CAnimTimer : MonoBehaviour
{
    public float time = 0.0f;
    public string eventID = string.Empty;
    public string targetKey = string.Empty;
    protected bool isTrigger = false;
    protected float curLeftTime = 0.0f;
    public List<EventDelegate> onEnd = new List<EventDelegate>();
	// Use this for initialization
	void Start ()
    {	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (!isTrigger)
        {
            return;
        }
        // Time.deltaTime is scaled game time, so the countdown follows Time.timeScale: a time of 2
        // at scale 0.5 takes 4 real seconds.
        curLeftTime -= Time.deltaTime;
        if (curLeftTime <= 0.0f)
        {
            // Pausing first clears isTrigger, so later frames return early and the end fires only
            // once.
            Pause();
            if (!string.IsNullOrEmpty(eventID))
            {
                CMonUIManager.getInstance().sendEvent(eventID, gameObject,targetKey, gameObject.name);
            }
            EventDelegate.Execute(onEnd);
            return;
        }
	}

    public void Trigger()
    {
        isTrigger = true;
        // Each Trigger restarts from the full time, while resume keeps the remaining curLeftTime.
        curLeftTime = time;
    }

    public void Stop()
    {
        Pause();
        if (!string.IsNullOrEmpty(eventID))
        {
            CMonUIManager.getInstance().sendEvent(eventID, gameObject, targetKey, gameObject.name);
        }
        EventDelegate.Execute(onEnd);
    }

    public void resume()
    {
        isTrigger = true;
    }

    public void Pause()
    {
        isTrigger = false;
    }

    public bool IsRunning()
    {
        return isTrigger;
    }

    void OnDisable()
    {
        // Disabling the object sends the event and runs onEnd through Stop, whether or not the
        // timer was running.
        Stop();
    }
}

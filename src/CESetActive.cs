/*
 * Plays a timed activation effect. On play it hides every listed object, then over lifeTime
 * seconds activates each one after its deltaTime delay. At the end it stops playing and can
 * deactivate its own object. OnEffectPlay only sets isReStart, and the next OnUpdate does the hide
 * and the timer reset.
 */
using UnityEngine;

public class CESetActive : CEBase
{
    public float lifeTime = 10.0f;
    public CEActiveGO[] agoSet;
    public bool IsDisableWhileDone = false;

    protected bool isReStart = false;

    private float time_life_buf = 0.0f;

    override public void Stop()
    {
        if (null != agoSet)
        {
            for (int i = 0, iMax = agoSet.Length; i < iMax; ++i)
            {
                // Only active objects are switched off, and entries with no go are skipped.
                if (null != agoSet[i].go && agoSet[i].go.activeSelf)
                {
                    agoSet[i].go.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Reactivates this object if needed and defers the reset to OnUpdate through isReStart.
    /// </summary>
    override protected void OnEffectPlay() { if (!gameObject.activeSelf) { gameObject.SetActive(true); } isReStart = true; }

    public Vector3 getPosition() { return gameObject.transform.position; }

    void Start()
    {
        Stop();
    }

    void OnDisable()
    {
        Stop();
    }

    override protected void OnUpdate()
    {
        if (isReStart)
        {
            Stop();
            time_life_buf = 0.0f;
            IsPlay = true;
            isReStart = false;
        }

        if (IsPlay)
        {
            if (time_life_buf < lifeTime)
            {
                if (null != agoSet)
                {
                    for (int i = 0, iMax = agoSet.Length; i < iMax; ++i)
                    {
                        // The comparison is strict: an entry with deltaTime 0 appears on the
                        // second update, because time_life_buf is still 0 on the first.
                        if (time_life_buf > agoSet[i].deltaTime && null != agoSet[i].go && !agoSet[i].go.activeSelf)
                        {
                            agoSet[i].go.SetActive(true);
                        }
                    }
                }

                time_life_buf += Time.deltaTime;
            }
            else
            {
                // Activated children stay on. Only this object is disabled, and only when
                // IsDisableWhileDone is set.
                if (IsDisableWhileDone && gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
                IsPlay = false;
            }
        }
    }
}

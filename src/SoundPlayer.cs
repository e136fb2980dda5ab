/*
 * Wraps one AudioSource for CSoundsManager. It plays once or in a loop, and it skips playback when
 * music or sound is switched off. Each frame it either fades out and asks the manager to remove
 * it, or sets its volume to the starting volume times the manager's global volume.
 */
using UnityEngine;

/// <summary>
/// 声音播放器
/// </summary>
public class SoundPlayer : MonoBehaviour
{
    public enum PlayerMode { ONCE = 0, LOOP = 1 };

    public string clipName
    {
        get { return getClipName(); }
    }

    public AudioSource audioSource;
    public PlayerMode playerMode;

    public bool isPlay
    {
        get { return m_isPlay; }
    }

    public bool isPlayAwake;
    bool m_isPlay; //是否在播放中

    float oVolume;

    void Awake()
    {
        if (audioSource == null)
        {
            audioSource = gameObject.GetComponent<AudioSource>();
            if (audioSource == null)
            {
                audioSource = gameObject.AddComponent<AudioSource>();
            }
        }

        if (playerMode == PlayerMode.LOOP)
        {
            audioSource.loop = true;
        }
        else
        {
            audioSource.loop = false;
        }

        if (isPlayAwake)
        {
            audioSource.Play();
        }

        // The volume at Awake is kept as the base that the global volume scales.
        oVolume = audioSource.volume;
    }

    void Start()
    {
        this.transform.parent = CSoundsManager.mLight.transform;
    }

    //重载 获取Audio片段名字
    public string getClipName()
    {
        if (audioSource.clip == null)
        {
            return string.Empty;
        }

        return audioSource.clip.name;
    }

    public void play()
    {
        // Music is recognised by "wav_m_" in the clip name, while the sound-off check below looks
        // at the GameObject's name instead.
        if (CSoundsManager.getInstance().musicOff && clipName.IndexOf("wav_m_") >= 0)
        {//全关流押模式下背景音乐关闭
            return;
        }

        if (CSoundsManager.getInstance().soundOff && name.IndexOf("wav_m_") < 0)
        {//全关流押模式下音效关闭
            return;
        }

        if (!this.enabled)
        {
            this.enabled = true;
        }

        audioSource.Play();
        m_isPlay = true;
    }

    public void stop()
    {
        m_isPlay = false;
        audioSource.Stop();

        // Stopping enables the component again, so Update keeps running the fade and volume logic.
        if (!this.enabled)
        {
            this.enabled = true;
        }
    }

    public void setVolume(float _value)
    {
        // While the player is enabled and not fading, Update overwrites this every frame with the
        // base volume times gVolume.
        audioSource.volume = _value;
    }

    public void setMode(PlayerMode _mode)
    {
        playerMode = _mode;
        if (_mode == PlayerMode.LOOP)
        {
            audioSource.loop = true;
        }
        else
        {
            audioSource.loop = false;
        }
    }

    void Update()
    {
        //播放结束了
        if (playerMode == PlayerMode.ONCE && !audioSource.isPlaying)
        {
            // A finished one-shot disables itself, which also halts its fade until play enables it
            // again.
            m_isPlay = false;
            this.enabled = false;
        }

        if (CSoundsManager.getInstance().isWeak)
        {//卸载
            if (audioSource.volume > 0)
            {
                // The fade drops the volume by 0.03 per frame, so a volume of 0.3 reaches zero in
                // about ten frames before the sound is removed by its GameObject name.
                audioSource.volume -= 0.03f;
            }
            else
            {
                CSoundsManager.getInstance().removeSound(gameObject.name);
            }
        }
        else if (!CSoundsManager.getInstance().isWeak)
        {
            audioSource.volume = oVolume * CSoundsManager.getInstance().gVolume;
        }
    }
}

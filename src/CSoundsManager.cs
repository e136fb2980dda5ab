/*
 * Camera-attached singleton that caches one SoundPlayer per asset name. playSound plays a cached
 * player, or requests an asynchronous load; the load callback caches the player and plays it.
 * Names containing "wav_m_" are treated as background music: soundOff does not mute them, and
 * playing one records it as m_curBGMusic, which StopAllSound skips and RePlay and StopMusic act
 * on. The cache holds references only, so clear forgets players without destroying them, while
 * removeSound and release destroy their GameObjects.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;


[CustomLuaClass]
public class CSoundsManager : MonoBehaviour {
	
	public bool musicOff = false;
	public bool soundOff = false;
	private SoundPlayer m_curBGMusic = null;
	public bool isWeak = false;
    public static GameObject mLight;
	private Dictionary<string,SoundPlayer> m_dicAudio = new Dictionary<string, SoundPlayer>();
	public float gVolume = 1f;

	private static CSoundsManager m_instance = null;
	static  public CSoundsManager getInstance(){
		if(m_instance == null)
        {
            GameObject cameraObj = CCameraControl.GetInstance().mainCamera.gameObject;
            mLight = CCameraControl.GetInstance().mLight;
            m_instance = cameraObj.AddComponent<CSoundsManager>();
		}
		return m_instance;
	}

	[DoNotToLua]
	public static void RemoveInstance()
	{
		m_instance = null;
	}

	//播放声音的接口
	public void playSound(string _name)
	{
		// The literal "nil" is treated like an empty name.
		if(string.IsNullOrEmpty(_name) || _name=="nil"){
			return;
		}
		// soundOff mutes only names that lack "wav_m_".
		if(soundOff && _name.IndexOf("wav_m_")<0){
			return;
		}
		
		// A name cached with a null player returns here without a new load.
		if(m_dicAudio.ContainsKey(_name) )
		{
			SoundPlayer _sp = m_dicAudio[_name];
			if(_sp != null)
				_sp.play();

			CacheScenesAudioName(_name);
			return ;	
		}else{
            // Until the load completes, repeated calls each start another load; the callback
            // replaces any earlier entry through removeSound.
            CResourceManager.GetInstance().LoadAsyn(_name, new EVENT_ELEMENT(lAsynCallBack), CResourceManager.priority.importance, null, true);
		}
	}


	//异步加载完成后的回调函数
	void lAsynCallBack(object oInfo)
	{
		CAssetInfo _info = (CAssetInfo)oInfo;
		if(_info.data!=null)
		{
			if(m_dicAudio.ContainsKey(_info.name) )
			{	
				removeSound(_info.name);
			}
			GameObject pSoundObj = (GameObject)_info.data;
			if (pSoundObj != null)
			{
				SoundPlayer pSP = pSoundObj.GetComponent<SoundPlayer>();
                // Players without a clip are not cached, so the next playSound for that name loads
                // it again.
                if (pSP != null && pSP.audioSource.clip !=null)
				{
                    m_dicAudio.Add(_info.name, pSP);
					pSP.play();
					CacheScenesAudioName(_info.name);
				}	
			}
		}
	}

	//移除声音
	public void removeSound(string _name)
	{
		if(m_dicAudio.ContainsKey(_name))
		{
			// Destroys the player's GameObject as well as dropping the entry.
			Destroy(m_dicAudio[_name].gameObject);
			m_dicAudio.Remove(_name);
		}
	}

	//停止声音
	public void stopSound(string _name)
	{
		if(string.IsNullOrEmpty(_name) || _name=="nil"){
			return;
		}
		if(m_dicAudio.ContainsKey(_name) )
		{
			SoundPlayer _sp = m_dicAudio[_name];
			if(_sp != null)
				_sp.stop();
		}
	}

	//设置声音
	public void setSoundVolume(string _name, float _value)
	{
		if(m_dicAudio.ContainsKey(_name))
		{
			SoundPlayer _sp = m_dicAudio[_name];
			if(_sp != null)
				_sp.setVolume(_value);
		}
	}
	
	[DoNotToLua]
	public SoundPlayer getSound(string _name)
	{
		if(m_dicAudio.ContainsKey(_name))
		{
			return m_dicAudio[_name];
		}
		return null;
	}



	[DoNotToLua]
	public void  release()
	{
        // Keys are collected first because removing entries while enumerating the dictionary
        // throws. Only players whose isPlay is true are removed.
        List<string> lKeys = new List<string>();
        foreach (KeyValuePair<string, SoundPlayer> pItem in m_dicAudio)
        {            
            if (pItem.Value.isPlay==true)
            {
                lKeys.Add(pItem.Key);
            }
        }

        for (int i = 0; i < lKeys.Count; ++i)
        {
            removeSound(lKeys[i]);
        }
        lKeys.Clear();
		
	}

	public void clear()
	{
		m_dicAudio.Clear();
	}

	void Awake(){
		// AddComponent in getInstance runs Awake before assigning m_instance, so the first
		// component registers itself.
		if (m_instance == null){
			m_instance = this;
		}
	}

	//停止当前场景的所有声音
	public void StopAll(){
		foreach(string _key in m_dicAudio.Keys){
			SoundPlayer sp = m_dicAudio[_key];
			if(sp!=null){
				sp.stop();
			}
		}
	}


	public void StopAllSound(){
		foreach(string _key in m_dicAudio.Keys){
			// The background music entry is matched by its clipName against the cache key and left
			// playing.
			if(m_curBGMusic!=null && _key==m_curBGMusic.clipName){
				continue;
			}
			SoundPlayer sp = m_dicAudio[_key];
			if(sp!=null){
				sp.stop();
			}
		}
	}

	//重新播放
	public void RePlay(){
		if(m_curBGMusic!=null){
			m_curBGMusic.play();
		}
	}

	//停止播放当前背景声音
	public void StopMusic() {
		if(m_curBGMusic!=null){
			m_curBGMusic.stop();
		}
	}


	private void CacheScenesAudioName(string name){
		//获取背景音乐
		if(!string.IsNullOrEmpty(name) && name.IndexOf("wav_m_")>-1){
			m_curBGMusic = m_dicAudio[name];
		}

	}
	//设置场景弱声
	public void SetSoundWeak(bool isWeak) {
		// Sets the flag on the singleton, which may differ from this component.
		CSoundsManager.getInstance().isWeak = isWeak;
	}

	//场景切换释放资源时，清除场景中的声音game object
	public void ClearWavGameObject(){
        // mLight is captured in getInstance. Inactive children are included because of the true
        // argument.
        SoundPlayer[] sounds = mLight.transform.GetComponentsInChildren<SoundPlayer>(true);
		if(sounds==null || sounds.Length==0){
			return;
		}
		for(int k=0; k<sounds.Length; k++){
			GameObject.DestroyImmediate(sounds[k].gameObject);
		}
		
	}

    public void PlaySoundByResource(string pStrSoundName)
    {
        SoundPlayer soundPlayer=null;
        if (m_dicAudio.ContainsKey(pStrSoundName))
        {
            soundPlayer = m_dicAudio[pStrSoundName];
        }
        else
        {
            // Loads synchronously from Resources under "wav/" and caches the result, so later
            // calls reuse it. The soundOff check does not apply here.
            GameObject soundObject = GameObject.Instantiate(Resources.Load("wav/" + pStrSoundName)) as GameObject;
            soundPlayer = soundObject.GetComponent<SoundPlayer>();
            soundPlayer.name = pStrSoundName;
            m_dicAudio.Add(pStrSoundName, soundPlayer);
        }
        soundPlayer.play();
    }
}

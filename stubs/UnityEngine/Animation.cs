// Stand-in for the Unity engine (UnityEngine): legacy Animation (clips and states timed by the frame loop) and audio (plain, nothing is heard).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public partial class AnimationClip : Object
	{
		public float length { get; set; } = 1;
		public WrapMode wrapMode;
		public AnimationClip() { m_name = ""; }
	}

	[Serializable]
	public partial class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1, time, weight;
		public bool enabled;
		public int layer;
		public WrapMode wrapMode;
		public float length => clip != null ? clip.length : 0;
		public float normalizedTime { get => length > 0 ? time / length : 0; set => time = value * length; }
	}

	public partial class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public AnimationClip[] m_Animations = new AnimationClip[0];
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public List<AnimationState> m_states = new();
		public List<string> m_queue = new();

		void Awake() { foreach (var c in m_Animations.Append(clip)) if (c != null && this[c.name] == null) AddClip(c, c.name); }
		void OnEnable() { if (playAutomatically && clip != null) Play(); }

		public AnimationState this[string name] => m_states.FirstOrDefault(s => s.name == name);
		public IEnumerator GetEnumerator() => m_states.ToArray().GetEnumerator();
		public int GetClipCount() => m_states.Count;
		public AnimationClip GetClip(string name) => this[name]?.clip;
		public void AddClip(AnimationClip c, string name)
		{
			RemoveClip(name);
			m_states.Add(new AnimationState { name = name, clip = c, wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode });
		}
		public void RemoveClip(string name) => m_states.RemoveAll(s => s.name == name);

		public bool isPlaying => m_states.Any(s => s.enabled);
		public bool IsPlaying(string name) => this[name]?.enabled == true;
		public bool Play() => clip != null && Play(clip.name);
		/// <summary>
		/// The mode is ignored and the default clip plays with StopSameLayer, unlike Unity, where
		/// StopAll stops every other state.
		/// </summary>
		public bool Play(PlayMode mode) => Play();
		public bool Play(string name, PlayMode mode = PlayMode.StopSameLayer)
		{
			var s = this[name];
			if (s == null) { Debug.LogWarning("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			foreach (var o in m_states) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0; }
			if (!s.enabled) s.time = 0;
			s.enabled = true; s.weight = 1;
			return true;
		}
		/// <summary>
		/// The fadeLength is ignored and the state jumps to full weight at once, unlike Unity,
		/// which blends the weights over fadeLength seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer) => Play(name, mode);
		public AnimationState PlayQueued(string name, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
		{
			if (queue == QueueMode.PlayNow || !isPlaying) Play(name, mode);
			else if (this[name] != null) m_queue.Add(name);
			return this[name];
		}
		public void Stop() { foreach (var s in m_states) { s.enabled = false; s.time = 0; } m_queue.Clear(); }
		public void Stop(string name) { var s = this[name]; if (s != null) { s.enabled = false; s.time = 0; } }
		public void Rewind() { foreach (var s in m_states) s.time = 0; }

		void Update()
		{
			foreach (var s in m_states)
			{
				if (!s.enabled) continue;
				s.time += Time.deltaTime * s.speed;
				float len = s.length;
				var wm = s.wrapMode == WrapMode.Default ? (wrapMode == WrapMode.Default ? WrapMode.Once : wrapMode) : s.wrapMode;
				if (len <= 0 || s.time < len) continue;
				// PingPong wraps back to the start just like Loop, unlike Unity, which plays the
				// clip backwards on every other pass.
				if (wm == WrapMode.Loop || wm == WrapMode.PingPong) s.time %= len;
				else if (wm != WrapMode.ClampForever) { s.enabled = false; s.time = 0; }
			}
			if (m_queue.Count > 0 && !isPlaying) { var n = m_queue[0]; m_queue.RemoveAt(0); Play(n); }
		}
	}

	public partial class AudioClip : Object
	{
		public float length { get; set; } = 1;
		public int channels { get; set; } = 1;
		public int frequency { get; set; } = 44100;
		public AudioClip() { m_name = ""; }
	}

	public partial class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1, time;
		public bool loop, mute, playOnAwake = true;
		[NonSerialized] bool m_playing;
		public bool isPlaying => m_playing;
		void OnEnable() { if (playOnAwake && clip != null && !m_playing) Play(); }
		void OnDisable() => m_playing = false;
		public void Play() { if (clip == null) return; time = 0; m_playing = true; }
		public void Stop() { m_playing = false; time = 0; }
		public void Pause() => m_playing = false;
		public void UnPause() { if (clip != null) m_playing = true; }
		/// <summary>
		/// This does nothing in this stub, unlike Unity, which plays the clip once over the current
		/// sound; isPlaying stays as it was.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale = 1) { }
		void Update()
		{
			if (!m_playing || clip == null) return;
			time += Time.deltaTime * pitch;
			if (time >= clip.length) { if (loop) time %= Mathf.Max(clip.length, 0.0001f); else Stop(); }
		}
	}

	public partial class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1;
		public static bool pause { get; set; }
	}
}

// Stand-in for the Unity engine (UnityEngine): the frame loop the host drives (Engine), Time, Application, scenes, Debug.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static partial class Engine
	{
		internal static readonly List<GameObject> objects = new();
		internal static readonly List<Behaviour> behaviours = new();
		internal static readonly List<Object> pendingDestroys = new();
		internal static readonly List<(Object obj, float at)> timedDestroys = new();
		internal static readonly List<Coroutine> coroutines = new();
		internal static readonly List<AsyncOperation> operations = new();
		internal const int PhaseIdle = 0, PhaseUpdate = 1, PhaseEndOfFrame = 2;
		internal static int s_phase;
		static readonly Dictionary<string, Action> s_scenes = new();
		static readonly List<string> s_sceneOrder = new();
		static string s_pendingLevel;
		internal static string s_level = "";
		internal static int s_levelIndex = -1;
		public static bool HasQuit { get; private set; }
		static int s_mainThread = -1;
		internal static bool OnMainThread => s_mainThread < 0 || s_mainThread == Environment.CurrentManagedThreadId;

		public static void Step() => Step(1f / 60f);
		public static void Step(float deltaTime)
		{
			s_mainThread = Environment.CurrentManagedThreadId;
			Time.frameCount++;
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.unscaledTime += deltaTime;
			// This advances by the given step instead of by real elapsed time as in Unity, so it
			// moves exactly with unscaledTime.
			Time.realtimeSinceStartup += deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			s_phase = PhaseUpdate;
			Input.NewFrame();
			try
			{
				foreach (var t in timedDestroys.Where(t => t.at <= Time.time).ToList()) { timedDestroys.Remove(t); Object.Destroy(t.obj); }
				var list = behaviours.ToArray();
				foreach (var b in list)
					if (!b.m_started && b.isActiveAndEnabled)
					{
						b.m_started = true;
						Messages.Send(b, "Start", null, out var r);
						if (r is System.Collections.IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
					}
				// No FixedUpdate message is sent anywhere in the frame, unlike Unity, which calls
				// FixedUpdate at fixedDeltaTime intervals before Update; fixedDeltaTime is only
				// stored.
				Send(list, "Update");
				foreach (var c in coroutines.ToArray()) if (!c.done && !c.endOfFrame && c.Ready()) c.Advance();
				Send(behaviours.ToArray(), "LateUpdate");
				ParticleSystem.TickAll(Time.deltaTime);
				foreach (var op in operations.ToArray()) op.Tick();
				foreach (var cam in Camera.allCameras)
				{
					var src = RenderTexture.GetTemporary(Screen.width, Screen.height);
					foreach (var b in cam.GetComponents<MonoBehaviour>()) if (b.isActiveAndEnabled) Messages.Send(b, "OnRenderImage", src);
					RenderTexture.ReleaseTemporary(src);
				}
				// OnGUI is sent once per frame here, unlike Unity, which calls it at least twice
				// per frame: once for layout and once for each event such as repaint.
				Send(behaviours.ToArray(), "OnGUI");
				s_phase = PhaseEndOfFrame;
				foreach (var c in coroutines.ToArray()) if (!c.done && c.endOfFrame && Time.frameCount > c.frame) c.Advance();
				coroutines.RemoveAll(c => c.done);
				FlushDestroys();
				if (s_pendingLevel != null) { var l = s_pendingLevel; s_pendingLevel = null; DoLoadLevel(l); }
			}
			finally { s_phase = PhaseIdle; }
		}

		static void Send(Behaviour[] list, string message)
		{
			foreach (var b in list) if (b.isActiveAndEnabled && b.m_started) Messages.Send(b, message, null);
		}

		internal static void FlushDestroys()
		{
			while (pendingDestroys.Count > 0)
			{
				var l = pendingDestroys.ToArray();
				pendingDestroys.Clear();
				foreach (var o in l) o.DestroyNow();
			}
		}

		public static void RegisterScene(string name, Action build)
		{
			if (!s_scenes.ContainsKey(name)) s_sceneOrder.Add(name);
			s_scenes[name] = build;
		}

		internal static void LoadLevel(string name)
		{
			if (s_phase == PhaseIdle) DoLoadLevel(name); else s_pendingLevel = name;
		}

		internal static bool CanLoad(string name) => s_scenes.ContainsKey(name) || AssetBundle.FindScene(name) != null;

		internal static void DoLoadLevel(string name)
		{
			if (!CanLoad(name)) { Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings."); return; }
			foreach (var go in objects.ToArray()) if (go.transform.m_parent == null && !go.m_keep) go.DestroyNow();
			s_level = name;
			s_levelIndex = s_sceneOrder.IndexOf(name);
			Time.timeSinceLevelLoad = 0;
			if (s_scenes.TryGetValue(name, out var build)) build();
			else
			{
				var root = (GameObject)Object.Instantiate(AssetBundle.FindScene(name));
				root.name = name;
			}
			foreach (var b in behaviours.ToArray()) if (b.isActiveAndEnabled) Messages.Send(b, "OnLevelWasLoaded", s_levelIndex);
		}

		public static void Quit()
		{
			if (HasQuit) return;
			HasQuit = true;
			foreach (var b in behaviours.ToArray()) if (!b.m_destroyed) Messages.Send(b, "OnApplicationQuit", null);
			PlayerPrefs.Save();
		}

		public static void Reset()
		{
			foreach (var go in objects.ToArray()) if (go.transform.m_parent == null) { try { go.DestroyNow(); } catch (Exception e) { Debug.LogException(e); } }
			objects.Clear(); behaviours.Clear(); ParticleSystem.s_playing.Clear(); pendingDestroys.Clear(); timedDestroys.Clear(); coroutines.Clear(); operations.Clear();
			s_scenes.Clear(); s_sceneOrder.Clear(); s_pendingLevel = null; s_level = ""; s_levelIndex = -1; HasQuit = false;
			Time.Reset();
			Input.Reset();
			Resources.Reset();
			AssetBundle.Reset();
			PlayerPrefs.Reset();
			Application.Reset();
			Screen.Reset();
		}
	}

	public static partial class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		internal static void Reset() { deltaTime = unscaledDeltaTime = time = unscaledTime = realtimeSinceStartup = timeSinceLevelLoad = 0; frameCount = 0; timeScale = 1; }
	}

	public delegate void LogCallback(string condition, string stackTrace, LogType type);

	public static partial class Application
	{
		static string s_dataPath, s_persistent;
		public static string dataPath
		{
			get => s_dataPath ??= FindAssets();
			set => s_dataPath = value;
		}
		public static string persistentDataPath
		{
			get
			{
				s_persistent ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game").Replace('\\', '/');
				Directory.CreateDirectory(s_persistent);
				return s_persistent;
			}
			set => s_persistent = value;
		}
		public static string streamingAssetsPath => dataPath + "/StreamingAssets";
		static string FindAssets()
		{
			foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "Assets"))) return Path.Combine(d.FullName, "Assets").Replace('\\', '/');
			return Path.Combine(Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/');
		}

		public static RuntimePlatform platform =>
			OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
		public static bool isEditor => false;
		public static bool isPlaying => true;
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static string version { get; set; } = "1.0";
		public static string productName { get; set; } = "Game";
		/// <summary>
		/// This is settable in this stub and never changes by itself, unlike Unity, where the
		/// property is read-only and reflects the device's actual connection.
		/// </summary>
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int loadedLevel => Engine.s_levelIndex;
		public static string loadedLevelName => Engine.s_level;
		public static string lastOpenedURL { get; private set; }
		/// <summary>
		/// This only records the URL and logs it, unlike Unity, which hands the URL to the system
		/// to open.
		/// </summary>
		public static void OpenURL(string url) { lastOpenedURL = url; Debug.Log("OpenURL: " + url); }
		public static void Quit() => Engine.Quit();
		public static void LoadLevel(string name) => Engine.LoadLevel(name);
		public static AsyncOperation LoadLevelAsync(string name)
		{
			if (!Engine.CanLoad(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded."); return null; }
			return new AsyncOperation { m_level = name };
		}

		static LogCallback s_callback, s_threaded;
		public static event LogCallback logMessageReceived;
		public static void RegisterLogCallback(LogCallback handler) => s_callback = handler;
		public static void RegisterLogCallbackThreaded(LogCallback handler) => s_threaded = handler;
		internal static void Log(string msg, string stack, LogType type)
		{
			s_threaded?.Invoke(msg, stack, type);
			if (!Engine.OnMainThread) return;
			s_callback?.Invoke(msg, stack, type);
			logMessageReceived?.Invoke(msg, stack, type);
		}
		internal static void Reset() { s_callback = s_threaded = null; logMessageReceived = null; targetFrameRate = -1; runInBackground = false; lastOpenedURL = null; }
	}

	public partial class AsyncOperation : YieldInstruction
	{
		internal string m_level;
		int m_frames;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
		internal AsyncOperation(bool done = false) { isDone = done; progress = done ? 1 : 0; if (!done) Engine.operations.Add(this); }
		internal virtual void Tick()
		{
			// The operation always completes after two ticks whatever it loads, unlike Unity,
			// where the timing depends on the actual load.
			if (++m_frames < 2) { progress = 0.5f; return; }
			if (m_level != null)
			{
				if (!allowSceneActivation) { progress = 0.9f; return; }
				Engine.LoadLevel(m_level);
			}
			Finish();
		}
		internal virtual void Finish() { progress = 1; isDone = true; Engine.operations.Remove(this); }
	}

	public static partial class Debug
	{
		public static bool isDebugBuild => true;
		static readonly object s_lock = new();
		[ThreadStatic] static bool s_inLog;
		static void Write(LogType type, object message)
		{
			string msg = message?.ToString() ?? "Null";
			lock (s_lock)
			{
				if (type == LogType.Log) Console.Out.WriteLine(msg);
				else Console.Error.WriteLine(type + ": " + msg);
			}
			if (s_inLog) return;
			s_inLog = true;
			try { Application.Log(msg, type == LogType.Log ? "" : Environment.StackTrace, type); }
			finally { s_inLog = false; }
		}
		public static void Log(object message) => Write(LogType.Log, message);
		public static void Log(object message, Object context) => Write(LogType.Log, message);
		public static void LogWarning(object message) => Write(LogType.Warning, message);
		public static void LogWarning(object message, Object context) => Write(LogType.Warning, message);
		public static void LogError(object message) => Write(LogType.Error, message);
		public static void LogError(object message, Object context) => Write(LogType.Error, message);
		public static void LogException(Exception e) => Write(LogType.Exception, e);
		public static void LogException(Exception e, Object context) => Write(LogType.Exception, e);
		public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0, bool depthTest = true) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public partial struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
		public bool isLoaded => true;
	}

	public enum LoadSceneMode { Single, Additive }

	public static partial class SceneManager
	{
		public static void LoadScene(string name) => Engine.LoadLevel(name);
		/// <summary>
		/// The mode is ignored, so Additive loads like Single and destroys every root object not
		/// kept, unlike Unity, which keeps the current scene for Additive.
		/// </summary>
		public static void LoadScene(string name, LoadSceneMode mode) => Engine.LoadLevel(name);
		public static AsyncOperation LoadSceneAsync(string name) => Application.LoadLevelAsync(name);
		public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName, buildIndex = Application.loadedLevel };
	}
}

// Stand-in for the Unity engine (UnityEngine): Input fed by the host or a test (SetKey, SetTouches, ...), Screen, device info.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public partial struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
		public Touch(int fingerId, Vector2 position, TouchPhase phase, Vector2 deltaPosition = default)
		{
			this.fingerId = fingerId; this.position = position; this.phase = phase; this.deltaPosition = deltaPosition; deltaTime = 0; tapCount = 1;
		}
	}

	public static partial class Input
	{
		static readonly HashSet<KeyCode> s_held = new();
		static readonly Dictionary<KeyCode, int> s_down = new(), s_up = new();
		static readonly Dictionary<string, float> s_axes = new();
		static Touch[] s_touches = new Touch[0];
		static Vector3 s_mouse, s_lastMouse, s_mouseDelta;

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed == s_held.Contains(key)) return;
			if (pressed) { s_held.Add(key); s_down[key] = Time.frameCount + 1; }
			else { s_held.Remove(key); s_up[key] = Time.frameCount + 1; }
		}
		public static void SetMouseButton(int button, bool pressed) => SetKey(KeyCode.Mouse0 + button, pressed);
		public static void SetMousePosition(Vector3 p) => s_mouse = p;
		public static void SetTouches(params Touch[] touches) => s_touches = touches ?? new Touch[0];
		public static void SetAxis(string axis, float value) => s_axes[axis] = value;
		internal static void NewFrame() { s_mouseDelta = s_mouse - s_lastMouse; s_lastMouse = s_mouse; }
		internal static void Reset() { s_held.Clear(); s_down.Clear(); s_up.Clear(); s_axes.Clear(); s_touches = new Touch[0]; s_mouse = s_lastMouse = s_mouseDelta = Vector3.zero; }

		public static bool GetKey(KeyCode key) => s_held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => s_down.TryGetValue(key, out var f) && f == Time.frameCount;
		public static bool GetKeyUp(KeyCode key) => s_up.TryGetValue(key, out var f) && f == Time.frameCount;
		public static bool GetMouseButton(int b) => GetKey(KeyCode.Mouse0 + b);
		public static bool GetMouseButtonDown(int b) => GetKeyDown(KeyCode.Mouse0 + b);
		public static bool GetMouseButtonUp(int b) => GetKeyUp(KeyCode.Mouse0 + b);
		public static bool anyKey => s_held.Count > 0;
		public static Vector3 mousePosition => s_mouse;
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool simulateMouseWithTouches { get; set; } = true;
		public static Touch[] touches => (Touch[])s_touches.Clone();
		public static int touchCount => s_touches.Length;
		public static Touch GetTouch(int i) => s_touches[i];

		public static float GetAxisRaw(string axis) => GetAxis(axis);
		public static float GetAxis(string axis)
		{
			if (s_axes.TryGetValue(axis, out var v)) return v;
			switch (axis)
			{
				case "Mouse X": return s_mouseDelta.x * 0.1f;
				case "Mouse Y": return s_mouseDelta.y * 0.1f;
				case "Horizontal": return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1 : 0);
				case "Vertical": return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1 : 0);
			}
			return 0;
		}
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadEnter = 271,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
	}

	public partial struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
		public int refreshRate { get; set; }
		public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public static partial class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static bool fullScreen { get; set; }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		/// <summary>
		/// Always 1280 x 720 at 60 Hz in this stub, even after SetResolution, whereas Unity reports
		/// the display's actual mode.
		/// </summary>
		public static Resolution currentResolution => new() { width = 1280, height = 720, refreshRate = 60 };
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		internal static void Reset() { width = 1280; height = 720; sleepTimeout = SleepTimeout.SystemSetting; }
	}


	public static partial class SystemInfo
	{
		public static string deviceModel => Environment.MachineName;
		public static string deviceName => Environment.MachineName;
		public static string deviceUniqueIdentifier => Environment.MachineName + "-" + Environment.UserName;
		public static string operatingSystem => Environment.OSVersion.ToString();
		public static bool supportsImageEffects => true;
	}
}

// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI (draws nothing), Gizmos (keeps the lines drawn), attributes, enums, fonts, Android Java hosts (device only).
using System;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }
	[Flags] public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSave = 52, HideAndDontSave = 61 }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	/// <summary>
	/// The limits are dropped here; Unity's RangeAttribute keeps them in its min and max fields.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName, int order = 0) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type a, Type b = null, Type c = null) { m_Type0 = a; m_Type1 = b; m_Type2 = c; }
	}

	public static partial class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static int depth { get; set; }
		public static void Label(Rect r, string text) { }
		public static void Box(Rect r, string text) { }
		// True in the frame of a mouse press inside r (GUI y counts from the top of the screen).
		public static bool Button(Rect r, string text) => Input.GetMouseButtonDown(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		/// <summary>
		/// The text comes back unchanged, so typed input never reaches the caller; Unity's
		/// TextField returns the edited string.
		/// </summary>
		public static string TextField(Rect r, string text) => text;
		public static string TextArea(Rect r, string text) => text;
		public static Vector2 BeginScrollView(Rect r, Vector2 scroll, Rect view) => scroll;
		public static void EndScrollView() { }
	}

	public static partial class Gizmos
	{
		// What a scene view would show: each line drawn (world space) with its colour.
		public static readonly System.Collections.Generic.List<(Vector3 from, Vector3 to, Color color)> lines = new();
		public static Color color { get; set; } = Color.white;
		public static void DrawLine(Vector3 from, Vector3 to) => lines.Add((from, to, color));
		/// <summary>
		/// Unlike DrawLine, this and the two wire shapes below add nothing to lines, while Unity
		/// draws them in the scene view.
		/// </summary>
		public static void DrawRay(Vector3 from, Vector3 dir) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public partial struct CharacterInfo
	{
		public int index, size;
		public Rect uv, vert;
		public float width;
	}

	public partial class Font : Object
	{
		public Material material;
		public bool dynamic = true;
		public Font() { }
		public Font(string name) { m_name = name; }
	}

	public partial class AndroidJavaObject : IDisposable
	{
		protected static Exception NoJava() => new PlatformNotSupportedException("AndroidJavaObject needs an Android player.");
		public AndroidJavaObject(string className, params object[] args) => throw NoJava();
		protected AndroidJavaObject() { }
		public void Call(string method, params object[] args) => throw NoJava();
		public T Call<T>(string method, params object[] args) => throw NoJava();
		public T CallStatic<T>(string method, params object[] args) => throw NoJava();
		public T GetStatic<T>(string field) => throw NoJava();
		public void Dispose() { }
	}

	public partial class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) => throw NoJava();
	}
}

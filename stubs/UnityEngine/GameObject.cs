// Stand-in for the Unity engine (UnityEngine): GameObject, Component, Behaviour, MonoBehaviour and messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed partial class GameObject : Object
	{
		internal static int s_building;
		internal readonly List<Component> m_comps = new();
		internal bool m_activeSelf = true, m_inScene, m_keep;
		public int layer;
		/// <summary>
		/// Any string can be assigned, unlike Unity, whose tag setter rejects a tag that is not
		/// defined in the tag manager.
		/// </summary>
		public string tag = "Untagged";
		public bool isStatic;
		readonly Transform m_transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] components)
		{
			m_name = name ?? "";
			m_transform = new Transform { m_gameObject = this };
			m_comps.Add(m_transform);
			if (s_building == 0) { m_inScene = true; Engine.objects.Add(this); }
			foreach (var t in components) AddComponent(t);
		}

		public Transform transform => m_transform;
		public GameObject gameObject => this;
		public bool activeSelf => m_activeSelf;
		public bool activeInHierarchy => m_activeSelf && (m_transform.m_parent == null || m_transform.m_parent.m_gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			bool was = activeInHierarchy;
			m_activeSelf = value;
			if (m_inScene && was != activeInHierarchy) transform.ActiveChanged(!was);
		}
		/// <summary>
		/// This compares plain strings, so an undefined tag simply gives false, unlike Unity, which
		/// logs an error for a tag that is not defined.
		/// </summary>
		public bool CompareTag(string t) => tag == t;

		internal void AddToScene()
		{
			foreach (var t in transform.Walk()) { t.m_gameObject.m_inScene = true; Engine.objects.Add(t.m_gameObject); }
			if (activeInHierarchy) transform.ActiveChanged(true);
		}
		internal void Activate(bool on)
		{
			foreach (var c in m_comps.ToArray()) if (c.m_gameObject == this && !c.m_destroyed) c.Activate(on);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(string className) => AddComponent(Messages.FindType(className, typeof(Component)));
		public Component AddComponent(Type t)
		{
			foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var rt in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
					if (rt != null && GetComponent(rt) == null) AddComponent(rt);
			if (t == typeof(Transform)) return null;
			var c = (Component)Activator.CreateInstance(t, true);
			c.m_gameObject = this;
			m_comps.Add(c);
			if (m_inScene && activeInHierarchy) c.Activate(true);
			return c;
		}

		public Component GetComponent(Type t) { foreach (var c in m_comps) if (!c.m_destroyed && t.IsInstanceOfType(c)) return c; return null; }
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(string type) { foreach (var c in m_comps) if (!c.m_destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c; return null; }
		public Component[] GetComponents(Type t) => m_comps.Where(c => !c.m_destroyed && t.IsInstanceOfType(c)).ToArray();
		public T[] GetComponents<T>() => m_comps.Where(c => !c.m_destroyed && c is T).Cast<T>().ToArray();
		public Component GetComponentInChildren(Type t, bool includeInactive = false) => GetComponentsInChildren(t, includeInactive).FirstOrDefault();
		public T GetComponentInChildren<T>(bool includeInactive = false) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false)
		{
			var r = new List<Component>();
			foreach (var tr in transform.Walk(!includeInactive)) r.AddRange(tr.m_gameObject.GetComponents(t));
			return r.ToArray();
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
		public Component GetComponentInParent(Type t)
		{
			for (var p = transform; p != null; p = p.m_parent) { var c = p.m_gameObject.GetComponent(t); if (c != null) return c; }
			return null;
		}
		public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			var r = new List<T>();
			for (var p = transform; p != null; p = p.m_parent) if (includeInactive || p.m_gameObject.activeInHierarchy) r.AddRange(p.m_gameObject.GetComponents<T>());
			return r.ToArray();
		}

		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool found = false;
			if (activeInHierarchy) foreach (var c in m_comps.ToArray()) if (c is Behaviour && !c.m_destroyed) found |= Messages.Send(c, method, value);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}
		public void SendMessage(string method, SendMessageOptions options) => SendMessage(method, null, options);
		/// <summary>
		/// The options argument is ignored and no error is logged when nothing receives the
		/// message, unlike Unity, which logs one under RequireReceiver.
		/// </summary>
		public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (var t in transform.Walk(true)) t.m_gameObject.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
		}
		public void BroadcastMessage(string method, SendMessageOptions options) => BroadcastMessage(method, null, options);

		public static GameObject Find(string name)
		{
			var parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			foreach (var go in Engine.objects)
			{
				if (go.m_name != parts[^1] || go.m_destroyed || !go.activeInHierarchy) continue;
				var t = go.transform;
				int i = parts.Length - 2;
				for (; i >= 0 && (t = t.m_parent) != null && t.m_gameObject.m_name == parts[i]; i--) { }
				if (i < 0 && (name[0] != '/' || t.m_parent == null)) return go;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws a UnityException
		/// for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag && !g.m_destroyed && g.activeInHierarchy).ToArray();

		public Camera camera => GetComponent<Camera>();
		public Light light => GetComponent<Light>();
		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();

		internal override void DestroyNow()
		{
			if (m_destroyed) return;
			var all = transform.Walk().ToList();
			foreach (var t in all) if (t.m_gameObject.m_inScene && t.m_gameObject.activeInHierarchy) t.m_gameObject.Activate(false);
			foreach (var t in all)
				foreach (var c in t.m_gameObject.m_comps.ToArray()) if (!(c is Transform)) c.DestroyNow();
			if (transform.m_parent != null) transform.m_parent.m_children.Remove(transform);
			transform.m_parent = null;
			foreach (var t in all) { var g = t.m_gameObject; g.m_destroyed = t.m_destroyed = true; Engine.objects.Remove(g); }
		}
	}

	public partial class Component : Object
	{
		internal GameObject m_gameObject;
		internal bool m_awoken, m_started, m_onEnabled;

		public GameObject gameObject => m_gameObject;
		public Transform transform => m_gameObject?.transform;
		internal override string GetName() => m_gameObject?.m_name ?? m_name;
		internal override void SetName(string v) { if (m_gameObject != null) m_gameObject.m_name = v; else m_name = v; }
		public string tag { get => m_gameObject.tag; set => m_gameObject.tag = value; }
		public bool CompareTag(string t) => m_gameObject.tag == t;

		internal void Activate(bool on)
		{
			if (!(this is Behaviour b)) { if (on && !m_awoken) { m_awoken = true; BuiltinAwake(); } return; }
			if (on)
			{
				if (!m_awoken) { m_awoken = true; Engine.behaviours.Add(b); Messages.Send(this, "Awake", null); }
				if (!m_destroyed && !m_onEnabled && b.m_enabled && m_gameObject.activeInHierarchy) { m_onEnabled = true; Messages.Send(this, "OnEnable", null); }
			}
			else
			{
				if (m_onEnabled) { m_onEnabled = false; Messages.Send(this, "OnDisable", null); }
				if (this is MonoBehaviour mb && !m_gameObject.activeInHierarchy) mb.StopAllCoroutines();
			}
		}
		internal virtual void BuiltinAwake() { }
		internal override void DestroyNow()
		{
			if (m_destroyed) return;
			if (this is Transform) { m_gameObject.DestroyNow(); return; }
			if (m_onEnabled) { m_onEnabled = false; Messages.Send(this, "OnDisable", null); }
			if (this is MonoBehaviour mb) mb.StopAllCoroutines();
			if (m_awoken) Messages.Send(this, "OnDestroy", null);
			m_destroyed = true;
			m_gameObject.m_comps.Remove(this);
			if (this is Behaviour b) Engine.behaviours.Remove(b);
		}

		public T GetComponent<T>() => m_gameObject.GetComponent<T>();
		public Component GetComponent(Type t) => m_gameObject.GetComponent(t);
		public Component GetComponent(string t) => m_gameObject.GetComponent(t);
		public T[] GetComponents<T>() => m_gameObject.GetComponents<T>();
		public Component[] GetComponents(Type t) => m_gameObject.GetComponents(t);
		public T GetComponentInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentInChildren<T>(includeInactive);
		public Component GetComponentInChildren(Type t, bool includeInactive = false) => m_gameObject.GetComponentInChildren(t, includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentsInChildren<T>(includeInactive);
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) => m_gameObject.GetComponentsInChildren(t, includeInactive);
		public T GetComponentInParent<T>() => m_gameObject.GetComponentInParent<T>();
		public Component GetComponentInParent(Type t) => m_gameObject.GetComponentInParent(t);
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => m_gameObject.GetComponentsInParent<T>(includeInactive);
		public void SendMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => m_gameObject.SendMessage(m, v, o);
		public void SendMessage(string m, SendMessageOptions o) => m_gameObject.SendMessage(m, null, o);
		public void BroadcastMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => m_gameObject.BroadcastMessage(m, v, o);

		public Camera camera => GetComponent<Camera>();
		public Light light => GetComponent<Light>();
		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
	}

	public partial class Behaviour : Component
	{
		internal bool m_enabled = true;
		public bool enabled
		{
			get => m_enabled;
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				if (m_awoken && m_gameObject.m_inScene && m_gameObject.activeInHierarchy)
				{
					if (value && !m_onEnabled) { m_onEnabled = true; Messages.Send(this, "OnEnable", null); }
					else if (!value && m_onEnabled) { m_onEnabled = false; Messages.Send(this, "OnDisable", null); }
				}
			}
		}
		public bool isActiveAndEnabled => m_onEnabled && !m_destroyed;
	}

	public partial class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		public static void print(object m) => Debug.Log(m);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) return null;
			if (!m_gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
			var co = new Coroutine { owner = this, root = routine };
			co.stack.Push(routine);
			Engine.coroutines.Add(co);
			co.Advance();
			return co;
		}
		public Coroutine StartCoroutine(string method, object value = null)
		{
			var m = Messages.Find(GetType(), method);
			if (m == null) { Debug.LogError("Coroutine '" + method + "' couldn't be started!"); return null; }
			var co = StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null));
			if (co != null) co.method = method;
			return co;
		}
		public void StopCoroutine(IEnumerator routine) { foreach (var c in Engine.coroutines) if (c.owner == this && c.root == routine) c.done = true; }
		public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.done = true; }
		public void StopCoroutine(string method) { foreach (var c in Engine.coroutines) if (c.owner == this && c.method == method) c.done = true; }
		public void StopAllCoroutines() { foreach (var c in Engine.coroutines) if (ReferenceEquals(c.owner, this)) c.done = true; }
	}

	public class YieldInstruction { }
	public sealed partial class WaitForEndOfFrame : YieldInstruction { }
	public sealed partial class WaitForFixedUpdate : YieldInstruction { }
	public sealed partial class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
	public abstract partial class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public void Reset() { }
	}

	public sealed partial class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string method;
		internal readonly Stack<IEnumerator> stack = new();
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done, endOfFrame;

		internal bool Ready()
		{
			switch (wait)
			{
				case WaitForSeconds _: return Time.time >= until && Time.frameCount > frame;
				case WWW w: return w.isDone;
				case AsyncOperation a: return a.isDone;
				case Coroutine c: return c.done;
				// WaitForFixedUpdate falls to this case and resumes after the next frame's Update,
				// unlike Unity, which resumes it after FixedUpdate.
				default: return Time.frameCount > frame;
			}
		}

		internal void Advance()
		{
			while (!done)
			{
				if (!owner || !owner.m_gameObject.activeInHierarchy) { done = true; return; }
				var top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); done = true; return; }
				if (!more) { stack.Pop(); if (stack.Count == 0) done = true; continue; }
				var y = top.Current;
				if (y is IEnumerator e2 && !(y is CustomYieldInstruction)) { stack.Push(e2); continue; }
				if (y is CustomYieldInstruction cy) { stack.Push(cy); y = null; }
				wait = y;
				frame = Time.frameCount;
				endOfFrame = y is WaitForEndOfFrame;
				if (endOfFrame && Engine.s_phase < Engine.PhaseEndOfFrame) frame--;
				if (y is WaitForSeconds ws) until = Time.time + ws.m_Seconds;
				return;
			}
		}
	}

	static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo> s_cache = new();
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static MethodInfo Find(Type type, string name)
		{
			if (s_cache.TryGetValue((type, name), out var m)) return m;
			for (var t = type; t != null && m == null && t != typeof(Object); t = t.BaseType)
				m = t.GetMethods(All).Where(x => x.Name == name && x.GetParameters().Length <= 2 && !x.IsGenericMethodDefinition)
					.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return s_cache[(type, name)] = m;
		}

		internal static bool Send(object target, string name, object arg) => Send(target, name, arg, out _);
		internal static bool Send(object target, string name, object arg, out object result)
		{
			result = null;
			var m = Find(target.GetType(), name);
			if (m == null) return false;
			var ps = m.GetParameters();
			object[] args = null;
			if (ps.Length > 0)
			{
				args = new object[ps.Length];
				args[0] = arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null);
				for (int i = 1; i < ps.Length; i++) args[i] = ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
			}
			try { result = m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return true;
		}

		static Dictionary<string, Type> s_types;
		static bool s_refsLoaded;
		internal static Type FindType(string name, Type baseType)
		{
			if (s_types == null || !s_types.ContainsKey(name)) Scan();
			if (!s_types.ContainsKey(name) && !s_refsLoaded)
			{
				s_refsLoaded = true;
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
					foreach (var n in a.GetReferencedAssemblies()) try { Assembly.Load(n); } catch (Exception) { }
				Scan();
			}
			return s_types.TryGetValue(name, out var r) && baseType.IsAssignableFrom(r) ? r : null;
		}
		static void Scan()
		{
			s_types = new Dictionary<string, Type>();
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] ts;
				try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(x => x != null).ToArray(); }
				foreach (var t in ts)
					if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract) { s_types.TryAdd(t.Name, t); if (t.FullName != null) s_types.TryAdd(t.FullName, t); }
			}
		}
	}
}

// Stand-in for the Unity engine (UnityEngine): Object life (destroyed objects compare == null), Instantiate, ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public partial class Object
	{
		static int s_nextId;
		internal int m_id = ++s_nextId;
		internal bool m_destroyed, m_destroyPending;
		internal string m_name = "";
		public HideFlags hideFlags;

		internal virtual string GetName() => m_name;
		internal virtual void SetName(string v) => m_name = v ?? "";
		public string name { get => GetName(); set => SetName(value); }
		public int GetInstanceID() => m_id;
		public override int GetHashCode() => m_id;
		public override bool Equals(object o) => o is Object b ? this == b : o == null && !this;
		public override string ToString() => m_destroyed ? "null" : name + " (" + GetType().FullName + ")";

		static bool Dead(Object o) => ReferenceEquals(o, null) || o.m_destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool da = Dead(a), db = Dead(b);
			return da || db ? da && db : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);

		internal virtual void DestroyNow() => m_destroyed = true;

		public static void Destroy(Object o) => Destroy(o, 0f);
		public static void Destroy(Object o, float t)
		{
			if (Dead(o)) return;
			if (t > 0) Engine.timedDestroys.Add((o, Time.time + t));
			else if (!o.m_destroyPending) { o.m_destroyPending = true; Engine.pendingDestroys.Add(o); }
		}
		public static void DestroyImmediate(Object o, bool allowDestroyingAssets = false) { if (!Dead(o)) o.DestroyNow(); }
		public static void DestroyObject(Object o, float t = 0f) => Destroy(o, t);
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_keep = true;
		}

		public static Object FindObjectOfType(Type t) { var a = FindObjectsOfType(t); return a.Length > 0 ? a[0] : null; }
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static T[] FindObjectsOfType<T>() where T : Object => Array.ConvertAll(FindObjectsOfType(typeof(T)), x => (T)x);
		public static Object[] FindObjectsOfType(Type t)
		{
			var r = new List<Object>();
			foreach (var go in Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (t.IsInstanceOfType(go)) r.Add(go);
				foreach (var c in go.m_comps) if (t.IsInstanceOfType(c)) r.Add(c);
			}
			return r.ToArray();
		}

		public static Object Instantiate(Object original) => Clone(original);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, null, false, (position, rotation));
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays = false) => Clone(original, parent, worldPositionStays);
		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false);

		internal virtual Object CloneSimple() { var o = (Object)MemberwiseClone(); o.m_id = ++s_nextId; o.m_destroyPending = false; return o; }

		static Object Clone(Object original, Transform parent = null, bool stays = false, (Vector3 p, Quaternion r)? at = null)
		{
			if (Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) { var c = original.CloneSimple(); c.m_name = original.m_name + "(Clone)"; return c; }
			var map = new Dictionary<object, object>(RefComparer.Instance);
			GameObject.s_building++;
			GameObject copy;
			try
			{
				copy = CopyTree(src, map);
				foreach (var kv in map)
					if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
			}
			finally { GameObject.s_building--; }
			copy.m_name = src.m_name + "(Clone)";
			if (parent != null) copy.transform.SetParent(parent, stays);
			else
			{
				copy.transform.localPosition = at?.p ?? src.transform.position;
				copy.transform.localRotation = at?.r ?? src.transform.rotation;
			}
			copy.AddToScene();
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
		{
			var go = new GameObject(src.m_name);
			go.layer = src.layer; go.tag = src.tag; go.m_activeSelf = src.m_activeSelf; go.isStatic = src.isStatic;
			map[src] = go; map[src.transform] = go.transform;
			var st = src.transform; var t = go.transform;
			t.m_pos = st.m_pos; t.m_rot = st.m_rot; t.m_scale = st.m_scale;
			foreach (var c in src.m_comps)
			{
				if (c is Transform || c.m_destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_gameObject = go; go.m_comps.Add(n); map[c] = n;
			}
			foreach (var ch in st.m_children) CopyTree(ch.gameObject, map).transform.SetParent(t, false);
			return go;
		}

		static readonly Dictionary<Type, FieldInfo[]> s_fields = new();
		static FieldInfo[] CopyableFields(Type type)
		{
			if (s_fields.TryGetValue(type, out var fs)) return fs;
			var l = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.Name.EndsWith("k__BackingField") || t.Assembly == typeof(Object).Assembly) l.Add(f);
				}
			return s_fields[type] = l.ToArray();
		}

		internal static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			foreach (var f in CopyableFields(src.GetType()))
			{
				var v = CopyValue(f.GetValue(src), map, 0, out bool ok);
				if (ok) f.SetValue(dst, v);
			}
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth, out bool ok)
		{
			ok = true;
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (depth > 7) { ok = false; return null; }
			if (v is Array a)
			{
				var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1, out _), i);
				return na;
			}
			var vt = v.GetType();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				var nl = (IList)Activator.CreateInstance(vt);
				foreach (var e in (IList)v) nl.Add(CopyValue(e, map, depth + 1, out _));
				return nl;
			}
			if (vt.IsDefined(typeof(SerializableAttribute), false) && !(v is IEnumerable) && vt.GetConstructor(Type.EmptyTypes) != null)
			{
				var n = Activator.CreateInstance(vt);
				foreach (var f in vt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly) { var fv = CopyValue(f.GetValue(v), map, depth + 1, out bool fok); if (fok) f.SetValue(n, fv); }
				return n;
			}
			ok = false;
			return null;
		}
	}

	class RefComparer : IEqualityComparer<object>
	{
		public static readonly RefComparer Instance = new();
		bool IEqualityComparer<object>.Equals(object a, object b) => object.ReferenceEquals(a, b);
		public int GetHashCode(object o) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
	}

	public partial class ScriptableObject : Object
	{
		/// <summary>
		/// Only Awake is sent to the new instance here, while Unity also calls OnEnable on a newly
		/// created ScriptableObject.
		/// </summary>
		public static ScriptableObject CreateInstance(Type t) { var o = (ScriptableObject)Activator.CreateInstance(t, true); Messages.Send(o, "Awake", null); return o; }
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(string typeName) => CreateInstance(Messages.FindType(typeName, typeof(ScriptableObject)));
	}
}

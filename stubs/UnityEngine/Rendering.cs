// Stand-in for the Unity engine (UnityEngine): cameras with a plain projection, lights, renderers, meshes, materials, textures (plain data, nothing is drawn).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum LightType { Spot, Directional, Point, Area }
	public enum TextureFormat { Alpha8 = 1, ARGB4444, RGB24, RGBA32, ARGB32, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444, ETC_RGB4 = 34 }
	public enum RenderTextureFormat { ARGB32, Depth, ARGBHalf, Default = 7 }

	public partial class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000, orthographicSize = 5, depth;
		public bool orthographic;
		public int cullingMask = -1, eventMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor = new(0.19f, 0.3f, 0.47f, 0);
		public Rect rect = new(0, 0, 1, 1);
		public RenderTexture targetTexture;
		public float[] layerCullDistances = new float[32];

		public static Camera main { get { foreach (var c in allCameras) if (c.CompareTag("MainCamera")) return c; return null; } }
		public static Camera[] allCameras => Engine.behaviours.OfType<Camera>().Where(c => c.isActiveAndEnabled).OrderBy(c => c.depth).ToArray();

		public float aspect { get => m_aspect > 0 ? m_aspect : (float)pixelWidth / Mathf.Max(1, pixelHeight); set => m_aspect = value; }
		float m_aspect;
		public Rect pixelRect
		{
			get { float w = targetTexture ? targetTexture.width : Screen.width, h = targetTexture ? targetTexture.height : Screen.height; return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h); }
			set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}
		public int pixelWidth => (int)pixelRect.width;
		public int pixelHeight => (int)pixelRect.height;

		Vector2 HalfSize(float dist) { float h = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * dist; return new Vector2(h * aspect, h); }
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			var hs = HalfSize(v.z);
			return new Vector3(hs.x == 0 ? 0.5f : 0.5f + v.x / hs.x * 0.5f, hs.y == 0 ? 0.5f : 0.5f + v.y / hs.y * 0.5f, v.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 vp)
		{
			var hs = HalfSize(vp.z);
			return transform.position + transform.rotation * new Vector3((vp.x - 0.5f) * 2 * hs.x, (vp.y - 0.5f) * 2 * hs.y, vp.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 s) { var r = pixelRect; return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z); }
		public Vector3 ViewportToScreenPoint(Vector3 v) { var r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
		public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(ScreenToViewportPoint(s));
		public Ray ViewportPointToRay(Vector3 vp)
		{
			var near = ViewportToWorldPoint(new Vector3(vp.x, vp.y, nearClipPlane));
			return new Ray(near, orthographic ? transform.forward : near - transform.position);
		}
		public Ray ScreenPointToRay(Vector3 s) => ViewportPointToRay(ScreenToViewportPoint(s));
	}

	public partial class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public Color color = Color.white;
		public float intensity = 1;
	}

	public partial class Renderer : Component
	{
		public Material[] m_materials = new Material[0];
		public bool enabled = true;
		public int sortingOrder;
		[NonSerialized] bool m_instanced;
		public Material sharedMaterial { get => m_materials.Length > 0 ? m_materials[0] : null; set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; } }
		public Material[] sharedMaterials { get => (Material[])m_materials.Clone(); set => m_materials = (Material[])(value ?? new Material[0]).Clone(); }
		public Material material { get { Instance(); return sharedMaterial; } set => sharedMaterial = value; }
		public Material[] materials { get { Instance(); return sharedMaterials; } set => sharedMaterials = value; }
		void Instance()
		{
			if (m_instanced) return;
			m_instanced = true;
			for (int i = 0; i < m_materials.Length; i++)
				if (m_materials[i] != null) { var n = (Material)m_materials[i].CloneSimple(); n.m_name = m_materials[i].m_name + " (Instance)"; m_materials[i] = n; }
		}
		/// <summary>
		/// True whenever the renderer is enabled and active; Unity sets isVisible only when some
		/// camera actually renders the object.
		/// </summary>
		public bool isVisible => enabled && m_gameObject.activeInHierarchy;
	}
	public partial class MeshRenderer : Renderer { }
	public partial class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;
		public Transform[] bones = new Transform[0];
		public Transform rootBone;
	}
	public partial class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// The shared mesh itself is returned, so edits reach every user of it; Unity's mesh getter
		/// gives this filter its own copy first.
		/// </summary>
		public Mesh mesh { get => sharedMesh ??= new Mesh(); set => sharedMesh = value; }
	}

	public partial struct CombineInstance { public Mesh mesh; public int subMeshIndex; }

	public partial class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public Bounds bounds;
		List<int[]> m_sub = new() { new int[0] };
		public int vertexCount => vertices.Length;
		public int subMeshCount { get => m_sub.Count; set { while (m_sub.Count < value) m_sub.Add(new int[0]); if (value > 0 && value < m_sub.Count) m_sub.RemoveRange(value, m_sub.Count - value); } }
		public int[] triangles { get => m_sub.SelectMany(x => x).ToArray(); set => m_sub = new() { value ?? new int[0] }; }
		public int[] GetTriangles(int sub) => (int[])m_sub[sub].Clone();
		public void SetTriangles(int[] tris, int sub) { subMeshCount = Math.Max(subMeshCount, sub + 1); m_sub[sub] = tris ?? new int[0]; }
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; m_sub = new() { new int[0] }; bounds = default; }
		public void RecalculateBounds()
		{
			bounds = vertices.Length == 0 ? default : new Bounds(vertices[0], Vector3.zero);
			foreach (var v in vertices) bounds.Encapsulate(v);
		}
		/// <summary>
		/// useMatrices is ignored and vertices keep their own positions, while Unity moves each
		/// part by its CombineInstance matrix when useMatrices is true; normals and colours are not
		/// carried over here.
		/// </summary>
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
		{
			var vs = new List<Vector3>(); var uvs = new List<Vector2>(); var subs = new List<int[]>();
			foreach (var ci in combine)
			{
				if (ci.mesh == null) continue;
				int off = vs.Count;
				vs.AddRange(ci.mesh.vertices);
				uvs.AddRange(ci.mesh.uv.Length == ci.mesh.vertices.Length ? ci.mesh.uv : new Vector2[ci.mesh.vertices.Length]);
				subs.Add(ci.mesh.m_sub[Math.Min(ci.subMeshIndex, ci.mesh.m_sub.Count - 1)].Select(i => i + off).ToArray());
			}
			Clear();
			vertices = vs.ToArray(); uv = uvs.ToArray();
			m_sub = mergeSubMeshes ? new() { subs.SelectMany(x => x).ToArray() } : subs.Count > 0 ? subs : new() { new int[0] };
			RecalculateBounds();
		}
		internal override Object CloneSimple() { var m = (Mesh)base.CloneSimple(); m.m_sub = m_sub.Select(x => (int[])x.Clone()).ToList(); return m; }
	}

	public partial class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_all = new();
		/// <summary>
		/// Any name gives a shader, made once and then reused; Unity returns null for a name it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) { if (!s_all.TryGetValue(name, out var s)) s_all[name] = s = new Shader { m_name = name }; return s; }
	}

	public partial class Material : Object
	{
		Dictionary<string, object> m_props = new();
		public Shader shader;
		public int renderQueue = 2000;
		public Material(Shader shader) { this.shader = shader; m_name = ""; }
		public Material(Material source) { shader = source.shader; renderQueue = source.renderQueue; m_props = new(source.m_props); m_name = source.m_name; }
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		T Get<T>(string n, T def) => m_props.TryGetValue(n, out var v) && v is T t ? t : def;
		/// <summary>
		/// True only for names set through this material; in Unity it is true for every property
		/// its shader declares.
		/// </summary>
		public bool HasProperty(string n) => m_props.ContainsKey(n);
		public void SetColor(string n, Color v) => m_props[n] = v;
		public Color GetColor(string n) => Get(n, Color.white);
		public void SetFloat(string n, float v) => m_props[n] = v;
		public float GetFloat(string n) => Get(n, 0f);
		public void SetTexture(string n, Texture v) => m_props[n] = v;
		public Texture GetTexture(string n) => Get<Texture>(n, null);
		internal override Object CloneSimple() { var m = (Material)base.CloneSimple(); m.m_props = new(m_props); return m; }
	}

	public partial class Texture : Object
	{
		internal int m_width, m_height;
		public virtual int width { get => m_width; set => m_width = value; }
		public virtual int height { get => m_height; set => m_height = value; }
	}

	public partial class Texture2D : Texture
	{
		public TextureFormat format { get; private set; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { m_width = width; m_height = height; this.format = format; m_name = ""; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height, format, mipmap) { }
		/// <summary>
		/// Only the width and height are read from the data and no pixels are kept, whereas Unity
		/// decodes the whole image into the texture.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24) return false;
			if (data[0] == 0x89 && data[1] == 'P') { m_width = BE(data, 16); m_height = BE(data, 20); return true; }
			if (data[0] == 0xFF && data[1] == 0xD8)
				for (int i = 2; i + 9 < data.Length;)
				{
					if (data[i] != 0xFF) { i++; continue; }
					int mk = data[i + 1];
					if (mk >= 0xC0 && mk <= 0xC3) { m_height = data[i + 5] << 8 | data[i + 6]; m_width = data[i + 7] << 8 | data[i + 8]; return true; }
					i += 2 + (data[i + 2] << 8 | data[i + 3]);
				}
			return false;
		}
		static int BE(byte[] d, int o) => d[o] << 24 | d[o + 1] << 16 | d[o + 2] << 8 | d[o + 3];
		public bool Resize(int w, int h) { m_width = w; m_height = h; return true; }
		public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
	}

	public partial class RenderTexture : Texture
	{
		public int depth;
		public RenderTextureFormat format;
		public static RenderTexture active;
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format = RenderTextureFormat.Default) { m_width = width; m_height = height; this.depth = depth; this.format = format; m_name = ""; }
		/// <summary>
		/// Each call makes a new texture and release does nothing, while Unity reuses released
		/// temporaries from a pool.
		/// </summary>
		public static RenderTexture GetTemporary(int w, int h, int depth = 0, RenderTextureFormat format = RenderTextureFormat.Default) => new(w, h, depth, format);
		public static void ReleaseTemporary(RenderTexture t) { }
	}

	public static partial class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { }
	}

	public partial class ParticleSystem : Component
	{
		public float duration = 5, startLifetime = 5, startSpeed = 5, startSize = 1, startRotation, gravityModifier, playbackSpeed = 1, time;
		public Color startColor = Color.white;
		public bool loop = true, playOnAwake = true;
		[NonSerialized] bool m_playing, m_paused;
		internal static readonly HashSet<ParticleSystem> s_playing = new();
		internal override void BuiltinAwake() { if (playOnAwake) Play(false); }
		IEnumerable<ParticleSystem> All(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
		public bool isPlaying => m_playing && !m_paused;
		public bool isStopped => !m_playing;
		public bool isPaused => m_paused;
		public bool IsAlive(bool withChildren = true) => All(withChildren).Any(p => p.m_playing);
		public void Play(bool withChildren = true) { foreach (var p in All(withChildren)) { if (!p.m_playing) p.time = 0; p.m_playing = true; p.m_paused = false; s_playing.Add(p); } }
		public void Stop(bool withChildren = true) { foreach (var p in All(withChildren)) { p.m_playing = false; p.m_paused = false; } }
		public void Pause(bool withChildren = true) { foreach (var p in All(withChildren)) p.m_paused = true; }
		internal static void TickAll(float dt)
		{
			foreach (var p in s_playing.ToArray()) if (!p || !p.m_playing) s_playing.Remove(p); else if (p.m_gameObject.activeInHierarchy) p.Tick(dt);
		}
		void Tick(float dt)
		{
			if (m_paused) return;
			time += dt * playbackSpeed;
			if (time >= duration + startLifetime && !loop) m_playing = false;
			else if (loop && time >= duration) time %= duration;
		}
	}
}

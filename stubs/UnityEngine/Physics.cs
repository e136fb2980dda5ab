// Stand-in for the Unity engine (UnityEngine): colliders as boxes or ground planes, ray casts, CharacterController, NavMesh of a flat empty world.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

	public partial struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
		public Rigidbody rigidbody => collider?.attachedRigidbody;
	}

	public partial class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		internal virtual bool IsPlane => false;
		internal virtual Bounds LocalBox => new(Vector3.zero, Vector3.one);
		public virtual Bounds bounds
		{
			get
			{
				var lb = LocalBox; Vector3 mn = lb.min, mx = lb.max;
				var b = new Bounds(transform.TransformPoint(mn), Vector3.zero);
				for (int i = 1; i < 8; i++) b.Encapsulate(transform.TransformPoint(new Vector3((i & 1) != 0 ? mx.x : mn.x, (i & 2) != 0 ? mx.y : mn.y, (i & 4) != 0 ? mx.z : mn.z)));
				return b;
			}
		}
		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			float d;
			Vector3 n;
			if (IsPlane)
			{
				float y = transform.position.y, dy = ray.direction.y;
				if (Mathf.Abs(dy) < 1e-8f) return false;
				d = (y - ray.origin.y) / dy;
				if (d < 0) return false;
				n = dy < 0 ? Vector3.up : Vector3.down;
			}
			else
			{
				var b = bounds;
				if (!b.IntersectRay(ray, out d)) return false;
				var p = ray.GetPoint(d) - b.center; var e = b.extents;
				float fx = Mathf.Abs(Mathf.Abs(p.x) - e.x), fy = Mathf.Abs(Mathf.Abs(p.y) - e.y), fz = Mathf.Abs(Mathf.Abs(p.z) - e.z);
				n = fx <= fy && fx <= fz ? new Vector3(Mathf.Sign(p.x), 0, 0) : fy <= fz ? new Vector3(0, Mathf.Sign(p.y), 0) : new Vector3(0, 0, Mathf.Sign(p.z));
			}
			if (d > maxDistance) return false;
			hit = new RaycastHit { point = ray.GetPoint(d), normal = n, distance = d, collider = this };
			return true;
		}
	}
	public partial class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override Bounds LocalBox => new(center, size);
	}
	public partial class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		/// <summary>
		/// The sphere is tested as its bounding cube, so ray casts and moves can hit its corners,
		/// where Unity's sphere collider would not be touched.
		/// </summary>
		internal override Bounds LocalBox => new(center, Vector3.one * radius * 2);
	}
	public partial class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		public int direction = 1;
		/// <summary>
		/// The capsule is likewise a box along its axis, with none of the rounded ends of Unity's
		/// capsule collider.
		/// </summary>
		internal override Bounds LocalBox { get { var s = Vector3.one * radius * 2; s[direction] = Mathf.Max(height, radius * 2); return new Bounds(center, s); } }
	}
	public partial class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		public bool convex;
		/// <summary>
		/// Without a mesh this collider becomes an endless flat plane at the transform's height,
		/// whereas in Unity a MeshCollider with no mesh hits nothing.
		/// </summary>
		internal override bool IsPlane => sharedMesh == null;
		internal override Bounds LocalBox => sharedMesh?.bounds ?? default;
	}
	public partial class TerrainCollider : Collider
	{
		/// <summary>
		/// Any terrain is an endless flat plane at the transform's height, ignoring the heights
		/// that Unity's terrain collider follows.
		/// </summary>
		internal override bool IsPlane => true;
	}

	public partial class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2, slopeLimit = 45, stepOffset = 0.3f;
		public Vector3 center;
		public CollisionFlags collisionFlags { get; private set; }
		public bool isGrounded => (collisionFlags & CollisionFlags.Below) != 0;
		public Vector3 velocity { get; private set; }
		internal override Bounds LocalBox => new(center, new Vector3(radius * 2, Mathf.Max(height, radius * 2), radius * 2));

		/// <summary>
		/// A side contact puts x and z back to the start and cancels the horizontal move, where
		/// Unity's controller slides along the wall.
		/// </summary>
		public CollisionFlags Move(Vector3 motion)
		{
			var flags = CollisionFlags.None;
			var start = transform.position;
			var p = start + motion;
			var me0 = bounds;
			foreach (var c in Physics.Colliders(-1))
			{
				if (c == this || c.isTrigger) continue;
				var me = me0; me.center += p - start;
				if (c.IsPlane)
				{
					float top = c.transform.position.y;
					if (me.min.y < top - 1e-4f && me0.min.y >= top - 1e-4f) { p.y += top - me.min.y; flags |= CollisionFlags.Below; }
					continue;
				}
				var b = c.bounds;
				if (!Overlaps(me, b)) continue;
				float up = b.max.y - me.min.y;
				if (up <= stepOffset) { p.y += up; if (motion.y < 0) flags |= CollisionFlags.Below; }
				else if (motion.y > 0 && me.max.y - b.min.y <= motion.y) { p.y -= me.max.y - b.min.y; flags |= CollisionFlags.Above; }
				else { p.x = start.x; p.z = start.z; flags |= CollisionFlags.Sides; }
			}
			transform.position = p;
			velocity = Time.deltaTime > 0 ? (p - start) / Time.deltaTime : Vector3.zero;
			collisionFlags = flags;
			return flags;
		}
		static bool Overlaps(Bounds a, Bounds b)
		{
			const float e = 1e-4f;
			return a.min.x < b.max.x - e && a.max.x > b.min.x + e && a.min.y < b.max.y - e && a.max.y > b.min.y + e && a.min.z < b.max.z - e && a.max.z > b.min.z + e;
		}
	}

	public partial class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true, isKinematic;
	}

	public static partial class Physics
	{
		public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = ~4, AllLayers = -1;
		public static Vector3 gravity { get; set; } = new(0, -9.81f, 0);

		internal static IEnumerable<Collider> Colliders(int mask) =>
			Engine.objects.Where(g => (mask & (1 << g.layer)) != 0 && g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			var l = new List<RaycastHit>();
			foreach (var c in Colliders(layerMask)) if (c.Raycast(ray, out var h, maxDistance)) l.Add(h);
			return l.OrderBy(h => h.distance).ToArray();
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 dir, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => RaycastAll(new Ray(origin, dir), maxDistance, layerMask);
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			var all = RaycastAll(ray, maxDistance, layerMask);
			hit = all.FirstOrDefault();
			return all.Length > 0;
		}
		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => Raycast(ray, out _, maxDistance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(origin, dir), out hit, maxDistance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 dir, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(origin, dir), out _, maxDistance, layerMask);
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers) => Linecast(start, end, out _, layerMask);
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(start, end - start), out hit, (end - start).magnitude, layerMask);
	}

	public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }

	public partial class NavMeshPath
	{
		internal Vector3[] m_corners = new Vector3[0];
		public Vector3[] corners => (Vector3[])m_corners.Clone();
		public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
		public void ClearCorners() { m_corners = new Vector3[0]; status = NavMeshPathStatus.PathInvalid; }
	}


	public static partial class NavMesh
	{
		public const int AllAreas = -1;
		// The flat world is one Walkable area (area 0): a mask without it finds no path.
		public static bool CalculatePath(Vector3 source, Vector3 target, int areaMask, NavMeshPath path)
		{
			if ((areaMask & 1) == 0) { path.ClearCorners(); return false; }
			path.m_corners = source == target ? new[] { source } : new[] { source, target };
			path.status = NavMeshPathStatus.PathComplete;
			return true;
		}
	}
}

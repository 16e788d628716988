// Stand-in for the Unity engine (UnityEngine): colliders, rigidbodies and Physics queries (OverlapSphere, Raycast) over
// collider shapes at their world positions, plus trigger/collision messages. Bodies move by their velocity when not
// kinematic (no gravity, no contact response). Each fixed step, any two enabled colliders on active objects that
// overlap, one of them a trigger, get OnTriggerEnter/Stay/Exit(Collider other); two solid ones of which one has a
// non-kinematic Rigidbody get OnCollisionEnter/Stay/Exit(Collision); layers set apart by IgnoreLayerCollision never meet.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		internal bool isEnabled = true;
		public bool enabled { get => isEnabled; set => isEnabled = value; }
		public bool isTrigger { get; set; }
		public Bounds bounds => GetShape().Box;
		public Rigidbody attachedRigidbody
		{
			get { for (var t = transform; t != null; t = t.par) { var r = t.go.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
		// a plain collider is a unit box at the object's position, scaled by the object
		internal virtual Shape GetShape() => Shape.FromBox(transform, Vector3.zero, Vector3.one);
		internal bool Live => !destroyed && isEnabled && go.isActive && go.inScene;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		internal override Shape GetShape()
		{
			Vector3 s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 c = transform.TransformPoint(center);
			return new Shape { a = c, b = c, r = r };
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Shape GetShape() => Shape.FromBox(transform, center, size);
	}

	// a capsule (segment a-b, radius r; a sphere when a == b) or, with isBox, an axis-aligned box
	internal struct Shape
	{
		public Vector3 a, b;
		public float r;
		public bool isBox;
		public Bounds box;
		public Bounds Box => isBox ? box : new Bounds((a + b) * 0.5f, Vector3.Max(a, b) - Vector3.Min(a, b) + Vector3.one * (2 * r));

		/// <summary>
		/// FromBox turns a rotated box into the axis-aligned box that encloses it, so a rotated
		/// BoxCollider overlaps, collides and is raycast as that larger box, unlike Unity, which
		/// tests the oriented box. For example, a unit cube turned 45° about y gives ex = (0.354,
		/// 0, -0.354) and ez = (0.354, 0, 0.354), so e.x = 0.707 and the box is about 1.414 wide
		/// instead of 1.
		/// </summary>
		public static Shape FromBox(Transform t, Vector3 center, Vector3 size)
		{
			Vector3 h = Vector3.Scale(size, t.lossyScale) * 0.5f;
			Quaternion q = t.rotation;
			Vector3 ex = q * new Vector3(h.x, 0, 0), ey = q * new Vector3(0, h.y, 0), ez = q * new Vector3(0, 0, h.z);
			Vector3 e = new Vector3(Math.Abs(ex.x) + Math.Abs(ey.x) + Math.Abs(ez.x), Math.Abs(ex.y) + Math.Abs(ey.y) + Math.Abs(ez.y), Math.Abs(ex.z) + Math.Abs(ey.z) + Math.Abs(ez.z));
			return new Shape { isBox = true, box = new Bounds(t.TransformPoint(center), e * 2) };
		}

		static Vector3 OnSegment(Vector3 a, Vector3 b, Vector3 p)
		{
			Vector3 ab = b - a; float d = ab.sqrMagnitude;
			return d < 1e-12f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / d);
		}
		static float SegSeg(Vector3 p1, Vector3 q1, Vector3 p2, Vector3 q2)
		{
			Vector3 x = OnSegment(p1, q1, p2), y = OnSegment(p2, q2, x);
			for (int i = 0; i < 4; i++) { x = OnSegment(p1, q1, y); y = OnSegment(p2, q2, x); }
			return Math.Min(Vector3.Distance(x, y), Math.Min(Math.Min(Vector3.Distance(p1, OnSegment(p2, q2, p1)), Vector3.Distance(q1, OnSegment(p2, q2, q1))),
				Math.Min(Vector3.Distance(p2, OnSegment(p1, q1, p2)), Vector3.Distance(q2, OnSegment(p1, q1, q2)))));
		}
		static float SegBox(Vector3 a, Vector3 b, Bounds box)
		{
			Vector3 p = OnSegment(a, b, box.center), q = box.ClosestPoint(p);
			for (int i = 0; i < 4; i++) { p = OnSegment(a, b, q); q = box.ClosestPoint(p); }
			return Vector3.Distance(p, q);
		}
		public bool Overlaps(Shape o)
		{
			if (isBox && o.isBox) return box.Intersects(o.box);
			if (isBox) return SegBox(o.a, o.b, box) <= o.r;
			if (o.isBox) return SegBox(a, b, o.box) <= r;
			return SegSeg(a, b, o.a, o.b) <= r + o.r;
		}
		// distance along the ray to the first surface hit from outside, or -1
		public float Raycast(Ray ray, out Vector3 normal)
		{
			normal = Vector3.zero;
			Vector3 o = ray.origin, d = ray.direction;
			if (isBox)
			{
				Vector3 lo = box.min, hi = box.max; float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity; int axis = 0;
				for (int i = 0; i < 3; i++)
				{
					if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1; continue; }
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					if (t1 > t2) { var s = t1; t1 = t2; t2 = s; }
					if (t1 > tmin) { tmin = t1; axis = i; }
					tmax = Math.Min(tmax, t2);
				}
				if (tmin > tmax || tmin < 0) return -1;
				normal[axis] = d[axis] > 0 ? -1 : 1;
				return tmin;
			}
			// capsule: nearest point on the axis to the ray, then the sphere there (exact for spheres)
			Vector3 c = a;
			if ((b - a).sqrMagnitude > 1e-12f)
			{
				Vector3 u = b - a, w = a - o; float A = Vector3.Dot(u, u), B = Vector3.Dot(u, d), D = Vector3.Dot(u, w), E = Vector3.Dot(d, w);
				float den = A - B * B; float s = den > 1e-9f ? Mathf.Clamp01((B * E - D) / den) : 0;
				c = a + u * s;
			}
			Vector3 m = o - c; float bq = Vector3.Dot(m, d), cq = m.sqrMagnitude - r * r;
			if (cq < 0) return -1;
			float disc = bq * bq - cq;
			if (disc < 0 || bq > 0) return -1;
			float t = -bq - (float)Math.Sqrt(disc);
			normal = (ray.GetPoint(t) - c).normalized;
			return t;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
		// a force over one fixed step
		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity += force * (Time.fixedDeltaTime / Math.Max(mass, 1e-6f));
		}
		internal void Integrate(float dt)
		{
			if (isKinematic || destroyed || !go.isActive) return;
			if (drag > 0) velocity *= 1f / (1f + drag * dt);
			if (velocity.sqrMagnitude > 0) transform.position += velocity * dt;
		}
	}

	/// <summary>
	/// This Collision carries only the other collider, with no contact points, impulse or
	/// relativeVelocity, unlike Unity's Collision.
	/// </summary>
	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody => collider.attachedRigidbody;
		public Transform transform => collider.transform;
		public GameObject gameObject => collider.gameObject;
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform => collider?.transform;
		public Rigidbody rigidbody => collider?.attachedRigidbody;
	}

	public static class Physics
	{
		public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = ~IgnoreRaycastLayer;
		internal static readonly HashSet<(Collider, Collider)> pairs = new HashSet<(Collider, Collider)>();
		// The layer collision matrix (a project setting, kept across scenes): pairs of layers that never meet.
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

		public static void IgnoreLayerCollision(int layer1, int layer2) => IgnoreLayerCollision(layer1, layer2, true);
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			var k = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore) ignoredLayers.Add(k); else ignoredLayers.Remove(k);
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2) => ignoredLayers.Contains((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));

		static bool InMask(Collider c, int mask) => (mask & (1 << c.go.layer)) != 0;

		/// <summary>
		/// The overload without a mask leaves out the Ignore Raycast layer here, unlike Unity,
		/// whose OverlapSphere defaults to all layers.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius) => OverlapSphere(position, radius, DefaultRaycastLayers);
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			var s = new Shape { a = position, b = position, r = radius };
			var l = new List<Collider>();
			foreach (var c in Engine.colliders) if (c.Live && InMask(c, layerMask) && c.GetShape().Overlaps(s)) l.Add(c);
			return l.ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) => Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default;
			float best = distance;
			bool hit = false;
			foreach (var c in Engine.colliders)
			{
				if (!c.Live || !InMask(c, layerMask)) continue;
				float t = c.GetShape().Raycast(ray, out Vector3 n);
				if (t < 0 || t > best) continue;
				best = t; hit = true;
				hitInfo = new RaycastHit { point = ray.GetPoint(t), normal = n, distance = t, collider = c };
			}
			return hit;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) =>
			Raycast(new Ray(origin, direction), out hitInfo, distance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) =>
			Raycast(new Ray(origin, direction), out _, distance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) =>
			Raycast(new Ray(origin, direction), out _, distance, DefaultRaycastLayers);

		static bool Related(GameObject a, GameObject b) => a == b || a.tf.IsChildOf(b.tf) || b.tf.IsChildOf(a.tf);
		static bool Moving(Collider c) { var r = c.attachedRigidbody; return r != null && !r.isKinematic; }

		internal static void Simulate(float dt)
		{
			foreach (var r in Engine.bodies.ToArray()) r.Integrate(dt);
			var live = new List<Collider>();
			foreach (var c in Engine.colliders) if (c.Live) live.Add(c);
			var shapes = new Shape[live.Count];
			for (int i = 0; i < live.Count; i++) shapes[i] = live[i].GetShape();
			// Pairs whose boxes meet, found along x (sorted by the boxes' left edge), then taken in the collider order.
			var boxes = new Bounds[live.Count];
			var order = new int[live.Count];
			for (int i = 0; i < live.Count; i++) { boxes[i] = shapes[i].Box; order[i] = i; }
			Array.Sort(order, (x, y) => boxes[x].min.x.CompareTo(boxes[y].min.x));
			var near = new List<(int, int)>();
			for (int p = 0; p < order.Length; p++)
				for (int q = p + 1; q < order.Length && boxes[order[q]].min.x <= boxes[order[p]].max.x; q++)
					if (boxes[order[p]].Intersects(boxes[order[q]]) && !GetIgnoreLayerCollision(live[order[p]].go.layer, live[order[q]].go.layer))
						near.Add((Math.Min(order[p], order[q]), Math.Max(order[p], order[q])));
			near.Sort();
			var now = new HashSet<(Collider, Collider)>();
			foreach (var (i, j) in near)
			{
				Collider a = live[i], b = live[j];
				// A pair with a trigger passes even when neither collider has a Rigidbody, so
				// trigger messages reach two static colliders. Unity sends trigger messages only
				// when at least one of the two has a Rigidbody.
				if (!a.isTrigger && !b.isTrigger && !Moving(a) && !Moving(b)) continue;
				if (Related(a.go, b.go) || !shapes[i].Overlaps(shapes[j])) continue;
				now.Add(a.id < b.id ? (a, b) : (b, a));
			}
			var old = new List<(Collider, Collider)>(pairs);
			pairs.Clear();
			foreach (var p in now) pairs.Add(p);
			foreach (var p in now) Notify(p, old.Contains(p) ? "Stay" : "Enter");
			foreach (var p in old)
				if (!now.Contains(p) && p.Item1.Live && p.Item2.Live) Notify(p, "Exit");
		}
		static void Notify((Collider, Collider) p, string what)
		{
			var (a, b) = p;
			if (a.isTrigger || b.isTrigger)
			{
				if (a.Live && b.Live) Engine.Send(a.go, "OnTrigger" + what, b, true, SendMessageOptions.DontRequireReceiver);
				if (a.Live && b.Live) Engine.Send(b.go, "OnTrigger" + what, a, true, SendMessageOptions.DontRequireReceiver);
				return;
			}
			if (a.Live && b.Live) Engine.Send(a.go, "OnCollision" + what, new Collision { collider = b }, true, SendMessageOptions.DontRequireReceiver);
			if (a.Live && b.Live) Engine.Send(b.go, "OnCollision" + what, new Collision { collider = a }, true, SendMessageOptions.DontRequireReceiver);
		}
	}
}

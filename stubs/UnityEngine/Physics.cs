// Unity engine stand-in: box colliders, rigidbodies on a flat ground, raycasts, and the per-frame simulation.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine.AI;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity physics with axis-aligned boxes: each frame Simulation.BeforeUpdate turns
	/// left-button presses into OnMouseDown, OnMouseDrag and OnMouseUp, with none of the enter,
	/// over or exit messages Unity also sends, and Simulation.Step moves navigation agents, then
	/// rigidbodies, then reports new overlaps and steps animators. Bodies fall under gravity and
	/// stop only at the ground at y = 0, never against other colliders, whereas Unity resolves
	/// contacts between them. Only OnTriggerEnter and OnCollisionEnter are sent, never Unity's Stay
	/// or Exit messages, and ForceMode lacks Unity's Acceleration and VelocityChange. The touching
	/// pairs, ignored pairs and pressed collider are static state emptied by Clear.
	/// </summary>
	public enum ForceMode { Force = 0, Impulse = 1 }

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezeRotation = 112
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}
		// The world box (axis-aligned); false when the collider has no volume.
		internal virtual bool GetBox(out Vector3 min, out Vector3 max)
		{
			// A collider other than a BoxCollider has no box in this stub, so raycasts, overlap
			// checks and the ground test all skip it.
			min = max = transform.position;
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = new Vector3(0f, 0f, 0f);
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
		// Centre through the object's transform, size scaled by lossyScale; rotation is ignored.
		internal override bool GetBox(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center), s = transform.lossyScale, z = size;
			Vector3 h = new Vector3(Math.Abs(z.x * s.x) / 2f, Math.Abs(z.y * s.y) / 2f, Math.Abs(z.z * s.z) / 2f);
			min = new Vector3(c.x - h.x, c.y - h.y, c.z - h.z);
			max = new Vector3(c.x + h.x, c.y + h.y, c.z + h.z);
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		Vector3 pending;	// acceleration from Force, applied by the next step

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			float m = mass > 0f ? mass : 1f;
			switch (mode)
			{
				case ForceMode.Force: pending = pending + force * (1f / m); break;
				case ForceMode.Impulse: velocity = velocity + force * (1f / m); break;
			}
		}

		// Pushes away from the point (lifted by upwardsModifier below it), fading to nothing at the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
		{
			Vector3 from = new Vector3(explosionPosition.x, explosionPosition.y - upwardsModifier, explosionPosition.z);
			Vector3 d = transform.position - from;
			float dist = d.magnitude;
			if (explosionRadius > 0f && dist > explosionRadius) return;
			float k = explosionRadius > 0f ? 1f - dist / explosionRadius : 1f;
			Vector3 dir = dist > 1e-5f ? d * (1f / dist) : new Vector3(0f, 1f, 0f);
			AddForce(dir * (explosionForce * k), mode);
		}

		// Moves the body one frame; returns how far its velocity carried it.
		internal Vector3 Step(float dt)
		{
			Vector3 none = new Vector3(0f, 0f, 0f);
			if (isKinematic) { pending = none; return none; }
			if (dt <= 0f) return none;
			RigidbodyConstraints f = constraints;
			Vector3 v = velocity + pending * dt;
			pending = new Vector3(0f, 0f, 0f);
			if (useGravity) v = v + Physics.gravity * dt;
			v = v * Math.Max(0f, 1f - drag * dt);
			v = new Vector3(Has(f, RigidbodyConstraints.FreezePositionX) ? 0f : v.x, Has(f, RigidbodyConstraints.FreezePositionY) ? 0f : v.y, Has(f, RigidbodyConstraints.FreezePositionZ) ? 0f : v.z);
			Vector3 p = transform.position, n = p + v * dt;
			// The flat ground at y = 0 stops the lowest solid box (or the pivot) from sinking below it.
			float lift = p.y - Bottom(p.y), lowest = Math.Min(p.y, lift);
			if (n.y < lowest)
			{
				n = new Vector3(n.x, lowest, n.z);
				if (v.y < 0f) v = new Vector3(v.x, 0f, v.z);
			}
			velocity = v;
			if (n.x != p.x || n.y != p.y || n.z != p.z) transform.position = n;
			Vector3 w = angularVelocity * Math.Max(0f, 1f - angularDrag * dt);
			w = new Vector3(Has(f, RigidbodyConstraints.FreezeRotationX) ? 0f : w.x, Has(f, RigidbodyConstraints.FreezeRotationY) ? 0f : w.y, Has(f, RigidbodyConstraints.FreezeRotationZ) ? 0f : w.z);
			angularVelocity = w;
			if (w.x != 0f || w.y != 0f || w.z != 0f)
				transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * 57.29578f, w) * transform.rotation;
			return n - p;
		}

		static bool Has(RigidbodyConstraints c, RigidbodyConstraints f) { return (c & f) == f; }

		float Bottom(float pivotY)
		{
			float low = float.MaxValue;
			foreach (Collider c in gameObject.GetComponents<Collider>())
				if (c != null && c.enabled && !c.isTrigger && c.GetBox(out Vector3 min, out Vector3 max) && min.y < low) low = min.y;
			return low == float.MaxValue ? pivotY : low;
		}
	}

	public class Collision
	{
		/// <summary>
		/// Unlike Unity's Collision, this one holds only the other object and its rigidbody, with
		/// no contact points or relative velocity.
		/// </summary>
		internal Collision(Collider other)
		{
			gameObject = other.gameObject;
			rigidbody = other.attachedRigidbody;
		}
		public GameObject gameObject { get; }
		public Rigidbody rigidbody { get; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
		{
			if (collider1 == null || collider2 == null) return;
			if (ignore) Simulation.ignored.Add(new Simulation.Pair(collider1, collider2));
			else Simulation.ignored.Remove(new Simulation.Pair(collider1, collider2));
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		// The nearest shown, enabled box (triggers too) the ray enters within maxDistance; a box holding the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			float len = direction.magnitude;
			if (len < 1e-7f) return false;
			Vector3 d = direction * (1f / len);
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in Simulation.ShownColliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (!c.GetBox(out Vector3 min, out Vector3 max)) continue;
				if (Slab(origin, d, min, max, out float t, out Vector3 n) && t <= best)
				{
					best = t;
					found = true;
					hitInfo = new RaycastHit { collider = c, point = origin + d * t, normal = n };
				}
			}
			return found;
		}

		internal static bool Slab(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float enter, out Vector3 normal)
		{
			enter = float.NegativeInfinity;
			normal = new Vector3(0f, 0f, 0f);
			float exit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
				float lo = i == 0 ? min.x : i == 1 ? min.y : min.z, hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
				if (Math.Abs(di) < 1e-9f)
				{
					if (oi < lo || oi > hi) return false;
					continue;
				}
				float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
				float sign = -1f;
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; sign = 1f; }
				if (t1 > enter)
				{
					enter = t1;
					normal = new Vector3(i == 0 ? sign : 0f, i == 1 ? sign : 0f, i == 2 ? sign : 0f);
				}
				exit = Math.Min(exit, t2);
			}
			return enter >= 0f && enter <= exit;
		}
	}

	internal static class Simulation
	{
		internal struct Pair : IEquatable<Pair>
		{
			readonly Collider a, b;
			internal Pair(Collider a, Collider b) { this.a = a; this.b = b; }
			public bool Equals(Pair o)
			{
				return (ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b)) || (ReferenceEquals(a, o.b) && ReferenceEquals(b, o.a));
			}
			public override bool Equals(object o) { return o is Pair p && Equals(p); }
			public override int GetHashCode() { return RuntimeHelpers.GetHashCode(a) ^ RuntimeHelpers.GetHashCode(b); }
		}

		internal static readonly HashSet<Pair> ignored = new HashSet<Pair>();
		static HashSet<Pair> touching = new HashSet<Pair>();
		static Collider pressed;

		static List<GameObject> Shown()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in Engine.Objects)
				if (go != null && go.activeInHierarchy) list.Add(go);
			return list;
		}

		internal static List<Collider> ShownColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Shown())
				foreach (Collider c in go.GetComponents<Collider>())
					if (c != null && c.enabled) list.Add(c);
			return list;
		}

		static bool Live(Collider c) { return c != null && c.enabled && c.gameObject.activeInHierarchy; }

		// OnMouseDown to the collider under the mouse as the left button goes down, OnMouseDrag while held, OnMouseUp on release.
		internal static void BeforeUpdate()
		{
			if (Input.GetMouseButtonDown(0))
			{
				pressed = null;
				Camera cam = Camera.main;
				if (cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, float.PositiveInfinity, Physics.DefaultRaycastLayers))
				{
					pressed = hit.collider;
					pressed.gameObject.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
				}
			}
			else if (Input.GetMouseButton(0) && Live(pressed))
				pressed.gameObject.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver);
			if (Input.GetMouseButtonUp(0) && pressed != null)
			{
				Collider c = pressed;
				pressed = null;
				if (Live(c)) c.gameObject.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
			}
		}

		internal static void Step(float dt)
		{
			List<GameObject> shown = Shown();
			foreach (GameObject go in shown)
				foreach (NavMeshAgent a in go.GetComponents<NavMeshAgent>())
					if (a != null && a.isActiveAndEnabled) a.Step(dt);
			Dictionary<Rigidbody, Vector3> moved = new Dictionary<Rigidbody, Vector3>(ReferenceEqualityComparer.Instance);
			foreach (GameObject go in shown)
				foreach (Rigidbody r in go.GetComponents<Rigidbody>())
					if (r != null) moved[r] = r.Step(dt);
			Overlaps(moved);
			foreach (GameObject go in shown)
				foreach (Animator an in go.GetComponents<Animator>())
					if (an != null && an.isActiveAndEnabled) an.Step(dt);
		}

		struct Box { public Collider c; public Vector3 min, max, move; public float lo; public Rigidbody body; }

		// Whether a's move relative to b this frame passed through b (a's centre against b grown by a's half size).
		static bool Swept(Box a, Box b)
		{
			Vector3 d = a.move - b.move;
			float len = d.magnitude;
			if (len < 1e-6f) return false;
			Vector3 ha = (a.max - a.min) * 0.5f, ca = (a.min + a.max) * 0.5f;
			return Physics.Slab(ca - d, d * (1f / len), b.min - ha, b.max + ha, out float t, out Vector3 n) && t <= len;
		}

		// Messages when two shown, enabled boxes start to overlap; at least one side needs a rigidbody
		// (a non-kinematic one for collisions), as in the engine. A box carried by its rigidbody's
		// velocity is swept along this frame's move, so fast bodies do not pass through thin boxes.
		static void Overlaps(Dictionary<Rigidbody, Vector3> moved)
		{
			List<Box> boxes = new List<Box>();
			foreach (Collider c in ShownColliders())
				if (c.GetBox(out Vector3 min, out Vector3 max))
				{
					Box b = new Box { c = c, min = min, max = max, body = c.attachedRigidbody };
					if (b.body != null && moved.TryGetValue(b.body, out Vector3 m)) b.move = m;
					b.lo = Math.Min(min.x, min.x - b.move.x);
					boxes.Add(b);
				}
			boxes.Sort((p, q) => p.lo.CompareTo(q.lo));
			HashSet<Pair> now = new HashSet<Pair>();
			List<Box[]> started = new List<Box[]>();
			for (int i = 0; i < boxes.Count; i++)
			{
				Box a = boxes[i];
				float reach = Math.Max(a.max.x, a.max.x - a.move.x);
				for (int j = i + 1; j < boxes.Count && boxes[j].lo < reach; j++)
				{
					Box b = boxes[j];
					bool inside = a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
					if (!inside && !Swept(a, b)) continue;
					if (ReferenceEquals(a.c.gameObject, b.c.gameObject)) continue;
					if (a.body == null && b.body == null) continue;
					if (a.body != null && ReferenceEquals(a.body, b.body)) continue;
					bool trigger = a.c.isTrigger || b.c.isTrigger;
					if (!trigger && !((a.body != null && !a.body.isKinematic) || (b.body != null && !b.body.isKinematic))) continue;
					Pair p = new Pair(a.c, b.c);
					if (ignored.Contains(p)) continue;
					if (inside) now.Add(p);
					if (!touching.Contains(p)) started.Add(new[] { a, b });
				}
			}
			touching = now;
			foreach (Box[] s in started)
			{
				if (!Live(s[0].c) || !Live(s[1].c)) continue;
				bool trigger = s[0].c.isTrigger || s[1].c.isTrigger;
				Tell(s[0], s[1], trigger);
				Tell(s[1], s[0], trigger);
			}
		}

		static void Tell(Box self, Box other, bool trigger)
		{
			if (!Live(self.c)) return;
			string msg = trigger ? "OnTriggerEnter" : "OnCollisionEnter";
			object arg = trigger ? (object)other.c : new Collision(other.c);
			GameObject own = self.c.gameObject;
			own.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
			if (self.body != null && !ReferenceEquals(self.body.gameObject, own) && self.body.gameObject.activeInHierarchy)
				self.body.gameObject.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
		}

		internal static void Clear()
		{
			ignored.Clear();
			touching.Clear();
			pressed = null;
		}
	}
}

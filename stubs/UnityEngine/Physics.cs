// Stand-in for Unity's physics, a plain step: a Rigidbody moves by its velocity, AddForce changes the velocity,
// trigger and collision messages are sent where colliders' bounds overlap (bodies that run into each other stop
// closing), Raycast and OverlapSphere look at colliders' bounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's physics with every collider reduced to its axis-aligned bounds: Step moves
	/// the non-kinematic bodies and sends the enter, stay and exit messages, and Raycast and
	/// OverlapSphere test the same bounds.
	/// </summary>
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag, angularDrag = 0.05f, maxAngularVelocity = 7f, sleepVelocity, sleepAngularVelocity;
		public bool isKinematic, useGravity = true, freezeRotation, detectCollisions = true;
		public Vector3 centerOfMass, inertiaTensor;
		public RigidbodyInterpolation interpolation;
		public int solverIterationCount = 6;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Force: velocity += f / mass * Time.fixedDeltaTime; break;
				case ForceMode.Acceleration: velocity += f * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				default: velocity += f; break;
			}
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }
		public void AddRelativeForce(Vector3 f, ForceMode mode) { AddForce(transform.TransformDirection(f), mode); }
		/// <summary>
		/// The point is ignored, so no torque results, unlike Unity.
		/// </summary>
		public void AddForceAtPosition(Vector3 f, Vector3 p) { AddForce(f); }
		public void AddForceAtPosition(Vector3 f, Vector3 p, ForceMode mode) { AddForce(f, mode); }
		public void AddTorque(Vector3 t) { if (!isKinematic) angularVelocity += t / mass * Time.fixedDeltaTime; }
		/// <summary>
		/// mode is ignored and the torque is always treated as a force.
		/// </summary>
		public void AddTorque(Vector3 t, ForceMode mode) { AddTorque(t); }
		public void AddRelativeTorque(Vector3 t) { AddTorque(transform.TransformDirection(t)); }
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion q) { transform.rotation = q; }
		/// <summary>
		/// Angular velocity is not added here, unlike Unity.
		/// </summary>
		public Vector3 GetPointVelocity(Vector3 p) { return velocity; }
		public Vector3 GetRelativePointVelocity(Vector3 p) { return velocity; }
		public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
		public void WakeUp() { }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
		public PhysicMaterial material, sharedMaterial;
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
		/// <summary>The box in local space that the bounds come from.</summary>
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalSize { get { return Vector3.one; } }
		public Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(LocalSize, transform.lossyScale);
				Quaternion q = transform.rotation;
				Vector3 x = q * new Vector3(s.x, 0, 0), y = q * new Vector3(0, s.y, 0), z = q * new Vector3(0, 0, s.z);
				Vector3 size = new Vector3(Math.Abs(x.x) + Math.Abs(y.x) + Math.Abs(z.x), Math.Abs(x.y) + Math.Abs(y.y) + Math.Abs(z.y), Math.Abs(x.z) + Math.Abs(y.z) + Math.Abs(z.z));
				return new Bounds(transform.TransformPoint(LocalCenter), size);
			}
		}
		public Vector3 ClosestPointOnBounds(Vector3 p)
		{
			Bounds b = bounds;
			return Vector3.Max(b.min, Vector3.Min(b.max, p));
		}
		public bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Physics.Cast(this, ray, distance, out hit); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return Vector3.one * radius * 2f; } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return new Vector3(radius * 2f, height, radius * 2f); } }
	}

	public class MeshCollider : Collider { public Mesh sharedMesh; public bool convex; }

	public class PhysicMaterial : Object { public float dynamicFriction, staticFriction, bounciness; }

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		/// <summary>
		/// Always 0 here, while Unity gives the layer's index, or -1 for an unknown name.
		/// </summary>
		public static int NameToLayer(string name) { return 0; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		public const int DefaultRaycastLayers = -5;
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static IEnumerable<Collider> Colliders(int mask)
		{
			return Engine.Live().Where(g => g.activeInHierarchy && (mask & (1 << g.layer)) != 0)
				.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);
		}

		/// <summary>
		/// Tests the ray against the axis-aligned bounds, so spheres and capsules are hit as boxes,
		/// and the normal is the reversed ray direction rather than the surface normal Unity gives.
		/// </summary>
		internal static bool Cast(Collider c, Ray ray, float max, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Bounds b = c.bounds;
			float tmin = 0f, tmax = max;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i], lo = b.min[i], hi = b.max[i];
				if (Math.Abs(d) < 1e-8f) { if (o < lo || o > hi) return false; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			hit = new RaycastHit { point = ray.GetPoint(tmin), distance = tmin, collider = c, normal = -ray.direction };
			return true;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(new Ray(origin, direction), out hit, distance, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(new Ray(origin, direction), out RaycastHit hit, distance, layerMask);
		}
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hit = new RaycastHit();
			bool found = false;
			foreach (Collider c in Colliders(layerMask))
				if (Cast(c, ray, distance, out RaycastHit h) && (!found || h.distance < hit.distance)) { hit = h; found = true; }
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers)
		{
			return Colliders(layerMask).Where(c => c.bounds.SqrDistance(position) <= radius * radius).ToArray();
		}

		/// <summary>
		/// Both are empty, so pairs meant to be ignored still collide, unlike Unity.
		/// </summary>
		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) { }
		public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { }

		/// <summary>Moves the bodies by their velocity and sends the trigger and collision messages.</summary>
		internal static void Step()
		{
			float dt = Time.deltaTime;
			if (dt <= 0f) return;
			List<GameObject> live = Engine.Live().Where(g => g.activeInHierarchy).ToList();
			foreach (GameObject g in live)
				foreach (Rigidbody rb in g.GetComponents<Rigidbody>())
				{
					// Neither useGravity nor Physics.gravity is applied here, so bodies do not
					// fall as they do in Unity.
					if (rb.isKinematic) continue;
					if (rb.drag > 0f) rb.velocity *= Math.Max(0f, 1f - rb.drag * dt);
					rb.transform.position += rb.velocity * dt;
					if (rb.angularVelocity.sqrMagnitude > 0f)
						rb.transform.rotation = Quaternion.AngleAxis(rb.angularVelocity.magnitude * Mathf.Rad2Deg * dt, rb.angularVelocity) * rb.transform.rotation;
				}
			List<Collider> all = live.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			var moving = all.Where(c => c.attachedRigidbody != null).ToList();
			foreach (Collider a in moving)
				foreach (Collider b in all)
				{
					if (a == b || a.transform.root == b.transform.root) continue;
					if (b.attachedRigidbody != null && now.Contains((b, a))) continue;
					if (a.bounds.Intersects(b.bounds)) now.Add((a, b));
				}
			foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) Contact(pair.Item1, pair.Item2, "Enter");
			foreach (var pair in now.Where(p => touching.Contains(p)).ToList()) Contact(pair.Item1, pair.Item2, "Stay");
			foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) if (pair.Item1 && pair.Item2) Contact(pair.Item1, pair.Item2, "Exit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Contact(Collider a, Collider b, string phase)
		{
			if (!a || !b) return;
			if (a.isTrigger || b.isTrigger)
			{
				// Unity sends OnTriggerStay on each physics step, but this stub does not.
				if (phase == "Stay") return;
				Notify(a, "OnTrigger" + phase, b);
				Notify(b, "OnTrigger" + phase, a);
				return;
			}
			Vector3 rel = (a.attachedRigidbody != null ? a.attachedRigidbody.velocity : Vector3.zero) - (b.attachedRigidbody != null ? b.attachedRigidbody.velocity : Vector3.zero);
			Vector3 point = b.ClosestPointOnBounds(a.bounds.center);
			if (phase == "Enter") Stop(a.attachedRigidbody, b.attachedRigidbody, (a.bounds.center - point).normalized);
			Notify(a, "OnCollision" + phase, new Collision { collider = b, relativeVelocity = rel, contacts = new[] { new ContactPoint { point = point, normal = (a.bounds.center - point).normalized, thisCollider = a, otherCollider = b } } });
			Notify(b, "OnCollision" + phase, new Collision { collider = a, relativeVelocity = -rel, contacts = new[] { new ContactPoint { point = point, normal = (point - a.bounds.center).normalized, thisCollider = b, otherCollider = a } } });
		}

		/// <summary>Bodies that run into each other don't pass through: the speed with which they close along the
		/// contact's normal n (from b to a) is taken away, shared by their masses (a body without a rigidbody, or a
		/// kinematic one, doesn't move).</summary>
		static void Stop(Rigidbody a, Rigidbody b, Vector3 n)
		{
			float wa = a != null && !a.isKinematic ? 1f / Math.Max(a.mass, 0.001f) : 0f, wb = b != null && !b.isKinematic ? 1f / Math.Max(b.mass, 0.001f) : 0f;
			float closing = Vector3.Dot((a != null ? a.velocity : Vector3.zero) - (b != null ? b.velocity : Vector3.zero), n);
			if (closing >= 0f || wa + wb <= 0f || n == Vector3.zero) return;
			float j = -closing / (wa + wb);
			if (wa > 0f) a.velocity += n * (j * wa);
			if (wb > 0f) b.velocity -= n * (j * wb);
		}

		static void Notify(Collider c, string message, object arg)
		{
			if (!c) return;
			Rigidbody rb = c.attachedRigidbody;
			c.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
			if (rb != null && rb.gameObject != c.gameObject && rb) rb.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		internal static void Reset() { touching.Clear(); }
	}
}

// Stand-in for the Unity engine (UnityEngine): colliders, rays, overlaps, triggers and the character controller over the colliders in the scene.
// Boxes and controllers are taken as their world-aligned bounds; rigid bodies hold their settings.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public virtual Bounds bounds => new Bounds (transform.position, Vector3.zero);
		public Vector3 ClosestPointOnBounds (Vector3 p) => bounds.ClosestPoint (p);

		internal virtual bool Overlaps (Vector3 c, float r) => (bounds.ClosestPoint (c) - c).sqrMagnitude <= r * r;
		internal virtual bool Raycast (Ray ray, out float distance, out Vector3 normal)
		{
			Bounds b = bounds;
			normal = Vector3.zero;
			if (!b.IntersectRay (ray, out distance)) return false;
			Vector3 d = ray.GetPoint (distance) - b.center;
			int axis = 0;
			for (int i = 1; i < 3; i++) if (Mathf.Abs (d [i]) * b.extents [axis] > Mathf.Abs (d [axis]) * b.extents [i]) axis = i;
			normal [axis] = Mathf.Sign (d [axis]);
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		public override Bounds bounds {
			get {
				Vector3 s = Vector3.Scale (size, transform.lossyScale) * 0.5f;
				Quaternion r = transform.rotation;
				Vector3 x = r * new Vector3 (s.x, 0, 0), y = r * new Vector3 (0, s.y, 0), z = r * new Vector3 (0, 0, s.z);
				return new Bounds { center = transform.position, extents = new Vector3 (Abs3 (x.x, y.x, z.x), Abs3 (x.y, y.y, z.y), Abs3 (x.z, y.z, z.z)) };
			}
		}
		static float Abs3 (float a, float b, float c) => Mathf.Abs (a) + Mathf.Abs (b) + Mathf.Abs (c);
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
		Vector3 worldCenter => transform.position;
		float worldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max (Mathf.Abs (s.x), Mathf.Max (Mathf.Abs (s.y), Mathf.Abs (s.z))); } }
		public override Bounds bounds => new Bounds (worldCenter, Vector3.one * (2 * worldRadius));
		internal override bool Overlaps (Vector3 c, float r) => (c - worldCenter).sqrMagnitude <= (r + worldRadius) * (r + worldRadius);
		internal bool Touches (Collider other) => other.Overlaps (worldCenter, worldRadius);
		internal override bool Raycast (Ray ray, out float distance, out Vector3 normal)
		{
			Vector3 oc = ray.origin - worldCenter;
			float b = Vector3.Dot (oc, ray.direction), c = oc.sqrMagnitude - worldRadius * worldRadius, disc = b * b - c;
			distance = -b - Mathf.Sqrt (Mathf.Max (disc, 0));
			normal = (ray.GetPoint (distance) - worldCenter).normalized;
			return disc >= 0 && c > 0 && distance >= 0;
		}
	}

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

	public class ControllerColliderHit
	{
		public CharacterController controller { get; internal set; }
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Vector3 moveDirection { get; internal set; }
		public Transform transform => collider.transform;
	}

	// Moves its box axis by axis (up/down first), stopping at the other solid colliders it did not already overlap.
	public class CharacterController : Collider
	{
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public float slopeLimit { get; set; } = 45f;
		public float stepOffset { get; set; } = 0.3f;
		public Vector3 velocity { get; private set; }
		public bool isGrounded { get; private set; }
		public CollisionFlags collisionFlags { get; private set; }
		public override Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds { center = transform.position, extents = new Vector3 (radius * Mathf.Abs (s.x), Mathf.Max (height / 2, radius) * Mathf.Abs (s.y), radius * Mathf.Abs (s.z)) };
			}
		}

		/// <summary>
		/// This Move does not use stepOffset or slopeLimit: the box stops at any solid bounds in
		/// its way, unlike Unity's capsule controller, which climbs steps up to stepOffset and
		/// walks slopes up to slopeLimit.
		/// </summary>
		public CollisionFlags Move (Vector3 motion)
		{
			Bounds box = bounds;
			Collider [] solid = Physics.Colliders ().Where (c => c.gameObject != gameObject && !c.isTrigger && !Physics.Inside (c.bounds, box)).ToArray ();
			Vector3 moved = Vector3.zero;
			CollisionFlags flags = CollisionFlags.None;
			foreach (int axis in new [] { 1, 0, 2 }) {
				float d = motion [axis];
				if (d == 0) continue;
				Collider hit = null;
				Bounds next = box;
				next.center [axis] += d;
				foreach (Collider c in solid) {
					Bounds o = c.bounds;
					if (!Physics.Inside (o, next)) continue;
					float limit = d > 0 ? o.min [axis] - box.max [axis] : o.max [axis] - box.min [axis];
					if (d > 0 ? limit < d : limit > d) { d = limit; hit = c; }
				}
				box.center [axis] += d;
				moved [axis] = d;
				if (hit == null) continue;
				flags |= axis != 1 ? CollisionFlags.Sides : motion.y < 0 ? CollisionFlags.Below : CollisionFlags.Above;
				Vector3 normal = Vector3.zero;
				normal [axis] = motion [axis] > 0 ? -1 : 1;
				ControllerColliderHit info = new ControllerColliderHit { controller = this, collider = hit, normal = normal, point = hit.bounds.ClosestPoint (box.center), moveDirection = motion.normalized };
				Engine.Message (new [] { gameObject }, "OnControllerColliderHit", info, SendMessageOptions.DontRequireReceiver);
			}
			transform.position += moved;
			velocity = Time.deltaTime > 0 ? moved / Time.deltaTime : Vector3.zero;
			isGrounded = (flags & CollisionFlags.Below) != 0;
			return collisionFlags = flags;
		}
	}

	public class Rigidbody : Component
	{
		public float mass { get; set; } = 1;
		public float drag { get; set; }
		public bool freezeRotation { get; set; }
	}

	public struct SoftJointLimit { public float limit { get; set; } }
	public class Joint : Component { public Rigidbody connectedBody { get; set; } }
	public class CharacterJoint : Joint
	{
		public Vector3 swingAxis { get; set; }
		public SoftJointLimit lowTwistLimit { get; set; }
		public SoftJointLimit highTwistLimit { get; set; }
		public SoftJointLimit swing1Limit { get; set; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2), AllLayers = ~0;

		internal static IEnumerable<Collider> Colliders () => Object.FindObjectsOfType (typeof (Collider)).Cast<Collider> ().Where (c => c.enabled);
		internal static bool Inside (Bounds a, Bounds b) =>
			a.min.x < b.max.x && a.max.x > b.min.x && a.min.y < b.max.y && a.max.y > b.min.y && a.min.z < b.max.z && a.max.z > b.min.z;

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
			=> Raycast (new Ray (origin, direction), out hit, maxDistance, layerMask);
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			hit = new RaycastHit { distance = float.PositiveInfinity };
			foreach (Collider c in Colliders ())
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Raycast (ray, out float d, out Vector3 n) && d <= maxDistance && d < hit.distance)
					hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint (d), normal = n };
			return hit.collider != null;
		}

		public static Collider [] OverlapSphere (Vector3 position, float radius, int layerMask = AllLayers)
			=> Colliders ().Where (c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Overlaps (position, radius)).ToArray ();

		// Trigger messages, sent after each FixedUpdate for trigger colliders touching a collider where either side
		// has a Rigidbody or a CharacterController.
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		/// <summary>
		/// Only trigger messages are produced here; solid bodies that collide get no
		/// OnCollisionEnter, OnCollisionStay or OnCollisionExit, as they would in Unity.
		/// </summary>
		internal static void Simulate ()
		{
			Collider [] all = Colliders ().ToArray ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			foreach (Collider t in all.Where (c => c.isTrigger))
				foreach (Collider o in all)
					if (o.gameObject != t.gameObject && (Body (t) || Body (o)) && !(o.isTrigger && RuntimeHelpers.GetHashCode (o) < RuntimeHelpers.GetHashCode (t)) && Touch (t, o))
						now.Add ((t, o));
			foreach ((Collider, Collider) p in now) Trigger (p, touching.Contains (p) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach ((Collider, Collider) p in touching) if (!now.Contains (p) && p.Item1 && p.Item2) Trigger (p, "OnTriggerExit");
			touching = now;
		}

		static bool Body (Collider c) => c is CharacterController || c.GetComponent<Rigidbody> () != null;
		static bool Touch (Collider a, Collider b) => a is SphereCollider sa ? sa.Touches (b) : b is SphereCollider sb ? sb.Touches (a) : a.bounds.Intersects (b.bounds);
		static void Trigger ((Collider t, Collider o) p, string message)
		{
			Engine.Message (new [] { p.t.gameObject }, message, p.o, SendMessageOptions.DontRequireReceiver);
			Engine.Message (new [] { p.o.gameObject }, message, p.t, SendMessageOptions.DontRequireReceiver);
		}
	}
}

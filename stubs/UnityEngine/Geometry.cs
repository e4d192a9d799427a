// Stand-in for the Unity engine (UnityEngine): rectangles, boxes, rays, layer masks and random numbers, computed for real.
namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float xMin => x;
		public float yMin => y;
		public float xMax => x + width;
		public float yMax => y + height;
		public bool Contains (Vector2 p) => p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax;
	}

	public struct Bounds
	{
		public Vector3 center, extents;
		public Bounds (Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 size => extents * 2;
		public Vector3 min => center - extents;
		public Vector3 max => center + extents;
		public void Encapsulate (Vector3 p) { Vector3 lo = Vector3.Min (min, p), hi = Vector3.Max (max, p); center = (lo + hi) * 0.5f; extents = (hi - lo) * 0.5f; }
		public Vector3 ClosestPoint (Vector3 p) => Vector3.Max (min, Vector3.Min (max, p));
		public bool Intersects (Bounds b) => min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;

		// Distance along the ray to the box (slab test); false when it misses or starts inside.
		internal bool IntersectRay (Ray ray, out float distance)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			distance = 0;
			for (int i = 0; i < 3; i++) {
				float o = ray.origin [i], d = ray.direction [i], lo = min [i], hi = max [i];
				if (Mathf.Abs (d) < 1e-8f) { if (o < lo || o > hi) return false; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Mathf.Max (near, Mathf.Min (t1, t2));
				far = Mathf.Min (far, Mathf.Max (t1, t2));
			}
			distance = near;
			return near >= 0 && far >= near;
		}
	}

	public struct Ray
	{
		Vector3 dir;
		public Vector3 origin;
		public Vector3 direction { get => dir; set => dir = value.normalized; }
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
		public Vector3 GetPoint (float distance) => origin + dir * distance;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider { get; internal set; }
		/// <summary>
		/// This gives the collider's Transform even when the collider belongs to a Rigidbody on a
		/// parent, where Unity gives the Rigidbody's Transform.
		/// </summary>
		public Transform transform => collider?.transform;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int (LayerMask m) => m.value;
		public static implicit operator LayerMask (int v) => new LayerMask { value = v };
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		// Starts the rolls over from the seed: the same seed, the same rolls.
		public static void InitState (int seed) => random = new System.Random (seed);
		/// <summary>
		/// Unity's Random.value can return 1.0, but here the value comes from
		/// System.Random.NextDouble, which stays below 1 before it is cast to float.
		/// </summary>
		public static float value => (float) random.NextDouble ();
		public static float Range (float min, float max) => min + (max - min) * value;
		public static int Range (int min, int max) => max > min ? random.Next (min, max) : min;
		public static Vector2 insideUnitCircle { get { float a = Range (0, 2 * Mathf.PI), r = Mathf.Sqrt (value); return new Vector2 (Mathf.Cos (a) * r, Mathf.Sin (a) * r); } }
		public static Vector3 onUnitSphere { get { float z = Range (-1f, 1f), a = Range (0, 2 * Mathf.PI), r = Mathf.Sqrt (1 - z * z); return new Vector3 (Mathf.Cos (a) * r, Mathf.Sin (a) * r, z); } }
		public static Vector3 insideUnitSphere => onUnitSphere * Mathf.Pow (value, 1f / 3f);
	}
}

using UnityEngine;

public static class Utils
{
	/// <summary>
	/// The gap between the two colliders' bounds, 0 when they touch or overlap.
	/// </summary>
	public static float ClosestDistance(Collider a, Collider b)
	{
		Bounds x = a.bounds;
		Bounds y = b.bounds;
		Vector3 gap = Vector3.Max(Vector3.zero, Vector3.Max(x.min - y.max, y.min - x.max));
		return gap.magnitude;
	}
}

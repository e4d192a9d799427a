using UnityEngine;

namespace Blocksters.MathLib
{
	public static class BoundsExtensions
	{
		/// <summary>
		/// True when the bounds overlap the unit cube of the voxel; overlap gets the size of the
		/// shared box on each axis (zero on every axis when they do not overlap).
		/// </summary>
		public static bool IntersectVoxel(this Bounds bounds, Vector3i voxel, out Vector3 overlap)
		{
			Vector3 min = Vector3.Max(bounds.min, new Vector3(voxel.X, voxel.Y, voxel.Z));
			Vector3 max = Vector3.Min(bounds.max, new Vector3(voxel.X + 1, voxel.Y + 1, voxel.Z + 1));
			Vector3 size = max - min;
			if (size.x > 0 && size.y > 0 && size.z > 0)
			{
				overlap = size;
				return true;
			}
			overlap = Vector3.zero;
			return false;
		}
	}
}

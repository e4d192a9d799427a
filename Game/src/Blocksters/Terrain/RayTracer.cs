using System;
using System.Collections.Generic;
using UnityEngine;

namespace Blocksters.Terrain
{
	/// <summary>
	/// Walks the voxels a ray passes through, in order, starting with the voxel of the origin.
	/// The walk never ends on its own; callers stop it (usually by distance).
	/// </summary>
	public static class RayTracer
	{
		/// <summary>
		/// A voxel on the ray. face is the face the ray entered it through (0 top, 1 bottom, 2
		/// left, 3 right, 4 front, 5 back), so the voxel plus BlockFace.normal[face] is the one
		/// before it; prevFace is the face the ray entered that previous voxel through.
		/// </summary>
		public struct Hit
		{
			public int x, y, z;
			public int face;
			public int prevFace;
		}

		public static IEnumerable<Hit> trace(Vector3 origin, Vector3 dir)
		{
			int x = Mathf.FloorToInt(origin.x), y = Mathf.FloorToInt(origin.y), z = Mathf.FloorToInt(origin.z);
			int stepX = Math.Sign(dir.x), stepY = Math.Sign(dir.y), stepZ = Math.Sign(dir.z);

			// Ray length to the first boundary on each axis, and between boundaries.
			double tDeltaX = stepX != 0 ? Math.Abs(1.0 / dir.x) : double.PositiveInfinity;
			double tDeltaY = stepY != 0 ? Math.Abs(1.0 / dir.y) : double.PositiveInfinity;
			double tDeltaZ = stepZ != 0 ? Math.Abs(1.0 / dir.z) : double.PositiveInfinity;
			double tMaxX = stepX > 0 ? (x + 1 - origin.x) * tDeltaX : stepX < 0 ? (origin.x - x) * tDeltaX : double.PositiveInfinity;
			double tMaxY = stepY > 0 ? (y + 1 - origin.y) * tDeltaY : stepY < 0 ? (origin.y - y) * tDeltaY : double.PositiveInfinity;
			double tMaxZ = stepZ > 0 ? (z + 1 - origin.z) * tDeltaZ : stepZ < 0 ? (origin.z - z) * tDeltaZ : double.PositiveInfinity;

			// The origin voxel counts as entered from the side the ray mostly comes from.
			float ax = Math.Abs(dir.x), ay = Math.Abs(dir.y), az = Math.Abs(dir.z);
			int face = ay >= ax && ay >= az ? (stepY > 0 ? 1 : 0) : ax >= az ? (stepX > 0 ? 2 : 3) : (stepZ > 0 ? 4 : 5);
			int prevFace = face;

			while (true)
			{
				yield return new Hit { x = x, y = y, z = z, face = face, prevFace = prevFace };

				if (stepX == 0 && stepY == 0 && stepZ == 0)
					yield break;

				prevFace = face;
				if (tMaxX <= tMaxY && tMaxX <= tMaxZ)
				{
					x += stepX;
					tMaxX += tDeltaX;
					face = stepX > 0 ? 2 : 3;
				}
				else if (tMaxY <= tMaxZ)
				{
					y += stepY;
					tMaxY += tDeltaY;
					face = stepY > 0 ? 1 : 0;
				}
				else
				{
					z += stepZ;
					tMaxZ += tDeltaZ;
					face = stepZ > 0 ? 4 : 5;
				}
			}
		}
	}
}

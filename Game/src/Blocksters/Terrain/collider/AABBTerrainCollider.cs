using System;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Blocksters.Terrain.collider
{
	/// <summary>
	/// A box given by its corners relative to a position.
	/// </summary>
	public struct AABB
	{
		public Vector3 min;
		public Vector3 max;

		public AABB(Vector3 min, Vector3 max)
		{
			this.min = min;
			this.max = max;
		}
	}

	/// <summary>
	/// A solid block a moving box ran into. normal points out of the block face that was hit;
	/// overlap tells that the box was already inside the block.
	/// </summary>
	public class TerrainColliderHit
	{
		public Vector3i normal;
		public Vector3 point;
		public Vector3i voxel;
		public Block block;
		public bool overlap;
	}

	/// <summary>
	/// Moves a box through the block world, stopping it at solid blocks.
	/// </summary>
	public class AABBTerrainCollider
	{
		private const float Skin = 0.001f;

		public AABB aabb;
		public bool debug;
		private readonly IWorld world;

		public event Action<TerrainColliderHit> OnCollide;

		public AABBTerrainCollider(AABB aabb, IWorld world)
		{
			this.aabb = aabb;
			this.world = world;
		}

		/// <summary>
		/// The part of delta the box at pos can move, axis by axis (up or down first, then x,
		/// then z). flags tell which sides were blocked; the first solid block of each blocking layer
		/// raises OnCollide.
		/// </summary>
		public Vector3 ClipMove(Vector3 pos, Vector3 delta, out CollisionFlags flags)
		{
			flags = CollisionFlags.None;
			Vector3 min = pos + aabb.min, max = pos + aabb.max;
			ReportOverlaps(min, max);
			Vector3 result = Vector3.zero;
			for (int n = 0; n < 3; n++)
			{
				int axis = n == 0 ? 1 : n == 1 ? 0 : 2;
				float d = Clip(axis, min, max, delta[axis]);
				if (d != delta[axis])
					flags |= axis == 1 ? (delta[axis] < 0 ? CollisionFlags.Below : CollisionFlags.Above) : CollisionFlags.Sides;
				min = Add(min, axis, d);
				max = Add(max, axis, d);
				result = Add(result, axis, d);
			}
			if (debug)
				Debug.Log("clip " + delta + " to " + result + " flags " + flags);
			return result;
		}

		private static Vector3 Add(Vector3 v, int axis, float d)
		{
			if (axis == 0) v.x += d;
			else if (axis == 1) v.y += d;
			else v.z += d;
			return v;
		}

		/// <summary>
		/// How far the box can move along one axis before touching a solid block.
		/// </summary>
		private float Clip(int axis, Vector3 min, Vector3 max, float d)
		{
			if (d == 0)
				return 0;
			int a1 = axis == 0 ? 1 : 0, a2 = axis == 2 ? 1 : 2;
			int lo1 = Mathf.FloorToInt(min[a1] + Skin), hi1 = Mathf.FloorToInt(max[a1] - Skin);
			int lo2 = Mathf.FloorToInt(min[a2] + Skin), hi2 = Mathf.FloorToInt(max[a2] - Skin);
			// Cells the leading face sweeps through.
			int from, to, step;
			if (d > 0)
			{
				from = Mathf.FloorToInt(max[axis] - Skin) + 1;
				to = Mathf.FloorToInt(max[axis] + d - Skin);
				step = 1;
			}
			else
			{
				from = Mathf.FloorToInt(min[axis] + Skin) - 1;
				to = Mathf.FloorToInt(min[axis] + d + Skin);
				step = -1;
			}
			int[] cell = new int[3];
			for (int c = from; step > 0 ? c <= to : c >= to; c += step)
			{
				bool hit = false;
				for (int i = lo1; i <= hi1; i++)
				{
					for (int j = lo2; j <= hi2; j++)
					{
						cell[axis] = c;
						cell[a1] = i;
						cell[a2] = j;
						Block block = world[cell[0], cell[1], cell[2]];
						if (!block.IsSolid || hit)
							continue;
						hit = true;
						Vector3i normal = new Vector3i();
						if (axis == 0) normal.X = -step;
						else if (axis == 1) normal.Y = -step;
						else normal.Z = -step;
						Vector3 point = (min + max) * 0.5f;
						float face = step > 0 ? c : c + 1;
						if (axis == 0) point.x = face;
						else if (axis == 1) point.y = face;
						else point.z = face;
						Collide(new Vector3i(cell[0], cell[1], cell[2]), block, normal, point, false);
					}
				}
				if (hit)
				{
					// Stop at the face of the first blocking layer.
					return step > 0 ? Mathf.Min(d, c - max[axis]) : Mathf.Max(d, c + 1 - min[axis]);
				}
			}
			return d;
		}

		/// <summary>
		/// Solid blocks the box is already inside are reported with no normal: they are not ground to stand on.
		/// </summary>
		private void ReportOverlaps(Vector3 min, Vector3 max)
		{
			for (int x = Mathf.FloorToInt(min.x + Skin); x <= Mathf.FloorToInt(max.x - Skin); x++)
				for (int y = Mathf.FloorToInt(min.y + Skin); y <= Mathf.FloorToInt(max.y - Skin); y++)
					for (int z = Mathf.FloorToInt(min.z + Skin); z <= Mathf.FloorToInt(max.z - Skin); z++)
					{
						Block block = world[x, y, z];
						if (block.IsSolid)
							Collide(new Vector3i(x, y, z), block, new Vector3i(), (min + max) * 0.5f, true);
					}
		}

		private void Collide(Vector3i voxel, Block block, Vector3i normal, Vector3 point, bool overlap)
		{
			if (OnCollide == null)
				return;
			TerrainColliderHit hit = new TerrainColliderHit();
			hit.voxel = voxel;
			hit.block = block;
			hit.normal = normal;
			hit.point = point;
			hit.overlap = overlap;
			OnCollide(hit);
		}
	}
}

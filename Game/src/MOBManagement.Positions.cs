using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

/// <summary>
/// Where a mob of each spawn strategy may appear near a spawner. Each search tries a few random
/// columns within the distance and fails when none fits; cells of chunks not loaded never fit.
/// </summary>
public partial class MOBManagement
{
	private const int SpawnAttempts = 8;

	private static bool IsOpen(Block block)
	{
		return block.id != BlockTypes.Unknown.id && !block.IsSolid && !block.IsLiquid;
	}

	private static bool IsWater(Block block)
	{
		return block.IsLiquid;
	}

	/// <summary>
	/// Searches the columns top down for a cell that passes the test.
	/// </summary>
	private bool findPosition(Vector3i spawner, int distance, System.Func<IWorld, int, int, int, bool> fits, out Vector3i position)
	{
		IWorld world = terrainLoader.world;
		for (int attempt = 0; attempt < SpawnAttempts; attempt++)
		{
			int x = spawner.X + Random.Range(-distance, distance + 1);
			int z = spawner.Z + Random.Range(-distance, distance + 1);
			for (int y = spawner.Y + distance; y >= spawner.Y - distance; y--)
			{
				if (fits(world, x, y, z))
				{
					position = new Vector3i(x, y, z);
					return true;
				}
			}
		}
		position = spawner;
		return false;
	}

	/// <summary>
	/// Two open cells standing on solid ground.
	/// </summary>
	public bool findTerrestrialPosition(Vector3i spawner, int distance, out Vector3i position)
	{
		return findPosition(spawner, distance, (w, x, y, z) =>
			w[x, y - 1, z].IsSolid && w[x, y - 1, z].id != BlockTypes.Unknown.id && IsOpen(w[x, y, z]) && IsOpen(w[x, y + 1, z]), out position);
	}

	/// <summary>
	/// A liquid cell under more liquid.
	/// </summary>
	public bool findAquaticPosition(Vector3i spawner, int distance, out Vector3i position)
	{
		return findPosition(spawner, distance, (w, x, y, z) => IsWater(w[x, y, z]) && IsWater(w[x, y + 1, z]), out position);
	}

	/// <summary>
	/// The top liquid cell, with an open cell above it.
	/// </summary>
	public bool findWaterSurfacePosition(Vector3i spawner, int distance, out Vector3i position)
	{
		return findPosition(spawner, distance, (w, x, y, z) => IsWater(w[x, y, z]) && IsOpen(w[x, y + 1, z]), out position);
	}

	/// <summary>
	/// Three open cells on top of each other, off the ground.
	/// </summary>
	public bool findAirPosition(Vector3i spawner, int distance, out Vector3i position)
	{
		return findPosition(spawner, distance, (w, x, y, z) =>
			IsOpen(w[x, y - 1, z]) && IsOpen(w[x, y, z]) && IsOpen(w[x, y + 1, z]), out position);
	}
}

using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public partial class PhoenixManager
{
	/// <summary>
	/// The cell at location, when it and the cell above are open air in a loaded chunk.
	/// </summary>
	private bool findAirPosition(Vector3 location, out Vector3i position)
	{
		IWorld world = terrainLoader.world;
		position = Vector3i.Floor(location);
		for (int dy = 0; dy < 2; dy++)
		{
			Block block = world[position.X, position.Y + dy, position.Z];
			if (block.id == BlockTypes.Unknown.id || block.IsSolid || block.IsLiquid)
				return false;
		}
		return true;
	}
}

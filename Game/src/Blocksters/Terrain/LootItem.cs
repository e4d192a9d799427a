using System;
using Blocksters.MathLib;

namespace Blocksters.Terrain
{
	/// <summary>
	/// One stack kept in a chest or station slot.
	/// </summary>
	[Serializable]
	public struct LootItem
	{
		public string name;
		public byte data;
		public int count;
	}

	/// <summary>
	/// A named place the player can respawn or teleport to (bed, teleporter).
	/// </summary>
	[Serializable]
	public class SpawnPoint
	{
		public Vector3i coord;
		public string name;

		public SpawnPoint(Vector3i coord, string name)
		{
			this.coord = coord;
			this.name = name;
		}
	}
}

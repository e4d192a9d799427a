using System;

namespace Blocksters.Terrain
{
	/// <summary>
	/// Kinds of land; the value indexes per-biome arrays (sounds, fog), so new members go last.
	/// </summary>
	public enum Biome
	{
		Plains,
		Forest,
		Sea,
		Ocean,
		FrozenSea,
		FrozenOcean,
		Desert,
		HighlandDesert,
		Savanna,
		Tundra,
		Hill,
		Mountain,
		MountainCap,
		Alps,
		Cave,
		Cloud,
		spaceGreens,
		Space1, Space2, Space3, Space4, Space5, Space6, Space7, Space8, Space9, Space10,
		Space11, Space12, Space13, Space14, Space15, Space16, Space17, Space18, Space19, Space20,
		Space21, Space22, Space23
	}

	/// <summary>
	/// What GetEnvironment tells about a position: its biome, the ground height of its column
	/// and the world floor, both measured from the water level.
	/// </summary>
	[Serializable]
	public struct SurfaceProperties
	{
		public Biome biome;
		public int height;
		public int depth;
	}
}

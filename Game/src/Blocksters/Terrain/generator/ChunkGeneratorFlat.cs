namespace Blocksters.Terrain.generator
{
	/// <summary>
	/// A flat world: grass at the water level over dirt and stone, the same for every seed below space.
	/// </summary>
	public class ChunkGeneratorFlat : ChunkGenerator
	{
		public ChunkGeneratorFlat(string seed) : base(seed)
		{
		}

		public override int GetTerrainHeight(int x, int z)
		{
			return WaterLevel;
		}

		protected override Biome GetBiome(int x, int z, int height)
		{
			return Biome.Plains;
		}
	}
}

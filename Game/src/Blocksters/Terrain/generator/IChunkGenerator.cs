using Blocksters.Terrain.chunk;

namespace Blocksters.Terrain.generator
{
	/// <summary>
	/// Makes the untouched terrain of a world from its seed.
	/// </summary>
	public interface IChunkGenerator
	{
		/// <summary>
		/// The generated block at a position.
		/// </summary>
		Block get(int x, int y, int z);

		/// <summary>
		/// Height of the top ground block of a column.
		/// </summary>
		int GetTerrainHeight(int x, int z);

		/// <summary>
		/// The biome at a position (space's above SpaceLevel), the ground height and the world floor.
		/// </summary>
		SurfaceProperties GetEnvironment(int x, int y, int z, out int surface);

		/// <summary>
		/// Fills a new chunk with its generated blocks.
		/// </summary>
		void Generate(Chunk chunk);
	}
}

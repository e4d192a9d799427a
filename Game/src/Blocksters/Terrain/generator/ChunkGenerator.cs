using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

namespace Blocksters.Terrain.generator
{
	/// <summary>
	/// The first terrain generator: a height map from two octaves of seeded noise, stone under a
	/// few blocks of dirt, grass or sand on top and water up to the water level. Later
	/// generators change the height map, the biomes and what they add on top.
	/// </summary>
	public class ChunkGenerator : IChunkGenerator
	{
		public const int WaterLevel = 0;
		/// <summary>
		/// Bedrock from here down.
		/// </summary>
		public const int Bottom = -64;
		/// <summary>
		/// Space from here up, above the highest ground: its biomes are space's, and its ground
		/// floats just below, at most SpaceDepth blocks thick.
		/// </summary>
		public const int SpaceLevel = 96;
		public const int SpaceDepth = 8;

		protected readonly Noise3D noise;
		protected readonly uint seedHash;

		public ChunkGenerator(string seed)
		{
			Prng prng = new Prng(seed);
			noise = new Noise3D(prng);
			seedHash = prng.Next();
		}

		/// <summary>
		/// A noise value at a column, sampled from its own plane of the 3D noise.
		/// </summary>
		protected float Noise2(int x, int z, float scale, int plane)
		{
			return noise.Noise(x * scale, plane * 7.31f + 0.5f, z * scale);
		}

		public virtual int GetTerrainHeight(int x, int z)
		{
			return (int)System.Math.Round(Noise2(x, z, 1 / 64f, 0) * 16 + Noise2(x, z, 1 / 16f, 1) * 4) + 4;
		}

		protected virtual Biome GetBiome(int x, int z, int height)
		{
			if (height < WaterLevel - 10) return Biome.Ocean;
			if (height < WaterLevel) return Biome.Sea;
			if (height <= WaterLevel + 1) return Biome.Desert;
			if (height > 26) return Biome.MountainCap;
			if (height > 18) return Biome.Mountain;
			if (height > 10) return Biome.Hill;
			return Biome.Plains;
		}

		/// <summary>
		/// Space's biome at a column: green land where its noise is high, elsewhere the clouds
		/// or one of the numbered space biomes, by 64×64 area.
		/// </summary>
		protected Biome GetSpaceBiome(int x, int z)
		{
			if (Noise2(x, z, 1 / 128f, 6) > 0.2f) return Biome.spaceGreens;
			int n = (int)(Hash(x >> 6, z >> 6, 6) % 24);
			return n == 0 ? Biome.Cloud : Biome.Space1 + (n - 1);
		}

		/// <summary>
		/// The floating ground of space: islands under SpaceLevel where their noise is high, of
		/// grass over dirt in the greens, clouds in the clouds and moon sand elsewhere.
		/// </summary>
		protected Block SpaceBlock(int x, int y, int z)
		{
			if (y >= SpaceLevel || y < SpaceLevel - (int)(Noise2(x, z, 1 / 32f, 5) * SpaceDepth))
				return new Block(BlockTypes.None);
			switch (GetSpaceBiome(x, z))
			{
				case Biome.spaceGreens:
					return new Block(y == SpaceLevel - 1 ? BlockTypes.Grass : BlockTypes.Dirt);
				case Biome.Cloud:
					return new Block(BlockTypes.Clouds);
				default:
					return new Block(BlockTypes.MoonSand);
			}
		}

		public SurfaceProperties GetEnvironment(int x, int y, int z, out int surface)
		{
			int height = GetTerrainHeight(x, z);
			surface = WaterLevel;
			SurfaceProperties props = new SurfaceProperties();
			props.biome = y >= SpaceLevel ? GetSpaceBiome(x, z) : GetBiome(x, z, height);
			props.height = height - WaterLevel;
			props.depth = Bottom - WaterLevel;
			return props;
		}

		/// <summary>
		/// The block of a column of the given height and biome at y.
		/// </summary>
		protected virtual Block ColumnBlock(int y, int height, Biome biome)
		{
			if (y <= Bottom)
				return new Block(BlockTypes.Bedrock);
			if (y > height)
			{
				if (y > WaterLevel)
					return new Block(BlockTypes.None);
				bool frozen = biome == Biome.FrozenSea || biome == Biome.FrozenOcean;
				return new Block(frozen && y == WaterLevel ? BlockTypes.Ice : BlockTypes.Water);
			}
			bool sandy = biome == Biome.Desert || biome == Biome.HighlandDesert || biome == Biome.Sea
				|| biome == Biome.Ocean || biome == Biome.FrozenSea || biome == Biome.FrozenOcean;
			if (y < height - 3)
				return new Block(BlockTypes.Stone);
			if (y < height)
				return new Block(sandy ? BlockTypes.Sand : BlockTypes.Dirt);
			switch (biome)
			{
				case Biome.Mountain:
					return new Block(BlockTypes.Stone);
				case Biome.MountainCap:
				case Biome.Alps:
				case Biome.Tundra:
					return new Block(BlockTypes.Snow);
				default:
					return new Block(sandy ? BlockTypes.Sand : BlockTypes.Grass);
			}
		}

		public Block get(int x, int y, int z)
		{
			if (y >= SpaceLevel - SpaceDepth)
				return SpaceBlock(x, y, z);
			int height = GetTerrainHeight(x, z);
			return ColumnBlock(y, height, GetBiome(x, z, height));
		}

		public void Generate(Chunk chunk)
		{
			Vector3i o = chunk.Origin;
			for (int lx = 0; lx < Chunk.SIZE; lx++)
			{
				for (int lz = 0; lz < Chunk.SIZE; lz++)
				{
					if (o.Y + Chunk.SIZE > SpaceLevel - SpaceDepth)
					{
						for (int ly = 0; ly < Chunk.SIZE && o.Y + ly < SpaceLevel; ly++)
							chunk[lx, ly, lz] = get(o.X + lx, o.Y + ly, o.Z + lz);
						continue;
					}
					int height = GetTerrainHeight(o.X + lx, o.Z + lz);
					// Above both the ground and the water the column is air, which a new chunk already is.
					if (o.Y > height && o.Y > WaterLevel)
						continue;
					Biome biome = GetBiome(o.X + lx, o.Z + lz, height);
					for (int ly = 0; ly < Chunk.SIZE; ly++)
						chunk[lx, ly, lz] = ColumnBlock(o.Y + ly, height, biome);
				}
			}
			AddStructures(chunk);
		}

		protected virtual void AddStructures(Chunk chunk)
		{
		}

		/// <summary>
		/// A well mixed number from the seed and three values, the same on every run.
		/// </summary>
		protected uint Hash(int a, int b, int c)
		{
			uint h = seedHash;
			h = (h ^ (uint)a) * 0x85EBCA6B;
			h = (h ^ (h >> 16) ^ (uint)b) * 0xC2B2AE35;
			h = (h ^ (h >> 16) ^ (uint)c) * 0x27D4EB2F;
			return h ^ (h >> 16);
		}
	}
}

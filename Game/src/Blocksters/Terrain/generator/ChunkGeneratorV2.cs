using System.Collections.Generic;
using System.IO;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

namespace Blocksters.Terrain.generator
{
	/// <summary>
	/// A block structure read from a binary asset: three Int32 sizes (x, y, z), then runs of
	/// (count, id, data) bytes filling the cells x fastest, then z, then y. Air cells leave the
	/// terrain as it is.
	/// </summary>
	public class CompressedStructure
	{
		public readonly int sizeX, sizeY, sizeZ;
		private readonly byte[] ids;
		private readonly byte[] datas;

		public CompressedStructure(BinaryReader reader)
		{
			sizeX = reader.ReadInt32();
			sizeY = reader.ReadInt32();
			sizeZ = reader.ReadInt32();
			int total = sizeX * sizeY * sizeZ;
			ids = new byte[total];
			datas = new byte[total];
			for (int i = 0; i < total;)
			{
				int count = reader.ReadByte();
				byte id = reader.ReadByte();
				byte data = reader.ReadByte();
				for (int n = 0; n < count && i < total; n++, i++)
				{
					ids[i] = id;
					datas[i] = data;
				}
			}
		}

		public Block this[int x, int y, int z]
		{
			get
			{
				int i = (y * sizeZ + z) * sizeX + x;
				return new Block(ids[i], datas[i]);
			}
		}
	}

	/// <summary>
	/// The structures each biome may hold. Layer says where a structure goes: 0 on the ground,
	/// 1 buried under it, 2 on the sea floor, 3 in the sky; probability is out of 256 per
	/// 16×16 area.
	/// </summary>
	public class StructureIndex
	{
		public class Entry
		{
			public byte layer;
			public byte probability;
			public CompressedStructure structure;
		}

		private readonly Dictionary<Biome, List<Entry>> entries = new Dictionary<Biome, List<Entry>>();

		public void Add(Biome biome, byte layer, byte probability, CompressedStructure structure)
		{
			List<Entry> list;
			if (!entries.TryGetValue(biome, out list))
				entries[biome] = list = new List<Entry>();
			list.Add(new Entry { layer = layer, probability = probability, structure = structure });
		}

		public List<Entry> Get(Biome biome)
		{
			List<Entry> list;
			return entries.TryGetValue(biome, out list) ? list : null;
		}
	}

	/// <summary>
	/// The current generator: continents, hills and mountains from four octaves of noise,
	/// biomes from temperature and humidity noise, and the structures of the index placed by
	/// biome.
	/// </summary>
	public class ChunkGeneratorV2 : ChunkGenerator
	{
		private readonly StructureIndex structures;

		public ChunkGeneratorV2(string seed, StructureIndex structures) : base(seed)
		{
			this.structures = structures;
		}

		public override int GetTerrainHeight(int x, int z)
		{
			float continent = Noise2(x, z, 1 / 256f, 0) * 28;
			float hills = Noise2(x, z, 1 / 64f, 1) * 14;
			float detail = Noise2(x, z, 1 / 16f, 2) * 3;
			float height = continent + hills + detail + 6;
			// High ground rises further into mountains.
			if (height > 20)
				height += (height - 20) * 0.8f;
			return (int)System.Math.Round(height);
		}

		protected override Biome GetBiome(int x, int z, int height)
		{
			float temperature = Noise2(x, z, 1 / 300f, 3);
			float humidity = Noise2(x, z, 1 / 300f, 4);
			bool cold = temperature < -0.25f, hot = temperature > 0.25f;
			if (height < WaterLevel - 12) return cold ? Biome.FrozenOcean : Biome.Ocean;
			if (height < WaterLevel) return cold ? Biome.FrozenSea : Biome.Sea;
			if (height > 48) return cold ? Biome.Alps : Biome.MountainCap;
			if (height > 32) return Biome.Mountain;
			if (height > 20) return hot ? Biome.HighlandDesert : Biome.Hill;
			if (hot) return humidity < 0 ? Biome.Desert : Biome.Savanna;
			if (cold) return Biome.Tundra;
			return humidity > 0.1f ? Biome.Forest : Biome.Plains;
		}

		protected override void AddStructures(Chunk chunk)
		{
			if (structures == null)
				return;
			Vector3i o = chunk.Origin;
			int areaX = o.X >> 4, areaZ = o.Z >> 4;
			// A structure is centred on its area's anchor, so one at most 16 wide reaches only the
			// neighbouring areas.
			for (int ax = areaX - 1; ax <= areaX + 1; ax++)
				for (int az = areaZ - 1; az <= areaZ + 1; az++)
					PlaceInArea(chunk, ax, az);
		}

		private void PlaceInArea(Chunk chunk, int areaX, int areaZ)
		{
			uint h = Hash(areaX, areaZ, 0);
			int x = areaX * 16 + (int)(h & 15), z = areaZ * 16 + (int)((h >> 4) & 15);
			int height = GetTerrainHeight(x, z);
			List<StructureIndex.Entry> list = structures.Get(GetBiome(x, z, height));
			if (list == null)
				return;
			bool[] layerUsed = new bool[4];
			for (int i = 0; i < list.Count; i++)
			{
				StructureIndex.Entry e = list[i];
				if (e.layer > 3 || layerUsed[e.layer] || (Hash(areaX, areaZ, i + 1) & 255) >= e.probability)
					continue;
				CompressedStructure s = e.structure;
				int y;
				switch (e.layer)
				{
					case 0: y = height + 1; break;
					case 1: y = height - s.sizeY - 4; break;
					case 2:
						if (height >= WaterLevel) continue;
						y = height + 1;
						break;
					default: y = WaterLevel + 40; break;
				}
				layerUsed[e.layer] = true;
				Stamp(chunk, s, x - s.sizeX / 2, y, z - s.sizeZ / 2);
			}
		}

		private static void Stamp(Chunk chunk, CompressedStructure s, int x0, int y0, int z0)
		{
			Vector3i o = chunk.Origin;
			for (int sy = 0; sy < s.sizeY; sy++)
			{
				int ly = y0 + sy - o.Y;
				if (ly < 0 || ly >= Chunk.SIZE) continue;
				for (int sz = 0; sz < s.sizeZ; sz++)
				{
					int lz = z0 + sz - o.Z;
					if (lz < 0 || lz >= Chunk.SIZE) continue;
					for (int sx = 0; sx < s.sizeX; sx++)
					{
						int lx = x0 + sx - o.X;
						if (lx < 0 || lx >= Chunk.SIZE) continue;
						Block b = s[sx, sy, sz];
						if (b.id != MaterialID.Air)
							chunk[lx, ly, lz] = b;
					}
				}
			}
		}
	}
}

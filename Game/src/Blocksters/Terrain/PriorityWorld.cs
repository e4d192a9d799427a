using System;
using System.Collections.Generic;
using System.IO;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.generator;

namespace Blocksters.Terrain
{
	/// <summary>
	/// The world the game plays in: chunks made by the generator, with the blocks changed in
	/// them kept in the persistence, loaded around the player nearest first (the nearest have
	/// the highest priority) and dropped when they leave the cache radii.
	/// </summary>
	public class PriorityWorld : IWorld
	{
		/// <summary>
		/// Data Digger gives a sand block that lost its support, and a liquid next to a new gap.
		/// </summary>
		public const byte SandFallData = 64;
		public const byte LiquidFlowData = 255;
		/// <summary>
		/// Most cells one change lets a liquid flow into.
		/// </summary>
		private const int MaxFlow = 64;

		private readonly IChunkGenerator generator;
		private readonly IWorldPersistence store;
		private Vector3i visible, cache;

		private readonly Dictionary<Vector3i, Chunk> chunks = new Dictionary<Vector3i, Chunk>(new Vector3iEqualityComparer());
		/// <summary>
		/// Changed blocks by chunk origin (cell index to block), for the chunks used since the
		/// last save.
		/// </summary>
		private readonly Dictionary<Vector3i, Dictionary<int, Block>> changes = new Dictionary<Vector3i, Dictionary<int, Block>>(new Vector3iEqualityComparer());
		private readonly HashSet<Vector3i> dirty = new HashSet<Vector3i>(new Vector3iEqualityComparer());

		private Dictionary<Vector3i, List<LootItem>> chests;
		private List<SpawnPoint> spawnPoints;

		private Vector3i lastFollow;
		private bool followed;

		public event ChunkLoadedHandler ChunkLoadedEvent;
		public event ChunkDroppedHandler ChunkDroppedEvent;

		public PriorityWorld(IChunkGenerator generator, Vector3i visible, Vector3i cache, IWorldPersistence persistence)
		{
			this.generator = generator;
			this.visible = visible;
			this.cache = cache;
			store = persistence;
		}

		public WorldMode Mode
		{
			get { return store.Mode; }
		}

		public IWorldPersistence persistence
		{
			get { return store; }
		}

		#region Blocks

		public Block this[Vector3i p]
		{
			get { return this[p.X, p.Y, p.Z]; }
			set { this[p.X, p.Y, p.Z] = value; }
		}

		public Block this[int x, int y, int z]
		{
			get
			{
				Chunk chunk;
				Vector3i o = Chunk.OriginOf(x, y, z);
				if (chunks.TryGetValue(o, out chunk))
					return chunk[x - o.X, y - o.Y, z - o.Z];
				return new Block(BlockTypes.Unknown);
			}
			set
			{
				Dictionary<Vector3i, Block> one = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
				one[new Vector3i(x, y, z)] = value;
				Modify(one);
			}
		}

		public void Modify(Dictionary<Vector3i, Block> blocks)
		{
			Modify(blocks, null);
		}

		/// <summary>
		/// Writes all blocks, lets loose sand fall and marked liquids flow, then raises
		/// ChunkLoadedEvent once for every loaded chunk that changed, and calls onDone.
		/// </summary>
		public void Modify(Dictionary<Vector3i, Block> blocks, Action onDone)
		{
			HashSet<Vector3i> touched = new HashSet<Vector3i>(new Vector3iEqualityComparer());
			List<Vector3i> moving = new List<Vector3i>();
			foreach (KeyValuePair<Vector3i, Block> kv in blocks)
			{
				Set(kv.Key, kv.Value, touched);
				BlockType type = kv.Value.type;
				if ((type.physics && kv.Value.data == SandFallData) || (type.liquid && kv.Value.data == LiquidFlowData))
					moving.Add(kv.Key);
			}
			foreach (Vector3i p in moving)
			{
				Block b = this[p];
				if (b.type.physics)
					Fall(p, touched);
				else if (b.type.liquid)
					Flow(p, b, touched);
			}
			foreach (Vector3i o in touched)
			{
				Chunk chunk;
				if (chunks.TryGetValue(o, out chunk) && ChunkLoadedEvent != null)
					ChunkLoadedEvent(chunk, 10);
			}
			if (onDone != null)
				onDone();
		}

		private void Set(Vector3i p, Block block, HashSet<Vector3i> touched)
		{
			Vector3i o = Chunk.OriginOf(p.X, p.Y, p.Z);
			int lx = p.X - o.X, ly = p.Y - o.Y, lz = p.Z - o.Z;
			GetChanges(o)[Chunk.Index(lx, ly, lz)] = block;
			dirty.Add(o);

			Chunk chunk;
			if (chunks.TryGetValue(o, out chunk))
			{
				chunk[lx, ly, lz] = block;
				touched.Add(o);
				// Sky light of the column changes here, and below while it keeps changing.
				while (UpdateSkyLight(chunk, lx, lz))
				{
					Chunks(new Vector3i(chunk.Origin.X, chunk.Origin.Y - Chunk.SIZE, chunk.Origin.Z), out chunk);
					if (chunk == null)
						break;
					touched.Add(chunk.Origin);
				}
			}
		}

		private void Chunks(Vector3i origin, out Chunk chunk)
		{
			if (!chunks.TryGetValue(origin, out chunk))
				chunk = null;
		}

		private bool IsFree(Vector3i p)
		{
			Block b = this[p];
			return b.id != BlockTypes.Unknown.id && !b.type.solid;
		}

		/// <summary>
		/// A loose sand block drops down to the first solid block, and what stood on it follows.
		/// </summary>
		private void Fall(Vector3i p, HashSet<Vector3i> touched)
		{
			while (this[p].type.physics)
			{
				Block b = this[p];
				Vector3i to = p;
				while (IsFree(new Vector3i(to.X, to.Y - 1, to.Z)) && p.Y - to.Y < 256)
					to.Y--;
				if (to == p)
				{
					if (b.data == SandFallData)
						Set(p, new Block(b.id, 0), touched);
					return;
				}
				Set(p, new Block(BlockTypes.None), touched);
				Set(to, new Block(b.id, 0), touched);
				p.Y++;
			}
		}

		/// <summary>
		/// A marked liquid fills the free cells next to it: straight down where it can fall,
		/// sideways where it rests, at most MaxFlow cells.
		/// </summary>
		private void Flow(Vector3i start, Block liquid, HashSet<Vector3i> touched)
		{
			Block flowing = new Block(liquid.id, LiquidFlowData);
			Queue<Vector3i> open = new Queue<Vector3i>();
			open.Enqueue(start);
			int filled = 0;
			while (open.Count > 0 && filled < MaxFlow)
			{
				Vector3i p = open.Dequeue();
				Vector3i below = new Vector3i(p.X, p.Y - 1, p.Z);
				Vector3i[] next = IsFree(below) && !this[below].type.liquid
					? new Vector3i[] { below }
					: new Vector3i[] { new Vector3i(p.X + 1, p.Y, p.Z), new Vector3i(p.X - 1, p.Y, p.Z), new Vector3i(p.X, p.Y, p.Z + 1), new Vector3i(p.X, p.Y, p.Z - 1) };
				foreach (Vector3i n in next)
				{
					if (filled >= MaxFlow || !IsFree(n) || this[n].type.liquid)
						continue;
					Set(n, flowing, touched);
					filled++;
					open.Enqueue(n);
				}
			}
		}

		#endregion

		#region Chunks

		private Dictionary<int, Block> GetChanges(Vector3i origin)
		{
			Dictionary<int, Block> list;
			if (changes.TryGetValue(origin, out list))
				return list;
			list = new Dictionary<int, Block>();
			byte[] saved = store.LoadChunk(origin);
			if (saved != null)
			{
				using (BinaryReader r = new BinaryReader(new MemoryStream(saved)))
				{
					int count = r.ReadInt32();
					for (int i = 0; i < count; i++)
					{
						int index = r.ReadUInt16();
						byte id = r.ReadByte();
						list[index] = new Block(id, r.ReadByte());
					}
				}
			}
			changes[origin] = list;
			return list;
		}

		private void Flush(Vector3i origin)
		{
			Dictionary<int, Block> list;
			if (!dirty.Remove(origin) || !changes.TryGetValue(origin, out list))
				return;
			MemoryStream ms = new MemoryStream();
			using (BinaryWriter w = new BinaryWriter(ms))
			{
				w.Write(list.Count);
				foreach (KeyValuePair<int, Block> kv in list)
				{
					w.Write((ushort)kv.Key);
					w.Write(kv.Value.id);
					w.Write(kv.Value.data);
				}
			}
			store.SaveChunk(origin, ms.ToArray());
		}

		private Chunk LoadChunk(Vector3i origin)
		{
			Chunk chunk = new Chunk(origin);
			generator.Generate(chunk);
			foreach (KeyValuePair<int, Block> kv in GetChanges(origin))
			{
				int i = kv.Key;
				chunk[i % Chunk.SIZE, i / (Chunk.SIZE * Chunk.SIZE), (i / Chunk.SIZE) % Chunk.SIZE] = kv.Value;
			}
			for (int lx = 0; lx < Chunk.SIZE; lx++)
				for (int lz = 0; lz < Chunk.SIZE; lz++)
					UpdateSkyLight(chunk, lx, lz);
			return chunk;
		}

		/// <summary>
		/// The sky reaches a column of a chunk through the loaded chunk above it, or, with none
		/// loaded, when the chunk's top is above the generated ground.
		/// </summary>
		private bool UpdateSkyLight(Chunk chunk, int lx, int lz)
		{
			Vector3i o = chunk.Origin;
			Chunk above;
			Chunks(new Vector3i(o.X, o.Y + Chunk.SIZE, o.Z), out above);
			bool open = above != null
				? above[lx, 0, lz].light.S > 0
				: o.Y + Chunk.SIZE - 1 > generator.GetTerrainHeight(o.X + lx, o.Z + lz);
			return chunk.UpdateSkyLight(lx, lz, open);
		}

		private static bool Within(Vector3i origin, Vector3i p, Vector3i r)
		{
			return origin.X <= p.X + r.X && origin.X + Chunk.SIZE > p.X - r.X
				&& origin.Y <= p.Y + r.Y && origin.Y + Chunk.SIZE > p.Y - r.Y
				&& origin.Z <= p.Z + r.Z && origin.Z + Chunk.SIZE > p.Z - r.Z;
		}

		private static int Distance(Vector3i origin, Vector3i p)
		{
			int h = Chunk.SIZE / 2;
			return Math.Max(Math.Abs(origin.X + h - p.X), Math.Max(Math.Abs(origin.Y + h - p.Y), Math.Abs(origin.Z + h - p.Z)));
		}

		public void FollowPlayer(Vector3i position)
		{
			lastFollow = position;
			followed = true;

			List<Vector3i> drop = new List<Vector3i>();
			foreach (Vector3i o in chunks.Keys)
				if (!Within(o, position, cache))
					drop.Add(o);
			foreach (Vector3i o in drop)
			{
				Chunk chunk = chunks[o];
				chunks.Remove(o);
				Flush(o);
				changes.Remove(o);
				if (ChunkDroppedEvent != null)
					ChunkDroppedEvent(chunk);
			}

			Vector3i first = Chunk.OriginOf(position.X - visible.X, position.Y - visible.Y, position.Z - visible.Z);
			List<Vector3i> load = new List<Vector3i>();
			for (int x = first.X; x <= position.X + visible.X; x += Chunk.SIZE)
				for (int y = first.Y; y <= position.Y + visible.Y; y += Chunk.SIZE)
					for (int z = first.Z; z <= position.Z + visible.Z; z += Chunk.SIZE)
					{
						Vector3i o = new Vector3i(x, y, z);
						if (!chunks.ContainsKey(o))
							load.Add(o);
					}
			load.Sort((a, b) => Distance(a, position).CompareTo(Distance(b, position)));

			foreach (Vector3i o in load)
			{
				Chunk chunk = LoadChunk(o);
				chunks[o] = chunk;
				if (ChunkLoadedEvent != null)
					ChunkLoadedEvent(chunk, Math.Max(0, 10 - Distance(o, position) / Chunk.SIZE));
			}
		}

		public void SetVisibleRadii(Vector3i visible, Vector3i cache)
		{
			this.visible = visible;
			this.cache = cache;
			if (followed)
				FollowPlayer(lastFollow);
		}

		#endregion

		public SurfaceProperties GetEnvironment(Vector3i position, out int surface)
		{
			return generator.GetEnvironment(position.X, position.Y, position.Z, out surface);
		}

		#region Data

		public object GetData(Vector3i position)
		{
			return store.GetData(position);
		}

		public object GetData(string name)
		{
			return store.GetData(name);
		}

		public void SetData(Vector3i position, object data)
		{
			store.SetData(position, data);
		}

		public void SetData(string name, object data)
		{
			store.SetData(name, data);
		}

		public void DeleteData(Vector3i position)
		{
			store.DeleteData(position);
		}

		private Dictionary<Vector3i, List<LootItem>> Chests()
		{
			if (chests == null)
				chests = store.GetData("Chests") as Dictionary<Vector3i, List<LootItem>> ?? new Dictionary<Vector3i, List<LootItem>>();
			return chests;
		}

		public List<LootItem> GetChestContent(Vector3i position)
		{
			List<LootItem> content;
			return Chests().TryGetValue(position, out content) ? content : new List<LootItem>();
		}

		public void SetChestContent(Vector3i position, List<LootItem> content)
		{
			Chests()[position] = content;
			store.SetData("Chests", chests);
		}

		public void DeleteChest(Vector3i position)
		{
			if (Chests().Remove(position))
				store.SetData("Chests", chests);
		}

		public List<SpawnPoint> GetSpawnPoints()
		{
			if (spawnPoints == null)
				spawnPoints = store.GetData("SpawnPoints") as List<SpawnPoint> ?? new List<SpawnPoint>();
			return spawnPoints;
		}

		public void AddSpawnPoint(SpawnPoint point)
		{
			GetSpawnPoints().RemoveAll(s => s.coord == point.coord);
			spawnPoints.Add(point);
			store.SetData("SpawnPoints", spawnPoints);
		}

		public void RemoveSpawnPoint(Vector3i coord)
		{
			if (GetSpawnPoints().RemoveAll(s => s.coord == coord) > 0)
				store.SetData("SpawnPoints", spawnPoints);
		}

		#endregion

		/// <summary>
		/// Writes the changed blocks of every chunk to the persistence.
		/// </summary>
		public void Save()
		{
			foreach (Vector3i o in new List<Vector3i>(dirty))
				Flush(o);
		}

		/// <summary>
		/// Chunks load on the caller's thread, so there is nothing running to stop; what is
		/// pending is saved.
		/// </summary>
		public void Stop()
		{
			Save();
		}
	}
}

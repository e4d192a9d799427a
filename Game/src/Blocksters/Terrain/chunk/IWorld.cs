using System;
using System.Collections.Generic;
using Blocksters.MathLib;
using UnityEngine;

namespace Blocksters.Terrain.chunk
{
	public delegate void ChunkLoadedHandler(Chunk chunk, int priority);
	public delegate void ChunkDroppedHandler(Chunk chunk);

	/// <summary>
	/// The block world: blocks by position, the data kept at positions and by name, chests,
	/// spawn points and the chunks loaded around the player.
	/// </summary>
	public interface IWorld
	{
		/// <summary>
		/// Unknown for a cell whose chunk is not loaded; setting such a cell is kept and shows
		/// once the chunk loads.
		/// </summary>
		Block this[int x, int y, int z] { get; set; }
		Block this[Vector3i position] { get; set; }

		WorldMode Mode { get; }
		IWorldPersistence persistence { get; }

		void Modify(Dictionary<Vector3i, Block> blocks);
		void Modify(Dictionary<Vector3i, Block> blocks, Action onDone);

		/// <summary>
		/// The biome at a position (space's above its level); surface gets the water level that
		/// the returned height and depth are measured from.
		/// </summary>
		SurfaceProperties GetEnvironment(Vector3i position, out int surface);

		object GetData(Vector3i position);
		object GetData(string name);
		void SetData(Vector3i position, object data);
		void SetData(string name, object data);
		void DeleteData(Vector3i position);

		/// <summary>
		/// Never null: a position with no chest gives an empty list.
		/// </summary>
		List<LootItem> GetChestContent(Vector3i position);
		void SetChestContent(Vector3i position, List<LootItem> content);
		void DeleteChest(Vector3i position);

		List<SpawnPoint> GetSpawnPoints();
		/// <summary>
		/// A point at a coordinate that already has one replaces it.
		/// </summary>
		void AddSpawnPoint(SpawnPoint point);
		void RemoveSpawnPoint(Vector3i coord);

		/// <summary>
		/// Loads the chunks within the visible radii of the position, nearest first, and drops
		/// the loaded ones beyond the cache radii.
		/// </summary>
		void FollowPlayer(Vector3i position);
		void SetVisibleRadii(Vector3i visible, Vector3i cache);

		void Save();
		void Stop();

		event ChunkLoadedHandler ChunkLoadedEvent;
		event ChunkDroppedHandler ChunkDroppedEvent;
	}

	/// <summary>
	/// Where a world keeps what outlives a session: named values, named and per-position data,
	/// changed chunk blocks, its mode and seed. Load of a missing key throws.
	/// </summary>
	public interface IWorldPersistence
	{
		WorldMode Mode { get; set; }
		string seed { get; set; }

		Vector3 Load(string key);
		float LoadFloat(string key);
		string LoadString(string key);
		void Save(string key, Vector3 value);
		void Save(string key, string value);
		void Save(string key, float value);

		object GetData(string name);
		void SetData(string name, object data);
		object GetData(Vector3i position);
		void SetData(Vector3i position, object data);
		void DeleteData(Vector3i position);

		/// <summary>
		/// The changed blocks of a chunk as written by SaveChunk, or null.
		/// </summary>
		byte[] LoadChunk(Vector3i origin);
		void SaveChunk(Vector3i origin, byte[] changes);
	}
}

using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;

/// <summary>
/// The scene object of one loaded chunk: placed at the chunk's origin and holding the chunk and
/// its mesh (the mesh builder is a stand-in, so nothing is drawn). While active, it asks the mob
/// manager every few seconds to spawn the mob of each spawner block in the chunk (its data is the
/// mob id; 255 holds none). Load runs again when a block of the chunk changes.
/// </summary>
public class ChunkLoader : MonoBehaviour
{
	public Chunk chunk;
	public MeshParams mesh;
	private const float SpawnInterval = 5f;

	private readonly List<KeyValuePair<Vector3i, MOBTypes>> spawners = new List<KeyValuePair<Vector3i, MOBTypes>>();
	private float nextSpawn;

	public void Load(int x, int y, int z, Chunk chunk, MeshParams mesh)
	{
		transform.position = new Vector3(x, y, z);
		this.chunk = chunk;
		this.mesh = mesh;
		spawners.Clear();
		for (int ly = 0; ly < Chunk.SIZE; ly++)
			for (int lz = 0; lz < Chunk.SIZE; lz++)
				for (int lx = 0; lx < Chunk.SIZE; lx++) {
					Block block = chunk[lx, ly, lz];
					if (block.type.spawner && block.data != 255)
						spawners.Add(new KeyValuePair<Vector3i, MOBTypes>(new Vector3i(x + lx, y + ly, z + lz), (MOBTypes)block.data));
				}
	}

	void Update()
	{
		if (spawners.Count == 0 || (nextSpawn -= Time.deltaTime) > 0f)
			return;
		nextSpawn = SpawnInterval;
		foreach (KeyValuePair<Vector3i, MOBTypes> s in spawners)
			MasterDatabase.instance.mobManager.TrySpawn(s.Key, s.Value);
	}

	public void Clear()
	{
		chunk = null;
		mesh = null;
		spawners.Clear();
	}
}

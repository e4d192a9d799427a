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
/// A block with a model of its own (rails, a teleporter, a pipe...) gets a copy of the block object
/// named after its type at the cell's centre, made again when the block changes; the second cell of
/// a two-cell block (data bit 8) gets none (in a coloured block, such as a sign, the bit is colour).
/// </summary>
public class ChunkLoader : MonoBehaviour
{
	public Chunk chunk;
	public MeshParams mesh;
	private const float SpawnInterval = 5f;

	private readonly List<KeyValuePair<Vector3i, MOBTypes>> spawners = new List<KeyValuePair<Vector3i, MOBTypes>>();
	private float nextSpawn;

	public GameObject[] blockObjects = new GameObject[0];
	private readonly Dictionary<Vector3i, KeyValuePair<Block, GameObject>> objects = new Dictionary<Vector3i, KeyValuePair<Block, GameObject>>(new Vector3iEqualityComparer());

	public void Load(int x, int y, int z, Chunk chunk, MeshParams mesh)
	{
		transform.position = new Vector3(x, y, z);
		this.chunk = chunk;
		this.mesh = mesh;
		spawners.Clear();
		Dictionary<Vector3i, KeyValuePair<Block, GameObject>> old = new Dictionary<Vector3i, KeyValuePair<Block, GameObject>>(objects, new Vector3iEqualityComparer());
		objects.Clear();
		for (int ly = 0; ly < Chunk.SIZE; ly++)
			for (int lz = 0; lz < Chunk.SIZE; lz++)
				for (int lx = 0; lx < Chunk.SIZE; lx++) {
					Block block = chunk[lx, ly, lz];
					if (block.type.spawner && block.data != 255)
						spawners.Add(new KeyValuePair<Vector3i, MOBTypes>(new Vector3i(x + lx, y + ly, z + lz), (MOBTypes)block.data));
					GameObject prefab = block.type.colored || (block.data & 8) == 0 ? System.Array.Find(blockObjects, o => o.name == block.type.name) : null;
					if (prefab != null)
						Place(new Vector3i(x + lx, y + ly, z + lz), block, prefab, old);
				}
		foreach (KeyValuePair<Block, GameObject> o in old.Values)
			Destroy(o.Value);
	}

	private void Place(Vector3i p, Block block, GameObject prefab, Dictionary<Vector3i, KeyValuePair<Block, GameObject>> old)
	{
		KeyValuePair<Block, GameObject> o;
		if (old.TryGetValue(p, out o) && o.Key == block && o.Value != null)
			old.Remove(p);
		else
			o = new KeyValuePair<Block, GameObject>(block, (GameObject)Instantiate(prefab, new Vector3(p.X + 0.5f, p.Y + 0.5f, p.Z + 0.5f), Quaternion.identity));
		objects[p] = o;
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
		foreach (KeyValuePair<Block, GameObject> o in objects.Values)
			Destroy(o.Value);
		objects.Clear();
	}
}

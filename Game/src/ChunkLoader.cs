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
/// Each wheat of the chunk younger than 3 (CrossBlock.GetAge) ages a step every GrowInterval seconds
/// of play while the chunk is loaded; the age is the block's data, kept with the world's blocks.
/// </summary>
public class ChunkLoader : MonoBehaviour
{
	public Chunk chunk;
	public MeshParams mesh;
	private const float SpawnInterval = 5f;
	private const float GrowInterval = 20f;

	private readonly List<KeyValuePair<Vector3i, MOBTypes>> spawners = new List<KeyValuePair<Vector3i, MOBTypes>>();
	private float nextSpawn;
	private Dictionary<Vector3i, float> crops = new Dictionary<Vector3i, float>(new Vector3iEqualityComparer());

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
		Dictionary<Vector3i, float> growing = new Dictionary<Vector3i, float>(new Vector3iEqualityComparer());
		for (int ly = 0; ly < Chunk.SIZE; ly++)
			for (int lz = 0; lz < Chunk.SIZE; lz++)
				for (int lx = 0; lx < Chunk.SIZE; lx++) {
					Block block = chunk[lx, ly, lz];
					if (block.type.spawner && block.data != 255)
						spawners.Add(new KeyValuePair<Vector3i, MOBTypes>(new Vector3i(x + lx, y + ly, z + lz), (MOBTypes)block.data));
					if (block.id == BlockTypes.Wheat.id && CrossBlock.GetAge(block.data) < 3) {
						Vector3i p = new Vector3i(x + lx, y + ly, z + lz);
						float left;
						growing[p] = crops.TryGetValue(p, out left) ? left : GrowInterval;
					}
					GameObject prefab = block.type.colored || (block.data & 8) == 0 ? System.Array.Find(blockObjects, o => o.name == block.type.name) : null;
					if (prefab != null)
						Place(new Vector3i(x + lx, y + ly, z + lz), block, prefab, old);
				}
		foreach (KeyValuePair<Block, GameObject> o in old.Values)
			Destroy(o.Value);
		crops = growing;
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
		// Writing a block loads this chunk again at once (new crops), so the loop runs over a copy.
		foreach (KeyValuePair<Vector3i, float> crop in new List<KeyValuePair<Vector3i, float>>(crops)) {
			float left = crop.Value - Time.deltaTime;
			crops[crop.Key] = left > 0f ? left : GrowInterval;
			if (left > 0f)
				continue;
			IWorld world = MasterDatabase.instance.terrain.world;
			Block block = world[crop.Key];
			world[crop.Key] = new Block(block.id, (byte)(block.data + 1));
			Debug.Log("grow " + block.type.name + " @ " + crop.Key + " @ age " + (CrossBlock.GetAge(block.data) + 1));
		}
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
		crops.Clear();
		foreach (KeyValuePair<Block, GameObject> o in objects.Values)
			Destroy(o.Value);
		objects.Clear();
	}
}

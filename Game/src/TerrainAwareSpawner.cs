/*
 * Places the player at startup: the saved last position if one loads, otherwise a spawn point. A
 * saved spawn is moved upward out of solid blocks; with none saved, the terrain column at x = 0, z
 * = 0 is searched for a free spot. Both searches read the chunk generator, not the world.
 */
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.generator;

public class TerrainAwareSpawner : MonoBehaviour {
	
	public TerrainLoader terrain;
	public int spawnOffset;
	public PlayerStateSave state;

	Vector3i GetSpawnPoint() {
		// Any exception while loading falls back to the first-start search.
		try {
			Vector3 pos = terrain.world.persistence.Load("spawn.pos");
			return AdjustSpawnPosition((int)pos.x, (int)pos.y, (int)pos.z);
		} catch {
			return AdjustFirstStartingPosition();
		}
	}
	
	Vector3i AdjustSpawnPosition(int x, int y, int z) {
		IChunkGenerator generator = terrain.generator;
		// Reads cells y and y + 1 and leaves y two above the first; the loop shifts the pair up
		// until neither is solid, so from a saved y of 10 with both cells free the result is 12.
		Block head = generator.get(x, y++, z);
		Block feet = generator.get(x, y++, z);
		
		while (head.IsSolid || feet.IsSolid) {
			head = feet;
			feet = generator.get(x, y++, z);
		}
		return new Vector3i(x, y, z);
	}
	
	Vector3i AdjustFirstStartingPosition() {
		IChunkGenerator generator = terrain.generator;
		int x = 0, y = Mathf.FloorToInt(terrain.generator.GetTerrainHeight(0, 0)), z = 0;
		Vector3i candidate = new Vector3i(x, y, z);
		Debug.Log("try spawn @ " + candidate);
		Block feet = generator.get(x, y, z);
		Block head = generator.get(x, ++y, z);
		
		bool inAir = feet.IsSolid || head.IsSolid;
		bool inWater = feet.IsLiquid || head.IsLiquid;
		
		// Neither cell is blocked: walk down from y - 1 until a solid or liquid cell is found and
		// return its height.
		if (!inAir && !inWater) {
			Debug.Log("in air");
			y -= 2;
			head = generator.get(x, y, z);
			while (!feet.IsSolid && !head.IsSolid && !feet.IsLiquid && !head.IsLiquid) {
				feet = head;
				head = generator.get(x, --y, z);
			}
			candidate = new Vector3i(x, y, z);
			
			Debug.Log("spawn @ " + candidate);
			return candidate;
		}
		
		// Otherwise climb until two stacked cells are neither solid nor liquid; y ends at the
		// upper one.
		while (feet.IsSolid || head.IsSolid || feet.IsLiquid || head.IsLiquid) {
			feet = head;
			head = generator.get(x, ++y, z);
		}
		
		candidate = new Vector3i(x, y, z);
		Debug.Log("spawn @ " + candidate);
		return candidate;
	}
	
	void Respawn() {
		Vector3i pos = GetSpawnPoint();
		Vector3 respawnPos = new Vector3(pos.X + 0.5f, pos.Y + 2f, pos.Z + 0.5f);
		transform.position = respawnPos;

		terrain.world.FollowPlayer(new Vector3i(
			Mathf.FloorToInt(respawnPos.x),
			Mathf.FloorToInt(respawnPos.y),
			Mathf.FloorToInt(respawnPos.z)));
	}
	
	void RespawnAt(Blocksters.Terrain.SpawnPoint bed) {
		Vector3 pos = new Vector3(bed.coord.X + 0.5f, bed.coord.Y + 0.9f, bed.coord.Z + 0.5f);
		if (PlayerMounted.isMounted) {
			PlayerMounted.mounted.transform.position = pos;
		} else {
			transform.position = pos;
		}

		pos = transform.position;
		terrain.world.FollowPlayer(new Vector3i(
			Mathf.FloorToInt(pos.x),
			Mathf.FloorToInt(pos.y),
			Mathf.FloorToInt(pos.z)));
	}
	
	void Start () {
		try {
			transform.position = terrain.world.persistence.Load("last.pos");
		} catch {
			Respawn();
		}
	}

	public void SaveLastPos() {
		if (terrain != null && terrain.world != null) {
			terrain.world.persistence.Save("last.pos", transform.position);
		}
	}
}

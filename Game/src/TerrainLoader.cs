/*
 * Keeps rendered terrain in step with a chunked world around the player. SetGenerator builds a
 * PriorityWorld whose load and drop events feed OnChunkLoaded and OnChunkDropped, which queue work
 * on FGWorker to show, pool or discard ChunkLoader objects. chunkMap holds the loader for each
 * chunk origin and chunksGO holds the idle ones. Update re-centres the world on the player, and
 * LoadWorld rebuilds everything for a saved world.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.generator;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;
using UnityEngine.Scripting;


[RequireComponent(typeof(FGWorker))]

public class TerrainLoader : MonoBehaviour {
	public string Seed;
	public Transform player;
	public IWorld world = null; 
	public static TerrainLoader instance;

	public IWorldPersistence persistence = null;

	public WorldManager manager;
	public DayTimeManager fogSettings;
	public IntPreference terrainDistanceMax;
	public ChunkLoader chunkPrefab;
	public IChunkGenerator generator;
	public StructureLoader structureLoader;

	public GameObject mobManager;

	[HideInInspector]
	private FGWorker fgworker;

	public static IWorldPersistence GlobalPersistence = null;
	public int horDistance = 60;
	public int verDistance = 60;

	private float tempValue = 0f;
	private float fogDensity = 0f;

	Stack<ChunkLoader> chunksGO = new Stack<ChunkLoader>();
	Dictionary<Vector3i, ChunkLoader> chunkMap = 
		new Dictionary<Vector3i, ChunkLoader>(new Vector3iEqualityComparer());

	IChunkRenderer ChunkRenderer = new ChunkRendererRLE3();

	/// <summary>
	/// Maps horDist to 0..1 across the preference's range, then blends fog from max density at the
	/// shortest distance to min density at the longest. With a range of 20..100 and horDist 60,
	/// distance is 0.5 and the density lands halfway.
	/// </summary>
	public void ApplyHorDistance(int horDist) {
		if (fogSettings != null) {
			float distance = Mathf.InverseLerp(terrainDistanceMax.min, terrainDistanceMax.max, horDist);
			float fogDensity = Mathf.Lerp(fogSettings.maxFogDensity, fogSettings.minFogDensity, distance);
			fogSettings.fogDensity = fogDensity;
		}

		this.horDistance = horDist;
		SetVisibleRadius();
	}

	public void ApplyVerDistance(int verDist) {
		this.verDistance = verDist;
		SetVisibleRadius();
	}

	public void SetVisibleRadius() {
		if (world != null) {
			world.SetVisibleRadii(
				new Vector3i(horDistance, verDistance, horDistance),
				new Vector3i(horDistance + 16, verDistance + 16, horDistance + 16)
			);
		}
	}

	public delegate void ChunkLoaded(int cx, int cy, int cz);

	public event ChunkLoaded chunkLoaded;

	/// <summary>
	/// The work is deferred to FGWorker. A loader is kept for reuse only while the pool holds three
	/// or fewer, otherwise it is destroyed, and OnChunkUnload fires even when no loader was mapped.
	/// </summary>
	public void OnChunkDropped(Chunk chunk) {
		Vector3i origin = chunk.Origin;
		fgworker.submit(origin, () => {
			ChunkLoader chunkLdr = null;
			if (chunkMap.TryGetValue(origin, out chunkLdr)) {

				GameObject gameObject = chunkLdr.gameObject;
				gameObject.active = false;

				gameObject.name = "Chunk";
				chunkLdr.Clear();

				if (chunksGO.Count > 3)
					GameObject.Destroy(gameObject);
				else
					chunksGO.Push(chunkLdr);
				
				chunkMap.Remove(origin);
			}
			if (OnChunkUnload != null)
				OnChunkUnload(chunk);
		});
	}

	public event Action<Chunk> OnChunkUnload;
	public event Action<Chunk> OnChunkLoad;
	public event Action<TerrainLoader> OnWorldReload;

	public void OnChunkLoaded(Chunk chunk, int priority) {
		Vector3i origin = chunk.Origin;
		String chunkName = "Chunk " + origin;

		// Rendering happens in this call, so the queued job only attaches the finished mesh.
		MeshParams chunkMesh = ChunkRenderer.Render(chunk);

		FGWorker.Job job = () => {
			ChunkLoader chunkLdr = null;
			if (chunkMap.TryGetValue(origin, out chunkLdr)) {
				// A mapped chunk that now has no mesh gives its loader back to the pool and loses
				// its mapping, yet the events below still fire.
				if (chunkMesh == null) {
					Debug.Log("This should be rare " + origin);

					GameObject gameObject = chunkLdr.gameObject;
					gameObject.SetActive(false);

					chunkLdr.Clear();
					chunksGO.Push(chunkLdr);
					chunkMap.Remove(origin);
				}
			} else {
				// An unmapped chunk without a mesh needs no object and raises no events.
				if (chunkMesh == null)
					return;
				if (chunksGO.Count > 0) {
					chunkLdr = chunksGO.Pop();
					chunkLdr.gameObject.name = chunkName;
				} else {
					chunkLdr = (ChunkLoader)UnityEngine.Object.Instantiate(chunkPrefab);
					chunkLdr.gameObject.name = chunkName;
					chunkLdr.transform.parent = transform;
				}
			}

			if (chunkMesh != null) {
				chunkLdr.Load(origin.X, origin.Y, origin.Z, chunk, chunkMesh);
				chunkLdr.gameObject.SetActive(true);

				chunkMap[origin] = chunkLdr;
			}

			if (this.chunkLoaded != null)
				this.chunkLoaded(origin.X, origin.Y, origin.Z);
			if (OnChunkLoad != null)
				OnChunkLoad(chunk);
		};

		if (priority > 5)
			fgworker.submitHi(origin, job);
		else
			fgworker.submit(origin, job);
	}

	Vector3i lastPosition = new Vector3i(0, 0, 0);

	public bool firstTime = true;

	public void Update() {
		Vector3 position = player.position;
		Vector3i p3 = new Vector3i(
			Mathf.RoundToInt(position.x),
			Mathf.RoundToInt(position.y),
			Mathf.RoundToInt(position.z)
		);
		// Re-centres only when the squared offset from the last sent position exceeds 64. Moving
		// from (0,0,0) to (8,0,0) gives 64 and is ignored, while (9,0,0) gives 81 and updates;
		// firstTime forces the first call.
		if ((lastPosition - p3).LengthSquared() > 64 || firstTime) {
			world.FollowPlayer(p3);
			lastPosition = p3;
		}

		firstTime = false;
	}

	void OnTriggerExit(Collider other) {
		if (player.gameObject == other.gameObject) {
			int x = Mathf.RoundToInt(player.position.x);
			int y = Mathf.RoundToInt(player.position.y);
			int z = Mathf.RoundToInt(player.position.z);
			world.FollowPlayer(new Vector3i(x, y, z));
		}
	}


	public static WorldMode Mode { get { 
		if (GlobalPersistence == null)
			return WorldMode.MultiPlayer;
		else
			return GlobalPersistence.Mode;
		}
	}
		

	public bool RayCastForSolid(Vector3 start, Vector3 end) {
		Vector3 dir = end - start;
		float mag2 = dir.sqrMagnitude;

		// Each cell centre is compared by squared distance with the segment's squared length, so
		// the scan ends with false past end. From (0,0,0) to (3,0,0) mag2 is 9: the cell at x 2
		// (6.25) is tested, and the one at x 3 (12.25) ends the scan.
		foreach(RayTracer.Hit hit in RayTracer.trace(start, dir)) {
			double dx = hit.x + 0.5 - start.x;
			double dy = hit.y + 0.5 - start.y;
			double dz = hit.z + 0.5 - start.z;

			double ld = dx * dx + dy * dy + dz * dz;
			if (ld > mag2)
				return false;
			if (world[hit.x, hit.y, hit.z].IsSolid)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Unlike OnChunkDropped, this runs at once, pools every loader with no limit, and notifies
	/// mobManager by BroadcastMessage instead of OnChunkUnload.
	/// </summary>
	void DropAllChunks() {
		foreach(KeyValuePair<Vector3i, ChunkLoader> kvp in chunkMap) {
			ChunkLoader cl = kvp.Value;

			if (mobManager != null)
				mobManager.BroadcastMessage("OnChunkDropped", cl.chunk, SendMessageOptions.DontRequireReceiver);

			GameObject gameObject = cl.gameObject;
			gameObject.SetActive(false);

			gameObject.name = "Chunk";
			cl.Clear();
			chunksGO.Push(cl);
		}

		chunkMap.Clear();
	}


	private void NotifyWorldReload() {
		// Broadcasting from each root object reaches its children as well, and it happens before
		// OnWorldReload subscribers are called.
		GameObject[] protocls = FindObjectsOfType(typeof(GameObject)) as GameObject[];

		foreach (var go in protocls) {
			if (go.transform.parent == null)
				go.BroadcastMessage("OnReloadWorld", SendMessageOptions.DontRequireReceiver);
		}

		if (OnWorldReload != null)
			OnWorldReload(this);
	}


	public void LoadWorld(String name) {
		Debug.Log("Loading world " + name);

		persistence = manager.Load(name);
		GlobalPersistence = persistence;
		
		// Detaching before Stop keeps late events from the old world away from this loader.
		// SetGenerator then builds the new world and attaches the handlers to it.
		world.ChunkLoadedEvent -= this.OnChunkLoaded;
		world.ChunkDroppedEvent -= this.OnChunkDropped;
		world.Stop();
		StopAllCoroutines();

		DropAllChunks();

		SetGenerator();
		NotifyWorldReload();

		// Makes the next Update send the player's position to the new world even if the player has
		// not moved.
		firstTime = true;
	}

	void SetGenerator() {
		if (GlobalPersistence != null) {
			Seed = GlobalPersistence.seed;

			// Saved version-2 worlds use the flat generator for the seed "flat" and otherwise V2
			// with the structure index; other versions use ChunkGenerator.
			if (GeneratorVersion.version == "2") {
				if (Seed == "flat")
					generator = new ChunkGeneratorFlat(Seed);
				else {
					generator = new ChunkGeneratorV2(Seed, structureLoader.index);
				}
			} else {
				generator = new ChunkGenerator(Seed);
			}

			persistence = GlobalPersistence;
		} else {
			Debug.Log ("Creating default world");
			// With no saved world, the seed defaults and an in-memory persistence marked as
			// version 2 is created.
			if (String.IsNullOrEmpty (Seed))
				Seed = "default";

			generator = new ChunkGeneratorV2(Seed, structureLoader.index);
			persistence = new MemoryWorldPersistence(Seed);
			persistence.Save("version", "2");
		}
	
		world = new PriorityWorld(
			generator, 
			new Vector3i(horDistance, verDistance, horDistance), 
			new Vector3i(horDistance + 16, verDistance + 16, horDistance + 16), 
			persistence);
		world.ChunkLoadedEvent += this.OnChunkLoaded;
		world.ChunkDroppedEvent += this.OnChunkDropped;

		Debug.Log ("GeneratorVersion = " + GeneratorVersion.version);
		Debug.Log ("Seed = " + Seed);

		Analytics.LogEvent("Load World", "Premium:true", "Type:" + world.Mode.ToString());
	}

	#region Object setup and teardown

	void Awake() {
		instance = this;

		mobManager = mobManager ?? GameObject.FindGameObjectWithTag("MOBManager");

		fgworker = GetComponent<FGWorker>();
		SetGenerator();

		firstTime = true;
	}

	public void Save() {
		world.Save();
	}

	public IWorld getWorld() {
		return world;
	}

	void OnDestroy() {
		world.Stop();
	}

	void OnDisable() {
		world.Stop();
	}

	#endregion
}

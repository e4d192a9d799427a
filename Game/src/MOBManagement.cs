/*
 * Spawns creatures as children of this object and keeps counts that cap how many exist. A spawn
 * request picks a block position using the spec's strategy, optionally checks light and distance
 * from the player, then runs SpawnBiome. SpawnBiome loads the prefab from Resources under
 * "ResourceType/MOBType", caches it, shows the summon effect and instantiates the creature. Three
 * counters are shared: the global MOB_COUNT, each spec's count and each cached prefab's count.
 * Start must run before any spawn call because it creates the cache, and it starts the coroutines
 * that remove far creatures and drop cached prefabs nobody uses.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain;
using com.quavarex.i18n;

/// <summary>
/// This component manages all MOBs and npcs in the world.
/// </summary>
public partial class MOBManagement : MonoBehaviour {
	/// <summary>
	/// Live instances across all cached prefabs. MOBPrefab.Spawn raises it, and it drops only when
	/// an instance's HealthBase raises OnDestroyed. Only TrySpawn compares it with maxMobs.
	/// </summary>
	public static int MOB_COUNT = 0;

	/// <summary>
	///	A reference to the terrain loader.
	/// </summary>
	public TerrainLoader terrainLoader;

	/// <summary>
	/// A reference to the world manager.
	/// </summary>
	public WorldManager manager;

	/// <summary>
	/// A reference to the day time manager.
	/// </summary>
	public DayTimeManager timeManager;

	/// <summary>
	/// Summon effect
	/// </summary>
	public GameObject summonEffect;

	/// <summary>
	/// Transform of the player.
	/// </summary>
	public Transform player;

	public GameObject damageBarPrefab;

	public GameObject poisonDamagePrefab;
	public GameObject fireDamagePrefab;
	public GameObject darkDamagePrefab;
	public GameObject iceDamagePrefab;
	public GameObject lightingDamagePrefab;
	public GameObject magicDamagePrefab;

	/// <summary>
	/// Cache keyed by resource path. An entry is added before its asset loads, and its prefab stays
	/// null while loading or after a failed load.
	/// </summary>
	[NonSerialized]
	private Dictionary<string, MOBPrefab> mobPrefabs;
	
	/// <summary>
	/// MOB specs by mob type.
	/// </summary>
	public MobSpec[] mobs;

	/// <summary>
	/// Distance from the player when mobs will be spawned.
	/// </summary>
	public int maxSpawnDistance = 32;

	/// <summary>
	/// Minimum distance from the player when mobs will be spawned.
	/// </summary>
	public int minSpawnDistance = 10;

	/// <summary>
	/// Mob cleaning distance.
	/// </summary>
	public int cleanDistance = 60;	

	/// <summary>
	/// Cap on MOB_COUNT, checked by TrySpawn only; ForceSpawn and SpawnSpawner ignore it.
	/// </summary>
	public int maxMobs = 20;

	/// <summary>
	/// Should spawn MOBs.
	/// </summary>
	public bool spawnMobs = true;

	/// <summary>
	/// Reused for every resource path; SpawnBiome turns it into a string before its first yield, so
	/// interleaved coroutines never see each other's text.
	/// </summary>
	private StringBuilder resourceName = new StringBuilder(64);
	
	/// <summary>
	/// The member name becomes the Resources folder in the load path.
	/// </summary>
	public enum ResourceType : byte {
		MobsPrefabs,
		BossPrefabs,
		NPCPrefabs,
		PetPrefabs,
		FishPrefabs
	}

	/// <summary>
	/// Selects which position search TrySpawn, SpawnSpawner and FindSpawnPosition use.
	/// </summary>
	public enum SpawnStrategy : byte {
		Terrestrial,
		WaterSurface,
		Aquatic,
		Air
	}

	/// <summary>
	/// One entry per creature type; the mobs array is indexed by the MOBTypes value cast to int.
	/// </summary>
	[Serializable]
	public class MobSpec {
		public ResourceType resource;
		public SpawnStrategy spawnStrategy;
		public int spawnerDistance = 5;
		/// <summary>
		/// Added to the block corner; block (10, 64, -3) gives (10.5, 66.5, -2.5) with the default.
		/// </summary>
		public Vector3 spawnOffset = new Vector3(0.5f, 2.5f, 0.5f);
		public float MinDist2ToOrigin;
		/// <summary>
		/// With the defaults every light value passes; when a min channel exceeds its max, the
		/// range wraps around (see InRange).
		/// </summary>
		public Color32 MinLight = new Color32(0, 0, 0, 0xff);
		public Color32 MaxLight = new Color32(0xff, 0xff, 0xff, 0xff);
		public int maxCount = 3;
		/// <summary>
		/// Slots reserved by SpawnBiome and released on failure or destruction; not serialized, so
		/// it starts at 0.
		/// </summary>
		[NonSerialized]
		internal int count;
	}

	/// <summary>
	/// A loaded asset plus how many of its instances are alive, used to decide when the cache entry
	/// can be dropped.
	/// </summary>
	private class MOBPrefab {
		public GameObject prefab;
		public MobSpec spec;
		public int count;

		/// <summary>
		/// Countdown checked only while no instances are alive; each Spawn resets it to 60.
		/// </summary>
		private float lifetime = 60;

		public GameObject Spawn(Vector3 position, Quaternion rotation) {
			if (prefab == null) {
				Debug.LogWarning("MOB PREFAB: prefab null");
				return null;
			}
			lifetime = 60f;

			GameObject instance = Instantiate<GameObject>(prefab, position, rotation);

			HealthBase mobHB = instance.GetComponent<HealthBase>();
			if (mobHB != null)
				mobHB.OnDestroyed += OnDestroyMOB;

			MOB_COUNT++;
			count++;
			return instance;
		}

		void OnDestroyMOB() {
			MOB_COUNT--;
			// Releases the slot SpawnBiome reserved for this spec.
			spec.count--;
			count--;
		}

		/// <summary>
		/// Returns true once the countdown reaches zero or below.
		/// </summary>
		public bool Update(float DT) {
			lifetime -= DT;
			return lifetime <= 0f;
		}
	}

	/// <summary>
	/// Every second while unpaused, each loaded prefab with no live instances loses the current
	/// frame's deltaTime from its lifetime. Expired keys are removed afterwards because removing
	/// entries inside the foreach would throw.
	/// </summary>
	private IEnumerator CheckMobPrefabs() {
		var destroyList = new List<string>();
		while (true) {
			yield return new WaitForSeconds(1f);
			if (Inventory.isPaused)
				continue;

			foreach (var kv in mobPrefabs) {
				var prefabInfo = kv.Value;
				// Entries still loading or failed to load are kept, so failed names stay blocked
				// in SpawnBiome.
				if (prefabInfo.prefab == null)
					continue;

				if (prefabInfo.count <= 0 && prefabInfo.Update(Time.deltaTime))
					destroyList.Add(kv.Key);
			}

			if (destroyList.Count > 0) {
				foreach (var kv in destroyList) {
					Debug.Log("MOB MANAGER: remove prefab " + kv);
					mobPrefabs.Remove(kv);
				}
				destroyList.Clear();
			}
		}
	}

	private void Start() {
		mobPrefabs = new Dictionary<string, MOBPrefab>();
		StartCoroutine(SpawnMobs());
		StartCoroutine(CheckMobPrefabs());
	}

	/// <summary>
	/// Clears this object children.
	/// </summary>
	public void ClearMobs() {
		Helper.DestroyChildren(gameObject);
	}

	/// <summary>
	/// Cleanes the mobs.
	/// </summary>
	private void CleanMobs() {
		// Compared as squared distances; the default 60 gives 3600.
		var range = cleanDistance * cleanDistance;
		for (int i = 0; i < transform.childCount; i++) {
			var child = transform.GetChild(i);
			if (child == null)
				continue;

			// Inactive children are never removed by this pass.
			if (!child.gameObject.activeInHierarchy)
				continue;

			var distance = (child.position - player.position).sqrMagnitude;
			if (distance > range) {
				// Destroy is deferred until the end of the frame, so childCount and indices stay
				// stable during the loop.
				Destroy(child.gameObject);
			}
		}
	}

	/// <summary>
	/// Converts a block light, lit by the current sun, to a color.
	/// </summary>
	/// <returns>The light color.</returns>
	/// <param name="light">Light.</param>
	private Color32 toRGB(Blocksters.Terrain.chunk.BlockLight light) {
		// Each channel is the block light plus the sun colour scaled by the sky value, times 16,
		// capped at 255. With no sky light, R = 10 gives 160 and R = 16 gives 256, which is capped
		// to 255.
		var sun = timeManager.realSun;
		return new Color32(
			(byte)Mathf.Min(255f, (light.R + sun.r * light.S) * 16), 
			(byte)Mathf.Min(255f, (light.G + sun.g * light.S) * 16), 
			(byte)Mathf.Min(255f, (light.B + sun.b * light.S) * 16), 0xff);
	}

	/// <summary>
	/// Periodically cleans the mobs far from the player.
	/// </summary>
	private IEnumerator SpawnMobs() {
		// Runs every three seconds and only cleans; creatures are created only through the public
		// spawn methods.
		while (true) {
			yield return new WaitForSeconds(3);
			CleanMobs();
		}
	}
	/// <summary>
	/// Determines if is in range the specified min, max and value.
	/// </summary>
	/// <returns><c>true</c> if is in range the specified min max value; otherwise, <c>false</c>.</returns>
	/// <param name="min">Minimun.</param>
	/// <param name="max">Max.</param>
	/// <param name="value">Value.</param>
	private bool InRange(float min, float max, float value) {
		// A reversed pair is a wrap-around range; min 200, max 50 accepts 220 and 30 but rejects
		// 100.
		if (min <= max)
			return (min <= value) && (value <= max);
		else
			return (value >= min) || (value <= max);
	}

	/// <summary>
	/// Alpha is ignored; all three colour channels must pass.
	/// </summary>
	public bool InRange(Color32 minLight, Color32 maxLight, Color32 light) {
		return InRange(minLight.r, maxLight.r, light.r) && 
			InRange(minLight.g, maxLight.g, light.g) && 
			InRange(minLight.b, maxLight.b, light.b);
	}

	/// <summary>
	/// Spawns the mob.
	/// </summary>
	/// <param name="mobId">Mob identifier.</param>
	private IEnumerator SpawnBiome(MOBTypes mobId, Vector3i position, Action<GameObject> mobFunc, Quaternion rotation, int level = 0) {
		var mob = mobs[(int)mobId];
		// The slot is reserved before any yield, so overlapping coroutines cannot exceed maxCount;
		// each early exit below gives it back.
		if (mob.count >= mob.maxCount)
			yield break;
		mob.count++;
		
		resourceName.Length = 0;
		resourceName.Append(mob.resource.ToString());
		resourceName.Append('/');
		resourceName.Append(Enum.GetName(typeof(MOBTypes), mobId));
		var mobName = resourceName.ToString();

		GameObject monster = null;
		MOBPrefab prefab;
		if (mobPrefabs.ContainsKey(mobName)) {
			prefab = mobPrefabs[mobName];
			// The name is loading in another coroutine or failed earlier, so this request is
			// abandoned.
			if (prefab.prefab == null) {
				mob.count--;
				yield break;
			}
		}
		else {
			prefab = new MOBPrefab();
			// Registered before loading so that concurrent requests for the same name stop at the
			// check above instead of loading it twice.
			mobPrefabs[mobName] = prefab;

			var resourceLoading = Resources.LoadAsync(mobName);
			yield return resourceLoading;

			monster = resourceLoading.asset as GameObject;
			if (monster != null) {
				prefab.prefab = monster;
				// Set only here, so a cached prefab's spec is the one that loaded it.
				prefab.spec = mob;
			}
			else {
				Debug.LogWarning("MOB MANAGER: failed to load " + mobName);
				mob.count--;
				yield break;
			}
		}

		while (Inventory.isPaused)
			yield return new WaitForEndOfFrame();

		var mobPosition = new Vector3(position.X, position.Y, position.Z) + mob.spawnOffset;

		var sumgo = Instantiate<GameObject>(summonEffect, mobPosition, Quaternion.identity);
		if (sumgo == null) {
			mob.count--;
			yield break;
		}
		
		yield return StartCoroutine(Helper.WaitForSecondsWithPause(1f));

		// Unity's null check becomes true if the effect was destroyed during the wait, which
		// routes to the release branch.
		if (sumgo != null) {
			monster = prefab.Spawn(mobPosition, rotation);
			if (monster != null) {
				monster.transform.parent = transform;
				var health = monster.GetComponent<Health>();
				if (health != null) {
					// Narrowed to a byte; enum values above 255 would wrap.
					health.setID((byte)mobId);
				}
				if(level != 0)
				{
					MobLvl mobLvl = monster.GetComponent<MobLvl>();
					if(mobLvl != null)
					{
						mobLvl.SetLevel(level);
					}
				}
			} else {
				Destroy(sumgo);  
				mob.count--;
				yield break;
			}
		}
		else {
			mob.count--;
			yield break;
		}

		yield return StartCoroutine(Helper.WaitForSecondsWithPause(1f));

		// The effect is activated one paused-aware second after the creature is created.
		if (sumgo != null)
			sumgo.SetActive(true);

		yield return new WaitForEndOfFrame();

		// summon
		if (monster != null) {
			monster.SetActive(true);
			if (mobFunc != null)
				mobFunc(monster);
		}
	}

	/// <summary>
	/// Rejected when paused, when creatures are disabled in story mode, when spawning is off, or
	/// when either the global or per-type cap is full. The light at the chosen block and the
	/// player's distance must also pass before spawning.
	/// </summary>
	public void TrySpawn(Vector3i spawnerPos, MOBTypes mobId, int spawnerDistance = -1, Action<GameObject> mobFunc = null) {
		if (
			(Inventory.isPaused) ||
			(TerrainLoader.Mode == WorldMode.Story && !GameSettings.enableCreatures) ||
			(spawnMobs == false)) {
				return;
		}
		
		if (MOB_COUNT >= maxMobs)
			return;

		var mob = mobs[(int)mobId];
		if (mob.count >= mob.maxCount)
			return;

		var position = new Vector3i();
		// -1 means the spec's spawnerDistance is used.
		if (spawnerDistance == -1)
			spawnerDistance = mob.spawnerDistance;

		switch (mob.spawnStrategy) {
			case SpawnStrategy.Aquatic:
				if (!findAquaticPosition(spawnerPos, spawnerDistance, out position))
					return;
				break;
			case SpawnStrategy.Terrestrial:
				if (!findTerrestrialPosition(spawnerPos, spawnerDistance, out position))
					return;
				break;
			case SpawnStrategy.WaterSurface:
				if (!findWaterSurfacePosition(spawnerPos, spawnerDistance, out position))
					return;
				break;
			case SpawnStrategy.Air:
				if (!findAirPosition(spawnerPos, spawnerDistance, out position))
					return;
				break;
		}
		
		var block = terrainLoader.world[position];
		if (!InRange(mob.MinLight, mob.MaxLight, toRGB(block.light)))
			return;

		// check distance condition
		var maxDistSq = maxSpawnDistance * maxSpawnDistance;
		// With defaults 10 and 32 the squared band is 100 to 1024. A spot 20 blocks away (400)
		// passes, and one 5 away (25) is rejected.
		var minDistSq = minSpawnDistance * minSpawnDistance;

		var distSq = ((player.position - new Vector3(position.X, position.Y, position.Z))).sqrMagnitude;

		if (distSq > maxDistSq || distSq < minDistSq)
			return;

		// Gives a random yaw around the vertical axis at level 0.
		StartCoroutine(SpawnBiome(
			mobId, position, mobFunc, 
			Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0f, 360f), 0))));
	}

	/// <summary>
	/// Forces the spawn of a mob at specified position
	/// </summary>
	/// <param name="spawnerPos"></param>
	/// <param name="mobId"></param>
	/// <param name="spawnerDistance"></param>
	/// <param name="mobFunc"></param>
	public void ForceSpawn(Vector3i spawnerPos, MOBTypes mobId, int spawnerDistance = -1, Action<GameObject> mobFunc = null, Quaternion rotation = new Quaternion(), int level = 0) {
		// Places the creature at spawnerPos with no position search, light or player-distance
		// check and no global cap; SpawnBiome still applies the per-type cap.
		if (Inventory.isPaused)
			return;
		var mob = mobs[(int)mobId];
		if (spawnerDistance == -1)
			spawnerDistance = mob.spawnerDistance;
		StartCoroutine(SpawnBiome(mobId, spawnerPos, mobFunc, rotation, level));
	}

	public void SpawnSpawner(
		Vector3i spawnerPos, MOBTypes mobId, 
		Action<GameObject> mobFunc = null, 
		Quaternion rotation = new Quaternion()) {
		
		if (Inventory.isPaused)
			return;

		// Checks the per-type cap and runs the position search with the spec's distance, but skips
		// the global cap, light and player distance.
		var mob = mobs[(int)mobId];
		if (mob.count >= mob.maxCount)
			return;

		var position = new Vector3i();
		switch (mob.spawnStrategy) {
			case SpawnStrategy.Aquatic:
				if (!findAquaticPosition(spawnerPos, mob.spawnerDistance, out position))
					return;
				break;
			case SpawnStrategy.Terrestrial:
				if (!findTerrestrialPosition(spawnerPos, mob.spawnerDistance, out position))
					return;
				break;
			case SpawnStrategy.WaterSurface:
				if (!findWaterSurfacePosition(spawnerPos, mob.spawnerDistance, out position))
					return;
				break;
			case SpawnStrategy.Air:
				if (!findAirPosition(spawnerPos, mob.spawnerDistance, out position))
					return;
				break;
		}

		// Baby_Gryphon is the only type given a non-zero level here.
		var level = mobId == MOBTypes.Baby_Gryphon ? 1 : 0;
		StartCoroutine(SpawnBiome(mobId, position, mobFunc, rotation, level));
	}

	public Vector3i FindSpawnPosition(Vector3i spawnerPos, MOBTypes mobId, int spawnerDistance = -1) {
		var mob = mobs[(int)mobId];
		var position = new Vector3i();
		if (spawnerDistance == -1)
			spawnerDistance = mob.spawnerDistance;

		switch (mob.spawnStrategy) {
			case SpawnStrategy.Aquatic:
				// The bool results are discarded, so the returned value is whatever the search
				// wrote to its out parameter.
				findAquaticPosition(spawnerPos, spawnerDistance, out position);
				break;
			case SpawnStrategy.Terrestrial:
				findTerrestrialPosition(spawnerPos, spawnerDistance, out position);
				break;
			case SpawnStrategy.WaterSurface:
				findWaterSurfacePosition(spawnerPos, spawnerDistance, out position);
				break;
			case SpawnStrategy.Air:
				findAirPosition(spawnerPos, spawnerDistance, out position);
				break;
		}

		return position;
	}

	/// <summary>
	/// Closest the specified position and predicate.
	/// </summary>
	/// <returns>The closest mob.</returns>
	/// <param name="position">Position.</param>
	/// <param name="predicate">Predicate.</param>
	public GameObject closest(Vector3 position, Predicate<GameObject> predicate) {
		// The starting length is never compared until obj is set, so the first live child that
		// passes the predicate becomes the first candidate.
		GameObject obj = null;
		float length = 0f;

		for (int i = 0; i < transform.childCount; i++) {
			var child = transform.GetChild(i);
			if (child == null)
				continue;

			var health = child.GetComponent<Health>();
			// Children without Health are still candidates.
			if (health != null && health.IsDead())
				continue;

			var p = child.transform.position - position;
			var t = p.sqrMagnitude;
			// The predicate runs only for children nearer than the current best, so farther ones
			// are never tested; returns null if none qualifies.
			if (t < length || obj == null) {
				if (!predicate(child.gameObject))
					continue;

				obj = child.gameObject;
				length = t;
			}
		}

		return obj;
	}

	/// <summary>
	/// Sets the maximum mob count.
	/// </summary>
	/// <param name="count">Count.</param>
	public void MaxMobsCount(int count) {
		// Affects only later TrySpawn calls; creatures already alive stay.
		this.maxMobs = count;
	}
}

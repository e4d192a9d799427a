// Saving: the world and the character kept and loaded again, through the game's own classes wired as the play
// scene wires them.
using System;
using System.IO;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class GameJobsTests : IDisposable
{
	/// <summary>
	/// Each test instance gets its own temp folder, named by a new Guid, so one test's saves cannot
	/// be read by another; Dispose deletes it.
	/// </summary>
	readonly string folder = Path.Combine (Path.GetTempPath (), "game-jobs-" + Guid.NewGuid ().ToString ("N"));

	public GameJobsTests ()
	{
		// The engine is reset before DataFolder points at this test's folder, so every file the
		// game writes lands inside it.
		Engine.Reset ();
		Engine.DataFolder = folder;
	}

	public void Dispose ()
	{
		Engine.Reset ();
		if (Directory.Exists (folder)) Directory.Delete (folder, true);
	}

	static GameObject Go (string name = "go") { return new GameObject (name); }

	// The play scene's world part: terrain and hub, the player, and the sky's day manager.
	class Play { public TerrainLoader terrain; public GameObject player; public DayTimeManager day; }

	/// <summary>
	/// Builds the scene inside Engine.Build, creating the player first because the terrain and the
	/// day manager both keep its transform. The more callback runs last, so callers can add
	/// components that refer to p.terrain and p.day.
	/// </summary>
	static Play BuildPlay (Action<Play> more = null)
	{
		var p = new Play ();
		Engine.Build (() => {
			p.player = new GameObject ("Player") { tag = "Player" };
			p.player.transform.position = new Vector3 (0.5f, 2, 0.5f);
			var structures = Go ("Terrain").AddComponent<StructureLoader> ();
			p.terrain = structures.gameObject.AddComponent<TerrainLoader> ();
			p.terrain.structureLoader = structures;
			p.terrain.player = p.player.transform;
			p.terrain.chunkPrefab = Engine.Prefab ("Chunk").AddComponent<ChunkLoader> ();
			p.terrain.horDistance = p.terrain.verDistance = 16;
			Go ("MasterDatabase").AddComponent<MasterDatabase> ().terrain = p.terrain;
			// The weather and its motor are only asked for humidity and whether the player is in space.
			var body = Go ("Body");
			// Kept inactive, so its components serve only as references and do not run their own
			// Unity updates.
			body.SetActive (false);
			body.AddComponent<AABBCharacterController> ();
			var weather = body.AddComponent<WeatherController> ();
			weather.motor = body.AddComponent<CharacterMotor> ();
			p.day = Go ("Sky").AddComponent<DayTimeManager> ();
			p.day.player = p.player.transform;
			p.day.worldLoader = p.terrain;
			p.day.weather = weather;
			p.day.sphereSky = p.day.transform;
			p.day.directionalLight = true;
			p.day.sunLight = Go ("Sun").AddComponent<Light> ();
			p.day.moonLight = Go ("Moon").AddComponent<Light> ();
			p.day.spaceLight = Go ("Space").AddComponent<Light> ();
			p.day.nightEffect = Go ("Night");
			if (more != null) more (p);
		});
		return p;
	}

	// Enters the play scene with the character and world the menu chose.
	static Play Session ()
	{
		// Each call resets the engine and loads the character and world by name. A second call
		// therefore sees only what reached disk.
		Engine.Reset ();
		CharPrefs.Load ("Hero");
		TerrainLoader.GlobalPersistence = Go ("Menu").AddComponent<WorldManager> ().Load ("Home");
		return BuildPlay (p => {
			var stats = p.player.AddComponent<StatsCollector> ();
			stats.attributes = p.player.AddComponent<CharacterAttributeList> ();
			p.player.AddComponent<Experience> ().stats = stats;
			p.player.AddComponent<TouchControl> ();
			p.player.AddComponent<DistanceCounter> ();
			var spawner = p.player.AddComponent<TerrainAwareSpawner> ();
			spawner.terrain = p.terrain;
			var save = p.player.AddComponent<PlayerStateSave> ();
			save.player = p.player.transform;
			save.terrain = p.terrain;
			save.stats = stats;
			save.time = p.day;
			save.playerSpawner = spawner;
		});
	}

	[Fact]
	public void WorldAndCharacterSavedAndLoaded ()
	{
		Play p = Session ();
		// Three frames let the world load before any block or stat is changed.
		Engine.RunFrames (3);
		var at = new Vector3 (5.5f, 3, 7.5f);
		p.player.transform.position = at;
		p.terrain.world [Vector3i.Floor (at)] = new Block (BlockTypes.Stone);
		p.player.GetComponent<Experience> ().curExp = 7;
		p.player.GetComponent<DistanceCounter> ().distanceTravelled = 42;
		// Only the character data is saved explicitly here; the stone block set above must still
		// be read back by the next session.
		p.player.GetComponent<PlayerStateSave> ().SaveCharacterData ();
		float time = p.day.time;

		p = Session ();
		Engine.RunFrames (3);
		Assert.Equal (at, p.player.transform.position);
		Assert.Equal (BlockTypes.Stone.id, p.terrain.world [Vector3i.Floor (at)].id);
		Assert.Equal (7, p.player.GetComponent<Experience> ().curExp);
		Assert.Equal (42, p.player.GetComponent<DistanceCounter> ().distanceTravelled);
		// The time captured before reloading must come back as the new day manager's starting
		// time.
		Assert.Equal (time, p.day.dayStart);
	}
}

// Spawner blocks: the start program's play scene, a spawner placed in the loaded world near the player.
using System.IO;
using System.Linq;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class MobSpawnTests : AtTheMenu
{
	[Fact]
	public void SpawnerWithAMobIdSpawnsItUpToItsMaxCountAndOneWith255SpawnsNothing ()
	{
		foreach (string line in new [] { "type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300" })
			Start.Commands.Run (line);
		MOBManagement.MOB_COUNT = 0;
		MOBManagement mobs = MasterDatabase.instance.mobManager;
		TerrainLoader terrain = MasterDatabase.instance.terrain;
		Vector3 player = GameObject.FindWithTag ("Player").transform.position;
		int x = Mathf.FloorToInt (player.x) + 16, z = Mathf.FloorToInt (player.z);
		Vector3i spawner = new Vector3i (x, terrain.generator.GetTerrainHeight (x, z) + 1, z);
		int goblins () => mobs.GetComponentsInChildren<Health> ().Count (h => h.name.StartsWith ("Goblin"));

		StringWriter errors = new StringWriter ();
		TextWriter console = System.Console.Error;
		System.Console.SetError (errors);
		try {
			terrain.world [spawner] = new Block (BlockTypes.Spawner, 255);
			Engine.RunFrames (600);
		} finally { System.Console.SetError (console); }
		Assert.Equal ("", errors.ToString ());
		Assert.Equal (0, mobs.transform.childCount);

		// Placed again with a mob id: the chunk's loader is loaded again and picks it up.
		terrain.world [spawner] = new Block (BlockTypes.Spawner, (byte) MOBTypes.Goblin);
		Engine.RunFrames (600);
		Assert.InRange (goblins (), 1, 3);
		Engine.RunFrames (2400);
		Assert.Equal (mobs.mobs [(int) MOBTypes.Goblin].maxCount, goblins ());
	}
}

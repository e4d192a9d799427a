// The start program (Start/): its scenes load and run, and its input lines play the game.
using System.IO;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class StartTests
{
	public StartTests ()
	{
		Start.Program.Setup (Path.Combine (Path.GetTempPath (), "start-tests-" + Path.GetRandomFileName ()));
		TerrainLoader.GlobalPersistence = null;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu");
		Engine.Frame ();
	}

	// Runs input lines as the start reads them; returns the errors the game logged meanwhile.
	static string Run (params string [] lines)
	{
		StringWriter errors = new StringWriter ();
		TextWriter console = System.Console.Error;
		System.Console.SetError (errors);
		try { foreach (string line in lines) Start.Commands.Run (line); }
		finally { System.Console.SetError (console); }
		return errors.ToString ();
	}

	[Fact]
	public void ScenesLoadFromTheMenuAndRunWithoutErrors ()
	{
		Assert.Equal ("", Run ("type \"Profile Name\" Ann", "click Create", "frames 300", "touch 400 300", "button Settings", "click \"Main Menu\"", "frames 300"));
		Assert.NotNull (Object.FindObjectOfType<MenuActions> ());
		Assert.Equal ("", Run ("type \"World Name\" Test", "click \"Create World\"", "click \"Ann/Select\"", "frames 300"));
		Assert.Equal ("Test", WorldManager.loadedWorldName);
		Assert.NotNull (MasterDatabase.instance.terrain.world);
	}

	[Fact]
	public void DiggingDownPutsTheBlockInTheInventory ()
	{
		Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300");
		IWorld world = MasterDatabase.instance.terrain.world;
		Vector3i below = Vector3i.Floor (GameObject.FindWithTag ("Player").transform.position + Vector3.down);
		string block = world [below].type.name;
		Assert.Equal ("", Run ("axis \"Mouse Y\" -100", "frames 1", "axis \"Mouse Y\" 0", "button Fire1 100", "frames 30"));
		Assert.True (world [below].type.air);
		Assert.Equal (1, GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector> ().Count (block));
	}
}

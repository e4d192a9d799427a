// The start program (Start/): its scenes load and run, and its input lines play the game.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

// The start on a fresh data folder at the menu, as each test of the start's input lines begins it, with the
// engine's rolls seeded (the same mobs, blows and weather each run); the labels the screen shows, "[name] text".
[Collection ("Engine")]
public abstract class AtTheMenu : System.IDisposable
{
	protected readonly List<string> shown = new List<string> ();
	protected string folder;

	protected AtTheMenu (string folder = null)
	{
		UILabel.TextChanged += Shown;
		Menu (folder);
	}

	public virtual void Dispose () { UILabel.TextChanged -= Shown; TerrainLoader.GlobalPersistence = null; }

	void Shown (UILabel label) { shown.Add ("[" + label.name + "] " + label.text); }

	// The start on the data folder (a new one if none is given), at the menu.
	protected void Menu (string folder = null)
	{
		this.folder = folder ?? Path.Combine (Path.GetTempPath (), "start-tests-" + Path.GetRandomFileName ());
		Start.Program.Setup (this.folder);
		Random.InitState (1);
		TerrainLoader.GlobalPersistence = null;
		Notify.message.Clear ();
		MOBManagement.MOB_COUNT = 0;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu");
		Engine.Frame ();
	}
}

[Collection ("Engine")]
public class StartTests : AtTheMenu
{
	public override void Dispose () { base.Dispose (); Inventory.allowInput = true; } // the quit leaves it off

	// Runs input lines as the start reads them; returns the errors the game logged meanwhile.
	public static string Run (params string [] lines)
	{
		StringWriter errors = new StringWriter ();
		TextWriter console = System.Console.Error;
		System.Console.SetError (errors);
		try { foreach (string line in lines) Start.Commands.Run (line); }
		finally { System.Console.SetError (console); }
		return LessNoReceiver (errors.ToString ());
	}

	// Errors less the one the engine logs, as Unity does, for a message the game sends that no script of the
	// game receives: PlayerHealth's "GetHit" at a hit.
	public static string LessNoReceiver (string errors) => errors
		.Replace ("Error: BroadcastMessage GetHit has no receiver!" + System.Environment.NewLine, "");

	[Fact]
	public void ScenesLoadFromTheMenuAndRunWithoutErrors ()
	{
		Assert.Equal ("", Run ("type \"Profile Name\" Ann", "click Create", "frames 300", "touch 400 300", "button Settings", "click \"Main Menu\"", "frames 300"));
		Assert.NotNull (Object.FindObjectOfType<MenuActions> ());
		Assert.Equal ("", Run ("type \"World Name\" Test", "click \"Create World\"", "click \"Ann/Select\"", "frames 300"));
		Assert.Equal ("Test", WorldManager.loadedWorldName);
		Assert.Null (Object.FindObjectOfType<MenuActions> ());
		Assert.NotNull (Object.FindObjectOfType<MasterDatabase> ().terrain.world);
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

	[Fact]
	public void ABlockDugJustAfterASaveIsKeptAtQuit ()
	{
		PlayerPrefs.SetFloat ("Save Every", 10); // the autosave interval, as the settings keep it
		Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300");
		StringWriter log = new StringWriter ();
		TextWriter console = System.Console.Out;
		System.Console.SetOut (log);
		try { for (int i = 0; i < 100 && !log.ToString ().Contains ("Saved Succesfully"); i++) Run ("frames 10"); }
		finally { System.Console.SetOut (console); }
		Assert.Contains ("Saved Succesfully", log.ToString ());
		TerrainLoader terrain = MasterDatabase.instance.terrain;
		Vector3i below = Vector3i.Floor (GameObject.FindWithTag ("Player").transform.position + Vector3.down);
		Run ("axis \"Mouse Y\" -100", "frames 1", "axis \"Mouse Y\" 0", "button Fire1 100", "frames 30");
		Assert.True (terrain.world [below].type.air);
		Vector3i chunk = Chunk.OriginOf (below.X, below.Y, below.Z);
		Assert.Null (terrain.persistence.LoadChunk (chunk));
		Application.Quit (); // as the start does at the end of its input
		Assert.NotNull (terrain.persistence.LoadChunk (chunk));
		Assert.Null (GameObject.FindWithTag ("Player"));
	}

	[Fact]
	public void CriticalBatteryQuitsTheGameAndTheStartReadsNoFurther ()
	{
		StringReader input = new StringReader ("type \"Profile Name\" Ann\nclick Create\nframes 60\nbattery 0.04\nframes 1500\nclick Create\n");
		StringWriter output = new StringWriter ();
		TextWriter console = System.Console.Out;
		System.Console.SetIn (input);
		System.Console.SetOut (output);
		try { Start.Program.Main (new [] { Path.Combine (Path.GetTempPath (), "start-tests-" + Path.GetRandomFileName ()) }); }
		finally { System.Console.SetOut (console); }
		Assert.True (Application.quitRequested);
		Assert.Contains ("[Notification] Critical battery power, the game will automatically quit in 15 seconds", output.ToString ());
		Assert.Null (GameObject.FindWithTag ("Player"));
		Assert.Equal ("click Create", input.ReadLine ());
	}

	[Fact]
	public void SpaceAboveTheDefaultWorldLowersGravityAndItsGreensGetThePhoenixEgg ()
	{
		// Up from the spawn of the default world (seed "start") into the greens of space, west onto their ground.
		string [] turn = { "axis \"Mouse X\" -10.5", "frames 1", "axis \"Mouse X\" 0", "frames 30" };
		Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300", "button Fly", "button Jump 1000");
		Run (turn.Concat (new [] { "axis Vertical 1", "frames 90", "axis Vertical 0", "button Fly", "frames 120" }).ToArray ());
		Transform player = GameObject.FindWithTag ("Player").transform;
		float ground = player.position.y;
		Assert.InRange (ground, Blocksters.Terrain.generator.ChunkGenerator.SpaceLevel, 98);
		Run ("button Jump 60");
		float greens = player.position.y - ground;
		Assert.InRange (greens, 0, 5.3f);
		// South into space: the same jump, held as long, rises higher than any jump on the greens.
		Run (turn.Concat (new [] { "axis Vertical 1", "frames 600", "axis Vertical 0", "frames 120", "button Jump 60" }).ToArray ());
		Assert.InRange (player.position.y - ground, 6, 8.5f);
		// Back north onto the greens, where the phoenix lays its egg (60 to 105 s from the start); broken by the player, it hatches.
		Run (turn.Concat (turn).Concat (new [] { "axis Vertical 1", "frames 600", "axis Vertical 0" }).ToArray ());
		PhoenixEggHealth egg = null;
		for (int i = 0; i < 80 && (egg = UnityEngine.Object.FindObjectOfType<PhoenixEggHealth> ()) == null; i++) Run ("frames 60");
		egg.Attacked (-egg.maxHealth, player.GetComponent<PlayerHealth> (), null);
		Run ("frames 180"); // the summoning takes two seconds
		Assert.NotNull (GameObject.Find ("Phoenix(Clone)"));
	}
}

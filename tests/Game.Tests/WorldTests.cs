// The world through the game's classes as the scenes join them: the worlds menu, world loading and saving,
// placing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs tests in the same collection one at a time, which matters because Engine and
/// TerrainLoader.GlobalPersistence are static.
/// </summary>
[Collection ("Engine")]
public class WorldTests : IDisposable
{
	/// <summary>
	/// A new folder for each test instance, named with a 32-hex-digit GUID, so worlds saved by one
	/// test never show up in another. Dispose deletes it with everything inside.
	/// </summary>
	readonly string folder = Path.Combine (Path.GetTempPath (), "world-tests-" + Guid.NewGuid ().ToString ("N"));
	/// <summary>
	/// Assigned by the Play scene builder on each build, so after a second Play it refers to the
	/// new player.
	/// </summary>
	Transform player;

	public WorldTests ()
	{
		Engine.Reset ();
		Engine.DataFolder = folder;
		// Play reads GlobalPersistence right after LoadWorld, so it is static state that is
		// cleared here and in Dispose to keep one test's world out of the next.
		TerrainLoader.GlobalPersistence = null;
		// The play scene's world: the hub, the terrain following the player, the player placed by the spawner.
		Engine.Scenes ["Play"] = () => {
			MasterDatabase master = new GameObject ("MasterDatabase").AddComponent<MasterDatabase> ();
			TerrainLoader terrain = master.terrain = new GameObject ("Terrain").AddComponent<TerrainLoader> ();
			terrain.manager = terrain.gameObject.AddComponent<WorldManager> ();
			terrain.structureLoader = terrain.gameObject.AddComponent<StructureLoader> ();
			terrain.chunkPrefab = Engine.Prefab ("Chunk").AddComponent<ChunkLoader> ();
			terrain.horDistance = terrain.verDistance = 16;
			// The field is set so tests can move the player and read its position.
			player = terrain.player = new GameObject ("Player") { tag = "Player" }.transform;
			player.gameObject.AddComponent<AABBCharacterController> ();
			player.gameObject.AddComponent<TerrainAwareSpawner> ().terrain = terrain;
		};
	}

	public void Dispose ()
	{
		Engine.Reset ();
		TerrainLoader.GlobalPersistence = null;
		Directory.Delete (folder, true);
	}

	// Opens a world from the main menu (a seed given to a new world first) and runs the play scene's first frame.
	static TerrainLoader Play (string world, string seed = null)
	{
		// The menu is assigned inside the Build callback and used after Build returns.
		MenuActions menu = null;
		Engine.Build (() => {
			menu = new GameObject ("Menu").AddComponent<MenuActions> ();
			menu.worldManager = menu.gameObject.AddComponent<WorldManager> ();
		});
		menu.LoadWorld (world);
		// The seed is set after LoadWorld and before LoadPlayScene, so the scene starts with it.
		// When seed is null, the world keeps the seed that loading gave it.
		if (seed != null)
			TerrainLoader.GlobalPersistence.seed = seed;
		menu.LoadPlayScene ();
		// One frame lets the play scene's components run before the static instance is returned.
		Engine.Frame ();
		return TerrainLoader.instance;
	}

	// A tool of the player's with the item held in the right hand.
	static T Holding<T> (string item, int count, Action<T, InventoryCollector> wire) where T : MonoBehaviour
	{
		T tool = null;
		InventoryCollector hand = null;
		Engine.Build (() => {
			hand = new GameObject ("Inventory") { tag = "Inventory" }.AddComponent<InventoryCollector> ();
			hand.equipment = hand.gameObject.AddComponent<InvEquipment> ();
			tool = new GameObject ("Tool").AddComponent<T> ();
			wire (tool, hand);
		});
		// One equipped slot holding count items; for example, ("Brick", 3) gives three bricks.
		hand.equipment.Equip (new ItemSlot { item = InvDatabase.CreateItem (item, 0, count) });
		return tool;
	}

	static T Placer<T> (string item, int count) where T : Placer
	{
		// The collector and its equipment are both wired, so the placer sees the slot that Holding
		// equips.
		return Holding<T> (item, count, (p, hand) => { p.collector = hand; p.equipment = hand.equipment; });
	}

	// The right button pressed and released while aiming along the ray, as EventFallthrough sends it.
	static void Place (Placer placer, Ray aim)
	{
		// Both messages are sent by name. The frame afterwards lets the placement take effect
		// before the caller checks the world.
		placer.SendMessage ("Placed", aim);
		placer.SendMessage ("Placing", aim);
		Engine.Frame ();
	}

	[Fact]
	public void WorldMadeFromItsSeedKeepsWhatIsSetThroughIWorldAfterSaveAndLoad ()
	{
		TerrainLoader terrain = Play ("Valley");
		string seed = terrain.persistence.seed;
		// Eight sample points, from (0, 0) through (259, -77), to check that the reloaded world
		// regenerates the same terrain from its seed.
		int [] heights = Enumerable.Range (0, 8).Select (i => terrain.generator.GetTerrainHeight (i * 37, -i * 11)).ToArray ();
		// Flooring picks the block that contains the player; for example, x = -0.5 gives -1, not
		// 0.
		Vector3i p = new Vector3i (Mathf.FloorToInt (player.position.x), Mathf.FloorToInt (player.position.y), Mathf.FloorToInt (player.position.z));
		Assert.Equal (BlockTypes.None, terrain.world [p].type); // loaded around the player, who stands in the open

		terrain.world [p] = new Block (BlockTypes.Brick, 5);
		terrain.world.AddSpawnPoint (new SpawnPoint (p, "Home"));
		terrain.Save ();
		// Reopens the world from its save with no seed given, so everything asserted below must
		// come from the saved data.
		terrain = Play ("Valley");

		Assert.Equal (seed, terrain.Seed);
		Assert.Equal (heights, Enumerable.Range (0, 8).Select (i => terrain.generator.GetTerrainHeight (i * 37, -i * 11)));
		Assert.Equal (new Block (BlockTypes.Brick, 5), terrain.world [p]);
		Assert.Equal ("Home", terrain.world.GetSpawnPoints ().Single (s => s.coord == p).name);
	}

	[Fact]
	public void WorldListShowsSavedWorldsLastUsedFirstWithTheirModeAndLosesOneOnDelete ()
	{
		UIWorldStorage list = null;
		UIConfirm confirm = null;
		Func<string, GameObject> entry = name => {
			GameObject e = Engine.Prefab (name);
			e.AddComponent<ReferenceObject> ().reference = e;
			e.AddComponent<UIAutoButtonKey> ();
			return e;
		};
		Engine.Build (() => {
			MenuActions menu = new GameObject ("Menu").AddComponent<MenuActions> ();
			menu.worldManager = menu.gameObject.AddComponent<WorldManager> ();
			menu.worldManager.Load ("Old");
			// Moving Old's folder time back a day makes Castle the most recently used, which is
			// why Castle is expected first.
			Directory.SetLastWriteTimeUtc (Path.Combine (WorldManager.GetFolder (), "Old"), DateTime.UtcNow.AddDays (-1));
			menu.worldManager.Load ("Castle").Mode = WorldMode.CREATIVE;
			confirm = menu.confirm = new GameObject ("Confirm").AddComponent<UIConfirm> ();
			confirm.title = confirm.label = confirm.gameObject.AddComponent<UILabel> ();
			// One object stands in for all three buttons.
			confirm.yesButton = confirm.noButton = confirm.okButton = new GameObject ("Button");
			list = new GameObject ("Worlds").AddComponent<UIWorldStorage> ();
			list.gameObject.AddComponent<UITable> ();
			list.worldManager = menu.worldManager;
			list.menuActions = menu;
			list.defaultKey = menu.gameObject.AddComponent<UIAutoButtonKey> ();
			list.newWorld = entry ("New World").transform;
			list.template = entry ("World").AddComponent<WorldDisplay> ();
			list.template.label = list.template.gameObject.AddComponent<UILabel> ();
			list.template.typeSprite = list.template.backgroundSprite = list.template.gameObject.AddComponent<UISlicedSprite> ();
		});
		WorldDisplay [] shown = list.GetComponentsInChildren<WorldDisplay> ();
		Assert.Equal (new [] { "Castle", "Old" }, shown.Select (d => d.label.text));
		Assert.Equal ("Creative", shown [0].typeSprite.spriteName);

		// The delete click goes through the confirm dialog; only the "yes" message and a frame
		// remove the entry.
		shown [0].OnWorldDeleteClick ();
		confirm.SendMessage ("OnClickYes");
		Engine.Frame ();

		Assert.Equal (new [] { "Old" }, list.GetComponentsInChildren<WorldDisplay> ().Select (d => d.label.text));
	}

	[Fact]
	public void PlacerPutsTheHeldBlockBeforeTheFirstSolidBlockOnTheRayAndUsesTheItem ()
	{
		TerrainLoader terrain = Play ("Flat", "flat");
		// Stone at x = 3 and x = 5 on row y = 1. Since y = 1.9 floors to 1, the ray from x = 0.5
		// along +x meets x = 3 first, so the brick goes into x = 2 and x = 4 stays empty.
		terrain.world [3, 1, 0] = terrain.world [5, 1, 0] = new Block (BlockTypes.Stone);
		BlockPlacer placer = Placer<BlockPlacer> ("Brick", 3);
		player.position = new Vector3 (0.5f, 1.9f, 0.5f);

		Place (placer, new Ray (player.position, Vector3.right));

		Assert.Equal (BlockTypes.Brick, terrain.world [2, 1, 0].type);
		Assert.Equal (BlockTypes.None, terrain.world [4, 1, 0].type);
		// Three bricks minus the one placed leaves two.
		Assert.Equal (2, placer.collector.weapon.count);
	}
}

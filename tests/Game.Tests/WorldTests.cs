// The world (issue 14) through the game's classes as the scenes join them: worlds menu, world loading, digging,
// placing, plants, beds (jobs 2, 3, 5, 6, 7, 16).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class WorldTests : IDisposable
{
	readonly string folder = Path.Combine (Path.GetTempPath (), "world-tests-" + Guid.NewGuid ().ToString ("N"));
	Transform player;

	public WorldTests ()
	{
		Engine.Reset ();
		Engine.DataFolder = folder;
		TerrainLoader.GlobalPersistence = null;
		// The play scene's world: the hub, the terrain following the player, the player placed by the spawner.
		Engine.Scenes ["Play"] = () => {
			MasterDatabase master = new GameObject ("MasterDatabase").AddComponent<MasterDatabase> ();
			TerrainLoader terrain = master.terrain = new GameObject ("Terrain").AddComponent<TerrainLoader> ();
			terrain.manager = terrain.gameObject.AddComponent<WorldManager> ();
			terrain.structureLoader = terrain.gameObject.AddComponent<StructureLoader> ();
			terrain.chunkPrefab = Engine.Prefab ("Chunk").AddComponent<ChunkLoader> ();
			terrain.horDistance = terrain.verDistance = 16;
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
		MenuActions menu = null;
		Engine.Build (() => {
			menu = new GameObject ("Menu").AddComponent<MenuActions> ();
			menu.worldManager = menu.gameObject.AddComponent<WorldManager> ();
		});
		menu.LoadWorld (world);
		if (seed != null)
			TerrainLoader.GlobalPersistence.seed = seed;
		menu.LoadPlayScene ();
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
		hand.equipment.Equip (new ItemSlot { item = InvDatabase.CreateItem (item, 0, count) });
		return tool;
	}

	static T Placer<T> (string item, int count) where T : Placer
	{
		return Holding<T> (item, count, (p, hand) => { p.collector = hand; p.equipment = hand.equipment; });
	}

	// The right button pressed and released while aiming along the ray, as EventFallthrough sends it.
	static void Place (Placer placer, Ray aim)
	{
		placer.SendMessage ("Placed", aim);
		placer.SendMessage ("Placing", aim);
		Engine.Frame ();
	}

	// What a dropped item is given (the scene's loot prefab takes these messages).
	class Drop : MonoBehaviour
	{
		public Block block;
		void SelectBlock (Block b) { block = b; }
		void SetCount (int count) { }
		void SetPickup (bool pickup) { }
	}

	[Fact]
	public void WorldMadeFromItsSeedKeepsWhatIsSetThroughIWorldAfterSaveAndLoad ()
	{
		TerrainLoader terrain = Play ("Valley");
		string seed = terrain.persistence.seed;
		int [] heights = Enumerable.Range (0, 8).Select (i => terrain.generator.GetTerrainHeight (i * 37, -i * 11)).ToArray ();
		Vector3i p = new Vector3i (Mathf.FloorToInt (player.position.x), Mathf.FloorToInt (player.position.y), Mathf.FloorToInt (player.position.z));
		Assert.Equal (BlockTypes.None, terrain.world [p].type); // loaded around the player, who stands in the open

		terrain.world [p] = new Block (BlockTypes.Brick, 5);
		terrain.world.AddSpawnPoint (new SpawnPoint (p, "Home"));
		terrain.Save ();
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
			Directory.SetLastWriteTimeUtc (Path.Combine (WorldManager.GetFolder (), "Old"), DateTime.UtcNow.AddDays (-1));
			menu.worldManager.Load ("Castle").Mode = WorldMode.CREATIVE;
			confirm = menu.confirm = new GameObject ("Confirm").AddComponent<UIConfirm> ();
			confirm.title = confirm.label = confirm.gameObject.AddComponent<UILabel> ();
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

		shown [0].OnWorldDeleteClick ();
		confirm.SendMessage ("OnClickYes");
		Engine.Frame ();

		Assert.Equal (new [] { "Old" }, list.GetComponentsInChildren<WorldDisplay> ().Select (d => d.label.text));
	}

	[Fact]
	public void PlacerPutsTheHeldBlockBeforeTheFirstSolidBlockOnTheRayAndUsesTheItem ()
	{
		TerrainLoader terrain = Play ("Flat", "flat");
		terrain.world [3, 1, 0] = terrain.world [5, 1, 0] = new Block (BlockTypes.Stone);
		BlockPlacer placer = Placer<BlockPlacer> ("Brick", 3);
		player.position = new Vector3 (0.5f, 1.9f, 0.5f);

		Place (placer, new Ray (player.position, Vector3.right));

		Assert.Equal (BlockTypes.Brick, terrain.world [2, 1, 0].type);
		Assert.Equal (BlockTypes.None, terrain.world [4, 1, 0].type);
		Assert.Equal (2, placer.collector.weapon.count);
	}

	[Fact]
	public void DiggerBreaksTheFirstSolidBlockOnTheRayAndDropsIt ()
	{
		TerrainLoader terrain = Play ("Flat", "flat");
		terrain.world [3, 1, 0] = terrain.world [5, 1, 0] = new Block (BlockTypes.Stone);
		Digger digger = Holding<Digger> ("Stone Pickaxe", 1, (d, hand) => {
			CharacterAttributeMin digSpeed = new GameObject ("Attributes") { tag = "Attributes" }.AddComponent<CharacterAttributeMin> ();
			digSpeed.gameObject.AddComponent<CharacterAttributeList> ();
			digSpeed.id = InvStat.Identifier.DigSpeed;
			digSpeed.startValue = 1;
			new GameObject ("Chest") { tag = "ChestStorage" }.AddComponent<ChestStorage> ();
			d.gameObject.AddComponent<MeshRenderer> ();
			d.selectorMaterial = new Material ((Shader) null);
			d.particleEffect = Engine.Prefab ("Dig");
			d.terrain = terrain;
			d.inventoryCollector = hand;
			hand.drops = Engine.Prefab ("Loot").AddComponent<Drop> ().gameObject;
		});
		player.position = new Vector3 (0.5f, 1.9f, 0.5f);

		for (int i = 0; i < 130; i++) { // fire held 2 s: 0.3 s to select, 1.5 s to break stone with a pickaxe
			digger.SendMessage ("Firing", new Ray (player.position, Vector3.right));
			Engine.Frame ();
		}

		Assert.Equal (BlockTypes.None, terrain.world [3, 1, 0].type);
		Assert.Equal (BlockTypes.Stone, terrain.world [5, 1, 0].type);
		Drop drop = UnityEngine.Object.FindObjectOfType<Drop> ();
		Assert.Equal (new Block (BlockTypes.Stone), drop.block);
		Assert.Equal (new Vector3 (3.5f, 1f, 0.5f), drop.transform.position);
	}

	[Fact]
	public void SaplingOnGrassGrowsStepByStepAndGoesOnAfterTheWorldIsLoadedAgain ()
	{
		TerrainLoader terrain = Play ("Flat", "flat");
		OakPlantPlacer placer = Placer<OakPlantPlacer> ("Oak Sapling", 1);
		placer.growsOn = new List<string> { "Grass" };

		Place (placer, new Ray (new Vector3 (0.5f, 1.5f, 0.5f), new Vector3 (2, -1, 0)));
		Assert.Equal (BlockTypes.OakSapling, terrain.world [1, 1, 0].type);
		Engine.RunFrames (1300); // an oak grows a step every 20 s
		Assert.Equal (BlockTypes.Bark, terrain.world [1, 1, 0].type);
		Assert.Equal (BlockTypes.None, terrain.world [1, 2, 0].type);

		GrowingPlant.SaveData (); // the autosave
		terrain = Play ("Flat");
		Engine.RunFrames (1300);
		Assert.Equal (BlockTypes.Bark, terrain.world [1, 2, 0].type);
	}

	[Fact]
	public void BedMakesTheSpawnThePlayerRespawnsAt ()
	{
		TerrainLoader terrain = Play ("Flat", "flat");
		BedLocator beds = null;
		Engine.Build (() => {
			beds = new GameObject ("Beds").AddComponent<BedLocator> ();
			beds.terrain = terrain;
			beds.spawnDot = Engine.Prefab ("Spawn").AddComponent<RadarPoint> ();
		});

		beds.SetBedSpawn (new Vector3i (6, 1, -3)); // sleeping in a bed there
		player.SendMessage ("Respawn");

		Assert.Equal (new Vector2 (6.5f, -2.5f), new Vector2 (player.position.x, player.position.z));
		Assert.InRange (player.position.y, 2f, 6f);
	}

	[Fact]
	public void SpaceAboveTheDefaultWorldLowersGravityAndItsGreensGetThePhoenixEgg ()
	{
		Start.Program.Setup (folder);
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu");
		Engine.Frame ();
		// Up from the spawn of the default world (seed "start") into the greens of space, west onto their ground.
		string [] turn = { "axis \"Mouse X\" -10.5", "frames 1", "axis \"Mouse X\" 0", "frames 30" };
		StartTests.Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300", "button Fly", "button Jump 1000");
		StartTests.Run (turn.Concat (new [] { "axis Vertical 1", "frames 90", "axis Vertical 0", "button Fly", "frames 120" }).ToArray ());
		Transform player = GameObject.FindWithTag ("Player").transform;
		float ground = player.position.y;
		Assert.InRange (ground, Blocksters.Terrain.generator.ChunkGenerator.SpaceLevel, 98);
		StartTests.Run ("button Jump 60");
		float greens = player.position.y - ground;
		Assert.InRange (greens, 0, 5.3f);
		// South into space: the same jump, held as long, rises higher than any jump on the greens.
		StartTests.Run (turn.Concat (new [] { "axis Vertical 1", "frames 600", "axis Vertical 0", "frames 120", "button Jump 60" }).ToArray ());
		Assert.InRange (player.position.y - ground, 6, 8.5f);
		// Back north onto the greens, where the phoenix lays its egg (60 to 105 s from the start); broken by the player, it hatches.
		StartTests.Run (turn.Concat (turn).Concat (new [] { "axis Vertical 1", "frames 600", "axis Vertical 0" }).ToArray ());
		PhoenixEggHealth egg = null;
		for (int i = 0; i < 80 && (egg = UnityEngine.Object.FindObjectOfType<PhoenixEggHealth> ()) == null; i++) StartTests.Run ("frames 60");
		egg.Attacked (-egg.maxHealth, player.GetComponent<PlayerHealth> (), null);
		StartTests.Run ("frames 180"); // the summoning takes two seconds
		Assert.NotNull (GameObject.Find ("Phoenix(Clone)"));
	}
}

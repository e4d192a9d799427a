// Stations, chests, the store book, diamonds, coupons and notifications, driven by the start program's input
// lines.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in this collection run one at a time because the engine's static state is shared.
/// </summary>
[Collection ("Engine")]
public class StationsTests : AtTheMenu
{
	// The notifications shown, in turn.
	List<string> notices => shown.Where (s => s.StartsWith ("[Notification] ")).Select (s => s.Substring (15)).ToList ();

	/// <summary>
	/// Returns what the game logged as errors, less the GetHit no-receiver line. Most tests assert
	/// that it is empty.
	/// </summary>
	static string Run (params string [] lines) => StartTests.Run (lines);

	// Alex plays the default world, looking down at the ground in front (where a block is placed and used).
	static string Play () => Run ("type \"Profile Name\" Alex", "click Create", "frames 60", "touch 400 300",
		"axis \"Mouse Y\" -4", "frames 1", "axis \"Mouse Y\" 0", "frames 30");

	// Places the block of a quick slot in front and uses it (a short press of Fire1).
	static string [] PlaceAndUse (int slot) => new [] { "button \"Quick Slot " + slot + "\"", "button Fire2", "frames 5", "button Fire1", "frames 2" };

	/// <summary>
	/// The player's collector is found through the "Inventory" tag.
	/// </summary>
	static InventoryCollector Collector => GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector> ();
	static Inventory Settings => GameObject.FindWithTag ("Settings").GetComponent<Inventory> ();
	/// <summary>
	/// Reads the first label under the named widget. An empty text means the slot holds nothing.
	/// </summary>
	static string Text (string widget) => GameObject.Find (widget).GetComponentInChildren<UILabel> ().text;

	[Fact]
	public void TheStoreBookSellsItemsForDiamondsAndRefusesWhenShort ()
	{
		Play ();
		// Two diamonds buy the sword and the spawner, leaving none for the Stone.
		DiamondManager.Award (2);
		Assert.Equal ("", Run ("click \"Store Book\"", "frames 2", "click \"Store Weapons\"", "click \"Buy Iron Sword\"",
			"click \"Store Blocks\"", "click \"Buy Spider Spawner\"", "click \"Buy Stone\"", "frames 600"));
		Assert.Equal (0, DiamondManager.amount);
		Assert.Equal (1, Collector.Count ("Iron Sword"));
		// The bought sword has full durability, 250.
		Assert.Equal (250, Collector.CurrentDurability ("Iron Sword", 0));
		// Spawners are counted per mob type, here Spider.
		Assert.Equal (1, Collector.Count ("Spawner", (int) Blocksters.Terrain.chunk.MOBTypes.Spider));
		Assert.Equal (0, Collector.Count ("Stone"));
		Assert.Contains ("Purchase successful!", notices);
		// The refused Stone purchase was the last one, so its notice is the last shown.
		Assert.Equal ("Not enough Diamonds", notices [notices.Count - 1]);
	}

	[Fact]
	public void QueuedNotificationsShowOneAfterAnother ()
	{
		Play ();
		// 300 frames let the start-up notices pass before shown is cleared.
		Run ("frames 300");
		shown.Clear ();
		Notify.Notification ("First", Color.white);
		Notify.Notification ("Second", Color.white);
		Run ("frames 30");
		// After 30 frames only the first queued notice has been shown. The second follows once it
		// is gone.
		Assert.Equal (new [] { "First" }, notices.ToArray ());
		Run ("frames 300");
		Assert.Equal (new [] { "First", "Second" }, notices.ToArray ());
	}

	[Fact]
	public void TheCraftTableCraftsTwoRecipesAndTheFurnaceSmeltsOverTime ()
	{
		Play ();
		// Five diamonds buy the craft table and the bark.
		DiamondManager.Award (5);
		Assert.Equal ("", Run ("click \"Store Book\"", "frames 2", "click \"Buy Craft Table\"", "click \"Buy Bark\"", "button Settings"));
		Assert.Equal ("", Run (PlaceAndUse (1)));
		// Placing the table used up the only item in quick slot 1.
		Assert.Equal ("", Text ("Quick Slot 1"));
		Assert.Equal ("", Run ("click \"Quick Slot 2\" -2", "click \"Table 1\"", "click \"Table Result\" -2", "click \"Bag 5\" -2",
			"click \"Bag 5\" -2", "click \"Table 1\"", "click \"Table 4\"", "click \"Bag 5\" -2", "click \"Table Result\" -2", "click \"Bag 6\" -2"));
		// The two recipes yield 2 Planks and 4 Sticks in all.
		Assert.Equal (2, Collector.Count ("Planks"));
		Assert.Equal (4, Collector.Count ("Stick"));

		// The table broken, the furnace takes its place: two sand, a glass every 3 seconds.
		Assert.Equal ("", Run ("button Settings", "button Fire1 150", "frames 60", "click \"Store Book\"", "frames 2",
			"click \"Buy Furnace\"", "click \"Buy Sand\"", "click \"Buy Sand\"", "button Settings"));
		// The table broken by holding Fire1 for 150 frames comes back as one item.
		Assert.Equal (1, Collector.Count ("Craft Table"));
		Assert.Equal ("", Run (PlaceAndUse (2)));
		// Sand goes into the furnace, but 60 frames is not yet enough time for glass.
		Assert.Equal ("", Run ("click \"Quick Slot 3\" -2", "click \"Furnace 1\" -2", "frames 60"));
		Assert.Equal ("", Text ("Furnace Result"));
		Assert.Equal ("", Run ("wait 3.5", "frames 30"));
		// After 3.5 s one sand has been smelted into Glass, and one Sand remains in the furnace.
		Assert.Equal ("Glass", Text ("Furnace Result"));
		Assert.Equal ("Sand", Text ("Furnace 1"));

		// Broken with a sand and a glass in it, the furnace drops both and itself.
		Assert.Equal ("", Run ("button Settings", "button Fire1 150", "frames 60"));
		// The broken furnace drops its Glass, its remaining Sand and itself.
		Assert.Equal (1, Collector.Count ("Glass"));
		Assert.Equal (1, Collector.Count ("Sand"));
		Assert.Equal (1, Collector.Count ("Furnace"));
	}

	[Fact]
	public void AChestKeepsItsItemsOverAReloadAndDropsThemWhenBroken ()
	{
		// The saved world Demo, made before on the default world's seed (a new world's seed is the time).
		string demo = Path.Combine (Application.persistentDataPath, "worlds", "Demo");
		Directory.CreateDirectory (demo);
		File.WriteAllText (Path.Combine (demo, "seed"), "start");
		File.WriteAllText (Path.Combine (demo, "version"), "2");
		// enter selects Alex in Demo and looks down at the ground in front.
		string [] enter = { "click \"Alex/Select\"", "frames 100", "touch 400 300", "axis \"Mouse Y\" -4", "frames 1", "axis \"Mouse Y\" 0", "frames 30" };
		// Demo is created, Alex is made, and the game returns to the Main Menu.
		Run ("type \"World Name\" Demo", "click \"Create World\"", "type \"Profile Name\" Alex", "click Create", "frames 100", "button Settings", "click \"Main Menu\"", "frames 300");
		Assert.Equal ("", Run (enter));
		DiamondManager.Award (3);
		// Three diamonds buy the Safebox and two Sand.
		Assert.Equal ("", Run ("click \"Store Book\"", "frames 2", "click \"Buy Safebox\"", "click \"Buy Sand\"", "click \"Buy Sand\"", "button Settings"));
		Assert.Equal ("", Run (PlaceAndUse (1)));
		// The sand goes into Chest 1, and returning to the Main Menu ends the session before
		// entering again.
		Assert.Equal ("", Run ("click \"Quick Slot 2\" -2", "click \"Chest 1\" -2", "button Settings", "button Settings", "click \"Main Menu\"", "frames 300"));
		Assert.Equal ("", Run (enter));
		// After the reload the sand is not in the bag.
		Assert.Equal (0, Collector.Count ("Sand"));
		// Using the chest opens it, showing the sand it kept.
		Assert.Equal ("", Run ("button Fire1", "frames 2"));
		Assert.Equal ("Sand", Text ("Chest 1"));
		Assert.Equal ("", Run ("button Settings", "button Fire1 230", "frames 60"));
		// Breaking the chest with 230 frames of Fire1 gives back both Sand and the Safebox.
		Assert.Equal (2, Collector.Count ("Sand"));
		Assert.Equal (1, Collector.Count ("Safebox"));
	}

	[Fact]
	public void ACouponRedeemsOnceAndDiamondsBuyABagRowASkillResetAndAnNpcOffer ()
	{
		// A local coupon server knows one code, worth 20 diamonds.
		var server = new CouponServer.Server (new Dictionary<string, int> { ["111-222-333"] = 20 });
		server.Start ();
		string before = Inventory.couponServer;
		// couponServer is pointed at the local server and restored in finally, where the server is
		// also stopped, even when an assertion fails.
		Inventory.couponServer = server.Url;
		try {
			Play ();
			string [] redeem = { "button Settings", "click \"Redeem Coupon\"", "type \"Name Input\" 111 222 333", "click \"Name Ok\"", "wait 1" };
			Assert.Equal ("", Run (redeem));
			Assert.Equal ("Awarded 20 Diamonds!", Text ("Message"));
			Assert.Equal ("", Run ("click \"Message Ok\""));
			Assert.Equal (20, DiamondManager.amount);
			// Redeeming the same code again is refused, and the amount stays at 20.
			Assert.Equal ("", Run (redeem));
			Assert.StartsWith ("Coupon already redeemed.", Text ("Message"));
			Assert.Equal ("", Run ("click \"Message Accept\""));
			Assert.Equal (20, DiamondManager.amount);
		} finally {
			Inventory.couponServer = before;
			server.Stop ();
		}

		// A bag row for 10 diamonds opens five slots.
		InventoryStorage bag = Settings.playerLockedRows.storage;
		// The unlocked count is read first, so the test does not depend on the bag's starting
		// size.
		int unlocked = bag.unlocked;
		Assert.Equal ("", Run ("button Inventory", "click \"Unlock Row\"", "button Inventory"));
		Assert.Equal (unlocked + 5, bag.unlocked);
		// The row costs 10, so 20 falls to 10.
		Assert.Equal (10, DiamondManager.amount);

		// A skill point spent on health is handed back for a diamond a level.
		StatsCollector stats = Settings.GetComponent<StatsCollector> ();
		// One skill point is given, spent on health and then handed back by the reset.
		stats.skillPoints = 1;
		Assert.Equal ("", Run ("button \"Skill Points\"", "click \"Health Skill Up\"", "click \"Reset Skills\"", "button \"Skill Points\""));
		Assert.Equal (1, stats.skillPoints);
		// The reset costs one diamond, so 10 falls to 9.
		Assert.Equal (9, DiamondManager.amount);

		// The NPC store (a quest's store option opens it): the confirm window's Purchase gives the offer for
		// its ask; short of it, nothing changes hands.
		Settings.ShowStoreNPC ();
		Assert.Equal ("", Run ("frames 2", "click \"Offer Iron Pickaxe\"", "click Purchase", "frames 2"));
		Assert.Equal (1, Collector.Count ("Iron Pickaxe"));
		// The Iron Pickaxe costs 5, so 9 falls to 4.
		Assert.Equal (4, DiamondManager.amount);
		Assert.Equal ("", Run ("click \"Offer Bread\"", "click Purchase", "frames 2"));
		Assert.Equal (0, Collector.Count ("Bread"));
	}

	[Fact]
	public void EachWindowOpensAndClosesByItsKey ()
	{
		Play ();
		// Each tuple holds a command that opens a window, the command that closes it, and the
		// window's object. The failing command is given as the assertion message.
		foreach ((string open, string close, GameObject window) in new [] {
			("button Inventory", "button Inventory", Settings.inventoryGameObject),
			("button \"Recipe Book\"", "button \"Recipe Book\"", Settings.recipeBookGo),
			("button \"Skill Points\"", "button \"Skill Points\"", Settings.statsGameObject),
			("button Stats", "button Stats", Settings.playerStatisticGameObject),
			("click \"Store Book\"", "button Settings", Settings.creativeBookGo),
			("button Settings", "button Settings", Settings.settingsCamera.gameObject) }) {
			Assert.Equal ("", Run (open, "frames 2"));
			Assert.True (window.activeSelf, open);
			Assert.Equal ("", Run (close, "frames 2"));
			Assert.False (window.activeSelf, close);
		}
	}

	[Fact]
	public void DiggingWearsAPickaxe ()
	{
		Play ();
		// One diamond buys the Iron Pickaxe.
		DiamondManager.Award (1);
		Run ("click \"Store Book\"", "frames 2", "click \"Store Tools\"", "click \"Buy Iron Pickaxe\"", "button Settings");
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire1 40", "frames 60"));
		Assert.Equal (1, Collector.Count ("Grass"));
		// Digging one Grass block takes one point of durability, from 250 to 249.
		Assert.Equal (249, Collector.CurrentDurability ("Iron Pickaxe", 0));
	}

	[Fact]
	public void AQuestsStoreOptionOpensTheNpcStoreWithItsPricesScaled ()
	{
		Play ();
		QuestManager quests = QuestManager.instance;
		// With The Wizard's Test completed once and the trials at "won", the quest offers its
		// store option.
		quests.questsTitle ["The Wizard's Test"].timesCompleted = 1;
		Quest trials = quests.questsTitle ["Trials of the Apprentice"];
		trials.current = trials.FindStep ("won");
		TerrainLoader terrain = MasterDatabase.instance.terrain;
		Vector3 at = GameObject.FindWithTag ("Player").transform.position;
		// The Wizard is spawned four blocks from the player along z, one above the terrain height.
		int x = Mathf.FloorToInt (at.x), z = Mathf.FloorToInt (at.z) + 4;
		MasterDatabase.instance.mobManager.ForceSpawn (new Blocksters.MathLib.Vector3i (x, terrain.generator.GetTerrainHeight (x, z) + 1, z), Blocksters.Terrain.chunk.MOBTypes.Wizard);
		Run ("frames 200");
		// A price that any cost from the quest's 0.8 to 1.2 but 1 changes.
		NPCStore store = GameObject.Find ("Wizard(Clone)").GetComponent<NPCStore> ();
		// An ask of 100000 makes any scaling visible. A factor from 0.8 to 1.2 gives 80000 to
		// 120000, and only a factor of exactly 1 would leave it unchanged.
		store.GetItems () [0].ask.count = 100000;
		Assert.Equal ("", Run ("click \"Wizard(Clone)\"", "frames 2", "click \"UI Root/Quest Dialog/Quest Options/00\"", "frames 2"));
		// Choosing the first quest option makes the clicked Wizard's NPCStore the active store.
		Assert.Same (store, quests.store);
		int price = store.GetItems () [0].ask.count;
		Assert.InRange (price, 80000, 120000);
		Assert.NotEqual (100000, price);
		// The offer's price label shows the scaled count.
		Assert.Equal (price.ToString (), Text ("Offer Iron Pickaxe Price"));
	}

	[Fact]
	public void TheDuelSummonsOnceNoWindowIsOpenAndIsWonByKillingAGoblinWarrior ()
	{
		Play ();
		Quest trials = QuestManager.instance.questsTitle ["Trials of the Apprentice"];
		Transform player = GameObject.FindWithTag ("Player").transform;
		// The GoblinWarrior of a duel lost before, still about 20 blocks off.
		TerrainLoader terrain = MasterDatabase.instance.terrain;
		// The old GoblinWarrior is placed 20 blocks along x, well outside the 6 blocks checked for
		// the summoned one.
		int x = Mathf.FloorToInt (player.position.x) + 20, z = Mathf.FloorToInt (player.position.z);
		MasterDatabase.instance.mobManager.ForceSpawn (new Blocksters.MathLib.Vector3i (x, terrain.generator.GetTerrainHeight (x, z) + 1, z), Blocksters.Terrain.chunk.MOBTypes.GoblinWarrior);
		// The journal opened straight from the Viking's dialog pauses the game: no summoning, no duel yet.
		Run ("button Quests", "frames 2");
		// The step is set to "summon" while the journal is open.
		trials.current = trials.FindStep ("summon");
		Run ("frames 300");
		// After 300 frames with the journal open, the step has not moved.
		Assert.Equal ("summon", trials.current.id);
		Run ("click \"Close Journal\"", "frames 200");
		// Once the journal is closed, the summoning runs and the duel begins.
		Assert.Equal ("duel", trials.current.id);
		// The GoblinWarrior nearest the player is taken, so the one placed 20 blocks off is not
		// picked.
		Health summoned = MasterDatabase.instance.mobManager.GetComponentsInChildren<Health> ().Where (h => h.name == "GoblinWarrior(Clone)")
			.OrderBy (h => Vector3.Distance (h.transform.position, player.position)).First ();
		Assert.InRange (Vector3.Distance (summoned.transform.position, player.position), 0, 6);
		// The summoned warrior is attacked for its maximum health by the player.
		summoned.Attacked (-summoned._maxHealth, player.GetComponent<PlayerHealth> (), null);
		Run ("frames 300"); // its behaviour tree reports the death
		// The death reported through its behaviour tree wins the duel.
		Assert.Equal ("won", trials.current.id);
	}
}

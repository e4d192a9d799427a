// Tools, placers, plants, weapons, vehicles, beds and teleports, driven by the start program's input lines on
// the default world (seed "start": the ground rises to +x and +z from the spawn).
using System.IO;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class ToolsTests : AtTheMenu
{
	// A saved world, made on the default world's seed so that its ground is known.
	static void Saved (string name)
	{
		Run ("type \"World Name\" " + name, "click \"Create World\"");
		TerrainLoader.GlobalPersistence.seed = "start";
	}

	static void Play () => Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300", "frames 60");

	static string Run (params string [] lines) => StartTests.Run (lines);

	// Buys the items ("Tab/Item") from the store book, a diamond each, into the quick slots in turn.
	static void Buy (params string [] items)
	{
		DiamondManager.Award (items.Length);
		Run ("click \"Store Book\"", "frames 2");
		foreach (string item in items)
			Run ("click \"Store " + item.Split ('/') [0] + "\"", "click \"Buy " + item.Split ('/') [1] + "\"");
		Run ("button Settings", "frames 2");
	}

	// Turns the view: yaw and pitch in mouse steps (-3 pitches 18 degrees down, -5 33; 10.5 turns 90 degrees right).
	static void Look (float x, float y)
	{
		if (y != 0) Run ("axis \"Mouse Y\" " + y, "frames 1", "axis \"Mouse Y\" 0", "frames 30");
		if (x != 0) Run ("axis \"Mouse X\" " + x, "frames 1", "axis \"Mouse X\" 0", "frames 30");
	}

	static IWorld World => MasterDatabase.instance.terrain.world;
	static Transform Player => GameObject.FindWithTag ("Player").transform;
	static InventoryCollector Collector => GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector> ();

	[Fact]
	public void ADoorABedAndALadderArePlaced ()
	{
		Play ();
		Buy ("Blocks/Bed", "Blocks/Door Block", "Blocks/Ladder");
		Look (0, -3);
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10"));
		Look (10.5f, 0);
		Assert.Equal ("", Run ("button \"Quick Slot 2\"", "button Fire2", "frames 10", "button \"Quick Slot 3\"", "button Fire2", "frames 10"));

		// The bed's head lies toward the player, the door's top above it, the ladder on the door's face.
		Assert.Equal ("Bed:4", World [0, 17, 2].ToString ());
		Assert.Equal ("Bed:12", World [0, 17, 1].ToString ());
		Assert.Equal ("Door Block:2", World [2, 17, 0].ToString ());
		Assert.Equal ("Door Block:10", World [2, 18, 0].ToString ());
		Assert.Equal ("Ladder:2", World [1, 17, 0].ToString ());
		Assert.Equal (0, Collector.Count ("Bed") + Collector.Count ("Door Block") + Collector.Count ("Ladder"));
	}

	// A pipe takes the face of the block it is placed against: here the west face (2) of the ground
	// step ahead at eye height.
	[Fact]
	public void APipeTakesTheFaceItIsPlacedAgainst ()
	{
		Play ();
		Buy ("Blocks/Pipe");
		Look (10.5f, 0);
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10"));
		Assert.Equal ("Pipe:2", World [5, 17, 0].ToString ());
	}

	// Sleeping in a bed moves the spawn's radar dot to it: the old dot goes.
	[Fact]
	public void SleepingInABedLeavesOneSpawnDot ()
	{
		Play ();
		Buy ("Blocks/Bed");
		Look (0, -3);
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10", "button Fire1", "frames 10"));
		GameObject [] dots = System.Array.FindAll ((GameObject []) Object.FindObjectsOfType (typeof (GameObject)), g => g.name == "Spawn Dot(Clone)");
		Assert.Equal (17.5f, Assert.Single (dots).transform.position.y);
	}

	// The cell near the player holding the block of this name.
	static Vector3i Find (string block)
	{
		Vector3i at = Vector3i.Floor (Player.position);
		for (int x = -4; x <= 4; x++)
			for (int y = -4; y <= 4; y++)
				for (int z = -4; z <= 4; z++)
					if (World [at.X + x, at.Y + y, at.Z + z].type.name == block) return new Vector3i (at.X + x, at.Y + y, at.Z + z);
		throw new Xunit.Sdk.XunitException ("no " + block + " near " + at);
	}

	static int Height (Vector3i at, string block)
	{
		int h = 0;
		while (World [at.X, at.Y + h, at.Z].type.name == block) h++;
		return h;
	}

	[Fact]
	public void TwoSaplingsGrowIntoTreesAlsoAfterAReload ()
	{
		Saved ("Farm");
		Play ();
		Buy ("Plants/Birch Sapling", "Plants/Pine Sapling");
		Look (0, -5);
		Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10");
		Look (10.5f, 0);
		Run ("button \"Quick Slot 2\"", "button Fire2", "frames 10");
		Vector3i birch = Find ("Birch Sapling"), pine = Find ("Pine Sapling");

		// A step every 20 seconds (1200 frames); the trunk replaces the sapling.
		Assert.Equal ("", Run ("frames 1500"));
		Assert.Equal ("Birch Bark", World [birch].type.name);
		Assert.Equal ("Bark", World [pine].type.name);
		int birchBefore = Height (birch, "Birch Bark"), pineBefore = Height (pine, "Bark");
		Assert.Equal ("", Run ("button Settings", "click \"Main Menu\"", "frames 300", "click \"Farm/Select\"", "click \"Ann/Select\"", "frames 2600"));
		Assert.True (Height (birch, "Birch Bark") > birchBefore, "birch trunk " + Height (birch, "Birch Bark"));
		Assert.True (Height (pine, "Bark") > pineBefore, "pine trunk " + Height (pine, "Bark"));
	}

	// Equips the quick slot holding the item.
	static string Hold (string item)
	{
		ItemStorage quick = Collector.storage [0];
		for (int i = 0; i < quick.size; i++)
			if (quick [i].item != null && quick [i].item.baseItem.name == item) return Run ("button \"Quick Slot " + (i + 1) + "\"", "frames 5");
		throw new Xunit.Sdk.XunitException ("no " + item + " in the quick slots");
	}

	// From the spawn west and south to the shore of the sea at (-76, -61), facing the water to the west.
	static void ToTheSea ()
	{
		Look (-10.5f, 0);
		Run ("axis Vertical 1", "frames 1520", "axis Vertical 0", "frames 30");
		Look (-10.5f, 0);
		Run ("axis Vertical 1", "frames 1250", "axis Vertical 0", "frames 30");
		Look (10.5f, 0);
	}

	[Fact]
	public void TheBucketCarriesWaterTheSpongeSoaksItUpTheSeaIsSwum ()
	{
		Play ();
		Buy ("Tools/Bucket", "Tools/Sponge");
		ToTheSea ();
		Run ("axis Vertical 1", "frames 60", "axis Vertical 0", "frames 30");
		Look (0, -5);
		Assert.True (Player.position.x < -77f, "at " + Player.position + " " + Camera.main.transform.eulerAngles);
		Hold ("Bucket");
		Assert.Equal ("", Run ("button Fire1 120", "frames 30"));
		Assert.Equal (1, Collector.Count ("Water"));
		Assert.Equal (0, Collector.Count ("Bucket"));
		// Back on the shore the water is poured on the ground, where it flows; the bucket comes back.
		Run ("axis Vertical -1", "frames 90", "axis Vertical 0", "frames 30");
		Hold ("Water");
		Assert.Equal ("", Run ("button Fire2", "frames 60"));
		Assert.Equal ("Water", World [-77, 1, -61].type.name);
		Assert.Equal (1, Collector.Count ("Bucket"));
		Hold ("Sponge");
		Assert.Equal ("", Run ("button Fire1 120", "frames 30"));
		Assert.True (World [-77, 1, -61].type.air);
		// Walking south into the deeper sea, the player swims.
		Look (-10.5f, 0);
		Run ("axis Vertical 1", "frames 300", "axis Vertical 0", "frames 30");
		Assert.True (Player.GetComponent<CharacterMotor> ().swimming.swimming, "at " + Player.position);
	}

	[Fact]
	public void LaddersOnADoorAreClimbedOntoIt ()
	{
		Play ();
		Buy ("Blocks/Door Block", "Blocks/Ladder", "Blocks/Ladder");
		Look (10.5f, -3);
		Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10", "button \"Quick Slot 2\"");
		Look (0, 6);
		Run ("button Fire2", "frames 10");
		Look (0, -6);
		Run ("button Fire2", "frames 10");
		Assert.Equal ("Ladder:2", World [1, 18, 0].ToString ());
		Assert.Equal ("Ladder:2", World [1, 17, 0].ToString ());

		// Walking into the ladders while looking up climbs them, up onto the door (its top at 19).
		Look (0, 8);
		Assert.Equal ("", Run ("axis Vertical 1", "frames 90", "axis Vertical 0", "frames 30"));
		Assert.True (Player.position.y > 19.8f && Player.position.x > 2f, "at " + Player.position);
	}

	static CharacterAttributeScaled Stat (InvStat.Identifier id) => GameObject.FindWithTag ("Attributes").GetComponent<CharacterAttributeList> ().GetScaled (id);

	[Fact]
	public void BreadIsEatenTheStaffCostsManaTheSwordHitsASpider ()
	{
		Play ();
		Buy ("Plants/Wheat", "Plants/Wheat", "Plants/Wheat", "Weapons/Healing Staff", "Weapons/Iron Sword", "Blocks/Spider Spawner");
		// Three wheat in a row of the crafting grid make bread.
		Assert.Equal ("", Run ("button Inventory", "click \"Quick Slot 1\" -2", "click \"Craft 1\"", "click \"Craft 2\"", "click \"Craft 3\"",
			"click \"Craft Result\" -2", "click \"Quick Slot 1\" -2", "button Inventory", "frames 600"));
		float hunger = Stat (InvStat.Identifier.Hunger).value;
		Hold ("Bread");
		Assert.Equal ("", Run ("button Use", "frames 100"));
		Assert.Equal (0, Collector.Count ("Bread"));
		Assert.True (Stat (InvStat.Identifier.Hunger).value > hunger);

		Hold ("Healing Staff");
		float mana = Stat (InvStat.Identifier.Mana).value;
		Assert.Equal ("", Run ("button Use", "frames 10"));
		Assert.Equal (mana - 10, Stat (InvStat.Identifier.Mana).value, 1);

		// Spiders come from a spawner out of sight (10 blocks off) and chase the player, who swings the sword.
		Hold ("Spawner");
		Look (0, -5);
		Run ("button Fire2", "frames 10", "axis Vertical -1", "frames 420", "axis Vertical 0");
		Look (0, 5);
		Hold ("Iron Sword");
		for (int i = 0; i < 40 && !System.Array.Exists (Object.FindObjectsOfType<Health> (), h => h.curHealth < h.maxHealth); i++)
			if (System.Array.Exists (Object.FindObjectsOfType<Health> (), h => Vector3.Distance (h.transform.position, Player.position) < 4f)) Assert.Equal ("", Run ("button Fire1 60"));
			else Run ("frames 60");
		Assert.True (System.Array.Exists (Object.FindObjectsOfType<Health> (), h => h.name.StartsWith ("Spider") && h.curHealth < h.maxHealth), "player " + Player.position + " hp " + Stat (InvStat.Identifier.Health).value + " spiders " + string.Join (" ", System.Array.ConvertAll (Object.FindObjectsOfType<Health> (), h => h.transform.position + ":" + h.curHealth)));
	}

	// A rocket leaves the launcher level and flies straight (it falls only once its flight stops) at the Bear
	// summoned ahead on the rising ground, and blows up on it.
	[Fact]
	public void ARocketFliesStraightAtTheBear ()
	{
		Play ();
		Buy ("Weapons/Rocket Launcher", "Weapons/Rockets", "Animals/Bear");
		Look (0, -2);
		Hold ("Bear");
		Assert.Equal ("", Run ("button Fire2", "frames 60"));
		Look (0, 2);
		Hold ("Rocket Launcher");
		Vector3 launcher = Object.FindObjectOfType<AssignRocket> ().regularRocket.transform.position;
		Assert.Equal ("", Run ("button Fire1", "frames 20"));
		Vector3 rocket = Object.FindObjectOfType<Homing> ().transform.position;
		Assert.Equal (launcher.y, rocket.y, 3);
		Assert.True (rocket.z - launcher.z > 1.5f, "rocket " + rocket + " from " + launcher);
		Assert.Equal ("", Run ("frames 30"));
		Health bear = System.Array.Find (Object.FindObjectsOfType<Health> (), h => h.name.StartsWith ("Bear"));
		Assert.True (bear.curHealth < bear.maxHealth, "bear " + bear.transform.position + " rocket " + Object.FindObjectOfType<Homing> ().transform.position);
	}

	// The rocket spares the player who fires it, not the bear beside him in the same blast.
	[Fact]
	public void ARocketBurstingByThePlayerStillHitsTheBear ()
	{
		Play ();
		Buy ("Weapons/Rocket Launcher", "Weapons/Rockets", "Animals/Bear");
		Look (0, -2);
		Hold ("Bear");
		Assert.Equal ("", Run ("button Fire2", "frames 60"));
		Hold ("Rocket Launcher");
		Assert.Equal ("", Run ("axis Vertical 1", "frames 60", "axis Vertical 0", "frames 10", "button Fire1", "frames 60"));
		Health bear = System.Array.Find (Object.FindObjectsOfType<Health> (), h => h.name.StartsWith ("Bear"));
		Assert.True (Vector3.Distance (bear.transform.position, Player.position) < 2, "bear " + bear.transform.position + " player " + Player.position);
		Assert.True (bear.curHealth < bear.maxHealth, "bear " + bear.transform.position + " player " + Player.position);
	}

	[Fact]
	public void AMinecartRidesTheRailsThroughABoosterAndASwitchedJunction ()
	{
		Play ();
		Buy ("Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails",
			"Blocks/Generator", "Vehicles/Minecart");
		// Looking down, a rail at the feet at each step west, from x 0 to -8; a branch south of x -5 makes
		// a junction, a generator south of x -7 a booster.
		Look (0, -100);
		Run ("button \"Quick Slot 1\"");
		for (int x = 0; x >= -8; x--) {
			Run ("button Fire2", "frames 5");
			if (x == -5 || x == -7) {
				Look (-10.5f, 0);
				Run ("axis Horizontal -1", "frames 32", "axis Horizontal 0", "frames 20");
				if (x == -7) Run ("button \"Quick Slot 2\"", "button Fire2", "frames 30", "button \"Quick Slot 1\"");
				else Run ("button Fire2", "frames 30");
				Run ("axis Horizontal 1", "frames 32", "axis Horizontal 0", "frames 20");
				Look (10.5f, 0);
			}
			if (x > -8) Run ("axis Horizontal -1", "frames 32", "axis Horizontal 0", "frames 20");
		}
		Assert.Equal ("Rails", World [-8, 15, 0].type.name);
		Assert.Equal ("Rails", World [-5, 15, -1].type.name);
		Assert.Equal ("Generator", World [-7, 15, -1].type.name);

		// Facing east: a click switches the junction, then the cart goes on the booster's rail and is mounted.
		Run ("frames 60");
		Look (10.5f, 8);
		Assert.Equal ("", Run ("button Fire1", "frames 90"));
		Assert.Equal (6, World [-5, 15, 0].data);
		Assert.Equal ("", Run ("button \"Quick Slot 3\"", "button Fire2", "frames 60", "button Fire1", "frames 10"));
		Minecart cart = Object.FindObjectOfType<Minecart> ();
		Assert.True (cart.mounted);

		// Driven east (the back key), it speeds up by the generator and turns into the branch at the junction.
		Assert.Equal ("", Run ("axis Vertical -1", "frames 5", "axis Vertical 0", "frames 40"));
		Assert.Equal (1.5f, cart.maxSpeedModificator);
		Run ("frames 100");
		Assert.True (cart.transform.position.z < 0f && Mathf.Abs (cart.transform.position.x + 4.5f) < 0.1f, "cart at " + cart.transform.position);
	}

	// A rail with a rail on one side and one a block lower ahead and behind is a junction.
	[Fact]
	public void ARailWithLowerArmsAheadAndBehindIsAJunction ()
	{
		Play ();
		Block rail = new Block (BlockTypes.Rails, 0);
		World [0, 30, 0] = World [1, 30, 0] = World [0, 29, -1] = World [0, 29, 1] = rail;
		Run ("frames 5");
		Rails junction = System.Array.Find (Object.FindObjectsOfType<Rails> (), r => Vector3i.Floor (r.transform.position) == new Vector3i (0, 30, 0));
		Assert.StartsWith ("Rails T", junction.currentRail.name);
	}

	// A cart left while it still runs on crashes at the rails' end without its former rider.
	[Fact]
	public void AMinecartLeftRunningCrashesWithoutTheRider ()
	{
		Play ();
		Buy ("Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails", "Blocks/Rails",
			"Vehicles/Minecart");
		Look (0, -100);
		Run ("button \"Quick Slot 1\"");
		for (int x = 0; x >= -8; x--) {
			Run ("button Fire2", "frames 5");
			if (x > -8) Run ("axis Horizontal -1", "frames 32", "axis Horizontal 0", "frames 20");
		}
		Run ("frames 60");
		Look (10.5f, 8);
		Run ("button \"Quick Slot 2\"", "button Fire2", "frames 60", "button Fire1", "frames 10");
		Minecart cart = Object.FindObjectOfType<Minecart> ();
		Assert.True (cart.mounted);
		Run ("axis Vertical -1", "frames 5", "axis Vertical 0", "frames 5", "button Unmount", "frames 30");
		Vector3 left = Player.position;
		Run ("frames 300");
		Assert.True (cart.destroyed, "cart at " + cart.transform.position);
		Assert.True (Vector3.Distance (left, Player.position) < 1f, "player from " + left + " to " + Player.position + ", cart at " + cart.transform.position);
	}

	[Fact]
	public void AnElevatorGoesUpAndDownItsPipesAndTheWrenchPicksItUp ()
	{
		Play ();
		Buy ("Blocks/Pipe", "Blocks/Pipe", "Vehicles/Elevator", "Tools/Wrench");
		// Two pipes at the feet, the second while jumping; then two steps south, looking at the lower one.
		Look (0, -100);
		Run ("button \"Quick Slot 1\"", "button Fire2", "frames 30", "button Jump", "button Fire2", "frames 60");
		Assert.Equal ("Pipe", World [0, 17, 0].type.name);
		Look (10.5f, 0);
		Run ("axis Horizontal 1", "frames 64", "axis Horizontal 0", "frames 20");
		Look (-10.5f, 7);
		Assert.Equal ("", Run ("button \"Quick Slot 2\"", "button Fire2", "frames 60", "button Fire1", "frames 10"));
		Elevator elevator = Object.FindObjectOfType<Elevator> ();
		Assert.True (elevator.mounted);
		Assert.Equal (16.5f, elevator.transform.position.y);
		Assert.Equal ("", Run ("axis Vertical -1", "frames 60", "axis Vertical 0", "frames 30"));
		Assert.Equal (17.5f, elevator.transform.position.y);
		Assert.Equal ("", Run ("axis Vertical 1", "frames 60", "axis Vertical 0", "frames 30", "button Unmount", "frames 30"));
		Assert.Equal (16.5f, elevator.transform.position.y);

		// From two steps back the wrench, held on it for two seconds, turns it back into the item.
		Run ("axis Vertical -1", "frames 64", "axis Vertical 0", "frames 30");
		Hold ("Wrench");
		Assert.Equal ("", Run ("button Fire1 150", "frames 30"));
		Assert.Null (Object.FindObjectOfType<Elevator> ());
		Assert.Equal (1, Collector.Count ("Elevator"));
	}

	[Fact]
	public void ACarAndABoatAreDrivenAndAreThereAgainAfterAReload ()
	{
		Saved ("Harbour");
		Play ();
		Buy ("Vehicles/Car", "Vehicles/Boat");
		ToTheSea ();
		// The car on the shore, driven north; the boat on the sea to the west, driven west.
		Look (-10.5f, -5);
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire2", "frames 60", "button Fire1", "frames 10",
			"axis Vertical 1", "frames 60", "axis Vertical 0", "frames 30", "button Unmount", "frames 30"));
		Car car = Object.FindObjectOfType<Car> ();
		Assert.True (car.transform.position.z < -62f, "car at " + car.transform.position);
		Look (10.5f, 0);
		Run ("axis Vertical 1", "frames 75", "axis Vertical 0", "frames 30");
		Assert.Equal ("", Run ("button \"Quick Slot 2\"", "button Fire2", "frames 60", "button Fire1", "frames 10",
			"axis Vertical 1", "frames 120", "axis Vertical 0", "frames 30", "button Unmount", "frames 30"));
		Boat boat = Object.FindObjectOfType<Boat> ();
		Assert.True (boat.transform.position.x < -86f, "boat at " + boat.transform.position);
		Vector3 carAt = car.transform.position, boatAt = boat.transform.position;

		Assert.Equal ("", Run ("button Settings", "click \"Main Menu\"", "frames 300", "click \"Harbour/Select\"", "click \"Ann/Select\"", "frames 300"));
		Assert.True (Vector3.Distance (Object.FindObjectOfType<Car> ().transform.position, carAt) < 0.1f);
		Assert.True (Vector3.Distance (Object.FindObjectOfType<Boat> ().transform.position, boatAt) < 0.1f);
	}

	[Fact]
	public void TeleportersBedsAndTheWorldStaffMoveThePlayer ()
	{
		Run ("type \"World Name\" Beta", "click \"Create World\"");
		Saved ("Alpha");
		Play ();
		Buy ("Blocks/Teleporter", "Blocks/Teleporter", "Blocks/Bed", "Tools/World Teleport Staff");
		// A teleporter ahead (its name is kept), another two steps back (named Home), then a walk into it.
		Look (0, -5);
		Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10", "click \"Name Ok\"", "frames 10", "axis Vertical -1", "frames 90", "axis Vertical 0", "frames 30",
			"button Fire2", "frames 10", "type \"Name Input\" Home", "click \"Name Ok\"", "frames 10");
		Assert.Equal (new [] { "Teleporter 1", "Home" }, World.GetSpawnPoints ().ConvertAll (p => p.name).ToArray ());
		Assert.Equal ("", Run ("axis Vertical 1", "frames 40", "axis Vertical 0", "frames 30", "click \"Teleporter 1/Select\"", "frames 200"));
		Assert.Equal (new Vector3 (0.5f, 17.9f, 1.5f), Player.position);

		// Out of the booth to the west, a bed, slept in; after a death the player comes back at it.
		Look (-10.5f, 0);
		Run ("axis Vertical 1", "frames 60", "axis Vertical 0", "frames 30", "button \"Quick Slot 2\"", "button Fire2", "frames 10", "button Fire1", "frames 200");
		Run ("button Fly", "button Jump 900", "button Fly", "frames 400", "click Respawn", "frames 60");
		Vector3i bed = Vector3i.Floor (World.persistence.Load ("spawn.pos"));
		Assert.Equal ("Bed", World [bed].type.name);
		Assert.True (Mathf.Abs (Player.position.x - bed.X - 0.5f) < 0.1f && Mathf.Abs (Player.position.z - bed.Z - 0.5f) < 0.1f && Player.position.y > bed.Y + 1, "at " + Player.position + ", bed " + bed);

		// The world staff lists the worlds of the mode; choosing one costs 20 mana and loads it.
		Hold ("World Teleport Staff");
		float mana = Stat (InvStat.Identifier.Mana).value;
		Assert.False (Inventory.Instance.isWindowOpen ());
		Assert.Equal ("", Run ("button Use", "frames 10"));
		Assert.True (Inventory.Instance.worldList.activeInHierarchy);
		Assert.Equal ("", Run ("click \"Beta/Select\"", "frames 300"));
		Assert.Equal ("Beta", WorldManager.loadedWorldName);
		Assert.Equal (mana - 20, Stat (InvStat.Identifier.Mana).value, 0);
	}

	// The harmless mistakes: a cactus sapling on grass and wheat on grass (not dirt) do not take.
	[Fact]
	public void PlantsNeedTheirGround ()
	{
		Play ();
		Buy ("Plants/Cactus Sapling", "Plants/Wheat");
		Look (0, -5);
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10", "button \"Quick Slot 2\"", "button Fire2", "frames 1500"));
		Assert.Equal ("Cactus Sapling", World [0, 17, 1].type.name);
		Assert.Equal (1, Collector.Count ("Wheat"));
	}

	// A block's object goes with its block; a two-cell teleporter has one booth, in its lower cell.
	[Fact]
	public void BlockObjectsFollowTheirBlocks ()
	{
		Play ();
		Buy ("Blocks/Rails", "Blocks/Teleporter");
		Look (0, -5);
		Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10");
		Assert.Single (Object.FindObjectsOfType<Rails> ());
		Run ("button Fire1 250", "frames 10");
		Assert.Empty (Object.FindObjectsOfType<Rails> ());
		Run ("button \"Quick Slot 2\"", "button Fire2", "frames 10", "click \"Name Ok\"");
		Assert.Equal ("Teleporter:8", World [0, 18, 1].ToString ());
		TeleporterTrigger booth = Assert.Single (Object.FindObjectsOfType<TeleporterTrigger> ());
		Assert.Equal (new Vector3 (0.5f, 17.5f, 1.5f), booth.transform.position);
	}

	// A stack discarded facing a wall right ahead is not dropped past it: it goes back to its slot.
	[Fact]
	public void ADiscardAgainstAWallGivesTheItemBack ()
	{
		Play ();
		Buy ("Blocks/Ladder");
		int y = Mathf.FloorToInt (Player.position.y);
		World [0, y, 1] = new Block (BlockTypes.Stone);
		World [0, y, 2] = new Block (BlockTypes.None);
		Assert.Equal ("", Run ("button Inventory", "click \"Quick Slot 1\" -2", "click \"Quick Slot 1\" -102", "frames 60"));
		Assert.Equal (1, Collector.Count ("Ladder"));
	}

	// Without the mana the world staff asks, the world stays.
	[Fact]
	public void TheWorldStaffNeedsMana ()
	{
		Run ("type \"World Name\" Beta", "click \"Create World\"", "type \"World Name\" Alpha", "click \"Create World\"");
		Play ();
		Buy ("Tools/World Teleport Staff");
		Hold ("World Teleport Staff");
		Stat (InvStat.Identifier.Mana).value = 10;
		Assert.Equal ("", Run ("button Use", "frames 10", "click \"Beta/Select\"", "frames 300"));
		Assert.Equal ("Alpha", WorldManager.loadedWorldName);
		Assert.Equal (1, Collector.Count ("World Teleport Staff"));
	}

	// Two fences side by side share one plank, also once the first is refreshed (the placer refreshes the
	// fences near a placed block). A wall torch shows a connector toward each block it hangs on, and one more
	// once the placer refreshes it for a block placed beside it.
	[Fact]
	public void FencesJoinByAPlankAndAWallTorchHangsOnItsNeighbours ()
	{
		Play ();
		Buy ("Blocks/Fence", "Blocks/Fence", "Blocks/Wall Torch", "Blocks/Stone");
		Look (0, -3);
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10"));
		Look (0, -2);
		Assert.Equal ("", Run ("button Fire2", "frames 90"));
		Assert.Equal ("Fence", World [0, 17, 1].type.name);
		Assert.Equal ("Fence", World [0, 17, 2].type.name);
		GameObject plank = Assert.Single (System.Array.FindAll (Object.FindObjectsOfType<GameObject> (), g => g.CompareTag ("FencePlank")));
		Assert.Equal (new Vector3 (0.5f, 17.5f, 2f), plank.transform.position);

		Look (10.5f, 2);
		Assert.Equal ("", Run ("button \"Quick Slot 2\"", "button Fire2", "frames 10"));
		WallTorch torch = Assert.Single (Object.FindObjectsOfType<WallTorch> ());
		Assert.Equal ("Wall Torch", World [Vector3i.Floor (torch.transform.position)].type.name);
		Assert.True (torch.bottomConnector.activeSelf);
		Assert.False (torch.sideConnectorSouth.activeSelf);
		Assert.Equal ("", Run ("button \"Quick Slot 3\"", "button Fire2", "frames 90"));
		Assert.Equal ("Stone", World [Vector3i.Floor (torch.transform.position) - new Vector3i (1, 0, 0)].type.name);
		Assert.True (torch.sideConnectorSouth.activeSelf);
	}

	// A sign clicked is named in the name dialog; its text is kept with the world, and comes back on the
	// sign after a reload and when its block is painted (a colour whose data has bit 8 set).
	[Fact]
	public void ASignIsNamedAndKeepsItsText ()
	{
		Saved ("Town");
		Play ();
		Buy ("Blocks/Sign");
		Look (0, -5);
		Assert.Equal ("", Run ("button \"Quick Slot 1\"", "button Fire2", "frames 10", "button Fire1", "frames 10"));
		Assert.Equal ("", Run ("type \"Sign Input\" Home", "click \"Name Ok\"", "frames 10"));
		Assert.Equal ("Home", Assert.Single (Object.FindObjectsOfType<Sign> ()).text.text);
		Assert.Equal ("", Run ("button Settings", "click \"Main Menu\"", "frames 300", "click \"Town/Select\"", "click \"Ann/Select\"", "frames 60"));
		Sign sign = Assert.Single (Object.FindObjectsOfType<Sign> ());
		Assert.Equal ("Home", sign.text.text);
		World [Vector3i.Floor (sign.transform.position)] = new Block (BlockTypes.Sign, 8);
		Run ("frames 10");
		Assert.Equal ("Home", Assert.Single (Object.FindObjectsOfType<Sign> ()).text.text);
	}

	// Wheat ages a step every 20 s of play (1200 frames), also across a reload of the world; the hoe reaps
	// ripe wheat (age 3) into three Wheat and leaves young wheat.
	[Fact]
	public void WheatRipensAndTheHoeReapsIt ()
	{
		Saved ("Field");
		Play ();
		Buy ("Tools/Hoe", "Plants/Wheat", "Plants/Wheat", "Plants/Wheat");
		Look (0, -5);
		Run ("button Fire1 100", "frames 10", "button \"Quick Slot 2\"", "button Fire2", "frames 10", "button \"Quick Slot 2\"");
		Look (10.5f, 0);
		Assert.Equal ("", Run ("button Fire1 100", "frames 10", "button \"Quick Slot 2\"", "button Fire2", "frames 2700"));
		Assert.Equal ("Wheat:2", World [1, 16, 0].ToString ());
		Assert.Equal ("", Run ("button Settings", "click \"Main Menu\"", "frames 300", "click \"Field/Select\"", "click \"Ann/Select\"", "touch 400 300", "frames 1500"));
		Assert.Equal ("Wheat:3", World [0, 16, 1].ToString ());
		Look (0, -5);
		Hold ("Hoe");
		Assert.Equal ("", Run ("button Fire1 60", "frames 60"));
		Look (10.5f, 0);
		Assert.Equal ("", Run ("button Fire1 60", "frames 60"));
		Assert.Equal (1 + 3 + 3, Collector.Count ("Wheat"));
		Hold ("Wheat");
		Assert.Equal ("", Run ("button Fire2", "frames 10"));
		Hold ("Hoe");
		Assert.Equal ("", Run ("button Fire1 60", "frames 60"));
		Assert.Equal ("Wheat:0", World [1, 16, 0].ToString ());
	}
}

// Health, survival, experience and skills from the start: input lines only, read back from the scene.
using System;
using System.Collections.Generic;
using System.IO;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one at a time. Each test here drives the one shared scene
/// and then reads it back, so they must not overlap.
/// </summary>
[Collection ("Engine")]
public class SurvivalTests : AtTheMenu
{
	// A new character in a new world of the mode given (on the default world's seed, so its ground is known), or in
	// the default world.
	static void Play (string mode = null)
	{
		if (mode != null) {
			Run ("click " + mode, "type \"World Name\" " + mode, "click \"Create World\"");
			// The seed is set after the world is created and before the profile lines below enter
			// it, so a named mode's world is on seed "start" like the default world.
			TerrainLoader.GlobalPersistence.seed = "start";
		}
		Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300");
	}

	/// <summary>
	/// Tests treat an empty string from StartTests.Run as every line having been accepted, so most
	/// calls are wrapped in Assert.Equal ("", ...).
	/// </summary>
	static string Run (params string [] lines) => StartTests.Run (lines);

	/// <summary>
	/// Looked up afresh on each call, so a value read before some frames and one read after can be
	/// compared.
	/// </summary>
	static CharacterAttributeScaled Stat (InvStat.Identifier id)
		=> GameObject.FindWithTag ("Attributes").GetComponent<CharacterAttributeList> ().GetScaled (id);

	static Transform Player => GameObject.FindWithTag ("Player").transform;

	/// <summary>
	/// The index is zero-based while the UI names are one-based: the slot clicked as "Bag 25" is
	/// read back as Bag (24).
	/// </summary>
	static ItemSlot Bag (int slot) => GameObject.FindWithTag ("Inventory").GetComponent<PlayerInventoryStorage> () [slot];

	[Fact]
	public void FlyingCostsManaAndTheFallAfterItHurts ()
	{
		Play ();
		// Jump is held 180 frames while flying, and the height above 25 shows that flight lifted
		// the player.
		Assert.Equal ("", Run ("button Fly", "button Jump 180", "frames 60"));
		Assert.True (Player.position.y > 25);
		Assert.Equal ("", Run ("button Fly"));
		// Read just after Fly ends flight, so the window 94 to 97 covers only what the flight
		// cost.
		float mana = Stat (InvStat.Identifier.Mana).value;
		Assert.InRange (mana, 94, 97);
		Assert.Equal ("", Run ("frames 200"));
		float health = Stat (InvStat.Identifier.Health).value;
		Assert.InRange (health, 50, 90);
		// The expected line is the health lost, rounded to whole numbers. For example, health 72.4
		// gives 72.4 - 100 = -27.6, shown as "[Health Change] -28".
		Assert.Contains ("[Health Change] " + (health - 100).ToString ("F0"), shown);
		// Mana is unchanged over the 200 falling frames, so only flight spends it.
		Assert.Equal (mana, Stat (InvStat.Identifier.Mana).value);
	}

	[Fact]
	public void DeathOpensTheDiePanelAndItsButtonRespawns ()
	{
		Play ();
		// Jump is held 900 frames, far above the 180 of the test before, so the fall after flight
		// ends is fatal.
		Assert.Equal ("", Run ("button Fly", "button Jump 900", "button Fly", "frames 300"));
		Assert.Contains ("[Die Message] You DIED!!!", shown);
		Assert.True (GameObject.Find ("Die Panel").activeSelf);
		Assert.Equal ("", Run ("click Respawn", "frames 10"));
		// GameObject.Find returns only active objects, so null here holds whether the panel was
		// hidden or destroyed.
		Assert.Null (GameObject.Find ("Die Panel"));
		Assert.Equal (100, Stat (InvStat.Identifier.Health).value);
		Assert.Equal (100, Stat (InvStat.Identifier.Mana).value);
		// Only x and z are checked: the player is at the centre of the spawn column, and the
		// height is left free.
		Assert.Equal (new Vector2 (0.5f, 0.5f), new Vector2 (Player.position.x, Player.position.z));
		Assert.False (Inventory.isPaused);
	}

	[Fact]
	public void UnderTheSeaBreathRunsOutAndDrowningHurts ()
	{
		Play ();
		// Flown to the sea south-west of the spawn, down into it, held at the bottom.
		Assert.Equal ("", Run ("button Fly", "button Jump 30", "axis Horizontal -1", "axis Vertical -0.5", "frames 1200",
			"axis Horizontal 0", "axis Vertical 0", "axis \"Mouse Y\" -100", "frames 1", "axis \"Mouse Y\" 0", "axis Vertical 1", "frames 180", "button Fly", "frames 600"));
		// Precision 1 compares breath to 90 after rounding both to one decimal place.
		Assert.Equal (90, Stat (InvStat.Identifier.Breath).value, 1);
		Assert.True (Stat (InvStat.Identifier.Hunger).value < 99);
		// 5500 more frames empty breath, after which drowning must show a -30 change and leave
		// health at most 70.
		Run ("frames 5500");
		Assert.Equal (0, Stat (InvStat.Identifier.Breath).value);
		Assert.Contains ("[Health Change] -30", shown);
		Assert.True (Stat (InvStat.Identifier.Health).value <= 70);
	}

	[Fact]
	public void DiggingLevelsUpASkillTakesThePointAndARowOpens ()
	{
		Play ();
		// This is the first attempt to put Quick Slot 3's stack into Bag 25, before the digging
		// has reached level 2.
		Run ("axis \"Mouse Y\" -100", "frames 1", "axis \"Mouse Y\" 0", "button Fire1 3000", "button Inventory", "click \"Quick Slot 3\" -2", "click \"Bag 25\"");
		Assert.Null (Bag (24).item);   // locked below level 2
		// The stack goes back to Quick Slot 3 and another 3000 frames of digging follow. This
		// reaches level 2 and brings the diamond count to one.
		Assert.Equal ("", Run ("click \"Quick Slot 3\" -2", "button Inventory", "button Fire1 3000"));
		Assert.Contains ("[Level]  2", shown);
		Assert.Equal (1, DiamondManager.amount);
		// The same clicks as before now fill the slot, with the Stone collected by digging.
		Assert.Equal ("", Run ("button Inventory", "click \"Quick Slot 3\" -2", "click \"Bag 25\"", "button Inventory"));
		Assert.Equal ("Stone", Bag (24).item.name);
		// After two Health Skill Up clicks, the skill shows level 2, max health is 110 and no
		// skill points are left.
		Assert.Equal ("", Run ("button \"Skill Points\"", "click \"Health Skill Up\"", "click \"Health Skill Up\""));
		Assert.Contains ("[Health Skill Level] Level 2", shown);
		Assert.Equal (110, Stat (InvStat.Identifier.Health).maxValue);
		Assert.Equal (0, GameObject.FindWithTag ("Settings").GetComponent<StatsCollector> ().skillPoints);
	}

	[Fact]
	public void TheHudShowsCoordinatesTheCompassAndTheCrosshair ()
	{
		Play ();
		Assert.Equal ("", Run ("axis \"Mouse X\" 30", "frames 1", "axis \"Mouse X\" 0", "frames 60", "button Inventory", "button Inventory"));
		// Formatted with F1 so that the text matches the shown coordinate line exactly.
		Assert.Contains ("[Coord Y] " + Player.position.y.ToString ("F1"), shown);
		Assert.Equal (Player.eulerAngles.y, GameObject.Find ("Compass Arrow").transform.eulerAngles.z, 1);
		// This guards the compass check above, which would also pass if neither the player nor the
		// arrow had turned.
		Assert.NotEqual (0, Player.eulerAngles.y);
		Assert.NotNull (GameObject.Find ("Crosshair Sprite"));
	}

	[Fact]
	public void WalkingIntoACactusHurtsAndShowsPoison ()
	{
		Play ();
		Run ("frames 120");
		IWorld world = MasterDatabase.instance.terrain.world;
		// Two cactus blocks are stacked at y 16 and 17 in column (0, 2), after 120 frames, so
		// walking with Vertical 1 runs into them.
		world [0, 16, 2] = world [0, 17, 2] = new Block (BlockTypes.Cactus);
		Assert.Equal ("", Run ("axis Vertical 1", "frames 60", "axis Vertical 0"));
		Assert.Contains ("[Health Change] -5", shown);
		Assert.NotNull (GameObject.Find ("Poison Effect"));
	}

	[Fact]
	public void AShieldInTheLeftHandStopsASpidersBlowAndIsUsedUp ()
	{
		Play ();
		// Two diamonds pay for the two purchases below.
		DiamondManager.Award (2);
		Assert.Equal ("", Run ("click \"Store Book\"", "frames 2", "click \"Store Items\"", "click \"Buy Shield\"", "click \"Store Blocks\"",
			"click \"Buy Spider Spawner\"", "button Settings", "button \"Quick Slot 1\"", "button \"Quick Slot 2\"",
			"axis \"Mouse Y\" -5", "frames 1", "axis \"Mouse Y\" 0", "frames 30", "button Fire2", "frames 10", "axis Vertical -1", "frames 420", "axis Vertical 0"));
		PlayerHealth health = Player.GetComponent<PlayerHealth> ();
		Assert.Same (GameObject.Find ("Shield").GetComponent<Shield> (), health.equippedShield);
		InventoryCollector collector = GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector> ();
		// One blow in five is stopped; the others hurt (the player may die: Respawn).
		for (int i = 0; i < 40 && collector.Count ("Shield") > 0; i++) {
			Run ("frames 300");
			if (GameObject.Find ("Die Panel") != null) Run ("click Respawn");
		}
		// The shield must be gone from the inventory, the left hand and the scene. The -5 line
		// shows that some blow got through.
		Assert.Equal (0, collector.Count ("Shield"));
		Assert.Null (health.equippedShield);
		Assert.Null (GameObject.Find ("Shield"));
		Assert.Contains ("[Health Change] -5", shown);
	}

	[Fact]
	public void CreativeFlightCostsNoManaAndFallsDoNotHurt ()
	{
		Play ("Creative");
		// This is the same fatal climb as the death test, but a Creative world leaves mana and
		// health at 100 and shows no die panel.
		Assert.Equal ("", Run ("button Fly", "button Jump 900", "button Fly", "frames 300"));
		Assert.Equal (100, Stat (InvStat.Identifier.Mana).value);
		Assert.Equal (100, Stat (InvStat.Identifier.Health).value);
		Assert.Null (GameObject.Find ("Die Panel"));
	}

	[Fact]
	public void SurvivalHasNoFlightOnMana ()
	{
		Play ("Survival");
		Assert.Equal ("", Run ("frames 10", "button Fly", "button Jump 180"));
		Assert.Null (GameObject.Find ("Fly"));
		// Pressing Fly in a Survival world leaves the motor's flying flag off, and mana untouched.
		Assert.False (Player.GetComponent<CharacterMotor> ().flying.flying);
		Assert.Equal (100, Stat (InvStat.Identifier.Mana).value);
	}

	[Fact]
	public void HardcoreDeathSpendsADragonHeartAndLevelsDown ()
	{
		Play ("Hardcore");
		Assert.Equal ("", Run ("frames 400"));
		// The 400 frames let the count of 9 be shown before the death, so the drop to 8 after it
		// can be seen.
		Assert.Contains ("[Quick Slot 1 Count] 9", shown);
		Assert.Equal ("", Run ("button Fly", "button Jump 900", "button Fly", "frames 300"));
		Assert.Contains ("[Die Message] Leveling down...", shown);
		Assert.Contains ("[Quick Slot 1 Count] 8", shown);
		Assert.Equal ("", Run ("click Respawn", "frames 10"));
		Assert.Equal (100, Stat (InvStat.Identifier.Health).value);
	}

	[Fact]
	public void AHardcoreWorldSwimsWithTheHardcoreWaterGravity ()
	{
		Play ("Hardcore");
		PlayerMotor motor = Player.GetComponent<PlayerMotor> ();
		// Checked straight after Play, with no frames beyond those Play runs.
		Assert.Equal (motor.hardcoreWaterGravity, motor.swimming.gravity);
	}

	[Fact]
	public void ALandingOverABlockEdgeHurtsOnce ()
	{
		Play ();
		Assert.Equal ("", Run ("button Fly", "button Jump 110", "axis Horizontal -1", "frames 8", "axis Horizontal 0", "button Fly", "frames 200"));
		// Assert.Single requires exactly one health change line, so the landing must not hurt
		// again on later frames.
		Assert.Single (shown, s => s.StartsWith ("[Health Change]"));
	}

	[Fact]
	public void AFallDownAShaftPressedOnItsWallHurtsOnce ()
	{
		Play ();
		IWorld world = MasterDatabase.instance.terrain.world;
		// Thirteen cells, y 3 to 15, are cleared in column (0, 0), opening a shaft where the
		// player stands.
		for (int y = 3; y < 16; y++) world [0, y, 0] = new Block (BlockTypes.None);
		Assert.Equal ("", Run ("frames 60", "axis Vertical 1", "button Fly", "button Jump 120", "button Fly", "frames 200"));
		// Ending below y 5 shows the player fell down the shaft rather than staying on its edge.
		Assert.True (Player.position.y < 5);
		Assert.Single (shown, s => s.StartsWith ("[Health Change]"));
	}

	[Fact]
	public void ACarDrivenDownAShaftHurtsItsRiderOnce ()
	{
		Play ();
		DiamondManager.Award (1);
		Run ("frames 120");
		IWorld world = MasterDatabase.instance.terrain.world;
		// Seventeen cells, y 3 to 19, are cleared in column (0, 3), giving the car a shaft to
		// drive into.
		for (int y = 3; y < 20; y++) world [0, y, 3] = new Block (BlockTypes.None);
		Assert.Equal ("", Run ("click \"Store Book\"", "frames 2", "click \"Store Vehicles\"", "click \"Buy Car\"", "button Settings",
			"axis \"Mouse Y\" -5", "frames 1", "axis \"Mouse Y\" 0", "frames 30", "button \"Quick Slot 1\"", "button Fire2", "frames 30", "button Fire1", "frames 150"));
		Assert.Equal ("", Run ("axis Vertical 1", "frames 120", "axis Vertical 0", "frames 60"));
		// There must be exactly one hurt, and it must not be fatal: no die panel is active.
		Assert.Single (shown, s => s.StartsWith ("[Health Change]"));
		Assert.Null (GameObject.Find ("Die Panel"));
	}
}

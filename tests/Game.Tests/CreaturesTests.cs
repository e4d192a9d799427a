// Mobs, pets, NPCs, quests and achievements from the start: spawner blocks bring a mob of each behaviour
// library, a pet fights, eats and follows, the Wizard's quest runs from his click to its reward, an achievement
// is told, counted and claimed, and a Creative world counts none.
using System.Collections.Generic;
using System.Linq;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class CreaturesTests : AtTheMenu
{
	/// <summary>
	/// Returns the text from StartTests.Run, which facts compare with empty to assert that no
	/// errors occurred.
	/// </summary>
	static string Run (params string [] lines) => StartTests.Run (lines);

	/// <summary>
	/// Creates a character from the menu, lets 60 frames load the play scene and touches the
	/// screen; every fact starts here.
	/// </summary>
	static void Play () => Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300");

	static Transform Player => GameObject.FindWithTag ("Player").transform;

	// A spawner block of the mob on the ground, dx/dz from the player.
	static void Spawner (MOBTypes mob, int dx, int dz)
	{
		TerrainLoader terrain = MasterDatabase.instance.terrain;
		// Flooring the player's position makes dx and dz count whole blocks from the block the
		// player stands in.
		int x = Mathf.FloorToInt (Player.position.x) + dx, z = Mathf.FloorToInt (Player.position.z) + dz;
		// Places the block one above the generator's terrain height for that column, with the mob
		// type stored in its data byte.
		terrain.world [new Vector3i (x, terrain.generator.GetTerrainHeight (x, z) + 1, z)] = new Block (BlockTypes.Spawner, (byte) mob);
	}

	static T [] Mobs<T> () where T : Component => MasterDatabase.instance.mobManager.GetComponentsInChildren<T> ();

	static void Kill (MOBTypes mob, int times)
	{
		// Reports kills straight to MasterDatabase with no mob present; the quest and achievement
		// facts rely on this alone to count kills.
		for (int i = 0; i < times; i++) MasterDatabase.instance.OnKilled ((byte) mob, null);
	}

	[Fact]
	public void SpawnersBringAMobOfEachLibraryThatActsAndTheSpiderHurtsThePlayer ()
	{
		Play ();
		// A pond for the swimmers.
		IWorld world = MasterDatabase.instance.terrain.world;
		// The pond is centred 16 blocks back on x and z, one below the player's feet. The fish
		// spawner tops a six-block stone pillar two blocks outside the pond's edge.
		Vector3i pond = Vector3i.Floor (Player.position) + new Vector3i (-16, -1, -16);
		for (int x = -3; x <= 3; x++) for (int z = -3; z <= 3; z++) for (int y = -3; y <= 0; y++)
			world [pond + new Vector3i (x, y, z)] = new Block (BlockTypes.Water);
		for (int y = 1; y <= 6; y++) world [pond + new Vector3i (0, y, -5)] = new Block (BlockTypes.Stone);
		world [pond + new Vector3i (0, 7, -5)] = new Block (BlockTypes.Spawner, (byte) MOBTypes.Fish);
		var mobs = new [] { (MOBTypes.Spider, 14, 0), (MOBTypes.Eagle, 0, 16), (MOBTypes.Mati, -14, 6), (MOBTypes.GoblinWarrior, 16, 12),
			(MOBTypes.Viking, -6, 16), (MOBTypes.Dog, 12, -12), (MOBTypes.Bat, 18, -4) };
		foreach (var (mob, dx, dz) in mobs) Spawner (mob, dx, dz);
		HashSet<string> seen = new HashSet<string> ();
		float health = Player.GetComponent<PlayerHealth> ().GetHealth ();
		string errors = "";
		// Frames run in rounds of 300, at most 40, until all eight spawned kinds (seven plus the
		// fish) have been seen and the player has lost health.
		for (int i = 0; i < 40 && (seen.Count < mobs.Length + 1 || Player.GetComponent<PlayerHealth> ().GetHealth () == health); i++) {
			errors += Run ("frames 300");
			// Names are gathered every round, so a mob seen once counts even if it is gone by the
			// end.
			foreach (BehaviourController mob in Mobs<BehaviourController> ()) seen.Add (mob.name);
		}
		Assert.Equal ("", errors);
		Assert.Subset (new HashSet<string> (mobs.Select (m => m.Item1 + "(Clone)").Append ("Fish(Clone)")), seen);
		Assert.True (Player.GetComponent<PlayerHealth> ().GetHealth () < health);
		BehaviourController spider = Mobs<BehaviourController> ().First (m => m.name == "Spider(Clone)");
		Assert.Equal ("Enemy", spider.tag);
		Assert.NotNull (spider.GetComponent<MobLvl> ());
		// shown gathers on-screen text as a bracketed label and its value; the spider's name and
		// level must have appeared there.
		Assert.Contains ("[Name] Spider\n[FFCC00]1 lvl", shown);
	}

	[Fact]
	public void APetFightsEatsWhatItKillsLevelsUpAndFollows ()
	{
		Play ();
		Spawner (MOBTypes.AlienDog, 2, 16);
		Spawner (MOBTypes.Spider, 5, 16);
		PetExperience pet = null;
		// Keeps running until the pet exists, has reached level 1 and has shown a feeding of 10.
		for (int i = 0; i < 60 && (pet == null || pet.curLvl < 1 || !shown.Contains ("[Fed] +10.0")); i++) {
			Run ("frames 300");
			pet = Mobs<PetExperience> ().FirstOrDefault ();
		}
		Assert.NotNull (pet);
		Assert.Equal ("Pet", pet.tag);
		Assert.True (pet.curLvl >= 1);
		Assert.Contains ("[AlienDog Level] Lvl 2", shown);
		Assert.Contains ("[Fed] +10.0", shown);
		// The pet's level must be saved in the character's prefs under the pet's object name.
		Assert.Equal (pet.curLvl, CharPrefs.Current ().GetInt ("AlienDog(Clone) Current Level", 0));

		Vector3 stay = pet.transform.position;
		// Walks left for 1200 frames, then stands still for 1200 frames, giving the pet time to
		// catch up.
		Run ("axis Horizontal -1", "frames 1200", "axis Horizontal 0", "frames 1200");
		float left = (stay - Player.position).magnitude, now = (pet.transform.position - Player.position).magnitude;
		// left is the player's distance from the spot the pet held, now is the pet's current
		// distance; the pet must have closed at least 10 of it.
		Assert.True (left > 30 && now < left - 10, left + " " + now);   // the player went 40 blocks away
	}

	[Fact]
	public void AStarvedPetsHungerBarShowsAgainOnceItEats ()
	{
		Play ();
		Spawner (MOBTypes.AlienDog, 2, 16);
		Hunger pet = null;
		for (int i = 0; i < 20 && pet == null; i++) {
			Run ("frames 300");
			pet = Mobs<Hunger> ().FirstOrDefault ();
		}
		// With hunger at 1, 120 frames must hide the bar; eating must then show it again at once,
		// with no frames run in between.
		pet.curHunger = 1;   // a pet long unfed
		Run ("frames 120");
		Assert.False (pet.hungerBarObject.activeSelf);
		InvDatabase.FindByName ("Raw Meat").ApplyEffects (pet.gameObject, pet.gameObject);   // as eating its loot does
		Assert.True (pet.hungerBarObject.activeSelf);
	}

	[Fact]
	public void TheWizardsMarkerOpensHisQuestWhichTheJournalListsAndWhoseStepsEndInItsReward ()
	{
		Play ();
		Spawner (MOBTypes.Wizard, 0, 14);
		for (int i = 0; i < 10 && Mobs<NPCButton> ().Length == 0; i++) Run ("frames 300");
		NPCButton wizard = Mobs<NPCButton> ().Single ();
		Assert.True (wizard.button.activeSelf);
		Assert.Equal ("", Run ("click \"Wizard(Clone)\"", "frames 2"));
		Assert.Contains ("[Quest Title] Wizard", shown);
		// Straight after the click only the first letter shows; the full text is expected only
		// after more frames.
		Assert.Contains ("[Quest Text] T", shown);
		Run ("frames 300");
		Assert.Contains ("[Quest Text] Traveller! Pass my test and I will teach you to make Graviton.", shown);
		// 00 is the first option of the quest dialog; choosing it accepts the quest and opens the
		// journal.
		Run ("click \"UI Root/Quest Dialog/Quest Options/00\"", "frames 60");
		Assert.Contains ("[Journal Quest] The Wizard's Test", shown);
		Assert.Contains ("[Journal Step] Bring the Wizard two Iron Ingots.", shown);
		Assert.Contains ("[Notification] Quest accepted.", shown);

		// Without the ingots the step waits.
		Run ("click \"Close Journal\"", "click \"Wizard(Clone)\"", "click \"UI Root/Quest Dialog/Quest Options/00\"", "frames 200");
		Assert.Contains ("[Notification] Not done yet.", shown);
		InventoryCollector bag = GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector> ();
		bag.Collect ("Iron Ingot", 0, 2);
		Run ("click \"Wizard(Clone)\"", "click \"UI Root/Quest Dialog/Quest Options/00\"", "click \"Close Dialog\"");
		// Three goblin kills are reported as well, after which the quest manager's attention
		// marker must be on.
		Kill (MOBTypes.Goblin, 3);
		Run ("frames 10");
		Assert.True (QuestManager.instance.attention.enabled);
		int exp = Player.GetComponent<Experience> ().curExp;
		Run ("click \"Quests Button\"", "click \"Close Journal\"", "click \"Wizard(Clone)\"", "click \"UI Root/Quest Dialog/Quest Options/00\"", "frames 10");
		Assert.True (QuestManager.instance.QuestCompleted ("The Wizard's Test"));
		// The reward is one Sand Clock; both ingots are taken and experience changes.
		Assert.Equal (1, bag.Count ("Sand Clock"));
		Assert.Equal (0, bag.Count ("Iron Ingot"));
		Assert.NotEqual (exp, Player.GetComponent<Experience> ().curExp);
	}

	[Fact]
	public void AnAchievementIsToldCountedOnItsButtonAndClaimedOnce ()
	{
		Play ();
		Run ("frames 120");
		Kill (MOBTypes.Goblin, 10);
		Run ("frames 300");
		Assert.Contains ("[Notification] Achievement complete: Goblin Slayer", shown);
		Assert.Contains ("[Achievements Count] 1", shown);
		Assert.True (AchievementManager.instance.attention.enabled);

		Experience exp = Player.GetComponent<Experience> ();
		// One number from level and experience, compared after the claim to show that the reward
		// changed them.
		int before = exp.curExp + exp.curLvl * 1000;
		Assert.Equal ("", Run ("click \"Achievements Button\"", "click \"Combat Achievements\"", "click Claim", "frames 2"));
		Assert.Contains ("[Achievement Progress] 10/10", shown);
		Assert.NotEqual (before, exp.curExp + exp.curLvl * 1000);
		// After the claim the last count label is empty, so no unclaimed achievement remains
		// counted.
		Assert.Equal ("[Achievements Count] ", shown.Last (s => s.StartsWith ("[Achievements Count]")));
		Assert.Equal (1, CharPrefs.Current ().GetInt ("Achieve: Goblin Slayer claimed", 0));
		Run ("click \"Combat Achievements\"");
		Assert.Null (GameObject.Find ("Claim"));   // claimed once only

		// The daily gift counts once a day.
		Run ("click \"Close Achievements\"", "click \"Gift Button\"", "click \"Receive Gift\"", "click \"Receive Gift\"", "click \"Close Gift\"",
			"button Achievements", "click \"General Achievements\"");
		// Receive Gift is clicked twice, but progress must reach only 1 of 7.
		Assert.Contains ("[Achievement Progress] 1/7", shown);
		Assert.DoesNotContain ("[Achievement Progress] 2/7", shown);
	}

	[Fact]
	public void ACreativeWorldCountsNoAchievementAndOffersNoQuest ()
	{
		// Setting Creative persistence before Play makes the character enter a Creative world.
		TerrainLoader.GlobalPersistence = new Blocksters.Terrain.MemoryWorldPersistence (Start.Scenes.defaultSeed) { Mode = WorldMode.Creative };
		Play ();
		Run ("frames 120");
		Kill (MOBTypes.Goblin, 10);
		Spawner (MOBTypes.Wizard, 0, 14);
		for (int i = 0; i < 10 && Mobs<Health> ().Length == 0; i++) Run ("frames 300");
		Run ("button Achievements", "click \"Achievements Button\"");
		Assert.DoesNotContain ("[Notification] Achievement complete: Goblin Slayer", shown);
		Assert.Null (Object.FindObjectOfType<AchievementManager> ());
		Assert.Null (GameObject.Find ("Achievements Panel"));
		Assert.Equal (0, CharPrefs.Current ().GetInt ("Achieve: Goblin Slayer kill " + (byte) MOBTypes.Goblin, 0));
		Health wizard = Mobs<Health> ().Single ();
		Assert.Null (wizard.GetComponent<NPCButton> ());
		// The wizard still spawns, but without an NPC button or a quest marker.
		Assert.Null (wizard.transform.Find ("Quest Marker"));
	}

	[Fact]
	public void MobsThatCannotLoadLeaveTheMobCountAsItWas ()
	{
		Play ();
		MOBManagement mobs = MasterDatabase.instance.mobManager;
		Vector3i at = Vector3i.Floor (Player.position) + new Vector3i (0, 0, 14);
		// Twenty-five forced Golem spawns must leave MOB_COUNT at 0 after 300 frames; a Goblin
		// spawner then shows that counting still works.
		for (int i = 0; i < 25; i++) mobs.ForceSpawn (at, MOBTypes.Golem);
		Run ("frames 300");
		Assert.Equal (0, MOBManagement.MOB_COUNT);
		Spawner (MOBTypes.Goblin, 0, 14);
		Run ("frames 900");
		Assert.NotEmpty (Mobs<Health> ());
		Assert.Equal (Mobs<Health> ().Length, MOBManagement.MOB_COUNT);
	}

	[Fact]
	public void SpawnsAskedWhileTheMobLoadsLeaveItsCountToTheLiveOnes ()
	{
		Play ();
		MOBManagement mobs = MasterDatabase.instance.mobManager;
		Vector3i at = Vector3i.Floor (Player.position) + new Vector3i (0, 0, 14);
		for (int i = 0; i < 3; i++) mobs.ForceSpawn (at, MOBTypes.Goblin);
		Run ("frames 300");
		// Three spawns requested at once must leave the Goblin entry's count equal to the goblins
		// actually alive.
		Assert.Equal (Mobs<Health> ().Count (h => h.name == "Goblin(Clone)"), mobs.mobs [(int) MOBTypes.Goblin].count);
	}

	[Fact]
	public void ThePhoenixShootsAFireballThatBlowsUp ()
	{
		Play ();
		Spawner (MOBTypes.Phoenix, 0, 14);
		Homing shot = null;
		for (int i = 0; i < 100 && shot == null; i++) {
			Run ("frames 60");
			shot = Object.FindObjectOfType<Homing> ();
		}
		Assert.NotNull (shot);
		AudioSource blast = shot.GetComponent<AudioSource> ();
		// Then runs one frame at a time, at most 600, until the fireball's sound plays.
		for (int i = 0; i < 600 && !blast.isPlaying; i++) Run ("frames 1");
		Assert.True (blast.isPlaying);
	}
}

using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.generator;
using UnityEngine;
using Xunit;

public class CharacterTests : IDisposable
{
	// Leaves no world mode behind for other tests.
	public void Dispose () { Engine.Reset (); TerrainLoader.GlobalPersistence = null; }

	// The in-game UI hub on "Settings", every window closed; its own Awake (cursor, quick slot layout) is left out.
	public class Hub : Inventory { void Awake () { } }

	static GameObject Closed (string name) { GameObject g = new GameObject (name); g.SetActive (false); return g; }

	// Fills what a scene gives a script and the test does not set: a closed object (with an engine or UI
	// component) for each engine or UI reference, also inside its serializable classes.
	static T Wire<T> (T o)
	{
		foreach (FieldInfo f in o.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type t = f.FieldType;
			if (f.IsInitOnly) continue;
			if (f.GetValue (o) != null) { if (t.Assembly == typeof (Inventory).Assembly && t.IsDefined (typeof (SerializableAttribute), false)) Wire (f.GetValue (o)); }
			else if (t == typeof (GameObject)) f.SetValue (o, Closed (f.Name));
			else if (typeof (Component).IsAssignableFrom (t) && t != typeof (Transform) && !t.IsAbstract && t.Assembly != typeof (Inventory).Assembly) {
				GameObject g = Closed (f.Name);
				g.AddComponent<BoxCollider> ();
				f.SetValue (o, g.GetComponent (t) ?? g.AddComponent (t));
			}
		}
		return o;
	}

	static T Stat<T> (GameObject on, InvStat.Identifier id, float start) where T : CharacterAttribute
	{
		T a = on.AddComponent<T> ();
		a.id = id;
		a.startValue = start;
		return a;
	}

	static Hub hub;
	static CharacterAttributeList stats;

	// A flat Survival world (grass at y 0) loaded around the origin, with the scene's hubs: terrain, mob
	// manager, the closed UI on "Settings" with the skills, and the character's attributes.
	static IWorld Scene (Action build)
	{
		Engine.Reset ();
		Engine.DataFolder = Directory.CreateTempSubdirectory ().FullName;
		CharPrefs.Load ("test");
		MemoryWorldPersistence store = new MemoryWorldPersistence ("test") { Mode = WorldMode.Survival };
		TerrainLoader.GlobalPersistence = store;
		IChunkGenerator generator = new ChunkGeneratorFlat ("test");
		IWorld world = new PriorityWorld (generator, new Vector3i (16, 16, 16), new Vector3i (32, 32, 32), store);
		world.FollowPlayer (new Vector3i (0, 0, 0));
		Engine.Build (() => {
			MasterDatabase.instance = Engine.Prefab ("Master").AddComponent<MasterDatabase> ();
			TerrainLoader.instance = MasterDatabase.instance.terrain = Engine.Prefab ("Terrain").AddComponent<TerrainLoader> ();
			TerrainLoader.instance.world = world;
			TerrainLoader.instance.generator = generator;
			GameObject mobs = new GameObject ("MOBManager") { tag = "MOBManager" };
			MasterDatabase.instance.mobManager = mobs.AddComponent<MOBManagement> ();
			MasterDatabase.instance.mobManager.damageBarPrefab = Engine.Prefab ("bar");
			MasterDatabase.instance.mobManager.damageBarPrefab.AddComponent<UISlicedSprite> ();
			new GameObject ("Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
			new GameObject ("Cursor").AddComponent<UICustomCursor> ();
			GameObject settings = new GameObject ("Settings") { tag = "Settings" };
			Inventory.Instance = hub = Wire (settings.AddComponent<Hub> ());
			hub.enabled = false;
			hub.messageWindow = Closed ("message").AddComponent<MessageWindowModifier> ();
			hub.verifyPurchaseWindow = Closed ("verify").AddComponent<VerifyPurchase> ();
			GameObject attributes = new GameObject ("Attributes") { tag = "Attributes" };
			stats = attributes.AddComponent<CharacterAttributeList> ();
			foreach (InvStat.Identifier id in new [] { InvStat.Identifier.Health, InvStat.Identifier.Mana, InvStat.Identifier.Hunger })
				Stat<CharacterAttributeScaled> (attributes, id, 100);
			Stat<CharacterAttributeScaled> (attributes, InvStat.Identifier.Breath, 5);
			foreach (InvStat.Identifier id in new [] { InvStat.Identifier.Armor, InvStat.Identifier.Speed, InvStat.Identifier.FlySpeed, InvStat.Identifier.LootDistance })
				Stat<CharacterAttributeMax> (attributes, id, 0);
			StatsCollector skills = settings.AddComponent<StatsCollector> ();
			skills.attributes = stats;
			skills.skills = new [] { settings.AddComponent<Skill> () };
			skills.skills [0].id = InvStat.Identifier.Health;
			skills.skills [0].step = 10;
			build ();
		});
		return world;
	}

	// The player as the play scene has it: motor, health, flight, experience, mount state, breath, and
	// the equipment and inventory on its "Inventory" child.
	static PlayerHealth Player ()
	{
		GameObject go = new GameObject ("Player") { tag = "Player" };
		go.AddComponent<TerrainAwareSpawner> ().terrain = TerrainLoader.instance;
		go.AddComponent<AABBCharacterController> ();
		hub.motor = go.AddComponent<PlayerMotor> ();
		GameObject inv = new GameObject ("Inventory") { tag = "Inventory" };
		inv.transform.parent = go.transform;
		inv.AddComponent<SphereCollider> ();
		InvEquipment equipment = inv.AddComponent<InvEquipment> ();
		InventoryCollector collector = Wire (inv.AddComponent<InventoryCollector> ());
		collector.equipment = equipment;
		FlyController fly = Wire (go.AddComponent<FlyController> ());
		fly.mana = stats.GetScaled (InvStat.Identifier.Mana);
		Wire (go.AddComponent<PlayerMounted> ());
		Experience experience = go.AddComponent<Experience> ();
		experience.stats = hub.GetComponent<StatsCollector> ();
		experience.levelUpEffect = Engine.Prefab ("level up");
		GameObject head = new GameObject ("Head");
		head.transform.parent = go.transform;
		head.transform.localPosition = new Vector3 (0f, 0.6f, 0f);
		Breathe breathe = go.AddComponent<Breathe> ();
		breathe.attribute = stats.GetScaled (InvStat.Identifier.Breath);
		breathe.health = stats.GetScaled (InvStat.Identifier.Health);
		breathe.basis = Stat<CharacterAttributeRegen> (stats.gameObject, InvStat.Identifier.BreathRegen, 0);
		breathe.characterMotor = hub.motor;
		breathe.motor = head.AddComponent<TerrainNavigator> ();
		breathe.equipment = equipment;
		PlayerHealth health = Wire (go.AddComponent<PlayerHealth> ());
		health.attributes = stats;
		health.equipment = equipment;
		health.inventory = collector;
		health.flying = fly;
		health.guiShaking = new GameObject ("GUI").AddComponent<GUIShaking> ();
		health.damageSounds = health.dieSounds = new AudioClip [1];
		return health;
	}

	[Fact]
	public void PlayerTakesDamageDiesAtZeroAndRespawns ()
	{
		PlayerHealth player = null;
		Scene (() => player = Player ());
		CharacterAttributeScaled health = stats.GetScaled (InvStat.Identifier.Health);
		Engine.Frame ();
		player.Attacked (-20, null, null);
		Assert.Equal (100, health.value);          // not hittable in the first two seconds

		Engine.RunFrames (130);
		player.Attacked (-20, null, null);
		player.Attacked (-1, null, null);          // a normal hit takes at least 5
		Assert.Equal (75, health.value);
		Assert.False (hub.dieGameObject.activeSelf);

		player.transform.position = new Vector3 (5.5f, 1.9f, 5.5f);
		player.Attacked (-200, null, null);
		Assert.True (player.IsDead ());
		Assert.True (hub.dieGameObject.activeSelf);
		Assert.Equal ("Losing experience...", hub.nonRewardedDieLabel.text);

		player.SendMessage ("RespawnPlayer");
		Assert.False (player.IsDead ());
		Assert.Equal (100, health.value);
		Assert.False (hub.dieGameObject.activeSelf);
		Assert.Equal (new Vector3 (0.5f, 4f, 0.5f), player.transform.position);   // back over the world's spawn column
	}

	[Fact]
	public void BreathDrainsUnderWaterThenDrowningHurts ()
	{
		IWorld world = Scene (() => Player ());
		CharacterAttributeScaled breath = stats.GetScaled (InvStat.Identifier.Breath), health = stats.GetScaled (InvStat.Identifier.Health);
		Engine.RunFrames (60);
		Assert.Equal (5, breath.value);
		world [0, 2, 0] = world [0, 3, 0] = new Block (BlockTypes.Water);
		Engine.RunFrames (150);
		Assert.Equal (3, breath.value, 0.01f);
		Assert.Equal (100, health.value);
		Engine.RunFrames (240);
		Assert.Equal (0, breath.value);
		Assert.True (health.value < 100);
	}

	[Fact]
	public void ExperienceLevelsUpAndAwardsSkillPoints ()
	{
		Experience experience = null;
		Scene (() => experience = Player ().GetComponent<Experience> ());
		StatsCollector skills = hub.GetComponent<StatsCollector> ();
		experience.AddjustCurrentExperience (40);
		Assert.Equal (0, experience.curLvl);       // only more than the threshold levels up
		experience.AddjustCurrentExperience (50);
		Assert.Equal (2, experience.curLvl);
		Assert.Equal (2, skills.skillPoints);
		skills.skills [0].LevelUp ();
		Assert.Equal (1, skills.skillPoints);
		Assert.Equal (110, stats.GetScaled (InvStat.Identifier.Health).maxValue);
		Assert.Equal (110, stats.GetScaled (InvStat.Identifier.Health).value);   // a full bar stays full
	}

	// A goblin whose BehaviourController names the terrestrial library's chase tree walks to the player and hits.
	[Fact]
	public void MobRunsItsTreeChasesAndHitsThePlayer ()
	{
		PlayerHealth player = null;
		BehaviourController mob = null;
		Scene (() => {
			player = Player ();
			MasterDatabase.instance.mobManager.player = player.transform;
			GameObject go = new GameObject ("Goblin") { tag = "Enemy" };
			go.transform.parent = MasterDatabase.instance.mobManager.transform;
			go.transform.position = new Vector3 (6.5f, 2f, 0.5f);
			go.AddComponent<AABBCharacterController> ();
			mob = go.AddComponent<BehaviourController> ();
			mob.libraryType = BehaviourController.LibraryType.Terrestrial;
			mob.tree = "MOB_GoblinChase";
			mob.animation = go.AddComponent<Animation> ();
			mob.attackDamage = 12;
			Health health = Wire (go.GetComponent<Health> ());
			health.barObject.AddComponent<UISlicedSprite> ();
			health.curHealth = health.maxHealth = 50;
		});
		Engine.RunFrames (480);
		Assert.True (Vector3.Distance (mob.transform.position, player.transform.position) < 3f);
		Assert.True (stats.GetScaled (InvStat.Identifier.Health).value < 100);
	}

	// A T junction at (0,1,3): its stem runs south, its arms west and east. The cart starts on it heading
	// as a cart coming from one of the three sides; after a second it is on the side the switch sends it to.
	[Theory]
	[InlineData (0f, RailsType.TRails.Right, 1, 0)]    // from the stem: the switch side
	[InlineData (0f, RailsType.TRails.Left, -1, 0)]
	[InlineData (90f, RailsType.TRails.Right, 1, 0)]   // from the west arm: straight on, or into the stem set to the west
	[InlineData (90f, RailsType.TRails.Left, 0, -1)]
	[InlineData (270f, RailsType.TRails.Right, 0, -1)] // from the east arm: into the stem set to the east, or straight on
	[InlineData (270f, RailsType.TRails.Left, -1, 0)]
	public void MinecartFollowsRailsThroughAJunction (float heading, RailsType.TRails setting, int x, int z)
	{
		RailRoadVehicle cart = null;
		IWorld world = Scene (() => {
			GameObject model = new GameObject ("T") { tag = "T_Rails" };
			model.transform.position = new Vector3 (0.5f, 1f, 3.5f);
			model.AddComponent<BoxCollider> ().size = new Vector3 (1f, 0.2f, 1f);
			RailsType t = model.AddComponent<RailsType> ();
			t.type = RailsType.Type.RailsT;
			t.tRailsType = setting;
			GameObject go = new GameObject ("Minecart");
			go.transform.position = new Vector3 (0.5f, 1.5f, 3.5f);
			go.transform.rotation = Quaternion.Euler (0f, heading, 0f);
			cart = go.AddComponent<RailRoadVehicle> ();
			cart.childCart = new GameObject ("cart").transform;
			cart.animation = go.AddComponent<Animation> ();
			cart.sound = cart.crashSound = go.AddComponent<AudioSource> ();
			cart.itemMotor = go.AddComponent<ItemMotor> ();
		});
		for (int i = -3; i <= 3; i++) {
			world [i, 1, 3] = new Block (BlockTypes.Rails);
			if (i < 3) world [0, 1, i] = new Block (BlockTypes.Rails);
		}
		cart.MoveForward ();
		Engine.RunFrames (70);

		Vector3 moved = cart.transform.position - new Vector3 (0.5f, 1.5f, 3.5f);
		Assert.True (Vector3.Dot (moved, new Vector3 (x, 0, z)) > 1f, "cart at " + cart.transform.position);
	}
}

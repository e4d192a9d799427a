// The play scene: the hubs, the terrain, the player with its motor, look, health, stats, inventory and
// tools, and the UI panels the scripts address.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Start
{
	public static partial class Scenes
	{
		// The seed of the world played when none is chosen in the menu (TerrainLoader.Seed).
		public static string defaultSeed = "start";
		// Blocks loaded around the player (the game's default 60 makes thousands of chunks to generate).
		public static int viewDistance = 24;

		public static void Play ()
		{
			// The database, the UI root and the language object come first. The database's terrain
			// and MOB manager fields are filled as those objects are made further down.
			MasterDatabase master = Obj ("MasterDatabase").AddComponent<MasterDatabase> ();
			GameObject ui = Obj ("UI Root");
			ui.transform.position = new Vector3 (0, -10000, 0);
			ui.AddComponent<UICustomCursor> ();
			// Language, from Start/Menu.cs, puts LangLoader and LangSwitcher on a child of the UI
			// root, reading PlayerPrefs "Language" with the same default as the menu.
			Language (ui);

			// The terrain, its worker and the saved worlds.
			GameObject terrainGo = Obj ("Terrain", null, true, "Terrain");
			terrainGo.AddComponent<FGWorker> ();
			TerrainLoader terrain = terrainGo.AddComponent<TerrainLoader> ();
			terrain.Seed = defaultSeed;
			// The world manager and structure loader sit on the terrain object itself. The MOB
			// manager gets the same WorldManager at 296.
			terrain.manager = terrainGo.AddComponent<WorldManager> ();
			terrain.structureLoader = terrainGo.AddComponent<StructureLoader> ();
			terrain.chunkPrefab = Engine.Prefab ("Chunk").AddComponent<ChunkLoader> ();
			// One value sets both the horizontal and the vertical distance, so the loaded region
			// stays as tall as it is wide.
			terrain.horDistance = terrain.verDistance = viewDistance;
			master.terrain = terrain;

			GameObject mobsGo = Obj ("MOBManager", null, true, "MOBManager");
			MOBManagement mobs = mobsGo.AddComponent<MOBManagement> ();
			// The terrain keeps the MOB manager's GameObject, while the master database keeps its
			// MOBManagement component.
			terrain.mobManager = mobsGo;
			master.mobManager = mobs;
			mobs.terrainLoader = terrain;
			mobs.manager = terrain.manager;
			mobs.summonEffect = Engine.Prefab ("Summon Effect");
			// Creatures in Start/Creatures.cs indexes this array as mobs[(int) MOBTypes], so
			// MobSpecs must return the specs in MOBTypes order.
			mobs.mobs = Prefabs.MobSpecs ();
			mobs.damageBarPrefab = Engine.Prefab ("Damage Bar");
			mobs.damageBarPrefab.AddComponent<UISlicedSprite> ();

			// The player: motor on the terrain, look, health, stats, saving; the inventory and the camera with the tools.
			GameObject player = Obj ("Player", null, true, "Player");
			player.AddComponent<AABBCharacterController> ();
			PlayerMotor motor = player.AddComponent<PlayerMotor> ();
			FPSInputController input = player.AddComponent<FPSInputController> ();
			player.AddComponent<TouchControl> ();
			player.AddComponent<DistanceCounter> ();
			player.AddComponent<PlayerMounted> ();
			PlayerHealth health = player.AddComponent<PlayerHealth> ();
			Experience experience = player.AddComponent<Experience> ();
			PlayerStateSave save = player.AddComponent<PlayerStateSave> ();
			// Spawner and state save point at each other: the spawner reads the saved state and
			// the save holds the spawner.
			TerrainAwareSpawner spawner = player.AddComponent<TerrainAwareSpawner> ();
			terrain.player = player.transform;
			mobs.player = player.transform;
			spawner.terrain = terrain;
			spawner.state = save;
			save.player = player.transform;
			save.terrain = terrain;
			save.playerSpawner = spawner;
			health.worldLoader = terrain;
			health.Player = player.transform;
			health.mobManager = mobs;
			health.damageSound = player.AddComponent<AudioSource> ();
			// Damage and death sounds share one array instance, so changing an element of one
			// changes the other.
			health.damageSounds = health.dieSounds = new [] { new AudioClip () };
			experience.levelUpSoundSource = player;

			// The camera is a child of the player at 0.7 above its origin. Its MouseLook is later
			// handed to every placer as the aim.
			GameObject camera = Obj ("Main Camera", player, true, "MainCamera");
			camera.transform.localPosition = new Vector3 (0, 0.7f, 0);
			camera.AddComponent<Camera> ();
			camera.AddComponent<AudioSource> ();
			MouseLook look = camera.AddComponent<MouseLook> ();
			look.player = player.transform;
			input.playerCamera = camera.transform;

			GameObject invGo = Obj ("Inventory", player, true, "Inventory");
			// A trigger sphere of radius 2 on the inventory object, which the player's collector
			// shares.
			SphereCollider reach = invGo.AddComponent<SphereCollider> ();
			reach.isTrigger = true;
			reach.radius = 2;
			InventoryCollector collector = invGo.AddComponent<InventoryCollector> ();
			InvEquipment equipment = invGo.AddComponent<InvEquipment> ();
			equipment.storageName = "Equipment";
			equipment.size = 9;
			// Each storage gets its name, size and base key; quick slots have 10 slots, the bag
			// 40, and each uses a different base key.
			QuickSlotStorage quick = Storage<QuickSlotStorage> (invGo, "Quick Slots", 10, 100);
			PlayerInventoryStorage bag = Storage<PlayerInventoryStorage> (invGo, "Inventory", 40, 0);
			// This runs after Storage, so it overrides any unlocked count Storage set: 24 of the
			// bag's 40 slots.
			bag.unlocked = 24;
			// The collector's storages are listed with the quick slots first, then the bag.
			collector.storage = new List<ItemStorage> { quick, bag };
			collector.equipment = equipment;
			collector.drops = Prefabs.Drop<BlockLoot> ("Drop");
			health.equipment = equipment;
			health.inventory = collector;

			// Stats: the attributes the scripts read.
			GameObject attrGo = Obj ("Attributes", null, true, "Attributes");
			CharacterAttributeList attributes = attrGo.AddComponent<CharacterAttributeList> ();
			Attributes (attrGo);
			equipment.attributes = attributes;
			health.attributes = attributes;

			// The tools under the camera: clicks on the world fall through to them. The bare hand digs;
			// a held block turns the placer on (its item's attachment).
			GameObject tools = Obj ("Tools", camera, true, "Tools");
			EventFallthrough fall = tools.AddComponent<EventFallthrough> ();
			fall.player = player.transform;
			fall.collector = collector;
			// One MogaManager is shared by the fall-through, the input controller and, at 408, the
			// inventory hub.
			fall.moga = input.moga = tools.AddComponent<MogaManager> ();
			Digger hand = Tool<Digger> ("Hand", tools);
			hand.terrain = terrain;
			hand.inventoryCollector = collector;
			hand.selectorMaterial = Prefabs.Blank ();
			hand.particleEffect = Prefabs.Particles ();
			// The equipment keeps the Hand object as its hand tool.
			equipment.handTool = hand.gameObject;
			BlockPlacer placer = Tool<BlockPlacer> ("Block Placer", tools);
			placer.collector = collector;
			placer.equipment = equipment;
			placer.mouse = look;
			// Every item in the Blocks category gets the block placer as its attachment. The
			// vehicle loop below runs later, so an item it finds by name takes that placer
			// instead.
			foreach (InvBaseItem item in InvDatabase.items)
				if (item.category == InvBaseItem.CreativeCategory.Blocks) item.attachment = placer.gameObject;
			WorldVehicles saved = Obj ("World Vehicles").AddComponent<WorldVehicles> ();
			saved.boatPrefabName = "Boat";
			saved.vikingShipPrefabName = "Viking Boat";
			saved.carPrefabName = "Car";
			saved.minecartPrefabName = "Minecart";
			saved.locomotivePrefabName = "Locomotive";
			saved.elevatorPrefabName = "Elevator";
			foreach (string name in Prefabs.vehicles) {
				// The placer type follows the name: "Elevator" gets an ElevatorPlacer, "Minecart"
				// and "Locomotive" a MinecartPlacer, and any other name a plain VehiclePlacer. For
				// example, "Boat" becomes an inactive "Boat Placer" holding a VehiclePlacer.
				VehiclePlacer vp = name == "Elevator" ? Tool<ElevatorPlacer> (name + " Placer", tools)
					: name == "Minecart" || name == "Locomotive" ? Tool<MinecartPlacer> (name + " Placer", tools) : Tool<VehiclePlacer> (name + " Placer", tools);
				vp.prefabName = name;
				vp.summonEffect = mobs.summonEffect;
				vp.collector = collector;
				vp.equipment = equipment;
				vp.mouse = look;
				// Each name in Prefabs.vehicles is looked up in the item database, and that item's
				// attachment becomes its placer.
				InvDatabase.FindByName (name).attachment = vp.gameObject;
			}

			// The hubs of the scene.
			GameObject settingsGo = Obj ("Settings", null, true, "Settings");
			// Inventory is the hub the windows below fill. Creatures reaches its tools'
			// EventFallthrough through inventory.tools to get the collector.
			Inventory inventory = settingsGo.AddComponent<Inventory> ();
			StatsCollector stats = settingsGo.AddComponent<StatsCollector> ();
			stats.attributes = attributes;
			experience.stats = stats;
			save.stats = stats;
			save.inventory = inventory;
			fall.inventory = inventory;
			inventory.motor = motor;
			inventory.tools = tools;
			inventory.moga = fall.moga;
			inventory.quickSlotStorage = quick;

			GameObject dayGo = Obj ("Day Time");
			DayTimeManager day = dayGo.AddComponent<DayTimeManager> ();
			day.worldLoader = terrain;
			day.player = player.transform;
			day.sunLight = Obj ("Sun", dayGo).AddComponent<Light> ();
			day.moonLight = Obj ("Moon", dayGo).AddComponent<Light> ();
			day.spaceLight = Obj ("Space Light", dayGo).AddComponent<Light> ();
			day.sphereSky = Obj ("Sky", dayGo).transform;
			day.skyMaterial = Prefabs.Blank ();
			day.morningSoundsSource = dayGo.AddComponent<AudioSource> ();
			day.morningSounds = new [] { new AudioClip () };
			WeatherController weather = dayGo.AddComponent<WeatherController> ();
			weather.player = player.transform;
			weather.motor = motor;
			weather.terrainLoader = terrain;
			weather.skyMaterial = day.skyMaterial;
			weather.weatherSoundSource = dayGo;
			day.weather = weather;
			terrain.fogSettings = day;
			mobs.timeManager = day;
			save.time = day;
			health.dayTime = day;

			// Start/Creatures.cs finds this object again by its "Quests" tag, so the tag must
			// stay.
			GameObject questsGo = Obj ("Quests", null, true, "Quests");
			QuestManager quests = questsGo.AddComponent<QuestManager> ();
			quests.settings = inventory;
			quests.playerExp = experience;
			quests.collector = collector;

			// Recipes by station, from Resources/Recipes/<station>/<category>.
			RecipeManager table = Recipes<RecipeManager> ("Table");
			GameObject achieveGo = Obj ("Achievements");
			achieveGo.AddComponent<AlmeFents> ();
			AchievementManager achievements = achieveGo.AddComponent<AchievementManager> ();
			achievements.settings = inventory;
			achievements.playerExp = experience;
			achievements.equipment = equipment;
			achievements.collector = collector;
			achievements.questManager = quests;
			// Only the Table recipe book is given to the achievements.
			achievements.recipesList.Add (new AchievementManager.RecipeData { category = RecipeManager.Category.Table, manager = table });
			foreach (Achievement.Category category in Enum.GetValues (typeof (Achievement.Category))) {
				// Resources.Load returns null for a category with no file, so only categories that
				// have an Achievements/<category> asset get an entry.
				TextAsset xml = Resources.Load ("Achievements/" + category) as TextAsset;
				if (xml != null) achievements.achievementsList.Add (new AchievementManager.AchieveData { category = category, achievements = xml });
			}
			// The hub must get the achievement manager before Windows runs, because Creatures
			// builds the gift and achievement buttons on inventory.achiveManager.
			inventory.achiveManager = achievements;

			// Places the scripts find by tag.
			ItemDropLoot diamonds = Obj ("Diamond Mine Drop", null, true, "DiamondMineDrop").AddComponent<ItemDropLoot> ();
			diamonds.lootDrop.prefab = collector.drops;
			// The diamond mine drop uses the collector's drop prefab with a probability of 0.
			diamonds.lootDrop.probability = 0;
			Obj ("Chest Storage", null, true, "ChestStorage").AddComponent<ChestStorage> ().terrain = terrain;
			// Each tag names an object that carries that same tag and has one AudioSource with its
			// clip set.
			foreach (string tag in new [] { "LootSounds", "EatSounds", "PurchaseSounds", "DrinkSound" })
				Obj (tag, null, true, tag).AddComponent<AudioSource> ().clip = new AudioClip ();

			// Windows runs last, after every hub, tag and tool above exists, because the parts it
			// calls look these up.
			Windows (inventory, ui, quick, bag, equipment, table, collector);
		}

		// The in-game UI: the quick slot bar, the inventory window (bag and crafting grid), the
		// settings page with the exit to the menu, and every other window the hub opens and closes.
		static void Windows (Inventory inventory, GameObject ui, QuickSlotStorage quick, PlayerInventoryStorage bag, InvEquipment equipment, RecipeManager recipes, InventoryCollector collector)
		{
			ui.AddComponent<UICamera> ();
			// guiCameraScript reads back the UICamera added just above, on the same UI root.
			inventory.guiCamera = ui.AddComponent<Camera> ();
			inventory.guiCameraScript = ui.GetComponent<UICamera> ();
			inventory.guiCameraPanel = ui.AddComponent<UIPanel> ();
			inventory.progressBar = Prefabs.ProgressBar ();
			// The settings page starts inactive, and its two buttons send their messages to the
			// inventory hub.
			inventory.settingsCamera = Obj ("Settings Page", ui, false).AddComponent<Camera> ();
			Button ("Main Menu", inventory.settingsCamera.gameObject, inventory.gameObject, "ExitToMenu");
			Button ("Quit", inventory.settingsCamera.gameObject, inventory.gameObject, "ExitToDesctop");

			inventory.quickSlotBar = Obj ("Quick Slot Bar", ui);
			inventory.quickslotTable = inventory.quickSlotBar.AddComponent<UITable> ();
			// Ten bar slots map to quick storage indices 0 to 9, each placed at local x equal to
			// its index. For example, i = 0 gives "Quick Slot 1" at (0, 0, 0) for slot 0.
			for (int i = 0; i < 10; i++) {
				UIQuickStorageSlot slot = Slot ("Quick Slot " + (i + 1), inventory.quickSlotBar, quick, i);
				slot.transform.localPosition = new Vector3 (i, 0, 0);
				slot.gameObject.AddComponent<UIEquip> ().equipment = equipment;
				inventory.quickSlots.Add (slot.gameObject);
			}
			inventory.quickSlotModifier = Obj ("Quick Slot Modifier", inventory.quickSlotBar);
			// The modifier's collider is 100 units wide and 1 unit in the other two directions.
			inventory.quickSlotModifier.AddComponent<BoxCollider> ().size = new Vector3 (100, 1, 1);

			inventory.inventoryGameObject = Obj ("Inventory Window", ui);
			inventory.invInventory = Obj ("Bag", inventory.inventoryGameObject);
			// The bag's 40 UI slots match its storage size of 40, one slot index each.
			for (int i = 0; i < 40; i++) Slot ("Bag " + (i + 1), inventory.invInventory, bag, i);
			inventory.invCrafting = Obj ("Crafting", inventory.inventoryGameObject);
			inventory.invCraftPlayer = Obj ("Craft Player", inventory.invCrafting);
			// The craft grid is its own 9-slot storage. With columns = 3, the result slot reads it
			// as 3 by 3.
			PlayerItemStorage grid = Storage<PlayerItemStorage> (inventory.invCraftPlayer, "Craft", 9, 200);
			for (int i = 0; i < 9; i++) Slot ("Craft " + (i + 1), inventory.invCraftPlayer, grid, i);
			CraftingOutputSlot result = Obj ("Craft Result", inventory.invCraftPlayer).AddComponent<CraftingOutputSlot> ();
			result.label = Label ("Craft Result", result.gameObject);
			result.storage = grid;
			result.recipes = recipes;
			result.columns = 3;
			// The player's own grid is the only craft table the collector is given.
			collector.craftTables = new [] { inventory.invCraftPlayer };

			inventory.messageWindow = Obj ("Message Window", ui, false).AddComponent<MessageWindowModifier> ();
			inventory.verifyPurchaseWindow = Obj ("Verify Purchase", ui, false).AddComponent<VerifyPurchase> ();
			inventory.playerLockedRows = Obj ("Locked Rows", inventory.invInventory).AddComponent<StorageLockedRows> ();
			inventory.playerLockedRows.storage = bag;
			// The windows more than one part fills: the skills ("Skill Points") and the name dialog the coupon,
			// bed, pet and sign share, with its title and input.
			inventory.statsGameObject = Obj ("Skills", ui, false);
			// The name window and its title and input are set directly, since several parts share
			// them.
			inventory.petNameWindow = Obj ("Name Window", ui, false);
			inventory.petNameTitle = Label ("Name Title", inventory.petNameWindow);
			inventory.inputPanel = Obj ("Name Input Panel", inventory.petNameWindow);
			inventory.petNameWindowLabel = Input ("Name Input", inventory.inputPanel);
			// The play scene's parts, each in a file of its own (Start/Stations.cs, Start/Survival.cs, ...).
			Stations (inventory, ui);
			Survival (inventory, ui);
			Tools (inventory, ui);
			Creatures (inventory, ui);
			Settings (inventory, ui);
			Fill (inventory, ui);
			// hud must be set by this point, either by a part or by Fill. An object Fill makes
			// starts inactive, so this turns it on.
			inventory.hud.SetActive (true);
			// PlayerMounted sits on the player, the same object as the motor, so reaching it
			// through the motor finds it.
			PlayerMounted mounted = inventory.motor.GetComponent<PlayerMounted> ();
			Fill (mounted.mountValues, ui);
			mounted.mountValues.button.gameObject.AddComponent<BoxCollider> ();
		}

		/// <summary>
		/// Any partial method with no implementing declaration is removed by the compiler, together
		/// with its call in Windows.
		/// </summary>
		static partial void Stations (Inventory inventory, GameObject ui);
		static partial void Survival (Inventory inventory, GameObject ui);
		static partial void Tools (Inventory inventory, GameObject ui);
		static partial void Creatures (Inventory inventory, GameObject ui);
		static partial void Settings (Inventory inventory, GameObject ui);

		// The windows and widgets a script addresses that the scene sets no other way: closed, one each.
		static void Fill (object target, GameObject ui)
		{
			// GetFields with no flags lists only public fields. Only null fields of the five
			// listed types get filled.
			foreach (FieldInfo f in target.GetType ().GetFields ())
				if (f.GetValue (target) == null && (f.FieldType == typeof (GameObject) || f.FieldType == typeof (UILabel) || f.FieldType == typeof (UIButtonMessage) || f.FieldType == typeof (UIAutoButtonKey) || f.FieldType == typeof (PetValueDisplay))) {
					// Each object is named after its field, made inactive under the UI root, and
					// stored either as the GameObject itself or as a new component of the field's
					// type.
					GameObject go = Obj (f.Name, ui, false);
					f.SetValue (target, f.FieldType == typeof (GameObject) ? go : (object) go.AddComponent (f.FieldType));
					// A PetValueDisplay made here points both its target and its maximum target at
					// its own transform.
					if (go.GetComponent<PetValueDisplay> () is PetValueDisplay bar) bar.target = bar.targetMax = go.transform;
				}
		}

		// A slot of the UI showing one slot of a storage.
		static UIQuickStorageSlot Slot (string name, GameObject parent, ItemStorage storage, int index)
		{
			GameObject go = Obj (name, parent);
			// The UI slot's collider goes on before its UIQuickStorageSlot. The slot's index says
			// which storage slot it shows.
			go.AddComponent<BoxCollider> ();
			UIQuickStorageSlot slot = go.AddComponent<UIQuickStorageSlot> ();
			slot.storage = storage;
			slot.SlotIndex = index;
			slot.icon = Obj ("Icon", go).AddComponent<UISprite> ();
			slot.label = Label (name, go);
			slot.countLabel = Label (name + " Count", go);
			// The durability bar starts inactive and carries the filled sprite.
			slot.durabilityBar = Obj ("Durability", go, false);
			slot.filledBar = slot.durabilityBar.AddComponent<UIFilledSprite> ();
			return slot;
		}

		static T Storage<T> (GameObject go, string name, int size, byte baseKey) where T : PlayerItemStorage
		{
			// The type parameter lets each caller keep its exact storage type. A storage that is
			// an InventoryStorage starts with all its slots unlocked.
			T storage = go.AddComponent<T> ();
			storage.storageName = name;
			storage.size = size;
			storage.baseKey = baseKey;
			if (storage is InventoryStorage inv) inv.unlocked = size;
			return storage;
		}

		// A station's recipe book: the recipe files of Resources/Recipes/<station>, by category folder.
		static T Recipes<T> (string station) where T : RecipeManager
		{
			T manager = Obj (station + " Recipes").AddComponent<T> ();
			// Each subfolder's name must parse exactly as a CreativeCategory, or Enum.Parse
			// throws. The station folder must exist, or GetDirectories throws.
			string folder = System.IO.Path.Combine (Engine.ResourcesFolder, "Recipes", station);
			foreach (string dir in System.IO.Directory.GetDirectories (folder)) {
				List<TextAsset> files = new List<TextAsset> ();
				foreach (string file in System.IO.Directory.GetFiles (dir, "*.xml"))
					files.Add ((TextAsset) Resources.Load ("Recipes/" + station + "/" + System.IO.Path.GetFileName (dir) + "/" + System.IO.Path.GetFileNameWithoutExtension (file)));
				manager.categorizedRecipes.Add (new RecipeManager.CategorizedRecipes {
					category = (InvBaseItem.CreativeCategory) Enum.Parse (typeof (InvBaseItem.CreativeCategory), System.IO.Path.GetFileName (dir)),
					recipes = files.ToArray () });
			}
			return manager;
		}

		// A tool under the tools object: off until its item is held.
		static T Tool<T> (string name, GameObject tools) where T : Component
		{
			// The tool object starts inactive, with a mesh renderer and an audio source, and
			// returns the component asked for.
			GameObject go = Obj (name, tools, false);
			go.AddComponent<MeshRenderer> ();
			go.AddComponent<AudioSource> ();
			return go.AddComponent<T> ();
		}

		// The character's attributes, one component each under the "Attributes" object; the regen ones
		// feed the four scaled ones.
		static void Attributes (GameObject go)
		{
			Dictionary<InvStat.Identifier, CharacterAttributeScaled> scaled = new Dictionary<InvStat.Identifier, CharacterAttributeScaled> ();
			// Each identifier gets one child object named after it: Max by default, Min for
			// DigSpeed with a start of 1, and Scaled with a start of 100 for the four kept in the
			// dictionary.
			foreach (InvStat.Identifier id in Enum.GetValues (typeof (InvStat.Identifier))) {
				GameObject a = Obj (id.ToString (), go);
				CharacterAttribute attribute;
				switch (id) {
				case InvStat.Identifier.Health: case InvStat.Identifier.Mana: case InvStat.Identifier.Breath: case InvStat.Identifier.Hunger:
					attribute = scaled [id] = a.AddComponent<CharacterAttributeScaled> ();
					attribute.startValue = 100;
					break;
				case InvStat.Identifier.HealthRegen: case InvStat.Identifier.ManaRegen: case InvStat.Identifier.BreathRegen: case InvStat.Identifier.HungerRegen:
					attribute = a.AddComponent<CharacterAttributeRegen> ();
					break;
				case InvStat.Identifier.DigSpeed:
					attribute = a.AddComponent<CharacterAttributeMin> ();
					attribute.startValue = 1;
					break;
				default:
					attribute = a.AddComponent<CharacterAttributeMax> ();
					break;
				}
				// The id is set after the switch, so every branch gets it, the default one
				// included.
				attribute.id = id;
			}
			// The search includes inactive children. Each regen attribute is linked to the scaled
			// one whose identifier is four lower, so HealthRegen must sit four values after Health
			// in InvStat.Identifier, or the dictionary lookup throws.
			foreach (CharacterAttributeRegen regen in go.GetComponentsInChildren<CharacterAttributeRegen> (true))
				regen.target = scaled [regen.id - 4];
		}
	}
}

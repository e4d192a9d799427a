// The play scene's tools: a tool under "Tools" for each kind of item, turned on while the item is
// held (its attachment), joined as the block placer is; the objects the special blocks stand in
// (rails, teleporters, pipes, signs, fences, wall torches); beds and teleports with their lists; a
// sign's text; the vehicle buttons; the use path that sends a used block's message (a bed's "Sleep")
// and clicks objects (vehicles, junctions, signs).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Start
{
	public static partial class Scenes
	{
		static InventoryCollector toolCollector;
		static InvEquipment toolEquipment;
		static MouseLook toolLook;

		static partial void Tools (Inventory inventory, GameObject ui)
		{
			GameObject tools = inventory.tools;
			EventFallthrough fall = tools.GetComponent<EventFallthrough> ();
			GameObject player = fall.player.gameObject;
			GameObject camera = tools.transform.parent.gameObject;
			TerrainLoader terrain = Object.FindObjectOfType<TerrainLoader> ();
			toolCollector = fall.collector;
			toolEquipment = toolCollector.equipment;
			toolLook = camera.GetComponent<MouseLook> ();
			CharacterAttributeScaled mana = toolEquipment.attributes.GetScaled (InvStat.Identifier.Mana);
			Digger hand = toolEquipment.handTool.GetComponent<Digger> ();
			PlayerHealth health = player.GetComponent<PlayerHealth> ();
			if (camera.GetComponent<CameraEffect> () == null) camera.AddComponent<CameraEffect> ();
			if (tools.GetComponent<ButtonEnabler> () == null) tools.AddComponent<ButtonEnabler> ();
			terrain.chunkPrefab.blockObjects = Prefabs.BlockObjects ();

			// Placing: the placer of each kind of block.
			Placers<OrientedPlacer> (tools, "Bark", "Birch Bark", "Mushroom Trunk");
			Placers<LadderPlacer> (tools, "Ladder", "Metal Ladder", "Trap Door", "Metal Trap Door");
			Placers<DoorPlacer> (tools, "Door Block", "Simple Door Block", "Metal Door", "Metal Lattice Door");
			Placers<BedPlacer> (tools, "Bed");
			Placers<PipePlacer> (tools, "Pipe");
			Placers<CloudPlacer> (tools, "Clouds");
			Placers<TntPlacer> (tools, "TNT");
			Placers<FarmPlacer> (tools, "Wheat");
			Placers<Brush> (tools, "Dye").brushMaterial = Prefabs.Blank ();
			Placers<AirReplicatorPlacer> (tools, "Air Replicator");
			Placers<SolidReplicatorPlacer> (tools, "Solid Replicator");
			foreach (string sand in new [] { "Sand", "Gravel", "Moon Sand" }) {
				// Placed loose (PriorityWorld.SandFallData), so it falls.
				PhysicsPlacer p = Placers<PhysicsPlacer> (tools, sand);
				p.blocktype = sand;
				p.data = 64;
			}
			foreach (string liquid in new [] { "Water", "Lava", "Swamp", "Acid" }) {
				// Poured flowing (PriorityWorld.LiquidFlowData); the empty bucket comes back.
				BucketPlacer p = liquid == "Acid" ? Placers<AcidPlacer> (tools, liquid) : Placers<BucketPlacer> (tools, liquid);
				p.blocktype = liquid;
				p.lootname = "Bucket";
				p.data = 255;
			}

			// Plants: a sapling grows into its tree on the ground it grows on.
			Plant<OakPlantPlacer> (tools, "Oak Sapling", "Grass", "Dirt");
			Plant<BirchPlantPlacer> (tools, "Birch Sapling", "Grass", "Dirt");
			Plant<PinePlantPlacer> (tools, "Pine Sapling", "Grass", "Dirt", "Snow");
			Plant<SprucePlantPlacer> (tools, "Spruce Sapling", "Grass", "Dirt", "Snow");
			Plant<SequoiaPlantPlacer> (tools, "Sequoia Sapling", "Grass", "Dirt");
			Plant<PoplarPlantPlacer> (tools, "Poplar Sapling", "Grass", "Dirt");
			Plant<BaobabPlantPlacer> (tools, "Baobab Sapling", "Grass", "Dirt", "Sand");
			Plant<JungleBushPlantPlacer> (tools, "Jungle Bush Sapling", "Grass", "Dirt");
			Plant<CactusPlantPlacer> (tools, "Cactus Sapling", "Sand", "Moon Sand");
			Plant<PlantPlacer> (tools, "Tall Grass", "Grass", "Dirt");

			// Digging tools: the pickaxes dig faster than the hand; the hoe reaps ripe wheat, the
			// bucket scoops a liquid (and is used up for it), the sponge soaks one up.
			Digger stone = Diggers<Digger> (tools, hand, "Stone Pickaxe"), iron = Diggers<Digger> (tools, hand, "Iron Pickaxe");
			stone.diggerPower = 0.6f;
			iron.diggerPower = 0.3f;
			// Each block a pickaxe digs wears it by a unit of its durability.
			stone.canConsume = iron.canConsume = true;
			Diggers<Hoe> (tools, hand, "Hoe");
			Diggers<Bucket> (tools, hand, "Bucket").canConsume = true;
			Diggers<Sponge> (tools, hand, "Sponge");

			// Vehicles: the placers under "Tools" (Play), the buttons that drive a minecart or an elevator.
			inventory.ElevatorButtons = Obj ("Elevator Buttons", ui, false).AddComponent<ElevatorActions> ();
			inventory.ElevatorButtons.moga = inventory.moga;
			Wrench wrench = Item<Wrench> (tools, "Wrench");
			wrench.collector = toolCollector;
			wrench.mana = mana;
			wrench.player = player.transform;
			wrench.mouse = toolLook;
			wrench.attackDistance = 10;
			wrench.spellCastTime = 2f;
			wrench.staffObj = Obj ("Staff", wrench.gameObject);
			wrench.soundSource = wrench.castSoundSource = wrench.gameObject;
			wrench.spellEffect = wrench.magicEffect = Prefabs.Effect ("Wrench Effect");

			// Weapons and magic.
			AudioClip [] clip = { new AudioClip () };
			Engine.Assets ["Weapons/Sword"] = Prefabs.Weapon ("Sword");
			foreach (string name in new [] { "Iron Sword", "Trident" }) {
				SwordAttack sword = Item<SwordAttack> (tools, name);
				sword.collector = toolCollector;
				sword.user = player;
				sword.terrain = terrain;
				sword.handTool = Obj ("Hand", sword.gameObject);
				sword.handTool.AddComponent<AutoLoadResource> ().resourceName = "Weapons/Sword";
				sword.attackEffect = Prefabs.Effect ("Hit Effect");
				sword.soundSource = sword.hitSoundSource = sword.gameObject;
				sword.attackSounds = sword.hitSounds = clip;
			}
			MagicAttack fire = Item<MagicAttack> (tools, "Fire Staff");
			MagicAttack healing = Item<PlayerMagic> (tools, "Healing Staff");
			foreach (MagicAttack staff in new [] { fire, healing }) {
				staff.collector = toolCollector;
				staff.user = player;
				staff.player = player.transform;
				staff.mana = mana;
				staff.mouse = toolLook;
				staff.needMana = 10;
				staff.attackDistance = 20;
				staff.spellCastTime = 1;
				staff.staffObj = Obj ("Staff", staff.gameObject);
				staff.magicEffect = Prefabs.Effect ("Magic Effect");
				staff.soundSource = staff.castSoundSource = staff.gameObject;
				staff.doMagicSound = clip [0];
			}
			SoulCatcher soul = Item<SoulCatcher> (tools, "Soul Catcher");
			soul.collector = toolCollector;
			soul.mana = mana;
			soul.player = player.transform;
			soul.mouse = toolLook;
			soul.attackDistance = 20;
			soul.staffObj = Obj ("Staff", soul.gameObject);
			soul.magicEffect = soul.spellEffect = Prefabs.Effect ("Soul Effect");
			soul.lineEffect = Prefabs.Effect ("Soul Beam");
			soul.soundSource = soul.castSoundSource = soul.gameObject;
			soul.doMagicSound = clip [0];
			RocketLauncher launcher = Item<RocketLauncher> (tools, "Rocket Launcher");
			Object.FindObjectOfType<Crosshair> ().rocketLauncher = launcher.gameObject;
			launcher.terrain = terrain;
			launcher.user = player;
			// A rocket a second.
			launcher.coolDown = 1;
			launcher.handTool = Obj ("Hand", launcher.gameObject);
			AssignRocket loaded = Obj ("Launcher", launcher.handTool).AddComponent<AssignRocket> ();
			loaded.regularRocket = Obj ("Rocket", loaded.gameObject, false);
			launcher.regularRocket = Prefabs.Projectile ("Rocket", "Explosion");
			launcher.playerItemStorage = toolCollector.storage [1] as PlayerItemStorage;
			launcher.playerQuickSlotStorage = toolCollector.storage [0] as PlayerItemStorage;
			launcher.label = Label ("Rockets", launcher.gameObject);
			typeof (RocketLauncher).GetField ("inventory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue (launcher, toolCollector);
			SandClock sandClock = Item<SandClock> (tools, "Sand Clock");
			sandClock.collector = toolCollector;
			sandClock.handToolObj = Obj ("Clock", sandClock.gameObject);
			inventory.ClockButton = sandClock;
			RadarTool radar = Item<RadarTool> (tools, "Radar");
			radar.radar = inventory.radar = Obj ("Radar", ui, false);
			Radar dots = radar.radar.AddComponent<Radar> ();
			dots.player = player.transform;
			dots.fieldOfViewSprite = Obj ("Field Of View", radar.radar).transform;
			foreach (string food in new [] { "Bread", "Raw Meat", "Cooked Meat", "Health Potion", "Mana Potion" }) {
				EatTool eat = Item<EatTool> (tools, food);
				eat.inventoryCollector = toolCollector;
				eat.equipment = toolEquipment;
				eat.player = player;
				eat.isDrink = food.EndsWith ("Potion");
			}

			// Using a block: a click on the world (Use) sends the block's message or clicks the object hit.
			if (!tools.GetComponentsInChildren<Use> (true).Any (u => u.GetType () == typeof (Use)))
				Obj ("Use", tools).AddComponent<Use> ().terrain = terrain;
			UseBlock use = Object.FindObjectOfType<UseBlock> () ?? Obj ("Use Block").AddComponent<UseBlock> ();
			use.blockAction = use.blockAction.Concat (new [] { new UseBlock.BlockAction { name = "Bed", target = player, message = "Sleep" } }).ToArray ();

			// Beds and teleports: the spawn points of the world, their list (a teleporter or the
			// staff opens it), the list of worlds, and the effect that moves the player.
			BedLocator beds = Obj ("Bed Locator").AddComponent<BedLocator> ();
			beds.terrain = terrain;
			beds.inventory = inventory;
			beds.radar = inventory.radar.transform;
			beds.bedDot = beds.spawnDot = Engine.Prefab ("Spawn Dot").AddComponent<RadarPoint> ();
			health.bedLocator = beds;
			// The name dialog the bed, pet, sign and coupon share: its input and its Ok button, which sends
			// the message of the one dialog shown (ShowBedNamePanel turns on bedNameMessage).
			beds.bedName = inventory.petNameWindowLabel;
			beds.nameInput = beds.bedName.GetComponent<UIInput> ();
			GameObject ok = inventory.couponMessage != null ? inventory.couponMessage.gameObject : Obj ("Name Ok", inventory.petNameWindow);
			inventory.bedNameMessage = ok.AddComponent<UIButtonMessage> ();
			inventory.bedNameMessage.target = beds.gameObject;
			inventory.bedNameMessage.functionName = "OnChangeBedName";
			Placers<SpawnPointPlacer> (tools, "Teleporter").bedLocator = beds;
			// A sign's text: its own input in the dialog, the names of the world's signs (persistence "Sign").
			inventory.signNames = Obj ("Sign Names").AddComponent<SignNames> ();
			inventory.inputPanelSign = Obj ("Sign Input Panel", inventory.petNameWindow);
			inventory.signTextWindowLabel = inventory.signNames.signInputLabel = Input ("Sign Input", inventory.inputPanelSign);
			inventory.signMessage = ok.AddComponent<UIButtonMessage> ();
			inventory.signMessage.target = inventory.signNames.gameObject;
			inventory.signMessage.functionName = "OnChangeSignText";

			TeleportEffect effect = tools.AddComponent<TeleportEffect> ();
			effect.player = player.transform;
			effect.guiShaking = health.guiShaking;
			effect.soundSource = Obj ("Teleport Sound", tools);
			effect.soundSource.AddComponent<AudioSource> ();
			effect.teleportSounds = clip;
			effect.teleportEffect = Prefabs.Effect ("Teleport Effect");
			inventory.teleportList = Obj ("Teleport List", ui, false);
			inventory.bedList = Obj ("Spawn Points", inventory.teleportList, false);
			inventory.bedList.AddComponent<UITable> ();
			UIBedList bedList = inventory.bedList.AddComponent<UIBedList> ();
			bedList.terrain = terrain;
			bedList.template = Entry<UIBedItem> ("Spawn Point", "OnClick", null);
			inventory.worldList = Obj ("Worlds", inventory.teleportList, false);
			inventory.worldList.AddComponent<UITable> ();
			UIWorldTeleportList worldList = inventory.worldList.AddComponent<UIWorldTeleportList> ();
			worldList.worldManager = terrain.manager;
			worldList.template = Entry<UIWorldItem> ("World", "OnClick", null);
			TeleportTool staffOfBeds = Item<TeleportTool> (tools, "Teleport Staff");
			TeleportTool staffOfWorlds = Item<WorldTeleportTool> (tools, "World Teleport Staff");
			staffOfWorlds.gameObject.tag = "WorldTeleportTool";
			foreach (TeleportTool staff in new [] { staffOfBeds, staffOfWorlds }) {
				staff.teleport = effect;
				staff.needMana = 20;
				staff.inventoryCollector = toolCollector;
				staff.equipment = toolEquipment;
				staff.mana = mana;
				staff.inventory = inventory;
			}
		}

		// A tool for the named items.
		static T Item<T> (GameObject tools, params string [] items) where T : Component
		{
			T tool = Tool<T> (items [0], tools);
			foreach (string item in items) InvDatabase.FindByName (item).attachment = tool.gameObject;
			return tool;
		}

		static T Placers<T> (GameObject tools, params string [] items) where T : Placer
		{
			T placer = Item<T> (tools, items);
			placer.collector = toolCollector;
			placer.equipment = toolEquipment;
			placer.mouse = toolLook;
			return placer;
		}

		static void Plant<T> (GameObject tools, string sapling, params string [] ground) where T : PlantPlacer
		{
			Placers<T> (tools, sapling).growsOn = new List<string> (ground);
		}

		static T Diggers<T> (GameObject tools, Digger hand, string item) where T : Digger
		{
			T digger = Item<T> (tools, item);
			digger.terrain = hand.terrain;
			digger.inventoryCollector = toolCollector;
			digger.selectorMaterial = hand.selectorMaterial;
			digger.particleEffect = hand.particleEffect;
			return digger;
		}
	}
}

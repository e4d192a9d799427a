// The prefabs the game instantiates or loads from Resources, made of the game's own components.
// Missing art is a blank placeholder.
using System;
using System.Linq;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Start
{
	public static class Prefabs
	{
		// The mobs, by MOBTypes name: where MOBManagement loads them from (Resources/<ResourceType>/<name>),
		// how they spawn, and the behaviour library and tree that drive them.
		static readonly (MOBTypes mob, MOBManagement.ResourceType resource, MOBManagement.SpawnStrategy spawn, BehaviourController.LibraryType library, string tree) [] mobs = {
			(MOBTypes.Goblin, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.Terrestrial, "MOB_GoblinBehaviour"),
			(MOBTypes.Spider, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.Terrestrial, "MOB_SpiderBehaviour"),
			(MOBTypes.Horse, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.Terrestrial, "HORSE_HorseBehaviour"),
			(MOBTypes.Fish, MOBManagement.ResourceType.FishPrefabs, MOBManagement.SpawnStrategy.Aquatic, BehaviourController.LibraryType.Aquatic, "WATER_FishBehaviour"),
			(MOBTypes.Duck, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.WaterSurface, BehaviourController.LibraryType.Aquatic, "WATER_DuckBehaviour"),
			(MOBTypes.Wizard, MOBManagement.ResourceType.NPCPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.NPC, "NPC_WizardBehaviour"),
			(MOBTypes.Viking, MOBManagement.ResourceType.NPCPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.NPC, "NPC_VikingBehaviour"),
			(MOBTypes.Bat, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.Air, BehaviourController.LibraryType.Prehistoric, "FLYING_BatBehaviour"),
			(MOBTypes.TRex, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.Prehistoric, "PREHISTORIC_TRexBehaviour"),
			(MOBTypes.Eagle, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.Air, BehaviourController.LibraryType.Byrds, "FLYING_EagleBehaviour"),
			(MOBTypes.GoblinWarrior, MOBManagement.ResourceType.MobsPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.Fantasy, "FANTASY_GoblinWarriorBehaviour"),
			(MOBTypes.Dog, MOBManagement.ResourceType.PetPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.Pets, "DOG_DogBehaviour"),
			(MOBTypes.Mati, MOBManagement.ResourceType.BossPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.DragonLord, "MATI_Behaviour"),
		};

		// The vehicles WorldVehicles and the vehicle placers load from Resources/Vehicles, by item name.
		public static readonly string [] vehicles = { "Boat", "Viking Boat", "Car", "Minecart", "Locomotive", "Elevator" };

		public static void Register ()
		{
			foreach (var m in mobs) Engine.Assets [m.resource + "/" + m.mob] = Mob (m.mob.ToString (), m.library, m.tree);
			// A wild beast: no MOBTypes names it, summoners load it by path.
			Engine.Assets ["MobsPrefabs/Bear"] = Mob ("Bear", BehaviourController.LibraryType.WildAngry, "WILD_BearBehaviour");
			foreach (string name in vehicles) Engine.Assets ["Vehicles/" + name] = Vehicle (name);
			// Items that are no block drop as themselves.
			foreach (InvBaseItem item in InvDatabase.items)
				if (!BlockTypes.blocks.Any (b => b.name == item.name)) item.loot = Drop<Loot> (item.name);
		}

		// A mob: the AI motor on the terrain, health with its bars, and the behaviour tree.
		static GameObject Mob (string name, BehaviourController.LibraryType library, string tree)
		{
			GameObject go = Engine.Prefab (name);
			Scenes.Add<AABBCharacterController> (go);
			Scenes.Add<AICharacterMotor> (go);
			Scenes.Add<MeshRenderer> (Scenes.Obj ("Model", go));
			Health health = Scenes.Add<Health> (go);
			health.maxHealth = health.curHealth = 100;
			health.barObject = Scenes.Obj ("Health Bar", go);
			Scenes.Add<UISlicedSprite> (health.barObject);
			health.NameLabel = Scenes.Label ("Name", go);
			health.HPLabel = Scenes.Label ("HP", go);
			BehaviourController behaviour = Scenes.Add<BehaviourController> (go);
			behaviour.animation = Scenes.Add<Animation> (go);
			behaviour.libraryType = library;
			behaviour.tree = tree;
			return go;
		}

		// A vehicle: a WorldVehicle of its kind, the motor it drives with.
		static GameObject Vehicle (string name)
		{
			GameObject go = Engine.Prefab (name);
			WorldVehicle vehicle;
			if (name == "Car") {
				Scenes.Add<AABBCharacterController> (go);
				CarMotor motor = Scenes.Add<CarMotor> (go);
				vehicle = motor.car = Scenes.Add<Car> (go);
			} else if (name.EndsWith ("Boat")) {
				Scenes.Add<AABBCharacterController> (go);
				BoatMotor motor = Scenes.Add<BoatMotor> (go);
				vehicle = motor.boat = Scenes.Add<WorldVehicle> (go);
			} else if (name == "Elevator") {
				vehicle = Scenes.Add<Elevator> (go);
			} else {
				Scenes.Add<AABBCharacterController> (go);
				RailRoadVehicle cart = Scenes.Add<RailRoadVehicle> (go);
				cart.itemMotor = Scenes.Add<ItemMotor> (go);
				cart.sound = cart.crashSound = Scenes.Add<AudioSource> (go);
				vehicle = cart;
			}
			vehicle.itemName = name;
			return go;
		}

		// A dropped item: it falls on the terrain and flies to the collector that comes near. A block's
		// drop learns its block when dropped; another item's drop is named after the item.
		public static GameObject Drop<T> (string name) where T : Loot
		{
			GameObject go = Engine.Prefab (name);
			SphereCollider trigger = Scenes.Add<SphereCollider> (go);
			trigger.isTrigger = true;
			trigger.radius = 0.25f;
			Scenes.Add<Rigidbody> (go);
			AABBCharacterController controller = Scenes.Add<AABBCharacterController> (go);
			controller.eRadius = new Vector3 (0.2f, 0.2f, 0.2f);
			Scenes.Add<ItemMotor> (go);
			T loot = Scenes.Add<T> (go);
			loot.countLabel = Scenes.Label ("Count", go);
			return go;
		}

		// The pieces a broken block flies apart into: a cube of its texture that is gone after a second.
		public static GameObject Particles ()
		{
			GameObject go = Engine.Prefab ("Block Particles");
			// Added first: a destroyed object's scripts are disabled in the order they were added, and this one reads the mesh then.
			ParticlesTexture texture = Scenes.Add<ParticlesTexture> (go);
			texture.materials = new [] { Blank (), Blank (), Blank (), Blank () };
			Scenes.Add<MeshFilter> (go);
			Scenes.Add<MeshRenderer> (go).materials = new [] { Blank () };
			Scenes.Add<DestroyThisTimed> (go).destroyTime = 1;
			return go;
		}

		// The loading bar shown while the exit to the menu loads it.
		public static GameObject ProgressBar ()
		{
			GameObject go = Engine.Prefab ("Progress Bar");
			LoadWithProgress bar = Scenes.Add<LoadWithProgress> (go);
			bar.slider = Scenes.Add<UISlider> (go);
			bar.lable = Scenes.Label ("Progress", go);
			return go;
		}

		public static Material Blank () => new Material ((Shader) null);

		// What MOBManagement spawns, by MOBTypes value.
		public static MOBManagement.MobSpec [] MobSpecs ()
		{
			MOBManagement.MobSpec [] specs = new MOBManagement.MobSpec [Enum.GetValues (typeof (MOBTypes)).Length];
			for (int i = 0; i < specs.Length; i++) specs [i] = new MOBManagement.MobSpec ();
			foreach (var m in mobs) {
				specs [(int) m.mob].resource = m.resource;
				specs [(int) m.mob].spawnStrategy = m.spawn;
			}
			return specs;
		}
	}
}

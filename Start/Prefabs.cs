// The prefabs the game instantiates or loads from Resources, made of the game's own components.
// Missing art is a blank placeholder.
using System;
using System.Linq;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Start
{
	public static partial class Prefabs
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
			(MOBTypes.AlienDog, MOBManagement.ResourceType.PetPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.Pets, "ALIENDOG_AlienDogBehaviour"),
			(MOBTypes.Mati, MOBManagement.ResourceType.BossPrefabs, MOBManagement.SpawnStrategy.Terrestrial, BehaviourController.LibraryType.DragonLord, "MATI_Behaviour"),
			(MOBTypes.Phoenix, MOBManagement.ResourceType.BossPrefabs, MOBManagement.SpawnStrategy.Air, BehaviourController.LibraryType.DragonLord, "PHOENIX_PhoenixBehaviour"),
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
			Creatures ();
		}

		// A mob: the AI motor on the terrain, health with its bars, and the behaviour tree.
		static GameObject Mob (string name, BehaviourController.LibraryType library, string tree)
		{
			GameObject go = Engine.Prefab (name);
			go.AddComponent<AABBCharacterController> ();
			go.AddComponent (library == BehaviourController.LibraryType.Pets ? typeof (PetMotor) : typeof (AICharacterMotor));
			Scenes.Obj ("Model", go).AddComponent<MeshRenderer> ();
			Health health = (Health) go.AddComponent (HealthType (name, library));
			health.maxHealth = health.curHealth = 100;
			health.barObject = Scenes.Obj ("Health Bar", go);
			health.barObject.AddComponent<UISlicedSprite> ();
			health.NameLabel = Scenes.Label ("Name", go);
			health.HPLabel = Scenes.Label ("HP", go);
			BehaviourController behaviour = go.AddComponent<BehaviourController> ();
			behaviour.animation = go.AddComponent<Animation> ();
			behaviour.libraryType = library;
			behaviour.tree = tree;
			Shadowed (go);
			return go;
		}

		// A vehicle: a WorldVehicle of its kind, the motor it drives with.
		static GameObject Vehicle (string name)
		{
			GameObject go = Engine.Prefab (name);
			WorldVehicle vehicle;
			if (name == "Car") {
				go.AddComponent<AABBCharacterController> ();
				CarMotor motor = go.AddComponent<CarMotor> ();
				vehicle = motor.car = go.AddComponent<Car> ();
			} else if (name.EndsWith ("Boat")) {
				go.AddComponent<AABBCharacterController> ();
				BoatMotor motor = go.AddComponent<BoatMotor> ();
				vehicle = motor.boat = name == "Boat" ? go.AddComponent<Boat> () : go.AddComponent<VikingBoat> ();
			} else if (name == "Elevator") {
				vehicle = go.AddComponent<Elevator> ();
			} else {
				go.AddComponent<AABBCharacterController> ();
				RailRoadVehicle cart = name == "Minecart" ? go.AddComponent<Minecart> () : go.AddComponent<Locomotive> ();
				cart.itemMotor = go.AddComponent<ItemMotor> ();
				cart.sound = cart.crashSound = go.AddComponent<AudioSource> ();
				cart.animation = go.AddComponent<Animation> ();
				cart.childCart = Scenes.Obj ("Cart", go).transform;
				vehicle = cart;
			}
			vehicle.itemName = name;
			// Clicked to mount (on a layer Use hits), picked up by the wrench (its tag).
			go.tag = "Vehicle";
			go.layer = EventFallthrough.DoorLayer;
			go.AddComponent<SphereCollider> ().isTrigger = true;
			return go;
		}

		// A dropped item: it falls on the terrain and flies to the collector that comes near. A block's
		// drop learns its block when dropped; another item's drop is named after the item.
		public static GameObject Drop<T> (string name) where T : Loot
		{
			GameObject go = Engine.Prefab (name);
			go.tag = "Loot";
			SphereCollider trigger = go.AddComponent<SphereCollider> ();
			trigger.isTrigger = true;
			trigger.radius = 0.25f;
			go.AddComponent<Rigidbody> ();
			AABBCharacterController controller = go.AddComponent<AABBCharacterController> ();
			controller.eRadius = new Vector3 (0.2f, 0.2f, 0.2f);
			go.AddComponent<ItemMotor> ();
			T loot = go.AddComponent<T> ();
			loot.countLabel = Scenes.Label ("Count", go);
			return go;
		}

		// The pieces a broken block flies apart into: a cube of its texture that is gone after a second.
		public static GameObject Particles ()
		{
			GameObject go = Engine.Prefab ("Block Particles");
			// Added first: a destroyed object's scripts are disabled in the order they were added, and this one reads the mesh then.
			ParticlesTexture texture = go.AddComponent<ParticlesTexture> ();
			texture.materials = new [] { Blank (), Blank (), Blank (), Blank () };
			go.AddComponent<MeshFilter> ();
			go.AddComponent<MeshRenderer> ().materials = new [] { Blank () };
			go.AddComponent<DestroyThisTimed> ().destroyTime = 1;
			return go;
		}

		// The loading bar shown while the exit to the menu loads it.
		public static GameObject ProgressBar ()
		{
			GameObject go = Engine.Prefab ("Progress Bar");
			LoadWithProgress bar = go.AddComponent<LoadWithProgress> ();
			bar.slider = go.AddComponent<UISlider> ();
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

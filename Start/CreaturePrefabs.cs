// The creatures' parts the game's scripts look up on them, added to the mobs Prefabs.Mob makes: what each mob is
// to the others (tag and BehaviourController.mobType), its attack and the experience it gives, its level, sounds
// and speech; a pet's hunger, experience, equipment and the collector it eats from; an NPC's quest button and
// store; the phoenix's egg and the night's eyes. Missing art is a blank placeholder.
using System;
using System.Collections.Generic;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Start
{
	public static partial class Prefabs
	{
		// Mobs that are no enemy: animals, NPCs and pets (by prefab name).
		static readonly Dictionary<string, BehaviourController.MobType> kinds = new Dictionary<string, BehaviourController.MobType> {
			["Horse"] = BehaviourController.MobType.Animal, ["Fish"] = BehaviourController.MobType.Animal,
			["Duck"] = BehaviourController.MobType.Animal, ["Eagle"] = BehaviourController.MobType.Animal,
			["Wizard"] = BehaviourController.MobType.NPC, ["Viking"] = BehaviourController.MobType.NPC,
			["Dog"] = BehaviourController.MobType.Pet, ["AlienDog"] = BehaviourController.MobType.Pet,
		};

		// What a speaking creature says (SpeakBubbleControl; hunger lines from full to starving).
		static readonly string [] attackLines = { "Take this!" }, killLines = { "Got it!" }, scaryLines = { "Help!" },
			hungerLines = { "I could eat.", "I am hungry.", "I am starving!" }, lootLines = { "Mine!" }, levelLines = { "I grew stronger!" };

		static Type HealthType (string name, BehaviourController.LibraryType library) =>
			library == BehaviourController.LibraryType.Pets ? typeof (PetHealth) : name == "Phoenix" ? typeof (PhoenixHealth) : typeof (Health);

		static void Creatures ()
		{
			GameObject bubble = Engine.Prefab ("Speak Bubble");
			bubble.AddComponent<AISpeakBubble> ().lable = Scenes.Label ("Says", bubble);
			GameObject levelUp = Engine.Prefab ("Level Up Effect"), death = Engine.Prefab ("Die Effect");
			hit = Floating ("Hit");
			gain = Floating ("Exp Gain");
			fed = Floating ("Fed");
			death.AddComponent<DestroyThisTimed> ().destroyTime = 1;
			death.SetActive (false);
			// MOBManagement shows a mob once its summoning is over.
			foreach (var m in mobs) {
				GameObject go = (GameObject) Engine.Assets [m.resource + "/" + m.mob];
				Parts (go, bubble, levelUp, death);
				// A swimmer (the Fish) keeps to the water: it neither walks nor jumps ashore.
				bool swimmer = m.spawn == MOBManagement.SpawnStrategy.Aquatic;
				go.GetComponent<BehaviourController> ().canOnlySwimming = swimmer;
				go.GetComponent<AICharacterMotor> ().jumping.enabled = !swimmer;
				// A boss (Mati, the Phoenix) plays the boss music near the player.
				if (m.resource == MOBManagement.ResourceType.BossPrefabs) go.AddComponent<BossSoundCheck> ();
				go.SetActive (false);
			}
			// The Wizard's and the Phoenix's trees shoot fireballs (AttackWizard "Fireball", "PhoenixFireballs"), from a
			// spawn point before the head.
			GameObject fireball = Projectile ("Fireball", "Fireball Explosion");
			foreach (string shooter in new [] { "NPCPrefabs/Wizard", "BossPrefabs/Phoenix" }) {
				GameObject go = (GameObject) Engine.Assets [shooter];
				Transform spawn = Scenes.Obj ("Fireball Spawn", go).transform;
				spawn.localPosition = new Vector3 (0, 1, 2);
				go.GetComponent<BehaviourController> ().fireball.fireballs = new [] { new BehaviourController.Fireball { fireBall = fireball, spawnPoint = spawn } };
			}
			Parts ((GameObject) Engine.Assets ["MobsPrefabs/Bear"], bubble, levelUp, death);
			GameObject egg = Egg ();
			Engine.Assets ["MobsPrefabs/Phoenix Egg"] = egg;
			((GameObject) Engine.Assets ["BossPrefabs/Phoenix"]).GetComponent<PhoenixHealth> ().reviveEgg = egg;
			Engine.Assets ["Eyes"] = Engine.Prefab ("Eyes");
		}

		static void Parts (GameObject go, GameObject bubble, GameObject levelUp, GameObject death)
		{
			BehaviourController behaviour = go.GetComponent<BehaviourController> ();
			behaviour.dieEffect = death;
			Health health = go.GetComponent<Health> ();
			if (go.name == "Dog" || go.name == "AlienDog") health.healthRecoverySpeed = 1;
			health.hitLable = hit;
			health.expLable = gain;
			// Trees turn an angered mob's name red.
			health.NameLabel.gameObject.AddComponent<NameColor> ().angryNameColor = Color.red;
			behaviour.fireball.fireballs = new BehaviourController.Fireball [0];
			BehaviourController.MobType kind;
			behaviour.mobType = kinds.TryGetValue (go.name, out kind) ? kind : BehaviourController.MobType.Enemy;
			go.tag = behaviour.mobType.ToString ();
			// Hostile and wild ones on the layer weapons reach, NPCs and pets on the one clicks reach.
			go.layer = kind == BehaviourController.MobType.NPC || kind == BehaviourController.MobType.Pet ? 20 : 8;
			// Scaled by the mob's level (MobLvl): about a tenth of these near the world's middle.
			behaviour.attackDamage = 20;
			behaviour.experienceGain = 500;
			go.AddComponent<AudioSource> ();
			go.AddComponent<MobsSoundController> ().sounds = new [] { new AudioClip () };
			if (kind == BehaviourController.MobType.NPC || kind == BehaviourController.MobType.Pet) {
				AISpeakBubbleControl speech = go.AddComponent<AISpeakBubbleControl> ();
				speech.speakBubble = bubble;
				speech.speakBubbleOffset = 2;
				SpeakBubbleControl talk = go.AddComponent<SpeakBubbleControl> ();
				talk.speakBubble = speech;
				talk.attackSpeak = attackLines;
				talk.killSpeak = killLines;
				talk.scarySpeak = scaryLines;
				talk.hungerSpeak = hungerLines;
				talk.collectLoot = lootLines;
				talk.lvlUp = levelLines;
			}
			if (kind == BehaviourController.MobType.Pet)
				Pet (go, behaviour, levelUp);
			else {
				go.AddComponent<MobLvl> ();
				// What a pet eats.
				health.loot = new [] { new LootDrop { prefab = InvDatabase.FindByName ("Raw Meat").loot, probability = 1, count = 1 } };
			}
			if (kind == BehaviourController.MobType.NPC) {
				NPCButton button = go.AddComponent<NPCButton> ();
				button.health = go.GetComponent<Health> ();
				button.button = Scenes.Obj ("Quest Marker", go);
				button.button.AddComponent<UISprite> ();
				go.AddComponent<NPCOffers> ();
			}
		}

		// A pet: its equipment (its health waits for it to load), the collector at its feet that eats and
		// keeps the loot it reaches, hunger and experience with their bars.
		static void Pet (GameObject go, BehaviourController behaviour, GameObject levelUp)
		{
			behaviour.attackDamage = 20;
			PetHealth health = go.GetComponent<PetHealth> ();
			GameObject gear = Scenes.Obj (go.name + " Equipment", go);
			gear.AddComponent<BoxCollider> ();
			health.equipmentStorage = gear.AddComponent<PetEquipmentStorage> ();
			health.equipmentStorage.storageName = go.name + " Equipment";
			health.equipmentStorage.size = 2;

			GameObject bag = Scenes.Obj (go.name + " Inventory", go, true, "PetInv");
			SphereCollider reach = bag.AddComponent<SphereCollider> ();
			reach.isTrigger = true;
			reach.radius = 1;
			InventoryStorage storage = bag.AddComponent<InventoryStorage> ();
			storage.storageName = go.name + " Inventory";
			storage.size = storage.unlocked = 8;
			InventoryCollector collector = bag.AddComponent<InventoryCollector> ();
			collector.storage = new List<ItemStorage> { storage };
			go.AddComponent<PetList> ().inventory = behaviour.inventory = collector;

			Hunger hunger = go.AddComponent<Hunger> ();
			hunger.type = (PetNames.Type) Enum.Parse (typeof (PetNames.Type), go.name == "AlienDog" ? "Alien_Dog" : go.name);
			hunger.maxHunger = 100;
			hunger.hungerPerSec = 1;
			hunger.foodDesired = new List<string> { "Raw Meat", "Cooked Meat", "Bread" };
			hunger.collector = collector;
			hunger.hitLable = fed;
			hunger.hungerBarObject = Scenes.Obj ("Hunger Bar", go);
			hunger.hungerBarObject.AddComponent<UISlicedSprite> ();
			hunger.hungerBarIcon = Scenes.Obj ("Hunger Icon", go, false);
			PetExperience experience = go.AddComponent<PetExperience> ();
			// As fast as the other mobs (their motors' speeds) at level 0, twice as fast at the top level.
			experience.minLvlSpeed = 3;
			experience.maxLvlSpeed = 6;
			experience.minLvlFlyingSpeed = experience.minLvlSwimmingSpeed = 5;
			experience.maxLvlFlyingSpeed = experience.maxLvlSwimmingSpeed = 10;
			experience.expBar = Scenes.Obj ("Experience Bar", go);
			experience.label = Scenes.Label (go.name + " Level", go);
			experience.levelUpEffect = levelUp;
		}

		static GameObject hit, gain, fed;

		// A fireball or the rocket launcher's rocket: it flies on the terrain toward its target (the rocket straight
		// ahead) and explodes on what it meets.
		public static GameObject Projectile (string name, string explosion)
		{
			GameObject go = Engine.Prefab (name);
			// A ball's box on the terrain, not the motor's default one a character's size (that met the ground
			// beside its shooter).
			go.AddComponent<AABBCharacterController> ().eRadius = new Vector3 (0.2f, 0.2f, 0.2f);
			// It falls only once its flight stops (Homing).
			go.AddComponent<FireballMotor> ().gravity = 0;
			go.AddComponent<AudioSource> ().clip = Scenes.Clip (explosion);
			go.AddComponent<BoxCollider> ().isTrigger = true;
			go.AddComponent<Homing> ().hitEffect = Effect (explosion);
			return go;
		}

		// A number that rises over a creature and is gone after a second (hits, experience, food).
		static GameObject Floating (string name)
		{
			GameObject go = Engine.Prefab (name);
			go.AddComponent<HealthLable> ().upSpeed = 1;
			go.AddComponent<DestroyThisTimed> ().destroyTime = 1;
			Scenes.Label (name, go);
			return go;
		}

		// The egg a phoenix leaves: it burns down unless broken first, and a phoenix hatches for the one who broke it.
		static GameObject Egg ()
		{
			GameObject go = Engine.Prefab ("Phoenix Egg");
			go.AddComponent<BoxCollider> ();
			PhoenixEggHealth health = go.AddComponent<PhoenixEggHealth> ();
			health.maxHealth = health.curHealth = 100;
			health.barObject = Scenes.Obj ("Health Bar", go);
			health.barObject.AddComponent<UISlicedSprite> ();
			health.NameLabel = Scenes.Label ("Name", go);
			health.HPLabel = Scenes.Label ("HP", go);
			PhoenixEgg egg = health.phoenixEgg = go.AddComponent<PhoenixEgg> ();
			egg.flameSprite = Scenes.Obj ("Flame", go).AddComponent<UIFilledSprite> ();
			return go;
		}
	}
}

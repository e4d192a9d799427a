// The play scene's health, survival, experience and skills: the player's flight, breath, hunger,
// earthquakes, touch effects, the shield and Hardcore hearts; the HUD with the stat bars, the floating health
// changes, level and experience, the fly button, crosshair, compass and coordinates; the die panel
// with its respawn button; the skills and statistics windows; the bag rows that open by level.
using Blocksters.Terrain;
using UnityEngine;

namespace Start
{
	public static partial class Scenes
	{
		// The stats a skill point raises, and by how much each (the steps Experience.ReduceStat takes back).
		static readonly (InvStat.Identifier id, float step) [] skills = {
			(InvStat.Identifier.Health, 10), (InvStat.Identifier.Mana, 10), (InvStat.Identifier.Breath, 5),
			(InvStat.Identifier.SwordDamage, 1), (InvStat.Identifier.MagicDamage, 1), (InvStat.Identifier.BowForce, 10),
			(InvStat.Identifier.BowDamage, 1), (InvStat.Identifier.GunDamage, 1), (InvStat.Identifier.LootDistance, 0.1f),
			(InvStat.Identifier.Speed, 0.05f), (InvStat.Identifier.FlySpeed, 0.1f), (InvStat.Identifier.DigSpeed, -0.01f),
		};

		static partial void Survival (Inventory inventory, GameObject ui)
		{
			GameObject player = inventory.motor.gameObject;
			GameObject camera = GameObject.FindWithTag ("MainCamera");
			PlayerHealth health = player.GetComponent<PlayerHealth> ();
			Experience experience = player.GetComponent<Experience> ();
			StatsCollector stats = inventory.GetComponent<StatsCollector> ();
			CharacterAttributeList attributes = health.attributes;
			CharacterAttributeScaled hp = attributes.GetScaled (InvStat.Identifier.Health);

			// The head: what block and biome it is in (breath, bubbles).
			TerrainNavigator head = camera.AddComponent<TerrainNavigator> ();
			CameraEffect cameraEffect = camera.GetComponent<CameraEffect> () ?? camera.AddComponent<CameraEffect> ();
			cameraEffect.PositionOffset = camera.transform.localPosition;

			GameObject hud = inventory.hud = Obj ("HUD", ui);
			GUIShaking shaking = health.guiShaking = hud.AddComponent<GUIShaking> ();
			shaking.enabled = false;

			// Flight on mana: the HUD's fly button shows while flight is possible.
			FlyController fly = inventory.flight = health.flying = player.AddComponent<FlyController> ();
			fly.mana = attributes.GetScaled (InvStat.Identifier.Mana);
			fly.manaConsumingSpeed = 1;
			fly.flySound = player.AddComponent<AudioSource> ();
			fly.flySound.clip = new AudioClip ();
			fly.flyEffect = Engine.Prefab ("Fly Effect");
			fly.mobManager = GameObject.FindWithTag ("MOBManager");
			fly.flyButton = Button ("Fly", hud, player, "ToggleFly");
			fly.flyingActive = Obj ("Flying", hud).AddComponent<UISlicedSprite> ();

			// Breath by what the head is in, hunger by the mode; each hurts at 0.
			Breathe breathe = player.AddComponent<Breathe> ();
			breathe.attribute = attributes [InvStat.Identifier.Breath];
			breathe.basis = (CharacterAttributeRegen) attributes [InvStat.Identifier.BreathRegen];
			breathe.health = hp;
			breathe.characterMotor = inventory.motor;
			breathe.motor = head;
			breathe.equipment = health.equipment;
			PlayerHunger hunger = player.AddComponent<PlayerHunger> ();
			hunger.attribute = attributes [InvStat.Identifier.Hunger];
			hunger.basis = hunger.hungerRegen = (CharacterAttributeRegen) attributes [InvStat.Identifier.HungerRegen];
			hunger.health = hp;

			Earthquake quake = player.AddComponent<Earthquake> ();
			quake.cameraEffect = cameraEffect;
			quake.motor = inventory.motor;
			quake.health = health;
			quake.earthquakeSound = player.AddComponent<AudioSource> ();

			// Touching acid, cactus, lava or mushrooms hurts (HealthBase.OnTouch) and shows an effect.
			Allergy allergy = player.AddComponent<Allergy> ();
			allergy.allergies = new [] {
				AllergyEffect (Allergy.Type.Acid, InvEffect.Identifier.AcidDamage, 10),
				AllergyEffect (Allergy.Type.Cactus, InvEffect.Identifier.AllergyDamage, 5),
				AllergyEffect (Allergy.Type.Lava, InvEffect.Identifier.FireMagic, 20),
				AllergyEffect (Allergy.Type.Mushroom, InvEffect.Identifier.PoisonDamage, 5),
			};
			IfTouch touch = player.AddComponent<IfTouch> ();
			touch.controller = player.GetComponent<TerrainCharacterController> ();
			touch.motor = head;
			touch.fire = Obj ("Fire Effect", camera, false);
			touch.bubbles = Obj ("Bubbles", camera, false);
			touch.poison = Obj ("Poison Effect", camera, false);
			touch.electricity = Obj ("Electricity Effect", camera, false);
			touch.magic = Obj ("Magic Effect", camera, false);

			// A shield held in the left hand (its item's tool, on while held) may stop a blow (NormalDamage:
			// a mob's, an arrow, TNT): a roll of 0..10 at most 2, about one in five; each stop uses one up.
			Shield shield = Item<Shield> (inventory.tools, "Shield");
			shield.inventoryCollector = health.inventory;
			shield.health = health;
			shield.soundSource = shield.gameObject;
			shield.protectSounds = new [] { new AudioClip () };
			shield.shieldTool = Obj ("Shield Model", shield.gameObject);
			shield.shieldTool.AddComponent<Animation> ();
			shield.attackedAnimationName = new [] { "Block" };
			shield.random = 10;

			// Hardcore: the hearts a new character gets, the world's end when none is left.
			health.hardcore = health.inventory.gameObject.AddComponent<HardcoreMode> ();
			// A mount's falls hurt its rider.
			foreach (Object asset in Engine.Assets.Values)
				if (asset is GameObject prefab && prefab.GetComponent<CharacterMotor> () != null && prefab.GetComponent<FallCheck> () == null)
					prefab.AddComponent<FallCheck> ();

			// Health changes float up in front of the camera: red losses, green gains.
			HealthChangeDisplay changes = player.AddComponent<HealthChangeDisplay> ();
			changes.stat = hp;
			changes.hitLable = ChangeLabel ("Hit Label");
			changes.healLable = ChangeLabel ("Heal Label");
			changes.hitLablePos = Obj ("Health Change Position", camera).transform;
			changes.hitLablePos.localPosition = new Vector3 (0, 0, 2);

			// The HUD: each stat's bar, sized to its maximum (breath only while not full), experience and level.
			foreach (InvStat.Identifier id in new [] { InvStat.Identifier.Health, InvStat.Identifier.Mana, InvStat.Identifier.Hunger, InvStat.Identifier.Breath }) {
				GameObject bar = Obj (id + " Bar", hud);
				if (id == InvStat.Identifier.Breath) bar.AddComponent<IfNotFull> ().stat = attributes.GetScaled (id);
				Obj (id + " Bar Frame", bar).AddComponent<StatMaxValueDisplay> ().stat = attributes.GetScaled (id);
			}
			Obj ("Experience Bar Frame", hud).AddComponent<ExpMaxValueDisplay> ().stat = experience;
			Obj ("Experience Bar Fill", hud).AddComponent<ExpValueDisplay> ().stat = experience;
			Label ("Level", hud).gameObject.AddComponent<LvlValueDisplay> ().stat = experience;
			experience.levelUpEffect = Engine.Prefab ("Level Up Effect");
			experience.levelUpEffect.AddComponent<DestroyThisTimed> ().destroyTime = 2;
			experience.levelUpSound = new AudioClip ();
			experience.diamondAward = 1;

			Crosshair crosshair = Obj ("Crosshair", hud).AddComponent<Crosshair> ();
			crosshair.platforms = new [] { RuntimePlatform.Android, RuntimePlatform.IPhonePlayer };
			crosshair.crosshair = Obj ("Crosshair Sprite", crosshair.gameObject);
			crosshair.crosshair.AddComponent<UISprite> ();
			crosshair.gun = crosshair.bow = crosshair.mashineGun = crosshair.rocketLauncher = Obj ("No Ranged Weapon", crosshair.gameObject, false);
			Compass compass = Obj ("Compass", hud).AddComponent<Compass> ();
			compass.player = player.transform;
			compass.compasArrowTransform = Obj ("Compass Arrow", compass.gameObject).transform;
			// The coordinates are read each time the HUD comes back.
			Coord coord = Obj ("Coordinates", hud).AddComponent<Coord> ();
			coord.target = player.transform;
			coord.x = Label ("Coord X", coord.gameObject);
			coord.y = Label ("Coord Y", coord.gameObject);
			coord.z = Label ("Coord Z", coord.gameObject);

			// Death: the panel's button respawns the player (in Hardcore without hearts it becomes the way to the menu).
			inventory.dieGameObject = Obj ("Die Panel", ui, false);
			inventory.nonRewardedDiePanel = Obj ("Died", inventory.dieGameObject, false);
			inventory.nonRewardedDieLabel = Label ("Die Message", inventory.nonRewardedDiePanel);
			GameObject respawn = Button ("Respawn", inventory.nonRewardedDiePanel, player, "RespawnPlayer");
			inventory.nonRewardedDiePanelButton = respawn.GetComponent<UIButtonMessage> ();
			inventory.nonRewardedDiePanelButtonLabel = Label ("Respawn Label", respawn, "Respawn");
			inventory.nonRewardedDiePanelButtonKey = respawn.AddComponent<UIAutoButtonKey> ();
			inventory.nonRewardedDiePanelButtonKey.defaultSelected = true;
			inventory.nonRewardedDiePanelButtonKey.cancelFunction = "RespawnPlayer";

			// Skills ("Skill Points" window): a level label and a button spending a point on each.
			stats.skills = new Skill [skills.Length];
			for (int i = 0; i < skills.Length; i++) {
				GameObject go = Obj (skills [i].id + " Skill", inventory.statsGameObject);
				Skill skill = stats.skills [i] = go.AddComponent<Skill> ();
				skill.id = skills [i].id;
				skill.step = skills [i].step;
				skill.stats = stats;
				Label (go.name + " Level", go).gameObject.AddComponent<LevelDisplay> ().skill = skill;
				Button (go.name + " Up", go, go, "LevelUp");
			}
			// Statistics ("Stats" window): level, experience and days.
			inventory.playerStatisticGameObject = Obj ("Statistics", ui, false);
			PlayerStatistics statistics = inventory.playerStatisticGameObject.AddComponent<PlayerStatistics> ();
			statistics.experience = experience;
			statistics.time = Object.FindObjectOfType<DayTimeManager> ();
			statistics.currentLevel = Label ("Statistics Level", statistics.gameObject);
			statistics.experienceStats = Label ("Statistics Experience", statistics.gameObject);
			statistics.daysPassed = Label ("Statistics Days", statistics.gameObject);

			// The bag's last rows open at levels 2, 3 and 4, five slots each.
			StorageLockedRows locked = inventory.playerLockedRows;
			locked.storageRows = new StorageLockedRows.StorageRow [3];
			for (int i = 0; i < 3; i++) {
				GameObject row = Obj ("Bag Row " + (i + 1) + " Level", locked.gameObject);
				locked.storageRows [i] = new StorageLockedRows.StorageRow {
					unlockSize = locked.storage.unlocked + 5 * i, unlockLevel = i + 1, levelRow = row, levelLabel = Label ("Bag Row " + (i + 1) + " Requirement", row) };
			}
		}

		static Allergy.Effect AllergyEffect (Allergy.Type type, InvEffect.Identifier damage, float amount)
			=> new Allergy.Effect { type = type, effects = new [] { new InvEffect { id = damage, amount = amount } } };

		// A floating number: it turns to the player, rises, and is gone after two seconds.
		static GameObject ChangeLabel (string name)
		{
			GameObject go = Engine.Prefab (name);
			go.AddComponent<HealthLable> ().upSpeed = 1;
			go.AddComponent<DestroyThisTimed> ().destroyTime = 2;
			Label ("Health Change", go);
			return go;
		}
	}
}

// The play scene's creatures, quests and achievements: the night's eyes, the phoenix eggs, the pets' names,
// the quest dialog and journal, the achievements panel and the daily gift window, with the buttons that open
// them (the creatures themselves are prefabs: Start/CreaturePrefabs.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Start
{
	public static partial class Scenes
	{
		static partial void Creatures (Inventory inventory, GameObject ui)
		{
			Transform player = GameObject.FindWithTag ("Player").transform;
			MOBManagement mobs = GameObject.FindWithTag ("MOBManager").GetComponent<MOBManagement> ();
			// One pet and one NPC of a kind.
			foreach (MOBTypes one in new [] { MOBTypes.Dog, MOBTypes.AlienDog, MOBTypes.Wizard, MOBTypes.Viking })
				mobs.mobs [(int) one].maxCount = 1;
			EyeManager eyes = Obj ("Eye Manager").AddComponent<EyeManager> ();
			eyes.player = player;
			eyes.mobManager = mobs;
			eyes.timeManager = UnityEngine.Object.FindObjectOfType<DayTimeManager> ();
			eyes.eyes = new [] { "Eyes" };
			PhoenixManager phoenix = Obj ("Phoenix Manager").AddComponent<PhoenixManager> ();
			phoenix.eggResource = "MobsPrefabs/Phoenix Egg";
			phoenix.terrainLoader = mobs.terrainLoader;
			phoenix.player = player;
			phoenix.mobManager = mobs;
			// The Bear, held, is summoned where the player aims and called back the same way.
			SpawnPlacer bear = Tool<SpawnPlacer> ("Bear Summoner", inventory.tools);
			bear.summoner = bear.gameObject.AddComponent<Summoner> ();
			bear.summoner.prefabName = "MobsPrefabs/Bear";
			bear.summoner.summonEffect = mobs.summonEffect;
			bear.collector = inventory.tools.GetComponent<EventFallthrough> ().collector;
			bear.equipment = bear.collector.equipment;
			bear.mouse = UnityEngine.Object.FindObjectOfType<MouseLook> ();
			InvDatabase.FindByName ("Bear").attachment = bear.gameObject;
			// The pet inventory button looks its names up on the tools.
			inventory.tools.AddComponent<PetNames> ().petInputLabel = Input ("Pet Name", ui);

			GameObject buttons = Obj ("Creature Buttons", ui);
			Quests (inventory, ui, buttons);
			Achievements (inventory, ui, buttons);

			// The daily gift: its button opens the window, where the gift is received (AlmeFents, with the achievements).
			inventory.giftButton = Button ("Gift Button", buttons, inventory.gameObject, "ShowGiftPanel");
			inventory.giftWindow = Obj ("Gift Window", ui, false);
			Button ("Close Gift", inventory.giftWindow, inventory.gameObject, "GameMode");
			Button ("Receive Gift", inventory.giftWindow, inventory.achiveManager.gameObject, "ReceiveGift");
		}

		// The quests of Resources/Quests; an NPC's dialog (title, the text typing out, its options and
		// pictures) and the journal listing the quests in progress.
		static void Quests (Inventory inventory, GameObject ui, GameObject buttons)
		{
			QuestManager quests = GameObject.FindWithTag ("Quests").GetComponent<QuestManager> ();
			List<TextAsset> files = new List<TextAsset> ();
			foreach (string file in Directory.GetFiles (Path.Combine (Engine.ResourcesFolder, "Quests"), "*.xml"))
				files.Add ((TextAsset) Resources.Load ("Quests/" + Path.GetFileNameWithoutExtension (file)));
			quests.quests = files.ToArray ();
			quests.attention = Attention (Button ("Quests Button", buttons, quests.gameObject, "OnQuestButton"));

			GameObject dialog = inventory.questNPCGameObject = Obj ("Quest Dialog", ui, false);
			Button ("Close Dialog", dialog, inventory.gameObject, "GameMode");
			quests.titleLabel = Label ("Quest Title", dialog);
			quests.dialogLabel = Label ("Quest Text", dialog);
			quests.dialogLabel.font = quests.dialogLabel.gameObject.AddComponent<UIFont> ();
			quests.dialogLabel.lineWidth = 60;
			Typewriter typing = quests.dialogLabel.gameObject.AddComponent<Typewriter> ();
			typing.quest = true;
			typing.drag = dialog.AddComponent<UIDraggablePanel> ();
			quests.drawables = Obj ("Quest Pictures", dialog);
			quests.options = Obj ("Quest Options", dialog).AddComponent<UITable> ();
			quests.optionPrefab = Engine.Prefab ("Option");
			quests.optionPrefab.AddComponent<BoxCollider> ();
			Label ("Option", quests.optionPrefab);

			GameObject journal = inventory.questGameObject = Obj ("Journal", ui, false);
			Button ("Close Journal", journal, inventory.gameObject, "GameMode");
			GameObject list = Obj ("Journal List", journal);
			list.AddComponent<UITable> ();
			UIQuestsStorage storage = list.AddComponent<UIQuestsStorage> ();
			QuestEntry entry = (storage.template = Engine.Prefab ("Journal Entry")).AddComponent<QuestEntry> ();
			entry.title = Label ("Journal Quest", storage.template);
			entry.desc = Label ("Journal Step", storage.template);
			entry.info = Obj ("Journal Info", storage.template);
		}

		// The achievements panel: a button per category showing its achievements, one row each with its
		// goals, progress, rewards and claim button; the count of achievements to claim on its button.
		static void Achievements (Inventory inventory, GameObject ui, GameObject buttons)
		{
			AchievementManager achievements = inventory.achiveManager;
			GameObject open = Button ("Achievements Button", buttons, achievements.gameObject, "ShowPanel");
			achievements.attention = Attention (open);
			typeof (AchievementManager).GetField ("countLabel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (achievements, Label ("Achievements Count", open));

			GameObject panel = inventory.achieveGameObject = Obj ("Achievements Panel", ui, false);
			Button ("Close Achievements", panel, inventory.gameObject, "GameMode");
			foreach (Achievement.Category category in Enum.GetValues (typeof (Achievement.Category))) {
				AchievementCategoryButton tab = Obj (category + " Achievements", panel).AddComponent<AchievementCategoryButton> ();
				tab.gameObject.AddComponent<BoxCollider> ();
				tab.manager = achievements;
				tab.category = category;
			}
			achievements.contents = Obj ("Achievement List", panel).AddComponent<UITable> ();
			achievements.rightTarget = Obj ("Achievement Categories", panel).AddComponent<UIAutoButtonKey> ();

			AchievementDisplay row = Engine.Prefab ("Achievement").AddComponent<AchievementDisplay> ();
			row.titleLabel = Label ("Achievement", row.gameObject);
			row.descLabel = Label ("Achievement Goal", row.gameObject);
			row.countLabel = Label ("Achievement Progress", row.gameObject);
			row.bar = Obj ("Achievement Bar", row.gameObject).AddComponent<UIFilledSprite> ();
			row.rewardsParent = Obj ("Achievement Rewards", row.gameObject).transform;
			row.rewardButton = Button ("Claim", row.gameObject, row.gameObject, "OnRewardClick").AddComponent<UIAutoButtonKey> ();
			row.rewardButton.gameObject.AddComponent<BoxCollider> ();
			achievements.achievePrefab = row.gameObject;
			AchievementLockedDisplay locked = Engine.Prefab ("Locked Achievement").AddComponent<AchievementLockedDisplay> ();
			locked.titleLabel = Label ("Locked Achievement", locked.gameObject);
			locked.descLabel = Label ("Locked Achievement Goal", locked.gameObject);
			achievements.lockedAchievePrefab = locked.gameObject;
			achievements.rewardExpPrefab = Engine.Prefab ("Exp Reward");
			achievements.rewardExpPrefab.AddComponent<UILabel> ();
			achievements.rewardItemPrefab = Engine.Prefab ("Item Reward");
			Obj ("Icon", achievements.rewardItemPrefab).AddComponent<UISprite> ();
			Label ("Item Reward Count", achievements.rewardItemPrefab);
			achievements.rewardRecipePrefab = Engine.Prefab ("Recipe Reward");
		}

		// A button's blinking when something waits behind it; off until then.
		static Attention Attention (GameObject button)
		{
			button.AddComponent<BoxCollider> ();
			Attention attention = button.AddComponent<Attention> ();
			attention.button = button.AddComponent<UISprite> ();
			attention.enabled = false;
			return attention;
		}
	}

	// A category tab of the achievements panel: shows that category's achievements.
	public class AchievementCategoryButton : MonoBehaviour
	{
		public AchievementManager manager;
		public Achievement.Category category;

		void OnClick () { manager.LoadCategory (category); }
	}
}

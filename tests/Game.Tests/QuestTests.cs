// Quests and NPCs, through the quest manager, an NPC's button, its dialog and the journal as the play scene wires them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in the same xUnit collection never run in parallel. That matters here because Engine,
/// Notify and the persistence hooks are static state shared by every test.
/// </summary>
[Collection ("Engine")]
public class QuestTests : IDisposable
{
	/// <summary>
	/// Each test instance gets its own temporary folder, named with 32 hex digits from the Guid.
	/// Dispose deletes it.
	/// </summary>
	readonly string folder = Path.Combine (Path.GetTempPath (), "quest-tests-" + Guid.NewGuid ().ToString ("N"));

	public QuestTests ()
	{
		Engine.DataFolder = folder;
		// Worlds are kept in memory in Survival mode, so no terrain files are written into the
		// data folder.
		TerrainLoader.GlobalPersistence = new MemoryWorldPersistence ("quests") { Mode = WorldMode.Survival };
		// Notifications are cleared so that the Notify.message assertions see only this test's
		// messages.
		Notify.message.Clear ();
	}

	public void Dispose ()
	{
		Engine.Reset ();
		TerrainLoader.GlobalPersistence = null;
		// The test may leave the game paused, so Dispose unpauses it so the next test starts
		// running.
		Inventory.isPaused = false;
		// The folder is deleted recursively, including the quest and character saves written
		// during the test.
		if (Directory.Exists (folder)) Directory.Delete (folder, true);
	}

	/// <summary>
	/// Holds the objects that Play builds and that the test reads or clicks afterwards.
	/// </summary>
	class Scene { public QuestManager quests; public InventoryCollector bag; public Experience exp; public NPCButton wizard; public RecipeManager recipes; public GameObject journal; }

	static T Add<T> (GameObject parent, string name) where T : Component
	{
		var go = new GameObject (name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T> ();
	}

	// Unset inspector fields of the in-game UI hub get plain objects (components on inactive ones).
	static Inventory Wire (Inventory o)
	{
		// GetFields with no flags returns only public instance fields, and only those still null
		// are filled. Fields whose type is neither GameObject nor a Component stay null.
		foreach (FieldInfo f in typeof (Inventory).GetFields ().Where (f => f.GetValue (o) == null)) {
			// A Component field gets its component on an inactive object of the field's name, so
			// that component is created without being activated.
			if (f.FieldType == typeof (GameObject)) f.SetValue (o, new GameObject (f.Name));
			else if (typeof (Component).IsAssignableFrom (f.FieldType)) { var go = new GameObject (f.Name); go.SetActive (false); f.SetValue (o, go.AddComponent (f.FieldType)); }
		}
		return o;
	}

	// The play scene (character "Hero"): player, inventory, recipes, quest dialog and journal, and the Wizard NPC.
	static Scene Play ()
	{
		// The engine is reset first. A second Play therefore starts from an empty scene, and only
		// what was saved before it carries over.
		Engine.Reset ();
		// Loads the "Hero" character prefs, which the second Play in the test reads back after
		// CharPrefs was saved.
		CharPrefs.Load ("Hero");
		var s = new Scene ();
		Engine.Build (() => {
			new GameObject ("Cursor").AddComponent<UICustomCursor> ();
			var player = new GameObject ("Player") { tag = "Player" };
			var stats = player.AddComponent<StatsCollector> ();
			stats.attributes = player.AddComponent<CharacterAttributeList> ();
			s.exp = player.AddComponent<Experience> ();
			s.exp.stats = stats;
			s.exp.levelUpEffect = Engine.Prefab ("LevelUp");
			var bag = Add<InventoryStorage> (player, "Inventory");
			bag.tag = "Inventory";
			bag.storageName = "Inventory";
			// The bag has 8 slots and all 8 are unlocked.
			bag.size = bag.unlocked = 8;
			s.bag = bag.gameObject.AddComponent<InventoryCollector> ();
			s.bag.storage = new List<ItemStorage> { bag };
			s.bag.equipment = bag.gameObject.AddComponent<InvEquipment> ();
			new GameObject ("MasterDatabase").AddComponent<MasterDatabase> ().terrain = Engine.Prefab ("Terrain").AddComponent<TerrainLoader> ();
			s.recipes = new GameObject ("Recipes").AddComponent<RecipeManager> ();
			// Only one recipe category is given: the Graviton table recipe, loaded from Resources.
			s.recipes.categorizedRecipes = new List<RecipeManager.CategorizedRecipes> { new RecipeManager.CategorizedRecipes {
				category = InvBaseItem.CreativeCategory.Items, recipes = new[] { (TextAsset)Resources.Load ("Recipes/Table/Items/Graviton") } } };
			var achievements = new GameObject ("Achievements").AddComponent<AchievementManager> ();
			achievements.achievementsList = new List<AchievementManager.AchieveData> { new AchievementManager.AchieveData () };
			achievements.recipesList = new List<AchievementManager.RecipeData> { new AchievementManager.RecipeData { category = RecipeManager.Category.Table, manager = s.recipes } };

			var settings = new GameObject ("Settings") { tag = "Settings" }.AddComponent<Inventory> ();
			var motor = new GameObject ("Motor");
			// The motor object is made inactive before its controller components are added, so
			// they are added to an inactive object.
			motor.SetActive (false);
			motor.AddComponent<AABBCharacterController> ();
			settings.motor = motor.AddComponent<CharacterMotor> ();
			settings.flight = motor.AddComponent<FlyController> ();
			settings.questNPCGameObject = new GameObject ("QuestNPC");
			settings.questNPCGameObject.SetActive (false);
			s.journal = settings.questGameObject = new GameObject ("Journal");
			s.journal.SetActive (false);
			// Wire runs after motor, flight, questNPCGameObject and questGameObject are assigned,
			// so it only fills the fields still left null.
			Wire (settings);

			var q = s.quests = new GameObject ("Quests") { tag = "Quests" }.AddComponent<QuestManager> ();
			// Every XML file in the resources Quests folder becomes a quest, which includes "The
			// Wizard's Test".
			q.quests = Directory.GetFiles (Path.Combine (Engine.ResourcesFolder, "Quests"), "*.xml").Select (f => new TextAsset (File.ReadAllText (f))).ToArray ();
			q.settings = settings;
			q.playerExp = s.exp;
			q.collector = s.bag;
			q.attention = new GameObject ("QuestButton").AddComponent<Attention> ();
			q.attention.button = q.attention.gameObject.AddComponent<UISprite> ();
			// The attention component is disabled.
			q.attention.enabled = false;
			// The dialog's title, text, drawables and options are all children of the QuestNPC
			// object.
			var dialog = settings.questNPCGameObject;
			q.titleLabel = Add<UILabel> (dialog, "Title");
			q.dialogLabel = Add<UILabel> (dialog, "Dialog");
			q.dialogLabel.font = q.dialogLabel.gameObject.AddComponent<UIFont> ();
			q.dialogLabel.lineWidth = 100;
			// A Typewriter is attached to the dialog label. Said runs 250 frames before it reads
			// the dialog text.
			q.dialogLabel.gameObject.AddComponent<Typewriter> ().drag = dialog.AddComponent<UIDraggablePanel> ();
			q.drawables = new GameObject ("Drawables");
			q.drawables.transform.parent = dialog.transform;
			q.options = Add<UITable> (dialog, "Options");
			q.optionPrefab = Engine.Prefab ("Option");
			Add<UILabel> (q.optionPrefab, "Label");

			// The journal list is built from the Entry template, which has title and description
			// labels and an Info child.
			var list = Add<UITable> (s.journal, "List").gameObject.AddComponent<UIQuestsStorage> ();
			var entry = (list.template = Engine.Prefab ("Entry")).AddComponent<QuestEntry> ();
			entry.title = Add<UILabel> (list.template, "Title");
			entry.desc = Add<UILabel> (list.template, "Desc");
			entry.info = new GameObject ("Info");
			entry.info.transform.parent = list.template.transform;

			s.wizard = new GameObject ("Wizard").AddComponent<NPCButton> ();
			s.wizard.nameOverride = "Wizard";
			s.wizard.button = new GameObject ("Marker");
			s.wizard.button.transform.parent = s.wizard.transform;
		});
		// Three frames are run before the scene is handed back to the test.
		Engine.RunFrames (3);
		return s;
	}

	/// <summary>
	/// One frame follows the click, so its results can be read straight after Click.
	/// </summary>
	static void Click (GameObject go) { UICamera.Click (go, -1, Vector2.zero); Engine.Frame (); }

	static void Choose (Scene s, string option)
	{
		// Single requires exactly one option label with that text. The click goes to the label's
		// parent, the option object.
		Click (s.quests.options.GetComponentsInChildren<UILabel> ().Single (l => l.text == option).transform.parent.gameObject);
	}

	// What the Wizard says, once his dialog has typed out.
	static string Said (Scene s) { Engine.RunFrames (250); return s.quests.dialogLabel.text; }

	static Quest Test (Scene s) { return s.quests.questsTitle ["The Wizard's Test"]; }

	[Fact]
	public void StepsWaitForTheirConditionsAndKeepTheirCountsOverALoad ()
	{
		Scene s = Play ();
		Click (s.wizard.gameObject);
		Choose (s, "I accept.");
		// Only one ingot is collected here.
		s.bag.Collect ("Iron Ingot", 0, 1);
		Click (s.wizard.gameObject);
		Assert.Equal ("Bring the Wizard two Iron Ingots.", Said (s));
		Choose (s, "On to the hunt.");
		Assert.Equal ("gather", Test (s).current.id);
		// With a single ingot, the step stays at "gather" and the "Not done yet." notification is
		// shown.
		Assert.Contains (Notify.message.Values, m => m.text == "Not done yet.");

		// The second ingot lets the next choice of "On to the hunt." move the quest on.
		s.bag.Collect ("Iron Ingot", 0, 1);
		Click (s.wizard.gameObject);
		Choose (s, "On to the hunt.");
		// Two Goblins and one Golem are killed.
		MasterDatabase.instance.OnKilled ((byte)MOBTypes.Goblin, null);
		MasterDatabase.instance.OnKilled ((byte)MOBTypes.Golem, null);
		MasterDatabase.instance.OnKilled ((byte)MOBTypes.Goblin, null);
		Engine.RunFrames (10);
		// After these three kills the quest is still at "hunt".
		Assert.Equal ("hunt", Test (s).current.id);

		// Both the quest state and the character prefs are saved before the scene is rebuilt.
		s.quests.Save ();
		CharPrefs.Current ().Save ();
		s = Play ();   // the two kills carry over a save and load
		MasterDatabase.instance.OnKilled ((byte)MOBTypes.Goblin, null);
		Engine.RunFrames (10);
		// The quest reaches "deliver" after one more Goblin kill in the rebuilt scene.
		Assert.Equal ("deliver", Test (s).current.id);
	}
}

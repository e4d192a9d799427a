// Achievements through AchievementManager and the Achieve* classes, wired as the play scene wires them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class AchievementTests : IDisposable
{
	readonly string folder = Path.Combine (Path.GetTempPath (), "achievements-" + Guid.NewGuid ().ToString ("N"));

	public AchievementTests ()
	{
		Engine.Reset ();
		Engine.DataFolder = folder;
		CharPrefs.Load ("Hero");
	}

	public void Dispose ()
	{
		// Leaving the scene: the achievements let go of the game's static events.
		if (AchievementManager.instance != null) UnityEngine.Object.DestroyImmediate (AchievementManager.instance.gameObject);
		Engine.Reset ();
		TerrainLoader.GlobalPersistence = null;
		if (Directory.Exists (folder)) Directory.Delete (folder, true);
	}

	static T Child<T> (GameObject parent, string name) where T : Component
	{
		var go = new GameObject (name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T> ();
	}

	// The achievements object and what its achievements read: the hub's kill event, the player's experience and
	// distances, the tagged inventory, quests, daily gifts, the recipe book; the panel's rows as prefabs.
	static AchievementManager Scene (WorldMode mode)
	{
		TerrainLoader.GlobalPersistence = new MemoryWorldPersistence ("w") { Mode = mode };
		AchievementManager m = null;
		Engine.Build (() => {
			MasterDatabase.instance = Engine.Prefab ("Master").AddComponent<MasterDatabase> ();   // the hub, its world left out
			m = new GameObject ("Achievements").AddComponent<AchievementManager> ();
			m.gameObject.AddComponent<IfNotCreative> ();
			var player = new GameObject ("Player");
			m.playerExp = player.AddComponent<Experience> ();
			m.playerExp.stats = player.AddComponent<StatsCollector> ();
			m.playerExp.curLvl = 30;   // the rewards stay within this level
			player.AddComponent<DistanceCounter> ();
			var inventory = new GameObject ("Inventory") { tag = "Inventory" };
			m.collector = inventory.AddComponent<InventoryCollector> ();
			m.equipment = inventory.AddComponent<InvEquipment> ();
			m.questManager = new GameObject ("Quests").AddComponent<QuestManager> ();
			new GameObject ("Gifts").AddComponent<AlmeFents> ();
			var table = new GameObject ("Table").AddComponent<RecipeManager> ();
			table.categorizedRecipes.Add (new RecipeManager.CategorizedRecipes { recipes = new [] { (TextAsset) Resources.Load ("Recipes/Table/Items/Torch") } });
			m.recipesList = new List<AchievementManager.RecipeData> { new AchievementManager.RecipeData { category = RecipeManager.Category.Table, manager = table } };
			m.achievementsList = Enum.GetValues<Achievement.Category> ().Select (c => new AchievementManager.AchieveData {
				category = c, achievements = (TextAsset) Resources.Load ("Achievements/" + c) }).ToList ();
			m.attention = m.gameObject.AddComponent<Attention> ();
			m.attention.button = m.gameObject.AddComponent<UISprite> ();
			m.attention.enabled = false;
			typeof (AchievementManager).GetField ("countLabel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (m, Child<UILabel> (m.gameObject, "Count"));
			m.contents = Child<UITable> (m.gameObject, "Contents");
			var row = Engine.Prefab ("Row").AddComponent<AchievementDisplay> ();
			row.titleLabel = Child<UILabel> (row.gameObject, "Title");
			row.descLabel = Child<UILabel> (row.gameObject, "Desc");
			row.countLabel = Child<UILabel> (row.gameObject, "N");
			row.bar = Child<UIFilledSprite> (row.gameObject, "Bar");
			row.rewardsParent = row.transform;
			row.rewardButton = Child<UIAutoButtonKey> (row.gameObject, "Claim");
			var click = row.rewardButton.gameObject.AddComponent<UIButtonMessage> ();
			click.target = row.gameObject;
			click.functionName = "OnRewardClick";
			m.achievePrefab = row.gameObject;
			var locked = Engine.Prefab ("Locked").AddComponent<AchievementLockedDisplay> ();
			locked.titleLabel = locked.descLabel = Child<UILabel> (locked.gameObject, "Text");
			m.lockedAchievePrefab = locked.gameObject;
			m.rewardExpPrefab = Engine.Prefab ("Exp");
			m.rewardExpPrefab.AddComponent<UILabel> ();
		});
		Engine.RunFrames (3);
		return m;
	}

	// Kills as Health reports them at a mob's death: its id and the item of the last hit.
	static void Kill (MOBTypes mob, int times, string weapon = null)
	{
		for (int i = 0; i < times; i++)
			MasterDatabase.instance.OnKilled ((byte) mob, weapon == null ? null : InvDatabase.FindByName (weapon));
	}

	// The panel's rows of a category, top to bottom, once the rows shown before are gone.
	static AchievementDisplay [] Rows (AchievementManager m, Achievement.Category category)
	{
		m.LoadCategory (category);
		Engine.Frame ();
		return m.contents.GetComponentsInChildren<AchievementDisplay> ();
	}

	static string Count (AchievementManager m) => m.GetComponentsInChildren<UILabel> ().First (l => l.name == "Count").text;

	[Fact]
	public void OnlyKillsWithTheBowOrItsArrowsCountForABowAchievement ()
	{
		AchievementManager m = Scene (WorldMode.Survival);
		Kill (MOBTypes.Spider, 2);
		Kill (MOBTypes.Spider, 1, "Iron Sword");
		Kill (MOBTypes.Spider, 1, "Bow");
		Kill (MOBTypes.Spider, 2, "Arrow");
		Kill (MOBTypes.Goblin, 1, "Bow");
		Assert.Equal ("3/5", Rows (m, Achievement.Category.Combat) [2].countLabel.text);
	}

	[Fact]
	public void ProgressAndClaimSurviveASaveAndLoad ()
	{
		AchievementManager m = Scene (WorldMode.Survival);
		Kill (MOBTypes.Goblin, 10);
		CharPrefs.Current ().Save ();   // the autosave
		UICamera.Click (Rows (m, Achievement.Category.Combat) [0].rewardButton.gameObject, 0, Vector2.zero);   // the reward saves its Exp

		Engine.Reset ();
		CharPrefs.Load ("Hero");
		m = Scene (WorldMode.Survival);
		AchievementDisplay [] rows = Rows (m, Achievement.Category.Combat);
		Assert.Equal (new [] { "10/10", "10/50" }, rows.Take (2).Select (r => r.countLabel.text));
		Assert.Equal (100, m.playerExp.curExp);
		Assert.False (rows [0].rewardButton.gameObject.activeSelf);   // saved as claimed with its Exp, not claimable again
		Assert.Equal ("1", Count (m));   // "Apprentice" only
	}
}

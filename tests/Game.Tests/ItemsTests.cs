/*
 * Builds small scenes from the game's inventory, storage, crafting and equipment components and
 * checks them through engine frames and simulated clicks. Each test first calls Fresh, which
 * resets the engine onto a new data folder and loads a character's prefs. It then creates its
 * objects inside Engine.Build and runs a few frames so their startup code runs, and only after
 * that fills slots and reads results. Helpers build the tagged player inventory, a recipe manager
 * fed from resource text files, a plain storage grid, and a crafting output slot wired to a grid
 * and its recipes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Inventory, slots, storage stations and crafting, through the game's own classes.
public class ItemsTests
{
	static void Fresh()
	{
		Engine.Reset();
		// A unique folder per call keeps prefs saved by one test out of the next.
		Engine.DataFolder = Path.Combine(Path.GetTempPath(), "items-" + Guid.NewGuid().ToString("N"));
		// Loads the character whose prefs the storages read and write, such as the Chest_name_0
		// key checked below.
		CharPrefs.Load("Tester");
	}

	/// <summary>
	/// Reorders the arguments: InvDatabase.CreateItem takes data before count.
	/// </summary>
	static InvGameItem Item(string name, int count, byte data = 0) { return InvDatabase.CreateItem(name, data, count); }

	// The player's inventory: the collector on the child tagged "Inventory", its storage on the same object.
	static InventoryCollector Player(int size, int unlocked)
	{
		var go = new GameObject("Inventory") { tag = "Inventory" };
		go.transform.parent = new GameObject("Player").transform;
		go.AddComponent<BoxCollider>();
		var storage = go.AddComponent<InventoryStorage>();
		storage.storageName = "Inventory";
		storage.size = size;
		// unlocked is how many of the size slots accept items; Player(3, 2) leaves the third slot
		// locked.
		storage.unlocked = unlocked;
		var collector = go.AddComponent<InventoryCollector>();
		collector.storage = new List<ItemStorage> { storage };
		return collector;
	}

	static T Recipes<T>(InvBaseItem.CreativeCategory category, params string[] files) where T : RecipeManager
	{
		var manager = new GameObject("Recipes").AddComponent<T>();
		manager.categorizedRecipes = new List<RecipeManager.CategorizedRecipes> { new RecipeManager.CategorizedRecipes {
			// Each name is a resource path under Recipes/. A missing file gives a null TextAsset
			// entry, since casting null succeeds.
			category = category, recipes = files.Select(f => (TextAsset)Resources.Load("Recipes/" + f)).ToArray() } };
		return manager;
	}

	static PlayerItemStorage Grid(int size)
	{
		var grid = new GameObject("Grid").AddComponent<PlayerItemStorage>();
		grid.size = size;
		return grid;
	}

	static T Output<T>(ItemStorage storage, RecipeManager recipes) where T : CraftingOutputSlot
	{
		var output = new GameObject("Output").AddComponent<T>();
		output.storage = storage;
		output.recipes = recipes;
		return output;
	}

	[Fact]
	public void LootNearThePlayerGoesIntoTheInventoryOnlyWhenASlotIsFree()
	{
		Fresh();
		InventoryCollector collector = null;
		GameObject loot = null;
		Engine.Build(() =>
		{
			new GameObject("LootSounds") { tag = "LootSounds" }.AddComponent<AudioSource>();
			new GameObject("EatSounds") { tag = "EatSounds" }.AddComponent<AudioSource>();
			collector = Player(3, 2);
			loot = new GameObject("Stone");
			// Starts away from the player while the scene starts up. It is moved to 0.5 only after
			// two slots are filled, so the first pickup attempt meets a full inventory.
			loot.transform.position = new Vector3(9f, 0f, 0f);
			loot.AddComponent<BoxCollider>();
			loot.AddComponent<ItemMotor>().enabled = false;
			loot.AddComponent<Loot>().count = 5;
		});
		Engine.RunFrames(5);
		var storage = collector.storage[0];
		storage[0].item = Item("Dirt", 1);
		storage[1].item = Item("Sand", 1);
		loot.transform.position = new Vector3(0.5f, 0f, 0f);

		Engine.RunFrames(30);
		// A Unity object converts to false once destroyed, so this checks that the loot still
		// exists.
		Assert.True(loot, "a full inventory (the third slot locked) leaves the loot lying");
		Assert.False(collector.Collect("Stone", 0, 1));

		storage[1].item = null;
		Engine.RunFrames(30);
		Assert.False(loot);
		Assert.Equal("Stone", storage[1].item.name);
		Assert.Equal(5, storage[1].item.count);
		// The whole stack of 5 went into the freed slot 1, and the locked third slot stayed empty.
		Assert.Null(storage[2].item);
	}

	[Fact]
	public void StacksMoveSplitAndSwapBetweenSlots()
	{
		Fresh();
		UIItemStorage ui = null;
		Engine.Build(() =>
		{
			new GameObject("Cursor").AddComponent<UICustomCursor>();
			var storage = new GameObject("Chest").AddComponent<PlayerItemStorage>();
			storage.size = 3;
			storage.storageName = "Chest";
			var template = Engine.Prefab("Slot");
			template.AddComponent<UIStorageSlot>();
			ui = new GameObject("ChestView").AddComponent<UIItemStorage>();
			ui.storage = storage;
			ui.template = template;
			ui.maxItemCount = 3;
		});
		Engine.RunFrames(5);
		ui[0].slot.item = Item("Stone", 5);
		ui[2].slot.item = Item("Dirt", 1);
		// Clicks a slot of the view with a button id passed straight to UICamera.Click.
		Action<int, int> click = (slot, button) => UICamera.Click(ui[slot].gameObject, button, Vector2.zero);

		click(0, -104); click(1, -104);           // grab all, drop all
		Assert.Null(ui[0].observedItem);
		Assert.Equal(5, ui[1].observedItem.count);

		// Grabbing half of 5 takes 2 and leaves 3 in slot 1, so the half taken rounds down.
		click(1, -103); click(0, -104);           // grab half, drop it
		Assert.Equal(2, ui[0].observedItem.count);
		Assert.Equal(3, ui[1].observedItem.count);

		// Dropping the 2 Stone onto the Dirt exchanges them and leaves nothing held afterwards.
		click(0, -104); click(2, -104);           // onto another item: the two swap
		Assert.Equal("Dirt", ui[0].observedItem.name);
		Assert.Equal(2, ui[2].observedItem.count);
		Assert.Null(UIItemSlot.draggedItem);
		// Slot contents persist in the character prefs under keys built from the storage name, a
		// field and the slot index.
		Assert.Equal("Dirt", CharPrefs.Current().GetString("Chest_name_0"));   // kept with the character
	}

	// Diamond items kept in a storage (an achievement's reward) count as diamonds at the next start.
	[Fact]
	public void DiamondItemsKeptInAStorageCountAsDiamondsAtTheNextStart()
	{
		Fresh();
		// The prefs are written before the build, so the chest finds 5 Diamond items in slot 0
		// when it loads.
		CharPrefs.Current().SetString("Chest_name_0", "Diamond");
		CharPrefs.Current().SetInt("Chest_count_0", 5);
		// Read beforehand, because the amount need not start at zero.
		int diamonds = DiamondManager.amount;
		PlayerItemStorage chest = null;
		Engine.Build(() => { chest = Grid(2); chest.storageName = "Chest"; });
		Engine.RunFrames(5);
		Assert.Null(chest[0].item);
		// The diamonds were moved into DiamondManager.amount and the slot was emptied.
		Assert.Equal(diamonds + 5, DiamondManager.amount);
	}

	[Fact]
	public void CraftingGridMakesTheRecipeResultAndAWrongGridNothing()
	{
		Fresh();
		PlayerItemStorage grid = null;
		CraftingOutputSlot output = null;
		Engine.Build(() =>
		{
			new GameObject("Cursor").AddComponent<UICustomCursor>();
			var recipes = Recipes<RecipeManager>(InvBaseItem.CreativeCategory.Blocks, "Table/Blocks/Planks");
			grid = Grid(9);
			output = Output<CraftingOutputSlot>(grid, recipes);
		});
		Engine.RunFrames(5);

		grid[4].item = Item("Bark", 2);
		grid[5].item = Item("Dirt", 1);
		// With Dirt beside the Bark the grid matches no recipe, so there is no output.
		Assert.Null(output.observedItem);

		grid[5].item = null;
		Assert.Equal("Planks", output.observedItem.name);
		// With only 2 Bark in the centre slot, the Planks recipe yields 4 Planks.
		Assert.Equal(4, output.observedItem.count);

		var hand = new GameObject("Hand").AddComponent<UIStorageSlot>();
		hand.Bind(new ItemSlot());
		UICamera.Click(output.gameObject, -104, Vector2.zero);   // taking the result uses up one bark
		UICamera.Click(hand.gameObject, -104, Vector2.zero);
		Assert.Equal(4, hand.observedItem.count);
		// All 4 Planks were taken while the Bark went from 2 to 1, so one craft uses one Bark and
		// gives 4 Planks.
		Assert.Equal(1, grid[4].item.count);
	}

	[Fact]
	public void RecipeLockedByAQuestStaysHiddenAndUncraftableUntilUnlocked()
	{
		Fresh();
		PlayerItemStorage grid = null;
		CraftingOutputSlot output = null;
		RecipeBookManager book = null;
		Engine.Build(() =>
		{
			var recipes = Recipes<RecipeManager>(InvBaseItem.CreativeCategory.Items, "Table/Items/Graviton", "Table/Items/Stick");
			grid = Grid(9);
			output = Output<CraftingOutputSlot>(grid, recipes);
			book = new GameObject("Book").AddComponent<RecipeBookManager>();
			book.books = new[] { recipes };
			book.table = new GameObject("Table").AddComponent<UITable>();
			book.recipePrefab = Engine.Prefab("Recipe");
			book.recipePrefab.AddComponent<DisplayRecipe>().result = book.recipePrefab.AddComponent<UISprite>();
		});
		Engine.RunFrames(5);
		// Rebuilds the standard recipe book and counts its rows after a frame: one row while
		// Graviton is locked, two after the unlock.
		Func<int> shown = () => { book.Set(RecipeBookManager.RecipeBookType.Standard); Engine.Frame(); return book.table.transform.childCount; };

		grid[0].item = Item("Moon Sand", 1);
		grid[1].item = Item("Iron Ingot", 1);
		grid[2].item = Item("Moon Sand", 1);
		Assert.Null(output.observedItem);
		Assert.Equal(1, shown());

		book.books[0].search("Graviton", false).Unlock();   // what a quest reward does
		grid[1].item = Item("Iron Ingot", 1);   // the grid looks again
		Assert.Equal("Graviton", output.observedItem.name);
		Assert.Equal(2, shown());
		// IsUnlocked is static, so the unlock is recorded beyond this manager instance.
		Assert.True(RecipeManager.IsUnlocked("Graviton"));
	}

	[Fact]
	public void MixingDyesGivesTheMixedRybColour()
	{
		Fresh();
		PlayerItemStorage grid = null;
		CraftingOutputSlot output = null;
		Engine.Build(() =>
		{
			// No recipe files are given, so the Dye result below comes from ColoringRecipeManager
			// itself.
			var recipes = Recipes<ColoringRecipeManager>(InvBaseItem.CreativeCategory.Items);
			grid = Grid(4);
			output = Output<CraftingOutputSlot>(grid, recipes);
		});
		Engine.RunFrames(5);

		grid[0].item = Item("Dye", 3, 1);   // blue, as the old "Blue Dye" converts
		grid[1].item = Item("Dye", 3, 4);   // yellow
		Assert.Equal("Dye", output.observedItem.name);
		Assert.Equal(5, output.observedItem.data);   // green

		grid[2].item = Item("Dye", 1, 3);   // a fourth blue part is past the three a channel holds
		Assert.Null(output.observedItem);
	}

	[Fact]
	public void UnequipAllTakesOffAWornHelmetAndItsArmor()
	{
		Fresh();
		InvEquipment equipment = null;
		Engine.Build(() =>
		{
			equipment = new GameObject("Inventory") { tag = "Inventory" }.AddComponent<InvEquipment>();
			equipment.storageName = "Equipment";
			equipment.size = 9;
			equipment.attributes = new GameObject("Attributes").AddComponent<CharacterAttributeList>();
		});
		Engine.RunFrames(5);
		equipment.Equip(new ItemSlot { item = Item("Iron Helmet", 1) });
		// Returns the Armor total of what is worn: 2 with the helmet on, and 0 once UnequipAll has
		// taken everything off.
		Assert.Equal(2f, equipment.ApplyStats(InvStat.Identifier.Armor));

		equipment.UnequipAll();
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Hat));
		Assert.Equal(0f, equipment.ApplyStats(InvStat.Identifier.Armor));
	}
}

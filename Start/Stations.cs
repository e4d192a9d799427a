// The play scene's stations part: the notifications, the store book, the crafting stations and the
// chest opened by using their blocks, the recipe book, the message, purchase and coupon windows, the bag
// row and skill reset purchases, the NPC store's offers and the device notifications.
using System;
using System.Collections.Generic;
using System.Reflection;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Start
{
	public static partial class Scenes
	{
		static partial void Stations (Inventory inventory, GameObject ui)
		{
			Notifications (ui);
			StoreBook (inventory, ui);
			RecipeManager [] books = Panels (inventory);
			RecipeBook (inventory, ui, books);
			Messages (inventory);
			Purchases (inventory, ui);
			Coupons (inventory);
			Obj ("Device Notifications").AddComponent<DeviceNotificationManager> ();
			// The hub's particle effect: Inventory's Pause message, sent on its own object as windows open and
			// close, stops and starts it.
			inventory.gameObject.AddComponent<EllipsoidParticleEmitter> ();
			inventory.gameObject.AddComponent<ParticleEmitterController> ();
		}

		// The notice that slides in and out: Notify plays the queued messages on its label in turn.
		static void Notifications (GameObject ui)
		{
			GameObject go = Obj ("Notify", ui);
			Notify notify = go.AddComponent<Notify> ();
			notify.lable = Label ("Notification", go);
			notify.positionTween = go.AddComponent<TweenPosition> ();
			notify.colorTween = notify.lable.gameObject.AddComponent<TweenColor> ();
			notify.controller = go.AddComponent<UIButtonTween> ();
		}

		// The store book: a tab per category (StoreBookList) and a row per item on sale (StoreBook), opened
		// by the "Store Book" button. On sale: every item of a category with a list that is not kept out of
		// the creative book, at CategoryItems' defaults; a spawner item once per mob (data = MOBTypes), a
		// coloured one (RYB) once per primary colour (blue, yellow, red).
		static void StoreBook (Inventory inventory, GameObject ui)
		{
			inventory.creativeBookIcon = Button ("Store Book", ui, inventory.gameObject, "ShowCreativeBook");
			inventory.creativeBookGo = Obj ("Store Book Window", ui, false);

			GameObject rows = Obj ("Store Rows", inventory.creativeBookGo);
			rows.AddComponent<UITable> ();
			StoreBook book = rows.AddComponent<StoreBook> ();
			book.template = Engine.Prefab ("Store Row");
			book.template.AddComponent<BoxCollider> ();
			StoreBookItem row = book.template.AddComponent<StoreBookItem> ();
			row.icon = Obj ("Icon", book.template).AddComponent<UISprite> ();
			row.nameLabel = Label ("Store Row", book.template);
			row.countLabel = Label ("Store Row Count", book.template);
			row.priceLabel = Label ("Store Row Price", book.template);
			book.template.AddComponent<WidgetName> ().Set ("Buy ", row.nameLabel);
			foreach (InvBaseItem item in InvDatabase.items) {
				List<StoreBook.CategoryItems> list = book.GetItems (item.category);
				if (list == null || item.hideFromCreative) continue;
				IEnumerable<byte> data = item.spawner ? (IEnumerable<byte>) Enum.GetValues (typeof (MOBTypes)) : item.isRYB ? new byte [] { 1, 4, 16 } : new byte [] { 0 };
				foreach (byte d in data) list.Add (new StoreBook.CategoryItems (InvDatabase.CreateItem (item, d, 1)));
			}

			StoreBookList tabs = Obj ("Store Tabs", inventory.creativeBookGo).AddComponent<StoreBookList> ();
			tabs.storeBook = book;
			tabs.prefab = Engine.Prefab ("Store Tab");
			tabs.prefab.AddComponent<BoxCollider> ();
			tabs.prefab.AddComponent<UICheckbox> ().startsChecked = false;
			tabs.prefab.AddComponent<UIRadioEvent> ();
			tabs.prefab.AddComponent<UIAutoButtonKey> ();
			tabs.prefab.AddComponent<WidgetName> ().Set ("Store ", Label ("Store Tab", tabs.prefab));
		}

		// The stations: using a Craft Table, Furnace, Cauldron, Anvil, Coloring Block or Safebox block (a short
		// press of Fire1 on it: the Use tool, then UseBlock) opens its window in the inventory. Each window shows
		// the slots of its storage, kept at the block, and its output slot; the recipe books come from
		// Resources/Recipes/<station>. Returns the books in RecipeBookType order.
		static RecipeManager [] Panels (Inventory inventory)
		{
			MasterDatabase master = UnityEngine.Object.FindObjectOfType<MasterDatabase> ();
			TerrainLoader terrain = master.terrain;
			// The storages stay loaded outside the windows: a window loads its storage at the block, and the
			// digger empties a broken station's storage with the windows closed.
			GameObject storages = Obj ("Station Storages");

			BlockItemStorage table = Station<BlockItemStorage> (storages, "Craft Table Storage", 9);
			table.terrain = terrain;
			inventory.craftTableStorage = table.gameObject;
			inventory.invCraftTable = Obj ("Craft Table Window", inventory.invCrafting, false);
			CraftingOutputSlot tableResult = Output<CraftingOutputSlot> (inventory.invCraftTable, "Table", table, 9, 3);
			tableResult.recipes = GameObject.Find ("Table Recipes").GetComponent<RecipeManager> ();

			FurnaceItemStorage furnace = Station<FurnaceItemStorage> (storages, "Furnace Storage", 1);
			furnace.terrain = terrain;
			inventory.invFurnace = Obj ("Furnace Window", inventory.invCrafting, false);
			master.furnaceOutput = Output<CraftingOutputSlotSpeedUp> (inventory.invFurnace, "Furnace", furnace, 1, 1);
			master.furnaceOutput.recipes = Recipes<RecipeManager> ("Furnace");

			FurnaceItemStorage cauldron = Station<FurnaceItemStorage> (storages, "Cauldron Storage", 2);
			cauldron.terrain = terrain;
			inventory.invCauldron = Obj ("Cauldron Window", inventory.invCrafting, false);
			master.cauldronOutput = Output<CraftingOutputSlotSpeedUp> (inventory.invCauldron, "Cauldron", cauldron, 2, 2);
			master.cauldronOutput.recipes = Recipes<RecipeManager> ("Cauldron");
			master.cauldronOutput.notification = "Cauldron";

			// The anvil's last slot is its output.
			RepairItemStorage anvil = Station<RepairItemStorage> (storages, "Anvil Storage", 3);
			anvil.terrain = terrain;
			inventory.invAnvil = Obj ("Anvil Window", inventory.invCrafting, false);
			master.anvilOutput = Output<RepairSlot> (inventory.invAnvil, "Anvil", anvil, 2, 2);
			master.anvilOutput.recipes = Recipes<RecipeManager> ("Anvil");
			master.anvilOutput.notification = "";

			BlockItemStorage coloring = Station<BlockItemStorage> (storages, "Coloring Storage", 3);
			coloring.terrain = terrain;
			inventory.coloringStorage = coloring.gameObject;
			inventory.invColoringBlock = Obj ("Coloring Window", inventory.invCrafting, false);
			CraftingOutputSlot colors = Output<CraftingOutputSlot> (inventory.invColoringBlock, "Coloring", coloring, 3, 3);
			colors.recipes = Recipes<ColoringRecipeManager> ("Coloring");

			// The chest: the tagged ChestStorage, opened by its ChestOpener; a world-generated chest holds some of these.
			ChestStorage chest = GameObject.FindWithTag ("ChestStorage").GetComponent<ChestStorage> ();
			chest.size = 20;
			chest.randomLoots = new [] {
				new ChestStorage.RandomChestLoot { itemName = "Coal Ore", maxCount = 4 },
				new ChestStorage.RandomChestLoot { itemName = "Iron Ore", maxCount = 2 },
				new ChestStorage.RandomChestLoot { itemName = "Bread", maxCount = 2 } };
			ChestOpener opener = chest.gameObject.AddComponent<ChestOpener> ();
			opener.storage = chest;
			opener.inventory = inventory;
			inventory.invChest = Obj ("Chest Window", inventory.inventoryGameObject, false);
			for (int i = 0; i < chest.size; i++) Slot ("Chest " + (i + 1), inventory.invChest, chest, i);

			UseBlock use = Obj ("Use Block").AddComponent<UseBlock> ();
			use.blockAction = new [] {
				Action ("Craft Table", inventory.gameObject, "ShowCraft"),
				Action ("Furnace", inventory.gameObject, "ShowFurnace"),
				Action ("Cauldron", inventory.gameObject, "ShowCauldron"),
				Action ("Anvil", inventory.gameObject, "ShowAnvil"),
				Action ("Coloring Block", inventory.gameObject, "ShowColoringBlock"),
				Action ("Safebox", chest.gameObject, "OpenChest") };
			Obj ("Use", inventory.tools).AddComponent<Use> ().terrain = terrain;

			return new [] { tableResult.recipes, master.furnaceOutput.recipes, master.cauldronOutput.recipes, master.anvilOutput.recipes, colors.recipes };
		}

		static T Station<T> (GameObject parent, string name, int size) where T : ItemStorage
		{
			T storage = Obj (name, parent).AddComponent<T> ();
			storage.size = size;
			return storage;
		}

		// A station window's input slots ("<name> 1"...) and its output slot ("<name> Result").
		static T Output<T> (GameObject window, string name, ItemStorage storage, int cells, int columns) where T : CraftingOutputSlot
		{
			for (int i = 0; i < cells; i++) Slot (name + " " + (i + 1), window, storage, i);
			T result = Obj (name + " Result", window).AddComponent<T> ();
			result.gameObject.AddComponent<BoxCollider> ();
			result.label = Label (name + " Result", result.gameObject);
			result.countLabel = Label (name + " Result Count", result.gameObject);
			result.storage = storage;
			result.columns = columns;
			return result;
		}

		static UseBlock.BlockAction Action (string block, GameObject target, string message)
		{
			return new UseBlock.BlockAction { name = block, target = target, message = message };
		}

		// The recipe book ("Recipe Book" key): a radio tab per station ("Recipes Standard", "Recipes Furnace",
		// "Recipes Cauldron", "Recipes Anvil", "Recipes Coloring") and the list of the chosen station's recipes.
		static void RecipeBook (Inventory inventory, GameObject ui, RecipeManager [] books)
		{
			inventory.recipeBookGo = Obj ("Recipe Book Window", ui, false);
			GameObject tabs = Obj ("Recipe Book Tabs", inventory.recipeBookGo);
			UICheckbox [] boxes = new UICheckbox [books.Length];
			for (int i = 0; i < books.Length; i++) {
				string type = ((RecipeBookManager.RecipeBookType) i).ToString ();
				GameObject tab = Obj ("Recipes " + type, tabs);
				tab.AddComponent<BoxCollider> ();
				boxes [i] = tab.AddComponent<UICheckbox> ();
				boxes [i].radioButtonRoot = tabs.transform;
				boxes [i].startsChecked = false;
				UIRadioEvent radio = tab.AddComponent<UIRadioEvent> ();
				radio.eventReceiver = inventory.gameObject;
				radio.functionName = "ShowRecipeBook" + type;
			}
			inventory.recipeBookStandard = boxes [0];
			inventory.recipeBookFurnace = boxes [1];
			inventory.recipeBookCauldron = boxes [2];
			inventory.recipeBookAnvil = boxes [3];
			inventory.recipeBookColoring = boxes [4];

			RecipeBookManager manager = Obj ("Recipe List", inventory.recipeBookGo).AddComponent<RecipeBookManager> ();
			manager.books = books;
			manager.table = manager.gameObject.AddComponent<UITable> ();
			manager.recipePrefab = Engine.Prefab ("Recipe");
			DisplayRecipe display = manager.recipePrefab.AddComponent<DisplayRecipe> ();
			display.ingredients = new UISprite [9];
			for (int i = 0; i < 9; i++) display.ingredients [i] = Obj ("Cell " + (i + 1), manager.recipePrefab).AddComponent<UISprite> ();
			display.result = Obj ("Result", manager.recipePrefab).AddComponent<UISprite> ();
			display.nameLabel = Label ("Recipe", manager.recipePrefab);
			display.countLabel = Label ("Recipe Count", manager.recipePrefab);
			display.lockedIcon = Obj ("Locked", manager.recipePrefab, false);
			inventory.recipeBookManager = manager;
		}

		// The shared message window: its text, its Ok, Accept and Cancel buttons ("Message Ok"...) and the item it shows.
		static void Messages (Inventory inventory)
		{
			MessageWindowModifier window = inventory.messageWindow;
			window.messageLabel = Label ("Message", window.gameObject);
			window.ok = MessageButton (window, "Message Ok", "OnOk");
			window.accept = MessageButton (window, "Message Accept", "OnAccept");
			window.cancel = MessageButton (window, "Message Cancel", "OnCancel");
			window.itemDisplay.root = Obj ("Message Item", window.gameObject, false);
			window.itemDisplay.icon = window.itemDisplay.root.AddComponent<UISprite> ();
		}

		static MessageWindowModifier.Button MessageButton (MessageWindowModifier window, string name, string function)
		{
			GameObject go = Button (name, window.gameObject, window.gameObject, function);
			go.SetActive (false);
			return new MessageWindowModifier.Button { root = go, label = Label (name, go) };
		}

		// The purchases for diamonds: the confirm window ("Purchase"), the NPC store's offers ("Offer <item>",
		// opened by a quest's store option), a bag row ("Unlock Row" in the bag) and the skill reset ("Reset
		// Skills" in the skills window).
		static void Purchases (Inventory inventory, GameObject ui)
		{
			VerifyPurchase verify = inventory.verifyPurchaseWindow;
			verify.settings = inventory;
			verify.offerIcon = Obj ("Offer Icon", verify.gameObject).AddComponent<UISprite> ();
			verify.offerName = Label ("Offer Name", verify.gameObject);
			verify.offerDesc = Label ("Offer Description", verify.gameObject);
			verify.askIcon = Obj ("Ask Icon", verify.gameObject).AddComponent<UISprite> ();
			verify.askCost = Label ("Ask Cost", verify.gameObject);
			verify.purchaseButton = Button ("Purchase", verify.gameObject, verify.gameObject, "Purchase");

			inventory.storeNPC = Obj ("NPC Store Window", ui, false);
			offers = new List<Blocksters.DataServer.StoreInventory.Item> ();
			Offer (inventory, "Iron Pickaxe", 1, "Diamond", 5);
			Offer (inventory, "Bread", 4, "Wheat", 3);

			GameObject rowGo = Button ("Unlock Row", inventory.invInventory, null, "CheckPurchase");
			StorageRowPurchase row = rowGo.AddComponent<StorageRowPurchase> ();
			row.rows = inventory.playerLockedRows;
			row.unlockCount = 5;
			row.number = Price (rowGo, 10);
			row.price = Label ("Unlock Row Price", rowGo);
			row.askName = "Diamond";

			// In the skills window ("Skill Points", filled by Start/Survival.cs).
			GameObject resetGo = Obj ("Reset Skills", inventory.statsGameObject);
			resetGo.AddComponent<UIButtonMessage> ().functionName = "RefreshAsk";
			resetGo.AddComponent<UIButtonMessage> ().functionName = "CheckPurchase";
			SkillResetPurchase reset = resetGo.AddComponent<SkillResetPurchase> ();
			reset.number = Price (resetGo, 0);
			reset.price = Label ("Reset Skills Price", resetGo);
			reset.askName = "Diamond";
		}

		// An A/B number with its default: testing is disabled, so the default is the price.
		static NumberExperiment Price (GameObject go, float value)
		{
			NumberExperiment number = go.AddComponent<NumberExperiment> ();
			number.element = "Price";
			number.defaultValue = value;
			return number;
		}

		// The NPC store window's offers, the very items its StoreItems show when it first opens: what each NPC's
		// store sells (NPCOffers), so that a quest's store option scales their asks before they show.
		internal static List<Blocksters.DataServer.StoreInventory.Item> offers;

		// An NPC store offer: the button opens the confirm window; its Purchase gives count of the item for the ask.
		static void Offer (Inventory inventory, string item, int count, string ask, int askCount)
		{
			GameObject go = Button ("Offer " + item, inventory.storeNPC, null, "VerifyPurchase");
			StoreItem offer = go.AddComponent<StoreItem> ();
			offer._offerItem = new InvDatabase.GameItem { name = item, count = count };
			offer._askItem = new InvDatabase.GameItem { name = ask, count = askCount };
			offers.Add (new Blocksters.DataServer.StoreInventory.Item { offer = offer._offerItem, ask = offer._askItem });
			DisplayCount display = Obj ("Owned", go).AddComponent<DisplayCount> ();
			display.itemName = item;
			display.data = -1;
			display.label = Label ("Owned " + item, display.gameObject);
			display.inventory = GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector> ();
			Set (offer, "display", display);
			Set (offer, "offerIcon", Obj ("Offer Icon", go).AddComponent<UISprite> ());
			Set (offer, "offerLabel", Label ("Offer " + item + " Count", go));
			Set (offer, "askIcon", Obj ("Ask Icon", go).AddComponent<UISprite> ());
			Set (offer, "askLabel", Label ("Offer " + item + " Price", go));
		}

		// A script's private serialized field, as the scene file sets it.
		static void Set (object target, string field, object value)
		{
			target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (target, value);
		}

		// Coupons: the settings page's "Redeem Coupon" button opens the name window for a code; typed into
		// "Name Input", "Name Ok" redeems it at the coupon server, "Name Cancel" closes the window.
		static void Coupons (Inventory inventory)
		{
			Button ("Redeem Coupon", inventory.settingsCamera.gameObject, inventory.gameObject, "ShowRedeemCoupon");
			inventory.couponCode = inventory.petNameWindowLabel;
			inventory.couponMessage = Button ("Name Ok", inventory.petNameWindow, inventory.gameObject, "RedeemCoupon").GetComponent<UIButtonMessage> ();
			Button ("Name Cancel", inventory.petNameWindow, inventory.gameObject, "GameMode");
		}
	}

	// Names a widget made from a template after what its label shows, so that input lines can click it
	// ("Buy Stone", "Store Weapons"): a copy of a template is otherwise named "<template>(Clone)". Rows in a
	// run showing the same text are numbered: "Buy Dye", "Buy Dye 2", "Buy Dye 3".
	public class WidgetName : MonoBehaviour
	{
		public string prefix;
		public UILabel label;

		public void Set (string prefix, UILabel label)
		{
			this.prefix = prefix;
			this.label = label;
		}

		void Start ()
		{
			Transform parent = transform.parent;
			int n = 1, i = 0;
			while (parent.GetChild (i) != transform) i++;
			for (i--; i >= 0 && parent.GetChild (i).GetComponent<WidgetName> () is WidgetName before && before.label.text == label.text; i--) n++;
			name = prefix + label.text + (n > 1 ? " " + n : "");
		}
	}

	// An NPC's store, which NPCButton hands to QuestManager.store: it sells the NPC store window's offers.
	public class NPCOffers : NPCStore
	{
		void Awake () { SetItems (Scenes.offers, 1f); }
	}
}

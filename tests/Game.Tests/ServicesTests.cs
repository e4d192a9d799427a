// Part 010 hubs and services: the diamond store and the profiles menu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using com.quavarex.i18n;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in this collection run one at a time because the engine's static state is shared.
/// </summary>
[Collection ("Engine")]
public class ServicesTests : IDisposable
{
	/// <summary>
	/// Each test gets its own temporary data folder, deleted in Dispose.
	/// </summary>
	readonly string folder = Path.Combine (Path.GetTempPath (), "services-tests-" + Guid.NewGuid ().ToString ("N"));

	public ServicesTests ()
	{
		Engine.Reset ();
		Engine.DataFolder = folder;
		// The language is set to English so the English notification texts asserted below can
		// match. Dispose sets it back.
		T.currentLanguage = T.English;
		// Notifications are cleared so the Contains checks see only this test's messages.
		Notify.message.Clear ();
	}

	public void Dispose ()
	{
		Engine.Reset ();
		T.currentLanguage = T.English;
		Inventory.isPaused = false; // the message window pauses the game
		if (Directory.Exists (folder)) Directory.Delete (folder, true);
	}

	// Gives a script's unset inspector fields plain objects, as the scene wires them; components sit on
	// inactive objects, so they wake only when the game shows them.
	static T Wire<T> (T o)
	{
		// Both public fields and private fields marked SerializeField are wired, but only instance
		// fields.
		foreach (FieldInfo f in o.GetType ().GetFields (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Where (f => f.IsPublic || f.IsDefined (typeof (SerializeField)))) {
			Type t = f.FieldType;
			object v = f.GetValue (o);
			// A field that is already set is left alone, unless its type is [Serializable] and
			// declared in the game's assembly. Such a value is wired recursively, so its own null
			// fields get filled too.
			if (v != null) { if (t.IsDefined (typeof (SerializableAttribute), false) && t.Assembly == typeof (Inventory).Assembly) Wire (v); }
			else if (t == typeof (GameObject)) f.SetValue (o, new GameObject (f.Name));
			else if (typeof (Component).IsAssignableFrom (t) && !t.IsAbstract) { var go = new GameObject (f.Name); go.SetActive (false); f.SetValue (o, go.AddComponent (t)); }
		}
		return o;
	}

	// The in-game UI hub (Inventory, tagged "Settings") with its windows and the cursor it needs.
	static Inventory Settings ()
	{
		// The cursor is created first, before the Inventory component is added.
		new GameObject ("Cursor").AddComponent<UICustomCursor> ();
		Inventory inv = new GameObject ("Settings") { tag = "Settings" }.AddComponent<Inventory> ();
		var player = new GameObject ("Motor");
		// The motor object is inactive when its controller components are added.
		player.SetActive (false);
		player.AddComponent<AABBCharacterController> ();
		inv.motor = player.AddComponent<CharacterMotor> ();
		inv.flight = player.AddComponent<FlyController> ();
		Wire (inv);
		Wire (inv.messageWindow);
		// settings is assigned before Wire, so Wire does not replace it with a new Inventory.
		inv.verifyPurchaseWindow.settings = inv;
		Wire (inv.verifyPurchaseWindow);
		return inv;
	}

	[Fact]
	public void StorePurchaseSpendsDiamondsOrAsksForMore ()
	{
		Inventory inv = null;
		InventoryCollector player = null;
		StoreItem store = null;
		DisplayCount count = null;
		Engine.Build (() => {
			inv = Settings ();
			// An AudioSource tagged "PurchaseSounds" is provided for purchases to play through.
			new GameObject ("Sounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource> ();
			var go = new GameObject ("Player") { tag = "Inventory" };
			PlayerItemStorage bag = go.AddComponent<PlayerItemStorage> ();
			bag.storageName = "Inventory"; bag.size = 4;
			player = go.AddComponent<InventoryCollector> ();
			player.storage = new List<ItemStorage> { bag };
			store = new GameObject ("Offer").AddComponent<StoreItem> ();
			store.inventory = player; store.settings = inv;
			store._offerItem = new InvDatabase.GameItem { name = "Planks", count = 4 };
			store._askItem = new InvDatabase.GameItem { name = "Diamond", count = 10 };
			count = new GameObject ("Count").AddComponent<DisplayCount> ();
			count.inventory = player; count.itemName = "Planks";
			// The private "display" field is set by reflection to the count widget, after that
			// widget has been wired itself.
			typeof (StoreItem).GetField ("display", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (store, Wire (count));
			Wire (store);
		});
		Engine.RunFrames (5);
		// A purchase is two messages: VerifyPurchase sent to the store, then Purchase sent to the
		// confirm window.
		void Buy () { store.SendMessage ("VerifyPurchase"); inv.verifyPurchaseWindow.SendMessage ("Purchase"); }

		// There are no diamonds yet, so no Planks are given and "Not enough Diamonds" is shown.
		Buy ();
		Assert.Equal (0, player.Count ("Planks"));
		Assert.Contains ("Not enough Diamonds", Notify.message.Values.Select (m => m.text));

		// 15 diamonds minus the ask of 10 leaves 5, and the count label then shows the 4 Planks.
		DiamondManager.Award (15);
		Buy ();
		Assert.Equal (5, DiamondManager.amount);
		Assert.Equal ("4", count.label.text);
		Assert.Contains ("Purchase successful!", Notify.message.Values.Select (m => m.text));
	}

	[Fact]
	public void ProfileCreatedListedAndSelected ()
	{
		int plays = 0;
		// Loading the Play scene only increments plays, so each profile selection can be counted.
		Engine.Scenes ["Play"] = () => plays++;
		UICreateProfile create = null;
		UIProfileStorage list = null;
		// Menu is a local function that rebuilds the menu. The second call gives fresh create and
		// list objects.
		void Menu () => Engine.Build (() => {
			MenuActions menu = new GameObject ("Menu").AddComponent<MenuActions> ();
			create = new GameObject ("Create").AddComponent<UICreateProfile> ();
			create.menuActions = menu;
			Wire (create);
			GameObject slot = Engine.Prefab ("Slot");
			slot.AddComponent<UIAutoButtonKey> ();
			slot.AddComponent<ReferenceObject> ().reference = slot;
			ProfileDisplay display = slot.AddComponent<ProfileDisplay> ();
			display.label = slot.AddComponent<UILabel> ();
			GameObject go = new GameObject ("Profiles");
			go.SetActive (false);
			go.AddComponent<UITable> ();
			list = go.AddComponent<UIProfileStorage> ();
			list.template = list.newProfileTemplate = display;
			list.menuActions = menu;
			Wire (list);
		});
		Menu ();
		create.newProfileNameInput.text = "Hero";
		create.CreateProfile ();
		// A Health of 100 is saved for Hero. It is read back only if selecting Hero loads his
		// prefs again.
		CharPrefs.Current ().SetFloat ("Attribute Health", 100f);
		CharPrefs.Current ().Save ();
		// Creating a second profile named Hero is refused with the error text below.
		create.CreateProfile ();
		Assert.Equal ("Character: [FF0000]Hero[-], already exists!", create.errorLabel.text);
		create.newProfileNameInput.text = "Mage";
		create.CreateProfile ();
		// Creating Mage makes it the default character. The next frame then loads the Play scene
		// once.
		Assert.Equal ("Mage", PlayerPrefs.GetString ("DefaultCharacter"));
		Engine.Frame ();
		Assert.Equal (1, plays);

		Menu ();
		// Activating the list fills its slots: three here, after two profiles were created.
		list.gameObject.SetActive (true);
		Assert.Equal (3, list.slots.Count);
		// The slot is chosen by its label text. Single requires exactly one slot labelled "Hero".
		list.slots.Single (s => s.GetComponent<ProfileDisplay> ().label.text == "Hero").SendMessage ("OnCharacterClick");
		Assert.Equal ("Hero", PlayerPrefs.GetString ("DefaultCharacter"));
		// Selecting Hero loads his saved prefs, so Health reads 100.
		Assert.Equal (100f, CharPrefs.Current ().GetFloat ("Attribute Health", 0f));
		Engine.Frame ();
		Assert.Equal (2, plays);
	}
}

// Issue 24's part of the play scene: the notifications, the store book (the creative book of the
// inventory) with its rows and tabs.
using System;
using System.Collections.Generic;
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
		// the creative book, at CategoryItems' defaults; a spawner item once per mob (data = MOBTypes).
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
				if (item.spawner)
					foreach (MOBTypes mob in Enum.GetValues (typeof (MOBTypes))) list.Add (new StoreBook.CategoryItems (InvDatabase.CreateItem (item, (byte) mob, 1)));
				else
					list.Add (new StoreBook.CategoryItems (InvDatabase.CreateItem (item, 0, 1)));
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
	}

	// Names a widget made from a template after what its label shows, so that input lines can click it
	// ("Buy Stone", "Store Weapons"): a copy of a template is otherwise named "<template>(Clone)".
	public class WidgetName : MonoBehaviour
	{
		public string prefix;
		public UILabel label;

		public void Set (string prefix, UILabel label)
		{
			this.prefix = prefix;
			this.label = label;
		}

		void Start () { name = prefix + label.text; }
	}
}

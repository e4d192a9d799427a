// The scenes the engine loaded, built in code out of the game's own classes, and registered with the
// engine under the names the game loads them by ("Menu": Inventory's exit; "Play": MenuActions.playScene).
using System;
using System.Reflection;
using UnityEngine;

namespace Start
{
	public static partial class Scenes
	{
		public static void Register ()
		{
			Engine.Scenes ["Menu"] = Menu;
			Engine.Scenes ["Play"] = Play;
			Prefabs.Register ();
		}

		// The main menu: the character profiles, the worlds, a new world's name and the message dialog.
		public static void Menu ()
		{
			GameObject root = Obj ("UI Root");
			root.AddComponent<Camera> ();
			root.AddComponent<UICamera> ();
			WorldManager worlds = Obj ("Worlds Folder", root).AddComponent<WorldManager> ();
			MenuActions menu = Obj ("Menu", root).AddComponent<MenuActions> ();
			menu.worldManager = worlds;
			menu.confirm = Dialog (root);
			UIAutoButtonKey back = Obj ("Back", root).AddComponent<UIAutoButtonKey> ();

			// Profiles: one entry per character, and the "new" entry that shows the new profile form.
			GameObject newForm = Obj ("New Profile", root);
			newForm.AddComponent<TweenPosition> ();
			UICreateProfile create = newForm.AddComponent<UICreateProfile> ();
			create.newProfileNameInput = Input ("Profile Name", newForm);
			create.errorLabel = Label ("Profile Error", newForm);
			create.menuActions = menu;
			Button ("Create", newForm, newForm, "CreateProfile");
			GameObject list = Obj ("Profiles", root, false);
			list.AddComponent<UITable> ();
			list.AddComponent<UIButtonTween> ().tweenTarget = newForm;
			UIProfileStorage profiles = list.AddComponent<UIProfileStorage> ();
			profiles.template = Entry<ProfileDisplay> ("Profile", "OnCharacterClick", "OnDeleteClick");
			profiles.newProfileTemplate = Entry<ProfileDisplay> ("New", "OnCharacterClick", null);
			profiles.newProfileTemplate.label.text = "New";
			profiles.newProfileNameInput = create.newProfileNameInput;
			profiles.errorLabel = create.errorLabel;
			profiles.newProfile = newForm;
			profiles.menuActions = menu;
			profiles.defaultKey = back;

			// Worlds: one entry per saved world, most recent first, and the "new world" entry.
			GameObject newWorld = Obj ("New World Form", root);
			UniqueWorldName unique = newWorld.AddComponent<UniqueWorldName> ();
			unique.worldManager = worlds;
			unique.label = Input ("World Name", newWorld);
			newWorld.AddComponent<ModeDescription> ().lable = Label ("Mode Description", newWorld);
			LoadWorldButton load = Obj ("Create World", newWorld).AddComponent<LoadWorldButton> ();
			load.menu = menu;
			load.worldName = unique.label;
			GameObject wlist = Obj ("World List", root, false);
			wlist.AddComponent<UITable> ();
			UIWorldStorage worldList = wlist.AddComponent<UIWorldStorage> ();
			worldList.worldManager = worlds;
			worldList.menuActions = menu;
			worldList.template = Entry<WorldDisplay> ("World", "OnWorldClick", "OnWorldDeleteClick");
			worldList.template.typeSprite = Obj ("Type", worldList.template.gameObject).AddComponent<UISlicedSprite> ();
			worldList.template.backgroundSprite = Obj ("Background", worldList.template.gameObject).AddComponent<UISlicedSprite> ();
			worldList.newWorld = Entry<ReferenceObject> ("New World", null, null).transform;
			worldList.defaultKey = back;
			MenuParts (root, menu, worlds, newWorld, list, wlist);
			list.SetActive (true);
			wlist.SetActive (true);
		}

		// A list entry template: a label, a select button (UIAutoButtonKey, the one its ReferenceObject
		// points at) and a delete button, sending their messages to the entry's script.
		static T Entry<T> (string name, string select, string delete) where T : Component
		{
			GameObject go = Engine.Prefab (name);
			T entry = go.GetComponent<T> () ?? go.AddComponent<T> ();
			GameObject button = Button ("Select", go, go, select);
			button.AddComponent<UIAutoButtonKey> ();
			(go.GetComponent<ReferenceObject> () ?? go.AddComponent<ReferenceObject> ()).reference = button;
			if (delete != null) Button ("Delete", go, go, delete);
			FieldInfo label = typeof (T).GetField ("label");
			if (label != null) label.SetValue (entry, Label (name, go));
			return entry;
		}

		// The message dialog MenuActions shows: title, text, yes/no or ok.
		static UIConfirm Dialog (GameObject root)
		{
			GameObject go = Obj ("Dialog", root, false);
			UIConfirm confirm = go.AddComponent<UIConfirm> ();
			confirm.title = Label ("Dialog Title", go);
			confirm.label = Label ("Dialog Text", go);
			confirm.yesButton = Button ("Yes", go, go, "OnClickYes");
			confirm.noButton = Button ("No", go, go, "OnClickNo");
			confirm.okButton = Button ("Ok", go, go, "OnClickYes");
			return confirm;
		}

		// Building blocks

		internal static GameObject Obj (string name, GameObject parent = null, bool active = true, string tag = null)
		{
			GameObject go = new GameObject (name);
			if (parent != null) go.transform.SetParent (parent.transform, false);
			if (tag != null) go.tag = tag;
			go.SetActive (active);
			return go;
		}

		internal static UILabel Label (string name, GameObject parent, string text = "")
		{
			UILabel label = Obj (name, parent).AddComponent<UILabel> ();
			label.text = text;
			return label;
		}

		// An input field: its label holds what is typed.
		internal static UILabel Input (string name, GameObject parent)
		{
			GameObject go = Obj (name, parent);
			go.AddComponent<UIInput> ();
			return go.AddComponent<UILabel> ();
		}

		internal static GameObject Button (string name, GameObject parent, GameObject target, string function)
		{
			GameObject go = Obj (name, parent);
			UIButtonMessage message = go.AddComponent<UIButtonMessage> ();
			message.target = target;
			message.functionName = function;
			return go;
		}
	}

	// The new world form's button: opens the world named in the form (MenuActions.LoadWorld).
	public class LoadWorldButton : MonoBehaviour
	{
		public MenuActions menu;
		public UILabel worldName;

		void OnClick () { menu.LoadWorld (worldName.text); }
	}
}

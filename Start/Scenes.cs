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
			Add<Camera> (root);
			Add<UICamera> (root);
			WorldManager worlds = Add<WorldManager> (Obj ("Worlds Folder", root));
			MenuActions menu = Add<MenuActions> (Obj ("Menu", root));
			menu.worldManager = worlds;
			menu.confirm = Dialog (root);
			UIAutoButtonKey back = Add<UIAutoButtonKey> (Obj ("Back", root));

			// Profiles: one entry per character, and the "new" entry that shows the new profile form.
			GameObject newForm = Obj ("New Profile", root);
			Add<TweenPosition> (newForm);
			UICreateProfile create = Add<UICreateProfile> (newForm);
			create.newProfileNameInput = Input ("Profile Name", newForm);
			create.errorLabel = Label ("Profile Error", newForm);
			create.menuActions = menu;
			Button ("Create", newForm, newForm, "CreateProfile");
			GameObject list = Obj ("Profiles", root, false);
			Add<UITable> (list);
			Add<UIButtonTween> (list).tweenTarget = newForm;
			UIProfileStorage profiles = Add<UIProfileStorage> (list);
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
			UniqueWorldName unique = Add<UniqueWorldName> (newWorld);
			unique.worldManager = worlds;
			unique.label = Input ("World Name", newWorld);
			Add<ModeDescription> (newWorld).lable = Label ("Mode Description", newWorld);
			LoadWorldButton load = Add<LoadWorldButton> (Obj ("Create World", newWorld));
			load.menu = menu;
			load.worldName = unique.label;
			GameObject wlist = Obj ("World List", root, false);
			Add<UITable> (wlist);
			UIWorldStorage worldList = Add<UIWorldStorage> (wlist);
			worldList.worldManager = worlds;
			worldList.menuActions = menu;
			worldList.template = Entry<WorldDisplay> ("World", "OnWorldClick", "OnWorldDeleteClick");
			worldList.template.typeSprite = Add<UISlicedSprite> (Obj ("Type", worldList.template.gameObject));
			worldList.template.backgroundSprite = Add<UISlicedSprite> (Obj ("Background", worldList.template.gameObject));
			worldList.newWorld = Entry<ReferenceObject> ("New World", null, null).transform;
			worldList.defaultKey = back;
			list.SetActive (true);
			wlist.SetActive (true);
		}

		// A list entry template: a label, a select button (UIAutoButtonKey, the one its ReferenceObject
		// points at) and a delete button, sending their messages to the entry's script.
		static T Entry<T> (string name, string select, string delete) where T : Component
		{
			GameObject go = Engine.Prefab (name);
			T entry = go.GetComponent<T> () ?? Add<T> (go);
			GameObject button = Button ("Select", go, go, select);
			Add<UIAutoButtonKey> (button);
			(go.GetComponent<ReferenceObject> () ?? Add<ReferenceObject> (go)).reference = button;
			if (delete != null) Button ("Delete", go, go, delete);
			FieldInfo label = typeof (T).GetField ("label");
			if (label != null) label.SetValue (entry, Label (name, go));
			return entry;
		}

		// The message dialog MenuActions shows: title, text, yes/no or ok.
		static UIConfirm Dialog (GameObject root)
		{
			GameObject go = Obj ("Dialog", root, false);
			UIConfirm confirm = Add<UIConfirm> (go);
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

		// As the engine's serializer leaves a script: its serialized arrays, lists, strings and
		// [Serializable] class fields set to empty ones rather than null.
		internal static T Add<T> (GameObject go) where T : Component
		{
			T c = go.AddComponent<T> ();
			for (Type t = typeof (T); t != null && t.Assembly != typeof (Component).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Type ft = f.FieldType;
					if (f.GetValue (c) != null || f.IsInitOnly || f.IsDefined (typeof (NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined (typeof (SerializeField)))) continue;
					if (ft == typeof (string)) f.SetValue (c, "");
					else if (ft.IsArray) f.SetValue (c, Array.CreateInstance (ft.GetElementType (), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition () == typeof (System.Collections.Generic.List<>)) f.SetValue (c, Activator.CreateInstance (ft));
					else if (ft.IsClass && !ft.IsAbstract && ft.IsDefined (typeof (SerializableAttribute), false) && !typeof (Delegate).IsAssignableFrom (ft) && ft.GetConstructor (Type.EmptyTypes) != null) f.SetValue (c, Activator.CreateInstance (ft));
				}
			return c;
		}

		internal static UILabel Label (string name, GameObject parent, string text = "")
		{
			UILabel label = Add<UILabel> (Obj (name, parent));
			label.text = text;
			return label;
		}

		// An input field: its label holds what is typed.
		internal static UILabel Input (string name, GameObject parent)
		{
			GameObject go = Obj (name, parent);
			Add<UIInput> (go);
			return Add<UILabel> (go);
		}

		internal static GameObject Button (string name, GameObject parent, GameObject target, string function)
		{
			GameObject go = Obj (name, parent);
			UIButtonMessage message = Add<UIButtonMessage> (go);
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

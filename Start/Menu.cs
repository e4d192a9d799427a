// The menu's worlds, modes, language and cloud save: the new world form's mode buttons, the
// language object and its choice, and the Dropbox panel with its four lists.
using UnityEngine;

namespace Start
{
	public static partial class Scenes
	{
		static void MenuParts (GameObject root, MenuActions menu, WorldManager worlds, GameObject newWorld, GameObject profiles, GameObject worldList)
		{
			// Each mode button tells ModeDescription (the form) and the worlds (the new world's mode).
			foreach (string mode in new [] { "Story", "Survival", "Creative", "Hardcore" }) {
				UIButtonMessage toWorlds = Button (mode, newWorld, newWorld, mode).AddComponent<UIButtonMessage> ();
				toWorlds.target = worlds.gameObject;
				toWorlds.functionName = mode;
			}

			// The language: English or Deutsch, kept in PlayerPrefs "Language".
			GameObject language = Language (root);
			GameObject choice = Obj ("Languages", root);
			foreach (string code in new [] { "en", "de" }) {
				UICheckbox option = Obj (code, choice).AddComponent<UICheckbox> ();
				option.radioButtonRoot = choice.transform;
				option.startsChecked = false;
				Label (code == "en" ? "English" : "Deutsch", option.gameObject, code == "en" ? "English" : "Deutsch");
			}
			RadiosPreference radios = choice.AddComponent<RadiosPreference> ();
			radios.list = choice.AddComponent<UIRadios> ();
			radios.eventReceiver = language;
			radios.functionName = "SetLanguage";
			radios.Key = "Language";
			radios.DefaultValue = "N";

			// The cloud save page opens in place of the two lists; closing it shows them again, read anew.
			GameObject cloud = Cloud (root, menu);
			GameObject open = Obj ("Cloud Save", root), close = Obj ("Close", cloud);
			foreach (GameObject page in new [] { cloud, profiles, worldList }) {
				Activate (open, page, page == cloud);
				Activate (close, page, page != cloud);
			}
		}

		static void Activate (GameObject button, GameObject target, bool state)
		{
			UIButtonActivate activate = button.AddComponent<UIButtonActivate> ();
			activate.target = target;
			activate.state = state;
		}

		// LangLoader and LangSwitcher on one object: the saved language when the scene starts.
		internal static GameObject Language (GameObject parent)
		{
			GameObject go = Obj ("Language", parent);
			LangLoader loader = go.AddComponent<LangLoader> ();
			loader.Key = "Language";
			loader.DefaultValue = "N";
			loader.functionName = "SetLanguage";
			go.AddComponent<LangSwitcher> ();
			return go;
		}

		// Cloud save: signing in to Dropbox (authorize, paste the code, sign in, log out), then the local
		// characters and worlds to upload and the uploaded ones to download, a row each.
		static GameObject Cloud (GameObject root, MenuActions menu)
		{
			GameObject go = Obj ("Dropbox", root, false);
			DropboxLogin login = go.AddComponent<DropboxLogin> ();
			login.menuActions = menu;
			login.loginLabel = Label ("Login Status", go);
			login.nameLabel = Label ("Account Name", go);
			login.spaceLabel = Label ("Space", go);
			login.loginPanel = Obj ("Sign In", go, false);
			Button ("Authorize", login.loginPanel, go, "Authorize");
			login.inputLabel = Input ("Code", login.loginPanel);
			Button ("Paste", login.loginPanel, go, "PastCode");
			Button ("Enter Code", login.loginPanel, go, "SetAuthorizationCode");
			login.dropBoxPanel = Obj ("Cloud Files", go, false);
			Button ("Log Out", login.dropBoxPanel, go, "LogOut");

			CloudList<ListMyChars> ("My Characters", "Upload", login, menu);
			CloudList<ListMyWorlds> ("My Worlds", "Upload", login, menu);
			CloudList<ListAvailableChars> ("Cloud Characters", "Download", login, menu);
			CloudList<ListAvailableWorlds> ("Cloud Worlds", "Download", login, menu);
			return go;
		}

		// A list of the cloud panel, a row per name: the row's button (named after what it does) sends the
		// list "OnClickItem" with itself, and its label holds the name.
		static void CloudList<T> (string name, string action, DropboxLogin login, MenuActions menu) where T : Component
		{
			GameObject go = Obj (name, login.dropBoxPanel);
			UITable table = go.AddComponent<UITable> ();
			T list = go.AddComponent<T> ();
			GameObject row = Engine.Prefab ("Row");
			Label ("Name", Button (action, row, go, "OnClickItem"));
			foreach (var (field, value) in new (string, object) [] { ("menuActions", menu), ("dropboxLogin", login), ("template", row), ("table", table) })
				typeof (T).GetField (field)?.SetValue (list, value);
		}
	}
}

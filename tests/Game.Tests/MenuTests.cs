// The menu from the start: world first then character, world modes, an empty world name, list entries reached
// by their label, the language, and cloud save through the Dropbox stand-in.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Blocksters.Terrain.chunk;
using com.quavarex.i18n;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class MenuTests : AtTheMenu
{
	/// <summary>
	/// The language lives in the static T.currentLanguage, so it is set back to English for the
	/// next test.
	/// </summary>
	public override void Dispose () { base.Dispose (); T.currentLanguage = T.English; }

	static void Run (params string [] lines) { foreach (string line in lines) Start.Commands.Run (line); }

	static string Text (string label) => GameObject.Find (label).GetComponent<UILabel> ().text;

	string World (string name) => Path.Combine (folder, "persistent", "worlds", name);

	// Runs frames in real time until the condition holds (network replies), at most 10 s.
	static void Until (Func<bool> done)
	{
		// 100 waits of 0.1 s give the 10 s limit; the assert after the loop fails the test if the
		// condition still does not hold.
		for (int i = 0; i < 100 && !done (); i++) Run ("wait 0.1");
		Assert.True (done ());
	}

	[Fact]
	public void TheWorldChosenFirstIsPlayedByTheCharacterInItsMode ()
	{
		Run ("type \"World Name\" Alpha", "click Creative", "click \"Create World\"");
		Run ("type \"World Name\" Beta", "click Hardcore", "click \"Create World\"");
		// Creating worlds alone must not enter play; the player appears only once a character is
		// created.
		Assert.Null (GameObject.FindWithTag ("Player"));
		Run ("type \"Profile Name\" Ann", "click Create", "frames 60");
		Assert.Equal (WorldMode.Hardcore, TerrainLoader.Mode);
		Run ("button Settings", "click \"Main Menu\"", "frames 300");
		Assert.True (File.Exists (Path.Combine (World ("Beta"), "last.pos")));
		WorldDisplay [] list = UnityEngine.Object.FindObjectsOfType<WorldDisplay> ();
		// Worlds are expected newest first, each with the sprite for its mode.
		Assert.Equal (new [] { "Beta SkullDie", "Alpha Creative" }, list.Select (w => w.label.text + " " + w.typeSprite.spriteName));

		// The second world of the list, by its label; then the second again, with the first character.
		Run ("click \"Alpha/Select\"", "type \"Profile Name\" Bo", "click Create", "frames 60");
		Assert.Equal (WorldMode.Creative, TerrainLoader.Mode);
		Run ("button Settings", "click \"Main Menu\"", "frames 300", "click \"Beta/Select\"", "click \"Ann/Select\"", "frames 60");
		Assert.Equal ("Beta", WorldManager.loadedWorldName);
		Assert.Equal ("Ann", PlayerPrefs.GetString ("DefaultCharacter"));
	}

	[Fact]
	public void AnEmptyWorldNameIsRefused ()
	{
		Run ("type \"World Name\"", "click \"Create World\"");
		Assert.Equal ("Please enter world name", Text ("Dialog Text"));
		Assert.Null (TerrainLoader.GlobalPersistence);
		Assert.Empty (Directory.GetFileSystemEntries (Path.Combine (folder, "persistent", "worlds")));
	}

	[Fact]
	public void ADeletedWorldIsNoLongerPlayed ()
	{
		Run ("type \"World Name\" Alpha", "click \"Create World\"", "type \"Profile Name\" Ann", "click Create", "frames 60", "button Settings", "click \"Main Menu\"", "frames 300");
		Run ("click \"Alpha/Delete\"", "click Yes", "click \"Ann/Select\"", "frames 60", "button Settings", "click \"Main Menu\"", "frames 300");
		Assert.False (Directory.Exists (World ("Alpha")));
	}

	[Fact]
	public void GermanShowsOnTheScreensAfterTheSwitch ()
	{
		Run ("frames 70", "click de", "click Creative");
		Assert.StartsWith ("[00FF00]Freies Spiel.", Text ("Mode Description"));
		// The language is set back to English in memory before the reloaded menu renders. German
		// text afterwards therefore shows the choice was restored from state that survives the
		// reload.
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu");
		T.currentLanguage = T.English;
		Run ("frames 2");
		Assert.StartsWith ("[00FF00]Leicht.", Text ("Mode Description"));
	}

	[Fact]
	public void CharacterAndWorldGoToTheCloudAndComeBackIntoAFreshDataFolder ()
	{
		DropboxServer.Server server = new DropboxServer.Server (Path.Combine (folder, "server"));
		server.Start ();
		DropboxKit.DropboxAPI.server = server.Url;
		try {
			Run ("type \"World Name\" Alpha", "click Survival", "click \"Create World\"", "type \"Profile Name\" Ann", "click Create", "frames 60", "button Settings", "click \"Main Menu\"", "frames 300");
			string seed = File.ReadAllText (Path.Combine (World ("Alpha"), "seed"));
			// The server's rejection of a wrong code shows only in console output. Console is
			// redirected to a buffer while waiting for it and restored in finally.
			Run ("click \"Cloud Save\"", "type Code wrong");
			StringWriter log = new StringWriter ();
			TextWriter console = Console.Out;
			Console.SetOut (log);
			try { Run ("click \"Enter Code\""); Until (() => log.ToString ().Contains ("invalid_grant")); }
			finally { Console.SetOut (console); }
			SignIn ();
			Run ("click \"Ann/Upload\"");
			Until (() => Text ("Dialog Text") == "Successfully uploaded character Ann");
			Run ("click \"Alpha/Upload\"");
			Until (() => Text ("Dialog Text") == "Successfully uploaded world Alpha");

			Menu ();
			Run ("click \"Cloud Save\"");
			SignIn ();
			// Waits until both uploaded names appear as labels under a Download parent, meaning
			// the listing from the server has arrived.
			Until (() => UnityEngine.Object.FindObjectsOfType<UILabel> ().Count (l => (l.text == "Alpha" || l.text == "Ann") && l.transform.parent.name == "Download") == 2);
			Run ("click \"Ann/Download\"", "click \"Alpha/Download\"");
			Until (() => File.Exists (Path.Combine (World ("Alpha"), "seed")) && File.Exists (CharPrefs.GetPath ("Ann")));
			Run ("click Close", "click \"Alpha/Select\"", "click \"Ann/Select\"", "frames 60");
			// The seed read before the upload must match the reloaded world, showing the
			// downloaded files are the uploaded ones.
			Assert.Equal (seed, MasterDatabase.instance.terrain.Seed);
			Assert.Equal (WorldMode.Survival, TerrainLoader.Mode);
		} finally {
			server.Stop ();
		}
	}

	// Authorize opens the sign-in page; its code goes to the clipboard, is pasted and entered.
	static void SignIn ()
	{
		Run ("click Authorize");
		// Fetches the sign-in page from the last URL the game opened; the word characters inside
		// its first code element become the authorization code.
		string page = new HttpClient ().GetStringAsync (Application.openedURLs.Last ()).Result;
		Run ("copy " + Regex.Match (page, "<code[^>]*>(\\w+)</code>").Groups [1].Value, "click Paste", "click \"Enter Code\"");
		// Sign-in is done once the account label greets the account name returned by the server.
		Until (() => Text ("Account Name") == "Hello, Local Player");
	}
}

// The remaining jobs of part 010 (day and night, settings, saving, cloud save, screenshots, themes,
// notifications), each through the game's own classes wired as their scene wires them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using DropboxKit;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class GameJobsTests : IDisposable
{
	readonly string folder = Path.Combine (Path.GetTempPath (), "game-jobs-" + Guid.NewGuid ().ToString ("N"));

	public GameJobsTests ()
	{
		Engine.Reset ();
		Engine.DataFolder = folder;
	}

	public void Dispose ()
	{
		Engine.Reset ();
		if (Directory.Exists (folder)) Directory.Delete (folder, true);
	}

	// Takes what a widget or scene object sends it.
	public class Receiver : MonoBehaviour
	{
		public List<object> got = new List<object> ();
		void Got (object value) { got.Add (value); }
		void ShowPicture () { got.Add ("picture"); }
	}

	static GameObject Go (string name = "go") { return new GameObject (name); }
	static UILabel Label () { return Go ("label").AddComponent<UILabel> (); }

	static void Until (Func<bool> done)
	{
		for (int i = 0; !done () && i < 2500; i++) {
			Engine.Frame ();
			System.Threading.Thread.Sleep (2);
		}
		Assert.True (done ());
	}

	// The play scene's world part: terrain and hub, the player, and the sky's day manager.
	class Play { public TerrainLoader terrain; public GameObject player; public DayTimeManager day; }

	static Play BuildPlay (Action<Play> more = null)
	{
		var p = new Play ();
		Engine.Build (() => {
			p.player = new GameObject ("Player") { tag = "Player" };
			p.player.transform.position = new Vector3 (0.5f, 2, 0.5f);
			var structures = Go ("Terrain").AddComponent<StructureLoader> ();
			p.terrain = structures.gameObject.AddComponent<TerrainLoader> ();
			p.terrain.structureLoader = structures;
			p.terrain.player = p.player.transform;
			p.terrain.chunkPrefab = Engine.Prefab ("Chunk").AddComponent<ChunkLoader> ();
			p.terrain.horDistance = p.terrain.verDistance = 16;
			Go ("MasterDatabase").AddComponent<MasterDatabase> ().terrain = p.terrain;
			// The weather and its motor are only asked for humidity and whether the player is in space.
			var body = Go ("Body");
			body.SetActive (false);
			body.AddComponent<AABBCharacterController> ();
			var weather = body.AddComponent<WeatherController> ();
			weather.motor = body.AddComponent<CharacterMotor> ();
			p.day = Go ("Sky").AddComponent<DayTimeManager> ();
			p.day.player = p.player.transform;
			p.day.worldLoader = p.terrain;
			p.day.weather = weather;
			p.day.sphereSky = p.day.transform;
			p.day.directionalLight = true;
			p.day.sunLight = Go ("Sun").AddComponent<Light> ();
			p.day.moonLight = Go ("Moon").AddComponent<Light> ();
			p.day.spaceLight = Go ("Space").AddComponent<Light> ();
			p.day.nightEffect = Go ("Night");
			if (more != null) more (p);
		});
		return p;
	}

	[Fact]
	public void DayAdvancesAndTurnsToNight ()
	{
		var flat = new MemoryWorldPersistence ("flat");
		flat.Save ("version", "2");
		TerrainLoader.GlobalPersistence = flat;
		Play p = BuildPlay ();
		p.day.dayCycleInMinutes = 0.01f; // a day in 36 frames, from 6 in the morning
		Engine.Frame ();
		Assert.True (p.day.sunLight.enabled);
		Assert.False (p.day.nightEffect.activeSelf);

		Engine.RunFrames (25);
		Assert.InRange (p.day.timeInHours, 22f, 23f);
		Assert.False (p.day.sunLight.enabled);
		Assert.True (p.day.moonLight.enabled);
		Assert.True (p.day.nightEffect.activeSelf);

		Engine.RunFrames (12);
		Assert.Equal (1, p.day.daysPassed);
		Assert.True (p.day.sunLight.enabled);
		Assert.False (p.day.nightEffect.activeSelf);
	}

	[Fact]
	public void SettingChangedThroughItsWidgetIsSavedAndReadBack ()
	{
		BoolPreference invert = null;
		IntPreference distance = null;
		UICheckbox autoJump = null;
		Receiver receiver = null;
		Action build = () => Engine.Build (() => {
			receiver = Go ("Settings").AddComponent<Receiver> ();
			invert = Go ("Invert").AddComponent<BoolPreference> ();
			invert.checkbox = invert.gameObject.AddComponent<UICheckbox> ();
			invert.Key = "Invert Y";
			invert.eventReceiver = receiver.gameObject;
			invert.functionName = "Got";
			distance = Go ("Distance").AddComponent<IntPreference> ();
			distance.slider = distance.gameObject.AddComponent<UISlider> ();
			distance.Key = "Distance";
			distance.min = 20;
			distance.max = 100;
			distance.step = 20;
			distance.DefaultValue = 60;
			distance.eventReceiver = receiver.gameObject;
			distance.functionName = "Got";
			autoJump = Go ("AutoJump").AddComponent<UICheckbox> ();
			autoJump.gameObject.AddComponent<UICheckboxSave> ().key = "AutoJump";
		});
		build ();
		Engine.RunFrames (70); // the preferences load after a second
		Assert.Equal (60, distance.Get ());
		receiver.got.Clear ();
		UICamera.Click (invert.checkbox.gameObject, -101, Vector2.zero);
		distance.slider.sliderValue = 1f;
		UICamera.Click (autoJump.gameObject, -101, Vector2.zero);
		Assert.Equal (new object [] { true, 100 }, receiver.got);

		Engine.Reset ();
		build ();
		Engine.RunFrames (70);
		Assert.True (invert.Get ());
		Assert.Equal (100, distance.Get ());
		Assert.True (autoJump.isChecked);
		Assert.Equal (new object [] { true, 100 }, receiver.got.Distinct ());
	}

	// Enters the play scene with the character and world the menu chose.
	static Play Session ()
	{
		Engine.Reset ();
		CharPrefs.Load ("Hero");
		TerrainLoader.GlobalPersistence = Go ("Menu").AddComponent<WorldManager> ().Load ("Home");
		return BuildPlay (p => {
			var stats = p.player.AddComponent<StatsCollector> ();
			stats.attributes = p.player.AddComponent<CharacterAttributeList> ();
			p.player.AddComponent<Experience> ().stats = stats;
			p.player.AddComponent<TouchControl> ();
			p.player.AddComponent<DistanceCounter> ();
			var spawner = p.player.AddComponent<TerrainAwareSpawner> ();
			spawner.terrain = p.terrain;
			var save = p.player.AddComponent<PlayerStateSave> ();
			save.player = p.player.transform;
			save.terrain = p.terrain;
			save.stats = stats;
			save.time = p.day;
			save.playerSpawner = spawner;
		});
	}

	[Fact]
	public void WorldAndCharacterSavedAndLoaded ()
	{
		Play p = Session ();
		Engine.RunFrames (3);
		var at = new Vector3 (5.5f, 3, 7.5f);
		p.player.transform.position = at;
		p.terrain.world [Vector3i.Floor (at)] = new Block (BlockTypes.Stone);
		p.player.GetComponent<Experience> ().curExp = 7;
		p.player.GetComponent<DistanceCounter> ().distanceTravelled = 42;
		p.player.GetComponent<PlayerStateSave> ().SaveCharacterData ();
		float time = p.day.time;

		p = Session ();
		Engine.RunFrames (3);
		Assert.Equal (at, p.player.transform.position);
		Assert.Equal (BlockTypes.Stone.id, p.terrain.world [Vector3i.Floor (at)].id);
		Assert.Equal (7, p.player.GetComponent<Experience> ().curExp);
		Assert.Equal (42, p.player.GetComponent<DistanceCounter> ().distanceTravelled);
		Assert.Equal (time, p.day.dayStart);
	}

	class Menu { public MenuActions actions; public DropboxLogin login; public ListMyWorlds mine; public ListAvailableWorlds remote; }

	// The cloud save panel of the main menu, signed in through its login panel.
	static Menu SignedInMenu ()
	{
		var m = new Menu ();
		Engine.Build (() => {
			var confirm = Go ("Confirm").AddComponent<UIConfirm> ();
			confirm.title = Label ();
			confirm.label = Label ();
			confirm.yesButton = Go ();
			confirm.noButton = Go ();
			confirm.okButton = Go ();
			m.actions = Go ("Menu").AddComponent<MenuActions> ();
			m.actions.confirm = confirm;
			m.login = Go ("Dropbox").AddComponent<DropboxLogin> ();
			m.login.menuActions = m.actions;
			m.login.loginLabel = Label ();
			m.login.nameLabel = Label ();
			m.login.spaceLabel = Label ();
			m.login.inputLabel = Label ();
			m.login.loginPanel = Go ();
			m.login.dropBoxPanel = Go ();
			var row = Engine.Prefab ("Row");
			row.AddComponent<UILabel> ();
			m.mine = Go ("MyWorlds").AddComponent<ListMyWorlds> ();
			m.mine.menuActions = m.actions;
			m.mine.template = row;
			m.mine.table = m.mine.gameObject.AddComponent<UITable> ();
			m.remote = Go ("CloudWorlds").AddComponent<ListAvailableWorlds> ();
			m.remote.menuActions = m.actions;
			m.remote.dropboxLogin = m.login;
			m.remote.template = row;
			m.remote.table = m.remote.gameObject.AddComponent<UITable> ();
		});
		m.login.Authorize ();
		string page = new HttpClient ().GetStringAsync (Application.openedURLs.Last ()).Result;
		m.login.inputLabel.text = Regex.Match (page, "<code[^>]*>(\\w+)</code>").Groups [1].Value;
		m.login.SetAuthorizationCode ();
		Until (() => m.login.nameLabel.text.StartsWith ("Hello"));
		return m;
	}

	[Fact]
	public void WorldUploadedListedDownloadedIntoAFreshFolderAndLoaded ()
	{
		var server = new DropboxServer.Server (Path.Combine (folder, "server"));
		server.Start ();
		try {
			DropboxAPI.server = server.Url;
			DropboxAPI.appKey = "test-app";
			Go ().AddComponent<WorldManager> ().Load ("Island").Save ("time.dat", 0.75f);
			Menu m = SignedInMenu ();
			m.mine.OnClickItem (m.mine.transform.GetChild (0).gameObject);
			Until (() => m.actions.confirm.label.text == "Successfully uploaded world Island");

			Engine.Reset ();
			Engine.DataFolder = Path.Combine (folder, "other");
			m = SignedInMenu ();
			Until (() => m.remote.transform.childCount == 1);
			Assert.Equal ("Island", m.remote.GetComponentInChildren<UILabel> ().text);
			m.remote.OnClickItem (m.remote.transform.GetChild (0).gameObject);
			Until (() => m.actions.confirm.label.text == "Sucessfully downloaded world Island");
			Assert.Equal (0.75f, Go ().AddComponent<WorldManager> ().Load ("Island").LoadFloat ("time.dat"));
		} finally {
			server.Stop ();
		}
	}

	[Fact]
	public void ScreenshotFileWritten ()
	{
		HiResScreenShots shots = null;
		PictureWindow window = null;
		Receiver settings = null;
		Engine.Build (() => {
			shots = Go ("Shots").AddComponent<HiResScreenShots> ();
			shots.mainCamera = Go ("Camera");
			shots.mainCamera.AddComponent<Camera> ();
			shots.takePictureSoundSourse = Go ("Shutter");
			shots.takePictureSoundSourse.AddComponent<AudioSource> ();
			window = shots.pictureWindow = Go ("Picture").AddComponent<PictureWindow> ();
			window.uiTexture = window.gameObject.AddComponent<UITexture> ();
			window.link = window.gameObject.AddComponent<UIButtonLink> ();
			settings = new GameObject ("Settings") { tag = "Settings" }.AddComponent<Receiver> ();
		});
		shots.MakeScreenshot ();
		Engine.Frame ();
		string file = Directory.GetFiles (Application.persistentDataPath, "B_S_1024x576_*.png", SearchOption.AllDirectories).Single ();
		var image = new Texture2D (1, 1);
		Assert.True (image.LoadImage (File.ReadAllBytes (file)));
		Assert.Equal (576, image.height);
		Assert.Equal ("file://" + file, window.link.url);
		Assert.Equal (new object [] { "picture" }, settings.got);
	}

	[Fact]
	public void ThemeFolderListedAndChosen ()
	{
		string home = Environment.GetEnvironmentVariable ("HOME");
		Environment.SetEnvironmentVariable ("HOME", folder);
		try {
			string documents = Directory.CreateDirectory (Path.Combine (folder, "Documents")).FullName;
			var material = new Material ((Shader) null);
			material.mainTexture = new Texture2D (2, 2); // the built-in art
			TextureManager packs = null;
			Engine.Build (() => {
				var theme = Go ("ThemeManager").AddComponent<ThemeManagerRW> ();
				theme.filename = "terrain.png";
				theme.materials = new List<ThemeManagerRW.TextureMaterial> { new ThemeManagerRW.TextureMaterial ("_MainTex", material) };
				packs = Go ("Packs").AddComponent<TextureManager> ();
				packs.panel = Go ("Panel");
				packs.parent = packs.transform;
				packs.prefab = Engine.Prefab ("Pack");
				packs.prefab.AddComponent<UILabel> ();
				packs.prefab.AddComponent<UICheckbox> ().startsChecked = false;
				packs.prefab.AddComponent<UIRadioEvent> ();
			});
			packs.Init (); // makes the themes folder with its Default pack
			Engine.Frame ();
			string themes = Path.Combine (Directory.GetDirectories (documents).Single (), "Themes");
			Directory.CreateDirectory (Path.Combine (themes, "Stone"));
			File.WriteAllBytes (Path.Combine (themes, "Stone", "terrain.png"), new Texture2D (4, 2).EncodeToPNG ());
			packs.Init ();
			Engine.RunFrames (2);
			UILabel [] rows = packs.GetComponentsInChildren<UILabel> ();
			Assert.Equal (new [] { "Default", "Stone" }, rows.Select (l => l.text).OrderBy (n => n));

			UICamera.Click (rows.First (l => l.text == "Stone").gameObject, -101, Vector2.zero);
			Until (() => PlayerPrefs.GetString ("Theme") == "Stone" && material.mainTexture.width == 4);
		} finally {
			Environment.SetEnvironmentVariable ("HOME", home);
		}
	}

	[Fact]
	public void NotificationsQueuedAndShownInTurn ()
	{
		Notify notify = null;
		Engine.Build (() => {
			notify = Go ("Notify").AddComponent<Notify> ();
			notify.lable = notify.gameObject.AddComponent<UILabel> ();
			notify.colorTween = notify.gameObject.AddComponent<TweenColor> ();
			notify.positionTween = notify.gameObject.AddComponent<TweenPosition> ();
			notify.controller = notify.gameObject.AddComponent<UIButtonTween> ();
		});
		Notify.message.Clear ();
		Notify.Notification ("Saving...", Color.green, 1);
		Notify.Notification ("Low battery power", Color.red, 1);
		Engine.RunFrames (10);
		Assert.Equal ("Saving...", notify.lable.text);
		Assert.True (notify.positionTween.direction);
		Engine.RunFrames (150);
		Assert.False (notify.positionTween.direction);
		Assert.Equal ("Saving...", notify.lable.text);
		Engine.RunFrames (90);
		Assert.Equal ("Low battery power", notify.lable.text);
	}
}

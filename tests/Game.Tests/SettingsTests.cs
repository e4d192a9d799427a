// The settings page, screenshots, themes, and the day, weather and music from the start, then the rules they
// rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in this collection run one at a time because HOME, the console and the engine are shared.
/// </summary>
[Collection ("Engine")]
public class SettingsTests : AtTheMenu
{
	/// <summary>
	/// The caller's HOME is kept so Dispose can restore it.
	/// </summary>
	readonly string home = Environment.GetEnvironmentVariable ("HOME");
	/// <summary>
	/// Everything the game prints is collected here across all Run calls in a test, so Hear and the
	/// log checks see output since the test began.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// Home runs before the AtTheMenu constructor. HOME and the theme are therefore set before the
	/// menu loads on that folder.
	/// </summary>
	public SettingsTests () : base (Home ()) { }

	// A fresh data folder that is also the home folder, holding the Documents the themes live under.
	static string Home ()
	{
		// The static theme is cleared, so the theme from a previous test is not carried over.
		Restart ();
		string folder = Path.Combine (Path.GetTempPath (), "settings-tests-" + Path.GetRandomFileName ());
		Environment.SetEnvironmentVariable ("HOME", folder);
		Directory.CreateDirectory (Path.Combine (folder, "Documents"));
		return folder;
	}

	/// <summary>
	/// base.Dispose runs first. HOME, volume, mute, a 1280x720 windowed resolution and the theme
	/// are then put back for the next test.
	/// </summary>
	public override void Dispose ()
	{
		base.Dispose ();
		Environment.SetEnvironmentVariable ("HOME", home);
		AudioListener.volume = 1;
		NGUITools.mute = false;
		Screen.SetResolution (1280, 720, false);
		Restart ();
	}

	// What a new process starts without: the theme the managers last loaded.
	static void Restart () => typeof (ThemeManager).GetField ("currentTheme", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue (null, null);

	// Runs input lines as the start reads them; the errors the game logged meanwhile must be none. What it
	// printed is kept in log.
	void Run (params string [] lines)
	{
		// Errors are collected separately from log, and only the GetHit no-receiver line is
		// removed before the assertion.
		StringWriter errors = new StringWriter ();
		TextWriter output = Console.Out, error = Console.Error;
		Console.SetOut (log);
		Console.SetError (errors);
		// The console writers are restored in finally, even when a command throws.
		try { foreach (string line in lines) Start.Commands.Run (line); }
		finally { Console.SetOut (output); Console.SetError (error); }
		Assert.Equal ("", StartTests.LessNoReceiver (errors.ToString ()));
	}

	/// <summary>
	/// Every Play first creates the profile Ann and touches the screen, then runs the test's own
	/// lines.
	/// </summary>
	void Play (params string [] lines) => Run (new [] { "type \"Profile Name\" Ann", "click Create", "frames 120", "touch 400 300" }.Concat (lines).ToArray ());

	static T Find<T> () where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T> ();

	void Until (Func<bool> done)
	{
		// At most 100 waits of 0.05 s, five seconds in all. The assertion after the loop reports
		// when the condition was never met.
		for (int i = 0; i < 100 && !done (); i++) Run ("wait 0.05");
		Assert.True (done ());
	}

	// Runs frames until the sound is heard, at most a minute of game time.
	void Hear (string sound)
	{
		// log is cumulative, so a sound printed earlier in the test satisfies this check at once.
		// At most 60 runs of 60 frames are made.
		for (int i = 0; i < 60 && !log.ToString ().Contains ("Sound: " + sound); i++) Run ("frames 60");
		Assert.Contains ("Sound: " + sound, log.ToString ());
	}

	[Fact]
	public void SettingsChangedOnThePageAreReadBackAfterARestart ()
	{
		Play ("button Settings", "frames 1", "slide \"Field of View\" 0.5", "click \"Invert Y\"", "slide Volume 0.5",
			"click \"Screenshot Size\"", "click 1920x1080", "button Settings", "frames 10");
		// A Field of View slider at 0.5 gives 70.
		Assert.Equal (70, Camera.main.fieldOfView);

		// Volume and theme are reset, then the menu is reloaded on the same folder. What is
		// asserted afterwards can only come from the saved settings.
		AudioListener.volume = 1;
		Restart ();
		Menu (folder);
		Run ("click Ann/Select", "frames 120");
		Assert.Equal (70, Camera.main.fieldOfView);
		Assert.Equal (-1, Find<MouseLook> ().yfactor);
		Assert.Equal (0.5f, AudioListener.volume);
		Assert.Equal (1920, Find<HiResScreenShots> ().resWidth);
	}

	[Fact]
	public void AScreenshotIsSavedShownAndShared ()
	{
		Play ("button Screenshot", "frames 2");
		// Single requires exactly one PNG named for the 1024x576 size anywhere under the data
		// path.
		string file = Directory.GetFiles (Application.persistentDataPath, "B_S_1024x576_*.png", SearchOption.AllDirectories).Single ();
		// LoadImage returning true shows that the file decodes as an image.
		Assert.True (new Texture2D (1, 1).LoadImage (File.ReadAllBytes (file)));
		Assert.True (GameObject.Find ("Picture Window").activeSelf);
		Run ("click \"Picture File\"", "click Share");
		Assert.Equal ("file://" + file, Application.openedURLs.Last ());
		Assert.Contains ("Share: ", log.ToString ());
	}

	[Fact]
	public void ThemeFoldersAreListedAndTheChosenOneLoaded ()
	{
		Play ("button Settings", "click \"Theme Packs\"", "frames 2");
		// Exactly one folder is expected under Documents. The Themes folder holding "Stone" is
		// made inside it.
		string themes = Path.Combine (Directory.GetDirectories (Path.Combine (folder, "Documents")).Single (), "Themes");
		Directory.CreateDirectory (Path.Combine (themes, "Stone"));
		// Stone's terrain texture is 4x2 pixels, so its width of 4 identifies it once loaded.
		File.WriteAllBytes (Path.Combine (themes, "Stone", "terrain.png"), new Texture2D (4, 2).EncodeToPNG ());
		Run ("click \"Theme Packs\"", "frames 2");
		// The labels are sorted before comparing, so their order on screen does not matter.
		Assert.Equal (new [] { "Default", "Stone" }, Find<TextureManager> ().GetComponentsInChildren<UILabel> ().Select (l => l.text).OrderBy (n => n));

		Run ("click Stone/Choose");
		ThemeManagerRW terrain = GameObject.Find ("ThemeManager").GetComponent<ThemeManagerRW> ();
		// The theme loads over several frames, so the test waits until the choice is stored.
		Until (() => PlayerPrefs.GetString ("Theme") == "Stone");
		Assert.Equal (4, terrain.materials [0].material.mainTexture.width);
	}

	[Fact]
	public void WeatherFollowsForecastAndBiomeMusicTheCaveAndNightFalls ()
	{
		// Weather set to 1 is followed by a sand storm, thunder and a meteor, each heard in turn.
		Play ("button Settings", "slide Weather 1", "button Settings");
		Hear ("Savanna Music");
		Hear ("Sand Storm");
		Assert.True (GameObject.Find ("Sand Storm").activeSelf);
		Hear ("Thunder");
		Hear ("Meteor Impact");

		// The player looks down and digs for 1500 frames, down into a cave.
		Run ("axis \"Mouse Y\" -100", "frames 1", "axis \"Mouse Y\" 0", "button Fire1 1500");
		Hear ("Cave Music");

		// day.time is used as a fraction of the day. The frames run next are (1.05 - time) days at
		// 12 × 60 × 60 frames a day; for example, a time of 0.3 gives 0.75 × 43200 = 32400 frames,
		// ending just past the next midnight.
		DayTimeManager day = Find<DayTimeManager> ();
		// Past midnight: a day is 12 minutes.
		Run ("frames " + (int) ((1.05f - day.time) * 12 * 60 * 60), "button Stats");
		// One day is counted, the sunlight is off and the moonlight is on.
		Assert.Equal ("1", GameObject.Find ("Statistics Days").GetComponent<UILabel> ().text);
		Assert.False (day.sunLight.enabled);
		Assert.True (day.moonLight.enabled);
	}

	// The radios of the closed page load the saved resolution (their group is still inactive then).
	[Fact]
	public void TheSavedScreenResolutionIsSetAtTheStartAndNativeRestoresIt ()
	{
		// The resolution is saved before the start, so it is applied while loading.
		PlayerPrefs.SetString ("Resolution", "1600x900");
		Play ();
		Assert.Equal (1600, Screen.width);
		// The saved resolution is applied full screen.
		Assert.True (Screen.fullScreen);
		Run ("button Settings", "frames 1", "click Native");
		Assert.Equal (1280, Screen.width);
		// Choosing Native stores "Native" as the saved resolution.
		Assert.Equal ("Native", PlayerPrefs.GetString ("Resolution"));
	}

	[Fact]
	public void AScreenshotWiderThan1980IsNotTakenAndThePreviewCanBeTurnedOff ()
	{
		// At 2048x1152 the shutter sound still plays, but no PNG is written.
		Play ("button Settings", "click \"Screenshot Size\"", "click 2048x1152", "button Settings", "button Screenshot", "frames 2");
		Assert.Contains ("Sound: Camera Shutter", log.ToString ());
		Assert.Empty (Directory.GetFiles (Application.persistentDataPath, "*.png", SearchOption.AllDirectories));

		// The size goes back to 1024x576 with the preview turned off. One file is saved, and no
		// Picture Window appears.
		Run ("button Settings", "frames 1", "click \"Screenshot Size\"", "click 1024x576", "click \"Preview Pictures\"", "button Settings", "button Screenshot", "frames 2");
		Assert.Single (Directory.GetFiles (Application.persistentDataPath, "*.png", SearchOption.AllDirectories));
		Assert.Null (GameObject.Find ("Picture Window"));
	}

	[Fact]
	public void AThemeWithoutTheTextureGivesTheBuiltInOne ()
	{
		// The Theme pref names "Stone", but no Stone folder is created in this test.
		PlayerPrefs.SetString ("Theme", "Stone");
		Play ("button Settings", "click \"Theme Packs\"", "frames 2");
		ThemeManagerRW water = GameObject.Find ("Water Theme").GetComponent<ThemeManagerRW> ();
		// A width of 2 is taken as the built-in water texture, which the log line below confirms.
		Assert.Equal (2, water.materials [0].material.mainTexture.width);
		Assert.Contains ("loading default texture water.png", log.ToString ());
	}

	[Fact]
	public void RainInTheForestWithoutThunderBelowItsThresholdAndNoWeatherAtQualityZero ()
	{
		// With Weather at 0.7, walking forward for 900 frames reaches the forest.
		Play ("button Settings", "slide Weather 0.7", "button Settings", "axis Vertical 1", "frames 900", "axis Vertical 0");
		Hear ("Forest Music");
		Hear ("Rain");
		Assert.True (GameObject.Find ("Rain").activeSelf);
		// Thunder stays disabled, because 0.7 is below its threshold.
		Assert.False (Find<Thunder> ().enabled);
		// Weather Quality at 0 removes the rain object.
		Run ("button Settings", "slide \"Weather Quality\" 0", "button Settings", "frames 10");
		Assert.Null (GameObject.Find ("Rain"));
	}
}

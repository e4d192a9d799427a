// The play scene's settings page, screenshots, themes, and the weather, sky and music of the day:
// GameSettings joined to what it sets, with the game's preference widgets on the page (their scripts on
// an object that stays active, as their one-second start needs); the screenshot shooter and its picture
// window; the theme managers and the theme list; thunder, meteors, the weather effects, the music and
// the player's light.
using System;
using System.Linq;
using System.Reflection;
using Blocksters.Terrain;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Start
{
	public static partial class Scenes
	{
		static partial void Settings (Inventory inventory, GameObject ui)
		{
			GameObject page = inventory.settingsCamera.gameObject;
			GameObject player = inventory.motor.gameObject;
			MouseLook look = player.GetComponentInChildren<MouseLook> ();
			InvEquipment equipment = player.GetComponentInChildren<InvEquipment> ();
			TerrainLoader terrain = GameObject.FindWithTag ("Terrain").GetComponent<TerrainLoader> ();
			DayTimeManager day = Object.FindObjectOfType<DayTimeManager> ();
			WeatherController weather = day.weather;

			// The world's shaders and materials: terrain, water, grass and models; the selector's and the sky's.
			GameSettings settings = Obj ("Game Settings", ui).AddComponent<GameSettings> ();
			settings.earthShader = Shader.Find ("Terrain");
			settings.transparentShader = Shader.Find ("Terrain Transparent");
			settings.waterShader = Shader.Find ("Water");
			settings.grassShader = Shader.Find ("Grass");
			settings.modelWorldShader = Shader.Find ("Model");
			settings.modelWorldTransparentShader = Shader.Find ("Model Transparent");
			settings.selectorShader = Shader.Find ("Selector");
			settings.skyShader = Shader.Find ("Sky");
			Material earth = Material (settings.earthShader), transparent = Material (settings.transparentShader), water = Material (settings.waterShader);
			Material [] ground = { earth, transparent, Material (settings.grassShader), Material (settings.modelWorldShader), Material (settings.modelWorldTransparentShader) };
			day.groundMaterials = ground;
			day.skyMaterial.shader = settings.skyShader;
			settings.selectorMaterial = equipment.handTool.GetComponent<Digger> ().selectorMaterial;
			settings.selectorMaterial.shader = settings.selectorShader;
			MipMapTextureSelector mipmaps = terrain.gameObject.AddComponent<MipMapTextureSelector> ();
			mipmaps.materials = ground;
			mipmaps.sampleTexture = new Texture2D (16, 16);
			settings.waterControl = Obj ("Water Control", terrain.gameObject);
			settings.waterTextureScroll = settings.waterControl.AddComponent<TextureScroll> ();
			settings.waterTextureScroll.material = water;
			settings.waterTextureScroll.func = TextureScroll.Func.Time;
			settings.waterTextureScroll.waveSpeed = 0.1f;

			// What the settings reach.
			GameObject photo = Obj ("Photo Camera", look.gameObject);
			settings.FOV_Camera = new [] { look.GetComponent<Camera> (), photo.AddComponent<Camera> () };
			settings.mouse = new [] { look };
			settings.motor = inventory.motor;
			settings.weather = weather;
			settings.dayTimeManager = day;
			settings.settings = inventory;
			settings.saving = player.GetComponent<PlayerStateSave> ();
			settings.saving.settings = settings;
			settings.health = player.GetComponent<PlayerHealth> ();
			settings.control = settings.touchControl = player.GetComponent<TouchControl> ();
			settings.guiCamera = inventory.guiCamera;
			settings.colorIndicator = Obj ("Selector Colour", page).AddComponent<UISlicedSprite> ();
			UnloadResources unload = settings.gameObject.AddComponent<UnloadResources> ();
			unload.settings = settings;
			unload.unloadEvery = 60;

			// The preferences: a widget on the page each; its script saves it under its name and sends it on.
			GameObject prefs = settings.gameObject;
			void Check (string name, string function, bool on, GameObject receiver = null)
			{
				BoolPreference p = Obj (name + " Preference", prefs).AddComponent<BoolPreference> ();
				p.checkbox = Obj (name, page).AddComponent<UICheckbox> ();
				p.eventReceiver = receiver ?? prefs;
				p.functionName = function;
				p.Key = name;
				p.DefaultValue = on;
			}
			void Ints (string name, string function, int min, int max, int step, int value)
			{
				IntPreference p = Obj (name + " Preference", prefs).AddComponent<IntPreference> ();
				p.slider = Obj (name, page).AddComponent<UISlider> ();
				p.label = Label (name + " Label", p.slider.gameObject);
				p.sliderlabel = name + ": {0}";
				p.eventReceiver = prefs;
				p.functionName = function;
				p.Key = name;
				p.min = min;
				p.max = max;
				p.step = step;
				p.DefaultValue = value;
			}
			FloatPreference Floats (string name, string function, float min, float max, int steps, float value, GameObject receiver = null)
			{
				FloatPreference p = Obj (name + " Preference", prefs).AddComponent<FloatPreference> ();
				p.slider = Obj (name, page).AddComponent<UISlider> ();
				p.label = Label (name + " Label", p.slider.gameObject);
				p.sliderlabel = name + ": {0}";
				p.eventReceiver = receiver ?? prefs;
				p.functionName = function;
				p.Key = name;
				p.min = min;
				p.max = max;
				p.steps = steps;
				p.DefaultValue = value;
				return p;
			}
			Check ("Invert Y", "InvertY", false);
			Check ("Auto Jump", "AutoJump", true);
			Check ("Fog", "EnableFog", true);
			Check ("Sound", "Mute", true);
			Check ("Music", "BackSounds", true);
			Check ("Light", "Light", true);
			Check ("Shadows", "SetShadows", true);
			Check ("VSync", "VSync", true);
			Check ("Anisotropic", "Anisotropic", true);
			Check ("Window Blur", "WindowBlur", false);
			Check ("Auto Save", "AutoSaveActive", true);
			Check ("Dig Particles", "DigParticles", true);
			Check ("Vibrate", "Vibrate", true);
			Check ("Tools Tilt", "HandToolsTilt", true);
			Check ("Creatures", "EnableCreatures", true);
			Check ("Battery", "ShowBattery", true);
			Check ("Unload Assets", "UnloadAssets", false);
			UICheckboxSave preview = Obj ("Preview Pictures", page).AddComponent<UICheckboxSave> ();
			preview.key = "PreviewPictures";
			preview.defaultValue = true;
			Ints ("Field of View", "CameraFOV", 40, 100, 5, 60);
			Ints ("Graphics", "SetShadersLOD", 100, 500, 100, 500);
			Ints ("Water", "SetWaterLOD", 1, 3, 1, 3);
			Ints ("Sky", "SetSkyboxLOD", 100, 300, 100, 300);
			Ints ("Weather Quality", "WeatherLOD", 0, 3, 1, 3);
			Ints ("Antialiasing", "AntiAliasing", 0, 3, 1, 0);
			Ints ("Selector Red", "RedColor", 0, 255, 1, 255);
			Ints ("Selector Green", "GreenColor", 0, 255, 1, 255);
			Ints ("Selector Blue", "BlueColor", 0, 255, 1, 255);
			Floats ("Volume", "SetVolume", 0, 1, 11, 1);
			Floats ("Mouse Sensitivity", "MouseSensivity", 1, 10, 10, 5);
			Floats ("Save Every", "AutoSaveFrequensy", 10, 600, 60, 300);
			// The weather forecast: the humidity the weather follows (dynamic weather would replace it every 2 s).
			weather.dynamicWeather = false;
			Floats ("Weather", "SetWeather", 0, 1, 21, 0.5f);
			prefs.AddComponent<DefaultGuiScale> ().guiScale = Floats ("GUI Scale", "GUIScale", 0.5f, 2, 16, 1);

			// A choice: the width of screenshots; and radios: the screen resolution.
			ChoicePreference sizes = Obj ("Screenshot Size Preference", prefs).AddComponent<ChoicePreference> ();
			sizes.list = Obj ("Screenshot Size", page).AddComponent<UIPopupList> ();
			sizes.list.items.AddRange (new [] { "1024x576", "1920x1080", "2048x1152" });
			sizes.list.textLabel = Label ("Screenshot Size Label", sizes.list.gameObject);
			sizes.eventReceiver = prefs;
			sizes.functionName = "CameraResolution";
			sizes.Key = "Screenshot Size";
			sizes.DefaultValue = "1024x576";
			GameObject resolutions = Obj ("Resolution", page);
			foreach (string r in new [] { "Native", "1280x720", "1600x900" }) {
				UICheckbox option = Obj (r, resolutions).AddComponent<UICheckbox> ();
				option.radioButtonRoot = resolutions.transform;
				option.startsChecked = false;
			}
			RadiosPreference screen = Obj ("Resolution Preference", prefs).AddComponent<RadiosPreference> ();
			screen.list = resolutions.AddComponent<UIRadios> ();
			resolutions.AddComponent<ResolutionInitializer> ();
			screen.eventReceiver = prefs;
			screen.functionName = "ScreenResolution";
			screen.Key = "Resolution";
			screen.DefaultValue = "Native";

			// Screenshots: a copy of the photo camera renders the picture; the window shows it, links the file and shares it.
			HiResScreenShots shots = settings.hiResScreenShots = inventory.screenShot = inventory.gameObject.AddComponent<HiResScreenShots> ();
			shots.mainCamera = photo;
			shots.takePictureSoundSourse = Sound ("Shutter", inventory.gameObject, "Camera Shutter");
			inventory.pictureWindow = Obj ("Picture Window", ui, false);
			PictureWindow picture = shots.pictureWindow = inventory.pictureWindow.AddComponent<PictureWindow> ();
			picture.uiTexture = Obj ("Picture", picture.gameObject).AddComponent<UITexture> ();
			picture.link = Obj ("Picture File", picture.gameObject).AddComponent<UIButtonLink> ();
			Button ("Share", picture.gameObject, picture.gameObject, "ShareButton");
			Button ("Close Picture", picture.gameObject, inventory.gameObject, "GameMode");

			// Themes: "ThemeManager" and its children reload their textures from a theme folder; the page lists the folders.
			GameObject themes = Obj ("ThemeManager");
			Theme (themes, "terrain.png", earth, transparent);
			Theme (Obj ("Water Theme", themes), "water.png", water);
			TextureManager packs = Obj ("Themes", page).AddComponent<TextureManager> ();
			packs.panel = Obj ("Theme Panel", packs.gameObject);
			packs.parent = Obj ("Theme List", packs.panel).transform;
			packs.prefab = Prefabs.ThemeRow ();
			Button ("Theme Packs", page, packs.gameObject, "Init");

			// The weather: rain, snow and sand (and leaves) about the player, its sound, thunder and meteors on the day object.
			weather.rain = Effect ("Rain", player, 100, 250, 500);
			weather.snow = Effect ("Snow", player, 100, 250, 500);
			weather.sand = Effect ("Sand Storm", player, 50, 100, 200);
			weather.leafs.leafsEffect = new [] { Effect ("Leaves", player).effect };
			weather.weatherSoundSource = Obj ("Weather Sound", day.gameObject);
			weather.weatherSoundSource.AddComponent<AudioSource> ();
			Thunder thunder = settings.thunder = day.gameObject.AddComponent<Thunder> ();
			thunder.enabled = false;
			thunder.dayTimeManager = day;
			thunder.skyMaterial = day.skyMaterial;
			thunder.enableGroundThunder = true;
			thunder.thunderColor = Color.white;
			thunder.thunderSound = Obj ("Thunder Sound", day.gameObject);
			thunder.thunderSound.AddComponent<AudioSource> ();
			thunder.lightningSound = new [] { Clip ("Thunder") };
			thunder.lightningBolts = new [] { Prefabs.Flash ("Lightning Bolt") };
			day.morningSounds = new [] { Clip ("Morning") };
			Meteor meteor = day.gameObject.AddComponent<Meteor> ();
			meteor.enabled = false;
			meteor.meteorPrefab = Prefabs.Meteor (terrain);

			// The music of the biome, the cave or a boss near the player; the light of what the player holds.
			BackgroundSoundController music = player.AddComponent<BackgroundSoundController> ();
			music.terrain = terrain;
			music.backgroundSoundsSource = Obj ("Music", player).AddComponent<AudioSource> ();
			music.biomes = Enum.GetValues (typeof (Biome)).Cast<Biome> ().Select (b => new BackgroundSoundController.SoundSet { backgroundSounds = new [] { Clip (b + " Music") } }).ToArray ();
			music.bossSounds = new [] { Clip ("Boss Music") };
			Floats ("Music Volume", "SetMusicVolume", 0, 1, 11, 1, player);
			PlayerLight light = equipment.playerLight = player.AddComponent<PlayerLight> ();
			light.equipment = equipment;
			light.motor = look.GetComponent<TerrainNavigator> () ?? look.gameObject.AddComponent<TerrainNavigator> ();
			light.materials = ground;
		}

		static Material Material (Shader shader) => new Material (shader) { mainTexture = new Texture2D (2, 2) };

		internal static AudioClip Clip (string name) => new AudioClip { name = name };

		internal static GameObject Sound (string name, GameObject parent, string clip)
		{
			GameObject go = Obj (name, parent);
			go.AddComponent<AudioSource> ().clip = Clip (clip);
			return go;
		}

		// A texture of the theme folder (or the built-in one in Resources/Theme) for the materials.
		static void Theme (GameObject go, string file, params Material [] materials)
		{
			ThemeManagerRW theme = go.AddComponent<ThemeManagerRW> ();
			theme.filename = file;
			theme.materials = materials.Select (m => new ThemeManagerRW.TextureMaterial ("_MainTex", m)).ToList ();
		}

		// A weather effect about the player, off until the weather turns it on, with its sound and most
		// particles by weather quality.
		static WeatherController.WeatherEffect Effect (string name, GameObject parent, params float [] lods)
		{
			WeatherController.WeatherEffect effect = new WeatherController.WeatherEffect ();
			effect.effect = Obj (name, parent, false);
			effect.effect.AddComponent<EllipsoidParticleEmitter> ();
			effect.sound = Clip (name);
			if (lods.Length == 0) return effect;
			effect.maxParticles = lods [lods.Length - 1];
			typeof (WeatherController.WeatherEffect).GetField ("weatherLOD", BindingFlags.Instance | BindingFlags.NonPublic)
				.SetValue (effect, lods.Select (m => new WeatherController.WeatherLOD { maxParticles = m }).ToArray ());
			return effect;
		}
	}

	public static partial class Prefabs
	{
		// A row of the theme list: its label, and its radio checkbox "Choose" with the event that tells the list.
		public static GameObject ThemeRow ()
		{
			GameObject go = Engine.Prefab ("Theme");
			Scenes.Label ("Name", go);
			GameObject choose = Scenes.Obj ("Choose", go);
			choose.AddComponent<UICheckbox> ().startsChecked = false;
			choose.AddComponent<UIRadioEvent> ();
			return go;
		}

		// The round shadow a creature casts while shadows are on (the Shadows setting), sized by its level.
		static void Shadowed (GameObject go)
		{
			Shadow shadow = go.AddComponent<Shadow> ();
			shadow.shadowPrefab = Engine.Prefab ("Shadow");
			shadow.shadowPrefab.AddComponent<Projector> ();
		}

		// A flash in the sky or on the ground: shown a second, then gone.
		public static GameObject Flash (string name)
		{
			GameObject go = Engine.Prefab (name);
			go.AddComponent<DestroyThisTimed> ().destroyTime = 1;
			return go;
		}

		// A meteor: it falls from the sky and bursts where it lands, hurting what is near.
		public static GameObject Meteor (TerrainLoader terrain)
		{
			GameObject go = Engine.Prefab ("Meteor");
			go.AddComponent<BoxCollider> ();
			go.AddComponent<AABBCharacterController> ();
			go.AddComponent<FireballMotor> ().terrainLoader = terrain;
			go.AddComponent<AudioSource> ().clip = Scenes.Clip ("Meteor Impact");
			Homing homing = go.AddComponent<Homing> ();
			homing.hitEffect = Flash ("Meteor Fire");
			homing.ball = Scenes.Obj ("Ball", go);
			homing.trail = Scenes.Obj ("Trail", go);
			return go;
		}
	}
}

/*
 * Applies player options to the scene. Each handler takes one int, float, bool or string, the same
 * single-argument shape that IntPreference sends by name to its eventReceiver. The value goes into
 * cameras, shader LOD caps, Unity QualitySettings, audio, look and control components, or static
 * flags. Awake records the starting screen size and mode once, so a later "Native" resolution can
 * restore it. The red, green and blue handlers share three private fields that are combined into
 * one selector colour.
 */
using UnityEngine;
using System;

using UnityStandardAssets.ImageEffects;

using Blocksters.Terrain;

using com.quavarex.i18n;

// ----------------------------------------------------------------------------------------------------------------------
// GameSettings CLASS
// ----------------------------------------------------------------------------------------------------------------------
//
// class to implement the following options  :
//   - control type             --> split touch controls
//   - FOV (field of view)      --> camera field of view (all cameras of the game)
//   - shader LOD settings      --> LOD settings of the Shaders of all cameras
//   - water LOD settings       --> LOD settings Special water effects on some models
//   - grass settings           --> grass LOD settings
//   - weather settings         --> weather forecast control
//   - game time                --> game time progress
//   - volume                   --> volume settings
//   - GUI scale                --> GUI button icons scalability
//   - fog mode                 --> fog on/off
// ----------------------------------------------------------------------------------
public class GameSettings : MonoBehaviour {

    // main camera for the 3D  view with all its effect like trees,sky,cars,water ... etc
    public Camera[] FOV_Camera;
    public CameraEffect cameraEffect;

    // shaders
    // shader LOD settings
    public Shader earthShader;
    public Shader transparentShader;
    public Shader waterShader;
    public Shader selectorShader;
    public Shader skyShader;
	public Shader grassShader;
    public Shader modelWorldShader;
    public Shader modelWorldTransparentShader;
	public GameObject waterControl;
    public TextureScroll waterTextureScroll;

    public PlayerStateSave saving;
    public TouchControl control;
    public PlayerHealth health;
    public GameObject fpsCounter;

    /// <summary>
    /// Static option flags are shared by every instance of this class and keep their value across
    /// scene loads.
    /// </summary>
    public static bool useCustomController = false;
    public static bool backSoundsMute = false;
    public static bool enableSwordHitButton = false;
    public GameObject swordTools;

    public bool allowUnload = false;

    /// <summary>
    /// Starting screen size and mode are captured by the first Awake only, while both sizes are
    /// still zero, so later scenes do not overwrite them.
    /// </summary>
    private static int defWidth = 0;
    private static int defHeight = 0;
    private static bool defFullscreen = false;

    public WeatherController weather;

    public Thunder thunder;

    public MouseLook[] mouse;
    public MOGALook[] mogaLook;
    public ControllerLook[] controllerLook;

    public Camera guiCamera;

    public DayTimeManager dayTimeManager;
    public Antialiasing[] antialiasPostEffects;
    public RepairVoxelTerrainRT pixelCorrection;

    public IntPreference hozChunkDistance;
    public IntPreference verChunkDistance;

    public UISlicedSprite colorIndicator;
    public Material selectorMaterial;


    public Inventory settings;


    public static bool SplitTouchControls;
    public static bool shadowsActive = false;
    public int currentLOD;
    // gesture management
    public TouchControl touchControl;
    public CharacterMotor motor;

    public TouchLook[] touchLook;
    public BoxCollider[] colliders;
    public UIJoystick[] joysticks;

    public GameObject moveJoy;
    public GameObject moveCross;

    /// <summary>
    /// Selector colour components are 0 until their handler runs, so setting only red first gives a
    /// pure red outline.
    /// </summary>
    private int redColor;
    private int greenColor;
    private int blueColor;

    public HiResScreenShots hiResScreenShots;

    public static bool enableDigParticles = true;
    public static bool enableCreatures = true;
    public static bool showBattery = true;

	/// <summary>
	/// SetShadows raises this with the new state. Because the event is static, handlers added from
	/// any object stay subscribed until they are removed.
	/// </summary>
	public delegate void Shadows(bool activate);
    public static event Shadows RefreshShadows = null;

    private void Awake() {
        if(defWidth == 0 && defHeight == 0) {
            defWidth = Screen.width;
            defHeight = Screen.height;
            defFullscreen = Screen.fullScreen;
        }
        // Use full texture resolution on game start
        QualitySettings.masterTextureLimit = 0;
    }

    // Enable/diable new touch controls.
    // Related to LocalTouchControlsHelper
    void ControlType(bool active) {
        SplitTouchControls = active;
    }

    /// <summary>
    /// The integer is converted to the float field of view and applied to every camera in
    /// FOV_Camera.
    /// </summary>
    void CameraFOV(int value) {
        foreach(Camera cam in FOV_Camera) {
            cam.fieldOfView = value;
        }
    }

    /// <summary>
    /// Subshaders whose LOD exceeds a shader's cap are skipped. SetTerrainLOD, SetModelBlocksLOD
    /// and SetGrassLOD write subsets of these same shaders, so whichever handler runs last decides
    /// their cap.
    /// </summary>
    void SetShadersLOD(int lod) {
        earthShader.maximumLOD = lod;
        transparentShader.maximumLOD = lod;
        modelWorldShader.maximumLOD = lod;
        modelWorldTransparentShader.maximumLOD = lod;
        grassShader.maximumLOD = lod;
    }

    void SetTerrainLOD(int lod) {
        earthShader.maximumLOD = lod;
        transparentShader.maximumLOD = lod;
    }

    void SetModelBlocksLOD(int lod) {
        modelWorldShader.maximumLOD = lod;
        modelWorldTransparentShader.maximumLOD = lod;
    }

    /// <summary>
    /// Besides the shader cap, lod 1 hides the water control object and only lod 3 runs the texture
    /// scroll. With lod 2 the object stays shown but the scroll is off.
    /// </summary>
    void SetWaterLOD(int lod) {
        waterShader.maximumLOD = lod;
		if(waterControl != null) {
            waterControl.SetActive(lod != 1);
        }
        if(waterTextureScroll != null) {
            waterTextureScroll.enabled = lod == 3;
        }
    }


	void SetGrassLOD(int lod) {
		grassShader.maximumLOD = lod;
	}

    void SetWeather(float forecast) {
        weather.humidity = forecast;
    }

    void SetTimeOfDay(float time) {
        dayTimeManager.dayStart = time;
    }

    void SetVolume(float volume) {
        AudioListener.volume = volume;
    }

    void GUIScale(float size) {
        guiCamera.orthographicSize = size;
    }

    /// <summary>
    /// The fog mode is forced to exponential on every call, even when fog is being turned off.
    /// </summary>
    public void EnableFog(bool v) {
        RenderSettings.fog = v;
        RenderSettings.fogMode = FogMode.Exponential;
    }

    /// <summary>
    /// Levels 0 to 3 map to 0, 2, 4 and 8 MSAA samples, so lod 2 gives 4 samples. Any other value
    /// leaves the current setting unchanged.
    /// </summary>
    void AntiAliasing(int lod) {
        if(lod == 0) {
            QualitySettings.antiAliasing = 0;
        }
        if(lod == 1) {
            QualitySettings.antiAliasing = 2;
        }
        if(lod == 2) {
            QualitySettings.antiAliasing = 4;
        }
        if(lod == 3) {
            QualitySettings.antiAliasing = 8;
        }
    }

    void Anisotropic(bool isActive) {
        if(isActive) {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        } else {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        }
    }

    void VSync(bool value) {
        // A count of 1 waits for each vertical blank, and 0 turns sync off.
        QualitySettings.vSyncCount = value ? 1 : 0;
    }

    void VSyncMobile(bool value) {
        // Sync is never turned off here: enabled waits for every second vertical blank, which
        // halves the refresh-bound frame rate, and disabled waits for each one.
        QualitySettings.vSyncCount = value ? 2 : 1;
    }

    void WindowBlur(bool isActive) {
        // The flag is stored for windows opened later, and a window that is already open is
        // updated at once.
        settings.allowWindowBlur = isActive;
        if(settings.isWindowOpen()) {
            settings.ToggleWindowBlur(isActive);
        }
    }

    void SetSelectorLOD(int lod) {
        selectorShader.maximumLOD = lod;
    }

    void SetSkyboxLOD(int lod) {
        skyShader.maximumLOD = lod;
    }

    void AutoSaveFrequensy(float seconds) {
        saving.saveEvery = seconds;
    }

    void UnloadAssets(bool isActive) {
        allowUnload = isActive;
    }

    void Light(bool isActive) {
        dayTimeManager.directionalLight = isActive;
    }

    void SetShadows(bool isActive) {
        shadowsActive = isActive;
        // The null check skips raising the event when no handler has subscribed.
        if(RefreshShadows != null) {
            RefreshShadows(isActive);
        }
    }

    void UseCustomController(bool isActive) {
        useCustomController = isActive;
    }

    void FPSCounterActive(bool isActive) {
        fpsCounter.SetActiveRecursively(isActive);
    }

    void DigParticles(bool isActive) {
        enableDigParticles = isActive;
    }

    void Vibrate(bool isActive) {
        health.vibrateWhenHit = isActive;
    }

    void AutoSaveActive(bool isActive) {
        saving.autoSave = isActive;
    }

    /// <summary>
    /// One tilt flag is applied to the touch control and to every mouse, touch and MOGA look
    /// component.
    /// </summary>
    void HandToolsTilt(bool isActive) {
        control.enableToolsEffect = isActive;
        foreach(MouseLook mLook in mouse) {
            mLook.toolsEffect = isActive;
        }
        foreach(TouchLook touch in touchLook) {
            touch.toolsEffect = isActive;
        }
        foreach(MOGALook mLook in mogaLook) {
            mLook.toolsEffect = isActive;
        }
    }

    void NoOp(int v) { }

    void DinamicJoy(bool isActive) {
        foreach(UIJoystick joy in joysticks) {
            joy.SetCenterOnPress(isActive);
        }
    }

    /// <summary>
    /// Only "Joy" or "Cross" changes anything. joyMove follows the choice, the matching control
    /// object is shown and the other is hidden, and any other string is ignored.
    /// </summary>
    public void MoveControls(string type) {
        if(type == "Joy") {
            touchControl.joyMove = true;
            moveJoy.SetActiveRecursively(true);
            moveCross.SetActiveRecursively(false);
        } else if(type == "Cross") {
            touchControl.joyMove = false;
            moveJoy.SetActiveRecursively(false);
            moveCross.SetActiveRecursively(true);
        }
    }

    /// <summary>
    /// The single slider value is used on both axes, so 2.5 becomes (2.5, 2.5) on every touch look
    /// smoother.
    /// </summary>
    void DragSensivity(float mStepValue) {
        Vector2 mSensitivity = new Vector2(mStepValue, mStepValue);
        foreach(TouchLook touch in touchLook) {
            touch.smoother.MouseSensitivity = mSensitivity;
        }
    }

    void MOGASensivity(float mStepValue) {
        Vector2 mSensitivity = new Vector2(mStepValue, mStepValue);
        foreach(MOGALook mLook in mogaLook) {
            mLook.smoother.MouseSensitivity = mSensitivity;
        }
    }

    void InvertY(bool invert) {

        // A factor of -1 flips vertical look on all four look arrays, and 1 restores the normal
        // direction.
        int Value = invert ? -1 : 1;

        foreach(MouseLook mLook in mouse) {
            mLook.yfactor = Value;
        }
        foreach(TouchLook touch in touchLook) {
            touch.yfactor = Value;
        }
        foreach(MOGALook mLook in mogaLook) {
            mLook.yfactor = Value;
        }
        foreach(ControllerLook ctrlLook in controllerLook) {
            ctrlLook.yfactor = Value;
        }
    }

    void MouseSensivity(float mStepValue) {
        Vector2 mSensitivity = new Vector2(mStepValue, mStepValue);
        foreach(MouseLook mLook in mouse) {
            mLook.smoother.MouseSensitivity = mSensitivity;
        }
    }

    void TiltSensivity(float mStepValue) {
        touchControl.tilt.sensitivity = mStepValue;
    }

    void TiltSpeed(float mStepValue) {
        touchControl.tilt.tiltTurnSpeed = mStepValue;
    }

    void AutoJump(bool isActive) {
        motor.jumping.autojump = isActive;
    }

    void SwordHitButton(bool isActive) {
        // The static flag keeps the choice. Only sword tools active in the hierarchy right now are
        // updated directly, and each of those children must carry a SwordAttack component.
        enableSwordHitButton = isActive;

        foreach(Transform child in swordTools.transform) {
            if(child.gameObject.activeInHierarchy) {
                child.GetComponent<SwordAttack>().ToggleSwordButton(isActive);
            }
        }
    }

    void Mute(bool isActive) {
        // The flag is inverted: passing true means sound is on, so NGUI mute becomes false.
        NGUITools.mute = !isActive;
    }

    void BackSounds(bool isActive) {
        // The value is inverted the same way, so true leaves background sounds unmuted.
        backSoundsMute = !isActive;
    }

    void Weather(bool isActive) {
    }

    // Set weather quality
    void WeatherLOD(int lod) {
        // Level 0 switches the weather controller off. Higher levels enable it with a zero-based
        // level, so 3 becomes SetLOD(2).
        if(lod > 0) {
            weather.enabled = true;
            weather.SetLOD(lod - 1);
        } else {
            weather.enabled = false;
        }
    }

    void Antialias(bool isActive) {
        foreach(Antialiasing post in antialiasPostEffects) {
            post.enabled = isActive;
        }
    }

    void PixelCorrection(bool isActive) {
        pixelCorrection.enabled = isActive;
    }

    void EnableBob(bool isActive) {
        cameraEffect.enabled = isActive;
        // The effect's transform is put back at a fixed local offset of 0.8 up on every call,
        // whether the effect is being enabled or disabled.
        cameraEffect.transform.localPosition = new Vector3(0, 0.8f, 0);
    }

    void CameraResolution(string resolution) {
        // Only the text before the first 'x' is used, so "1920x1080" sets resWidth to 1920 and the
        // height is ignored. Non-numeric text makes int.Parse throw.
        int foldNum = int.Parse(resolution.Split(new char[] { 'x' })[0]);
        hiResScreenShots.resWidth = foldNum;
    }

    void ScreenResolution(string resolution) {
        if(resolution == "Native") {
            // "Native" restores the size and mode captured in Awake, and calls SetResolution only
            // when the current size differs.
            if(defWidth != Screen.width || defHeight != Screen.height) {
                Screen.SetResolution(defWidth, defHeight, defFullscreen);
            }
        } else {
            // Other entries must be width and height joined by 'x', so "1280x720" gives 1280 by
            // 720, always fullscreen. Text with no 'x' has no second part and throws.
            string[] values = resolution.Split(new char[] { 'x' });
            int width = int.Parse(values[0]);
            int height = int.Parse(values[1]);
            Screen.SetResolution(width, height, true);
        }
    }

    void Default(bool isActive) { }

    void EnableCreatures(bool isActive) {
        enableCreatures = isActive;
    }

    void ShowBattery(bool isActive) {
        showBattery = isActive;
    }

    void RedColor(int color) {
        redColor = color;
        SetSelectorColor();
    }

    void GreenColor(int color) {
        greenColor = color;
        SetSelectorColor();
    }

    void BlueColor(int color) {
        blueColor = color;
        SetSelectorColor();
    }

    void SetSelectorColor() {
        // The byte casts keep only the low eight bits, so 300 would become 44. Alpha is always
        // fully opaque.
        Color32 col = new Color32((byte)redColor, (byte)greenColor, (byte)blueColor, 255);
        if(colorIndicator != null) {
            colorIndicator.color = col;
        }
        if(selectorMaterial != null) {
            selectorMaterial.SetColor("_OutlineColor", col);
        }
    }
}

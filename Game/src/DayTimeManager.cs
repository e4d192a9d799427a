/*
 * Drives the day–night cycle each frame: a day fraction computed from game time rotates the sun,
 * moon and sky sphere, and from it come the ambient brightness, sun tint, fog color and density,
 * and sky shader inputs. Update reads the block at the player's head and the player's height above
 * generated terrain to choose between surface, deep, space and in-liquid fog. The space blend, fog
 * gradient key, fog density and star density ease toward their targets over frames instead of
 * jumping. Start launches a coroutine that refreshes the snow-biome flag once a second, and a
 * morning clip plays when the clock passes 5 am.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using Blocksters.Terrain.generator;

public class DayTimeManager : MonoBehaviour {

	public Material skyMaterial;
	public bool directionalLight = false;
	public Light sunLight, moonLight, spaceLight;
	public Transform sphereSky;
	public TerrainLoader worldLoader;
	public WeatherController weather;


	/// <summary>
	/// Offset in days; Sleep pushes it forward, and in OneBlock mode it is the whole clock.
	/// </summary>
	public float dayStart = 0.25f; // it is start of game (realDayStart = dayStart + UnityEngine.Time.time)
	private const float SECOND 	= 1f;
	private const float MINUTE 	= 60f;
	private const float HOUR 	= 3600f;
	private const float DAY 	= 86400f;
	/// <summary>
	/// Read once in Start: 12 gives one day per 720 seconds.
	/// </summary>
	public float dayCycleInMinutes = 12f;

	/// <summary>
	/// The whole part is the number of days passed; the fraction is the position within the current
	/// day.
	/// </summary>
	public float time; // in DAYS
	public bool isDay = false;
	public Transform player;

	public float sunNightHeight 	= -0.1f;
	public float sunDayHeight 	    = 0.1f;
	public float minlight 			= 0.4f;
    public float minlightSurvival   = 0.2f;
    public float minlightHardcore   = 0.1f;
	public float maxlight 			= 1f;
	public float dark 				= 0.3f;
	public float inLiquidOfsetY 	= 0.5f;

    public GameObject nightEffect;

	#region NIGHT-CYCLE
	// How long will be the day ?
	private float dayCycleFreq;
	// In what height will the sun turn into moon ?
	private float sunhAdj;

	/// <summary>
	/// dateAdj grows during pauses so the clock stops; dirAdj counts only unpaused time and drives
	/// cloud scrolling.
	/// </summary>
	private float dateAdj;
	private float dirAdj;
	#endregion

	#region FOG

	public float fogLerpSpeed = 0.01f;
	private Gradient fogGradient;
	private GradientColorKey [] colorKey;
	private GradientAlphaKey [] alphaKey;
	/// <summary>
	/// 0 gives space fog, 0.5 normal fog and 1 snow fog.
	/// </summary>
	private float fogGradientKey = 0f;

	public Color fogColor;
	public Color snowFogColor;
	public Color spaceFogColor;
	private float spaceStarsDensity = 0f;
	// For additional moments - that can be seen under the water, etc.
	public Color underMudFogColor;
	public Color underWaterFogColor;
	public Color underLavaFogColor;
	public Color underAcidFogColor;
	public Color depthHueColor;

	public float mudFogDensity 	     = 0.4f;
	public float waterFogDensity     = 0.3f;
	public float lavaFogDensity 	 = 0.5f;
    public float acidFogDensity      = 0.5f;
    public float starsLerpSpeed      = 0.5f;
    /// <summary>
    /// dynamicFogDensity is the eased value when deep or in space, and the target on the surface;
    /// tempFogDensity is the eased surface value.
    /// </summary>
    private float dynamicFogDensity  = 0.01f;
    private float tempFogDensity     = 0.01f;
	public float minFogDensity 	     = 0.01f;
	public float maxFogDensity 	     = 0.03f;
    public float fogDensity          = 0.01f;
	private bool snowBiome = false;
	private bool inSpace = false;
	#endregion

	#region LIGHT COLOR
	public float sunLerpSpeed = 0.5f;
	public SunColors sunColors = new SunColors();
	#endregion

	#region UNDER-SEA COLORING
	private Color realFog;
	public Color realSun;
	public Color spaceSun;

	public Color spaceDirectionalLightColor;
	#endregion
	/// <summary>
	/// 0 is planet and 1 is space; it may step slightly past either end, which Lerp clamps.
	/// </summary>
	private float spaceLerpTime;

	//other materials
	public Material[] groundMaterials;

	// 360 angle circle
	private float f;

	private Vector2 prevValue = Vector2.zero;
	private Vector2 nextValue = Vector2.zero;
	private float prevTime = -100000f;
	/// <summary>
	/// By default this gives one new cloud target per 60 s of unpaused time.
	/// </summary>
	public float timeFreq = 1.0f/60.0f;
	public float scrollSpeed = 0.01f;

	public AudioClip[] morningSounds;
	public AudioSource morningSoundsSource;

	/// <summary>
	/// Example: time 2.75 gives 2 days, 18 hours and a timeOfDay of 7.5.
	/// </summary>
	public int daysPassed {
		get { 
			return Mathf.FloorToInt(time); 
		}
	}
	public float timeInHours {
		get {
			return (time - Mathf.FloorToInt(time)) * 24f;
		}
	}

	public float timeOfDay {
		get {
			// Day have been divided into 10 points
			return (time - Mathf.FloorToInt(time)) * 10f;
		}
	}

    /// <summary>
    /// Adds days, so Sleep(0.5) jumps half a cycle ahead.
    /// </summary>
    public void Sleep(float time)
    {
        dayStart = dayStart + time;
    }

	[System.Serializable]
	public class SunColors {
		public Color NightAmbientLight;
		public Color DuskAmbientLight;
		public Color MorningAmbientLight;
		public Color MiddayAmbientLight;
	}

	/// <summary>
	/// Height comes from the chunk generator at the floored x and z; with no loader it is 0, so
	/// altitude becomes raw y.
	/// </summary>
	public float AproximateHeight()
	{
		if (worldLoader == null) {
			return 0.0f;
		}
		IChunkGenerator generator = worldLoader.generator;
		int playerPosX = Mathf.FloorToInt (player.position.x);
		int playerPosZ = Mathf.FloorToInt (player.position.z);
		return generator.GetTerrainHeight (playerPosX, playerPosZ);
	}

	public float PlayerAltitude()
	{
		// Returns the height of player above the surface of ground
		return player.position.y - AproximateHeight ();
	}
    public float PlayerUnderwaterAltitude()
    {
        return player.position.y;
    }

	/// <summary>
	/// Both clocks are anchored at the current Time.time, so the first frame shows dayStart.
	/// </summary>
	void Start(){
		//Setting up fog colors
		fogGradient = new Gradient();
		colorKey = new GradientColorKey[3];
		colorKey[0].color = spaceFogColor;
		colorKey[0].time = 0.0f;
		colorKey[1].color = fogColor;
		colorKey[1].time = 0.5f;
		colorKey[2].color = snowFogColor;
		colorKey[2].time = 1.0f;

		alphaKey = new GradientAlphaKey[2];
		alphaKey[0].alpha = 1.0f;
		alphaKey[0].time = 0.0f;
		alphaKey[1].alpha = 1.0f;
		alphaKey[1].time = 0.5f;
		alphaKey[1].alpha = 1.0f;
		alphaKey[1].time = 1.0f;

		fogGradient.SetKeys(colorKey, alphaKey);

		// With the defaults, sunhAdj = 1/(0.1 - -0.1) = 5.
		dayCycleFreq	= 1f / (dayCycleInMinutes * MINUTE);
		sunhAdj 		= 1f / (sunDayHeight - sunNightHeight);

		dateAdj = Time.time;
		dirAdj = Time.time;

		// Runs forever and dereferences player and worldLoader every second.
		StartCoroutine (BiomeCheck ());
	}

	void Update () {
        // Read before the pause check; while paused, only dateAdj moves.
        inSpace = this.weather.motor.InSpace();
        if (Inventory.isPaused)
        {
            dateAdj += Time.deltaTime;
            return;
        }
		// Calculating normal time, before loading into Terrain Loader to separate it from Dir mechanic
		dirAdj += Time.deltaTime;

		bool isUnderWater = false;
		bool isUnderLava = false;
		bool isUnderMud = false;
		bool isUnderAcid = false;
		if (worldLoader != null && player != null) {
			// Calculating actual type of block character is swimming in
			Block playerBlock = worldLoader.world [Mathf.FloorToInt (player.position.x),
				                              Mathf.FloorToInt (player.position.y + inLiquidOfsetY),
				                              Mathf.FloorToInt (player.position.z)];
			                              
			// Sampled inLiquidOfsetY above the player: with 0.5, a player at y 10.6 reads block
			// 11.
			isUnderWater = (playerBlock.type == BlockTypes.Water);
			isUnderLava  = (playerBlock.type == BlockTypes.Lava);
			isUnderMud	 = (playerBlock.type == BlockTypes.Swamp);
            isUnderAcid = (playerBlock.type == BlockTypes.Acid);
		}

		// Calculating actual current day-time
		float oldTime = time;
        if (TerrainLoader.Mode == WorldMode.OneBlock)
        {
            time = dayStart;
        } else
        {
        time = (Time.time - dateAdj)*dayCycleFreq + dayStart;
        }

		// "time*360" = angle of rotation of the world
		// 0 -> 0.25f - from 12 to 06am
		// 0.25f -> 0.5f - from 06 to 12am
		// 0.5f -> 0.75 - from 12 to 06 pm
		// 0.75f -> 1f - from 6pm to 12

		Quaternion q = Quaternion.Euler(time*360f,0,0);
		// Up rotated about X by the day angle: up at time 0 and down at 0.5; it is also sent as
		// the shader's _SunDir.
		Vector3 dir = q * Vector3.up;

		// 'h' is a coeff 0 (just after night of ending (12 am)) - 1 (just before end of day (12 am))
		float h = (-dir.y - sunNightHeight) * sunhAdj;
		// Example: at time 0.25, dir.y is 0, so h = 0.1 * 5 = 0.5; at time 0.5, h = 5.5, clamped
		// to 1.
		h = Mathf.Clamp01 (h);

		// In the middle of a day : 1, morning - 0, night - 0, evening - 0
		float actual_min_light = TerrainLoader.Mode == WorldMode.Hardcore ? minlightHardcore : TerrainLoader.Mode == WorldMode.Survival ? minlightSurvival : minlight;
		// Example: Survival with h 0.5 gives 0.6; humidity 0.5 lowers it to 0.45, which is still
		// above dark (0.3).
		float amblight = Mathf.Lerp(actual_min_light, maxlight, h);
		amblight = amblight - weather.humidity*0.3f;
		amblight = Mathf.Max (amblight, dark);

        Color globalAmbColor = new Color (amblight, amblight, amblight, 1f);

		// Calculating fog colors depending on player altitude
		float altitudeM 								= Mathf.Clamp01((PlayerAltitude() + 30f)*0.1f);
		float altitudeUnderWater						= Mathf.Clamp01((PlayerUnderwaterAltitude() + 30f) * 0.1f);

		// Calculating colors of other terrains
		if (timeOfDay > 0 && timeOfDay < 2) {
			realSun = globalAmbColor*(Color.Lerp(sunColors.NightAmbientLight, 
				sunColors.MorningAmbientLight, (timeOfDay/2)));
				
		} else if (timeOfDay > 2 && timeOfDay < 4) {
			realSun = globalAmbColor*(Color.Lerp(sunColors.MorningAmbientLight, 
				sunColors.MiddayAmbientLight, (timeOfDay/2) - 1));
				
		} else if (timeOfDay > 4 && timeOfDay < 6) {
			realSun = globalAmbColor*(Color.Lerp(sunColors.MiddayAmbientLight, 
				sunColors.MiddayAmbientLight, (timeOfDay/2) - 2));
				
		} else if (timeOfDay > 6 && timeOfDay < 8) {
			realSun = globalAmbColor*(Color.Lerp(sunColors.MiddayAmbientLight, 
				sunColors.DuskAmbientLight, (timeOfDay/2) - 3));
				
		} else if (timeOfDay > 8 && timeOfDay < 10) {
			realSun = globalAmbColor*(Color.Lerp(sunColors.DuskAmbientLight, 
				sunColors.NightAmbientLight, (timeOfDay/2) - 4));
		}

		// space gradients
		if (inSpace) {
			// With sunLerpSpeed 0.5, a full switch takes about 2 seconds.
			if (spaceLerpTime < 1f) {
				spaceLerpTime += Time.deltaTime*sunLerpSpeed;
			}
		} else {
			if (spaceLerpTime > 0f) {
				spaceLerpTime -= Time.deltaTime*sunLerpSpeed;
			}
		}
		
		realSun = Color.Lerp(realSun, spaceSun, spaceLerpTime);
		//go from snowBiome -> idle, idle -o snow and from snow to space
		if (!inSpace && snowBiome) {
			// Every case other than snow-only or space-only, including snow while in space,
			// settles in the 0.48..0.52 band around normal fog.
			if (fogGradientKey < 1f) {
				fogGradientKey += Time.deltaTime * fogLerpSpeed;
			}
		} else if (inSpace && !snowBiome) {
			if (fogGradientKey > 0f) {
				fogGradientKey -= Time.deltaTime * fogLerpSpeed;
			}
		} else {
			if (fogGradientKey < 0.48f) {
				fogGradientKey += Time.deltaTime * fogLerpSpeed;
			} else if (fogGradientKey > 0.52f) {
				fogGradientKey -= Time.deltaTime * fogLerpSpeed;
			}
		}

		// Surface fog is the sun tint times the gradient, darkened by altitude so it turns black
		// far below terrain height; in liquid it is the ambient grey times that liquid's color.
		if (!isUnderWater && !isUnderLava && !isUnderMud && !isUnderAcid) {
			realFog = realSun * fogGradient.Evaluate (fogGradientKey) * new Color (altitudeM,altitudeM, altitudeM, 1f);
		} else if (isUnderMud ) {
			realFog = globalAmbColor*underMudFogColor;
		} else if (isUnderWater) {
			realFog = globalAmbColor*underWaterFogColor;
		} else if (isUnderLava) {
			realFog = globalAmbColor*underLavaFogColor;	
        } else if (isUnderAcid)
        {
            realFog = globalAmbColor * underAcidFogColor;
        }
        // Setting up fog with desired colors and changing its density if we are underwater/lava/etc or high from the ground
        if (isUnderLava) {
			// Liquid densities apply at once and leave tempFogDensity untouched, so after leaving
			// the liquid the surface density resumes from its old value.
			RenderSettings.fogDensity = lavaFogDensity;
		} else if (isUnderMud) {
			RenderSettings.fogDensity = mudFogDensity;
		} else if (isUnderWater) {
			RenderSettings.fogDensity = waterFogDensity;
        } else if (isUnderAcid)
        {
            RenderSettings.fogDensity = acidFogDensity;
        }
        else if ((PlayerAltitude () < -20f) || inSpace)
        {

            // System of transition between fog densities - when we are deep below the ground or in space
	        if (dynamicFogDensity > fogDensity) {
				// Eases at a tenth of fogLerpSpeed per second and snaps on arrival; the result is
				// copied to tempFogDensity so the surface branch continues from it.
				dynamicFogDensity -= Time.deltaTime * fogLerpSpeed*0.1f;		
				if (dynamicFogDensity <= fogDensity) {
						dynamicFogDensity = fogDensity;
				} 
			}else if (dynamicFogDensity < fogDensity) {
				dynamicFogDensity += Time.deltaTime * fogLerpSpeed*0.1f;		
				if (dynamicFogDensity >= fogDensity) {
						dynamicFogDensity = fogDensity;
				} 
			}
			tempFogDensity = dynamicFogDensity;
			RenderSettings.fogDensity = dynamicFogDensity;	
        } else {
            // if we are just on land, changing fog depending on humidity and such
            if(weather.isActiveAndEnabled)
            {
            // Example: thunderThreshold 0.6 and humidity 0.8 add half of weatherFogDensity.
            dynamicFogDensity = fogDensity + Mathf.InverseLerp(weather.thunderThreshold, 1f, weather.humidity)*weather.weatherFogDensity;
            } else
            {
                dynamicFogDensity = fogDensity;
            }
            // Calculating dynamic fog density and setting it
            if(tempFogDensity < dynamicFogDensity)
            {
                tempFogDensity += Time.deltaTime * fogLerpSpeed * 0.1f;
                if (tempFogDensity >= dynamicFogDensity) { tempFogDensity = dynamicFogDensity; }
            } else if(tempFogDensity > dynamicFogDensity)
            {
                tempFogDensity -= Time.deltaTime * fogLerpSpeed * 0.1f;
                if (tempFogDensity <= dynamicFogDensity) { tempFogDensity = dynamicFogDensity; }
            }
            RenderSettings.fogDensity = tempFogDensity;
        }

        // Set before realFog's alpha is overwritten for the sky shader below.
        RenderSettings.fogColor = realFog;

        // Setting up the light params
        if (directionalLight)
        {
            // All three lights share this color, which is multiplied by the fog color when under
            // liquid.
            Color c = Color.Lerp(realSun, spaceDirectionalLightColor, spaceLerpTime);
			if (isUnderLava || isUnderMud || isUnderWater || isUnderAcid) {
				c *= realFog;
			}
            // At -30 or below on either altitude ramp, f is 0, which turns all three lights off.
            float f = altitudeM * altitudeUnderWater;
            float sunIntensity = Mathf.Lerp((h - weather.humidity * 0.3f) * f, 0f, spaceLerpTime);
            // Each light is disabled unless its intensity is positive, and is updated only while
            // enabled.
            sunLight.enabled = sunIntensity > 0;
            // changing this light rotation to suit the shaders with the same direction params
            if (sunLight.enabled)
            {
                Quaternion sunAngle = Quaternion.Euler(time * 360f - 90f, 0f, 0f);
                sunLight.transform.localRotation = sunAngle;
                sunLight.intensity = sunIntensity;
                sunLight.color = c;
            }

            // Mirror of h using +dir.y, so the moon rises as the sun sets.
            float moonHeight = (dir.y - sunNightHeight) * sunhAdj;
            moonHeight = Mathf.Clamp01(moonHeight);

            float moonIntensity = Mathf.Lerp((moonHeight - weather.humidity * 0.3f) * f, 0f, spaceLerpTime);
            moonLight.enabled = moonIntensity > 0;
            if (moonLight.enabled)
            {
                Quaternion moonAngle = Quaternion.Euler(time * 360f + 90f, 0f, 0f);
                moonLight.transform.localRotation = moonAngle;
                moonLight.intensity = moonIntensity;
                moonLight.color = c;
            }

            float spaceIntensity = Mathf.Lerp(0f, 1f * f, spaceLerpTime);
            spaceLight.enabled = spaceIntensity > 0;
            if (spaceLight.enabled)
            {
                spaceLight.intensity = spaceIntensity;
                spaceLight.color = c;
            }
        } else {
			sunLight.enabled = false;
			moonLight.enabled = false;
			spaceLight.enabled = false;
		}
		// Moving the sphere with the planet
		Quaternion a = Quaternion.Euler(time*360f + 90f,0,0);
		// Uses the same +90 offset as the moon light.
		sphereSky.localRotation = a;

		// Fading the stars in while in space
		if (inSpace) {
			// Fades over 1/(0.1 * starsLerpSpeed) seconds, which is 20 by default, and stays
			// within 0..1.
			spaceStarsDensity += Time.deltaTime*starsLerpSpeed*0.1f;
			if (spaceStarsDensity >= 1f) spaceStarsDensity = 1f;
					
		} else {
			spaceStarsDensity -= Time.deltaTime*starsLerpSpeed*0.1f;
			if (spaceStarsDensity <= 0f) spaceStarsDensity = 0f;
		}

		// Updating the sky shader
		if (skyMaterial != null) {
			skyMaterial.SetVector("_SunDir", dir);

			Color moonLightColor = new Color (0f, 0f, 0f, h);
			skyMaterial.SetColor ("_LOD1Color", moonLightColor);
			// Below, both altitude factors are inverted after the lights have used them, so the
			// depth and water hues grow toward 1 as the player goes deeper.
			skyMaterial.SetColor ("_FogColor", realFog);

			// altitude - fog near the sea lvl ... 
			altitudeM = Mathf.Lerp (1f, 0f, altitudeM);
			altitudeUnderWater = Mathf.Lerp (1f, 0f, altitudeUnderWater);
			depthHueColor.a = altitudeM;
			skyMaterial.SetFloat ("_SpaceHue", spaceStarsDensity);				
			skyMaterial.SetColor ("_DepthHue", depthHueColor);
			realFog.a = altitudeUnderWater;
			skyMaterial.SetColor ("_WaterHue", realFog);
			// This is an offset, not a running total, so the clouds sway between random
			// directions.
			skyMaterial.SetTextureOffset ("_CloudTex", GetDir ());
		}

		if (groundMaterials != null) {
			foreach (Material material in groundMaterials)
        		material.SetColor("_SunLight", realSun);
		}

		// Sounds start only on the frame the hour crosses 5, for example 4.99 then 5.01; a wrap
		// past midnight does not trigger them.
		float hour = (oldTime - Mathf.FloorToInt(oldTime)) * 24f;
		if (hour < 5f && timeInHours >= 5f) {
			// morning at 5am
			StartCoroutine(MorningSounds());
		}
        // Showing the night effect at night near the surface
		float playerAlt = PlayerAltitude ();
		// True from 4 to 22 hours while within -20..40 of terrain height.
		bool showNightEffect = timeInHours >= 4f 	&& 
			timeInHours < 22f   					&& 
			                       					playerAlt > -20f 
			                    				   && 
			playerAlt < 40f;
	
        if (nightEffect != null)
        {
            // Active when showNightEffect is false and the player is not in space, that is at
            // night or outside the altitude band; SetActive runs only when the state changes.
            if (nightEffect.activeSelf != (!showNightEffect && !inSpace))
            {
                nightEffect.SetActive(!showNightEffect && !inSpace);
            }
        }
    }

	// Smoothly interpolated random offset for scrolling the clouds
	private Vector2 GetDir() {
		// Period indices of the current call and of the previous call.
		int p0 = (int)(dirAdj*timeFreq);
		int n0 = (int) (prevTime*timeFreq);

		// First call only: seeds a target, which the period change below moves into prevValue.
		if (prevTime < 0)
			nextValue = UnityEngine.Random.insideUnitCircle;

		if (p0 != n0) {
			prevValue = nextValue;
			nextValue = UnityEngine.Random.insideUnitCircle;
		}

		prevTime = dirAdj;

		// Example: dirAdj 90 with timeFreq 1/60 gives 1.5, so p0 is 1 and k is 0.5.
		float k = (dirAdj * timeFreq) - p0;

		return new Vector2 (Mathf.SmoothStep (prevValue.x, nextValue.x, k), Mathf.SmoothStep (prevValue.y, nextValue.y, k)) * scrollSpeed;
	}

	IEnumerator MorningSounds(){
        // Sounds - morning sounds
		yield return new WaitForSeconds (1f);
		if (!NGUITools.mute) {
			// Needs a non-empty morningSounds array.
			morningSoundsSource.clip = morningSounds [UnityEngine.Random.Range (0, morningSounds.Length)];
			morningSoundsSource.Play ();
		}
	}

    IEnumerator BiomeCheck(){
        // Changing fog between frozen ice oceans and normal sea
        while (true) {
            yield return new WaitForSeconds (1f);
		
            // Once a second, a frozen sea or ocean biome under the player moves the fog gradient
            // toward snow fog.
            Vector3i voxel = Vector3i.Floor(player.transform.position);
            int yadj;
            SurfaceProperties area = worldLoader.world.GetEnvironment (voxel, out yadj);
            if (area.biome == Biome.FrozenSea || area.biome == Biome.FrozenOcean) {
                snowBiome = true;
            } else {
                snowBiome = false;
            }
        }
    }
}

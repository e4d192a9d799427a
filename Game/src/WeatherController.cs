/*
 * Drives humidity, wind and weather particles around the player. Every updateFrequency seconds a
 * coroutine lets CalculateWeather ease humidity and wind toward random targets that change every
 * 120 seconds. When humidity reaches weatherThreshold and the player is outdoors, above water
 * level and not in space, it picks sand, snow or rain by biome. The chosen effect goes through
 * UpdateEffect, and the others fade out through the same method with zero particles. Update
 * separately eases the sky's cloud value each frame.
 */
using UnityEngine;
using System.Collections;
using System;
using Blocksters.MathLib;
using Blocksters.Terrain;

public class WeatherController : MonoBehaviour
{
    /// <summary>
    /// Turns Time.time into 120-second periods, since 1 / 0.008333334 is about 120; time 250 falls
    /// in period 2 at fraction 0.083.
    /// </summary>
    private const float timeFreq = 0.008333334f;
    public bool dynamicWeather = true;
    public float updateFrequency = 2f;
    public float humidity;
    public float weatherThreshold = 0.65f;
    public float thunderThreshold = 0.8f;
    public float meteorThreshold = 0.9f;

    public float weatherFogDensity = 0.05f;
    private float tempCloudsDencity;

    private static int MAX_LOD = 3;
    [Serializable]
	public class WeatherLOD
	{
		public float maxParticles;	    
	} 
	
	[Serializable]
	public class WeatherEffect
	{
		public GameObject effect;
		public AudioClip sound;
		public float maxParticles = 500;
		public float maxVolume = 1;
		public float windStrength = 8;

        [SerializeField]
        private WeatherLOD[] weatherLOD = new WeatherLOD[MAX_LOD];
		
		public void Stop()
		{
			if(effect != null) {
				effect.SetActive(false);
			}
		}

        /// <summary>
        /// weatherLOD holds MAX_LOD (3) entries, so valid levels are 0 to 2; this sets only
        /// maxParticles.
        /// </summary>
        public void SetLOD(int lod)
        {
            WeatherLOD l = weatherLOD[lod];
            maxParticles = l.maxParticles;
        }
		
		public void Update(WeatherController weather, float maxParticles) {
			weather.UpdateEffect(this, sound, maxVolume, maxParticles, windStrength);
		}
		
		public void Update(WeatherController weather) 
		{
			Update(weather, maxParticles);
		}
		
		public void Pause(bool value)
		{
			// Looks up the component by the type name "EllipsoidParticleEmitter" and takes the
			// ParticleEmitter on the same object; disabling it stops emission.
			ParticleEmitter emitter = effect.GetComponent("EllipsoidParticleEmitter").GetComponent<ParticleEmitter>();
			emitter.enabled = !value;
		}	
		
		public void FadeOut(WeatherController weather)
		{
			Update(weather, 0);
		}
	}
	
	[Serializable]
	public class Leafs
	{
		public GameObject[] leafsEffect;
		public float maxLeafsParticles = 20;
		
		public void Stop()
		{
			if(leafsEffect.Length > 0) {
				foreach(GameObject leafs in leafsEffect) {
					leafs.SetActive(false);
				}
			}
		}
		
		public void Pause(bool value)
		{
			if(leafsEffect.Length > 0) {
				foreach(GameObject leafs in leafsEffect) {
					ParticleEmitter emitter = leafs.GetComponent<ParticleEmitter>();
					emitter.enabled = !value;
				}
			}
		}
	}   
	
	public WeatherEffect rain;
	public WeatherEffect snow;
	public WeatherEffect sand;
	public Leafs leafs;
	public GameObject weatherSoundSource;
	private AudioSource weatherSound;
	
	public Transform player;
	public CharacterMotor motor;

    public Material skyMaterial;
    /// <summary>
    /// Starts far below zero so that the first CalculateWeather call seeds the targets.
    /// </summary>
    private float prevTime = -100000;
    public float prevValue;
    public float nextValue;

    public TerrainLoader terrainLoader;
    private int caveHeight = 20;
    private int maxDepth =-20;

    private DayTimeManager manager;

    public float cloudsLerpSpeed = 0.5f;

    private Thunder thunder;
    private Meteor meteor;

    private float particlesPercent;

    /// <summary>
    /// Static, so other code can read whether weather is showing; it is set on every coroutine
    /// tick.
    /// </summary>
    public static bool isWeather;

    private Vector3 wind;
    private Vector3 prevWind;
    private Vector3 nextWind;

    public void SetLOD(int lod)
    {
        // Negative levels are ignored and leave the current particle counts unchanged.
        if (lod >= 0)
        {
            rain.SetLOD(lod);
            snow.SetLOD(lod);
            sand.SetLOD(lod);
        }
    }
    private void Awake()
    {
        if(player == null) {
            // Falls back to the object tagged "Player" when none is assigned in the inspector.
            player = GameObject.FindGameObjectWithTag("Player").transform;
        }

        manager = GetComponent<DayTimeManager>();

        thunder = GetComponent<Thunder>();
        meteor = GetComponent<Meteor>();

        weatherSound = weatherSoundSource.GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        // Started by name so that EndWeather's StopCoroutine("_StartWeather") can stop it.
        StartCoroutine("_StartWeather");
    }
    private void OnDisable()
    {
        EndWeather();
    }
    private void Update()
    {
        // Clouds aim at one minus humidity, so humidity 0.7 targets 0.3; in space they climb
        // toward 1 instead.
        float td = 1.0f - humidity;
        if(motor.InSpace()) {
            // Moves at cloudsLerpSpeed * 0.1 per second (0.05 by default) and clamps so it never
            // overshoots the target.
            tempCloudsDencity += Time.deltaTime*cloudsLerpSpeed*0.1f;
            if(tempCloudsDencity >= 1.0f) {
                tempCloudsDencity = 1.0f;
            }
        } else {
            if(tempCloudsDencity > td) {
                tempCloudsDencity -= Time.deltaTime*cloudsLerpSpeed*0.1f;
                if(tempCloudsDencity <= td) tempCloudsDencity = td;
            } else if(tempCloudsDencity < td) {
                tempCloudsDencity += Time.deltaTime*cloudsLerpSpeed*0.1f;
                if(tempCloudsDencity >= td) tempCloudsDencity = td;
            }
        }

        skyMaterial.SetFloat("_CloudMin", tempCloudsDencity);
    }

    private IEnumerator _StartWeather()
    {
        while(true) {
            yield return StartCoroutine(Helper.WaitForSecondsWithPause(updateFrequency));

            // In space worlds or with dynamicWeather off, humidity keeps its last value, including
            // one set from outside.
            if (TerrainLoader.Mode != Blocksters.Terrain.chunk.WorldMode.Space && dynamicWeather)
            {
                CalculateWeather();
            }

            SurfaceProperties area;
            int yadj;

            Vector3i voxel = Vector3i.Floor(player.position);
            area = terrainLoader.world.GetEnvironment(voxel, out yadj);

            if (humidity >= weatherThreshold && !InCave() && !IsSubmerged() && !IsUnderwaterlevel() && !motor.InSpace()) 
            {
                isWeather = true;

                // A squared 0-to-1 strength above the threshold: with 0.65, humidity 0.825 gives
                // 0.5 and then 0.25, and humidity 1 gives 1.
                particlesPercent = Mathf.InverseLerp(weatherThreshold, 1f, humidity);
                particlesPercent *= particlesPercent;

                // Desert, highland desert, hill, mountain and savanna get sand; tundra, mountain
                // cap and alps get snow; every other biome gets rain, while the other two effects
                // fade and the leaves are hidden.
                switch (area.biome)
                {
                    case Blocksters.Terrain.Biome.Desert:
                    case Blocksters.Terrain.Biome.HighlandDesert:
                        rain.FadeOut(this);
                        snow.FadeOut(this);
                        StopLeafs();
                        sand.Update(this);
                        break;
                    case Blocksters.Terrain.Biome.Tundra:
                        sand.FadeOut(this);
                        rain.FadeOut(this);
                        StopLeafs();
                        snow.Update(this);
                        break;
                    case Blocksters.Terrain.Biome.Hill:
                    case Blocksters.Terrain.Biome.Mountain:
                    case Blocksters.Terrain.Biome.Savanna:
                        rain.FadeOut(this);
                        snow.FadeOut(this);
                        StopLeafs();
                        sand.Update(this);
                        break;
                    case Blocksters.Terrain.Biome.MountainCap:
                    case Blocksters.Terrain.Biome.Alps:
                        sand.FadeOut(this);
                        rain.FadeOut(this);
                        StopLeafs();
                        snow.Update(this);
                        break;
                    default:
                        sand.FadeOut(this);
                        snow.FadeOut(this);
                        StopLeafs();
                        rain.Update(this);
                        break;
                }

                // Thunder and meteor are switched on only in this branch; outside it StopWeather
                // disables both.
                if(thunder != null) {
                    if(humidity >= thunderThreshold) {
                        thunder.enabled = true;
                    } else {
                        thunder.enabled = false;
                    }
                }

                if(meteor != null) {
                    if(humidity >= meteorThreshold) {
                        meteor.enabled = true;
                    } else {
                        meteor.enabled = false;
                    }
                }
            } else {
                isWeather = false;
                StopWeather();
            }

            // When muted, the weather sound is stopped on every tick; UpdateEffect starts playback
            // only when not muted.
            if(NGUITools.mute) 
            {
                weatherSound.Stop();
            }
        }
    }

    private bool IsUnderwaterlevel()
    {
        // A fixed height: below y = -20, weather is suppressed.
        if (player.transform.position.y < -20f) return true;
        return false;
    }
    private bool IsSubmerged()
    {
        if (motor != null)
        {
            return motor.swimming.headUnderwater;
        }
        return false;
    }
    public bool InCave()
    {
        if (terrainLoader == null) return false;
        var world = terrainLoader.getWorld();
        if (world == null) return false;
        int px = Mathf.FloorToInt(player.position.x);
        int py = Mathf.FloorToInt(player.position.y);
        int pz = Mathf.FloorToInt(player.position.z);
        // Checks the 19 blocks directly above the player's block (caveHeight - 1); any solid or
        // liquid one counts as a roof.
        for (int i = 1; i < caveHeight; i++)
        {
            var type = world[px, py + i, pz].type;
            if (type.solid || type.liquid)
            {
                return true;
            }
        }

        if (manager.PlayerAltitude() < maxDepth) return true;

        return false;
    }

    void UpdateEffect(WeatherEffect weather, AudioClip sound, float volume, float maxParticles, float strength) {
        GameObject effect = weather.effect;

        if (effect != null) {
            ParticleEmitter emitter = effect.GetComponent<ParticleEmitter>();
                    
            if (effect.activeInHierarchy) {
                // A fade-out hides the effect only once its emitter has no particles left; until
                // then emission is set to zero so that existing particles run out.
                if(maxParticles == 0.0f && emitter.particleCount == 0) {
                    weather.Stop();
                } else {
                    UpdateEmitter(emitter, maxParticles * particlesPercent, strength);
                }
            } else {
                // For an inactive effect only a positive request does anything; in a cave the
                // effect stays off, and the sound only has its volume set.
                if(maxParticles > 0.0f) {
                    if (!InCave()) {
                        UpdateEmitter(emitter, maxParticles*particlesPercent, strength);
                        effect.SetActive(true);
                    }

                    if(weatherSound != null) {
                        // Volume is set only while an effect is being switched on, e.g. maxVolume
                        // 1 at particlesPercent 0.25 gives 0.25.
                        weatherSound.volume = volume * particlesPercent;

                        if (sound != null && !InCave()) weatherSound.clip = sound;

                        if (!NGUITools.mute && weatherSound.isPlaying == false && !InCave())
                        {
                            weatherSound.Play();
                        }
                    }
                }
            }
        }
    }

    void UpdateEmitter(ParticleEmitter emitter, float emission, float strength) {
        emitter.maxEmission = emission;
        emitter.minEmission = emission;
        // Equal min and max emission give a fixed rate; wind scales the horizontal velocity while
        // the existing vertical fall speed is kept.
        emitter.worldVelocity  = new Vector3(strength*wind.x, emitter.worldVelocity.y, strength*wind.z);
    }
	
	public void UpdateLeafs(float maxParticles) {
		GameObject[] leafsEffect = leafs.leafsEffect;
		if(leafsEffect != null && leafsEffect.Length > 0  && !InCave()) {
			// Leaves use the same strength factor but take the unscaled wind as their velocity.
			float emisson = maxParticles * particlesPercent;
			foreach(GameObject leaf in leafs.leafsEffect) {
                ParticleEmitter emitter = leaf.GetComponent<ParticleEmitter>();
                emitter.maxEmission = emisson;
                emitter.minEmission = emisson;
				emitter.worldVelocity = wind;
				leaf.SetActive(true);
			}			
		}
	}
	
	public void StopLeafs() {
		GameObject[] leafsEffect = leafs.leafsEffect;
		if(leafsEffect != null && leafsEffect.Length > 0) {
			foreach(GameObject leaf in leafs.leafsEffect) {
				if(leaf != null) {
					leaf.SetActive(false);
				}
			}			
		}
		
	}
	
	void StopWeather()
	{
		// Fades instead of stopping, so the particles already falling run out before later ticks
		// hide each effect; the sound stops at once.
		rain.FadeOut(this);
		snow.FadeOut(this);
		sand.FadeOut(this);
		StopLeafs();
		if(weatherSound != null) weatherSound.Stop();

        if (thunder != null) thunder.enabled = false;
        if (meteor != null) meteor.enabled = false;
	}
	
	void EndWeather()
	{
		// Unlike StopWeather, this hides every effect at once and ends the update loop.
		StopCoroutine("_StartWeather");
		
		rain.Stop();
		snow.Stop();
		sand.Stop();
		StopLeafs();
		if(weatherSound != null) weatherSound.Stop();

        if (thunder != null) thunder.enabled = false;
        if (meteor != null) meteor.enabled = false;
	}

    private float GetRandomValue(float clamp = 0.1f) 
    {
        // v lies in -1 to 1; values closer to zero than clamp are pushed out to ±clamp, e.g. 0.03
        // becomes 0.1 and -0.05 becomes -0.1.
        float v = 2 * UnityEngine.Random.value - 1.0f;
        return Mathf.Abs(v) >= clamp ? v : Mathf.Sign(v) * clamp; 
    }
    
    private void CalculateWeather()
    {
        float time = Time.time;

        int chunkTime = (int)(time * timeFreq);
        int chunkTimePrev = (int)(prevTime * timeFreq);

        // On the first call this seeds the targets; the stored period of -100000 differs from the
        // current one, so the block below moves them to prev and draws new targets.
        if (prevTime < 0)
        {
            nextValue = UnityEngine.Random.value;
            nextWind = new Vector3(GetRandomValue(), 0.0f, GetRandomValue());
        }
        // Entering a new 120-second period makes the old target the starting point and draws a new
        // target.
        if (chunkTime != chunkTimePrev)
        {
            prevValue = nextValue;
            nextValue = UnityEngine.Random.value;

            prevWind = nextWind;
            nextWind = new Vector3(GetRandomValue(), 0.0f, GetRandomValue());
        }

        prevTime = time;

        // The fraction through the current period, eased with SmoothStep; time 300 is period 2 at
        // 0.5, so humidity sits halfway between prevValue and nextValue.
        float p = time * timeFreq - chunkTime;
        humidity = Mathf.SmoothStep(prevValue, nextValue, p);

        float x = Mathf.SmoothStep(prevWind.x, nextWind.x, p);
        float z = Mathf.SmoothStep(prevWind.z, nextWind.z, p);
        wind = new Vector3(x, 0f, z);
    }

    public void RecalculateWeather()
    {
        // Replaces both ends of the current humidity ease and leaves the wind alone; nextValue is
        // replaced again at the next period boundary.
        prevValue = UnityEngine.Random.Range(0f, 1f);
        nextValue = UnityEngine.Random.Range(0f, 1f);
    }
}

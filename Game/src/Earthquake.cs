/*
 * Runs random earthquakes while the world mode is Earth, Water or Lava. It waits a random
 * pause-aware interval, then, unless the player is in space, starts a camera shake. Until the
 * shake flag clears or the player reaches space, it repeatedly notifies, damages a grounded player
 * and plays the sound. Lava halves the interval, doubles the duration and raises the damage.
 */
using UnityEngine;
using System.Collections;

public class Earthquake : MonoBehaviour {	
	public CameraEffect cameraEffect;
	public CharacterMotor motor;
	public PlayerHealth health;
	public AudioSource earthquakeSound;
	public int earthQuakeMinFreaquency = 2000;
	public int earthQuakeMaxFreaquency = 6000;
	public float minDuration = 10f;
	public float maxDuration = 20f;

	public bool EarthquakeModes() {
		return TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Earth || 
			TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Water ||
			TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Lava;
	}

	void Start () {
		StartCoroutine(EarthQuake());
	}

	public IEnumerator EarthQuake() {
		// The mode is checked only here, so a mode change ends the coroutine after the current
		// quake.
		while(EarthquakeModes()) {
			yield return StartCoroutine (Helper.WaitForSecondsWithPause(Random.Range(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Lava ? earthQuakeMinFreaquency * 0.5f :earthQuakeMinFreaquency, 
				TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Lava ? earthQuakeMaxFreaquency * .5f : earthQuakeMaxFreaquency)));
			Analytics.LogEvent("Earthquake");
			
			//Check to see if the player is in space, if not, start the earthquake
			if(!motor.InSpace()) {
				float earthQuakeDuration = Random.Range(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Lava ? minDuration * 2 : minDuration, TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Lava ? maxDuration * 2 : maxDuration);
				cameraEffect.DoEarthQuake(Random.Range(0.01f, 0.1f), Random.Range(0.01f, 0.1f), earthQuakeDuration);
				cameraEffect.isEarthQuakeActive = true;
			}
			
			while(cameraEffect.isEarthQuakeActive && !motor.InSpace()) {
				Notify.Notification(com.quavarex.i18n.T.UI("Earthquake!!!"), Color.red, 2f);
				if (motor.IsGrounded()) {
					// Damage is a random share of max health, 3–6% normally or 8–12% in Lava,
					// passed as a negative amount.
					health.GetAttacked(-Random.Range(health.GetMaxHealth() * (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Lava ? .08f : .03f), health.GetMaxHealth() * (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Lava ? .12f : .06f)));
				}
				if (!earthquakeSound.isPlaying) {
					earthquakeSound.Play();
				}
				// The int overload excludes 3, so each step waits 1 or 2 seconds.
				yield return new WaitForSeconds(Random.Range(1, 3));
			}
			if (earthquakeSound.isPlaying) {
				earthquakeSound.Stop();
			}
		}
		
		yield return new WaitForEndOfFrame();
	}
}

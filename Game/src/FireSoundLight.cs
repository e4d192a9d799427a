/*
 * Once a second, reads the block light at this object's position and converts it to RGB. If every
 * channel lies within MinLight to MaxLight, an audio source fades in; once the light leaves that
 * range, it fades out. soundPlaying holds the current target, so a fade starts only when the state
 * changes. Each fade stops the other by name before it starts, so the two never run together.
 */
using UnityEngine;
using System.Collections;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class FireSoundLight : MonoBehaviour {
	private IWorld world;
	public bool soundPlaying = false;
	public float maxVolume = 0.2f;
	public float fadeSpeed = 0.1f;
	public AudioSource soundsSource;
	public Color32 MinLight = new Color32(0,0,0, 255);
	public Color32 MaxLight = new Color32(255,255,255, 255);

	void Start () {
		world = GameObject.FindGameObjectWithTag("Terrain").GetComponent<TerrainLoader>().world;
		soundsSource.volume = 0f;
		StartCoroutine(CustomUpdate());
	}
	
	IEnumerator CustomUpdate() {	
		while (true){
			Vector3i voxel = Vector3i.Floor(transform.position);

		    Block block = world[voxel];
		    BlockLight bllight = block.light;
			Color32 light = toRGB(bllight);
			if (InRange(MinLight, MaxLight, light)){
				// While NGUITools.mute is set, no fade-in starts, but a running sound can still
				// fade out.
				if (!soundPlaying && !NGUITools.mute) {
					Debug.Log("Light is in range: " + light);
					StopCoroutine("StopPlayer");
					// Both fades are started by name, because StopCoroutine with a string only
					// stops coroutines that were started with a string.
					StartCoroutine("StartPlayer");
					soundPlaying = true;
				}
			} else {
				if (soundPlaying) {
					Debug.Log("Light not in range: " + light);
					StopCoroutine("StartPlayer");
					StartCoroutine("StopPlayer");
					soundPlaying = false;
				}
			}
			yield return new WaitForSeconds(1);
		}
	}

	IEnumerator StartPlayer(){
		soundsSource.Play();
		// Volume rises by fadeSpeed per second: with maxVolume 0.2 and fadeSpeed 0.1, the fade-in
		// takes about two seconds.
		while(soundsSource.volume < maxVolume){
			soundsSource.volume += Time.deltaTime * fadeSpeed;
			yield return new WaitForEndOfFrame();
		}
		yield return new WaitForEndOfFrame();
	}
	
	IEnumerator StopPlayer(){
		// The fade ends just above zero, and Stop then silences the source.
		while(soundsSource.volume > 0.01f){
			soundsSource.volume -= Time.deltaTime * fadeSpeed;
			yield return new WaitForEndOfFrame();
		}
		soundsSource.Stop();
		yield return new WaitForEndOfFrame();
	}

	// Converts lighting to RGB based on block's light builtin
	    private Color32 toRGB(BlockLight light)
	    {
	        // Each light channel is scaled by 16, so a channel value of 15 becomes 240.
	        return new Color32(
	            (byte)(light.R * 16),
	            (byte)(light.G * 16),
	            (byte)(light.B * 16),
	            255);
	    }

	// Check if a value is in a range with aceppting overflowed ranges
	    private bool InRange(float min, float max, float value)
	    {
	    	// When min is greater than max, the range wraps: with min 200 and max 50, the values
	    	// 220 and 30 pass and 100 fails.
	    	if (min <= max)
				return min <= value && value <= max;
			else
				return value >= min || value <= max;
	    }

	// Check if 2 colors are in a range of 2 colors
	    public bool InRange(Color32 minLight, Color32 maxLight, Color32 light)
	    {
	        return InRange(minLight.r, maxLight.r, light.r) && InRange(minLight.g, maxLight.g, light.g) && InRange(minLight.b, maxLight.b, light.b);
	    }
}

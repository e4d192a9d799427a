/*
 * Pulses a renderer's emission colour between two colours. OnEnable resets it to the minimum and
 * starts a coroutine that ramps up, holds for five seconds, ramps down, holds for five seconds,
 * and repeats.
 */
using UnityEngine;
using System.Collections;

public class DragonGlowHand : MonoBehaviour {
	public Renderer dragonRenderer;
	private Material dragonMaterial;
	public Color minGlowColor;
	public Color maxGlowColor;
	private float glowPercent;
	public float fadeSpeed = .5f;
	
	// Use this for initialization
	void OnEnable () {
		if (dragonRenderer != null) {
			glowPercent = 0;
			// Renderer.material yields a per-renderer instance, so the colour change stays on this
			// renderer; OnDestory destroys that instance.
			dragonMaterial = dragonRenderer.material;
			//  Starting with 4.3 P1 for a fade effect you'll have 
			// to enable emission on the shader assigned to your material.
			
			if (dragonMaterial != null) {
				dragonMaterial.SetColor("_EmissionColor", Color.Lerp(minGlowColor, maxGlowColor, glowPercent));
			}
		}
		
		StartCoroutine(Glow (fadeSpeed));
	}
	
	public IEnumerator Glow(float fadeSpeed) {
		while (true) {
			while (glowPercent < 1f) {
				// A full ramp takes 1/fadeSpeed seconds of frame time, e.g. 2 seconds at the
				// default of 0.5.
				glowPercent+=Time.deltaTime * fadeSpeed;
				
				// Clamped so the exact end colour is reached and the loop exits.
				if (glowPercent > 1f) {
					glowPercent = 1f;
				}
				
				if (dragonMaterial != null) {
					dragonMaterial.SetColor("_EmissionColor", Color.Lerp(minGlowColor, maxGlowColor, glowPercent));
				}
			
				yield return new WaitForEndOfFrame();
			}
			yield return new WaitForSeconds(5);
			while (glowPercent > 0f) {
				glowPercent-=Time.deltaTime * fadeSpeed;
				
				if (glowPercent < 0f) {
					glowPercent = 0f;
				}
				
				if (dragonMaterial != null) {
					dragonMaterial.SetColor("_EmissionColor", Color.Lerp(minGlowColor, maxGlowColor, glowPercent));
				}
			
				yield return new WaitForEndOfFrame();
			}
			yield return new WaitForSeconds(5);
		}
	}
	
	public void OnDestory() {
		if (dragonMaterial != null) {
			DestroyImmediate(dragonMaterial);
		}
	}
}

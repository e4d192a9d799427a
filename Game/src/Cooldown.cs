/*
 * Shows a cooldown as a filled sprite plus an icon, driven either by percentages passed to
 * UpdatableIndicator or by a countdown it times itself, with fades in and out. The auto flag
 * blocks outside updates during a countdown and is cleared when the fill loop ends or on disable.
 * Calling AutoIndicator mid-countdown restarts it by zeroing the shared timer.
 */
using UnityEngine;
using System.Collections;

public class Cooldown : MonoBehaviour {
	public UIFilledSprite sprite;
	public UISlicedSprite icon;
	public float uppearFadeLenggth;
	public float dissapearFadeLenggth;
	public float maxAlpha;
	public Color color;
	public bool smoothFade;

	float timer;
	float fill;
	bool faded;
	bool auto;
	// Use this for initialization
	void Start () {
		sprite.color = color;
		icon.color = color;
	}

	// Deactivation stops running coroutines, so a countdown cut short must not keep auto set.
	void OnDisable () {
		auto = false;
	}

	public void UpdatableIndicator(float percent, string name) {
		if(!auto) {
			if(percent > 0.0f) {
				// faded makes the fade-in run once per stretch of nonzero percentages, and the
				// fade-out only after one.
				if(!faded) {
					StartCoroutine(FadeIn());
					faded = true;
				}
			}
			else {
				if(gameObject.activeInHierarchy && faded) {
					StartCoroutine(FadeOut());
				}
				faded = false;
			}
			sprite.fillAmount = percent;
			if(icon.spriteName != name) {
				icon.spriteName = name;
			}
		}
	}

	public void AutoIndicator(float cooldown, string name) {
		if(!auto && gameObject.activeInHierarchy) {
			timer = 0;
			auto = true;
			StartCoroutine(Auto(cooldown, name));
		} else {
			timer = 0;
		}
	}
	
	IEnumerator Auto(float cooldown, string name){
		fill = 0f;
		icon.spriteName = name;
		StartCoroutine(FadeIn());
		StartCoroutine(Filled(cooldown));

		// Only Auto advances timer, and Filled maps it to the fill: 1.5 of a 3 second cooldown
		// gives 0.5.
		while(timer < cooldown){
			timer += Time.deltaTime;

			yield return 0;
		}
		StartCoroutine(FadeOut());
	}
	
	IEnumerator Filled(float cooldown){
		while(timer < cooldown){
			fill = Mathf.InverseLerp(0, cooldown, timer);
			sprite.fillAmount = fill;
			yield return 0;
		}
		auto = false;
	}

	IEnumerator FadeIn() {
		if(smoothFade) {
			color.a = 0f;
			float time = 0f;
			while(time < uppearFadeLenggth) {
				time += Time.deltaTime;
				color.a = Mathf.InverseLerp(0f, uppearFadeLenggth, time) * maxAlpha;
				sprite.color = color;
				icon.color = color;
				yield return 0;
			}
		} else {
			color.a = 1f * maxAlpha;
			sprite.color = color;
			icon.color = color;
		}
	}

	IEnumerator FadeOut() {
		if(smoothFade) {
			color.a = maxAlpha;
			float time = 0f;
			while(time < dissapearFadeLenggth) {
				time += Time.deltaTime;
				// The swapped InverseLerp ends count down, so halfway through the fade alpha is
				// half of maxAlpha.
				color.a = Mathf.InverseLerp(dissapearFadeLenggth, 0f, time) * maxAlpha;
				sprite.color = color;
				icon.color = color;
				yield return 0;
			}
		} else {
			color.a = 0f * maxAlpha;
			sprite.color = color;
			icon.color = color;
		}
	}
}

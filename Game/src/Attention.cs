/*
 * Blinks a widget between its normal and attention colors each second, starting the loop on enable
 * and restoring the normal color on disable.
 */
using UnityEngine;
using System.Collections;

public class Attention : MonoBehaviour {
	public UIWidget button;
	public Color normalColor;
	public Color attentionColor;
	// Use this for initialization
	void OnEnable () {
		StartCoroutine("StartAttention");
	}
	
	void OnDisable() {
		button.color = normalColor;
	}
	
	IEnumerator StartAttention() {
		while(true) {
			button.color = normalColor;
			yield return new WaitForSeconds(1.0f);
			button.color = attentionColor;
			yield return new WaitForSeconds(1.0f);
		}
	}
}

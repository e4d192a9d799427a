/*
 * Plays this object's AudioSource when NGUI sends OnClick, unless NGUI sound is muted.
 */
using UnityEngine;

public class DoorsSound : MonoBehaviour
{

	GameSettings settings;

	AudioSource sound;

	void Start () {
		sound = this.gameObject.GetComponent<AudioSource>();
	}

	void OnClick(){
		if(!NGUITools.mute && sound != null)
			sound.Play();
	}
}

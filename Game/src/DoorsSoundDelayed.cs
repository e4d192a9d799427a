/*
 * On click, plays the AudioSource on the first object tagged soundObjTag after soundDelay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoorsSoundDelayed : MonoBehaviour
{

	GameSettings settings;

	AudioSource sound;

    public float soundDelay = 2.0f;
    public string soundObjTag = "DoorSound";

	void Start () {
		sound = GameObject.FindGameObjectWithTag(soundObjTag).GetComponent<AudioSource>();
	}

	void OnClick(){
		if(!NGUITools.mute && sound != null)
            StartCoroutine(PlayDelayedSound());
	}

	public IEnumerator PlayDelayedSound(){
        yield return new WaitForSeconds(soundDelay);
        // Mute is checked again after the wait, so muting during the delay silences the sound.
        if (!NGUITools.mute && sound != null)
            sound.Play();
    }
}

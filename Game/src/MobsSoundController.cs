/*
 * Plays a random clip from sounds on this object's AudioSource in an endless loop, skipping plays
 * while NGUI is muted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class MobsSoundController : MonoBehaviour
{

	public AudioClip[] sounds;
	AudioSource audio;
	public float soundsLengthFrom =  20;
	public float soundsLengthTo =  50;
	void Start () {
		audio = GetComponent<AudioSource>();
		StartCoroutine(Play());
	}

	IEnumerator Play(){
		while(true){
			yield return new WaitForSeconds(5);
			if(!NGUITools.mute){
				audio.clip = sounds[Random.Range(0,sounds.Length)];
				audio.Play();
			}
			// With the defaults, plays start 25 to 55 seconds apart: the fixed 5 plus a random 20
			// to 50.
			yield return new WaitForSeconds(Random.Range(soundsLengthFrom,soundsLengthTo));
		}
	}
}

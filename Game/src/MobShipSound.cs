/*
 * Once per second, keeps this object's AudioSource playing while its CharacterMotor reports
 * swimming and NGUI sound is not muted, and stops it otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MobShipSound : MonoBehaviour
{

	CharacterMotor m;
	AudioSource audio;
	void Start () {
		m = GetComponent<CharacterMotor>();
		audio = GetComponent<AudioSource>();
		StartCoroutine(CustomUpdate());
	}

		IEnumerator CustomUpdate(){
			while(true){
				yield return new WaitForSeconds(1);
				if(m.swimming.swimming && !NGUITools.mute){
					if(!audio.isPlaying)
						audio.Play();

				}else {
					if(audio.isPlaying)
						audio.Stop();
				}
			}
		}


}

/*
 * Adds this object to the bossList of the BackgroundSoundController on the Player-tagged object at
 * Start and removes it when destroyed, so boss music follows it.
 */
using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain;
using Blocksters.Terrain.renderer;
using Blocksters.Terrain.chunk;
public class BossSoundCheck : MonoBehaviour
{
	
	BackgroundSoundController soundController;

	void Start () {
		soundController = GameObject.FindGameObjectWithTag("Player").GetComponent<BackgroundSoundController>();
		if(soundController != null) {
			soundController.bossList.Add(gameObject);
		}
	}

	void OnDestroy () {
		if(soundController != null) {
			soundController.bossList.Remove(gameObject);
		}
	}

}

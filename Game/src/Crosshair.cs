/*
 * Every three seconds decides whether the crosshair shows. On listed platforms it shows only with
 * a controller, an active weapon object or split touch controls, and elsewhere it always shows.
 */
using UnityEngine;
using System.Collections;

public class Crosshair : MonoBehaviour {
	public RuntimePlatform[] platforms;

	public GameObject gun;
	public GameObject bow;
	public GameObject mashineGun;
	public GameObject rocketLauncher;

	public GameObject crosshair;

	IEnumerator CheckCrossHair () {
		bool mobile = false;
		foreach(RuntimePlatform platform in platforms) {
			if(Application.platform == platform) {
				mobile = true;
			}
		}

		while(true) {
			if(mobile) {
				if(ControllerCheck.hasController) {
					crosshair.SetActive(true);
				} else if(gun.activeSelf || bow.activeSelf || mashineGun.activeSelf || rocketLauncher.activeSelf || GameSettings.SplitTouchControls) {
					crosshair.SetActive(true);
				} else {
					crosshair.SetActive(false);
				}
			} else {
				crosshair.SetActive(true);
			}
			yield return new WaitForSeconds(3f);
		}
	}
	
	void OnEnable () {
		// Stops any loop left from an earlier enable so only one check runs.
		StopAllCoroutines();
		StartCoroutine("CheckCrossHair");
	}
}

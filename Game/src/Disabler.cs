/*
 * Logs its own deactivation and then deactivates disableWith too, when it is set.
 */
using UnityEngine;

public class Disabler : MonoBehaviour {
	public GameObject disableWith;

	void OnDisable() {
		Debug.Log("Disabled " + gameObject.name, gameObject);
		if(disableWith != null) {
			disableWith.SetActive(false);
		}
	}
}

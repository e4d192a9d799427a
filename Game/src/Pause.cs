/*
 * Switches off the TouchControl on this GameObject when pausing and switches it back on when
 * resuming.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	void PauseGame(){

		TouchControl tc = this.gameObject.GetComponent<TouchControl>();

		tc.enabled = false;
	}

	void ResumeGame(){
		TouchControl tc = this.gameObject.GetComponent<TouchControl>();

		tc.enabled = true;
	}
}

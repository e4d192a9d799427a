/*
 * Sets the GUI scale preference's default to 1.2 when the screen is 4:3 or narrower.
 */
using UnityEngine;

public class DefaultGuiScale : MonoBehaviour {
	public FloatPreference guiScale;
	// Use this for initialization
	void Awake () {
		Debug.Log("Screen.width " + (float)Screen.width/(float)Screen.height);
		if(Screen.width * 768 <= Screen.height * 1024) {
			guiScale.DefaultValue = 1.2f;
		}
	}
}

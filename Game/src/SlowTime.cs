/*
 * Holding G halves game speed and H slows it to a tenth; otherwise speed is normal.
 */
using UnityEngine;

public class SlowTime : MonoBehaviour {
	void Update () {
		if(Input.GetKey(KeyCode.G)) {
			Time.timeScale = 0.5f;
		} else if(Input.GetKey(KeyCode.H)) {
			Time.timeScale = 0.1f;
		} else {
			Time.timeScale = 1.0f;
		}
	}
}

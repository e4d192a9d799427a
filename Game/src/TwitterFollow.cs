/*
 * Follow only logs the configured user id; nothing is sent anywhere.
 */
using UnityEngine;

public class TwitterFollow : MonoBehaviour {
	public string userId;

	public void Follow () {
		Debug.Log ("Following user "+userId+" in twitter");
	}
}

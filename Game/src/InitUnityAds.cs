/*
 * Holds one app id field per platform; Start does nothing with them.
 */
using UnityEngine;

 
public class InitUnityAds : MonoBehaviour 
{

	public string androidAppId = "YOUR_ANDROID_APP_ID";
	public string iosAppId = "YOUR_IOS_APP_ID";


	// Use this for initialization
	void Start () {
    }
	

}

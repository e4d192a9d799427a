using UnityEngine;
using DropboxKit;

public class CreateSharedLinkDemo : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Requests a share link for a fixed root-level file and logs the raw reply.
		DropboxAPI.SharingCreateSharedLinkWithSettings ("/SampleImage.PNG", (json) => {
			Debug.Log (json);
		});
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

using UnityEngine;
using DropboxKit;

public class UploadDemo : MonoBehaviour
{
	public Texture2D texture;
	// Use this for initialization
	void Start ()
	{
		// EncodeToPNG needs the texture to be readable in its import settings.
		byte[] bytes = texture.EncodeToPNG ();
		DropboxAPI.FilesUpload ("SampleImage.PNG", bytes, (progress) => {
			Debug.Log ((progress * 100f) + "%");
		}, (json) => {
			Debug.Log (json);
		});
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

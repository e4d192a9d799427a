using UnityEngine;
using UnityEngine.UI;
using DropboxKit;

public class DownloadDemo : MonoBehaviour
{
	public RawImage image;
	// Use this for initialization
	void Start ()
	{
		DropboxAPI.FilesDownload ("/sampleimage.png", (progress) => {
			Debug.Log ((progress * 100f) + "%");
		}, (data) => {
			// The 1x1 size is only a starting point, because LoadImage resizes the texture to the
			// decoded image.
			Texture2D texture = new Texture2D(1, 1);
			texture.LoadImage (data);
			image.texture = texture;
			image.SetNativeSize ();
		});
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}

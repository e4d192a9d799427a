/*
 * Swaps a texture for a user-chosen theme. Start loads the built-in texture from Resources and, if
 * the saved theme is not Default, overwrites that same texture object in place from an image file
 * under the user's Documents folder. currentTheme is static, shared by every instance, and set
 * only by SetTheme, which also persists it.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ThemeManager : MonoBehaviour {

	protected static string currentTheme;
    public string filename;

    protected Texture2D texture;
	
	protected virtual void Start () {
        var theme = PlayerPrefs.GetString("Theme", "Default");
        texture = LoadDefault();
        if (theme != "Default") {
            ChangeTexture(theme);
        }
    }

	public Texture2D LoadDefault() {
		// Drops the last four characters of filename, so grass.png loads Theme/grass.
		return Resources.Load("Theme/" + filename.Remove(filename.Length - 4)) as Texture2D;
	}

	public static void SetTheme(string theme) {
		Debug.Log("setting theme to " + theme);
		currentTheme = theme;
        PlayerPrefs.SetString("Theme", theme);
        PlayerPrefs.Save();
	}

	public virtual void ChangeTexture(string theme) {
		if (currentTheme != theme) {
			StartCoroutine(_ChangeTexture(theme));
		}
	}
	
	protected IEnumerator _ChangeTexture(string theme) {
        var path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments)
            + "/Block Story/Themes/" + theme + "/" + filename;
        var uri = new System.Uri(path).AbsoluteUri;

        if (File.Exists(path)) {
			Debug.Log("changing '" + filename + "' to theme " + theme);
			
			WWW loader = new WWW(uri);
			
			yield return loader;
	
			if (!string.IsNullOrEmpty(loader.error)) {
				Debug.LogError(loader.error);
			}

            if (loader.size > 0) {
                loader.LoadImageIntoTexture(texture);
            }
		}
	}
}

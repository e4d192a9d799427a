/*
 * Shows a picture with a file link to its path and can share it. Show stores the texture and tells
 * the object tagged Settings to display the picture. OnDisable destroys that texture.
 */
using UnityEngine;


public class PictureWindow : MonoBehaviour
{
    public UITexture uiTexture;
    public UIButtonLink link;
    public GameObject buttonBar;

    public GameObject messageBar;
    public GameObject messageOk;
    public UILabel messageLabel;

    public UILabel caption;

    Texture2D texture;

    public void Show(Texture2D tex, string path)
    {
        this.uiTexture.mainTexture = tex;
        this.texture = tex;
        link.url = "file://" + path;

        GameObject.FindWithTag( "Settings" ).SendMessage( "ShowPicture" );
    }

    public void ShareButton()
    {
        UM_ShareUtility.ShareMedia("My Block Story world", "This is my world", texture);
    }

    public void OnDisable()
    {
        // The window owns the texture passed to Show, so callers must not use it after the window
        // is disabled.
        if (texture != null)
        {
            Debug.Log("Destroy the texture");

            this.uiTexture.mainTexture = null;
            UnityEngine.Object.Destroy(texture);
            texture = null;
        }
    }
}

/*
 * Each frame that the left mouse button is held with the custom cursor over this GUITexture, the
 * configured message is sent to the recipient.
 */
using UnityEngine;

public class GUITextureButton : MonoBehaviour {

    public GameObject recipient;
    public string message;


    private GUITexture guiTexture;
    void Start()
    {
        guiTexture = GetComponent<GUITexture>();
    }
    void Update()
    {
		if (Input.GetMouseButton(0))
        {
		    if(guiTexture.HitTest(UICustomCursor.current.Position))
            {
                recipient.SendMessage(message);
            }
		}
    }
}

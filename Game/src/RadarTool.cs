/*
 * Shows the radar and its button while this tool is enabled. On disable it hides the button and
 * sends "Disable" to the radar. Offhand use is passed on as an OnClick broadcast to the radar's
 * hierarchy.
 */
using UnityEngine;

public class RadarTool : MonoBehaviour
{
    public GameObject radar;
	public GameObject radarButton;
	
    void OnEnable()
    {
        if (radar != null) {
			radar.SetActiveRecursively(true);
            radar.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
		}
		if(radarButton != null) {
			radarButton.SetActive(true);
		}
    }
    void OnDisable()
    {
        if (radar != null) {
			radar.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
		if(radarButton != null) {
			radarButton.SetActive(false);
		}
    }

    public void UseOffhand()
    {
        radar.BroadcastMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }
}

/*
 * Shows the hand tool and use button while this component is enabled and hides the button when it
 * is disabled; the button consumes from the inventory collector.
 */
using UnityEngine;

public class TicketTool : MonoBehaviour 
{
	public InventoryCollector inventoryCollector;
	public GameObject useButton ;
	public GameObject handTool;

	void OnEnable()
	{
		if(handTool!=null)
		{
			handTool.SetActive(true);
			handTool.SendMessage("Enable",SendMessageOptions.DontRequireReceiver);
		}

		if(useButton!= null)
		{
			useButton.SetActive (true);
		}
	}
	
	void OnDisable()
	{

		if(handTool!=null)
		{
			// The hand tool object itself stays active; only Disable is broadcast to it and its
			// children.
			handTool.BroadcastMessage("Disable",SendMessageOptions.DontRequireReceiver);
		}
		if(useButton!=null)
		{
			useButton.SetActive (false);
		}

	}

	public void UseButton()
	{
		inventoryCollector.Consume();
		// Logged after consuming, on every press.
		Analytics.LogEvent ("Ticket Used");
	}

}

/*
 * Consumes the equipped weapon-slot item when the use button fires. Eat plays the eat or drink
 * sound unless muted and pushes the hand tool through one bite for drinks or two for food. It then
 * applies the item's effects to the player, raises OnConsume and removes the item through the
 * inventory collector. Enabling and disabling show or hide the hand tool and the use button.
 */
using UnityEngine;
using System.Collections;

public class EatTool : MonoBehaviour {
	public InventoryCollector inventoryCollector;
	public InvEquipment equipment;
	public GameObject useButton;
	public GameObject player;
	public GameObject handTool;
	public static event System.Action<string, InvBaseItem> OnConsume;
	private HandTools tools;
	public bool isDrink ;
	private static AudioSource eatSound;
	private static AudioSource drinkSound;
	/// <summary>
	/// Set for a whole Eat run so repeated presses cannot start overlapping runs, and reset on
	/// enable and disable.
	/// </summary>
	private bool eating;		
	public float eatForce = 0.01f;
	public float eatRotationForce = 3f;
	
	void Awake() {
		if (eatSound == null) {
			eatSound = GameObject.FindWithTag("EatSounds").GetComponent<AudioSource>();
			// The drink sound is found only alongside the first eat-sound lookup; both are static
			// and shared.
			drinkSound = GameObject.FindWithTag("DrinkSound").GetComponent<AudioSource>();
		}
	}

	void UseButton() {
		if (!eating) {
			StartCoroutine (Eat());
		}
	}
	 
	IEnumerator Eat() {
		eating = true;
		InvBaseItem itemBase = equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem;
		
		
		if (itemBase.consumable) { // Let's give the player a button so they can't spam it and set it to false when the item is eaten
			if (!NGUITools.mute){
				if (!isDrink) {
					eatSound.Play();
				} else {
					drinkSound.Play();
				}
			}
			if (tools != null) {
				tools.AddEatForce(-eatForce,-eatRotationForce);
			}
			// Drinks wait 0.5 s before the effects apply, and food waits 1 s.
			yield return new WaitForSeconds(.5f);	// color effects wait while the bite happens
			if (!isDrink) {
				if (tools != null) {
					tools.AddEatForce(-eatForce,-eatRotationForce);
				}
				yield return new WaitForSeconds(.5f);	// color effects wait while the bite happens
			}
			itemBase.ApplyEffects(player, player);	

			if (OnConsume != null) {
				OnConsume("Player", itemBase);
			}
			
			inventoryCollector.Consume();			
			
		}
		yield return new WaitForEndOfFrame();
		eating = false;
	}
		  	
	
	void OnEnable () {
		eating = false;
		if (handTool != null) {
	   	    handTool.SetActive(true);		    
		    handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);		    
		    tools = handTool.GetComponent<HandTools>();
		}
    	
    	if (useButton != null) {
    	    useButton.SetActive(true);
		}
	}
	
	void OnDisable () {
		eating = false;	
		if (handTool != null) {		
	        handTool.BroadcastMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
    	
    	if (useButton != null) {
    	    useButton.SetActive(false);
		}
	}
}

/*
 * Staff tool that opens the spawn-point list. When a spawn point is picked through TeleportToBed
 * and the player has enough mana, it charges needMana, consumes the item and starts the
 * TeleportEffect sequence. Enabling and disabling the tool show or hide the use button and the
 * staff.
 */
using UnityEngine;
using Blocksters.Terrain;
using com.quavarex.i18n;

public class TeleportTool : MonoBehaviour {

	public TeleportEffect teleport;
	public float needMana;
	public InventoryCollector inventoryCollector;
	public InvEquipment equipment;
	public CharacterAttributeScaled mana;
	public GameObject useButton;
	public Inventory inventory;
	
	public GameObject staffObj;

	public void UseButton() {
		// Presses are ignored while a teleport sequence is running.
		if (!teleport.isActive) {
			ShowList();
		}
	}
	
	protected virtual void ShowList() {
		inventory.ShowBedList();
	}
	
	public void TeleportToBed(SpawnPoint bed) {	
		// The list closes before the mana check, so it closes even when the teleport is refused.
		inventory.GameMode();
		if(mana.value >= needMana) {		
			teleport.Activate(bed);
			mana.value -= needMana;
			inventoryCollector.Consume();
			Debug.Log("Teleporting to bed " + bed.name);
		}
		else {
			Notify.Notification(T.UI("Not enough Mana..."), Color.red, 2f);
		}
	}
	
	void OnEnable() {
		if (useButton != null) {
			useButton.SetActive(true);
		}
		
		if(staffObj != null) {
			staffObj.SetActiveRecursively(true);
			staffObj.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
	void OnDisable() {

		if (useButton != null) {
			useButton.SetActive(false);
		}
		
        if(staffObj != null) {
			staffObj.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
	}

}

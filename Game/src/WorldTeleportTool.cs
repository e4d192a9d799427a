/*
 * Variant of the teleport staff that lists worlds instead of spawn points and, if mana suffices,
 * loads the chosen world through TeleportEffect. The mana charge, item use and refusal message
 * match TeleportToBed.
 */
using UnityEngine;
using Blocksters.Terrain;
using com.quavarex.i18n;

public class WorldTeleportTool : TeleportTool {
	
	override protected void ShowList() {
		inventory.ShowWorldList();
	}
	
	public void TeleportTo(string world) {	
		inventory.GameMode();
		if(mana.value >= needMana) {		
			teleport.Activate(world);
			mana.value -= needMana;
			inventoryCollector.Consume();
			Debug.Log("Teleporting to world " + world);
		}
		else {
			Notify.Notification(T.UI("Not enough Mana..."), Color.red, 2f);
		}
	}
}

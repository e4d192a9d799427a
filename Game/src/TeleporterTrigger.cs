/*
 * Trigger volume at a teleporter. A player who enters opens the spawn-point list and is tied to
 * this trigger through the static selected field. Other creatures that are not pets, vehicles or
 * mounted get the teleport effect and are removed after a second. Activate starts the player's
 * teleport and raises OnActivate.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;

public class TeleporterTrigger : MonoBehaviour {
	public static System.Action OnActivate;

	private BoxCollider collider;
	private TeleportEffect effect;
	
	/// <summary>
	/// Shared by all triggers: Activate sets it so that arriving inside the destination
	/// teleporter's trigger does not reopen the list, and that arrival clears it.
	/// </summary>
	private static bool didRecentlyTeleport;
		
	public static TeleporterTrigger selected;

	void Awake () {
		collider = GetComponent<BoxCollider>();
		effect = effect ?? GameObject.FindGameObjectWithTag("Tools").GetComponent<TeleportEffect>();
	}

	void OnTriggerEnter(Collider other) {
		
		bool isPlayer = other.GetComponent<PlayerHealth>() != null;
		bool isPet = other.gameObject.CompareTag("Pet");
		bool isVehicle = other.gameObject.CompareTag("Vehicle");
		
		bool isMounted = false;
		if(other.gameObject.GetComponent<Mount>() != null) {
			isMounted = other.gameObject.GetComponent<Mount>().mounted;
		}

		
		if (isPlayer) {	
			if (!didRecentlyTeleport) {
				selected = this;
				Inventory.Instance.ShowBedList();				
			}
			else {
				didRecentlyTeleport = false;
			}
		}
		// For world monsters
		else if(!isPet && !isVehicle) {
			if(!isMounted) {
				StartCoroutine(_TeleportMob(other.gameObject));
				Debug.Log("Creature unmounted, teleporting");
			} else {
				Debug.Log("Creature mounted, can't teleport");
			}
		}
	}
	
	private IEnumerator _TeleportMob(GameObject other) {
		
		effect.StartEffect(other.transform);
		CharacterController controller = other.GetComponent<CharacterController>();
		// Disabling the CharacterController stops the creature moving while the effect plays
		// before it is deactivated and destroyed.
		if (controller != null) {
			controller.enabled = false;
		}
		yield return new WaitForSeconds(1f);
		other.gameObject.SetActive(false);
		yield return new WaitForEndOfFrame();
		Destroy(other.gameObject);
	}
	
	// Called from BedInventory
	public void Activate(SpawnPoint teleporter) {		
		didRecentlyTeleport = true;
		Inventory.Instance.GameMode();
		effect.Activate(teleporter);
		if (OnActivate != null) {
			OnActivate();
		}
	}
}

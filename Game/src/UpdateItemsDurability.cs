/*
 * Converts stored wearable counts once per character by multiplying each count by its base item's
 * durability, so counts match the count-times-wear encoding used by InvGameItem. Starting 5
 * seconds after Start, it reads the "InventoryUpdate" flag from CharPrefs. If the flag is still 1,
 * it converts unlocked Hat, Neck, Pants, Boots, Ring and Shirt items in every storage, then the
 * same six equipment slots, one per frame. It then writes 0, so later runs skip the conversion.
 */
using UnityEngine;

public class UpdateItemsDurability : MonoBehaviour
{
	private InventoryCollector inventory;
	private InvGameItem equipmentItem;
	private bool notUpdated = true;
	private System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(5);
		notUpdated = CharPrefs.Current().GetInt("InventoryUpdate", 1) == 1;
		inventory = gameObject.GetComponent<InventoryCollector>();
		if (notUpdated)
		{
			// Cleared before the final write, so the stored flag becomes 0.
			notUpdated = false;
			foreach (ItemStorage currentStorage in inventory.storage)
			{
				foreach (ItemSlot itemSlot in currentStorage)
				{
					InvGameItem item = itemSlot.item;
					if (item != null && item.baseItem != null)
					{
						// Locked slots are left unconverted. This check covers only the storage
						// loop, not the equipment pass below.
						if (itemSlot.Locked)
						{
							continue;
						}
						if (item.baseItem.slot == InvBaseItem.Slot.Hat || item.baseItem.slot == InvBaseItem.Slot.Neck || item.baseItem.slot == InvBaseItem.Slot.Pants || item.baseItem.slot == InvBaseItem.Slot.Boots || item.baseItem.slot == InvBaseItem.Slot.Ring || item.baseItem.slot == InvBaseItem.Slot.Shirt)
						{
							// For example, 2 hats with durability 100 become count 200, which
							// InvGameItem reads as 2 full stacks.
							item.count = (item.count * item.baseItem.durability);
						}
					}
				}
			}
			equipmentItem = inventory.equipment.GetItem(InvBaseItem.Slot.Hat);
			if (equipmentItem != null)
			{
				equipmentItem.count = (equipmentItem.count * equipmentItem.baseItem.durability);
			}
			yield return new WaitForEndOfFrame();
			equipmentItem = inventory.equipment.GetItem(InvBaseItem.Slot.Neck);
			if (equipmentItem != null)
			{
				equipmentItem.count = (equipmentItem.count * equipmentItem.baseItem.durability);
			}
			yield return new WaitForEndOfFrame();
			equipmentItem = inventory.equipment.GetItem(InvBaseItem.Slot.Pants);
			if (equipmentItem != null)
			{
				equipmentItem.count = (equipmentItem.count * equipmentItem.baseItem.durability);
			}
			yield return new WaitForEndOfFrame();
			equipmentItem = inventory.equipment.GetItem(InvBaseItem.Slot.Boots);
			if (equipmentItem != null)
			{
				equipmentItem.count = (equipmentItem.count * equipmentItem.baseItem.durability);
			}
			yield return new WaitForEndOfFrame();
			equipmentItem = inventory.equipment.GetItem(InvBaseItem.Slot.Ring);
			if (equipmentItem != null)
			{
				equipmentItem.count = (equipmentItem.count * equipmentItem.baseItem.durability);
			}
			yield return new WaitForEndOfFrame();
			equipmentItem = inventory.equipment.GetItem(InvBaseItem.Slot.Shirt);
			if (equipmentItem != null)
			{
				equipmentItem.count = (equipmentItem.count * equipmentItem.baseItem.durability);
			}
			CharPrefs.Current().SetInt("InventoryUpdate", notUpdated ? 1 : 0);
		}
	}
}

using UnityEngine;

/// <summary>
/// On a quick slot: tells whether the item it shows is the one equipped or held.
/// </summary>
public class UIEquip : MonoBehaviour
{
	public InvEquipment equipment;

	public bool IsEquipped()
	{
		equipment = equipment ?? GameObject.FindWithTag("Inventory").GetComponent<InvEquipment>();
		UIItemSlot slot = GetComponent<UIItemSlot>();
		InvGameItem item = slot != null ? slot.observedItem : null;
		return item != null && equipment.IsEquipped(item);
	}
}

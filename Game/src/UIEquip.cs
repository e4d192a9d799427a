using UnityEngine;

/// <summary>
/// On a quick slot: tells whether the item it shows is the one equipped or held, and a click on
/// the slot equips its item, or takes it off when it is the one equipped.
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

	void Start()
	{
		GetComponent<UIItemSlot>().OnClicked += Toggle;
	}

	void Toggle(UIItemSlot clicked)
	{
		UIStorageSlot slot = clicked as UIStorageSlot;
		if (slot == null || slot.observedItem == null) return;
		if (IsEquipped()) equipment.UnequipOnRemove(slot.slot);
		else equipment.Equip(slot.slot);
	}
}

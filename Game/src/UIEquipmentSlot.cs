using UnityEngine;

/// <summary>
/// Shows the item worn in one equipment slot; only items made for that slot go in.
/// </summary>
[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
    public InvEquipment equipment;
    public InvBaseItem.Slot slot;

    public override InvGameItem observedItem
    {
        get { return (equipment != null) ? equipment.GetItem(slot) : null; }
    }

    /// <summary>
    /// Returns the item worn before; without an equipment slot the given item comes back.
    /// </summary>
    public override InvGameItem Replace(InvGameItem item)
    {
        ItemSlot itemSlot = (equipment != null) ? equipment[slot] : null;
        if (itemSlot == null) return item;
        InvGameItem previous = itemSlot.item;
        itemSlot.item = item;
        return previous;
    }

    public override bool CanTake(InvGameItem item)
    {
        return (item == null || item.slot == slot) && base.CanTake(item);
    }
}

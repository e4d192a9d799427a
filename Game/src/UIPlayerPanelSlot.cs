/*
 * Player panel equipment slot whose left click moves the whole item into the player's inventory
 * collector, if the collector can hold it, and empties the slot.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIPlayerPanelSlot : UIEquipmentSlot
{
    public InventoryCollector inventory;

    /// <summary>
    /// Neither OnClicked nor the click sound from the base class is raised; when the collector
    /// cannot hold the item, nothing happens.
    /// </summary>
    public override void OnLeftClick()
    {
        InvGameItem item = observedItem;
        if (item != null)
        {
            // Move the item into the inventory if it fits
            if (inventory.CanCollect(item.name, item.data, item.count))
            {
                inventory.Collect(item.name, item.data, item.count);

                Replace(null);

                UpdateCursor();

                return;
            }
        }
    }
}

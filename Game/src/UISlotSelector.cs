/*
 * Keeps at most one of a fixed set of slots selected. In Start it subscribes to each slot's
 * OnClicked, and each click deselects the previous slot and selects the clicked one.
 */
using UnityEngine;

public class UISlotSelector : MonoBehaviour
{
    public UIItemSlot[] slots;
    public Inventory inventory;

    public int selectedIndex = -1;

    /// <summary>
    /// The previous selection is cleared first; the loop then records the clicked slot's position
    /// in the array and marks it selected.
    /// </summary>
    void OnClickedStorage(UIItemSlot slot)
    {
        if(selectedIndex >= 0)
            slots[selectedIndex].selected = false;

        for (int i = 0; i < slots.Length; ++i)
        {
            if (slots[i] == slot)
            {
                selectedIndex = i;
            }
        }
        slots[selectedIndex].selected = true;
    }

    void ManageStorage()
    {
        foreach (UIItemSlot slot in slots)
        {
            slot.OnClicked += OnClickedStorage;
        }
    }

    void Start()
    {
        ManageStorage();
    }
}

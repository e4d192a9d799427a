/*
 * Builds a grid of storage slots from a template when the component wakes, binding each slot to
 * consecutive entries of an ItemStorage starting at slotIndex. Slot creation stops at
 * maxItemCount, and the background is scaled to fit the grid. Refresh rebinds the same slots in
 * order after the storage changes, and clicks on any slot are forwarded through the OnClick event.
 * The slots can be read by index, counted and enumerated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.quavarex;

/// <summary>
/// Visual representation of the storage. The number of slots is determined via rows and columns.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Item Storage")]
public class UIItemStorage : MonoBehaviour, IEnumerable<UIStorageSlot> {

    public ItemStorage storage;
    public int slotIndex;
    public GameObject template;
    public UIWidget background;
    public float offset;

    public int maxItemCount = 8;
    public int maxRows = 4;
    public int maxColumns = 4;
    public int spacing = 128;
    public int padding = 10;

    public event Action<UIItemSlot> OnClick;

    protected List<UIStorageSlot> slots = new List<UIStorageSlot>();

    /// <summary>
    /// Searches the child slot components rather than the slots list, comparing by reference, and
    /// returns null if no slot shows the item.
    /// </summary>
    public UIStorageSlot find(InvGameItem item)
    {
        UIStorageSlot[] slots = GetComponentsInChildren<UIStorageSlot>();

        foreach(UIStorageSlot slot in slots)
        {
            if (slot.observedItem == item)
                return slot;
        }

        return null;
    }

    protected void OnClickedSlot(UIItemSlot slot)
    {
        if(OnClick != null)
        OnClick(slot);
    }

    /// <summary>
    /// Rebinds the slots in creation order to storage entries slotIndex, slotIndex+1 and so on,
    /// stopping after maxItemCount.
    /// </summary>
    public void Refresh()
    {
        int i = 0;
        
        foreach (UIStorageSlot slot in slots)
        {
            slot.Bind(storage[i + slotIndex]);

            if (++i >= maxItemCount)
                break;
        }
    }

    /// <summary>
    /// Slots are laid out row by row; with the defaults (8 items, 4 columns) two full rows are
    /// created and no more.
    /// </summary>
    public void Awake()
    {
        // Create the slots
        if (template != null)
        {
            int i = 0;
            Bounds bounds = new Bounds();

            for (int y = 0; y < maxRows && i < maxItemCount; ++y)
            {
                for (int x = 0; x < maxColumns; ++x)
                {
                    GameObject go = NGUITools.AddChild(gameObject, template);
                    Transform t = go.transform;

                    // With padding 10, spacing 128 and offset 0, the first slot is centred at (74,
                    // -74); offset shifts whole columns sideways.
                    t.localPosition = new Vector3(padding + (x + offset + 0.5f) * spacing, -padding - (y + 0.5f) * spacing, 0f);

                    UIStorageSlot slot = go.GetComponent<UIStorageSlot>();

                    slot.OnClicked += OnClickedSlot;

                    if (slot != null)
                    {
                        slot.Bind(storage[i+slotIndex]);
                    }

                    slots.Add(slot);

                    // The bounds start as a zero box at the origin and grow to each slot's far
                    // corner; a 2 by 2 grid with the defaults ends at (276, -276), giving a size
                    // of 276 by 276.
                    bounds.Encapsulate(new Vector3(padding * 2f + (x + 1) * spacing, -padding * 2f - (y + 1) * spacing, 0f));
                    if (++i >= maxItemCount)
                    {
                        if (background != null)
                        {
                            background.transform.localScale = bounds.size;
                        }

                        break;
                    }
                }
            }

            if (background != null)
            {
                background.transform.localScale = bounds.size;
            }
        }
    }

    public UIStorageSlot this[int key]
    {
        get
        {
            return slots[key];
        }
    }

    public int Count
    {
        get
        {
            return slots.Count;
        }
    }

    public IEnumerator<UIStorageSlot> GetEnumerator()
    {
        return slots.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return slots.GetEnumerator();
    }
}

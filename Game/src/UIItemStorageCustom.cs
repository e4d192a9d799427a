/*
 * Shows a window of an ItemStorage through a fixed list of slot views. On Awake, each serialized
 * slot i is bound to storage entry i + slotIndex, and its click is forwarded to OnClick. Callers
 * can index, count and enumerate the slots, or find a slot by its item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class UIItemStorageCustom : MonoBehaviour, IEnumerable<UIStorageSlot>
{
    public ItemStorage storage;
    /// <summary>
    /// Offset into storage; with slotIndex 8 and three slots, the slots show entries 8, 9 and 10.
    /// </summary>
    public int slotIndex;

    [SerializeField]
    protected List<UIStorageSlot> slots;
    
    public UIStorageSlot this[int key]
    {
        get { return slots[key]; }
    }

    public int Count {get { return slots.Count; }}
    public event Action<UIItemSlot> OnClick;

    public UIStorageSlot find(InvGameItem item)
    {
        var slotArray = GetComponentsInChildren<UIStorageSlot>();
        foreach (var slot in slotArray)
        {
            // Casting to object forces a reference comparison, so only the same item instance
            // matches.
            if ((object)slot.observedItem == (object)item)
            {
                return slot;
            }
        }
        return null;
    }
    
    protected void OnClickedSlot(UIItemSlot slot)
    {
        if (this.OnClick != null)
            this.OnClick(slot);
    }
    
    public void Awake()
    {
        for (var i = 0; i < slots.Count; i++)
        {
            var uiSlot = slots[i];
            uiSlot.OnClicked += OnClickedSlot;
            uiSlot.Bind(storage[i + slotIndex]); 
        }
    }

    public IEnumerator<UIStorageSlot> GetEnumerator()
    {
        return slots.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return slots.GetEnumerator();
    }        
}

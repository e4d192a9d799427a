/*
 * Persists each slot in CharPrefs under storageName plus _name_, _data_ or _count_ and the slot
 * index, so slot 2 of storage bag uses bag_name_2. _Load reads every slot a frame after Load, then
 * queues locked slots that hold items. AttemptCollect moves those items into the
 * InventoryCollector whenever ItemSlot.OnAnyItemChange reports an emptied slot. When the queue
 * runs out, NullCollect unsubscribes. ItemChanged writes back to CharPrefs only after _Load has
 * finished.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Blocksters.Terrain;
using UnityEngine;
public class PlayerItemStorage : ItemStorage
{
    public delegate void RefreshSlotDelegate();
    /// <summary>
    /// Raised after every slot change, including changes made during loading.
    /// </summary>
    public event RefreshSlotDelegate RefreshSlot;

    public string storageName;

    private bool hasLoaded;

    // For lockedslots, potentially load an initial item.
    private List<ItemSlot> lockedSlots = new List<ItemSlot>();

    private InventoryCollector collector;
    /// <summary>
    /// Set while an _AttemptCollect coroutine runs, so overlapping change events do not start a
    /// second one.
    /// </summary>
    private bool attempting = false;

    protected override void Load()
    {
        StartCoroutine(_Load());
    }

    IEnumerator _Load()
    {
        // Wait for CharPrefs to load
        yield return new WaitForEndOfFrame();

        Debug.Log("Loading storage " + storageName + " in mode " + TerrainLoader.Mode, gameObject);
        for (int i = 0; i < slots.Length; i++)
        {
            string itemName = CharPrefs.Current().GetString(storageName + "_name_" + i);
            int itemData = CharPrefs.Current().GetInt(storageName + "_data_" + i, 0);
            int itemCount = CharPrefs.Current().GetInt(storageName + "_count_" + i, 0);

            // Slots with no saved name or a count of zero are left as they are.
            if (!string.IsNullOrEmpty(itemName) && itemCount > 0)
            {
                Debug.Log("Loading item slot[" + i + "] = " + itemCount + "x " + itemName);

                this[i].item = InvDatabase.CreateItem(itemName, (byte)itemData, itemCount);
            }
        }

        yield return new WaitForEndOfFrame();

        // Delay for lockedSlot attempts.
        yield return new WaitForEndOfFrame();

        foreach (ItemSlot slot in slots)
        {
            if (slot.Locked && slot.item != null)
            {
                lockedSlots.Add(slot);
            }
        }

        // Setup LockedSlot autocollect
        if (lockedSlots != null && lockedSlots.Count <= 0)
        {
            lockedSlots = null;
        }
        else
        {
            collector = GetComponent<InventoryCollector>();

            AttemptCollect(null);

            if (collector != null)
            {
                ItemSlot.OnAnyItemChange += AttemptCollect;
            }
        }

        hasLoaded = true;
    }
    protected void OnDestroy()
    {
        ItemSlot.OnAnyItemChange -= AttemptCollect;
    }
    protected override void ItemChanged(ItemSlot slot)
    {
        InvGameItem item = slot.item;
        int i = slot.Key;

        // hasLoaded is set only at the end of _Load, so assignments made while loading are not
        // written back.
        if (hasLoaded)
        {
            // Each change saves all three keys of that slot and flushes CharPrefs; an empty slot
            // stores an empty name with count 0 and data 0.
            CharPrefs.Current().SetString(storageName + "_name_" + i, item == null ? string.Empty : item.baseItem.name);
            CharPrefs.Current().SetInt(storageName + "_count_" + i, item == null ? 0 : item.count);
            CharPrefs.Current().SetInt(storageName + "_data_" + i, item == null ? 0 : item.data);
            CharPrefs.Current().Save();
        }

        if (RefreshSlot != null)
        {
            RefreshSlot();
        }
    }

    // This can be called on each slot refresh, it will silently fail if it is already in progress.
    void AttemptCollect(InvGameItem item)
    {
        // Starts only for a null item, the case the initial call passes explicitly.
        if (!attempting && item == null)
        {
            StartCoroutine(_AttemptCollect());
        }
    }

    IEnumerator _AttemptCollect()
    {
        attempting = true;

        // Wait for all the item slots to refresh
        yield return new WaitForEndOfFrame();

        // Wait in case the player is dragging etc.
        while (UIItemSlot.draggedItem != null)
        {
            yield return new WaitForEndOfFrame();
        }

        // Attempt to collect each locked slot item, handling if there are more of the same item.
        ItemSlot slot = null;
        if (lockedSlots != null && lockedSlots.Count > 0)
        {
            slot = lockedSlots[0];
        }
        else
        {
            NullCollect();
            yield break;
        }

        // Drains the queue front to back. Each collected item empties its locked slot, and the
        // loop goes on with the next queued item while the collector can take it.
        while (collector.CanCollect(slot.item))
        {
            if (collector.Collect(slot.item))
            {
                lockedSlots.Remove(slot);
                slot.item = null;
                if (lockedSlots != null && lockedSlots.Count > 0)
                {
                    slot = lockedSlots[0];
                }
                else
                {
                    NullCollect();
                    yield break;
                }
            }
            else
            {
                // This exit clears attempting, so later attempts can start again.
                attempting = false;
                yield break;
            }
        }

        attempting = false;
    }

    void NullCollect()
    {
        this.collector = null;
        this.lockedSlots = null;

        ItemSlot.OnAnyItemChange -= AttemptCollect;
    }
}

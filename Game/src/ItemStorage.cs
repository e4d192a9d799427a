using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Blocksters.Terrain.chunk;
using System;
using System.Linq;
using Blocksters.Terrain.renderer;
using System.Collections.Generic;

/// <summary>
/// Abstract class for every storage of items.
/// </summary>
public abstract class ItemStorage : MonoBehaviour, IEnumerable<ItemSlot>
{
    /// <summary>
    /// The base key.
    /// </summary>
    public byte baseKey = 0;

    /// <summary>
    /// The number of slots.
    /// </summary>
    public int size = 43;

    /// <summary>
    /// Slots for storage.
    /// </summary>
    protected ItemSlot[] slots;

    /// <summary>
    /// Load storage.
    /// </summary>
    protected abstract void Load();

    /// <summary>
    /// Notify object that some slot has changed.
    /// </summary>
    /// <param name="slot">Slot.</param>
    protected abstract void ItemChanged(ItemSlot slot);

    /// <summary>
    /// Init storage.
    /// </summary>
    protected virtual void Init()
    {
        // Replaces any slots that already exist; each slot keeps its own index and the storage's
        // baseKey, which together form the absolute key.
        slots = new ItemSlot[size];
        for (var i = 0; i < size; i++)
        {
            slots[i] = new ItemSlot();
            slots[i].index = i;
            slots[i].baseKey = this.baseKey;
        }
    }

    /// <summary>
    /// Awake this storage by loading items.
    /// </summary>
    protected void Awake()
    {
        this.Init();
        // Load runs before SaveOnChange, so filling the storage does not trigger the saving
        // handlers.
        this.Load();
        this.SaveOnChange();
    }

    /// <summary>
    /// Convert legacy items after the storage has loaded.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();
        // Waits two frames so loading that is put off, such as InventoryStorage's coroutine,
        // finishes before conversion.
        yield return new WaitForEndOfFrame();
        this.ConvertLegacyItems();
        if (IfPremium.Enabled())
        {
        }
    }

    /// <summary>
    /// Replace items from older versions with their current equivalents.
    /// </summary>
    public void ConvertLegacyItems()
    {
        // A fromData of -1 matches any data. A toData of -1 becomes 0.
        this.Convert("Blue Dye", -1, "Dye", 1);
        this.Convert("Yellow Dye", -1, "Dye", 4);
        this.Convert("Red Dye", -1, "Dye", 16);
        this.Convert("Fire", -1, "Coal Ore", 0);
        this.Convert("Teleport", -1, "Teleporter", -1);
        this.Convert("Wheat Crop", -1, "Wheat", -1);
        this.Convert("Diamond", -1, "Diamond", 0);
    }

    /// <summary>
    /// Convert itemName1 and data to itemName2 with data2.
    /// </summary>
    /// <param name="fromName">From name.</param>
    /// <param name="fromData">From data.</param>
    /// <param name="toName">To name.</param>
    /// <param name="toData">To data.</param>
    public void Convert(string fromName, int fromData, string toName, int toData)
    {

        foreach (var slot in this.slots)
        {

            var current = slot.item;
            if (current != null)
            {
                if (current.name == fromName)
                {
                    if (fromData == -1 || current.data == (byte)fromData)
                    {
                        // Converting to Diamond awards the raw count as a currency value and
                        // empties the slot instead of making an item.
                        if (!string.Equals(toName, "Diamond"))
                        {
                            // Passes stackCount where CreateItem takes a count, so for items with
                            // a durability above 1 the new amount can differ from the old raw
                            // count.
                            slot.item = InvDatabase.CreateItem(
                                toName,
                                (byte)(toData == -1 ? 0 : toData),
                                current.stackCount);
                        }
                        else
                        {
                            DiamondManager.Award(current.count);
                            slot.item = null;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Subscribe slots to ItemChanged delegate when item change.
    /// </summary>
    protected virtual void SaveOnChange()
    {
        foreach (var slot in slots)
        {
            slot.OnItemChange += new System.Action<ItemSlot>(ItemChanged);
        }
    }

    /// <summary>
    /// Determines whether slot is locked for specified key.
    /// </summary>
    /// <returns><c>true</c> if slot is locked; otherwise, <c>false</c>.</returns>
    /// <param name="key">Key.</param>
    public virtual bool isLocked(int key)
    {
        return false;
    }

    /// <summary>
    /// Get the cost of unlocking specified key.
    /// </summary>
    /// <returns>The cost.</returns>
    /// <param name="key">Key.</param>
    public virtual int UnlockCost(int key)
    {
        return 0;
    }

    /// <summary>
    /// Get slots.
    /// </summary>
    /// <returns>The slots.</returns>
    public ItemSlot[] GetSlots()
    {
        return this.slots;
    }
    
    /// <summary>
    /// Gets the <see cref="ItemStorage"/> at the specified key.
    /// </summary>
    /// <param name="key">Key.</param>
    public ItemSlot this[int key]
    {
        get
        {
            // No bounds check; a key outside 0 to size - 1 throws.
            return this.slots[key];
        }
    }

    public IEnumerator<ItemSlot> GetEnumerator()
    {
        foreach (var slot in slots)
        {
            yield return slot;
        }
    }
    IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        foreach (var slot in slots)
        {
            yield return slot;
        }
    }
}

using UnityEngine;
using System.Collections.Generic;
using Blocksters.Terrain.chunk;
using System;
using System.Linq;
using Blocksters.MathLib;
using Blocksters.Terrain.renderer;

/// <summary>
/// Inventory collector enables logic for collecting items.
/// </summary>
public class InventoryCollector : MonoBehaviour
{
    /// <summary>
    /// Record of inventory includes all storages.
    /// </summary>
    public List<ItemStorage> storage;
    /// <summary>
    /// Slot which equipped one items.
    /// </summary>
    public UIItemSlot equipSlot;
    /// <summary>
    /// The drops.
    /// </summary>
    public GameObject drops;
    /// <summary>
    /// Player Panel Slots.
    /// </summary>
    public UIPlayerPanelSlot[] playerPanelSlots;
    /// <summary>
    /// Tables for making crafts.
    /// </summary>
    public GameObject[] craftTables;
    /// <summary>
    /// Equipped items from storage.
    /// </summary>
    public InvEquipment equipment;

    /// <summary>
    /// Used to notify objects when inventory collect some new item.
    /// </summary>
    public event System.Action<InvGameItem>
        OnCollect;

    /// <summary>
    /// Determines if an item can be added to existing item in some of storages.
    /// </summary>
    /// <returns><c>true</c>, if group was cans, <c>false</c> otherwise.</returns>
    /// <param name="name">Name of item.</param>
    /// <param name="data">Data of item.</param>
    /// <param name="count">Count of items which will be added.</param>
    public bool CanGroup(string name, byte data, int count)
    {
        // Looked up once by name; a null result only matches slots whose base item is also null,
        // which the checks below exclude, so an unknown name always returns false.
        var baseItem = InvDatabase.FindByName(name);
        foreach (var invStorage in storage)
        {
            // Only matching type and data is checked here; the count argument plays no part, so a
            // true result does not mean the whole count fits.
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                if (
                    item != null 
                    && item.baseItem != null 
                    && item.baseItem == baseItem
                    && item.data == data 
                    && !itemSlot.Locked)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Empty count in all storages.
    /// </summary>
    /// <returns><c>int</c>, number of empty slots.</returns>
    public int EmptyCount()
    {
        var empty = 0;
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                // A slot counts as empty when it has no item or an item with no base item, but
                // locked slots never count.
                if ((item == null || item.baseItem == null) && !itemSlot.Locked)
                {
                    empty++;
                }
            }
        }
        return empty;
    }

    public int Count(string name, int data = 0)
    {
        var baseItem = InvDatabase.FindByName(name);
        var count = 0;
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                if (!itemSlot.Locked)
                {
                    if (item != null && item.baseItem != null && item.baseItem == baseItem)
                    {
                        // A data of -1 acts as a wildcard and matches every data value of the
                        // item.
                        if (item.data == data || data==-1)
                        {
                            // Sums stackCount rather than raw count, so this reports stacks as the
                            // item defines them.
                            count += item.stackCount;
                        }
                    }
                }
            }
        }
        return count;
    }

    public int Durability(string name, int data)
    {
        var baseItem = InvDatabase.FindByName(name);
        var durability = 0;
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                if (!itemSlot.Locked)
                {
                    if (item != null && item.baseItem != null && item.baseItem == baseItem)
                    {
                        if (item.data == data || data==-1)
                        {
                            // Adds the per-stack durability of each matching slot, giving the full
                            // durability the player could hold, not what is left.
                            durability += item.durability;
                        }
                    }
                }
            }
        }
        return durability;
    }

    public int CurrentDurability(string name, int data)
    {
        var baseItem = InvDatabase.FindByName(name);
        var durability = 0;
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                if (!itemSlot.Locked)
                {
                    if (item != null && item.baseItem != null && item.baseItem == baseItem)
                    {
                        if (item.data == data || data == -1)
                        {
                            // Durability left in the top stack: with durability 10 and count 23,
                            // (22 % 10) + 1 = 3. A count that is an exact multiple gives the full
                            // 10, never 0.
                            durability += ((item.count - 1) % item.durability) + 1;//pozicija stacka u odnosu na full trajnost
                        }
                    }
                }
            }
        }
        return durability;
    }

    public float DurabilityFillAmount(string name, int data)
    {
        var baseItem = InvDatabase.FindByName(name);
        float fill = 0f;

        // Throws if the name is unknown, because baseItem is null; with several matching slots the
        // sum can go above 1.
        fill = (float)CurrentDurability(name, data) / (float)baseItem.durability;
        return fill;
    }

    /// <summary>
    /// Gets the weapon.
    /// </summary>
    /// <value>The weapon.</value>
    public InvGameItem weapon
    {
        get
        {
            return equipment.GetItem(InvBaseItem.Slot.Weapon);
        }
    }

    /// <summary>
    /// Gets the left hand.
    /// </summary>
    /// <value>The left hand.</value>
    public InvGameItem leftHand
    {
        get
        {
            return equipment.GetItem(InvBaseItem.Slot.LeftHand);
        }
    }

    /// <summary>
    /// Consume equipped item for right hand.
    /// </summary>
    public void Consume()
    {
        try
        {
            var weapon = this.weapon;
            // Only collectable items are used up; the exception handler swallows any null base
            // item.
            if (weapon != null && weapon.baseItem.collectable)
            {
                // Unequip runs before the decrement, while the count is still positive, so
                // equipment still sees the item it is removing.
                if (weapon.count<=1)
                {
                    equipment.Unequip(InvBaseItem.Slot.Weapon);
                }
                weapon.count--;
            }
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Consumes item with specific name and data in all storage by count.
    /// </summary>
    /// <returns><c>true</c>, if consume was successfully executed, <c>false</c> otherwise.</returns>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public bool Consume(string name, int data = 0, int count = 1)
    {
        var baseItem = InvDatabase.FindByName(name);
        foreach (var invStorage in storage)
        {
            // Indexed by slot so a used-up slot can be set to null while walking the storage.
            for (var i = 0; i < invStorage.size; i++)
            {
                var item = invStorage[i].item;
                // Locked slots are not skipped here, unlike in Count, so items in locked slots can
                // be consumed.
                if (item != null && item.baseItem == baseItem)
                {
                    // The data is cast to byte, so values outside 0..255 wrap; -1 still matches
                    // everything through the second test.
                    if (item.data == (byte)data || data == -1)
                    {
                        // Strictly greater: a slot holding exactly the remaining count is emptied
                        // instead of being left at zero.
                        if (item.count > count)
                        {
                            item.count -= count;
                            return true;
                        }
                        else
                        {
                            // Part of the count is taken from this slot and the rest carries on to
                            // later slots. If the search ends with count still above zero, the
                            // slots already cleared stay cleared and false is returned.
                            count -= item.count;
                            invStorage[i].item = null;
                            if (count == 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Check if can consume.
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public bool CanConsume(string name, int data, int count)
    {
        // Sums raw counts over all matching slots, locked ones included, to match how Consume
        // walks the slots.
        var baseItem = InvDatabase.FindByName(name);
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                    if (item != null && item.baseItem == baseItem)
                    {
                        if (item.data == (byte)data || data == -1)
                        {
                            count -= item.count;
                        }
                    }
            }
        }
        // A count of zero or less is always true, even when no item matches.
        return count <= 0;
    }

    /// <summary>
    /// Consumes the left hand.
    /// </summary>
    public void ConsumeLeftHand()
    {
        try
        {
            var leftHand = equipment.GetItem(InvBaseItem.Slot.LeftHand);
            if (leftHand != null && leftHand.baseItem.collectable)
            {
                // Unequips before the decrement, the same order as Consume.
                if (leftHand.count<=1)
                {
                    equipment.Unequip(InvBaseItem.Slot.LeftHand);
                }
                leftHand.count--;
            }
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Consumes left hand item with specific count.
    /// </summary>
    /// <param name="count">Count.</param>
    public void ConsumeLeftHand(int count)
    {
        try
        {
            var leftHand = equipment.GetItem(InvBaseItem.Slot.LeftHand);
            if (leftHand != null && leftHand.baseItem.collectable)
            {
                // A stack smaller than count is still unequipped and its count goes negative; the
                // slot getter then reports it as null.
                if (leftHand.count<=count)
                {
                    equipment.Unequip(InvBaseItem.Slot.LeftHand);
                }
                leftHand.count-=count;
            }
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Remove the specified name and data from all storage by count.
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public void Remove(string name, int data, int count)
    {
        var baseItem = InvDatabase.FindByName(name);
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var i = itemSlot.item;
                if (i != null && i.baseItem == baseItem)
                {
                    if (i.data == (byte)data || data == -1)
                    {
                        // Works in stacks. One stack is one durability unit group, so removing n
                        // stacks takes away topStack plus durability times (n - 1) raw count.
                        var stackCount = i.stackCount;
                        if (stackCount>count)
                        {
                            // With durability 10, count 23 (3 stacks, top stack 3) and 2 stacks to
                            // remove, this takes 3 + 10 = 13, leaving 10.
                            i.count -= i.topStack + i.durability * (count - 1);
                            return;
                        }
                        // An equipped slot that is about to be emptied is unequipped first, so
                        // equipment does not keep a reference to the cleared item.
                        if (equipment.IsEquipped(itemSlot) && stackCount <= count)
                        {
                            equipment.UnequipOnRemove(itemSlot);
                        }
                        count -= stackCount;
                        itemSlot.item = null;

                        if (count <= 0)
                        {
                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Check if can remove items from storages by it's name, data and count.
    /// </summary>
    /// <returns><c>true</c>, if remove was caned, <c>false</c> otherwise.</returns>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public bool CanRemove(string name, int data, int count)
    {
        var baseItem = InvDatabase.FindByName(name);
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                
                var i = itemSlot.item;
                if (i != null && i.baseItem == baseItem)
                {
                    if (i.data == (byte)data || data == -1)
                    {
                        // Counts stacks, matching Remove; the early return stops the scan as soon
                        // as there is enough.
                        count = count - i.stackCount;
                        if (count <= 0)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return count <= 0;
    }

    /// <summary>
    /// Check if on release, player has item for spending.
    /// </summary>
    /// <returns><c>true</c>, if remove was caned, <c>false</c> otherwise.</returns>
    /// <param name="inputItem">Input item.</param>
    public bool CanRemove(InvGameItem inputItem)
    {
        // Matches by base item ID and exact data, with no wildcard, unlike the name-based
        // overload.
        var count = inputItem.stackCount;
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                
                var i = itemSlot.item;
                if (i != null && i.baseItemID == inputItem.baseItemID)
                {
                    if (i.data == inputItem.data)
                    {
                        count = count - i.stackCount;
                        if (count <= 0)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return count <= 0;
    }

    /// <summary>
    /// Collect specified block and count.
    /// </summary>
    /// <param name="block">Block.</param>
    /// <param name="count">Count.</param>
    public bool Collect(Block block, int count)
    {
        return this.Collect(block.type.name, block.data, count);
    }

    /// <summary>
    /// Collect the specified item.
    /// </summary>
    /// <param name="item">Item.</param>
    public bool Collect(InvGameItem item)
    {
        return this.Collect(item.baseItem, item.data, item.count);
    }

    /// <summary>
    /// Collect the specified name, data and count.
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public bool Collect(string name, byte data, int count)
    {
        return Collect(InvDatabase.FindByName(name), data, count);
    }

    /// <summary>
    /// Collect the specified base item, data and count.
    /// </summary>
    /// <param name="baseItem">Base item.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public bool Collect(InvBaseItem baseItem, byte data, int count)
    {
        InvGameItem item;
        // First tries to merge into an existing stack, and only then takes a fresh slot. OnCollect
        // gets the merged stack in the first case and the new item in the second.
        if (this.AddToExisting(baseItem, data, count, out item))
        {
            if (this.OnCollect != null)
            {
                this.OnCollect(item);
            }

            return true;
        }
        if (this.AddToEmpty(baseItem, data, count, out item))
        {
            if (this.OnCollect != null)
            {
                this.OnCollect(item);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Check if collect block with count is possible.
    /// </summary>
    /// <returns><c>true</c>, if collect was caned, <c>false</c> otherwise.</returns>
    /// <param name="block">Block.</param>
    /// <param name="count">Count.</param>
    public bool CanCollect(Block block, int count)
    {
        return this.CanCollect(block.type.name, block.data, count);
    }
    
    /// <summary>
    /// Check if collect item with name, data and count is possible.
    /// </summary>
    /// <returns><c>true</c>, if collect was caned, <c>false</c> otherwise.</returns>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public bool CanCollect(string name, byte data, int count)
    {
        return this.CanCollect(InvDatabase.FindByName(name), data, count);
    }
    
    /// <summary>
    /// Check if collect specified item is possible.
    /// </summary>
    /// <returns><c>true</c>, if collect was caned, <c>false</c> otherwise.</returns>
    /// <param name="item">Item.</param>
    public bool CanCollect(InvGameItem item)
    {
        return this.CanCollect(item.baseItem, item.data, item.count);
    }
    
    /// <summary>
    /// Check if collect base item with name, data and count is possible.
    /// </summary>
    /// <returns><c>true</c>, if collect was caned, <c>false</c> otherwise.</returns>
    /// <param name="baseItem">Base item.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public bool CanCollect(InvBaseItem baseItem, byte data, int count)
    {
        foreach (var storageS in storage)
        {
            foreach (var itemSlot in storageS)
            {
                var item = itemSlot.item;
                if (!itemSlot.Locked)
                {
                    // True on the first unlocked slot that is empty or that AddToExisting would
                    // accept, using the same rule, so the result predicts whether Collect will
                    // succeed.
                    if ((item != null
                        && item.baseItem == baseItem
                        && item.data == data
                        && (item.baseItem.alwaysCombine || item.topStack % item.durability == 0 || count % item.durability == 0)) 
                        || item == null)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Add the specified item to existing gameItem stack.
    /// </summary>
    /// <param name="item">Item.</param>
    /// <param name="invItem">Inv item.</param>
    private bool AddToExisting(InvGameItem item, out InvGameItem invItem)
    {
        return AddToExisting(item.baseItem, item.data, item.count, out invItem);
    }

    /// <summary>
    /// Add to existing gameItem stack by name, data and count.
    /// </summary>
    /// <returns><c>true</c>, if existing was added, <c>false</c> otherwise.</returns>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    /// <param name="invItem">Inv item.</param>
    private bool AddToExisting(string name, byte data, int count, out InvGameItem invItem)
    {
        return AddToExisting(InvDatabase.FindByName(name), data, count, out invItem);
    }

    /// <summary>
    /// Add to existing with base item, data and count. 
    /// </summary>
    /// <returns><c>true</c>, if existing was added, <c>false</c> otherwise.</returns>
    /// <param name="baseItem">Base item.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    /// <param name="invItem">Inv item.</param>
    private bool AddToExisting(InvBaseItem baseItem, byte data, int count, out InvGameItem invItem)
    {
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                if (!itemSlot.Locked && item != null && item.baseItem == baseItem && item.data == data)
                {
                    // Stacks merge only if the item always combines, or if the top stack or the
                    // incoming count fills whole durability stacks. For example, with durability
                    // 10, a top stack of 10 accepts any count, but a top stack of 3 with an
                    // incoming 5 does not merge.
                    if (item.baseItem.alwaysCombine || item.topStack % item.durability == 0 || count % item.durability == 0)
                    {
                        item.count += count;
                        invItem = item;
                        return true;
                    }
                }
            }
        }
        invItem = null;
        return false;
    }

    /// <summary>
    /// Add to empty stack.
    /// </summary>
    /// <returns><c>true</c>, if empty was added, <c>false</c> otherwise.</returns>
    /// <param name="item">Item.</param>
    /// <param name="invItem">Inv item.</param>
    private bool AddToEmpty(InvGameItem item, out InvGameItem invItem)
    {
        return AddToEmpty(item.baseItem, item.data, item.count, out invItem);
    }

    /// <summary>
    /// Add empty stack by name, data and count.
    /// </summary>
    /// <returns><c>true</c>, if empty was added, <c>false</c> otherwise.</returns>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    /// <param name="invItem">Inv item.</param>
    private bool AddToEmpty(string name, byte data, int count, out InvGameItem invItem)
    {
        return AddToEmpty(InvDatabase.FindByName(name), data, count, out invItem);
    }

    /// <summary>
    /// Add empty stack by base item, data and count.
    /// </summary>
    /// <returns><c>true</c>, if empty was added, <c>false</c> otherwise.</returns>
    /// <param name="baseItem">Base item.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    /// <param name="newItem">New item.</param>
    private bool AddToEmpty(InvBaseItem baseItem, byte data, int count, out InvGameItem newItem)
    {
        // The item is created before any free slot is found; it is thrown away if every slot is
        // taken or locked.
        newItem = InvDatabase.CreateItem(baseItem, data, count);
        if (newItem == null)
        {
            // name here is this component's object name, not the item's name.
            Debug.LogError("Tried to collect block " + name + " but it was not in item database");
            return false;
        }
        foreach (var invStorage in storage)
        {
            for (var i = 0; i < invStorage.size; i++)
            {
                var item = invStorage[i].item;
                if (!invStorage[i].Locked && item == null)
                {
                    invStorage[i].item = newItem;
                    return true;
                }
            }
        }
        newItem = null;
        return false;
    }

    /// <summary>
    /// Drops the loot and makes some trick if some block should be dropped with custom data.
    /// </summary>
    /// <param name="currentBlock">Current block.</param>
    /// <param name="baseItem">Base item.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public void DropLoot(Vector3 currentBlock, InvBaseItem baseItem, byte data, int count, bool pickup)
    {
        GameObject drop;
        var name = baseItem.name;
        // Number of durability stacks: with count 23 and durability 10 this is 3. It is only
        // computed, never used below.
        var durability = ((count - 1) / baseItem.durability) + 1;//broj fiksnih stackova
        Debug.Log("Dropping loot: " + name + "; Data: " + data + "; Count: " + count);
        if (baseItem.loot != null)
        {
            // Brick shaped blocks get their face set to the top before dropping; the catch hides
            // lookups that fail for names that are not blocks.
            try                                                       //Ovo sluzi prevashodno za rotiranje current brick sa face ba face to top
            {
                var baseType = BlockTypes.GetByName(name);
                if (baseType.shape == BlockType.Shape.Brick)
                {
                    data = RYBUtil.setFace(data, RYBUtil.Faces.TOP);
                }
            }
            catch (Exception e)
            {
            }
			drop = Instantiate(baseItem.loot, currentBlock, transform.rotation) as GameObject;
            // DontRequireReceiver lets loot prefabs with no SetData handler skip the data.
            drop.BroadcastMessage("SetData", data, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            drop = Instantiate(this.drops, currentBlock, transform.rotation) as GameObject;
            var block = new Block(BlockTypes.GetByName(name), data);
            // Without the DontRequireReceiver option, Unity logs an error if no component takes
            // SelectBlock.
            drop.BroadcastMessage("SelectBlock", block);
        }
        drop.BroadcastMessage("SetCount", count);
        drop.BroadcastMessage("SetPickup", pickup);
    }
    public void DropLoot(Vector3 currentBlock, InvGameItem item, bool pickup = false)
    {
        DropLoot(currentBlock, item.name, item.data, item.count, pickup);
    }
    public void DropLoot(Vector3i currentBlock, InvGameItem item, bool pickup)
    {
        DropLoot(currentBlock, item.name, item.data, item.count, pickup);
    }

    public void DropLoot(Vector3i currentBlock, string name, byte data, int count, bool pickup)
    {
        InvBaseItem baseItem = InvDatabase.FindByName(name);
        if (baseItem == null) return;
        if (!baseItem.collectable) return;

        // Puts the drop at the centre of the block column on X and Z, and on the block's floor on
        // Y.
        Vector3 blockPos = new Vector3 (currentBlock.X, currentBlock.Y, currentBlock.Z)+ new Vector3(0.5f,0,0.5f);

        DropLoot(blockPos, baseItem, data, count, pickup);
    }

    /// <summary>
    /// Drops the loot by name, data, count.
    /// </summary>
    /// <param name="currentBlock">Current block.</param>
    /// <param name="name">Name.</param>
    /// <param name="data">Data.</param>
    /// <param name="count">Count.</param>
    public void DropLoot(Vector3 currentBlock, string name, byte data, int count, bool pickup)
    {
        InvBaseItem baseItem = InvDatabase.FindByName(name);
        if (baseItem == null) return;
        if (!baseItem.collectable) return;

        DropLoot(currentBlock, baseItem, data, count, pickup);
    }
	
    /// <summary>
    /// Drops all items from all storages (when the player releases he loses all his stuff).
    /// </summary>
    public void DropAll()
    {
        _DropAll();
    }
	
    private void _DropAll()
    {
        foreach (var invStorage in storage)
        {
            foreach (var itemSlot in invStorage)
            {
                var item = itemSlot.item;
                // Items named Dragon Heart and items marked requestDrop stay in the inventory.
                if (item != null && item.baseItem.name != "Dragon Heart" && !item.requestDrop)
                {
                    Debug.Log("Dropping item with name: " + item.name);
                    // Drops at the parent's position, so this object must have a parent.
                    this.DropLoot(transform.parent.position, item, false);
                    itemSlot.item = null;
                }
            }
        }
        // Both hands are unequipped after the slots are cleared, so equipment does not keep
        // holding items that were dropped.
        this.equipment.Unequip(InvBaseItem.Slot.Weapon);
        this.equipment.Unequip(InvBaseItem.Slot.LeftHand);
    }

    /// <summary>
    /// Convert item with custom fromName and fromData to item with custom ToName and toData.
    /// </summary>
    /// <param name="fromName">From name.</param>
    /// <param name="fromData">From data.</param>
    /// <param name="toName">To name.</param>
    /// <param name="toData">To data.</param>
    public void Convert(string fromName, int fromData, string toName, int toData)
    {
        foreach (var invStorage in storage)
        {
            invStorage.Convert(fromName, fromData, toName, toData);
        }
    }
}

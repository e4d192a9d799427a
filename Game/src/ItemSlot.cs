using UnityEngine;
using System;

/// <summary>
/// Object which represent one slot of storage.
/// </summary>
public class ItemSlot 
{
    /// <summary>
    /// The _Item.
    /// </summary>
    protected InvGameItem _item;

    /// <summary>
    /// The index.
    /// </summary>
    internal int index = 0;

    /// <summary>
    /// The base key of storage which holds this slot.
    /// </summary>
    internal byte baseKey = 0;

    /// <summary>
    /// The _Locked.
    /// </summary>
    protected bool _Locked;

    /// <summary>
    /// Used to notify objects when item change in slot.
    /// </summary>
    public event System.Action<ItemSlot>
        OnItemChange;

    /// <summary>
    /// Used to notify objects when count of item change in slot.
    /// </summary>
    public event System.Action<InvGameItem, ItemSlot>
        OnCountChange;

    /// <summary>
    /// Used to notify objects when slot is unlock.
    /// </summary>
    public event System.Action<ItemSlot>
        OnUnlock;

    /// <summary>
    /// Used to notify objects when any slot item change.
    /// </summary>
    public static event System.Action<InvGameItem>
        OnAnyItemChange;

    /// <summary>
    /// Gets the key.
    /// </summary>
    /// <value>The key.</value>
    public int Key
    {
        get
        {
            return this.index;
        }
    }

    /// <summary>
    /// Gets the base key value.
    /// </summary>
    /// <value>The base key value.</value>
    public byte BaseKeyValue
    {
        get
        {
            return this.baseKey;
        }
    }

    /// <summary>
    /// Gets the base key with current index.
    /// </summary>
    /// <value>The base key.</value>
    public int BaseKey
    {
        get
        {
            return this.index + this.baseKey;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether slot is locked.
    /// </summary>
    /// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
    public bool Locked
    {
        get
        {
            return _Locked;
        }
        set
        {
            // Events fire only on a real change. OnUnlock fires on locking as well, which is why
            // it is hooked only after LoadUnlock has locked the slots.
            if (this._Locked != value)
            {
                this._Locked = value;
                if (this.OnItemChange != null)
                {
                    this.OnItemChange(this);
                }
                if (this.OnUnlock != null)
                {
                    this.OnUnlock(this);
                }
            }
        }
    }

    /// <summary>
    /// This will call when count of item in slot has change.
    /// </summary>
    /// <param name="item">Item.</param>
    protected void OnCountChanged(InvGameItem item)
    {
        if (this.OnItemChange != null)
        {
            this.OnItemChange(this);
        }

        if (this.OnCountChange != null)
        {
            this.OnCountChange(item, this);
        }

        if (OnAnyItemChange != null)
        {
            OnAnyItemChange(item);
        }
    }

    /// <summary>
    /// Gets or sets the item in slot.
    /// </summary>
    /// <value>The item.</value>
    public InvGameItem item
    {
        get
        {
            // An item with a count of zero or less is read as empty, even though the slot still
            // holds and listens to it.
            if (this._item != null && this._item.count <= 0)
            {
                return null;
            }
            return this._item;
        }
        set
        {
            ChangeItem(value);
        }
    }

    /// <summary>
    /// Changes the item to new one.
    /// </summary>
    /// <param name="item">New item.</param>
    protected virtual void ChangeItem(InvGameItem item)
    {
        if (this._item != null)
        {
            // Unhooks from the old item first so its count changes stop reaching this slot.
            this._item.OnCountChange -= this.OnCountChanged;
        }
        this._item = item;
        if (this._item != null)
        {
            this._item.OnCountChange += this.OnCountChanged;
        }
        // Always fires, even for the same item or null, so listeners and saving see every
        // assignment.
        this.OnCountChanged(this._item);
    }
}

//ItemSlotEquip － class which handle change in player equip items.
public class ItemSlotEquip : ItemSlot
{
    /// <summary>
    /// Used to notify objects when player unequip (change equip to another inventory item).
    /// </summary>
    public event Action<InvGameItem> OnUnequip;

    /// <summary>
    /// Used to notify objects when player equip (change hand item from inventory).
    /// </summary>
    public event Action<InvGameItem> OnEquip;

    protected override void ChangeItem(InvGameItem item)
    {
        // A swap counts as a change when the base item or data differ; two different items of the
        // same type and data do not count.
        bool notSame = item == null
            || this._item == null
            || item.baseItem != this._item.baseItem
            || (item.baseItem == this._item.baseItem && item.data != this._item.data);
        bool nullTrans = (item == null && this._item != null)
            || (item != null && this._item == null);
        bool isNotSame = nullTrans || notSame;
        if (isNotSame && this.OnUnequip != null)
        {
            if (this._item != null)
            {
                if (item == null || notSame)
                {
                    // Fires before base.ChangeItem swaps the item, while _item still holds the old
                    // one.
                    this.OnUnequip(this._item);
                }
            }
        }
        base.ChangeItem(item);
        if (isNotSame && this.OnEquip != null)
        {
            if (item != null)
            {
                // Fires after the new item is stored and the slot's change events have run.
                this.OnEquip(item);
            }
        }
    }
}

/*
 * Keeps a count of unlocked slots on top of the player storage and saves it in CharPrefs under the
 * storage name plus "Unlocked". Loading runs in a coroutine: it loads the items, locks every slot
 * past the unlocked count, then re-equips the saved right-hand and left-hand slots. Unlocking a
 * slot raises its OnUnlock event, and that handler both raises the count and fires
 * OnInventoryChange.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Player's inventory logic.
/// </summary>
public class InventoryStorage : PlayerItemStorage
{
    /// <summary>
    /// The unlocked number of slots.
    /// </summary>
    public int unlocked = 9;

    /// <summary>
    /// Used to notify objects when inventory item changed.
    /// </summary>
    public event OnInventoryChangeDelegate OnInventoryChange;

    /// <summary>
    /// Delegate which notify object when inventory item changed.
    /// </summary>
    public delegate void OnInventoryChangeDelegate();

    /// <summary>
    /// Load inventory storage.
    /// </summary>
    protected override void Load()
    {
        // Awake calls Load before SaveOnChange, and the coroutine stops at its first yield, so
        // slots already have their change handlers when the items load.
        this.StartCoroutine(this._Load());
    }
    /// <summary>
    /// Load items and let know to objects that load is finished.
    /// </summary>
    /// <returns>The load.</returns>
    IEnumerator _Load()
    {
        yield return new WaitForEndOfFrame();
        base.Load();
        this.LoadUnlock();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        var equipment = this.GetComponent<InvEquipment>();
        if (equipment != null)
        {
            var rightHand = CharPrefs.Current().GetInt("RightHand", -1);
            // Saved hand keys include baseKey; for example, with baseKey 10 and 43 slots, only
            // keys 10 to 52 are accepted, and key 12 maps to slots[2].
            var length = this.slots.Length + this.baseKey;
            if (rightHand != -1 && rightHand < length && rightHand >= this.baseKey)
            {
                equipment.Equip(this.slots[rightHand-this.baseKey]);
            }
            rightHand = CharPrefs.Current().GetInt("LeftHand", -1);
            if (rightHand != -1 && rightHand < length && rightHand >= this.baseKey)
            {
                equipment.Equip(this.slots[rightHand - this.baseKey]);
            }
        }
    }

    protected virtual int GetUnlockCount()
    {
        if (string.IsNullOrEmpty(storageName))
            storageName = this.gameObject.name;
            // Creative ownership in an Edit world unlocks every slot.
            if(IAPInventory.hasCreative && MasterDatabase.instance.terrain.world.Mode == Blocksters.Terrain.chunk.WorldMode.Edit)
            {
                return size;
            }
        return CharPrefs.Current().GetInt(storageName + "Unlocked", unlocked);
    }

    private void LoadUnlock()
    {
        this.unlocked = GetUnlockCount();
        // Subscribing after locking means the lock itself does not trigger HandleOnUnlock.
        for (var i = this.unlocked; i < this.size; i++)
        {
            var slot = this[i];
            slot.Locked = true;
            slot.OnUnlock += this.HandleOnUnlock;
        }
    }

    private void HandleOnUnlock(ItemSlot slot)
    {
        this.unlocked++;
        if (this.OnInventoryChange != null)
        {
            this.OnInventoryChange();
        }
    }

    public void Unlock(int count)
    {
        for (var i = 0; i < count; i++)
        {
            // Each unlock fires HandleOnUnlock, which raises unlocked, so the next pass targets
            // the following slot.
            this[this.unlocked].Locked = false;
        }
        CharPrefs.Current().SetInt(storageName+"Unlocked", this.unlocked);
        CharPrefs.Current().Save();
    }
}

/*
 * Item slot whose contents come from an ItemSlot it is bound to, redrawing whenever that slot
 * reports a change. Slots with a count of zero or less are treated as empty. A locked slot refuses
 * items, hides its icon and count, disables its collider and auto button key, and shows the locked
 * sprite; the base drawing runs only when the slot is unlocked.
 */
using UnityEngine;
using com.quavarex;

/// <summary>
/// Storage slot -- shows an item from ItemStorage.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
    public ItemSlot slot;
    public UISprite LockedSprite;
    public UISprite UnlockedSprite;
    private Collider collider;

    /// <summary>
    /// An item with a count of zero or less reads as no item, so drag and click logic treats the
    /// slot as empty.
    /// </summary>
    public override InvGameItem observedItem
    {
        get
        {
            if (slot != null && slot.item != null && slot.item.count <= 0)
                return null;

            return slot == null ? null : slot.item;
        }
    }

    private void Awake()
    {
        collider = GetComponentInChildren<Collider>();
    }

    /// <summary>
    /// Counts of zero or less are stored as null. When no slot is bound, the item is handed
    /// straight back, so the caller still holds it.
    /// </summary>
    public override InvGameItem Replace(InvGameItem item)
    {
        if (item != null && item.count <= 0)
            item = null;

        if (slot != null)
        {
            InvGameItem retVal = slot.item;
            slot.item = item;
            return retVal;
        }
        return item;
    }

    protected virtual void OnItemChanged(ItemSlot slot)
    {
        UpdateItem();
    }

    /// <summary>
    /// The old slot's change event is unsubscribed before the new one is subscribed, so only the
    /// current slot triggers redraws; passing null unbinds, and the visuals refresh either way.
    /// </summary>
    public void Bind(ItemSlot slot)
    {
        if (this.slot != null)
            this.slot.OnItemChange -= OnItemChanged;

        this.slot = slot;

        if (slot != null)
            slot.OnItemChange += OnItemChanged;

        UpdateItem();
    }

    public override bool CanTake(InvGameItem item)
    {
        if (slot.Locked)
        {
            return false;
        }
        return base.CanTake(item);
    }

    public override bool CanAccept(InvGameItem item)
    {
        if (slot.Locked)
        {
            return false;
        }
        return base.CanAccept(item);
    }

    /// <summary>
    /// The lock state decides visibility and input before any drawing; unlocked slots then get the
    /// full base redraw, while locked ones only hide the durability bar.
    /// </summary>
    public override void UpdateItem()
    {
        if (LockedSprite != null)
        {
            LockedSprite.gameObject.SetActive(slot.Locked);
        }

        if (UnlockedSprite != null)
        {
            UnlockedSprite.gameObject.SetActive(!slot.Locked);
        }

        if (icon != null && slot != null)
        {
            icon.enabled = !slot.Locked;

            if (slot.item != null)
            {
                this.icon.color = slot.item.color;
            }
        }

        if (countLabel != null && slot != null)
        {
            countLabel.gameObject.SetActive(!slot.Locked);
        }

        if (collider != null && slot != null)
        {
            collider.enabled = !slot.Locked;
        }

        UIAutoButtonKey autoButtonKey = GetComponent<UIAutoButtonKey>();
        if (autoButtonKey != null && slot != null)
        {
            autoButtonKey.enabled = !slot.Locked;
        }
        
        if (slot != null && !slot.Locked)
        {
            base.UpdateItem();
        } else
        {
            durabilityBar.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the LockedSprite object.
    /// </summary>
    public void DisableUnlockedSprite()
    {
        LockedSprite.gameObject.SetActive(false);
    }
}

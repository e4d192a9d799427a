/*
 * Sells extra storage slots for a price set by an A/B test number. OnEnable activates the
 * NumberExperiment, uses its value as the ask count and price label, builds a "Storage Row" offer
 * and the ask item, and copies the storage from the linked StorageLockedRows. CheckPurchase pays,
 * unlocks unlockCount slots, refreshes the row labels, saves, logs, tracks the goal and then hides
 * this object.
 */
using UnityEngine;

public class StorageRowPurchase : ItemExperiment
{
    public StorageLockedRows rows;
    public InventoryStorage storage;
    public int unlockCount;

    public NumberExperiment number;
    public UILabel price;

    public string askName;
    public byte askData;
    private int askCount;

    /// <summary>
    /// Hides ItemExperiment's static field; OnEnable fills this one, and Purchase plays it.
    /// </summary>
    protected static AudioSource purchaseSound;

    //actions
    public void OnEnable()
    {
        if (purchaseSound == null)
        { purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>(); }

        number.Activate();

        // The cast truncates, so 12.9 becomes 12. A negative experiment value is caught later by
        // CanPurchase.
        askCount = (int)number.Value;
        price.text = askCount.ToString();

        _offerItem = InvDatabase.CreateItem("Storage Row", 0, 1);
        _askItem = InvDatabase.CreateItem(askName, askData, askCount);
        // rows must be assigned before this object is enabled, since its storage is read here.
        storage = rows.storage;
    }

    void OnDisable()
    {
        number.Deactivate();
    }

    protected override void Start()
    {
        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
    }

    public override bool CanPurchase()
    {
        if (number.Value < 0)
        {
            Debug.LogWarning("Value: " + number.Value);
            return false;
        }

        // No room check is made, because the purchase unlocks slots rather than collecting an
        // item.
        if (inventory.CanRemove(askName, (int)askData, askCount) || (askName == "Diamond" && DiamondManager.amount >= askCount))
        {
            return true;
        }
        else
        {
            if (askName == "Diamond")
            {
                GameObject.FindWithTag("Settings").GetComponent<Inventory>().ShowMoreDiamond();
            }
            else
            {
                Notify.Notification("You don't have enough " + askName + ".", Color.green, 2f);
            }
        }

        return false;
    }

    public override void Purchase()
    {
        if (askName == "Diamond")
        { DiamondManager.Spend(askCount); }
        else
        { inventory.Remove(askName, askData, askCount); }

        // Unlocks before rows.Refresh runs, so the labels see the new unlocked count.
        storage.Unlock(unlockCount);

        if (NGUITools.mute == false)
        { purchaseSound.Play(); }

        if (rows != null)
        { rows.Refresh(); }

        CharPrefs.Current().Save();

        Analytics.LogEvent("Purchased Storage Row",
            "offerName:" + _offerItem.name, "offerData:" + _offerItem.data, "offerCount:" + _offerItem.count,
            "askName:" + _askItem.name, "askData:" + _askItem.data, "askCount:" + _askItem.count);
    }

    public override void CheckPurchase()
    {
        if (CanPurchase())
        {
            Purchase();

            //purchased goal
            ABTestingVariant variant = number.Variant;
            if (variant != null && variant.DidInit)
            {
                variant.TrackGoal("Purchased", _askItem.count);
            }

            // Hiding the object means another purchase needs a re-enable, and that re-enable reads
            // the price again.
            gameObject.SetActive(false);
        }
    }
}

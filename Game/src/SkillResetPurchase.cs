/*
 * Sells a skill reset. The offer is one "Skill Reset" item and the ask is the current reset cost
 * read from StatsCollector. OnEnable activates the NumberExperiment and builds the offer, and
 * RefreshAsk must run to read the cost and build the ask. CheckPurchase pays and then calls
 * ResetSkillsPurchase on the stats instead of adding an item to the inventory.
 */
using UnityEngine;

public class SkillResetPurchase : ItemExperiment
{
    public StatsCollector stats;

    public NumberExperiment number;
    public UILabel price;

    public string askName;
    public byte askData;
    /// <summary>
    /// Set only by RefreshAsk and zero until it runs.
    /// </summary>
    private int askCount;

    /// <summary>
    /// Hides ItemExperiment's static field; this class's Awake fills it, and Purchase plays it.
    /// </summary>
    protected static AudioSource purchaseSound;

    #region MonoBehaviours
    void Awake()
    {
        if (purchaseSound == null)
        { purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>(); }

        stats = stats ?? GameObject.FindGameObjectWithTag("Settings").GetComponent<StatsCollector>();
    }

    public void OnEnable()
    {
        number.Activate();

        _offerItem = InvDatabase.CreateItem("Skill Reset", 0, 1);
    }

    void OnDisable()
    {
        number.Deactivate();
    }

    #endregion MonoBehaviours

    public override void RefreshAsk()
    {
        askCount = stats.ResetSkillCost;
        price.text = askCount.ToString();

        _askItem = InvDatabase.CreateItem(askName, askData, askCount);
    }

    /// <summary>
    /// Replaces the base Start without calling it, so only the inventory lookup runs and no ask or
    /// offer widgets are refreshed.
    /// </summary>
    protected override void Start()
    {
        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
    }

    public override bool CanPurchase()
    {
        // A negative experiment value blocks the purchase, even though the price itself comes from
        // the stats.
        if (number.Value < 0)
        {
            Debug.LogWarning("Value: " + number.Value);
            return false;
        }

        // No room check is made, because Purchase collects no item.
        if (inventory.CanRemove(askName, (int)askData, askCount) || (askName == "Diamond" && DiamondManager.amount >= askCount))
        {
            return true;
        }
        else
        {
            if (askName == "Diamond")
            {
                stats.GetComponent<Inventory>().ShowMoreDiamond();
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

        if (NGUITools.mute == false)
        { purchaseSound.Play(); }

        stats.ResetSkillsPurchase();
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
                // The goal value is _askItem.count, which RefreshAsk built from the same askCount
                // that was paid.
                variant.TrackGoal("Purchased", _askItem.count);
            }
        }
    }
}

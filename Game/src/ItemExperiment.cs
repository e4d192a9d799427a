/*
 * Shows and runs a trade: the player gives an ask item and receives an offer item, and both items
 * can come from an A/B test variant. Activate builds the two InvGameItem values from variant data,
 * or from the inspector defaults when the variant cannot initialise, and then fills the icon and
 * label widgets. Start refreshes the same widgets once scene references are found. CheckPurchase
 * is the entry point: CanPurchase checks that the ask can be paid and the offer fits, Purchase
 * moves the items, saves and logs, and the variant then records a goal. Subclasses override these
 * steps and RefreshAsk.
 */
using com.quavarex.i18n;
using UnityEngine;

public class ItemExperiment : ABTestingExperiment
{
    #region Public Exposed
    public ExperimentItem defaultOffer;

    /// <summary>
    /// Null until Activate (or a subclass) builds it; while null the offer widgets stay hidden and
    /// CanPurchase refuses.
    /// </summary>
    protected InvGameItem _offerItem;
    public InvGameItem OfferItem { get { return _offerItem; } }
    [SerializeField] UISprite offerIcon;
    [SerializeField] UILabel offerLabel;

    public ExperimentItem defaultAsk;

    protected InvGameItem _askItem;
    public InvGameItem AskItem { get { return _askItem; } }
    [SerializeField] UISprite askIcon;
    [SerializeField] UILabel askLabel;

    public InventoryCollector inventory;

    /// <summary>
    /// Static, so all instances of this class share one source; the first Start looks it up by tag
    /// and later ones reuse it.
    /// </summary>
    protected static AudioSource purchaseSound;
    #endregion Public Exposed

    #region MonoBehaviours
    protected virtual void Start()
    {
        if (purchaseSound == null)
        { purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>(); }

        // Keeps an inspector-assigned collector and searches by tag only when none was set.
        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();

        // Shows whatever items exist at this point; if Activate has not built them yet, both calls
        // hide the widgets.
        UpdateOffer(_offerItem, offerIcon, offerLabel);
        UpdateAsk(_askItem, askIcon, askLabel);
    }
    #endregion MonoBehaviours

    public override void Activate()
    {
        // Runs at most once successfully: _didInit is set only at the end, so an early return
        // below leaves it false and a later call retries.
        if (_didInit) { return; }

        if (_variant != null)
        {
            // Gives the variant a chance to initialise itself; if it still has not, the else
            // branch falls back to the inspector defaults.
            if (!_variant.DidInit)
            { _variant.Activate(); }

            if (_variant.DidInit)
            {
                // A missing field in the variant aborts here, without updating widgets and without
                // falling back to the defaults.
                _offerItem = CreateItem("Offer");
                if (_offerItem == null) { return; } //data not set up for offer item

                _askItem = CreateItem("Ask");
                if (_askItem == null) { return; } //data not set up for ask item
            }
            else
            {
                _offerItem = InvDatabase.CreateItem(defaultOffer.name, defaultOffer.data, defaultOffer.count);
                _askItem = InvDatabase.CreateItem(defaultAsk.name, defaultAsk.data, defaultAsk.count);
            }

            UpdateOffer(_offerItem, offerIcon, offerLabel);
            UpdateAsk(_askItem, askIcon, askLabel);

            _didInit = true;
        }
    }

    public override void Deactivate()
    {
    }

    /// <summary>
    /// Reads the fields "&lt;type&gt;Name", "&lt;type&gt;Data" and "&lt;type&gt;Count" from the
    /// variant, so "Offer" reads OfferName, OfferData and OfferCount. An empty name or a negative
    /// number, including the -1 fallback passed below, returns null. Data is cast to a byte and
    /// count to an int, which truncates, so a count of 2.7 becomes 2.
    /// </summary>
    protected InvGameItem CreateItem(string type)
    {
        string itemName = _variant.GetDataString(type + "Name", string.Empty);
        if (string.IsNullOrEmpty(itemName))
        {
            Debug.LogWarning("ITEM EXPERIMENT: Failed to read " + type + "Name");
            return null; //invalid name
        }

        float data = _variant.GetDataFloat(type + "Data", -1f);
        if (data < 0)
        {
            Debug.LogWarning("ITEM EXPERIMENT: Failed to read " + type + "Data");
            return null; //invalid data
        }

        float count = _variant.GetDataFloat(type + "Count", -1f);
        if (count < 0)
        {
            Debug.LogWarning("ITEM EXPERIMENT: Failed to read " + type + "Count");
            return null; //invalid count
        }

        return InvDatabase.CreateItem(itemName, (byte)data, (int)count);
    }

    /// <summary>
    /// The count label appears only for stacks above one, as "X 3"; a single item shows just its
    /// icon.
    /// </summary>
    void UpdateOffer(InvGameItem item, UISprite icon, UILabel count)
    {
        if (item != null)
        {
            icon.spriteName = item.baseItem.iconName;
            icon.enabled = true;

            int amount = item.stackCount;
            count.text = "X " + amount;
            count.enabled = (amount > 1);
        }
        else
        {
            icon.enabled = false;
            count.enabled = false;
        }
    }

    /// <summary>
    /// Unlike the offer, the ask count is always shown, even for 1, and the text colors depend on
    /// whether the ask is Diamond.
    /// </summary>
    void UpdateAsk(InvGameItem item, UISprite icon, UILabel count)
    {
        if (item != null)
        {
            icon.spriteName = item.baseItem.iconName;
            icon.enabled = true;

            int amount = item.stackCount;
            count.text = amount.ToString();
            count.enabled = true;

            if (item.name == "Diamond")
            {
                // RGB color given as byte values scaled into Unity's 0–1 range.
                count.color = new Color(43f / 255f, 101f / 255f, 160f / 255f);
                count.effectColor = Color.white;
            }
            else
            {
                count.color = Color.white;
                count.effectColor = Color.black;
            }
        }
        else
        {
            icon.enabled = false;
            count.enabled = false;
        }
    }

    /// <summary>
    /// Base version does nothing; subclasses that compute the ask at runtime rebuild _askItem here.
    /// </summary>
    public virtual void RefreshAsk()
    {
        // Override in different experiment class
    }

    /// <summary>
    /// Returns true only when the ask can be paid and the offer fits. The ask is payable if the
    /// inventory holds enough of it or, for Diamond, if the DiamondManager balance covers the
    /// count. Every false result gives feedback: no room logs an analytics event and shows a
    /// notice, a Diamond shortfall opens the more-diamond prompt, and any other shortfall names the
    /// missing item.
    /// </summary>
    public virtual bool CanPurchase()
    {
        if (_askItem == null || _offerItem == null)
        {
            Debug.LogWarning("Invalid Ask or Offer item");
            return false;
        }

        if (inventory.CanRemove(_askItem.name, (int)_askItem.data, _askItem.count) || (_askItem.name == "Diamond" && DiamondManager.amount >= _askItem.count))
        {
            if (inventory.CanCollect(_offerItem.name, _offerItem.data, _offerItem.count))
            {
                return true;
            }
            else
            {
                Analytics.LogEvent("Purchased Item Failed",
                    "offerName:" + _offerItem.name, "offerData:" + _offerItem.data, "offerCount:" + _offerItem.count,
                    "askName:" + _askItem.name, "askData:" + _askItem.data, "askCount:" + _askItem.count);

                Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
            }
        }
        else
        {
            if (_askItem.name == "Diamond")
            {
                GameObject.FindWithTag("Settings").GetComponent<Inventory>().ShowMoreDiamond();
            }
            else
            {
                Notify.Notification(T.UI("You don't have enough {0}.", _askItem.name), Color.red, 2f);
            }
        }

        return false;
    }

    public virtual void Purchase()
    {
        // Diamonds come out of the DiamondManager balance rather than the inventory, matching the
        // alternative accepted in CanPurchase.
        if (_askItem.name == "Diamond")
        {
            DiamondManager.Spend(_askItem.count);
        }
        else
        {
            inventory.Remove(_askItem.name, _askItem.data, _askItem.count);
        }

        // No checks are made here; callers must run CanPurchase first, as CheckPurchase does.
        inventory.Collect(_offerItem.name, _offerItem.data, _offerItem.count);

        if (NGUITools.mute == false)
        { purchaseSound.Play(); }

        // Persists the changed inventory right after both sides of the trade are applied.
        CharPrefs.Current().Save();

        Analytics.LogEvent("Purchased Item",
            "offerName:" + _offerItem.name, "offerData:" + _offerItem.data, "offerCount:" + _offerItem.count,
            "askName:" + _askItem.name, "askData:" + _askItem.data, "askCount:" + _askItem.count);
    }

    /// <summary>
    /// The goal value is the ask count. The goal is tracked only when the variant initialised, so a
    /// trade built from the defaults still completes but records no goal.
    /// </summary>
    public virtual void CheckPurchase()
    {
        if (CanPurchase())
        {
            Purchase();

            Notify.Notification(T.UI("Purchase successful!"), Color.green, 2f);

            //purchased goal
            if (_variant != null && _variant.DidInit)
            {
                _variant.TrackGoal("Purchased", _askItem.count);
            }
        }
    }

    /// <summary>
    /// Inspector description of a default item, passed field by field to InvDatabase.CreateItem
    /// when the variant is unavailable.
    /// </summary>
    [System.Serializable]
    public class ExperimentItem
    {
        public string name;
        public byte data;
        public int count;
    }
}

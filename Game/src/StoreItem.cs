/*
 * Presents a fixed store trade set in the inspector and carries it out after confirmation.
 * OnEnable turns the serialized GameItem definitions into InvGameItem values, multiplies their
 * counts by durability, shows them and clears the definitions, so the build happens once per
 * object. VerifyPurchase hands both items and this GameObject to the settings Inventory to open a
 * confirmation. The confirmation sends CheckPurchase back to this object, which checks payment and
 * room, moves the items, refreshes the DisplayCount and notifies the player.
 */
using com.quavarex.i18n;
using UnityEngine;

public class StoreItem : MonoBehaviour
{
    //exposed public
    public InventoryCollector inventory;
    public Inventory settings;
    public string description;

    [SerializeField] DisplayCount display;

    //display
    public InvDatabase.GameItem _offerItem;
    [SerializeField] UISprite offerIcon;
    [SerializeField] UILabel offerLabel;

    public InvDatabase.GameItem _askItem;
    [SerializeField] UISprite askIcon;
    [SerializeField] UILabel askLabel;

    //private
    private InvGameItem offerItem;
    private InvGameItem askItem;

    protected static AudioSource purchaseSound;

    #region MonoBehaviours
    void Start()
    {
        if (purchaseSound == null)
        { purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>(); }

        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
        // Falls back to the object tagged Settings when none was assigned.
        settings = settings ?? GameObject.FindWithTag("Settings").GetComponent<Inventory>();
    }

    void OnEnable()
    {
        if (_offerItem != null)
        {
            InvGameItem item = InvDatabase.CreateItem(_offerItem);

            //multiply count by durability
            item.count *= item.durability;

            UpdateOffer(item, offerIcon, offerLabel);
            // After nulling, later enables skip this block and keep the item and widgets from the
            // first build.
            _offerItem = null;
        }

        if (_askItem != null)
        {
            InvGameItem item = InvDatabase.CreateItem(_askItem);

            //multiply count by durability
            item.count *= item.durability;

            UpdateAsk(item, askIcon, askLabel);
            _askItem = null;
        }
    }
    #endregion MonoBehaviours

    void VerifyPurchase()
    {
        // Passes this GameObject so the confirmation step has an object to send its result back
        // to.
        settings.ShowVerifyPurchase(gameObject, offerItem, askItem, description);
        Analytics.LogEvent("Verify NPC Purchase",
            "offerName:" + offerItem.name, "offerData:" + offerItem.data, "offerCount:" + offerItem.count,
            "askName:" + askItem.name, "askData:" + askItem.data, "askCount:" + askItem.count);
    }

    bool CanPurchase()
    {
        // Uses the whole-item overloads of CanRemove and CanCollect, unlike Purchase, which passes
        // name, data and count.
        if (inventory.CanRemove(askItem) || (askItem.name == "Diamond" && DiamondManager.amount >= askItem.count))
        {
            if (inventory.CanCollect(offerItem))
            {
                return true;
            }
            else
            {
                Analytics.LogEvent("Purchased Item Failed",
                    "offerName:" + offerItem.name, "offerData:" + offerItem.data, "offerCount:" + offerItem.count,
                    "askName:" + askItem.name, "askData:" + askItem.data, "askCount:" + askItem.count);

                Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
            }
        }
        else
        {
            if (askItem.name == "Diamond")
            {
                GameObject.FindWithTag("Settings").GetComponent<Inventory>().ShowMoreDiamond();
            }
            else
            {
                Notify.Notification(T.UI("You don't have enough {0}.", askItem.name), Color.red, 2f);
            }
        }

        return false;
    }

    /// <summary>
    /// Performs no checks; it relies on CanPurchase having passed, as it does in CheckPurchase.
    /// </summary>
    public virtual void Purchase()
    {
        if (askItem.name == "Diamond")
        { DiamondManager.Spend(askItem.count); }
        else
        { inventory.Remove(askItem.name, askItem.data, askItem.count); }

        inventory.Collect(offerItem.name, offerItem.data, offerItem.count);

        if (NGUITools.mute == false)
        { purchaseSound.Play(); }

        CharPrefs.Current().Save();

        Analytics.LogEvent("Purchased Item",
            "offerName:" + offerItem.name, "offerData:" + offerItem.data, "offerCount:" + offerItem.count,
            "askName:" + askItem.name, "askData:" + askItem.data, "askCount:" + askItem.count);
    }

    public virtual void CheckPurchase()
    {
        if (CanPurchase())
        {
            Purchase();

            // Updates the DisplayCount after the inventory or diamond balance changes.
            display.Refresh();

            Notify.Notification(T.UI("Purchase successful!"), Color.green, 2f);
        }
    }

    /// <summary>
    /// Stores the item for the purchase methods and, unlike ItemExperiment, also copies the icon
    /// atlas and tint. A null item leaves the previous offerItem in place.
    /// </summary>
    void UpdateOffer(InvGameItem item, UISprite icon, UILabel count)
    {
        if (item != null)
        {
            offerItem = item;

            icon.atlas = item.iconAtlas;
            icon.spriteName = item.iconName;
            icon.color = item.color;
            icon.enabled = true;

            int amount = item.stackCount;
            count.text = "X " + amount;
            count.enabled = (amount > 1);
        }
        else
        {
            Debug.LogWarning("STORE ITEM: Offer invalid");
            icon.enabled = false;
            count.enabled = false;
        }
    }

    void UpdateAsk(InvGameItem item, UISprite icon, UILabel count)
    {
        if (item != null)
        {
            askItem = item;

            icon.atlas = item.iconAtlas;
            icon.spriteName = item.iconName;
            icon.color = item.color;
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
            Debug.LogWarning("STORE ITEM: Ask invalid");
            icon.enabled = false;
            count.enabled = false;
        }
    }
}

/*
 * Shows one item's icon, name, description and cost in a panel and lets the player buy it with
 * diamonds. The item form of Initialize fills the panel and keeps the item, the optional
 * experiment and the computed cost in fields. The parameterless Purchase hands those fields to the
 * static Purchase, so that Initialize must run before the button is used.
 */
using UnityEngine;

using Blocksters.MathLib;
using com.quavarex.i18n;

public class RecipeItemDescription : MonoBehaviour
{
    public InventoryCollector       collector;
    public GameObject               panel;
    public UISlicedSprite           itemIcon;
    public UILabel                  itemName;
    public UILabel                  itemDescription;
    public UILabel                  itemCost;

    public GameObject               purchaseButton;

    InvGameItem                     item;
    NumberExperiment                number;
    int                             cost;

    /// <summary>
    /// Set in Start, so it is null until a component has started, and with several components the
    /// last one to start is kept.
    /// </summary>
    public static RecipeItemDescription instance;

    void Start()
    {
        instance = this;
    }

    /// <summary>
    /// Text-only view; the purchase button is hidden.
    /// </summary>
    public void Initialize(string name, string description)
    {
        panel.SetActive(true);
        // Clearing atlas and sprite removes any icon left from an earlier item.
        itemIcon.atlas = null;
        itemIcon.spriteName = null;
        itemName.text = name;
        itemDescription.text = description;
        itemIcon.color = Color.white;
        // This form leaves item, number and cost as they were; only the hidden button keeps them
        // from being used.
        purchaseButton.SetActive( false );
    }

    public void Initialize( InvGameItem item, Color itemColor, NumberExperiment number = null )
    {
        // Diamonds are the currency itself and get no description panel.
        if (item.name == "Diamond")
            return;

        panel.SetActive(true);
        itemIcon.atlas = item.iconAtlas;
        itemIcon.spriteName = item.iconName;
        itemName.text = item.itemName;
        itemDescription.text = item.itemDesc;
        itemIcon.color = itemColor;

        this.item = item;
        this.number = number;
        // Cost is the per-item price times stackCount; the experiment value replaces price when
        // present, so price 5 × stack 4 = 20.
        cost = ( number != null ? (int)number.Value : item.price ) * item.stackCount;
        // A cost of 0 or less hides the purchase button.
        if( cost > 0 ) {
            itemCost.text = cost.ToString();
            purchaseButton.SetActive( true );
        }
        else {
            purchaseButton.SetActive( false );
        }
    }

    /// <summary>
    /// Only hides the panel; the stored item and cost stay for the next Initialize to replace.
    /// </summary>
    public void Close()
    {
        panel.SetActive(false);
    }

    void Purchase()
    {
        Purchase( item, collector, cost, number );
    }

    public static void Purchase( InvGameItem item, InventoryCollector collector, int cost, NumberExperiment number )
    {
        // Diamonds are spent only after Collect succeeds, so a full inventory costs nothing.
        if( DiamondManager.amount >= cost ) {
            if( collector.Collect( item.name, item.data, item.count ) ) {
                DiamondManager.Spend( cost );
                NGUITools.PlaySound( GameObject.FindWithTag( "PurchaseSounds" ).GetComponent<AudioSource>().clip );
                Notify.Notification( T.UI( "Purchase successful!" ), Color.green, 2.0f );
                if( number != null && number.Variant != null ) {
                    // The spent cost is reported as the Purchased goal only when both number and
                    // its Variant exist.
                    number.Variant.TrackGoal( "Purchased", cost );
                }
            }
            else {
                Notify.Notification( T.UI( "Not enough room in inventory." ), Color.red, 2.0f );
            }
        }
        else {
            // With too few diamonds nothing is collected or spent.
            GameObject.FindWithTag( "Settings" ).SendMessage( "ShowMoreDiamond" );
        }
    }
}

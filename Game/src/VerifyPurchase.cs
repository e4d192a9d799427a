/*
 * Fills a confirmation panel with the offered item on the left and its price on the right, and
 * remembers which object asked. Activate sets the widgets and shows the purchase button only for a
 * non-null ask with a non-negative count. Purchase closes the panel through the settings Inventory
 * and sends CheckPurchase to the remembered object, which performs the actual checks and transfer.
 */
using com.quavarex.i18n;
using UnityEngine;

public class VerifyPurchase : MonoBehaviour
{
    public Inventory settings;

    public UISprite offerIcon;
    public UILabel offerName;
    public UILabel offerDesc;

    public UISprite askIcon;
    public UILabel askCost;

    public GameObject purchaseButton;

    /// <summary>
    /// The object that receives CheckPurchase when the player confirms.
    /// </summary>
    private GameObject reference;

    void Start()
    {
        settings = settings ?? GameObject.FindWithTag("Settings").GetComponent<Inventory>();
    }

    public void Activate(GameObject reference, InvGameItem offerItem, InvGameItem askItem, string desc)
    {
        this.reference = reference;

        //Offer: Left
        if (offerItem != null)
        {
            offerIcon.atlas = offerItem.iconAtlas;
            offerIcon.spriteName = offerItem.iconName;
            offerIcon.color = offerItem.color;
            offerName.text = offerItem.itemName;
            // A non-empty custom description is localized through T.Items; otherwise the item's
            // own description is used.
            offerDesc.text = string.IsNullOrEmpty(desc) ? offerItem.itemDesc : T.Items(desc);
            offerIcon.enabled = true;
            offerName.enabled = true;
            offerDesc.enabled = true;
        }
        else
        {
            offerIcon.enabled = false;
            offerName.enabled = false;
            offerDesc.enabled = false;
        }

        //Ask: Right
        if (askItem != null)
        {
            // A negative count hides the button and returns early, leaving the ask icon and cost
            // as the previous Activate set them.
            if(askItem.count < 0)
            {
                purchaseButton.SetActive(false);
                return;
            }
            purchaseButton.SetActive(true);
            askIcon.atlas = askItem.iconAtlas;
            askIcon.spriteName = askItem.iconName;
            askIcon.color = askItem.color;
            askCost.text = askItem.count.ToString();

            if (askItem.name == "Diamond")
            {
                askCost.color = new Color(43f / 255f, 101f / 255f, 160f / 255f);
                askCost.effectColor = Color.white;
            }
            else
            {
                askCost.color = Color.white;
                askCost.effectColor = Color.black;
            }
        }
        else
        {
            purchaseButton.SetActive(false);
        }
    }

    void Purchase()
    {
        settings.CloseVerifyPurchase();

        // SendMessage invokes CheckPurchase on every component of that object that defines it.
        reference.SendMessage("CheckPurchase");
    }
}

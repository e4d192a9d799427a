using com.quavarex.i18n;
using UnityEngine;

/// <summary>
/// A row of the store book, made by StoreBook.LoadItems from its template: it shows one item and its
/// diamond price, and each click on it gives countByClick of the item (whole tools, as StoreItem
/// counts them) for that many diamonds. Short of diamonds it shows the "more diamonds" notice.
/// </summary>
public class StoreBookItem : MonoBehaviour
{
	public InventoryCollector inventory;
	public Inventory settings;

	public UISprite icon;
	public UILabel nameLabel;
	public UILabel countLabel;
	public UILabel priceLabel;

	private InvGameItem item;
	private int countByClick = 1;
	private int diamonds = 1;

	protected static AudioSource purchaseSound;

	void Start()
	{
		if (purchaseSound == null)
		{ purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>(); }

		inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
		settings = settings ?? GameObject.FindWithTag("Settings").GetComponent<Inventory>();
	}

	void SetCountByClick(int count)
	{
		countByClick = count;
		// A single item shows no count.
		countLabel.text = count > 1 ? "X " + count : string.Empty;
		countLabel.enabled = count > 1;
	}

	void SetDiamondPrice(int price)
	{
		diamonds = price;
		priceLabel.text = price.ToString();
	}

	void ShowItem(InvGameItem item)
	{
		this.item = item;
		icon.atlas = item.iconAtlas;
		icon.spriteName = item.iconName;
		icon.color = item.color;
		nameLabel.text = item.itemName;
	}

	void OnClick()
	{
		if (item == null) return;

		int count = countByClick * item.durability;
		if (DiamondManager.amount < diamonds)
		{
			settings.ShowMoreDiamond();
		}
		else if (!inventory.CanCollect(item.baseItem, item.data, count))
		{
			Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
		}
		else
		{
			DiamondManager.Spend(diamonds);
			inventory.Collect(item.baseItem, item.data, count);

			if (NGUITools.mute == false)
			{ purchaseSound.Play(); }

			CharPrefs.Current().Save();

			Analytics.LogEvent("Purchased Store Item", "name:" + item.name, "data:" + item.data, "count:" + count, "diamonds:" + diamonds);
			Notify.Notification(T.UI("Purchase successful!"), Color.green, 2f);
		}
	}
}

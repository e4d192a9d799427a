/*
 * Unlocks an achievement once the player's inventory holds a set amount of one item with a given
 * data value. Start finds the inventory by its tag, reads the current count, and subscribes to
 * item-slot changes only when short of the target. Each change starts a coroutine on the quest
 * manager that recounts at the end of the frame. On reaching the amount, the coroutine caps it,
 * unsubscribes and activates. OnDestroy removes the handler.
 */
using UnityEngine;
using System.Collections;

public class AchieveCollectItem : AchieveOption
{
	protected InvGameItem	item;
	protected InventoryCollector	inventory;
	int count;
	int amount;

	public AchieveCollectItem(AchieveXml.Item collectXml, Achievement achieve)
		: base (achieve)
	{
		item = InvDatabase.CreateItem(collectXml.item, (byte)collectXml.data, collectXml.count);
		count = collectXml.count;
	}

	public string PrefsKey()
	{
		return "Achieve: "+achieve.title+" collect "+item.itemName;
	}

	public override string GetDesc()
	{
		return string.Format(com.quavarex.i18n.T.Achievements("Collect {0}."), item.itemName);
	}

	public override void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed)
	{
		if (rewardClaimed)
		{
			amount = this.count;
		}

		bar.fillAmount = (float)amount / this.count;
		count.text = amount+"/"+this.count;
	}

	public override void Start()
	{
		inventory = GameObject.FindWithTag("Inventory").GetComponent<InventoryCollector>();
		ItemSlot.OnAnyItemChange -= OnItemCollected;

		// Progress comes from the live inventory, not from prefs. A surplus is clamped to the
		// target.
		amount = inventory.Count(item.name, item.data);
		if (amount >= count)
		{
			amount = count;
		}
		else if (amount < count)
		{
			ItemSlot.OnAnyItemChange += OnItemCollected;
		}
	}


	protected void OnItemCollected(InvGameItem loot)
	{
		// The coroutine runs on the quest manager's component.
		QuestManager.instance.StartCoroutine(_OnItemCollected(loot));
	}


	IEnumerator _OnItemCollected(InvGameItem collectedItem)
	{
		// Waiting until the end of the frame means the count is taken after the rest of that
		// frame's updates.
		yield return new WaitForEndOfFrame();

		// Only a change to the same base item with the same data value leads to a recount.
		if (collectedItem != null
			&& collectedItem.baseItem == item.baseItem
			&& collectedItem.data == item.data)
		{
			amount = inventory.Count(item.name, item.data);
			if (amount >= count)
			{
				amount = count;
				ItemSlot.OnAnyItemChange -= OnItemCollected;
				Activate();
			}
		}
	}

	public override bool Verify()
	{
		return (amount >= count);
	}

	public override void OnDestroy()
	{
		ItemSlot.OnAnyItemChange -= OnItemCollected;
	}

}

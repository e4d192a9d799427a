/*
 * Equips items into a left hand, a right hand and per-type storage slots, and keeps character
 * stats, on-screen attachments and saved hand choices in step with them. Equip and Unequip change
 * the held items and then call ItemChanged. ItemChanged resolves hand conflicts, records the
 * hand's BaseKey in CharPrefs, re-runs RefreshAttachments and fires ItemEquipped. Each slot made
 * by CreateSlotEquip forwards its equip and unequip events to ActivateStatsItem and
 * DeactivateStatsItem. Those two methods keep the summed stats dictionary and the attribute maxima
 * in step with what is worn. ApplyStats later reads that dictionary.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Equipment")]
public class InvEquipment : PlayerItemStorage
{

	/// <summary>
	/// Remembers what RefreshAttachments last applied for one slot type, so it can deactivate the
	/// object that is being replaced.
	/// </summary>
	internal struct AttachmentPoint
	{
		internal GameObject attachment;

		internal InvBaseItem baseItem;

		internal byte data;
	}

	public delegate void RefreshEquipmentDelegate();

	public GameObject handTool;

	public ItemSlotEquip leftHand;

	public ItemSlotEquip rightHand;

	public CharacterAttributeList attributes;

	/// <summary>
	/// Indexed by slot enum value. The refresh loops run from 1 to 11, so entry 0 is not read
	/// there.
	/// </summary>
	private InvEquipment.AttachmentPoint[] attachments = new InvEquipment.AttachmentPoint[12];

	public PlayerLight playerLight;

	public event InvEquipment.RefreshEquipmentDelegate RefreshEquipment;

	/// <summary>
	/// Running total of every equipped item's stats, keyed by the byte that InvStat.GetKey builds.
	/// Activate adds to it and Deactivate subtracts from it.
	/// </summary>
	public System.Collections.Generic.Dictionary<byte, float> stats = new System.Collections.Generic.Dictionary<byte, float>();

	/// <summary>
	/// Both hand slots are created apart from the indexed storage slots and carry index 0. The
	/// indexer returns them for LeftHand and Weapon.
	/// </summary>
	protected override void Init()
	{
		slots = new ItemSlotEquip[size];
		for (int i = 0; i < size; i++)
		{
			slots[i] = CreateSlotEquip(i);
		}
		leftHand = CreateSlotEquip(0);
		rightHand = CreateSlotEquip(0);
	}

	private ItemSlotEquip CreateSlotEquip(int index)
	{
		ItemSlotEquip slot = new ItemSlotEquip();
		slot.index = index;
		slot.baseKey = baseKey;
		slot.OnEquip += new System.Action<InvGameItem>(ActivateStatsItem);
		slot.OnUnequip += new System.Action<InvGameItem>(DeactivateStatsItem);
		slot.OnCountChange += new System.Action<InvGameItem, ItemSlot>(UnequipOnDestroy);
		return slot;
	}

	/// <summary>
	/// Waits two end-of-frame points before the check. If no weapon was restored by then,
	/// Equip(null, Weapon) runs ItemChanged, which shows the default hand tool.
	/// </summary>
	private System.Collections.IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		if (rightHand.item == null)
		{
			Equip(null, InvBaseItem.Slot.Weapon);
		}
	}

	protected override void Load()
	{
		base.Load();
	}

	public event System.Action<ItemSlot> ItemEquipped;

	public event System.Action EquippedRightHand;
	public event System.Action EquippedLeftHand;

	/// <summary>
	/// Maps a slot type to the slot that holds it. None and Item have no slot.
	/// </summary>
	public ItemSlot this[InvBaseItem.Slot type]
	{
		get
		{
			switch (type)
			{
				case InvBaseItem.Slot.None:
				case InvBaseItem.Slot.Item:
					return null;
				case InvBaseItem.Slot.LeftHand:
					return leftHand;
				case InvBaseItem.Slot.Weapon:
					return rightHand;
				default:
				{
					// Other types map to base storage by their enum value minus 3. For example,
					// enum value 5 reads base[2].
					int index = (int)type - 3;
					return base[index];
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the attachment objects shown for slot values 1 to 11.
	/// </summary>
	private void RefreshAttachments()
	{
		for (int i = 1; i < 12; i++)
		{
			InvGameItem item = GetItem((InvBaseItem.Slot)i);
			GameObject att = null;
			InvBaseItem baseItem = null;
			byte data = 0;
			if (item != null)
			{
				att = item.baseItem.attachment;
				baseItem = item.baseItem;
				data = item.data;
			}
			// With no item in slot value 1, handTool is shown in its place.
			if (i == 1 && item == null)
			{
				att = handTool;
			}
			// Only a changed attachment is hidden. Hiding happens in this first pass and showing
			// in the second, so an object moved from one slot to another ends up active.
			if (attachments[i].attachment != null && att != attachments[i].attachment)
			{
				attachments[i].attachment.SetActive(false);
			}
			attachments[i].attachment = att;
			attachments[i].baseItem = baseItem;
			attachments[i].data = data;
		}
		for (int j = 1; j < 12; j++)
		{
			if (attachments[j].attachment != null)
			{
				attachments[j].attachment.SetActive(true);
			}
		}
		if (RefreshEquipment != null)
		{
			RefreshEquipment();
		}
	}

	/// <summary>
	/// Runs after any equip change. A null slot skips straight to the refresh and events.
	/// </summary>
	protected override void ItemChanged(ItemSlot slot)
	{
		if (slot != null)
		{
			if (slot.item != null)
			{
				// Hand items are not passed to the base handler, because they are not stored in
				// the indexed slots.
				if (slot.item != leftHand.item && slot.item != rightHand.item)
				{
					base.ItemChanged(slot);
				}
				InvBaseItem item = slot.item.baseItem;
				// An item sitting in the wrong hand is unequipped. That Unequip call goes through
				// Equip and back into ItemChanged, which does the refresh, so this call returns
				// early.
				if (slot.item == leftHand.item && item.slot != InvBaseItem.Slot.LeftHand)
				{
					Unequip(InvBaseItem.Slot.LeftHand);
					return;
				}
				else if (slot.item == rightHand.item && item.slot != InvBaseItem.Slot.Weapon)
				{
					Unequip(InvBaseItem.Slot.Weapon);
					return;
				}
				else
				{
					// A two-handed item frees the left hand. Equipping a left-hand item likewise
					// frees a two-handed weapon.
					if (item.twoHanded && leftHand.item != null)
					{
						Unequip(InvBaseItem.Slot.LeftHand);
					}
					InvBaseItem.Slot slot2 = item.slot;
					if (slot2 != InvBaseItem.Slot.Weapon)
					{
						if (slot2 == InvBaseItem.Slot.LeftHand)
						{
							if (rightHand.item != null && rightHand.item.baseItem.twoHanded)
							{
								Unequip(InvBaseItem.Slot.Weapon);
							}
							// Stores the source slot's BaseKey so the hand choice can be restored.
							// Unequip writes -1 here.
							CharPrefs.Current().SetInt("LeftHand", slot.BaseKey);
						}
					}
					else
					{
						CharPrefs.Current().SetInt("RightHand", slot.BaseKey);
					}
				}
			}
			else
			{
				base.ItemChanged(slot);
			}
		}
		RefreshAttachments();
		if (this.ItemEquipped != null)
		{
			this.ItemEquipped(slot);
		}
		if (playerLight != null)
		{
			playerLight.UpdateLight();
		}
	}

	/// <summary>
	/// Clears slot values 1 to 11 one by one. Types that Equip rejects are left unchanged.
	/// </summary>
	public void UnequipAll()
	{
		int i = 12;
		int j = 1;
		while (j < i)
		{
			Unequip((InvBaseItem.Slot)j);
			j++;
		}
	}

	public bool Equip(ItemSlot itemSlot)
	{
		if (itemSlot == null)
		{
			return false;
		}
		if (itemSlot.item == null)
		{
			return false;
		}
		return Equip(itemSlot, itemSlot.item.baseItem.slot);
	}

	/// <summary>
	/// Hands are assigned by reference, so the item stays in itemSlot too. Only the hand cases
	/// return true; the default case returns false even when it swaps or merges.
	/// </summary>
	public bool Equip(ItemSlot itemSlot, InvBaseItem.Slot slot)
	{
		Debug.Log("EQUIPMENT: Equipping on slot " + slot, gameObject);
		switch (slot)
		{
			case InvBaseItem.Slot.None:
			case InvBaseItem.Slot.Item:
			case InvBaseItem.Slot.PetEquipment:
				return false;
			case InvBaseItem.Slot.LeftHand:
			{
				leftHand.item = (itemSlot != null ? itemSlot.item : null);
				ItemChanged(itemSlot);
				if (EquippedLeftHand != null)
					EquippedLeftHand();
				return true;
			}
			case InvBaseItem.Slot.Weapon:
			{
				rightHand.item = (itemSlot != null ? itemSlot.item : null);
				ItemChanged(itemSlot);
				if (EquippedRightHand != null)
					EquippedRightHand();
				return true;
			}
			default:
			{
				if (itemSlot != null)
				{
					// The target slot is chosen from the item's own type, not from the slot
					// argument.
					ItemSlot slot2 = this[itemSlot.item.baseItem.slot];
					if (slot2 == null)
					{
						return false;
					}
					InvGameItem item = slot2.item;
					InvGameItem item2 = itemSlot.item;
					// Same base item and same data byte means the counts are merged into the
					// equipped item and the source is emptied. The count setter fires
					// OnCountChange.
					if (item != null && item2 != null && item.baseItem == item2.baseItem && item.data == item2.data)
					{
						item.count += item2.count;
						itemSlot.item = null;
					}
					else
					{
						// Otherwise the items are swapped, so the item that was equipped returns
						// to the source slot.
						slot2.item = item2;
						itemSlot.item = item;
						ItemChanged(slot2);
					}
				}
				else
				{
					// With no source, Equip clears the slot of the given type.
					if (this[slot] != null) this[slot].item = null;
					ItemChanged(itemSlot);
				}
				return false;
			}
		}
	}

	public void Unequip(ItemSlot itemSlot)
	{
		StartCoroutine(_Unequip(itemSlot));
	}

	/// <summary>
	/// Deferred to the end of the frame. Besides the slot's own item, a match on
	/// UIItemSlot.draggedItem also counts, so an item being dragged is unequipped as well.
	/// </summary>
	private System.Collections.IEnumerator _Unequip(ItemSlot itemSlot)
	{
		yield return new WaitForEndOfFrame();
		if (itemSlot == null)
		{
			yield break;
		}
		if (leftHand.item == itemSlot.item || (UIItemSlot.draggedItem != null && leftHand.item == UIItemSlot.draggedItem))
		{
			Unequip(InvBaseItem.Slot.LeftHand);
		}
		else if (rightHand.item == itemSlot.item || (UIItemSlot.draggedItem != null && rightHand.item == UIItemSlot.draggedItem))
		{
			Unequip(InvBaseItem.Slot.Weapon);
		}
		else
		{
			Debug.LogWarning("EQUIPMENT: Trying to unequip something that is not equipped");
		}
		yield break;
	}

	/// <summary>
	/// Same hand check as _Unequip, but it runs immediately and ignores the dragged item.
	/// </summary>
	public void UnequipOnRemove(ItemSlot itemSlot)
	{
		if (itemSlot != null)
		{
			if (leftHand.item == itemSlot.item)
			{
				Unequip(InvBaseItem.Slot.LeftHand);
				return;
			}
			if (rightHand.item == itemSlot.item)
			{
				Unequip(InvBaseItem.Slot.Weapon);
				return;
			}
			Debug.LogWarning("EQUIPMENT: Trying to unequip something that is not equipped");
		}
	}

	public void Unequip(InvBaseItem.Slot slot)
	{
		Equip(null, slot);
		if (slot == InvBaseItem.Slot.LeftHand)
		{
			CharPrefs.Current().SetInt("LeftHand", -1);
		}
		else if (slot == InvBaseItem.Slot.Weapon)
		{
			CharPrefs.Current().SetInt("RightHand", -1);
		}
	}

	/// <summary>
	/// An item with count 0 counts as null. Null asks whether the weapon hand is empty.
	/// </summary>
	public bool HasEquipped(InvGameItem item)
	{
		if (item != null && item.count == 0)
		{
			item = null;
		}
		if (item == null)
		{
			return GetItem(InvBaseItem.Slot.Weapon) == null;
		}
		// If the item's type has no slot, the result is false, since item is non-null at this
		// point.
		ItemSlot itemSlot = this[item.baseItem.slot];
		return (itemSlot != null) ? (itemSlot.item == item) : (item == null);
	}

	public bool HasEquipped(InvBaseItem.Slot slot)
	{
		ItemSlot itemSlot = this[slot];
		// True only when the slot holds an item whose own type is the queried type.
		return itemSlot != null && itemSlot.item != null && itemSlot.item.baseItem != null && itemSlot.item.baseItem.slot == slot;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		ItemSlot itemSlot = this[slot];
		return (itemSlot != null) ? itemSlot.item : null;
	}

	public bool IsEquipped(ItemSlot slot)
	{
		if (slot != null && slot.item != null)
		{
			InvGameItem item = GetItem(slot.item.baseItem.slot);
			return item != null && item == slot.item;
		}
		return false;
	}

	/// <summary>
	/// Checks the hands first, then every indexed slot, by reference.
	/// </summary>
	public bool IsEquipped(InvGameItem item)
	{
		if (IsHolding(item))
		{
			return true;
		}
		foreach (ItemSlot current in slots)
		{
			if (current.item == item)
			{
				return true;
			}
		}
		return false;
	}

	public bool IsHolding(ItemSlot slot)
	{
		if (IsEquipped(slot))
		{
			InvBaseItem.Slot slot2 = slot.item.baseItem.slot;
			return slot2 == InvBaseItem.Slot.Weapon || slot2 == InvBaseItem.Slot.LeftHand;
		}
		return false;
	}

	/// <summary>
	/// Compares by reference. A null item returns true when either hand is empty.
	/// </summary>
	public bool IsHolding(InvGameItem item)
	{
		return rightHand.item == item || leftHand.item == item;
	}

	/// <summary>
	/// Applies one stat change to the matching attribute's maximum. Callers pass a negative value
	/// to undo it.
	/// </summary>
	private void RefreshStat(byte key, float value)
	{
		// Keys of 128 and above scale baseMaxValue. For example, key 130 with value 0.1 and
		// baseMaxValue 50 adds 5 to attribute 2.
		if (key >= 128)
		{
			key -= 128;
			CharacterAttribute characterAttribute = attributes[(InvStat.Identifier)key];
			if (characterAttribute != null)
			{
				characterAttribute.maxValue += characterAttribute.baseMaxValue * value;
			}
		}
		else
		{
			CharacterAttribute characterAttribute2 = attributes[(InvStat.Identifier)key];
			if (characterAttribute2 != null)
			{
				characterAttribute2.maxValue += value;
			}
		}
	}

	/// <summary>
	/// Adds the item's precomputed stats into the running totals and applies each one to the
	/// attributes.
	/// </summary>
	public void ActivateStatsItem(InvGameItem item)
	{
		if (item != null)
		{
			Debug.Log("EQUIPMENT: Activate "+item.name);
			foreach (System.Collections.Generic.KeyValuePair<byte, float> current in item.stats)
			{
				byte key = current.Key;
				if (stats.ContainsKey(key))
				{
					stats[key] += current.Value;
				}
				else
				{
					stats[key] = current.Value;
				}
				RefreshStat(key, current.Value);
			}
			if (playerLight != null)
			{
				playerLight.UpdateLight();
			}
		}
	}

	public void DeactivateStatsItem(InvGameItem item)
	{
		if (item != null)
		{
			Debug.Log("EQUIPMENT: Deactivate " + item.name);
			foreach (System.Collections.Generic.KeyValuePair<byte, float> current in item.stats)
			{
				byte key = current.Key;
				// A missing key is not created on subtraction, but RefreshStat still runs. Keys
				// that drop to zero stay in the dictionary.
				if (stats.ContainsKey(key))
				{
					stats[key] -= current.Value;
				}
				RefreshStat(key, -current.Value);
			}
			if (playerLight != null)
			{
				playerLight.UpdateLight();
			}
		}
	}

	/// <summary>
	/// Wired to each slot's OnCountChange, so a stack used up to zero or below leaves its slot.
	/// </summary>
	public void UnequipOnDestroy(InvGameItem item, ItemSlot slot)
	{
		if (item != null && slot != null && item.count <= 0)
		{
			slot.item = null;
		}
	}

	/// <summary>
	/// Percent stats scale only baseValue, not the added amount. For example, base 10, added 2 and
	/// percent 0.5 give 10 + 2 + 5 = 17. With the default baseValue of 0, percent adds nothing.
	/// </summary>
	public float ApplyStats(InvStat.Identifier id, float baseValue = 0f)
	{
		float num = baseValue;
		byte key = InvStat.GetKey(id, InvStat.Modifier.Added);
		if (stats.ContainsKey(key))
		{
			num += stats[key];
		}
		key = InvStat.GetKey(id, InvStat.Modifier.Percent);
		if (stats.ContainsKey(key))
		{
			num += stats[key] * baseValue;
		}
		return num;
	}
}

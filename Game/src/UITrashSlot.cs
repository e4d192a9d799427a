using UnityEngine;
using com.quavarex.i18n;

/// <summary>
/// This slot lets the user "discard" the item. It's an item slot with no items that can't be picked up, but accepts any item.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Trash Slot")]
public class UITrashSlot : UIItemSlot
{
	/// <summary>
	/// What information to display as the tooltip.
	/// </summary>
	public RecipeItemDescription info;

	/// <summary>
	/// This slot represents no item.
	/// </summary>

	public override InvGameItem observedItem { get { return null; } }

	/// <summary>
	/// Leave the item in the slot however it is.
	/// </summary>

	public override InvGameItem Replace (InvGameItem item) { return item; }

	/// <summary>
	/// Show help, or cancel the item being dragged.
	/// </summary>

	public override void OnClick()
	{ 
		// Nothing being dragged, so a click shows the help text instead of cancelling a drag.
		if (mDraggedItem == null)
		{
			info.Initialize(
				T.UI("Help"),
				T.UI("Drag any item here to destroy it."));
		}
		else if (dragOrigin != null)
		{
			// The origin slot restores its item before the drag state is cleared.
			dragOrigin.OnCancelDrag();
			ClearDrag();
			NGUITools.PlaySound(placeSound);
		}
			
	}
	/// <summary>
	/// Drop the item
	/// </summary>

	public override void DropAll (UIItemSlot source)
	{ 
		if (mDraggedItem == null) return;
		if (source == null) return;
		// The confirmation opens only when this slot accepted the item. The drag is cleared right
		// away, so the dialog callbacks keep their own reference to the item and its source.
		if (TakeItem(mDraggedItem))
		{
			AskDestroy(source, mDraggedItem);
			ClearDrag();
			NGUITools.PlaySound(placeSound);
		}
	}


	public void AskDestroy(UIItemSlot source, InvGameItem item){
		GameObject inventoryObj = GameObject.FindWithTag("Inventory");
		InventoryCollector inventoryCollector = inventoryObj.GetComponent<InventoryCollector>();
		Inventory inventory = Inventory.Instance;
		MessageWindowModifier modifier = inventory.messageWindow;

		modifier.accept.visible = true;
		modifier.accept.text = T.UI("Ok");
		modifier.accept.function = delegate() {
			DropOnDesktop();
			inventory.CloseMessageWindow();
		};
		
		modifier.cancel.visible = true;
		modifier.cancel.text = T.UI("Cancel");
		modifier.cancel.function = delegate() {
			// If the source slot cannot take the item back, it is dropped without checks so it is
			// not lost.
			if (!source.TakeItem(item)){ DropWithoutCheckItem(item);}
			source.OnCancelDrag();
			ClearDrag();
			inventory.CloseMessageWindow();
		};
		
		modifier.itemDisplay.visible = true;
		modifier.itemDisplay.item = item;
		modifier.itemDisplay.color = item.color;
		modifier.message = T.UI("Destroy item {0}?", item.itemName);
		inventory.OpenMessageWindow();
	}
}

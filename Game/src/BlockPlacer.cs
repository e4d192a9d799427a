/*
 * When an item is equipped, builds a block from the weapon-slot item's name and data and
 * broadcasts it to the hand tool as SelectBlock. Nothing is sent when there is no item or no hand
 * tool.
 */
using Blocksters.Terrain.chunk;
using UnityEngine;

public class BlockPlacer : Placer
{
	protected override void ItemEquipped(ItemSlot obj)
	{
		var newItem = equipment.GetItem(InvBaseItem.Slot.Weapon);
		if(newItem != null && handTool != null) 
		{
			var block = new Block(BlockTypes.GetByName(newItem.baseItem.name), newItem.data);
			handTool.BroadcastMessage ("SelectBlock", block, SendMessageOptions.DontRequireReceiver);
		}
	}
}

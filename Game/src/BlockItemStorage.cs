/*
 * Keeps an inventory's slots in step with a list of LootItem records stored in the world at one
 * block position. LoadData reads the list into the slots with the loading flag set, so ItemChanged
 * does not write back during the fill. After loading, each ItemChanged call rewrites one entry and
 * stores the whole list again.
 */
using UnityEngine;
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.MathLib;

public class BlockItemStorage : ItemStorage
{
	public TerrainLoader terrain;

	Vector3i position;
	private List<Blocksters.Terrain.LootItem> lootList = new List<Blocksters.Terrain.LootItem>();

	bool loading;
	public void LoadData(Vector3i position)
	{
		loading = true;

		Debug.Log(string.Format("Loading storage at position {0},{1},{2}", position.X, position.Y, position.Z));

		this.position = position;
		
		// Missing data, or data of another type, becomes null through the as cast. It is then
		// replaced by an empty list, so every slot is emptied below.
		lootList = terrain.world.GetData(position) as List<Blocksters.Terrain.LootItem>;
		
		if(lootList == null) {
			lootList = new List<Blocksters.Terrain.LootItem>();
		}
		
		int i = 0;
		
		foreach(var item in lootList) {
			if(item.count == 0)
				this[i++].item = null;
			else
				this[i++].item = InvDatabase.CreateItem(item.name, item.data, item.count);
		}
		
		while(i < size)
			this[i++].item = null;

		ConvertLegacyItems ();

		loading = false;
	}

	protected override void Load()
	{
		//Do nothing
	}

	protected override void ItemChanged(ItemSlot slot)
	{
		if(loading) return;

		var item = slot.item;

		Blocksters.Terrain.LootItem loot;
		
		if(item == null) {
			loot = new LootItem()
			{ name = string.Empty, count = 0, data = 0 };
		} else {
			loot = new LootItem()
			{ name = item.baseItem.name, count = item.count, data = item.data };
		}

		// The list is padded with empty entries so slot.Key can index it. An empty slot is stored
		// with count 0, which LoadData reads back as null.
		while(lootList.Count < size) {
			lootList.Add(new LootItem()
			{ name = string.Empty, count = 0, data = 0 });
		}
		
		lootList[slot.Key] = loot;
		
		terrain.world.SetData(position, lootList);
	}

}

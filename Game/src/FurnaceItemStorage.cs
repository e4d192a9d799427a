/*
 * Stores a furnace's slot contents, its two timestamps and its output record as one FurnaceData
 * object in world data at a block position. LoadData restores the slots with the loading flag set,
 * so ItemChanged does not write back during the fill. Afterwards, each slot change updates its
 * entry and stores the whole object. Setting start, slotStart or output also writes the object
 * immediately through Save.
 */
using System;
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.MathLib;
using UnityEngine;

public class FurnaceItemStorage : ItemStorage
{
	public TerrainLoader terrain;
	
	Vector3i position;
	
	bool loading;
	
	/// <summary>
	/// Groups everything kept for one furnace, so each write stores the slot list, the timestamps
	/// and the output together.
	/// </summary>
	[Serializable]
	public class FurnaceData
	{
		public List<LootItem> lootList;
		public DateTime start;
		public LootItem output;
		public DateTime slotStart;
	}

	/// <summary>
	/// Exposes the list held inside furnaceData itself, so it reflects the object that ItemChanged
	/// and Save write.
	/// </summary>
	public List<LootItem> lootList {
		get { return furnaceData.lootList; }
	}

	public DateTime start {
		get {
			return furnaceData.start;
		}

		set {
			furnaceData.start = value;
			Save();
		}
	}
	
	public InvGameItem output {
		get { 
			var lootItem = furnaceData.output;
			return InvDatabase.CreateItem(lootItem.name, lootItem.data, lootItem.count);
		}
		set {
			// A null value stores a default LootItem rather than null.
			LootItem output = new LootItem();
			if(value != null) {
				output = new LootItem()
				{ name = value.baseItem.name, count = value.count, data = value.data };
			}

			furnaceData.output = output;
			Save();
		}
	}
	
	public DateTime slotStart {
		get { 
			return furnaceData.slotStart;
		}

		set {
			furnaceData.slotStart = value;
			Save();
		}
	}
	
	FurnaceData furnaceData = new FurnaceData();
	
	public void LoadData(Vector3i position)
	{
		loading = true;
		
		Debug.Log(string.Format("Loading storage at position {0},{1},{2}", position.X, position.Y, position.Z));
		
		this.position = position;
		
		// The as cast turns missing or differently typed data into null, which is replaced, as is
		// a null lootList. The loop below therefore always has a list to read.
		furnaceData = terrain.world.persistence.GetData(position) as FurnaceData;
		
		if(furnaceData == null) {
			furnaceData = new FurnaceData();
		}

		if(furnaceData.lootList == null) {
			furnaceData.lootList = new List<LootItem>();
		}
		
		int i = 0;
		
		foreach(var item in furnaceData.lootList) {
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

	public void Save()
	{
		terrain.world.persistence.SetData(position, furnaceData);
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
		
		// Padding up to size lets slot.Key index the list. Empty slots are stored with count 0,
		// which LoadData maps back to null.
		while(furnaceData.lootList.Count < size) {
			furnaceData.lootList.Add(new LootItem()
			{ name = string.Empty, count = 0, data = 0 });
		}
		
		furnaceData.lootList[slot.Key] = loot;
		
		terrain.world.SetData(position, furnaceData);
	}

}

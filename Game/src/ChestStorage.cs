/*
 * Fills a chest's slots from contents saved in the world at its position, or, when nothing is
 * saved, by rolling random loot for each slot. Every slot change is mirrored back to the world.
 * LoadWorldChest hands off to LoadChest when saved contents exist; otherwise it rolls the items
 * and SaveChest pushes every slot through ItemChanged. While the loading flag is set, ItemChanged
 * returns early, so nothing is written until a load finishes.
 */
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using UnityEngine;

public class ChestStorage : ItemStorage
{
	public TerrainLoader terrain;
	public RandomChestLoot[] randomLoots;

	Vector3i position;

	bool loading;
	/// <summary>
	/// This is the chance per slot of rolling an item. At 0.1, a slot stays empty whenever
	/// Random.Range(0f, 1f) exceeds 0.1, which is about nine times in ten.
	/// </summary>
	public float slotRandomItemChance = 0.1f;

	private List<LootItem> lootList = new List<LootItem>();
	[System.Serializable]
	public class RandomChestLoot
	{
		public string itemName;
		public byte data;
		public int minCount = 1;
		public int maxCount = 1;
		public float weight = 1.0f;
	}

	public void LoadWorldChest(Vector3i position)
	{
		loading = true;

		this.position = position;
		
		lootList = terrain.world.GetChestContent(position);

		if(lootList.Count > 0) {
			Debug.Log("Found save in world generated chest.");
			LoadChest(position);
			return;
		}


		Debug.Log(string.Format("Loading world chest at position {0},{1},{2}", position.X, position.Y, position.Z));
		int i = 0;

		while(i < size) {
			if(Random.Range(0f, 1f) > slotRandomItemChance || randomLoots.Length == 0) {
				this[i++].item = null;
				continue;
			}

			int selected = GetRandomWeightedIndex(randomLoots);
			if(selected < 0) {
				this[i++].item = null;
				continue;
			}
			var ci = randomLoots[selected];

			// The integer overload of Random.Range excludes its upper bound, hence the +1:
			// minCount 1 and maxCount 3 give 1, 2 or 3.
			int itemCount = Random.Range(ci.minCount, ci.maxCount + 1);

			this[i++].item = InvDatabase.CreateItem(ci.itemName, ci.data, itemCount);
		}
		
		// The flag is cleared before SaveChest because ItemChanged ignores every call while it is
		// set.
		loading = false;

		SaveChest();
	}

	public void LoadChest(Vector3i position)
	{
		loading = true;

		Debug.Log(string.Format("Loading player chest at position {0},{1},{2}", position.X, position.Y, position.Z));
		
		this.position = position;
		
		lootList = terrain.world.GetChestContent(position);
		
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

	virtual protected void SaveChest()
	{
		// Save all items manually to make a chest persistent after chunk unload.
		// Otherwise it will be saved only after save of player inventory.
		foreach(ItemSlot slot in this.slots) {
			// Each call rewrites one entry and stores the full list again, so a chest of n slots
			// is written n times.
			this.ItemChanged(slot);
		}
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
		
		while(lootList.Count < size) {
			lootList.Add(new LootItem()
			{ name = string.Empty, count = 0, data = 0 });
		}
		
		lootList[slot.Key] = loot;
		
		terrain.world.SetChestContent(position, lootList);
	}

	/// <summary>
	/// Returns an index chosen with probability proportional to its weight, or -1 when the array is
	/// null or empty or no weight is positive. A positive-infinity weight wins at once, and NaN or
	/// negative weights are skipped. For weights 1 and 3, t is 4 and the running sums are 0.25 and
	/// 1.0, so r = 0.5 picks index 1.
	/// </summary>
	public int GetRandomWeightedIndex(RandomChestLoot[] randomChestLoot) {
		// Get the total weight of all the items
		if (randomChestLoot == null || randomChestLoot.Length == 0) return -1;
		float w;
		float t = 0;
		int i;
		for (i = 0; i < randomChestLoot.Length; i++) {
			w = randomChestLoot[i].weight;
			if (float.IsPositiveInfinity(w)) {
				return i;
			} else if (w >= 0f && !float.IsNaN(w)) {
				t += randomChestLoot[i].weight;
			}
		}
		float r = Random.value;
		float s = 0f;
		for (i = 0; i < randomChestLoot.Length; i++) {
			w = randomChestLoot[i].weight;
			if (float.IsNaN(w) || w <= 0f) continue;
			s += w / t;
			if (s >= r) return i;
		}
		return -1;
	}
}

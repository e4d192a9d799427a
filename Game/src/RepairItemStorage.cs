/*
 * Keeps a storage's slot contents as a StorageData in the terrain world, keyed by block position.
 * LoadData must be called with that position to fill the slots. Load does nothing, so nothing is
 * read automatically. After LoadData, each slot change rewrites the matching lootList entry and
 * stores the data again; setting start or tick saves immediately.
 */
using System;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain;
using UnityEngine;

public class RepairItemStorage : ItemStorage
{

    [Serializable]
    public class StorageData 
    {
        public List<LootItem> lootList;
        public DateTime start;
        public DateTime tick;
    }

    /// <summary>
    /// Replaced by the world's stored object in LoadData. This instance is used only until then.
    /// </summary>
    private StorageData data = new StorageData();
    private Vector3i position;
    public TerrainLoader terrain;

    /// <summary>
    /// Set during LoadData so that filling the slots does not write back through ItemChanged.
    /// </summary>
    private bool loading;

    public System.Collections.Generic.List<LootItem> lootList { get { return this.data.lootList; } }
    public System.DateTime start { get { return this.data.start; } set { this.data.start = value; Save(); } }
    public System.DateTime tick { get { return this.data.tick; } set { this.data.tick = value; Save(); } }

    public void LoadData(Vector3i position)
    {
        loading = true;

        Debug.Log(string.Format("Loading storage at position {0},{1},{2}", position.X, position.Y, position.Z));
        this.position = position;

        // A position with no stored StorageData starts with an empty list.
        data = terrain.world.GetData(position) as StorageData;
        if (data == null) data = new StorageData();
        if (data.lootList == null) data.lootList = new List<LootItem>();

        int index = 0;
        foreach (LootItem lootItem in data.lootList)
        {
            // Entries with count 0 stand for empty slots. Slots past the end of the list are
            // cleared afterwards.
            if (lootItem.count == 0) { this[index++].item = null; continue; }
            this[index++].item = InvDatabase.CreateItem(lootItem.name, lootItem.data, lootItem.count);
        }
        while (index < this.size) this[index++].item = null;
        
        ConvertLegacyItems();

        loading = false;
    }
    
    protected override void Load()
    {

    }

    public void Save()
    {
        terrain.world.SetData(position, data);
    }
    /// <summary>
    /// Pads lootList with empty entries up to size, so the slot key can be used directly as an
    /// index, then stores the whole data object.
    /// </summary>
    protected override void ItemChanged(ItemSlot slot)
    {
        if (loading) return;
        InvGameItem item = slot.item;
        LootItem lootItem;
        if (item == null) lootItem = new LootItem() { name = string.Empty, count = 0, data = 0 };
        else lootItem = new LootItem() { name = item.baseItem.name, count = item.count, data = item.data };
        while (data.lootList.Count < size) data.lootList.Add(new LootItem() { name = string.Empty, count = 0, data = 0 });
        data.lootList[slot.Key] = lootItem;
        terrain.world.SetData(position, data);
    }
}

using Blocksters.Terrain.chunk;

/// <summary>
/// A dropped block. InventoryCollector.DropLoot sends it the block, which names the item it gives.
/// </summary>
public class BlockLoot : Loot
{
	public Block lootBlock;

	void SelectBlock(Block block)
	{
		lootBlock = block;
		item = InvDatabase.FindByName(block.type.name);
		data = block.data;
	}
}

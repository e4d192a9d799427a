/*
 * Harvests wheat. Only wheat aged 3 or more can be dug, and digging it swaps in the replacement
 * block, drops Wheat loot, and then calls UnbreakBlock.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using static Notify;

public class Hoe : Digger
{
 	protected override void DestroyBlock (IWorld world, Vector3i currentBlock, Block block)
	{
		Block nextBlock = GetReplacementBlock(block);
		
		world[currentBlock] = nextBlock;
		
		int age = CrossBlock.GetAge(block.data);
		
		if (age >= 3)
		{
			inventoryCollector.DropLoot(currentBlock, "Wheat", 0, 3, true);
		}
		
		UnbreakBlock();
	}
	
	protected override bool CanDig (Block block)
	{
		int age = CrossBlock.GetAge (block.data);
		
		return block.id == BlockTypes.Wheat.id && !(age < 3);
	}
	
}

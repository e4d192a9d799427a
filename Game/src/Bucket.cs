/*
 * Scooping tool built on Digger. The ray passes through non-diggable blocks and digs only
 * scoopable ones, and DestroyBlock swaps the dug block for the replacement block. The block's item
 * goes to the inventory or, when it can't be collected, drops at the player.
 */
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class Bucket : Digger
{	
	protected override void PlaySound (Block block)
	{
        NGUITools.PlaySound(audio.clip);
	}
	
	protected override void DestroyBlock (IWorld world, Vector3i currentBlock, Block block)
	{
		Block newBlock = GetReplacementBlock(block);
		
		// The block is replaced before any item check, so a scooped block is removed even when its
		// item is missing or not collectable; CheckForPhisics then runs with the original block.
		world[currentBlock] = newBlock;
		
		InvBaseItem item = InvDatabase.FindByName(block.type.name);
		
		if (item != null && item.collectable)
		{
			if (inventoryCollector.CanCollect(block.type.name, 0, 1))
			{
				inventoryCollector.Collect(block.type.name, 0, 1);
			}
			else
			{
				inventoryCollector.DropLoot(GameObject.FindWithTag("Player").transform.position, block.type.name, 0, 1, true);
			}		
		}

		CheckForPhisics(world, currentBlock, block);
	}

	protected override bool ContinueRay (Block block)
	{
		return !block.type.diggable;
	}

	protected override bool CanDig (Block block)
	{
		return block.type.scoopable;
	}

}

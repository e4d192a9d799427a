/*
 * Digger variant that scoops: only scoopable blocks qualify, the ray passes through non-diggable
 * blocks, and a hit block is swapped for its replacement rather than removed.
 */
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class Sponge : Digger {
	
	public AudioClip digSound;
	
	protected override void PlaySound(Block block) {
		NGUITools.PlaySound(digSound);
	}
	
	protected override void DestroyBlock(IWorld world, Vector3i currentBlock, Block block) {
		Block repBlock = GetReplacementBlock(block);
		world[currentBlock] = repBlock;
	}
	
	protected override bool ContinueRay(Block block) {
		return !block.type.diggable;
	}
	
	protected override bool CanDig(Block block) {
		return block.type.scoopable;
	}	
}

/*
 * Allows hand digging of any block whose type is diggable, except clouds.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using static Notify;

public class HandDigger : Digger 
{
	protected override bool CanDig (Block block)
	{
		return block.type.diggable && !(block.type.id == BlockTypes.Clouds.id);
	}
}

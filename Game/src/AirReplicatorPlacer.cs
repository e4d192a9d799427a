/*
 * Turns up to count solid blocks into air, walking into the surface from the block the ray hit,
 * opposite the normal of the clicked face. One item is consumed only when at least one block was
 * cleared.
 */
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;
using System.Collections.Generic;

public class AirReplicatorPlacer : Placer
{
	public int count = 10;

	protected override bool RayCanHit(Block block)
	{
		return (block.type.scoopable || block.type.diggable) && block.type.shape != BlockType.Shape.Stairs;
	}

	protected override Vector3i GetSelected(RayTracer.Hit hit)
	{
		return new Vector3i(hit.x, hit.y, hit.z);
	}

	protected override void PlaceBlock(Blocksters.Terrain.chunk.IWorld world, Vector3i placePos, GameObject player)
	{
		Block airBlock = new Block(BlockTypes.None);
		Vector3i direction = BlockFace.normal[selFace];
		Dictionary<Vector3i, Block> blocks = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
		int increment = count;
		// Air cells are stepped over without decrementing increment, so the walk ends only when
		// count cells have been cleared, a stair is met, or an Unknown block is met. With count
		// 10, the first 10 non-air cells on the line are cleared.
		while (increment > 0)
		{
            Block block = world[placePos];

			if (block.type.shape == BlockType.Shape.Stairs)
			{
				break;
			}
			else if (block.id == airBlock.id)
			{
				placePos = placePos - direction;
			}
			else
			{

				if (block.id == BlockTypes.Unknown.id)
				{
                    break;
				}

				increment--;
				blocks[placePos] = airBlock;
				placePos = placePos - direction;
			}
			
			
		}
		
		if (blocks.Count > 0)
		{
			TakeEquippedBlock();
        	world.Modify(blocks);
		}


	}
}

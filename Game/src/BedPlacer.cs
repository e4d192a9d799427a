/*
 * Places a two-cell bed. HitBlocks refuses placement when the horizontal neighbour that the second
 * half would occupy is neither air nor fastReplace. PlaceBlock writes the first half with its face
 * stored in the data, then writes a second half with bit 3 set into that neighbour. Both methods
 * map faces 0 and 1 to 4 and use the same face-to-offset table (5 to Z+1, 4 to Z-1, 2 to X-1, 3 to
 * X+1), so the two must change together.
 */
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;

public class BedPlacer : Placer
{
	protected override void HitBlocks(Vector3 pos, Vector3 dir)
	{
		base.HitBlocks(pos, dir);
		if(canPlace)
		{
			IWorld world = Placer.terrain.world;
			Block block1 = world[selected.X, selected.Y, selected.Z + 1];
			Block block2 = world[selected.X, selected.Y, selected.Z - 1];
			Block block3 = world[selected.X + 1, selected.Y, selected.Z];
			Block block4 = world[selected.X - 1, selected.Y, selected.Z];
			// The facing is taken from prevFace; faces 0 and 1 (vertical) fall back to 4, so the
			// bed then extends toward Z-1.
			int face = prevFace;
			if (face == 0 || face == 1)
			{
				face = 4;
			}
			if (face == 5 && !block1.type.air && !block1.type.fastReplace)
			{
				CanPlace(false);
				return;
			}
			else if (face == 4 && !block2.type.air && !block2.type.fastReplace)
			{
				CanPlace(false);
				return;
			}
			else if (face == 2 && !block4.type.air && !block4.type.fastReplace)
			{
				CanPlace(false);
				return;
			}
			else if (face == 3 && !block3.type.air && !block3.type.fastReplace)
			{
				CanPlace(false);
				return;
			}
		}
	}

	protected override void PlaceBlock(IWorld world, Blocksters.MathLib.Vector3i placePos, GameObject player)
	{
		Block block = TakeEquippedBlock();
		int face = prevFace;

		if(face == 0 || face == 1)
			face = 4;

		byte data = RYBUtil.setFace(block.data, face);
		
		block = new Block(block.type, data, block.light);
		
		world[placePos.X, placePos.Y, placePos.Z] = 
			block;

		// Bit 3 (value 8) marks the second half while keeping the face bits, so first-half data 2
		// gives second-half data 10.
		Block topBlock = new Block(block.id, (byte) (block.data | (1 << 3)));

		if (face == 5)
		{
			world[placePos.X, placePos.Y, placePos.Z + 1] = 
				topBlock;
		}
		else if (face == 4)
		{
			world[placePos.X, placePos.Y, placePos.Z - 1] = 
				topBlock;
		}
		else if (face == 2)
		{
			world[placePos.X - 1, placePos.Y, placePos.Z] = 
				topBlock;
		}
		else if (face == 3)
		{
			world[placePos.X + 1, placePos.Y, placePos.Z] = 
				topBlock;
		}

	}
}

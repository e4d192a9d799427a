/*
 * Places the equipped block with a facing taken from prevFace of the last trace and stored in its
 * data byte. Faces 0 and 1 are replaced by 4.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using Blocksters.Terrain.renderer;

public class OrientedPlacer : Placer 
{
	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		Block block = TakeEquippedBlock();
		int prevFaceT = prevFace;
		if (prevFaceT == 0 || prevFaceT == 1)
			prevFaceT = 4;
		byte data = RYBUtil.setFace(block.data, prevFaceT);
		block = new Block(block.type, data, block.light);
		world[placePos.X, placePos.Y, placePos.Z] = block;
	}
}

/*
 * Places a pipe block: the placement hook takes the equipped block, sets a rotation for the
 * selected face and writes the result into the world at the target position.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;

public class PipePlacer: Placer
{
	int face;
	public PipePlacer ()
	{

	}
	protected int selectedFaceRay{get;set;}
	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player){
		PlacePipe (world, placePos);
	}
	void PlacePipe(IWorld world, Vector3i placePos){
		var block = TakeEquippedBlock ();
		var rotation = RYBUtil.setFace (block.data, selFace);
		// Keeps the equipped block's type and light and replaces only its data with the rotation.
		block = new Block (block.type, rotation, block.light);
		world [placePos.X, placePos.Y, placePos.Z] = block;			
	}
}

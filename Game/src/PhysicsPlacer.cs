/*
 * Places a fixed block, named by blocktype and using the data field, instead of the equipped item.
 * It still consumes one item from the collector.
 */
using UnityEngine;

using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class PhysicsPlacer : BlockPlacer
{
	public string blocktype;
	public byte data;
	
	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		collector.Consume();
		
		Block block = new Block(BlockTypes.GetByName(blocktype), data);
		world[placePos.X, placePos.Y, placePos.Z] = block;
	}
}

/*
 * Places the block type named by blocktype with the configured data byte, consumes the held item
 * and gives back one lootname item. PlaceBlock and the reusable CollectBucket form the path that
 * AcidPlacer also follows.
 */
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class BucketPlacer : Placer
{
	public string blocktype;
	public string lootname;
	public byte data;
	
	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		collector.Consume();
        Block placedBlock = new Block(BlockTypes.GetByName(blocktype), data);
		world[placePos.X, placePos.Y, placePos.Z] = placedBlock;
		CollectBucket(placePos);
		if(handTool != null)
            handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver);
    }

	protected override bool RayCanHit (Block block)
	{
		// The ray stops on scoopable blocks and on diggable blocks that are not fastReplace;
		// diggable fastReplace blocks that are not scoopable are passed through.
		return ((block.type.diggable && !block.type.fastReplace) || block.type.scoopable);
	}

	/// <summary>
	/// Gives one lootname item with data 0; when CanCollect rejects it, the same item is dropped at
	/// the player's position instead.
	/// </summary>
	protected void CollectBucket(Vector3i placePos)
	{
        if (collector.CanCollect(lootname, 0, 1))
        {
            collector.Collect(lootname, 0, 1);
        }
        else
        {
            collector.DropLoot(player.transform.position, lootname, 0, 1, true);
        }
    }
}

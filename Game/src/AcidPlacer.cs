/*
 * Places the block type named by blocktype with default data rather than the data field. It
 * consumes the held item, returns lootname through CollectBucket, and does not play the place
 * animation.
 */
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class AcidPlacer : BucketPlacer
{
    public float acidSpeed = 2f;

    protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
    {
        collector.Consume();
        Block placedBlock = new Block(BlockTypes.GetByName(blocktype));
        world[placePos.X, placePos.Y, placePos.Z] = placedBlock;
        CollectBucket(placePos);
    }
}

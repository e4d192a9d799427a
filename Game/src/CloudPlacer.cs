/*
 * BlockPlacer whose ray stops on any diggable block.
 */
using Blocksters.Terrain.chunk;

public class CloudPlacer : BlockPlacer
{
	protected override bool RayCanHit(Block block)
	{
		return block.type.diggable;
	}
}

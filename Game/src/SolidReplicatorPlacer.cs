/*
 * Copies the targeted block into a line of cells running from it away from the selected face.
 * Blocks of the same id are passed over without counting. The line stops at a solid block, a plant
 * or an unknown block, or once count cells are filled. All changes go to the world in one Modify
 * call.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;

public class SolidReplicatorPlacer : Placer
{
    public int count = 10;

	/// <summary>
	/// Aims only at scoopable or diggable blocks that are not plants.
	/// </summary>
	protected override bool RayCanHit(Block block)
	{
		return (block.type.scoopable || block.type.diggable) &&  block.type.shape !=  BlockType.Shape.Plant;
	}

	protected override Vector3i GetSelected(RayTracer.Hit hit)
	{
		return new Vector3i(hit.x, hit.y, hit.z);
	}

	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
    {
		Block target = world[placePos.X, placePos.Y, placePos.Z];
		Vector3i normal = BlockFace.normal[selFace];

		Dictionary<Vector3i, Block> result = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());

		// For example, with count 10 and a stone target, the walk skips stone cells, turns each
		// other passable cell into stone, and ends after ten changes or at the first solid, plant
		// or unknown block.
		int c = count;

		while (c > 0)
		{
			placePos -= normal;
			Block block = world[placePos];
			if (block.id == target.id)
				continue;
			if (block.IsSolid || block.type.shape == BlockType.Shape.Plant)
				break;
			if (block.id == BlockTypes.Unknown.id)
				break;
			c--;
			result[placePos] = target;
		}

		// One equipped item is taken per use however many cells change, and none is taken when
		// nothing changes.
		if (result.Count > 0)
		{
			TakeEquippedBlock();
			world.Modify(result);
		}
    }
}

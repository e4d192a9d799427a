using UnityEngine;
using System.Collections.Generic;

using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using Blocksters.Terrain.renderer;

/// <summary>
/// Places the equipped block and then calls Grow. Grow runs only when the block below is named in
/// growsOn, or always when growsOn is null or empty. Here Grow does nothing, so subclasses supply
/// the effect.
/// </summary>
public class PlantPlacer : Placer
{
	/// <summary>
	/// The grows on.
	/// </summary>
	public List<string> growsOn;

	protected virtual void Grow(ref Vector3i placePos)
	{

	}

	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		Block block = TakeEquippedBlock();
		// The block is written before the ground check, so it stays even when Grow never runs.
		world[placePos] = block;
		BlockType downBlockType = world[placePos.X , placePos.Y - 1, placePos.Z].type;

		if(growsOn != null && growsOn.Count > 0)
		{
			// Grow runs once for each matching entry, so a name repeated in growsOn triggers it
			// repeatedly.
			foreach(string s in growsOn)
			{
				if(downBlockType.name == s)
				{
					Grow(ref placePos);
				}
			}
		}
		else
		{
			Grow(ref placePos);
		}
	}
}

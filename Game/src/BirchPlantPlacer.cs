/*
 * Creates a BirchPlant at the given position, which rolls its height, and starts its growth timer.
 */
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class BirchPlantPlacer : PlantPlacer
{
	protected override void Grow(ref Vector3i placePos)
	{
		var growingBirch = new BirchPlant(placePos);
		growingBirch.Start();
	}
}

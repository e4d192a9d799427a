/*
 * Creates a CactusPlant at the given position and starts its growth timer.
 */
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class CactusPlantPlacer : PlantPlacer
{
	protected override void Grow(ref Vector3i placePos)
	{
		var growingCactus = new CactusPlant(placePos);
		growingCactus.Start();
	}
}

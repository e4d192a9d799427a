/*
 * Creates a BaobabPlant at the given position and starts it growing right away, through
 * GrowingPlant.Start.
 */
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class BaobabPlantPlacer : PlantPlacer
{
    protected override void Grow(ref Vector3i placePos)
    {
        var growingBaobab = new BaobabPlant(placePos);
        growingBaobab.Start();
    }
}

/*
 * Creates a JungleBushPlant at the given position, which rolls its size, and starts its growth
 * timer.
 */
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class JungleBushPlantPlacer : PlantPlacer
{
    protected override void Grow(ref Vector3i placePos)
    {
        var growingJungleBush = new JungleBushPlant(placePos);
        growingJungleBush.Start();
    }
}

/*
 * Places a poplar by creating a new PoplarPlant at the given position and starting it.
 */
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class PoplarPlantPlacer : PlantPlacer
{
    public PoplarPlantPlacer()
    {
    }

    protected override void Grow(ref Vector3i placePos)
    {
        PoplarPlant plant = new PoplarPlant(placePos);
        plant.Start();
    }
}

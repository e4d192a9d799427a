/*
 * Places a pine by creating a new PinePlant at the given position and starting it.
 */
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class PinePlantPlacer : PlantPlacer
{
    public PinePlantPlacer()
    {
    }

    protected override void Grow(ref Vector3i placePos)
    {
        PinePlant plant = new PinePlant(placePos);
        plant.Start();
    }
}

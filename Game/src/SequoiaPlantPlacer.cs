/*
 * Builds a tree at the placement position, which rolls its height, then calls Start.
 */
using UnityEngine;

using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class SequoiaPlantPlacer : PlantPlacer
{
    protected override void Grow(ref Vector3i placePos)
    {
        SequoiaPlant sp = new SequoiaPlant(placePos);
        sp.Start();
    }
}

/*
 * Places a spruce by starting a freshly created, randomly sized SprucePlant there.
 */
using Blocksters.MathLib;

public class SprucePlantPlacer : PlantPlacer
{
    #region implemented abstract members of PlantPlacer

    protected override void Grow(ref Vector3i placePos)
    {
        SprucePlant plant = new SprucePlant(placePos);
        plant.Start();
    }

    #endregion
}

/// <summary>
/// The viking ship: a boat saved under this type name in the world's "Vehicles" data
/// (WorldVehicles.Load respawns it from the viking ship prefab).
/// </summary>
public class VikingBoat : Boat
{
}

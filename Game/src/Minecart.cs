/// <summary>
/// The minecart: a rail vehicle saved under this type name in the world's "Vehicles" data
/// (WorldVehicles.Load respawns it from the minecart prefab).
/// </summary>
public class Minecart : RailRoadVehicle
{
}

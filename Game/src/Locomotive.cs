/// <summary>
/// The locomotive: a rail vehicle saved under this type name in the world's "Vehicles" data
/// (WorldVehicles.Load respawns it from the locomotive prefab).
/// </summary>
public class Locomotive : RailRoadVehicle
{
}

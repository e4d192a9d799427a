using UnityEngine;

/// <summary>
/// Motor of a boat; it floats on water, so swimming sounds are not sent for it.
/// </summary>
[AddComponentMenu("Character/Boat Motor")]
[RequireComponent(typeof(TerrainCharacterController))]
[RequireComponent(typeof(CharacterController))]
public class BoatMotor : CharacterMotor
{
	public WorldVehicle boat;

	protected override void OnEnable()
	{
		base.OnEnable();
		swimming.isBoat = true;
	}
}

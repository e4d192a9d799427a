using UnityEngine;

/// <summary>
/// A boat, saved under its type name in the world's "Vehicles" data. While mounted the move keys
/// go to its BoatMotor as the car's go to its CarMotor: sideways input turns it, forward input
/// drives it.
/// </summary>
public class Boat : WorldVehicle
{
	public float rotationSpeed = 50f;
	public BoatMotor motor;

	protected override void OnEnable()
	{
		base.OnEnable();
		motor = motor ?? GetComponent<BoatMotor>();
	}

	void Update()
	{
		if (!mounted || settings.isWindowOpen())
		{
			motor.SetInputMoveDirection(CharacterMotor.INPUT_KEYBOARD, Vector3.zero);
			return;
		}

		transform.Rotate(0f, Input.GetAxis("Horizontal") * rotationSpeed * Time.deltaTime, 0f);
		motor.SetInputMoveDirection(CharacterMotor.INPUT_KEYBOARD, transform.forward * Input.GetAxis("Vertical"));
	}
}

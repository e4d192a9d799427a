using UnityEngine;

/// <summary>
/// A drivable car. While mounted the move keys go straight to its CarMotor: sideways input steers,
/// forward input drives.
/// </summary>
public class Car : WorldVehicle
{
	public bool canDrive = true;
	public CarMotor motor;

	protected override void OnEnable()
	{
		base.OnEnable();
		motor = motor ?? GetComponent<CarMotor>();
	}

	void Update()
	{
		if (!mounted || settings.isWindowOpen())
			return;

		motor.SetInputMoveDirection(CharacterMotor.INPUT_KEYBOARD, new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical")));
	}

	public override void DestroyOnLoad()
	{
		base.DestroyOnLoad();
		canDrive = false;
	}
}

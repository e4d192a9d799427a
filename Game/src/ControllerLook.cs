/*
 * Turns the right stick into a look delta, with Y inverted and scaled by fixed timestep times 30,
 * polled every physics step.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Controller Look")]
public class ControllerLook : InputLook
{
	protected override Vector2 GetDelta(out bool update, out float deltaTime)
	{
		update = true;
		deltaTime = Time.fixedDeltaTime;
		Vector2 delta = new Vector2 (
			XboxController.JoystickRightX,
			-XboxController.JoystickRightY
		) * deltaTime * 30.0f;
		return delta;
	}
		
	public void FixedUpdate()
	{
		UpdateInput();
	}
}

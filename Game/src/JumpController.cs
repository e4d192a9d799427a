/*
 * Passes a button's press state to the motor's jump and stores it.
 */
using UnityEngine;

public class JumpController : MonoBehaviour {
	public CharacterMotor motor;
	public bool pressed;

	void OnPress (bool pressed) {
		motor.SetInputJump(pressed);
		this.pressed = pressed;
	}
}

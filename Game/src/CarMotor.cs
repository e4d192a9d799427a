/*
 * Adapts the character motor for a car: sideways input turns it, forward input drives it along its
 * facing, and movement is zeroed whenever the car is not drivable or not mounted.
 */
using UnityEngine;

[AddComponentMenu("Character/Car Motor")]
[RequireComponent(typeof(TerrainCharacterController))]
[RequireComponent(typeof(CharacterController))]
public class CarMotor : CharacterMotor {
	
	public Car car;
	public float rotationSpeed = 50f;
	
	public override void SetInputMoveDirection(int input, Vector3 direction) {
		
		if (car.canDrive && car.mounted)
		{
			// Rotation is scaled by frame time, so a full input of 1 turns 50 degrees per second.
			var rot = direction.x * rotationSpeed * Time.deltaTime;
			transform.Rotate(0f, rot, 0f);
			
			// Call mother class
			base.SetInputMoveDirection(input, transform.forward * direction.z);
		}
		else
		{
			base.SetInputMoveDirection(input, Vector3.zero);
		}
	}
	
	public override void SetInputJump(bool jumping)
	{
		//Override the jumping controls
	}
	
	protected override void UpdateFunction(float DT)
	{
		base.UpdateFunction(DT);
		
		if (!car.canDrive || !car.mounted)
		{
			// Clears any leftover move direction on every update while the car cannot move.
			base.SetInputMoveDirection(0, Vector3.zero);
		}
	}
}

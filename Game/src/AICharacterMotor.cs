using UnityEngine;

/// <summary>
/// Motor of mobs and pets, driven by BehaviourController (and by Mount while ridden). The AI gives
/// its move as a velocity, heading times speed; the motor takes it as a heading whose length scales
/// the motor's own speed, so it is divided by that speed here. The body turns towards lookat.
/// </summary>
[RequireComponent(typeof(TerrainCharacterController))]
[RequireComponent(typeof(CharacterController))]
[AddComponentMenu("Character/AI Character Motor")]
public class AICharacterMotor : CharacterMotor
{
	public enum MovementType
	{
		Genearal = INPUT_AI
	}

	/// <summary>
	/// How fast the body turns towards lookat; 5 covers most of a turn in a third of a second.
	/// </summary>
	public float rotationSpeed = 5f;

	private Quaternion targetRotation;
	private bool turning;

	public Quaternion lookat
	{
		set
		{
			targetRotation = value;
			turning = true;
		}
	}

	public void SetInputMoveDirection(MovementType type, Vector3 direction)
	{
		float speed = flying.flying ? flying.flySpeed : movement.maxForwardSpeed;
		SetInputMoveDirection((int)type, speed > 0f ? direction / speed : direction);
	}

	protected override void UpdateFunction(float DT)
	{
		base.UpdateFunction(DT);

		if (turning && !Inventory.isPaused)
		{
			tr.rotation = Quaternion.Slerp(tr.rotation, targetRotation, rotationSpeed * DT);
		}
	}
}

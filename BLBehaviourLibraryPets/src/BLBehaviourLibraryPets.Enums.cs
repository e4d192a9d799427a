/*
 * Declares the id enums that the pet trees cast to and from int when they pick an action and track
 * the active context or last decorator; each enum uses 0 for Unknown.
 */
using Behave;
using Behave.Runtime;

public class BLBehaviourLibraryPets
{
	/// <summary>
	/// Available context information identifiers.
	/// </summary>
	public enum ContextType
	{
		Unknown = 0,
	}

	/// <summary>
	/// Available actions identifiers.
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// The trees' switch statements match these values by number, so renumbering a member
		/// changes which action an id selects.
		/// </summary>
		Unknown = 0,
		Idle = 1,
		Wait = 2,
		GoTo = 3,
		Attack = 4,
		StartCoroutine = 5,
		HasLayerMask = 6,
		HasTag = 7,
		InteractionTypeIs = 8,
		DoInteraction = 9,
		EvadeTarget = 10,
		HasHealth = 11,
		SetValue = 12,
		ReduceValue = 13,
		SelfDestruct = 14,
		SplinterObject = 15,
		LookAtTarget = 16,
		HasAction = 17,
		IsFalling = 18,
		TargetIsInFront = 19,
		RaycastProjectile = 20,
		SeekPlayer = 21,
		ChaseEnemy = 22,
		StartAnimation = 23,
		HasProperty = 24,
		PlayerInFront = 25,
	}

	/// <summary>
	/// Available decorators.
	/// </summary>
	public enum DecoratorType
	{
		Unknown = 0,
	}
}

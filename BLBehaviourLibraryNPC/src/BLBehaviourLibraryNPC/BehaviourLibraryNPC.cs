/*
 * Assigns the fixed numeric ids by which the tree class dispatches action leaves and decorators;
 * ContextType defines only Unknown, at zero.
 */
namespace BLBehaviourLibraryNPC {
	
	public enum ActionType
	{
		Unknown = 0,
		Stop = 13,
		StartAnim = 12,
		Wait = 16,
		WalkRandomDir = 17,
		LookAtTarget = 8,
		AttackWizard = 4,
		ThrowSword = 15,
		TeleportToTarget = 14,
		Attack = 3,
		FindTarget = 10,
	};
	
	
	public enum ContextType
	{
		Unknown = 0,
	};
	public enum DecoratorType
	{
		Unknown = 0,
		Duration = 19,
		WhileNotHealth = 26,
		WhileHealth = 23,
		IfRandom = 20,
		WhileTargetNotInRange = 30,
		WhileTargetInRange = 27,
	};
	
	
}

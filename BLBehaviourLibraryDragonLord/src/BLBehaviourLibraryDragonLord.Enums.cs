/// <summary>
/// Holds the numeric IDs shared with the tree classes: decorators, actions, trees and priority
/// outputs, each with Unknown = -1. PriorityType members carry implicit values 0 to 3 in
/// declaration order, and the selector casts against these values.
/// </summary>
public class BLBehaviourLibraryDragonLord {

	public enum DecoratorType {
		DurationDecorator = 24,
		IfRandomDecorator = 28,
		Unknown = -1
	}

	public enum ActionType {
		StartAnimationAction = 17,
		AttackAction = 3,
		AttackWizardAction = 4,
		StopAction = 18,
		EvadeTargetAction = 9,
		JumpAction = 13,
		FlyAction = 10,
		Unknown = -1
	}

	public enum ContextType {
		Unknown = -1
	}

	public enum TreeType {
		Choose_Attack = 2,
		Sequencer1 = 10,
		Sequencer2 = 16,
		Sequencer7 = 21,
		Unknown = -1
	}

	public enum PriorityType {
		PriorityOutput2,
		PriorityOutput3,
		PriorityOutput1,
		PriorityOutput4,
		Unknown = -1
	}
}

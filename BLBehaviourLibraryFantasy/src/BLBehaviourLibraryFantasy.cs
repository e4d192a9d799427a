/*
 * Maps between behaviour tree classes and the TreeType enum, and sorts integer callback ids into
 * actions and decorators. InstantiateTree builds a tree for an agent from a TreeType, and Type
 * goes the other way by testing the runtime class of an existing tree. Each TreeType value from 0
 * to 25 pairs with the tree class whose numeric suffix equals that value. IsAction and IsDecorator
 * split one shared id space that the ActionType and DecoratorType enums number without overlap.
 * Adding a tree or callback means keeping the switch, the type-test chain, the enums and the range
 * bounds in step.
 */
using Behave.Runtime;

public class BLBehaviourLibraryFantasy {
	
	/// <summary>
	/// Instantiates the tree of the specified type.
	/// </summary>
	/// <returns>The tree.</returns>
	/// <param name="treeType">Tree type.</param>
	/// <param name="agent">Agent.</param>
	public static Tree InstantiateTree(TreeType treeType, IAgent agent)
	{
		// The agent is handed to the chosen class's constructor. For example, FANTASY_GoblinChase
		// (7) yields a new BTBehaviourLibraryFantasyT7. Any value without a case falls through to
		// the null return below, including TreeType.Unknown and integers outside 0 to 25 cast to
		// TreeType.
		switch (treeType) {
		case TreeType.ALIENDOG_AlienDogBehaviour: return new BTBehaviourLibraryFantasyT0(agent);
		case TreeType.ALIENDOG_Attack: return new BTBehaviourLibraryFantasyT1(agent);
		case TreeType.ALIENDOG_ChaseEnemy: return new BTBehaviourLibraryFantasyT2(agent);
		case TreeType.ALIENDOG_Death: return new BTBehaviourLibraryFantasyT3(agent);
		case TreeType.ALIENDOG_SpecialAction: return new BTBehaviourLibraryFantasyT4(agent);
		case TreeType.ALIENDOG_Wander: return new BTBehaviourLibraryFantasyT5(agent);
		case TreeType.FANTASY_GoblinAgressive: return new BTBehaviourLibraryFantasyT6(agent);
		case TreeType.FANTASY_GoblinChase: return new BTBehaviourLibraryFantasyT7(agent);
		case TreeType.FANTASY_GoblinDeath: return new BTBehaviourLibraryFantasyT8(agent);
		case TreeType.FANTASY_GoblinEvade: return new BTBehaviourLibraryFantasyT9(agent);
		case TreeType.FANTASY_GoblinWander: return new BTBehaviourLibraryFantasyT10(agent);
		case TreeType.FANTASY_GoblinWarriorBehaviour: return new BTBehaviourLibraryFantasyT11(agent);
		case TreeType.FANTASY_Visitors: return new BTBehaviourLibraryFantasyT12(agent);
		case TreeType.FANTASY_VisitorsAgressive: return new BTBehaviourLibraryFantasyT13(agent);
		case TreeType.FANTASY_VisitorsAvade: return new BTBehaviourLibraryFantasyT14(agent);
		case TreeType.FANTASY_VisitorsChase: return new BTBehaviourLibraryFantasyT15(agent);
		case TreeType.FANTASY_VisitorsDeath: return new BTBehaviourLibraryFantasyT16(agent);
		case TreeType.FANTASY_VisitorsFacePlayer: return new BTBehaviourLibraryFantasyT17(agent);
		case TreeType.FANTASY_VisitorsNeutral: return new BTBehaviourLibraryFantasyT18(agent);
		case TreeType.FANTASY_VisitorsWander: return new BTBehaviourLibraryFantasyT19(agent);
		case TreeType.MECH_Attack: return new BTBehaviourLibraryFantasyT20(agent);
		case TreeType.MECH_ChaseEnemy: return new BTBehaviourLibraryFantasyT21(agent);
		case TreeType.MECH_Death: return new BTBehaviourLibraryFantasyT22(agent);
		case TreeType.MECH_MechBehaviour: return new BTBehaviourLibraryFantasyT23(agent);
		case TreeType.MECH_Rockets: return new BTBehaviourLibraryFantasyT24(agent);
		case TreeType.MECH_Wander: return new BTBehaviourLibraryFantasyT25(agent);
		}
		// Callers must handle null, because this is the only result for a tree type with no
		// matching case.
		return null;
	}

	/// <summary>
	/// Return the tree type of a tree
	/// </summary>
	/// <returns>The type.</returns>
	/// <param name="tree">Tree.</param>
	public static TreeType Type(Tree tree)
	{
		// The first matching test wins. Because "is" also matches derived classes, an instance of
		// a class derived from one of these maps to its base's type. A null tree fails every test
		// and yields Unknown.
		if (tree is BTBehaviourLibraryFantasyT0)
			return TreeType.ALIENDOG_AlienDogBehaviour;
		else if (tree is BTBehaviourLibraryFantasyT1)
			return TreeType.ALIENDOG_Attack;
		else if (tree is BTBehaviourLibraryFantasyT2)
			return TreeType.ALIENDOG_ChaseEnemy;
		else if (tree is BTBehaviourLibraryFantasyT3)
			return TreeType.ALIENDOG_Death;
		else if (tree is BTBehaviourLibraryFantasyT4)
			return TreeType.ALIENDOG_SpecialAction;
		else if (tree is BTBehaviourLibraryFantasyT5)
			return TreeType.ALIENDOG_Wander;
		else if (tree is BTBehaviourLibraryFantasyT6)
			return TreeType.FANTASY_GoblinAgressive;
		else if (tree is BTBehaviourLibraryFantasyT7)
			return TreeType.FANTASY_GoblinChase;
		else if (tree is BTBehaviourLibraryFantasyT8)
			return TreeType.FANTASY_GoblinDeath;
		else if (tree is BTBehaviourLibraryFantasyT9)
			return TreeType.FANTASY_GoblinEvade;
		else if (tree is BTBehaviourLibraryFantasyT10)
			return TreeType.FANTASY_GoblinWander;
		else if (tree is BTBehaviourLibraryFantasyT11)
			return TreeType.FANTASY_GoblinWarriorBehaviour;
		else if (tree is BTBehaviourLibraryFantasyT12)
			return TreeType.FANTASY_Visitors;
		else if (tree is BTBehaviourLibraryFantasyT13)
			return TreeType.FANTASY_VisitorsAgressive;
		else if (tree is BTBehaviourLibraryFantasyT14)
			return TreeType.FANTASY_VisitorsAvade;
		else if (tree is BTBehaviourLibraryFantasyT15)
			return TreeType.FANTASY_VisitorsChase;
		else if (tree is BTBehaviourLibraryFantasyT16)
			return TreeType.FANTASY_VisitorsDeath;
		else if (tree is BTBehaviourLibraryFantasyT17)
			return TreeType.FANTASY_VisitorsFacePlayer;
		else if (tree is BTBehaviourLibraryFantasyT18)
			return TreeType.FANTASY_VisitorsNeutral;
		else if (tree is BTBehaviourLibraryFantasyT19)
			return TreeType.FANTASY_VisitorsWander;
		else if (tree is BTBehaviourLibraryFantasyT20)
			return TreeType.MECH_Attack;
		else if (tree is BTBehaviourLibraryFantasyT21)
			return TreeType.MECH_ChaseEnemy;
		else if (tree is BTBehaviourLibraryFantasyT22)
			return TreeType.MECH_Death;
		else if (tree is BTBehaviourLibraryFantasyT23)
			return TreeType.MECH_MechBehaviour;
		else if (tree is BTBehaviourLibraryFantasyT24)
			return TreeType.MECH_Rockets;
		else if (tree is BTBehaviourLibraryFantasyT25)
			return TreeType.MECH_Wander;
		else 
			return TreeType.Unknown;
	}
	
	/// <summary>
	/// Checks if is action
	/// </summary>
	/// <returns><c>true</c>, if action was ised, <c>false</c> otherwise.</returns>
	/// <param name="id">Callback identifier.</param>
	public static bool IsAction(int id) {
	// Both bounds are inclusive, so ActionType.Unknown (17) also counts as an action. For example,
	// 15 (Wait) gives true, while 0 and 18 give false.
	return (id >= 1 && id <= 17);
	}
	
	/// <summary>
	/// Checks if is decorator
	/// </summary>
	/// <returns><c>true</c>, if decorator was ised, <c>false</c> otherwise.</returns>
	/// <param name="id">Callback identifier.</param>
	public static bool IsDecorator(int id) {
	// The range 18 to 30 starts just after the action range and includes DecoratorType.Unknown
	// (30). As a result, no id is both an action and a decorator, and ids below 1 or above 30 are
	// neither.
	return (id >= 18 && id <= 30);
	}

	/// <summary>
	/// The tree types.
	/// </summary>
	public enum TreeType {
		/// <summary>
		/// Each explicit value equals the suffix of the tree class that InstantiateTree builds for
		/// it and that Type maps back to it.
		/// </summary>
		ALIENDOG_AlienDogBehaviour = 0,
		ALIENDOG_Attack = 1,
		ALIENDOG_ChaseEnemy = 2,
		ALIENDOG_Death = 3,
		ALIENDOG_SpecialAction = 4,
		ALIENDOG_Wander = 5,
		FANTASY_GoblinAgressive = 6,
		FANTASY_GoblinChase = 7,
		FANTASY_GoblinDeath = 8,
		FANTASY_GoblinEvade = 9,
		FANTASY_GoblinWander = 10,
		FANTASY_GoblinWarriorBehaviour = 11,
		FANTASY_Visitors = 12,
		FANTASY_VisitorsAgressive = 13,
		FANTASY_VisitorsAvade = 14,
		FANTASY_VisitorsChase = 15,
		FANTASY_VisitorsDeath = 16,
		FANTASY_VisitorsFacePlayer = 17,
		FANTASY_VisitorsNeutral = 18,
		FANTASY_VisitorsWander = 19,
		MECH_Attack = 20,
		MECH_ChaseEnemy = 21,
		MECH_Death = 22,
		MECH_MechBehaviour = 23,
		MECH_Rockets = 24,
		MECH_Wander = 25,
		/// <summary>
		/// Unknown implicitly takes 26, one past the last tree. It therefore has no case in
		/// InstantiateTree and is what Type returns for an unmatched tree.
		/// </summary>
		Unknown
	}
	
	/// <summary>
	/// The eight outputs are numbered 0 to 7, so PriorityOutputN has the value N minus 1. Unknown
	/// implicitly takes 8.
	/// </summary>
	public enum PriorityType {
		PriorityOutput1 = 0,
		PriorityOutput2 = 1,
		PriorityOutput3 = 2,
		PriorityOutput4 = 3,
		PriorityOutput5 = 4,
		PriorityOutput6 = 5,
		PriorityOutput7 = 6,
		PriorityOutput8 = 7,
		Unknown
	}

	/// <summary>
	/// Action ids start at 1 and end at Unknown (17), which are exactly the inclusive bounds that
	/// IsAction checks.
	/// </summary>
	public enum ActionType {
		AdjustExperience = 1,
		Attack = 2,
		AttackMechRocket = 3,
		Destroy = 4,
		DieEffect = 5,
		EvadeTarget = 6,
		LookAtTarget = 7,
		NotifyDeath = 8,
		SeekTarget = 9,
		SendMessage = 10,
		StartAnimation = 11,
		StartAnimationOnce = 12,
		Stop = 13,
		TeleportToTarget = 14,
		Wait = 15,
		WalkRandomDir = 16,
		Unknown = 17
	}
	
	/// <summary>
	/// Decorator numbering continues at 18 so that decorator ids never collide with action ids.
	/// Unknown (30) is the upper bound that IsDecorator accepts.
	/// </summary>
	public enum DecoratorType {
		Duration = 18,
		IfRandom = 19,
		WhileAlive = 20,
		WhileAngry = 21,
		WhileHealth = 22,
		WhileNotAngry = 23,
		WhileNotCreative = 24,
		WhileNotHealth = 25,
		WhileTargetInRange = 26,
		WhileTargetIsMob = 27,
		WhileTargetIsPlayer = 28,
		WhileTargetNotInRange = 29,
		Unknown = 30
	}
	
	/// <summary>
	/// The only member is Unknown, with the explicit value 1.
	/// </summary>
	public enum ContextType {	
		Unknown = 1
	}
}

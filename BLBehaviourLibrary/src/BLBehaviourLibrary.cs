/*
 * Provides a fixed numbering for behaviour tree parts (actions, contexts, decorators, priorities
 * and whole trees), builds the matching BTBehaviourLibraryT tree object for a TreeType, and maps a
 * tree object back to its TreeType. The two InstantiateTree overloads cooperate: the overload
 * taking the concrete agent class handles most tree types itself and passes every other value on
 * to the IAgent overload. That overload is the final fallback and yields null for anything it does
 * not recognise. Type inverts this mapping with runtime type tests, and IsAction and IsDecorator
 * classify raw integer ids by numeric range.
 */
using Behave.Runtime;

/// <summary>
/// Holds only static members and nested enums; it keeps no state, so its methods can be called in
/// any order.
/// </summary>
public class BLBehaviourLibrary {

	/*
	 * Explanation of mapping
	 * Decorators (value >= 37)
	 * Actions (value >= 1)
	 * Contexts (value >= 1)
	 * */

	public enum ActionType {
		/// <summary>
		/// Action ids run from 1 to 36 with no gaps, and Unknown takes the top value 36, so
		/// IsAction's upper bound must move if entries are added here.
		/// </summary>
		AdjustExperience = 1,
		AnimateWizard = 2,
		Attack = 3,
		AttackMechRocket = 4,
		AttackSnowballs = 5,
		AttackWizard = 6,
		Destroy = 7,
		DieEffect = 8,
		DragonSeekPlayer = 9,
		DragonSeekTarget = 10,
		EvadeTarget = 11,
		FacePlayer = 12,
		FlyRandomDirHorisontal = 13,
		Glow = 14,
		IsAlive = 15,
		Jump = 16,
		JumpTowardTarget = 17,
		Landing = 18,
		NotifyDeath = 19,
		PetExperience = 20,
		PetLoseExperience = 21,
		RandomRotate = 22,
		SeekPlayer = 23,
		SeekTarget = 24,
		SendMessage = 25,
		SpawnChild = 26,
		StartAnimation = 27,
		StartAnimationOnce = 28,
		Stop = 29,
		TeleportFromTarget = 30,
		TeleportToPlayer = 31,
		TeleportToTarget = 32,
		ThrowSword = 33,
		Wait = 34,
		WalkRandomDir = 35,
		/// <summary>
		/// Unknown is an ordinary member inside the action range, so IsAction(36) returns true for
		/// it.
		/// </summary>
		Unknown = 36
	};

	/// <summary>
	/// Context ids start at 1, like action ids, so an integer such as 1 could be either
	/// ContextType.WhileNotHitSeq or ActionType.AdjustExperience; neither IsAction nor IsDecorator
	/// can tell them apart.
	/// </summary>
	public enum ContextType {
		WhileNotHitSeq = 1,
		Unknown = 2
	};

	/// <summary>
	/// Decorator ids continue straight after the action ids, from 37 to 60, so the two ranges never
	/// overlap and IsDecorator can use fixed bounds.
	/// </summary>
	public enum DecoratorType {
		Duration = 37,
		IfCanAttack = 38,
		IfMobHigh = 39,
		IfNotGrounded = 40,
		IfPlayerHigh = 41,
		IfTargetHigh = 42,
		WhileAlive = 43,
		WhileAngry = 44,
		WhileHaveRockets = 45,
		WhileHaveSnowballs = 46,
		WhileHealth = 47,
		WhileNotAngry = 48,
		WhileNotCreative = 49,
		WhileNotHealth = 50,
		WhileNotHit = 51,
		WhilePlayerInRange = 52,
		WhilePlayerNotInRange = 53,
		WhileTargetInRange = 54,
		WhileTargetIsBite = 55,
		WhileTargetIsLoot = 56,
		WhileTargetIsMob = 57,
		WhileTargetIsPlayer = 58,
		WhileTargetNotInRange = 59,
		/// <summary>
		/// Unknown is 60, the top of the decorator range, so IsDecorator(60) returns true.
		/// </summary>
		Unknown = 60
	};

	/// <summary>
	/// Capitalised and lower-case names here are separate members with different values, for
	/// example Walk is 4 and walk is 14, and Idle is 9 and idle is 17. PriorityType.Wait (10) is
	/// also unrelated to ActionType.Wait (34).
	/// </summary>
	public enum PriorityType {
		PriorityOutput1 = 0,
		PriorityOutput2 = 1,
		PriorityOutput3 = 2,
		PriorityOutput4 = 3,
		Walk = 4,
		P1 = 5,
		P2 = 6,
		P3 = 7,
		P4 = 8,
		Idle = 9,
		Wait = 10,
		Dance = 11,
		emotion = 12,
		rotate = 13,
		walk = 14,
		jump = 15,
		taunt = 16,
		idle = 17,
		jump_rotate = 18,
		Unknown = 19
	};

	/// <summary>
	/// Each value from 0 to 44 matches the numeric suffix of the class built for it, for example
	/// MOB_HugoChase = 19 builds BTBehaviourLibraryT19. A new tree needs a case in both
	/// InstantiateTree overloads and a check in Type.
	/// </summary>
	public enum TreeType {
		DECORATION_Death = 0,
		DECORATION_Lizard = 1,
		DECORATION_TeleportToPlayer = 2,
		DECORATION_Wander = 3,
		HORSE_Death = 4,
		HORSE_Evade = 5,
		HORSE_HorseBehaviour = 6,
		HORSE_Wander = 7,
		MOB_GoblinAgressive = 8,
		MOB_GoblinBehaviour = 9,
		MOB_GoblinChase = 10,
		MOB_GoblinDeath = 11,
		MOB_GoblinEvade = 12,
		MOB_GoblinWander = 13,
		MOB_GolemBehaviour = 14,
		MOB_GolemChase = 15,
		MOB_GolemWander = 16,
		MOB_HugoAgressive = 17,
		MOB_HugoBehaviour = 18,
		MOB_HugoChase = 19,
		MOB_HugoDeath = 20,
		MOB_HugoEvade = 21,
		MOB_HugoWander = 22,
		MOB_InsectBehaviour = 23,
		MOB_InsectChase = 24,
		MOB_InsectDeath = 25,
		MOB_InsectEvade = 26,
		MOB_InsectWander = 27,
		MOB_SkeletonsBehaviour = 28,
		MOB_SkeletonsChase = 29,
		MOB_SkeletonsDeath = 30,
		MOB_SkeletonsEvade = 31,
		MOB_SkeletonsHit = 32,
		MOB_SkeletonsWander = 33,
		MOB_SpiderBehaviour = 34,
		MOB_SpiderChase = 35,
		MOB_SpiderDeath = 36,
		MOB_SpiderEvade = 37,
		MOB_SpiderWander = 38,
		MOB_Unused = 39,
		MOB_WormBehaviour = 40,
		MOB_WormChase = 41,
		MOB_WormDeath = 42,
		MOB_WormEvade = 43,
		MOB_WormWander = 44,
		/// <summary>
		/// Unknown (45) has no tree class: InstantiateTree returns null for it, and Type returns it
		/// when no class test matches.
		/// </summary>
		Unknown = 45
	};

	/// <summary>
	/// Builds a fresh tree for each call by passing the agent to the matching constructor. Values
	/// without a case here go to the IAgent overload, so its result is either a tree or null.
	/// </summary>
	public static Tree InstantiateTree (TreeType treeType, BABehaviourLibrary_BehaviourImpl agent) {
		switch (treeType) {
			case TreeType.DECORATION_Death: return new BTBehaviourLibraryT0(agent);
			case TreeType.DECORATION_Lizard: return new BTBehaviourLibraryT1(agent);
			case TreeType.DECORATION_TeleportToPlayer: return new BTBehaviourLibraryT2(agent);
			case TreeType.DECORATION_Wander: return new BTBehaviourLibraryT3(agent);
			case TreeType.HORSE_Death: return new BTBehaviourLibraryT4(agent);
			case TreeType.HORSE_Evade: return new BTBehaviourLibraryT5(agent);
			case TreeType.HORSE_HorseBehaviour: return new BTBehaviourLibraryT6(agent);
			case TreeType.HORSE_Wander: return new BTBehaviourLibraryT7(agent);
			case TreeType.MOB_GoblinAgressive: return new BTBehaviourLibraryT8(agent);
			case TreeType.MOB_GoblinBehaviour: return new BTBehaviourLibraryT9(agent);
			case TreeType.MOB_GoblinChase: return new BTBehaviourLibraryT10(agent);
			case TreeType.MOB_GoblinDeath: return new BTBehaviourLibraryT11(agent);
			case TreeType.MOB_GoblinEvade: return new BTBehaviourLibraryT12(agent);
			// The three MOB_Golem values (14 to 16) have no case in this switch and reach the
			// default branch.
			case TreeType.MOB_GoblinWander: return new BTBehaviourLibraryT13(agent);
			case TreeType.MOB_HugoAgressive: return new BTBehaviourLibraryT17(agent);
			case TreeType.MOB_HugoBehaviour: return new BTBehaviourLibraryT18(agent);
			case TreeType.MOB_HugoChase: return new BTBehaviourLibraryT19(agent);
			case TreeType.MOB_HugoDeath: return new BTBehaviourLibraryT20(agent);
			case TreeType.MOB_HugoEvade: return new BTBehaviourLibraryT21(agent);
			case TreeType.MOB_HugoWander: return new BTBehaviourLibraryT22(agent);
			case TreeType.MOB_InsectBehaviour: return new BTBehaviourLibraryT23(agent);
			case TreeType.MOB_InsectChase: return new BTBehaviourLibraryT24(agent);
			case TreeType.MOB_InsectDeath: return new BTBehaviourLibraryT25(agent);
			case TreeType.MOB_InsectEvade: return new BTBehaviourLibraryT26(agent);
			case TreeType.MOB_InsectWander: return new BTBehaviourLibraryT27(agent);
			case TreeType.MOB_SkeletonsBehaviour: return new BTBehaviourLibraryT28(agent);
			case TreeType.MOB_SkeletonsChase: return new BTBehaviourLibraryT29(agent);
			case TreeType.MOB_SkeletonsDeath: return new BTBehaviourLibraryT30(agent);
			case TreeType.MOB_SkeletonsEvade: return new BTBehaviourLibraryT31(agent);
			case TreeType.MOB_SkeletonsHit: return new BTBehaviourLibraryT32(agent);
			case TreeType.MOB_SkeletonsWander: return new BTBehaviourLibraryT33(agent);
			case TreeType.MOB_SpiderBehaviour: return new BTBehaviourLibraryT34(agent);
			case TreeType.MOB_SpiderChase: return new BTBehaviourLibraryT35(agent);
			case TreeType.MOB_SpiderDeath: return new BTBehaviourLibraryT36(agent);
			case TreeType.MOB_SpiderEvade: return new BTBehaviourLibraryT37(agent);
			case TreeType.MOB_SpiderWander: return new BTBehaviourLibraryT38(agent);
			case TreeType.MOB_Unused: return new BTBehaviourLibraryT39(agent);
			case TreeType.MOB_WormBehaviour: return new BTBehaviourLibraryT40(agent);
			case TreeType.MOB_WormChase: return new BTBehaviourLibraryT41(agent);
			case TreeType.MOB_WormDeath: return new BTBehaviourLibraryT42(agent);
			case TreeType.MOB_WormEvade: return new BTBehaviourLibraryT43(agent);
			case TreeType.MOB_WormWander: return new BTBehaviourLibraryT44(agent);
			// The cast to IAgent selects the other overload. Without it, overload resolution would
			// pick this same method again and the call would recurse without end. For example,
			// MOB_GolemChase (15) lands here, and the IAgent overload returns a new
			// BTBehaviourLibraryT15.
			default: return InstantiateTree(treeType, (IAgent)agent);
		}
	}

	/// <summary>
	/// Covers every TreeType value from 0 to 44, including the golem trees, and is also where the
	/// concrete-agent overload sends the cases it does not handle.
	/// </summary>
	public static Tree InstantiateTree (TreeType treeType, IAgent agent) {
		switch (treeType) {
			case TreeType.DECORATION_Death: return new BTBehaviourLibraryT0(agent);
			case TreeType.DECORATION_Lizard: return new BTBehaviourLibraryT1(agent);
			case TreeType.DECORATION_TeleportToPlayer: return new BTBehaviourLibraryT2(agent);
			case TreeType.DECORATION_Wander: return new BTBehaviourLibraryT3(agent);
			case TreeType.HORSE_Death: return new BTBehaviourLibraryT4(agent);
			case TreeType.HORSE_Evade: return new BTBehaviourLibraryT5(agent);
			case TreeType.HORSE_HorseBehaviour: return new BTBehaviourLibraryT6(agent);
			case TreeType.HORSE_Wander: return new BTBehaviourLibraryT7(agent);
			case TreeType.MOB_GoblinAgressive: return new BTBehaviourLibraryT8(agent);
			case TreeType.MOB_GoblinBehaviour: return new BTBehaviourLibraryT9(agent);
			case TreeType.MOB_GoblinChase: return new BTBehaviourLibraryT10(agent);
			case TreeType.MOB_GoblinDeath: return new BTBehaviourLibraryT11(agent);
			case TreeType.MOB_GoblinEvade: return new BTBehaviourLibraryT12(agent);
			case TreeType.MOB_GoblinWander: return new BTBehaviourLibraryT13(agent);
			// These golem cases are reached both by direct IAgent calls and through the default
			// branch of the concrete-agent overload.
			case TreeType.MOB_GolemBehaviour: return new BTBehaviourLibraryT14(agent);
			case TreeType.MOB_GolemChase: return new BTBehaviourLibraryT15(agent);
			case TreeType.MOB_GolemWander: return new BTBehaviourLibraryT16(agent);
			case TreeType.MOB_HugoAgressive: return new BTBehaviourLibraryT17(agent);
			case TreeType.MOB_HugoBehaviour: return new BTBehaviourLibraryT18(agent);
			case TreeType.MOB_HugoChase: return new BTBehaviourLibraryT19(agent);
			case TreeType.MOB_HugoDeath: return new BTBehaviourLibraryT20(agent);
			case TreeType.MOB_HugoEvade: return new BTBehaviourLibraryT21(agent);
			case TreeType.MOB_HugoWander: return new BTBehaviourLibraryT22(agent);
			case TreeType.MOB_InsectBehaviour: return new BTBehaviourLibraryT23(agent);
			case TreeType.MOB_InsectChase: return new BTBehaviourLibraryT24(agent);
			case TreeType.MOB_InsectDeath: return new BTBehaviourLibraryT25(agent);
			case TreeType.MOB_InsectEvade: return new BTBehaviourLibraryT26(agent);
			case TreeType.MOB_InsectWander: return new BTBehaviourLibraryT27(agent);
			case TreeType.MOB_SkeletonsBehaviour: return new BTBehaviourLibraryT28(agent);
			case TreeType.MOB_SkeletonsChase: return new BTBehaviourLibraryT29(agent);
			case TreeType.MOB_SkeletonsDeath: return new BTBehaviourLibraryT30(agent);
			case TreeType.MOB_SkeletonsEvade: return new BTBehaviourLibraryT31(agent);
			case TreeType.MOB_SkeletonsHit: return new BTBehaviourLibraryT32(agent);
			case TreeType.MOB_SkeletonsWander: return new BTBehaviourLibraryT33(agent);
			case TreeType.MOB_SpiderBehaviour: return new BTBehaviourLibraryT34(agent);
			case TreeType.MOB_SpiderChase: return new BTBehaviourLibraryT35(agent);
			case TreeType.MOB_SpiderDeath: return new BTBehaviourLibraryT36(agent);
			case TreeType.MOB_SpiderEvade: return new BTBehaviourLibraryT37(agent);
			case TreeType.MOB_SpiderWander: return new BTBehaviourLibraryT38(agent);
			case TreeType.MOB_Unused: return new BTBehaviourLibraryT39(agent);
			case TreeType.MOB_WormBehaviour: return new BTBehaviourLibraryT40(agent);
			case TreeType.MOB_WormChase: return new BTBehaviourLibraryT41(agent);
			case TreeType.MOB_WormDeath: return new BTBehaviourLibraryT42(agent);
			case TreeType.MOB_WormEvade: return new BTBehaviourLibraryT43(agent);
			case TreeType.MOB_WormWander: return new BTBehaviourLibraryT44(agent);
			// Unknown, and any integer cast to TreeType outside 0 to 44, give null, so callers
			// must check the result before using it.
			default: return null;
		}
	}

	/// <summary>
	/// Tests the tree's runtime class in order and returns the first match. The checks use the is
	/// operator, so a subclass of a listed class also matches that class's entry.
	/// </summary>
	public static TreeType Type(Tree tree) {
		// A null tree fails every is test and ends with TreeType.Unknown rather than throwing.
		if(tree is BTBehaviourLibraryT0) { return TreeType.DECORATION_Death; }
		if(tree is BTBehaviourLibraryT1) { return TreeType.DECORATION_Lizard; }
		if(tree is BTBehaviourLibraryT2) { return TreeType.DECORATION_TeleportToPlayer; }
		if(tree is BTBehaviourLibraryT3) { return TreeType.DECORATION_Wander; }
		if(tree is BTBehaviourLibraryT4) { return TreeType.HORSE_Death; }
		if(tree is BTBehaviourLibraryT5) { return TreeType.HORSE_Evade; }
		if(tree is BTBehaviourLibraryT6) { return TreeType.HORSE_HorseBehaviour; }
		if(tree is BTBehaviourLibraryT7) { return TreeType.HORSE_Wander; }
		if(tree is BTBehaviourLibraryT8) { return TreeType.MOB_GoblinAgressive; }
		if(tree is BTBehaviourLibraryT9) { return TreeType.MOB_GoblinBehaviour; }
		if(tree is BTBehaviourLibraryT10) { return TreeType.MOB_GoblinChase; }
		if(tree is BTBehaviourLibraryT11) { return TreeType.MOB_GoblinDeath; }
		if(tree is BTBehaviourLibraryT12) { return TreeType.MOB_GoblinEvade; }
		if(tree is BTBehaviourLibraryT13) { return TreeType.MOB_GoblinWander; }
		if(tree is BTBehaviourLibraryT14) { return TreeType.MOB_GolemBehaviour; }
		if(tree is BTBehaviourLibraryT15) { return TreeType.MOB_GolemChase; }
		if(tree is BTBehaviourLibraryT16) { return TreeType.MOB_GolemWander; }
		if(tree is BTBehaviourLibraryT17) { return TreeType.MOB_HugoAgressive; }
		if(tree is BTBehaviourLibraryT18) { return TreeType.MOB_HugoBehaviour; }
		if(tree is BTBehaviourLibraryT19) { return TreeType.MOB_HugoChase; }
		if(tree is BTBehaviourLibraryT20) { return TreeType.MOB_HugoDeath; }
		if(tree is BTBehaviourLibraryT21) { return TreeType.MOB_HugoEvade; }
		if(tree is BTBehaviourLibraryT22) { return TreeType.MOB_HugoWander; }
		if(tree is BTBehaviourLibraryT23) { return TreeType.MOB_InsectBehaviour; }
		if(tree is BTBehaviourLibraryT24) { return TreeType.MOB_InsectChase; }
		if(tree is BTBehaviourLibraryT25) { return TreeType.MOB_InsectDeath; }
		if(tree is BTBehaviourLibraryT26) { return TreeType.MOB_InsectEvade; }
		if(tree is BTBehaviourLibraryT27) { return TreeType.MOB_InsectWander; }
		if(tree is BTBehaviourLibraryT28) { return TreeType.MOB_SkeletonsBehaviour; }
		if(tree is BTBehaviourLibraryT29) { return TreeType.MOB_SkeletonsChase; }
		if(tree is BTBehaviourLibraryT30) { return TreeType.MOB_SkeletonsDeath; }
		if(tree is BTBehaviourLibraryT31) { return TreeType.MOB_SkeletonsEvade; }
		if(tree is BTBehaviourLibraryT32) { return TreeType.MOB_SkeletonsHit; }
		if(tree is BTBehaviourLibraryT33) { return TreeType.MOB_SkeletonsWander; }
		if(tree is BTBehaviourLibraryT34) { return TreeType.MOB_SpiderBehaviour; }
		if(tree is BTBehaviourLibraryT35) { return TreeType.MOB_SpiderChase; }
		if(tree is BTBehaviourLibraryT36) { return TreeType.MOB_SpiderDeath; }
		if(tree is BTBehaviourLibraryT37) { return TreeType.MOB_SpiderEvade; }
		if(tree is BTBehaviourLibraryT38) { return TreeType.MOB_SpiderWander; }
		if(tree is BTBehaviourLibraryT39) { return TreeType.MOB_Unused; }
		if(tree is BTBehaviourLibraryT40) { return TreeType.MOB_WormBehaviour; }
		if(tree is BTBehaviourLibraryT41) { return TreeType.MOB_WormChase; }
		if(tree is BTBehaviourLibraryT42) { return TreeType.MOB_WormDeath; }
		if(tree is BTBehaviourLibraryT43) { return TreeType.MOB_WormEvade; }
		if(tree is BTBehaviourLibraryT44) { return TreeType.MOB_WormWander; }
		// Also reached for any Tree whose class is not one of the listed BTBehaviourLibraryT
		// classes.
		return TreeType.Unknown;
	}

	/// <summary>
	/// Checks only the numeric range, so it also accepts context ids 1 and 2, which share values
	/// with actions.
	/// </summary>
	public static bool IsAction(int id) {
		// Both bounds are inclusive. For example, 36 (ActionType.Unknown) gives true, while 0 and
		// 37 give false.
		return id >= 1 && id <= 36;
	}

	/// <summary>
	/// Checks a raw integer against the DecoratorType numbering, so ids can be classified without
	/// converting them to an enum first.
	/// </summary>
	public static bool IsDecorator(int id) {
		// Both bounds are inclusive. For example, 37 (Duration) and 60 (DecoratorType.Unknown)
		// give true, while 36 and 61 give false.
		return id >= 37 && id <= 60;
	}

}

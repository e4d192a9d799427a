/*
 * Maps between tree ids and the behaviour trees of non-player characters. A TreeType value picks
 * one concrete Tree class, which is built for a given IAgent, and the reverse lookup recovers the
 * TreeType from a tree that was already built. Tree values run from 0 to 98, and each value N
 * pairs with the class BTBehaviourLibraryNPCT{N} in both directions. Unknown (99) is the result
 * whenever no pairing applies. Action and decorator ids share one integer space, 1 to 18 for
 * actions and 19 to 31 for decorators, so two range tests can classify a raw id without its enum.
 * The class declares no fields, so every result depends only on the arguments passed in.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Holds only nested enums and static methods. No lookup keeps state between calls, so the order in
/// which callers use these members does not matter.
/// </summary>
public class BLBehaviourLibraryNPC
{
	/// <summary>
	/// Tree identifiers numbered without gaps from 0 to 98. The numbers follow the alphabetical
	/// order of the member names. The number is also the link to the class: value 31 pairs with
	/// BTBehaviourLibraryNPCT31 in InstantiateTree and in Type. Inserting a member anywhere but the
	/// end would shift every later value, so the enum, both methods and the class numbering must be
	/// changed together.
	/// </summary>
	public enum TreeType
	{
		/// <summary>
		/// Values 0 to 16 form the AngelGoblin group, which is the largest. Later groups keep their
		/// members together in the same alphabetical run.
		/// </summary>
		NPC_AngelGoblinAgressive = 0,
		NPC_AngelGoblinAgressiveComboFar = 1,
		NPC_AngelGoblinAgressiveComboNear = 2,
		NPC_AngelGoblinAttack = 3,
		NPC_AngelGoblinBehaviour = 4,
		NPC_AngelGoblinBlast = 5,
		NPC_AngelGoblinChase = 6,
		NPC_AngelGoblinDeath = 7,
		NPC_AngelGoblinEvade = 8,
		NPC_AngelGoblinFacePlayer = 9,
		NPC_AngelGoblinHeal1000 = 10,
		NPC_AngelGoblinHeal300 = 11,
		NPC_AngelGoblinShoot = 12,
		NPC_AngelGoblinTeleportFrom = 13,
		NPC_AngelGoblinTeleportTo = 14,
		NPC_AngelGoblinWalkABit = 15,
		NPC_AngelGoblinWander = 16,
		NPC_FWarriorAgressive = 17,
		NPC_FWarriorBehaviour = 18,
		NPC_FWarriorChase = 19,
		NPC_FWarriorDeath = 20,
		NPC_FWarriorEvade = 21,
		NPC_FWarriorFacePlayer = 22,
		NPC_FWarriorWander = 23,
		NPC_GoblinAgressive = 24,
		NPC_GoblinBehaviour = 25,
		NPC_GoblinChase = 26,
		NPC_GoblinDeath = 27,
		NPC_GoblinEvade = 28,
		NPC_GoblinFacePlayer = 29,
		NPC_GoblinWander = 30,
		NPC_HugoAgressive = 31,
		NPC_HugoBehaviour = 32,
		NPC_HugoChase = 33,
		NPC_HugoDeath = 34,
		NPC_HugoEvade = 35,
		NPC_HugoFacePlayer = 36,
		NPC_HugoWander = 37,
		NPC_MWarriorAgressive = 38,
		NPC_MWarriorBehaviour = 39,
		NPC_MWarriorChase = 40,
		NPC_MWarriorDeath = 41,
		NPC_MWarriorEvade = 42,
		NPC_MWarriorFacePlayer = 43,
		NPC_MWarriorWander = 44,
		NPC_ShipAgressive = 45,
		NPC_ShipBehaviour = 46,
		NPC_ShipChase = 47,
		NPC_ShipDeath = 48,
		NPC_ShipEvade = 49,
		NPC_ShipFacePlayer = 50,
		NPC_ShipShadowHunterAttack = 51,
		NPC_ShipShadowHunterShoot = 52,
		NPC_ShipVikingAgressive = 53,
		NPC_ShipVikingAttack = 54,
		NPC_ShipVikingBehaviour = 55,
		NPC_ShipVikingChase = 56,
		NPC_ShipVikingShoot = 57,
		NPC_ShipWander = 58,
		NPC_SkeletonAgressive = 59,
		NPC_SkeletonBehaviour = 60,
		NPC_SkeletonChase = 61,
		NPC_SkeletonDeath = 62,
		NPC_SkeletonEvade = 63,
		NPC_SkeletonFacePlayer = 64,
		NPC_SkeletonWander = 65,
		NPC_SourceOfLifeAgressive = 66,
		NPC_SourceOfLifeBehaviour = 67,
		NPC_SourceOfLifeChase = 68,
		NPC_SourceOfLifeDeath = 69,
		NPC_SourceOfLifeEvade = 70,
		NPC_SourceOfLifeFacePlayer = 71,
		NPC_SourceOfLifeWander = 72,
		NPC_ThiefAgressive = 73,
		NPC_ThiefBehaviour = 74,
		NPC_ThiefChase = 75,
		NPC_ThiefDeath = 76,
		NPC_ThiefEvade = 77,
		NPC_ThiefFacePlayer = 78,
		NPC_ThiefShoot = 79,
		NPC_ThiefWander = 80,
		NPC_VikingAgressive = 81,
		NPC_VikingBehaviour = 82,
		NPC_VikingChase = 83,
		NPC_VikingDeath = 84,
		NPC_VikingEvade = 85,
		NPC_VikingFacePlayer = 86,
		NPC_VikingWander = 87,
		NPC_WizardAgressive = 88,
		NPC_WizardBehaviour = 89,
		NPC_WizardBlast = 90,
		NPC_WizardDeath = 91,
		NPC_WizardEvade = 92,
		NPC_WizardFacePlayer = 93,
		NPC_WizardHeal1000 = 94,
		NPC_WizardHeal30 = 95,
		NPC_WizardHunt = 96,
		NPC_WizardTeleport = 97,
		NPC_WizardWander = 98,
		/// <summary>
		/// Not a tree. InstantiateTree has no case for it and returns null. Type returns it for any
		/// tree it cannot match, including a null reference, because an is test is false for null.
		/// </summary>
		Unknown = 99
	}

	/// <summary>
	/// Action ids start at 1, not 0, and end with Unknown at 18. IsAction accepts exactly this
	/// span. An action added after 18 would collide with Duration, so the decorator numbers and
	/// both range tests would have to move with it.
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// AdjustExperience takes 1, which is the lowest id IsAction accepts.
		/// </summary>
		AdjustExperience = 1,
		AnimateWizard = 2,
		Attack = 3,
		AttackWizard = 4,
		Destroy = 5,
		DieEffect = 6,
		EvadeTarget = 7,
		LookAtTarget = 8,
		NotifyDeath = 9,
		SeekTarget = 10,
		SendMessage = 11,
		StartAnimation = 12,
		Stop = 13,
		TeleportToTarget = 14,
		ThrowSword = 15,
		Wait = 16,
		WalkRandomDir = 17,
		/// <summary>
		/// Unknown sits at 18, the top of the span IsAction accepts, so
		/// IsAction((int)ActionType.Unknown) returns true.
		/// </summary>
		Unknown = 18
	}

	/// <summary>
	/// Decorator ids continue where action ids stop. An action id and a decorator id therefore
	/// never share a number, and a single int is enough to tell which kind of node it names.
	/// </summary>
	public enum DecoratorType
	{
		/// <summary>
		/// Duration takes 19, the lowest id IsDecorator accepts, which comes directly after
		/// ActionType.Unknown at 18.
		/// </summary>
		Duration = 19,
		IfRandom = 20,
		WhileAlive = 21,
		WhileAngry = 22,
		WhileHealth = 23,
		WhileNotAngry = 24,
		WhileNotCreative = 25,
		WhileNotHealth = 26,
		WhileTargetInRange = 27,
		WhileTargetIsMob = 28,
		WhileTargetIsPlayer = 29,
		WhileTargetNotInRange = 30,
		/// <summary>
		/// At 31 this value falls inside the range IsDecorator accepts, just as ActionType.Unknown
		/// falls inside the range of IsAction.
		/// </summary>
		Unknown = 31
	}

	/// <summary>
	/// Holds only Unknown, valued 1. Nothing in this class reads ContextType, and its value is not
	/// kept apart from the action range: IsAction(1) is true, the same as for
	/// ActionType.AdjustExperience.
	/// </summary>
	public enum ContextType
	{
		Unknown = 1
	}

	/// <summary>
	/// Priority labels numbered 0 to 25 without gaps, with Unknown last. No method here reads them
	/// or offers a range test for them, so code converting an int to this enum must check its own
	/// bounds.
	/// </summary>
	public enum PriorityType
	{
		/// <summary>
		/// PriorityOutput1 to PriorityOutput8 take 0 to 7, so the digit in each name is one more
		/// than its value. For example, PriorityOutput3 is 2.
		/// </summary>
		PriorityOutput1 = 0,
		PriorityOutput2 = 1,
		PriorityOutput3 = 2,
		PriorityOutput4 = 3,
		PriorityOutput5 = 4,
		PriorityOutput6 = 5,
		PriorityOutput7 = 6,
		PriorityOutput8 = 7,
		/// <summary>
		/// From here on the members have short names, used as written. Numbering continues from 8
		/// without gaps, and a caller converting from an int relies on these values, not on the
		/// names.
		/// </summary>
		w1 = 8,
		w2 = 9,
		a1 = 10,
		a2 = 11,
		a3 = 12,
		a4 = 13,
		a5 = 14,
		a6 = 15,
		a7 = 16,
		p1 = 17,
		p2 = 18,
		p3 = 19,
		p4 = 20,
		w3 = 21,
		d1 = 22,
		d2 = 23,
		d3 = 24,
		Unknown = 25
	}

	/// <summary>
	/// Builds a new tree for the agent on each call, so two calls with the same arguments give two
	/// separate objects. The agent goes straight to the chosen constructor and is not checked here.
	/// Returns null for Unknown and for any int cast to TreeType outside 0 to 98, so a caller must
	/// test the result before using it.
	/// </summary>
	public static Tree InstantiateTree(TreeType treeType, IAgent agent)
	{
		// Worked case: (TreeType)44 is NPC_MWarriorWander and builds BTBehaviourLibraryNPCT44. The
		// same number appears on both sides of every case below, which is what lets Type undo this
		// call.
		switch(treeType)
		{
			// First of 99 cases, one per tree value from 0 to 98. Each case returns at once, so no
			// case falls through to the next.
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinAgressive     : return new BTBehaviourLibraryNPCT0(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinAgressiveComboFar     : return new BTBehaviourLibraryNPCT1(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinAgressiveComboNear     : return new BTBehaviourLibraryNPCT2(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinAttack     : return new BTBehaviourLibraryNPCT3(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinBehaviour     : return new BTBehaviourLibraryNPCT4(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinBlast     : return new BTBehaviourLibraryNPCT5(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinChase     : return new BTBehaviourLibraryNPCT6(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinDeath     : return new BTBehaviourLibraryNPCT7(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinEvade     : return new BTBehaviourLibraryNPCT8(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinFacePlayer     : return new BTBehaviourLibraryNPCT9(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinHeal1000     : return new BTBehaviourLibraryNPCT10(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinHeal300     : return new BTBehaviourLibraryNPCT11(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinShoot     : return new BTBehaviourLibraryNPCT12(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinTeleportFrom     : return new BTBehaviourLibraryNPCT13(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinTeleportTo     : return new BTBehaviourLibraryNPCT14(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinWalkABit     : return new BTBehaviourLibraryNPCT15(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_AngelGoblinWander     : return new BTBehaviourLibraryNPCT16(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_FWarriorAgressive     : return new BTBehaviourLibraryNPCT17(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_FWarriorBehaviour     : return new BTBehaviourLibraryNPCT18(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_FWarriorChase     : return new BTBehaviourLibraryNPCT19(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_FWarriorDeath     : return new BTBehaviourLibraryNPCT20(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_FWarriorEvade     : return new BTBehaviourLibraryNPCT21(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_FWarriorFacePlayer     : return new BTBehaviourLibraryNPCT22(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_FWarriorWander     : return new BTBehaviourLibraryNPCT23(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_GoblinAgressive     : return new BTBehaviourLibraryNPCT24(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_GoblinBehaviour     : return new BTBehaviourLibraryNPCT25(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_GoblinChase     : return new BTBehaviourLibraryNPCT26(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_GoblinDeath     : return new BTBehaviourLibraryNPCT27(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_GoblinEvade     : return new BTBehaviourLibraryNPCT28(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_GoblinFacePlayer     : return new BTBehaviourLibraryNPCT29(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_GoblinWander     : return new BTBehaviourLibraryNPCT30(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_HugoAgressive     : return new BTBehaviourLibraryNPCT31(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_HugoBehaviour     : return new BTBehaviourLibraryNPCT32(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_HugoChase     : return new BTBehaviourLibraryNPCT33(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_HugoDeath     : return new BTBehaviourLibraryNPCT34(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_HugoEvade     : return new BTBehaviourLibraryNPCT35(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_HugoFacePlayer     : return new BTBehaviourLibraryNPCT36(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_HugoWander     : return new BTBehaviourLibraryNPCT37(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_MWarriorAgressive     : return new BTBehaviourLibraryNPCT38(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_MWarriorBehaviour     : return new BTBehaviourLibraryNPCT39(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_MWarriorChase     : return new BTBehaviourLibraryNPCT40(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_MWarriorDeath     : return new BTBehaviourLibraryNPCT41(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_MWarriorEvade     : return new BTBehaviourLibraryNPCT42(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_MWarriorFacePlayer     : return new BTBehaviourLibraryNPCT43(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_MWarriorWander     : return new BTBehaviourLibraryNPCT44(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipAgressive     : return new BTBehaviourLibraryNPCT45(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipBehaviour     : return new BTBehaviourLibraryNPCT46(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipChase     : return new BTBehaviourLibraryNPCT47(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipDeath     : return new BTBehaviourLibraryNPCT48(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipEvade     : return new BTBehaviourLibraryNPCT49(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipFacePlayer     : return new BTBehaviourLibraryNPCT50(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipShadowHunterAttack     : return new BTBehaviourLibraryNPCT51(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipShadowHunterShoot     : return new BTBehaviourLibraryNPCT52(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipVikingAgressive     : return new BTBehaviourLibraryNPCT53(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipVikingAttack     : return new BTBehaviourLibraryNPCT54(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipVikingBehaviour     : return new BTBehaviourLibraryNPCT55(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipVikingChase     : return new BTBehaviourLibraryNPCT56(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipVikingShoot     : return new BTBehaviourLibraryNPCT57(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ShipWander     : return new BTBehaviourLibraryNPCT58(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SkeletonAgressive     : return new BTBehaviourLibraryNPCT59(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SkeletonBehaviour     : return new BTBehaviourLibraryNPCT60(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SkeletonChase     : return new BTBehaviourLibraryNPCT61(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SkeletonDeath     : return new BTBehaviourLibraryNPCT62(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SkeletonEvade     : return new BTBehaviourLibraryNPCT63(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SkeletonFacePlayer     : return new BTBehaviourLibraryNPCT64(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SkeletonWander     : return new BTBehaviourLibraryNPCT65(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SourceOfLifeAgressive     : return new BTBehaviourLibraryNPCT66(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SourceOfLifeBehaviour     : return new BTBehaviourLibraryNPCT67(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SourceOfLifeChase     : return new BTBehaviourLibraryNPCT68(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SourceOfLifeDeath     : return new BTBehaviourLibraryNPCT69(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SourceOfLifeEvade     : return new BTBehaviourLibraryNPCT70(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SourceOfLifeFacePlayer     : return new BTBehaviourLibraryNPCT71(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_SourceOfLifeWander     : return new BTBehaviourLibraryNPCT72(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefAgressive     : return new BTBehaviourLibraryNPCT73(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefBehaviour     : return new BTBehaviourLibraryNPCT74(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefChase     : return new BTBehaviourLibraryNPCT75(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefDeath     : return new BTBehaviourLibraryNPCT76(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefEvade     : return new BTBehaviourLibraryNPCT77(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefFacePlayer     : return new BTBehaviourLibraryNPCT78(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefShoot     : return new BTBehaviourLibraryNPCT79(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_ThiefWander     : return new BTBehaviourLibraryNPCT80(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_VikingAgressive     : return new BTBehaviourLibraryNPCT81(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_VikingBehaviour     : return new BTBehaviourLibraryNPCT82(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_VikingChase     : return new BTBehaviourLibraryNPCT83(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_VikingDeath     : return new BTBehaviourLibraryNPCT84(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_VikingEvade     : return new BTBehaviourLibraryNPCT85(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_VikingFacePlayer     : return new BTBehaviourLibraryNPCT86(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_VikingWander     : return new BTBehaviourLibraryNPCT87(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardAgressive     : return new BTBehaviourLibraryNPCT88(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardBehaviour     : return new BTBehaviourLibraryNPCT89(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardBlast     : return new BTBehaviourLibraryNPCT90(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardDeath     : return new BTBehaviourLibraryNPCT91(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardEvade     : return new BTBehaviourLibraryNPCT92(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardFacePlayer     : return new BTBehaviourLibraryNPCT93(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardHeal1000     : return new BTBehaviourLibraryNPCT94(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardHeal30     : return new BTBehaviourLibraryNPCT95(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardHunt     : return new BTBehaviourLibraryNPCT96(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardTeleport     : return new BTBehaviourLibraryNPCT97(agent);
			case BLBehaviourLibraryNPC.TreeType.NPC_WizardWander     : return new BTBehaviourLibraryNPCT98(agent);
			// Reached for Unknown (99) and for out-of-range values such as (TreeType)150 or
			// (TreeType)(-1). A C# enum variable can hold any value of its underlying int type,
			// not only the named members.
			default: return null;
		}
	}

	/// <summary>
	/// Reverse of InstantiateTree. It tests the tree's runtime class against each
	/// BTBehaviourLibraryNPCT class in ascending order and returns the first match, so a failed
	/// lookup runs all 99 type tests. For a tree built by InstantiateTree(t, agent), the tests
	/// reach the class for t and give t back, provided no earlier class in the list also matches
	/// that object.
	/// </summary>
	public static TreeType Type(Tree tree)
	{
		// An is test also matches derived classes. If one listed class ever derived from another,
		// the order of these lines would decide which value such a tree gets.
		if(tree is BTBehaviourLibraryNPCT0     ) return TreeType.NPC_AngelGoblinAgressive;
		if(tree is BTBehaviourLibraryNPCT1     ) return TreeType.NPC_AngelGoblinAgressiveComboFar;
		if(tree is BTBehaviourLibraryNPCT2     ) return TreeType.NPC_AngelGoblinAgressiveComboNear;
		if(tree is BTBehaviourLibraryNPCT3     ) return TreeType.NPC_AngelGoblinAttack;
		if(tree is BTBehaviourLibraryNPCT4     ) return TreeType.NPC_AngelGoblinBehaviour;
		if(tree is BTBehaviourLibraryNPCT5     ) return TreeType.NPC_AngelGoblinBlast;
		if(tree is BTBehaviourLibraryNPCT6     ) return TreeType.NPC_AngelGoblinChase;
		if(tree is BTBehaviourLibraryNPCT7     ) return TreeType.NPC_AngelGoblinDeath;
		if(tree is BTBehaviourLibraryNPCT8     ) return TreeType.NPC_AngelGoblinEvade;
		if(tree is BTBehaviourLibraryNPCT9     ) return TreeType.NPC_AngelGoblinFacePlayer;
		if(tree is BTBehaviourLibraryNPCT10    ) return TreeType.NPC_AngelGoblinHeal1000;
		if(tree is BTBehaviourLibraryNPCT11    ) return TreeType.NPC_AngelGoblinHeal300;
		if(tree is BTBehaviourLibraryNPCT12    ) return TreeType.NPC_AngelGoblinShoot;
		if(tree is BTBehaviourLibraryNPCT13    ) return TreeType.NPC_AngelGoblinTeleportFrom;
		if(tree is BTBehaviourLibraryNPCT14    ) return TreeType.NPC_AngelGoblinTeleportTo;
		if(tree is BTBehaviourLibraryNPCT15    ) return TreeType.NPC_AngelGoblinWalkABit;
		if(tree is BTBehaviourLibraryNPCT16    ) return TreeType.NPC_AngelGoblinWander;
		if(tree is BTBehaviourLibraryNPCT17    ) return TreeType.NPC_FWarriorAgressive;
		if(tree is BTBehaviourLibraryNPCT18    ) return TreeType.NPC_FWarriorBehaviour;
		if(tree is BTBehaviourLibraryNPCT19    ) return TreeType.NPC_FWarriorChase;
		if(tree is BTBehaviourLibraryNPCT20    ) return TreeType.NPC_FWarriorDeath;
		if(tree is BTBehaviourLibraryNPCT21    ) return TreeType.NPC_FWarriorEvade;
		if(tree is BTBehaviourLibraryNPCT22    ) return TreeType.NPC_FWarriorFacePlayer;
		if(tree is BTBehaviourLibraryNPCT23    ) return TreeType.NPC_FWarriorWander;
		if(tree is BTBehaviourLibraryNPCT24    ) return TreeType.NPC_GoblinAgressive;
		if(tree is BTBehaviourLibraryNPCT25    ) return TreeType.NPC_GoblinBehaviour;
		if(tree is BTBehaviourLibraryNPCT26    ) return TreeType.NPC_GoblinChase;
		if(tree is BTBehaviourLibraryNPCT27    ) return TreeType.NPC_GoblinDeath;
		if(tree is BTBehaviourLibraryNPCT28    ) return TreeType.NPC_GoblinEvade;
		if(tree is BTBehaviourLibraryNPCT29    ) return TreeType.NPC_GoblinFacePlayer;
		if(tree is BTBehaviourLibraryNPCT30    ) return TreeType.NPC_GoblinWander;
		if(tree is BTBehaviourLibraryNPCT31    ) return TreeType.NPC_HugoAgressive;
		if(tree is BTBehaviourLibraryNPCT32    ) return TreeType.NPC_HugoBehaviour;
		if(tree is BTBehaviourLibraryNPCT33    ) return TreeType.NPC_HugoChase;
		if(tree is BTBehaviourLibraryNPCT34    ) return TreeType.NPC_HugoDeath;
		if(tree is BTBehaviourLibraryNPCT35    ) return TreeType.NPC_HugoEvade;
		if(tree is BTBehaviourLibraryNPCT36    ) return TreeType.NPC_HugoFacePlayer;
		if(tree is BTBehaviourLibraryNPCT37    ) return TreeType.NPC_HugoWander;
		if(tree is BTBehaviourLibraryNPCT38    ) return TreeType.NPC_MWarriorAgressive;
		if(tree is BTBehaviourLibraryNPCT39    ) return TreeType.NPC_MWarriorBehaviour;
		if(tree is BTBehaviourLibraryNPCT40    ) return TreeType.NPC_MWarriorChase;
		if(tree is BTBehaviourLibraryNPCT41    ) return TreeType.NPC_MWarriorDeath;
		if(tree is BTBehaviourLibraryNPCT42    ) return TreeType.NPC_MWarriorEvade;
		if(tree is BTBehaviourLibraryNPCT43    ) return TreeType.NPC_MWarriorFacePlayer;
		if(tree is BTBehaviourLibraryNPCT44    ) return TreeType.NPC_MWarriorWander;
		if(tree is BTBehaviourLibraryNPCT45    ) return TreeType.NPC_ShipAgressive;
		if(tree is BTBehaviourLibraryNPCT46    ) return TreeType.NPC_ShipBehaviour;
		if(tree is BTBehaviourLibraryNPCT47    ) return TreeType.NPC_ShipChase;
		if(tree is BTBehaviourLibraryNPCT48    ) return TreeType.NPC_ShipDeath;
		if(tree is BTBehaviourLibraryNPCT49    ) return TreeType.NPC_ShipEvade;
		if(tree is BTBehaviourLibraryNPCT50    ) return TreeType.NPC_ShipFacePlayer;
		if(tree is BTBehaviourLibraryNPCT51    ) return TreeType.NPC_ShipShadowHunterAttack;
		if(tree is BTBehaviourLibraryNPCT52    ) return TreeType.NPC_ShipShadowHunterShoot;
		if(tree is BTBehaviourLibraryNPCT53    ) return TreeType.NPC_ShipVikingAgressive;
		if(tree is BTBehaviourLibraryNPCT54    ) return TreeType.NPC_ShipVikingAttack;
		if(tree is BTBehaviourLibraryNPCT55    ) return TreeType.NPC_ShipVikingBehaviour;
		if(tree is BTBehaviourLibraryNPCT56    ) return TreeType.NPC_ShipVikingChase;
		if(tree is BTBehaviourLibraryNPCT57    ) return TreeType.NPC_ShipVikingShoot;
		if(tree is BTBehaviourLibraryNPCT58    ) return TreeType.NPC_ShipWander;
		if(tree is BTBehaviourLibraryNPCT59    ) return TreeType.NPC_SkeletonAgressive;
		if(tree is BTBehaviourLibraryNPCT60    ) return TreeType.NPC_SkeletonBehaviour;
		if(tree is BTBehaviourLibraryNPCT61    ) return TreeType.NPC_SkeletonChase;
		if(tree is BTBehaviourLibraryNPCT62    ) return TreeType.NPC_SkeletonDeath;
		if(tree is BTBehaviourLibraryNPCT63    ) return TreeType.NPC_SkeletonEvade;
		if(tree is BTBehaviourLibraryNPCT64    ) return TreeType.NPC_SkeletonFacePlayer;
		if(tree is BTBehaviourLibraryNPCT65    ) return TreeType.NPC_SkeletonWander;
		if(tree is BTBehaviourLibraryNPCT66    ) return TreeType.NPC_SourceOfLifeAgressive;
		if(tree is BTBehaviourLibraryNPCT67    ) return TreeType.NPC_SourceOfLifeBehaviour;
		if(tree is BTBehaviourLibraryNPCT68    ) return TreeType.NPC_SourceOfLifeChase;
		if(tree is BTBehaviourLibraryNPCT69    ) return TreeType.NPC_SourceOfLifeDeath;
		if(tree is BTBehaviourLibraryNPCT70    ) return TreeType.NPC_SourceOfLifeEvade;
		if(tree is BTBehaviourLibraryNPCT71    ) return TreeType.NPC_SourceOfLifeFacePlayer;
		if(tree is BTBehaviourLibraryNPCT72    ) return TreeType.NPC_SourceOfLifeWander;
		if(tree is BTBehaviourLibraryNPCT73    ) return TreeType.NPC_ThiefAgressive;
		if(tree is BTBehaviourLibraryNPCT74    ) return TreeType.NPC_ThiefBehaviour;
		if(tree is BTBehaviourLibraryNPCT75    ) return TreeType.NPC_ThiefChase;
		if(tree is BTBehaviourLibraryNPCT76    ) return TreeType.NPC_ThiefDeath;
		if(tree is BTBehaviourLibraryNPCT77    ) return TreeType.NPC_ThiefEvade;
		if(tree is BTBehaviourLibraryNPCT78    ) return TreeType.NPC_ThiefFacePlayer;
		if(tree is BTBehaviourLibraryNPCT79    ) return TreeType.NPC_ThiefShoot;
		if(tree is BTBehaviourLibraryNPCT80    ) return TreeType.NPC_ThiefWander;
		if(tree is BTBehaviourLibraryNPCT81    ) return TreeType.NPC_VikingAgressive;
		if(tree is BTBehaviourLibraryNPCT82    ) return TreeType.NPC_VikingBehaviour;
		if(tree is BTBehaviourLibraryNPCT83    ) return TreeType.NPC_VikingChase;
		if(tree is BTBehaviourLibraryNPCT84    ) return TreeType.NPC_VikingDeath;
		if(tree is BTBehaviourLibraryNPCT85    ) return TreeType.NPC_VikingEvade;
		if(tree is BTBehaviourLibraryNPCT86    ) return TreeType.NPC_VikingFacePlayer;
		if(tree is BTBehaviourLibraryNPCT87    ) return TreeType.NPC_VikingWander;
		if(tree is BTBehaviourLibraryNPCT88    ) return TreeType.NPC_WizardAgressive;
		if(tree is BTBehaviourLibraryNPCT89    ) return TreeType.NPC_WizardBehaviour;
		if(tree is BTBehaviourLibraryNPCT90    ) return TreeType.NPC_WizardBlast;
		if(tree is BTBehaviourLibraryNPCT91    ) return TreeType.NPC_WizardDeath;
		if(tree is BTBehaviourLibraryNPCT92    ) return TreeType.NPC_WizardEvade;
		if(tree is BTBehaviourLibraryNPCT93    ) return TreeType.NPC_WizardFacePlayer;
		if(tree is BTBehaviourLibraryNPCT94    ) return TreeType.NPC_WizardHeal1000;
		if(tree is BTBehaviourLibraryNPCT95    ) return TreeType.NPC_WizardHeal30;
		if(tree is BTBehaviourLibraryNPCT96    ) return TreeType.NPC_WizardHunt;
		if(tree is BTBehaviourLibraryNPCT97    ) return TreeType.NPC_WizardTeleport;
		if(tree is BTBehaviourLibraryNPCT98    ) return TreeType.NPC_WizardWander;
		// Covers null, trees from other libraries, and any Tree subclass not listed above. Callers
		// must be ready for Unknown, since InstantiateTree cannot build a tree for it.
		return TreeType.Unknown;
	}

	/// <summary>
	/// Classifies a raw node id without converting it to ActionType first. Any int is valid input,
	/// and values outside the action span simply give false.
	/// </summary>
	public static bool IsAction(int id)
	{
		// Both bounds are inclusive: 1 and 18 return true, while 0 and 19 return false. 19 is
		// Duration, the first decorator id, so this test and IsDecorator split at the same point.
		return id >= 1 && id <= 18;
	}

	/// <summary>
	/// Counterpart to IsAction for the decorator span. Like IsAction, it checks only a numeric
	/// range and does not confirm that the id names a declared member.
	/// </summary>
	public static bool IsDecorator(int id)
	{
		// Both bounds are inclusive: IsDecorator(19) for Duration and IsDecorator(31) for Unknown
		// are true, while 32 is false. This span meets the action span without overlapping it, so
		// no id passes both tests, and ids below 1 or above 31 pass neither.
		return id >= 19 && id <= 31;
	}
}

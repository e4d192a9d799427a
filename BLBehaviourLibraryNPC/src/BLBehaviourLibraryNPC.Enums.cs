/*
 * Defines the numeric ids that the behaviour-tree code switches on: context kinds, NPC states,
 * library actions and decorators. The ActionType and DecoratorType values are the ids used in the
 * TickAgent, ResetAgent and Set*Forward switch cases of BTBehaviourLibraryNPCT4, so a value
 * changed here must be changed there too.
 */
using System;
using Behave.Runtime;

public class BLBehaviourLibraryNPC
{
	public enum ContextType
	{
		Unknown = 0,
		State = 1,
		Action = 2,
	}

	public enum StateType
	{
		Unknown = -1,
		alert = 3,
		idle = 2,
		suicidal = 4,
		wander = 1,
		aggressive = 0,
	}

	public enum ActionType
	{
		Unknown = 0,
		StopAction = 13,
		StartAnimationAction = 12,
		WaitAction = 16,
		WalkRandomDirAction = 17,
		DieEffectAction = 6,
		NotifyDeathAction = 9,
		AdjustExperienceAction = 1,
		DestroyAction = 5,
		LookAtTargetAction = 8,
		AttackWizardAction = 4,
		ThrowSwordAction = 15,
		TeleportToTargetAction = 14,
		AttackAction = 3,
		SeekTargetAction = 10,
		SendMessageAction = 11,
	}

	/// <summary>
	/// Decorator ids run from 19 to 30 and action ids from 1 to 17, so actions and decorators share
	/// one id space without overlap.
	/// </summary>
	public enum DecoratorType
	{
		Unknown = 0,
		DurationDecorator = 19,
		WhileNotHealthDecorator = 26,
		WhileHealthDecorator = 23,
		WhileTargetNotInRangeDecorator = 30,
		WhileTargetInRangeDecorator = 27,
		IfRandomDecorator = 20,
		WhileAliveDecorator = 21,
		WhileNotCreativeDecorator = 25,
		WhileTargetIsPlayerDecorator = 29,
		WhileNotAngryDecorator = 24,
		WhileAngryDecorator = 22,
		WhileTargetIsMobDecorator = 28,
	}
}

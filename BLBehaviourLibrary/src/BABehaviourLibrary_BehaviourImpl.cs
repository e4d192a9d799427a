/*
 * Supplies a base behaviour-tree agent whose Init, Tick and Reset handlers for each named action
 * and decorator have working defaults, so a subclass overrides only the handlers it needs. Each
 * Init handler returns Success without doing any work, each specific Tick handler forwards to the
 * shared Tick, and each specific Reset handler forwards to the shared Reset. The shared Tick
 * returns Success and the shared Reset does nothing, so an agent that overrides nothing lets every
 * node succeed on its first tick. Overriding Tick or Reset therefore changes the fallback for all
 * handlers that are not themselves overridden. SelectTopPriority simply picks the first id it is
 * given.
 */
using Behave.Runtime;
using UnityEngine;

/// <summary>
/// Abstract, so it takes effect only through a subclass attached to a GameObject as a MonoBehaviour
/// component. Implementing IAgent from Behave.Runtime lets a Tree call into the agent; each method
/// receives the calling Tree as sender, and none of the defaults in this class read it. All state a
/// node needs must live in subclass fields, because this base declares no fields at all.
/// </summary>
public abstract class BABehaviourLibrary_BehaviourImpl : MonoBehaviour, IAgent
{
	#region IAgent Requirements

	/// <summary>
	/// Shared fallback for every Tick handler below that is not overridden. Because it returns
	/// Success, TickWaitAction, TickAttackAction and TickIfNotGroundedDecorator all report Success
	/// by default. If a subclass overrides Tick to return a different BehaveResult, each forwarding
	/// handler returns that result instead, unless the subclass also overrides that specific
	/// handler.
	/// </summary>
	public virtual BehaveResult Tick(Tree sender) { return BehaveResult.Success; }
	/// <summary>
	/// Shared fallback for the Reset handlers; the base holds no state, so there is nothing to
	/// clear. A subclass that keeps per-node state in fields can clear it here once, since each
	/// specific Reset handler forwards here unless it is overridden itself.
	/// </summary>
	public virtual void Reset(Tree sender) { }

	/// <summary>
	/// Handlers come in groups of three named Init, Tick and Reset followed by the node name. Init
	/// returns Success without calling Tick, so overriding Tick alone never affects Init; a node
	/// that needs setup work must override its own Init handler.
	/// </summary>
	public virtual BehaveResult InitStopAction(Tree sender) { return BehaveResult.Success; }
	/// <summary>
	/// Calls the virtual Tick, so an override of Tick changes this node's result too. Overriding
	/// TickStopAction itself breaks that forwarding for this node only, while every other node
	/// keeps using Tick.
	/// </summary>
	public virtual BehaveResult TickStopAction(Tree sender) { return Tick(sender); }
	/// <summary>
	/// Forwarding here means a subclass that clears shared state in Reset gets it cleared for this
	/// node as well, with no extra code.
	/// </summary>
	public virtual void ResetStopAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitDieEffectAction(Tree sender) { return BehaveResult.Success; }
	/// <summary>
	/// Same forwarding as every other Tick handler: the result is whatever the shared Tick returns
	/// at the moment it is called, so the two stay in step.
	/// </summary>
	public virtual BehaveResult TickDieEffectAction(Tree sender) { return Tick(sender); }
	public virtual void ResetDieEffectAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitNotifyDeathAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickNotifyDeathAction(Tree sender) { return Tick(sender); }
	public virtual void ResetNotifyDeathAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitAdjustExperienceAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickAdjustExperienceAction(Tree sender) { return Tick(sender); }
	public virtual void ResetAdjustExperienceAction(Tree sender) { Reset(sender); }

	/// <summary>
	/// The base adds no timing of its own; this node returns whatever Tick returns, so any delay
	/// must come from a subclass override of InitWaitAction, TickWaitAction or Tick.
	/// </summary>
	public virtual BehaveResult InitWaitAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWaitAction(Tree sender) { return Tick(sender); }
	public virtual void ResetWaitAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitDestroyAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickDestroyAction(Tree sender) { return Tick(sender); }
	public virtual void ResetDestroyAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitStartAnimationAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickStartAnimationAction(Tree sender) { return Tick(sender); }
	public virtual void ResetStartAnimationAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitRandomRotateAction(Tree sender) { return BehaveResult.Success; }
	/// <summary>
	/// Like its neighbours, this handler does nothing of its own; whatever its name describes
	/// happens only if a subclass overrides it or the shared Tick.
	/// </summary>
	public virtual BehaveResult TickRandomRotateAction(Tree sender) { return Tick(sender); }
	public virtual void ResetRandomRotateAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWalkRandomDirAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWalkRandomDirAction(Tree sender) { return Tick(sender); }
	public virtual void ResetWalkRandomDirAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitIsAliveAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickIsAliveAction(Tree sender) { return Tick(sender); }
	public virtual void ResetIsAliveAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitTeleportToTargetAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickTeleportToTargetAction(Tree sender) { return Tick(sender); }
	public virtual void ResetTeleportToTargetAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitTeleportToPlayerAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickTeleportToPlayerAction(Tree sender) { return Tick(sender); }
	public virtual void ResetTeleportToPlayerAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitEvadeTargetAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickEvadeTargetAction(Tree sender) { return Tick(sender); }
	public virtual void ResetEvadeTargetAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitSeekTargetAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickSeekTargetAction(Tree sender) { return Tick(sender); }
	public virtual void ResetSeekTargetAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitAttackAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickAttackAction(Tree sender) { return Tick(sender); }
	public virtual void ResetAttackAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitStartAnimationOnceAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickStartAnimationOnceAction(Tree sender) { return Tick(sender); }
	public virtual void ResetStartAnimationOnceAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitSendMessageAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickSendMessageAction(Tree sender) { return Tick(sender); }
	public virtual void ResetSendMessageAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitSpawnChildAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickSpawnChildAction(Tree sender) { return Tick(sender); }
	public virtual void ResetSpawnChildAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitJumpTowardTargetAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickJumpTowardTargetAction(Tree sender) { return Tick(sender); }
	public virtual void ResetJumpTowardTargetAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitDragonSeekTargetAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickDragonSeekTargetAction(Tree sender) { return Tick(sender); }
	public virtual void ResetDragonSeekTargetAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitJumpAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickJumpAction(Tree sender) { return Tick(sender); }
	public virtual void ResetJumpAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitFlyRandomDirHorisontalAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickFlyRandomDirHorisontalAction(Tree sender) { return Tick(sender); }
	public virtual void ResetFlyRandomDirHorisontalAction(Tree sender) { Reset(sender); }

	/// <summary>
	/// Player and target variants of a node get identical defaults; any difference between them
	/// exists only in subclass overrides.
	/// </summary>
	public virtual BehaveResult InitSeekPlayerAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickSeekPlayerAction(Tree sender) { return Tick(sender); }
	public virtual void ResetSeekPlayerAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitDragonSeekPlayerAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickDragonSeekPlayerAction(Tree sender) { return Tick(sender); }
	public virtual void ResetDragonSeekPlayerAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitFacePlayerAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickFacePlayerAction(Tree sender) { return Tick(sender); }
	public virtual void ResetFacePlayerAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitPetExperienceAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickPetExperienceAction(Tree sender) { return Tick(sender); }
	public virtual void ResetPetExperienceAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitPetLoseExperienceAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickPetLoseExperienceAction(Tree sender) { return Tick(sender); }
	public virtual void ResetPetLoseExperienceAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitTeleportFromTargetAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickTeleportFromTargetAction(Tree sender) { return Tick(sender); }
	public virtual void ResetTeleportFromTargetAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitAttackWizardAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickAttackWizardAction(Tree sender) { return Tick(sender); }
	public virtual void ResetAttackWizardAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitAnimateWizardAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickAnimateWizardAction(Tree sender) { return Tick(sender); }
	public virtual void ResetAnimateWizardAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitAttackMechRocketAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickAttackMechRocketAction(Tree sender) { return Tick(sender); }
	public virtual void ResetAttackMechRocketAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitAttackSnowballsAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickAttackSnowballsAction(Tree sender) { return Tick(sender); }
	public virtual void ResetAttackSnowballsAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitThrowSwordAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickThrowSwordAction(Tree sender) { return Tick(sender); }
	public virtual void ResetThrowSwordAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitGlowAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickGlowAction(Tree sender) { return Tick(sender); }
	public virtual void ResetGlowAction(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitLandingAction(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickLandingAction(Tree sender) { return Tick(sender); }
	public virtual void ResetLandingAction(Tree sender) { Reset(sender); }

	/// <summary>
	/// Decorator handlers get the same defaults as the action handlers; the base draws no
	/// distinction between the two kinds. A decorator whose Tick is not overridden reports the
	/// shared Tick result, so no condition its name mentions is checked here.
	/// </summary>
	public virtual BehaveResult InitDurationDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickDurationDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetDurationDecorator(Tree sender) { Reset(sender); }

	/// <summary>
	/// With no override, this condition is never evaluated: Init reports Success and Tick reports
	/// whatever the shared Tick returns.
	/// </summary>
	public virtual BehaveResult InitWhileAliveDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileAliveDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileAliveDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileTargetNotInRangeDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileTargetNotInRangeDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileTargetNotInRangeDecorator(Tree sender) { Reset(sender); }

	/// <summary>
	/// Paired decorators such as in-range and not-in-range return the same default, so until a
	/// subclass overrides them they do not act as opposites.
	/// </summary>
	public virtual BehaveResult InitWhileTargetInRangeDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileTargetInRangeDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileTargetInRangeDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileHealthDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileHealthDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileHealthDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileNotHealthDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileNotHealthDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileNotHealthDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileNotCreativeDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileNotCreativeDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileNotCreativeDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileTargetIsPlayerDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileTargetIsPlayerDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileTargetIsPlayerDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileNotAngryDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileNotAngryDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileNotAngryDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileTargetIsMobDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileTargetIsMobDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileTargetIsMobDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileAngryDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileAngryDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileAngryDecorator(Tree sender) { Reset(sender); }

	/// <summary>
	/// If-style and While-style decorators share one default; any difference in their behaviour
	/// comes only from overrides.
	/// </summary>
	public virtual BehaveResult InitIfCanAttackDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickIfCanAttackDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetIfCanAttackDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhilePlayerInRangeDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhilePlayerInRangeDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhilePlayerInRangeDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitIfTargetHighDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickIfTargetHighDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetIfTargetHighDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhilePlayerNotInRangeDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhilePlayerNotInRangeDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhilePlayerNotInRangeDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitIfMobHighDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickIfMobHighDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetIfMobHighDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitIfPlayerHighDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickIfPlayerHighDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetIfPlayerHighDecorator(Tree sender) { Reset(sender); }

	/// <summary>
	/// Like every decorator here, its Reset forwards to the shared Reset, so state cleared there is
	/// cleared for this node too.
	/// </summary>
	public virtual BehaveResult InitWhileNotHitDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileNotHitDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileNotHitDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileTargetIsLootDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileTargetIsLootDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileTargetIsLootDecorator(Tree sender) { Reset(sender); }

	/// <summary>
	/// Count-style conditions get the same defaults, so nothing is counted or compared until a
	/// subclass supplies the logic.
	/// </summary>
	public virtual BehaveResult InitWhileHaveRocketsDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileHaveRocketsDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileHaveRocketsDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileHaveSnowballsDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileHaveSnowballsDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileHaveSnowballsDecorator(Tree sender) { Reset(sender); }

	public virtual BehaveResult InitWhileTargetIsBiteDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileTargetIsBiteDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetWhileTargetIsBiteDecorator(Tree sender) { Reset(sender); }

	/// <summary>
	/// Last of the decorator groups; a new node added to this class would follow the same
	/// three-method pattern so that it gets the same defaults.
	/// </summary>
	public virtual BehaveResult InitIfNotGroundedDecorator(Tree sender) { return BehaveResult.Success; }
	public virtual BehaveResult TickIfNotGroundedDecorator(Tree sender) { return Tick(sender); }
	public virtual void ResetIfNotGroundedDecorator(Tree sender) { Reset(sender); }

	/// <summary>
	/// Chooses one id among several offered by the caller; the default ignores sender and does no
	/// ranking of its own. The caller's argument order therefore decides the choice unless a
	/// subclass overrides this method.
	/// </summary>
	public virtual int SelectTopPriority(Tree sender, params int[] ids)
	{
		// For ids {4, 2, 7} this returns 4. Called with no ids, params supplies an empty array and
		// ids[0] throws IndexOutOfRangeException; called with an explicit null array it throws
		// NullReferenceException.
		return ids[0];
	}

	#endregion

}

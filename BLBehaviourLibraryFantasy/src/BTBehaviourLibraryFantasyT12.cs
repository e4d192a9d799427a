/*
 * Runs one behaviour tree as a state machine that resumes across ticks: the root is a two-step
 * sequence whose first step is decorator 20 around an inner sequence (decorator 24 around the
 * nested T13 tree, then the nested T19 tree) and whose second step is the nested T16 tree. Tick
 * stores the agent and data for the call, runs Tick0 and then carries out any Reset requested
 * while it was running. TickAgent and ResetAgent route each numeric id to delegates stored by the
 * Set*Forward methods, falling back to the sender's active agent when a slot is empty. Paired rstN
 * flags mark which nodes were entered, so each ResetN unwinds only started branches.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT12 : Tree {
//--- API Properties -----------------------------------------------
	public override Type LibraryActions  { get { return typeof(BLBehaviourLibraryFantasy.ActionType); } }
	/// <summary>
	/// True only between the start and end of Tick; Reset checks it to decide whether to defer
	/// itself.
	/// </summary>
	public override bool TickActive      { get { return tickActive; } }
	/// <summary>
	/// The context is stored as the library's ContextType enum, so the int passed in is cast
	/// directly with no range check; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext    { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibraryFantasy.ContextType) value; } }
	public override  float Frequency { get { return 5.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both last-ticked setters also copy the id into lastTicked, so LastTicked reports whichever
	/// of action or decorator was set most recently; Tick1 and Tick3 set the decorator one on the
	/// sender after each decorator tick.
	/// </summary>
	public override int LastTickedAction { get { return (int) lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType) value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType) value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FANTASY/Visitors"; } }
	public override string ToString () { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 620; } } 
	public override bool DebugAvailable { get { return false; } } 
	public override byte[] AssetData { get { return null; } } 
	/// <summary>
	/// Always reports true; values assigned to it are discarded.
	/// </summary>
	public override bool Plugged { get { return true; } set {} } 
	/// <summary>
	/// Index of the node being ticked; -1 until the first tick reaches a node, and
	/// SetActiveComponent is its only writer.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Records the node being ticked and, for nodes 4, 5 and 6, exposes the nested tree that node
	/// runs through ActiveReferenceTree; any other id sets it to null, so entering node 1 after a
	/// node 6 visit drops the reference tree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
			case 4: activeReferenceTree = ref4; break;
			case 5: activeReferenceTree = ref5; break;
			case 6: activeReferenceTree = ref6; break;
			default: activeReferenceTree = null; break;
		}
	}
//--- Tick API -------------------------------------------------
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// Agent and data are held only for the duration of this call; the nested trees get them
		// back through the sender's ActiveAgent and ActiveData when Tick4, Tick5 and Tick6 forward
		// them.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Stamped before evaluation, so LastTickTime reflects when this tick began.
		lastTickTime = Resources.Time;
		
		// Tick0 resumes from the stored sequence indexes rather than starting over, so a Running
		// result here means the next Tick continues at the same node.
		BehaveResult result = Tick0(sender);
	
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called from inside the tick was only recorded; it runs here after tickActive is
		// false, so it cannot be deferred again and clears the whole tree. The value returned is
		// still the one computed before that reset.
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// Returns the tree to its initial state: Reset0 cascades through every entered node, restoring
	/// indexes and init flags and resetting decorators and nested trees, then the last-ticked and
	/// context values go back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		// Resetting mid-tick would clear indexes and flags the running Tick0 is still using, so
		// the request is parked in resetRequest and Tick performs it afterwards.
		if (tickActive) { resetRequest = true; return; }
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Agent and data are set again because Tick clears them before replaying a deferred reset,
		// and Reset4 to Reset6 and ResetAgent read them back through the sender when the sender is
		// this tree.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;

	}
//--- Exposed Decorators/Actions -----------------------------------
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		// The id, init flag and parameters stay readable through ActiveID, TickInit,
		// ActiveStringParameter and ActiveFloatParameter while the delegate runs; id and
		// parameters are cleared again before returning.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each id follows the same rule. On an init tick with an init delegate set, that delegate
		// runs first and a Failure from it ends the call as Failure; otherwise the tick delegate
		// decides, and with none set the sender's active agent's Tick is called. Example: id 20
		// with init true, DIFWhileAlive returning Running and DTFWhileAlive null yields the result
		// of sender.ActiveAgent.Tick(sender).
		switch (id) {
			// The cases from 13 through 6 use action slots (AIF, ATF); the cases from 18 onward
			// use decorator slots (DIF, DTF), matching the names given to the same ids in
			// ReflectForwards.
			case 13: 
				if (init && AIFStop != null) {
					if (AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFStop != null) result = ATFStop(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFStop != null) {
					result = ATFStop(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 11: 
				if (init && AIFStartAnimation != null) {
					if (AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 15: 
				if (init && AIFWait != null) {
					if (AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFWait != null) result = ATFWait(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFWait != null) {
					result = ATFWait(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 16: 
				if (init && AIFWalkRandomDir != null) {
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 5: 
				if (init && AIFDieEffect != null) {
					if (AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFDieEffect != null) result = ATFDieEffect(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 8: 
				if (init && AIFNotifyDeath != null) {
					if (AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 4: 
				if (init && AIFDestroy != null) {
					if (AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFDestroy != null) result = ATFDestroy(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFDestroy != null) {
					result = ATFDestroy(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 1: 
				if (init && AIFAdjustExperience != null) {
					if (AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFAdjustExperience != null) result = ATFAdjustExperience(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFAdjustExperience != null) {
					result = ATFAdjustExperience(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 12: 
				if (init && AIFStartAnimationOnce != null) {
					if (AIFStartAnimationOnce(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFStartAnimationOnce != null) result = ATFStartAnimationOnce(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFStartAnimationOnce != null) {
					result = ATFStartAnimationOnce(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 14: 
				if (init && AIFTeleportToTarget != null) {
					if (AIFTeleportToTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFTeleportToTarget != null) result = ATFTeleportToTarget(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFTeleportToTarget != null) {
					result = ATFTeleportToTarget(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 9: 
				if (init && AIFSeekTarget != null) {
					if (AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFSeekTarget != null) {
					result = ATFSeekTarget(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 2: 
				if (init && AIFAttack != null) {
					if (AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFAttack != null) result = ATFAttack(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFAttack != null) {
					result = ATFAttack(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 6: 
				if (init && AIFEvadeTarget != null) {
					if (AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 18: 
				// Tick1 dispatches id 20 and Tick3 id 24 through the sender, passing init1 and
				// init3 as the init flag.
				if (init && DIFDuration != null) {
					if (DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (DTFDuration != null) result = DTFDuration(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (DTFDuration != null) {
					result = DTFDuration(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 29: 
				if (init && DIFWhileTargetNotInRange != null) {
					if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (DTFWhileTargetNotInRange != null) {
					result = DTFWhileTargetNotInRange(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 26: 
				if (init && DIFWhileTargetInRange != null) {
					if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (DTFWhileTargetInRange != null) {
					result = DTFWhileTargetInRange(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 22: 
				if (init && DIFWhileHealth != null) {
					if (DIFWhileHealth(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (DTFWhileHealth != null) result = DTFWhileHealth(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (DTFWhileHealth != null) {
					result = DTFWhileHealth(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 25: 
				if (init && DIFWhileNotHealth != null) {
					if (DIFWhileNotHealth(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (DTFWhileNotHealth != null) {
					result = DTFWhileNotHealth(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 20: 
				// Reached from Tick1 with init1, which is true on the first tick after each
				// Reset1, so the init delegate runs once per restart of that branch.
				if (init && DIFWhileAlive != null) {
					if (DIFWhileAlive(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (DTFWhileAlive != null) result = DTFWhileAlive(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (DTFWhileAlive != null) {
					result = DTFWhileAlive(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			case 24: 
				// Reached from Tick3 with init3, following the same once-per-restart init pattern
				// as id 20.
				if (init && DIFWhileNotCreative != null) {
					if (DIFWhileNotCreative(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
					else if (DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender);
					else result = sender.ActiveAgent.Tick(sender);
				} else if (DTFWhileNotCreative != null) {
					result = DTFWhileNotCreative(sender);
				} else result = sender.ActiveAgent.Tick(sender);
				break;
			// An id with no case is logged and fails; nothing is forwarded to the agent.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared so the Active properties read as idle between dispatches; -1 is the idle id.
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Resets the node for one id: its reset delegate runs if set, and otherwise, including for an
	/// id with no case, the sender's active agent's Reset is called. Unlike TickAgent, an unknown
	/// id is neither logged nor treated as an error.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			// Each case returns early when its reset delegate is set, so the agent fallback below
			// runs only for an empty slot or an unlisted id.
			case 13: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case 11: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case 15: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case 16: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
			case 5: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
			case 8: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
			case 4: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
			case 1: if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
			case 12: if (ARFStartAnimationOnce != null) { ARFStartAnimationOnce(sender); activeID = -1; return; } break;
			case 14: if (ARFTeleportToTarget != null) { ARFTeleportToTarget(sender); activeID = -1; return; } break;
			case 9: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
			case 2: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case 6: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case 18: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case 29: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
			case 26: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
			case 22: if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
			case 25: if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
			case 20: if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
			case 24: if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
		}
		// Every reset request therefore reaches either a delegate or the agent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0.0f;
	}
//--- Wiring API -------------------------------------------
	public override bool SetInitForward(int id, TickForward init) {
		// Stores the init delegate for one of the twenty known ids and returns true; any other id
		// returns false and changes nothing. Passing null empties the slot, after which TickAgent
		// skips the init step for that id.
		switch (id) {
			case 13: AIFStop = init; break;
			case 11: AIFStartAnimation = init; break;
			case 15: AIFWait = init; break;
			case 16: AIFWalkRandomDir = init; break;
			case 5: AIFDieEffect = init; break;
			case 8: AIFNotifyDeath = init; break;
			case 4: AIFDestroy = init; break;
			case 1: AIFAdjustExperience = init; break;
			case 12: AIFStartAnimationOnce = init; break;
			case 14: AIFTeleportToTarget = init; break;
			case 9: AIFSeekTarget = init; break;
			case 2: AIFAttack = init; break;
			case 6: AIFEvadeTarget = init; break;
			case 18: DIFDuration = init; break;
			case 29: DIFWhileTargetNotInRange = init; break;
			case 26: DIFWhileTargetInRange = init; break;
			case 22: DIFWhileHealth = init; break;
			case 25: DIFWhileNotHealth = init; break;
			case 20: DIFWhileAlive = init; break;
			case 24: DIFWhileNotCreative = init; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward, for the delegate TickAgent uses as the node's main tick; an
	/// empty slot makes TickAgent fall back to the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 13: ATFStop = tick; break;
			case 11: ATFStartAnimation = tick; break;
			case 15: ATFWait = tick; break;
			case 16: ATFWalkRandomDir = tick; break;
			case 5: ATFDieEffect = tick; break;
			case 8: ATFNotifyDeath = tick; break;
			case 4: ATFDestroy = tick; break;
			case 1: ATFAdjustExperience = tick; break;
			case 12: ATFStartAnimationOnce = tick; break;
			case 14: ATFTeleportToTarget = tick; break;
			case 9: ATFSeekTarget = tick; break;
			case 2: ATFAttack = tick; break;
			case 6: ATFEvadeTarget = tick; break;
			case 18: DTFDuration = tick; break;
			case 29: DTFWhileTargetNotInRange = tick; break;
			case 26: DTFWhileTargetInRange = tick; break;
			case 22: DTFWhileHealth = tick; break;
			case 25: DTFWhileNotHealth = tick; break;
			case 20: DTFWhileAlive = tick; break;
			case 24: DTFWhileNotCreative = tick; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table again, for ResetAgent's delegate; with an empty slot ResetAgent calls the
	/// agent's Reset instead.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 13: ARFStop = reset; break;
			case 11: ARFStartAnimation = reset; break;
			case 15: ARFWait = reset; break;
			case 16: ARFWalkRandomDir = reset; break;
			case 5: ARFDieEffect = reset; break;
			case 8: ARFNotifyDeath = reset; break;
			case 4: ARFDestroy = reset; break;
			case 1: ARFAdjustExperience = reset; break;
			case 12: ARFStartAnimationOnce = reset; break;
			case 14: ARFTeleportToTarget = reset; break;
			case 9: ARFSeekTarget = reset; break;
			case 2: ARFAttack = reset; break;
			case 6: ARFEvadeTarget = reset; break;
			case 18: DRFDuration = reset; break;
			case 29: DRFWhileTargetNotInRange = reset; break;
			case 26: DRFWhileTargetInRange = reset; break;
			case 22: DRFWhileHealth = reset; break;
			case 25: DRFWhileNotHealth = reset; break;
			case 20: DRFWhileAlive = reset; break;
			case 24: DRFWhileNotCreative = reset; break;
			default: return false;
		}
		return true;
	}
		/// <summary>
		/// Hands each of the twenty ids with its name to the base class's ReflectForwards, pairing
		/// for example 20 with WhileAliveDecorator and 24 with WhileNotCreativeDecorator. A null
		/// target does nothing.
		/// </summary>
		public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 11, "StartAnimationAction");
			base.ReflectForwards(target, 15, "WaitAction");
			base.ReflectForwards(target, 16, "WalkRandomDirAction");
			base.ReflectForwards(target, 5, "DieEffectAction");
			base.ReflectForwards(target, 8, "NotifyDeathAction");
			base.ReflectForwards(target, 4, "DestroyAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 12, "StartAnimationOnceAction");
			base.ReflectForwards(target, 14, "TeleportToTargetAction");
			base.ReflectForwards(target, 9, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 6, "EvadeTargetAction");
			base.ReflectForwards(target, 18, "DurationDecorator");
			base.ReflectForwards(target, 29, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 26, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 22, "WhileHealthDecorator");
			base.ReflectForwards(target, 25, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 20, "WhileAliveDecorator");
			base.ReflectForwards(target, 24, "WhileNotCreativeDecorator");
		}
	}

	/// <summary>
	/// Passes every one of the sixty forward slots, three per id, to Resources.ClearDelegate
	/// together with target, covering init, tick and reset delegates alike.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimationOnce, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimationOnce, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimationOnce, target);
		Resources.ClearDelegate<TickForward>(ref AIFTeleportToTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFTeleportToTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
	}
	
//--- Constructors -------------------------------------------
	internal BTBehaviourLibraryFantasyT12(IAgent agent, bool reflectAgent) {
		// Builds fresh nested trees, replacing those from the field initialisers, then initialises
		// the core and the base with the agent; with reflectAgent true the agent is also handed to
		// ReflectForwards.
		ref4 = new BTBehaviourLibraryFantasyT19();
		ref5 = new BTBehaviourLibraryFantasyT16();
		ref6 = new BTBehaviourLibraryFantasyT13();
		Core.Init();
		base.Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryFantasyT12(IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Runs only Core.Init: base.Init is not called, no forwards are wired, and the nested trees
	/// are the ones made by the field initialisers.
	/// </summary>
	internal BTBehaviourLibraryFantasyT12() {
		Core.Init();
	}

	/// <summary>
	/// -1 means no TickAgent or ResetAgent dispatch is in progress.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = String.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	/// <summary>
	/// Position in the root sequence: 0 runs Tick1, 1 runs Tick5, and any other value resets and
	/// reports Success.
	/// </summary>
	private int idx0;
	/// <summary>
	/// True until decorator 20 first reports Running, so the decorator gets an init call on the
	/// first tick after each Reset1.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so a reset skips branches not
	/// entered since the last reset.
	/// </summary>
	private bool rst0, rst1;
	/// <summary>
	/// Root sequence. A child's Success only advances idx0 and returns Running, so the next child
	/// starts on the next tick: if both children succeed at once, tick one moves idx0 from 0 to 1
	/// and returns Running, tick two moves it to 2, which triggers Reset0 and Success. A Failure
	/// resets the whole sequence and fails; Running is passed up unchanged.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true; SetActiveComponent(0);
		BehaveResult result0;
		switch (idx0) {
			case 0: result0 = Tick1(sender); break;
			case 1: result0 = Tick5(sender); break;
			// Reached only if idx0 holds a value outside 0 and 1; the sequence is treated as
			// finished.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (result0) {
			case BehaveResult.Success: 
				idx0++;
				if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Guarded by rst0 so a tree never entered is not reset; sets idx0 back to 0 and resets both
	/// children, each of which also checks its own flag.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender); Reset5(sender); rst0 = false;
	}
	
	/// <summary>
	/// Decorator node 1: decorator 20 is ticked through the sender first, and its result decides
	/// what happens to the inner sequence (node 2).
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		BehaveResult result1;
		rst1 = true; SetActiveComponent(1);
		// Dispatch goes through sender rather than this tree, so when this tree is nested in
		// another, the sender's TickAgent and its forwards produce the result.
		result1 = sender.TickAgent(20, init1, sender, String.Empty, 0.0f);
		sender.LastTickedDecorator = 20;
		switch (result1) {
			case BehaveResult.Success:
				switch (Tick2(sender)) {
					case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
					// Child still running: init1 turns false so the decorator's next tick is not
					// an init tick.
					default: init1 = false; return BehaveResult.Running;
				}
			// A decorator Failure skips the child, resets this branch and counts as Success for
			// the root sequence, which then moves on to Tick5.
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
			// While the decorator reports Running, the child keeps being ticked; when the child
			// finishes either way it is reset to start over and the node stays Running, so the
			// inner sequence repeats for as long as decorator 20 runs.
			default:
				switch (Tick2(sender)) {
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset2(sender); break;
				}
				init1 = false; return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init1 so the next tick re-inits the decorator, tells the sender to reset decorator
	/// 20, then resets the inner sequence.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) return;
		init1 = true; 
		sender.ResetAgent(20, sender, String.Empty, 0.0f); Reset2(sender); rst1 = false;
	}
	
	/// <summary>
	/// Position in the inner sequence: 0 runs Tick3, 1 runs Tick4.
	/// </summary>
	private int idx2;
	private bool init3 = true;
	private bool rst2, rst3;
	/// <summary>
	/// Inner sequence built like Tick0: each success advances idx2 and returns Running, the second
	/// success ends with Reset2 and Success, and any failure resets and fails.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true; SetActiveComponent(2);
		BehaveResult result2;
		switch (idx2) {
			case 0: result2 = Tick3(sender); break;
			case 1: result2 = Tick4(sender); break;
			default: Reset2(sender); return BehaveResult.Success;
		}
		switch (result2) {
			case BehaveResult.Success: 
				idx2++;
				if (idx2 >= 2) { Reset2(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Guarded by rst2 like Reset0; restores idx2 and resets both children.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender); Reset4(sender); rst2 = false;
	}
	
	/// <summary>
	/// Decorator node 3 follows the rules of Tick1 with decorator 24 around the nested T13 tree
	/// (Tick6). A failure of decorator 24 resets this branch and returns Success, letting the inner
	/// sequence move on to Tick4.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		BehaveResult result3;
		rst3 = true; SetActiveComponent(3);
		result3 = sender.TickAgent(24, init3, sender, String.Empty, 0.0f);
		sender.LastTickedDecorator = 24;
		switch (result3) {
			case BehaveResult.Success:
				switch (Tick6(sender)) {
					case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
					default: init3 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
			// While decorator 24 runs, a finished Tick6 is reset so the nested tree restarts on
			// the next tick.
			default:
				switch (Tick6(sender)) {
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset6(sender); break;
				}
				init3 = false; return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init3, resets decorator 24 through the sender and then the nested T13 tree.
	/// </summary>
	private void Reset3(Tree sender) {
		if (!rst3) return;
		init3 = true; 
		sender.ResetAgent(24, sender, String.Empty, 0.0f); Reset6(sender); rst3 = false;
	}
	
	/// <summary>
	/// Nested tree for node 4, the second step of the inner sequence; the agent constructor
	/// replaces this instance.
	/// </summary>
	private BTBehaviourLibraryFantasyT19 ref4 = new BTBehaviourLibraryFantasyT19();
	private bool rst4;
	/// <summary>
	/// Runs the nested tree with the sender's agent and data, so during a top-level Tick it sees
	/// the same agent as this tree. A finished result resets it so the next visit starts from its
	/// root.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		BehaveResult result4;
		rst4 = true; SetActiveComponent(4);
		result4 = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result4) {
			case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the nested tree only if Tick4 ran since the last reset.
	/// </summary>
	private void Reset4(Tree sender) {
		if (!rst4) return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	
	/// <summary>
	/// Nested tree for node 5, the second step of the root sequence.
	/// </summary>
	private BTBehaviourLibraryFantasyT16 ref5 = new BTBehaviourLibraryFantasyT16();
	private bool rst5;
	/// <summary>
	/// Same pattern as Tick4 for the nested T16 tree; its Running is passed up, keeping idx0 at 1
	/// so the next root tick resumes here.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		BehaveResult result5;
		rst5 = true; SetActiveComponent(5);
		result5 = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result5) {
			case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	private void Reset5(Tree sender) {
		if (!rst5) return;
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}
	
	/// <summary>
	/// Nested tree for node 6, the child of decorator 24.
	/// </summary>
	private BTBehaviourLibraryFantasyT13 ref6 = new BTBehaviourLibraryFantasyT13();
	private bool rst6;
	/// <summary>
	/// Same pattern as Tick4; Tick3 calls this only when decorator 24 reported something other than
	/// Failure.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		BehaveResult result6;
		rst6 = true; SetActiveComponent(6);
		result6 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result6) {
			case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Called from Reset3, and from Tick3 when the nested tree finishes while decorator 24 is still
	/// running.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	

	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Set by SetActiveComponent to ref4, ref5 or ref6 while nodes 4 to 6 are ticked, otherwise
	/// null.
	/// </summary>
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// While true, Reset defers itself through resetRequest.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives mid-tick; Tick replays it and Reset clears it.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag of the latest TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each id has three slots: an init delegate (AIF or DIF) run on init ticks before the main
	/// one, a tick delegate (ATF or DTF) and a reset delegate (ARF or DRF); each stays null until
	/// set.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFStartAnimationOnce;
	private TickForward ATFStartAnimationOnce;
	private ResetForward ARFStartAnimationOnce;
	private TickForward AIFTeleportToTarget;
	private TickForward ATFTeleportToTarget;
	private ResetForward ARFTeleportToTarget;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	/// <summary>
	/// Decorator slots, in the same three-per-id layout as the action slots above.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;

}

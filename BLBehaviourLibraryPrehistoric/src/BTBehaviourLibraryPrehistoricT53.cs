/*
 * Runs one fixed behaviour tree for an agent, shaped as a sequence of [WhileAlive over a sequence
 * of [WhileNotCreative over a sequence of [WhileTargetNotInRange over ref6, WhileTargetInRange
 * over ref8], ref9], ref10]. Each decorator asks the host for its result through sender.TickAgent.
 * TickAgent and ResetAgent route that request to per-ID init, tick and reset delegates stored by
 * the SetInitForward, SetTickForward and SetResetForward setters, and fall back to the sender's
 * active agent when no tick delegate is stored. Progress between calls lives in the idx and init
 * fields, so a Running node resumes where it stopped on the next Tick. The rst flags let Reset
 * cascade only through nodes ticked since their last reset, and a Reset that arrives during Tick
 * is deferred until Tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT53 : Tree {

	/// <summary>
	/// Float argument of the TickAgent or ResetAgent call in progress; it is cleared back to 0 when
	/// TickAgent finishes and when ResetAgent takes its fallback path.
	/// </summary>
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every outer Tick and never cleared, so it keeps the
	/// time of the most recent tick.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Receives the enum value whenever LastTickedAction or LastTickedDecorator is assigned, so it
	/// holds whichever of the two was set last.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// tickActive is true only for the duration of Tick. resetRequest records a Reset that arrived
	/// while tickActive was set. init keeps the init flag of the last TickAgent call.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// Three delegates exist per library ID. The AIF/DIF delegate runs once on a node's first tick,
	/// the ATF/DTF delegate runs on each tick, and the ARF/DRF delegate runs on reset. A prefix of
	/// A marks an action ID and D a decorator ID.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir, ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFAttack, ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFSeekTarget, ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFDieEffect, ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath, ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience, ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFDestroy, ATFDestroy;
	ResetForward ARFDestroy;
	TickForward DIFWhileAlive, DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileNotCreative, DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
	TickForward DIFWhileTargetNotInRange, DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileTargetInRange, DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;

	/// <summary>
	/// Child cursors of the three sequences Tick0, Tick2 and Tick4; each is 0 or 1 while a child is
	/// running and is set back to 0 by the matching Reset.
	/// </summary>
	int idx0, idx2, idx4;
	/// <summary>
	/// rstN is set when node N is ticked and cleared when ResetN runs, so a reset skips nodes that
	/// have not been ticked since their last reset.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10;

	/// <summary>
	/// Builds the tree for one agent; with reflectAgent true the agent itself is also passed to
	/// ReflectForwards as the delegate target.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT53(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		// The constructor body repeats the field initializers below, which already ran before it;
		// the four sub-trees are therefore created twice and the second set is the one kept.
		init1 = init3 = init5 = init7 = true;
		// Each node that delegates to a separate tree owns its own instance. ref6 and ref9 share a
		// type but are distinct objects, so their running state never mixes.
		ref6 = new BTBehaviourLibraryPrehistoricT56();
		ref8 = new BTBehaviourLibraryPrehistoricT54();
		ref9 = new BTBehaviourLibraryPrehistoricT56();
		ref10 = new BTBehaviourLibraryPrehistoricT40();

		// Core.Init runs before base.Init(agent) in both constructors that take an agent, and also
		// in the parameterless one.
		Core.Init();
		base.Init(agent);
		// Reflection runs only after base.Init, so the tree is fully initialised before any
		// forward delegate is looked up on the agent.
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Convenience overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT53(IAgent agent) : this(agent, true) { }

	/// <summary>
	/// Initial values for the active-call state and for the decorator init flags; the agent
	/// constructor sets them again explicitly.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// A decorator's init flag is true until its first Running result and goes back to true on
	/// reset. It is passed to TickAgent so the init delegate runs only on a fresh start.
	/// </summary>
	bool init1 = true, init3 = true, init5 = true, init7 = true;
	BTBehaviourLibraryPrehistoricT56 ref6 = new BTBehaviourLibraryPrehistoricT56();
	BTBehaviourLibraryPrehistoricT54 ref8 = new BTBehaviourLibraryPrehistoricT54();
	BTBehaviourLibraryPrehistoricT56 ref9 = new BTBehaviourLibraryPrehistoricT56();
	BTBehaviourLibraryPrehistoricT40 ref10 = new BTBehaviourLibraryPrehistoricT40();

	/// <summary>
	/// Field initializers still run here, so the sub-trees and flags exist. This constructor does
	/// not call base.Init, and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT53() {
		Core.Init();
	}

	/// <summary>
	/// Reports the action enum type of the library this tree is built against.
	/// </summary>
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType without a range check.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	/// <summary>
	/// Fixed value of 3 reported to the runtime for this tree.
	/// </summary>
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both last-ticked setters also write lastTicked, so the two setters share that one field.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "PREHISTORIC/TRexBehaviour"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// Fixed constant reported by this tree; it is not computed from the fields shown.
	/// </summary>
	public override int DataSize { get { return 552; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records which node is running. For nodes 6, 8, 9 and 10 it also exposes the sub-tree that
	/// node ticks; every other ID clears activeReferenceTree to null.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		// Example: Tick6 calls SetActiveComponent(6), so ActiveReferenceTree returns ref6 until
		// another node is entered.
		switch(id) {
			case 6: activeReferenceTree = ref6; break;
			case 8: activeReferenceTree = ref8; break;
			case 9: activeReferenceTree = ref9; break;
			case 10: activeReferenceTree = ref10; break;
			default: activeReferenceTree = null; break;
		}
	}

	/// Tick function of tree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// tickActive must be set before Tick0 runs so that any Reset called from inside the tree,
		// for example by a forward delegate, is deferred instead of tearing down the nodes being
		// walked.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The agent and data are published through ActiveAgent and ActiveData only for this call;
		// sub-trees read them from sender during the walk.
		lastTickTime = Resources.Time;

		// Tick0 returns Success, Failure or Running for the whole tree. Its nested calls keep
		// their position in the idx, init and rst fields.
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A reset deferred during the tick now runs with the same agent, sender and data, after
		// tickActive has been cleared so that Reset actually proceeds.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
		// Called during Tick, this only records the request and returns; Tick performs it once the
		// walk has finished.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		// Clearing the request first means a second deferred request made during this reset is not
		// left behind.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Last-ticked and context values go back to Unknown only after Reset0 has cascaded through
		// every ticked node.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// A node's host request lands here. It calls the init delegate only when init is true; if
		// that returns Failure the request fails. Otherwise it uses the tick delegate, or the
		// sender's active agent when none is stored. The active-call fields are visible to these
		// delegates only during the call.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		// Kept after the call returns, so TickInit reports the init flag of the most recent
		// request.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// Action and decorator IDs share one switch; the code compiles only because no two of
		// these enum values are equal.
		switch(id) {
			// Short-circuiting means AIFStop runs only when init is true and it is set. If it
			// returns Success or Running, ATFStop is still called in the same request. Example: on
			// a first tick where AIFStop returns Success, ATFStop's result is returned.
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFAdjustExperience != null) result = ATFAdjustExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// Decorator IDs follow the same init, then tick, then fallback order as the actions
			// above.
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// An ID outside both enums is logged and treated as a failed node.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// Parameters are cleared so ActiveID, ActiveStringParameter and ActiveFloatParameter
		// describe only a request in progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		// Resets the node for id. A stored reset delegate takes over completely and returns at
		// once; otherwise the reset falls through to the sender's active agent.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// Unlike TickAgent, an unknown ID is not logged here; it simply reaches the fallback reset
		// below.
		switch(id) {
			// With a reset delegate present, the early return skips the fallback to
			// sender.ActiveAgent.Reset, so exactly one of the two runs.
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
		}

		// Reached when the ID has no reset delegate or is not listed above.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Stores the init delegate for one action or decorator ID, replacing any earlier one;
		// passing null removes it, so TickAgent skips the init step for that ID.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: AIFWait = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: AIFWalkRandomDir = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: AIFAttack = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: AIFSeekTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: AIFDieEffect = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: AIFNotifyDeath = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: AIFAdjustExperience = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: AIFDestroy = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: DIFWhileAlive = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: DIFWhileNotCreative = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: DIFWhileTargetNotInRange = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DIFDuration = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: DIFWhileTargetInRange = init; break;
			// Returns false for an ID outside both enums, and nothing is stored.
			default: return false;
		}
		return true;
	}

	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		// Stores the per-tick delegate for an ID. While it is null, TickAgent sends that ID's
		// ticks to sender.ActiveAgent.Tick.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ATFWait = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ATFWalkRandomDir = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ATFAttack = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: ATFSeekTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: ATFDieEffect = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: ATFNotifyDeath = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: ATFAdjustExperience = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: ATFDestroy = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: DTFWhileAlive = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: DTFWhileNotCreative = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: DTFWhileTargetNotInRange = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DTFDuration = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: DTFWhileTargetInRange = tick; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		// Stores the reset delegate for an ID. While it is null, ResetAgent sends that ID's resets
		// to sender.ActiveAgent.Reset.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ARFWait = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ARFWalkRandomDir = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ARFAttack = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: ARFSeekTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: ARFDieEffect = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: ARFNotifyDeath = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: ARFAdjustExperience = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: ARFDestroy = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: DRFWhileAlive = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: DRFWhileNotCreative = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: DRFWhileTargetNotInRange = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DRFDuration = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: DRFWhileTargetInRange = reset; break;
			default: return false;
		}
		return true;
	}

	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		// A null target is ignored. Otherwise each of the 16 IDs is passed, with its own name
		// string, to the three-argument ReflectForwards overload.
		if (target != null) {
			// Action IDs are paired with their names suffixed by Action, and decorator IDs below
			// with names suffixed by Decorator.
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, "WalkRandomDirAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Attack, "AttackAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, "SeekTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, "DieEffectAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, "NotifyDeathAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, "AdjustExperienceAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, "DestroyAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, "WhileAliveDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
		}
	}

	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		// Each of the 48 forward fields (16 IDs times init, tick and reset) is passed by ref
		// together with target, so Resources.ClearDelegate can replace the field itself.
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
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// Root sequence: it runs the WhileAlive branch and then ref10, one child per tick. Example:
	/// the first tick with Tick1 succeeding moves idx0 to 1 and returns Running; the next tick with
	/// Tick10 succeeding moves idx0 to 2, resets and returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		// idx0 is read before ticking, so a Running child is resumed on the next call instead of
		// restarted.
		switch(idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick10(sender); break;
			// Only reached if idx0 is out of range, since reaching 2 below resets it to 0 straight
			// away.
			default: Reset0(sender); return BehaveResult.Success;
		}

		// A Running child falls out of this switch to the final return, with idx0 left unchanged.
		switch(result) {
			case BehaveResult.Success: {
				idx0++;
				// A success that is not the last child still reports Running, so the next child
				// starts on the next Tick rather than in this one.
				if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// Any child failure fails the whole sequence and rewinds it to the first child.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets run leaf-ward. They clear the cursor and then both children, whose own rst guards
	/// skip any child that never ran.
	/// </summary>
	void Reset0(Tree sender) {
		// If nothing has been ticked since the last reset, there is nothing to undo.
		if (!rst0) { return; }
		idx0 = 0;
		// Both children are reset even though at most one was running; the rst guard makes the
		// idle one a no-op.
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}

	/// <summary>
	/// WhileAlive decorator over the Tick2 sequence. The host result decides whether to run the
	/// child: Success ties the outcome to the child, Failure ends the branch as Success, and
	/// Running keeps ticking the child, restarting it whenever it completes.
	/// </summary>
	BehaveResult Tick1(Tree sender) { // Library Decorator 'WhileAliveDecorator'
		rst1 = true;
		SetActiveComponent(1);
		// Called on sender, not this, so the request goes through the sender's TickAgent; init1 is
		// true only on the first tick since the last reset.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, init1, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive;
		// The last-ticked decorator is recorded before the child runs, so a child that sets it
		// again will overwrite it.
		switch(result) {
			// The decorator passed, so the child's Success or Failure becomes the decorator's own
			// result after a full reset.
			case BehaveResult.Success: switch(Tick2(sender)) {
				case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
				// Child still running: init1 is cleared so later TickAgent calls skip the init
				// delegate.
				default: init1 = false; return BehaveResult.Running;
			}
			// A decorator Failure is turned into Success for the parent. In the root sequence this
			// lets it advance to ref10.
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
			// Decorator still running: the child is ticked anyway. When the child completes, only
			// the child is reset, so it restarts next tick while the decorator stays active.
			default: switch(Tick2(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset2(sender); break;
			}
			// Whatever the child did, the decorator keeps reporting Running while the host returns
			// Running.
			init1 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Re-arms the init flag, resets the decorator through the sender, and then cascades into its
	/// child sequence.
	/// </summary>
	void Reset1(Tree sender) {
		if (!rst1) { return; }
		// init1 goes back to true before ResetAgent, so the next tick after this reset calls the
		// init delegate again.
		init1 = true;
		// This goes through sender.ResetAgent, so a reset delegate stored for WhileAlive, or else
		// the sender's active agent, sees the reset.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, sender, string.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence of the WhileNotCreative branch and ref9, with the same one-child-per-tick stepping
	/// as Tick0, using idx2.
	/// </summary>
	BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result;
		// idx2 selects the child to resume; it is 0 after every reset.
		switch(idx2) {
			case 0: result = Tick3(sender); break;
			case 1: result = Tick9(sender); break;
			default: Reset2(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx2++;
				if (idx2 >= 2) { Reset2(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds idx2 and resets both children, whose rst guards skip any child that never ran.
	/// </summary>
	void Reset2(Tree sender) {
		if (!rst2) { return; }
		idx2 = 0;
		Reset3(sender);
		Reset9(sender);
		rst2 = false;
	}

	/// <summary>
	/// WhileNotCreative decorator over the Tick4 sequence, handled the same way as Tick1: host
	/// Failure is reported to Tick2 as Success, which moves that sequence on to ref9.
	/// </summary>
	BehaveResult Tick3(Tree sender) { // Library Decorator 'WhileNotCreativeDecorator'
		rst3 = true;
		SetActiveComponent(3);
		// As with the other decorators, init3 is true only on the first tick since Reset3.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative;
		switch(result) {
			case BehaveResult.Success: switch(Tick4(sender)) {
				case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
				default: init3 = false; return BehaveResult.Running;
			}
			// Reported upward as Success so the enclosing sequence continues instead of failing.
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
			default: switch(Tick4(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset4(sender); break;
			}
			init3 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Re-arms init3, resets the decorator through the sender, and then resets the Tick4 sequence.
	/// </summary>
	void Reset3(Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence of the two range decorators, Tick5 and then Tick7, stepped one child per tick
	/// through idx4.
	/// </summary>
	BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result;
		// Example: after Tick5 succeeds, idx4 is 1, so the next tick goes straight to Tick7
		// without evaluating Tick5 again.
		switch(idx4) {
			case 0: result = Tick5(sender); break;
			case 1: result = Tick7(sender); break;
			default: Reset4(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx4++;
				if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds idx4 and resets both range decorators, each guarded by its own rst flag.
	/// </summary>
	void Reset4(Tree sender) {
		if (!rst4) { return; }
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// WhileTargetNotInRange decorator over ref6. Host Failure ends this step as Success, so the
	/// Tick4 sequence advances to Tick7.
	/// </summary>
	BehaveResult Tick5(Tree sender) { // Library Decorator 'WhileTargetNotInRangeDecorator'
		rst5 = true;
		SetActiveComponent(5);
		// The same 9f is passed here and in Reset5, so tick and reset delegates receive identical
		// float parameters.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, init5, sender, string.Empty, 9f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange;
		switch(result) {
			case BehaveResult.Success: switch(Tick6(sender)) {
				case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
				default: init5 = false; return BehaveResult.Running;
			}
			// Reported as Success to the Tick4 sequence, which then moves on to the in-range
			// decorator.
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
			default: switch(Tick6(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset6(sender); break;
			}
			init5 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Re-arms init5, resets the decorator with the same parameters used when ticking, and then
	/// resets ref6.
	/// </summary>
	void Reset5(Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		// Parameters match the TickAgent call in Tick5.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 9f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Ticks the separate tree ref6 with the agent and data the sender exposes during its current
	/// Tick, and resets it as soon as it finishes.
	/// </summary>
	BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		// sender, not this, is passed on, so ref6 sees the same outer sender, agent and data as
		// this tree.
		BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
			case BehaveResult.Success: { Reset6(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref6 only if it was ticked since its last reset.
	/// </summary>
	void Reset6(Tree sender) {
		if (!rst6) { return; }
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// WhileTargetInRange decorator over ref8, handled the same way as Tick5; host Failure ends
	/// this step as Success and completes the Tick4 sequence.
	/// </summary>
	BehaveResult Tick7(Tree sender) { // Library Decorator 'WhileTargetInRangeDecorator'
		rst7 = true;
		SetActiveComponent(7);
		// Uses the same 9f as the not-in-range decorator in Tick5.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, init7, sender, string.Empty, 9f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange;
		switch(result) {
			case BehaveResult.Success: switch(Tick8(sender)) {
				case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
				default: init7 = false; return BehaveResult.Running;
			}
			// Reported as Success, which finishes the Tick4 sequence because this is its last
			// child.
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
			default: switch(Tick8(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset8(sender); break;
			}
			init7 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Re-arms init7, resets the decorator with its tick parameters, and then resets ref8.
	/// </summary>
	void Reset7(Tree sender) {
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, sender, string.Empty, 9f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks ref8 with the sender's active agent and data, and resets it once it returns Success or
	/// Failure.
	/// </summary>
	BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
			case BehaveResult.Success: { Reset8(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset8(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref8 only if it ran since its last reset.
	/// </summary>
	void Reset8(Tree sender) {
		if (!rst8) { return; }
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

	/// <summary>
	/// Second child of the Tick2 sequence; it runs ref9 once the WhileNotCreative branch has
	/// succeeded.
	/// </summary>
	BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
			case BehaveResult.Success: { Reset9(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset9(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref9 only if it ran since its last reset.
	/// </summary>
	void Reset9(Tree sender) {
		if (!rst9) { return; }
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}

	/// <summary>
	/// Second child of the root sequence; it runs ref10 once the WhileAlive branch has succeeded.
	/// </summary>
	BehaveResult Tick10(Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
			case BehaveResult.Success: { Reset10(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref10 only if it ran since its last reset.
	/// </summary>
	void Reset10(Tree sender) {
		if (!rst10) { return; }
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
}

/*
 * Runs a fixed behaviour tree named "FLYING/DragonChaseFly" and routes its leaf actions and
 * decorators either to registered forward delegates or to the agent. Tick records the agent and
 * data, walks the node methods from Tick0 downward, and then clears that state again. The numbered
 * node methods keep their progress in idx, init and rst fields between calls, so a node that
 * returned Running resumes on the next tick. Each leaf calls back into sender.TickAgent or
 * sender.ResetAgent with a numeric ID, which dispatches to that ID's delegate triple and otherwise
 * falls back to sender.ActiveAgent.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPrehistoricT9 : Tree {
	/// <summary>
	/// Per-call context read through the Active* properties; Tick sets and clears the agent and
	/// data around one evaluation, and TickAgent does the same for the ID and parameters.
	/// </summary>
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	/// <summary>
	/// Set when Reset arrives while tickActive is true; Tick checks it after its own state is
	/// cleared and then performs the deferred reset.
	/// </summary>
	bool resetRequest;
	bool init;
	/// <summary>
	/// Stays -1 until the first node method runs; after that it holds the number, 0 to 6, of the
	/// node most recently entered.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	/// <summary>
	/// Written through the ActiveContext property and returned to Unknown by every completed Reset.
	/// </summary>
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Three optional delegates per dispatched ID, filled by SetInitForward, SetTickForward and
	/// SetResetForward in that order of the triple; a null entry makes TickAgent or ResetAgent fall
	/// back to the agent.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEnableBreath;
	TickForward ATFEnableBreath;
	ResetForward ARFEnableBreath;
	TickForward AIFFlyRandomDir;
	TickForward ATFFlyRandomDir;
	ResetForward ARFFlyRandomDir;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFFlyRandomDirHorisontal;
	TickForward ATFFlyRandomDirHorisontal;
	ResetForward ARFFlyRandomDirHorisontal;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFStopFlying;
	TickForward ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFIfGrounded;
	TickForward DTFIfGrounded;
	ResetForward DRFIfGrounded;
	/// <summary>
	/// Core.Init runs before base.Init; when reflectAgent is true the agent goes to
	/// ReflectForwards, which does nothing for a null agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT9(IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		if (resetRequest) {
		}
		base.Init(agent); 
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument form with reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT9(IAgent agent) : this(agent, true) {
	}
	/// <summary>
	/// Only initialises the runtime; neither base.Init nor ReflectForwards runs, so any forwards
	/// come only from later Set*Forward or ReflectForwards calls.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT9() {
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3;} }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both this setter and LastTickedDecorator also write lastTicked, so LastTicked holds
	/// whichever kind was set most recently as a plain int.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/DragonChaseFly";} }
	public override string ToString() { return Name; } 
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get {return 278; } }
	public override bool DebugAvailable { get { return false;  } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; assigned values are discarded.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	/// <summary>
	/// Every node method calls this on entry with its own number; only node 4, the embedded
	/// reference tree, is exposed through ActiveReferenceTree, and every other number clears it.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		case 4 : {
			activeReferenceTree = ref4;
			break;
		}
		default : {
			activeReferenceTree = null;
			break;
		}
		}
	}

	/// <summary>
	/// Wraps one evaluation of the root sequence: tickActive is true for the whole walk so that any
	/// Reset call made during it is deferred instead of tearing down nodes mid-tick.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The time is taken before any node runs, so it marks the start of this tick.
		lastTickTime = Resources.Time;
		var ret = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// State is cleared first so that Reset sees tickActive false and runs immediately instead
		// of deferring again; the result computed before the reset is still returned.
		if (resetRequest) { Reset(agent, sender, data); }
		return ret;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		// A reset during a tick only raises the flag; Tick will call back here once evaluation
		// ends.
		if (tickActive) { resetRequest = true; return; } resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Cleared after Reset0 because the node resets call ResetAgent, and those must still run
		// with the previous context.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one leaf call by ID and returns its result, defaulting to Running. The ID and
	/// both parameters are visible through the Active* properties only while the handler runs;
	/// afterwards they return to -1, empty and 0.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult ret = BehaveResult.Running;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 18: {
			// When init is true and the init forward returns Success or Running, the condition is
			// false, so control falls through and the tick forward runs in the same call; only an
			// init Failure stops it.
			if (init &&  AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFStop != null) {
				ret = ATFStop(sender);
			}
			else {
				// With no tick forward registered, the agent that the sender exposes handles the
				// tick itself.
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 17: {
			if (init &&  AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null) {
				ret = ATFStartAnimation(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 20: {
			if (init &&  AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFWait != null) {
				ret = ATFWait(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 2: {
			if (init &&  AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFAttack != null) {
				ret = ATFAttack(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 6: {
			if (init &&  AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFEnableBreath != null) {
				ret = ATFEnableBreath(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 9: {
			if (init &&  AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFFlyRandomDir != null) {
				ret = ATFFlyRandomDir(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 7: {
			if (init &&  AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFEvadeTarget != null) {
				ret = ATFEvadeTarget(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 10: {
			if (init &&  AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFFlyRandomDirHorisontal != null) {
				ret = ATFFlyRandomDirHorisontal(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 15: {
			if (init &&  AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFSeekTarget != null) {
				ret = ATFSeekTarget(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 19: {
			if (init &&  AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFStopFlying != null) {
				ret = ATFStopFlying(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 23: {
			if (init &&  DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (DTFDuration != null) {
				ret = DTFDuration(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 27: {
			if (init &&  DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (DTFIfRandom != null) {
				ret = DTFIfRandom(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 25: {
			if (init &&  DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (DTFIfGrounded != null) {
				ret = DTFIfGrounded(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		// An ID outside the thirteen handled cases logs an error and fails the node instead of
		// throwing.
		default : {
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			ret = BehaveResult.Failure;
			break;
		}
		}
		// Cleared on every path, including the error path, so no stale ID survives past the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return ret;
	}

	/// <summary>
	/// Mirrors TickAgent for resets: a registered reset forward handles the ID alone, and otherwise
	/// the sender's agent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 18: {
			// Returning here skips the agent's Reset entirely; the forward replaces it rather than
			// adding to it.
			if (ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 17: {
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 20: {
			if (ARFWait != null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 2: {
			if (ARFAttack != null) {
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 6: {
			if (ARFEnableBreath != null) {
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 9: {
			if (ARFFlyRandomDir != null) {
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 7: {
			if (ARFEvadeTarget != null) {
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 10: {
			if (ARFFlyRandomDirHorisontal != null) {
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 15: {
			if (ARFSeekTarget != null) {
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 19: {
			if (ARFStopFlying != null) {
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 23: {
			if (DRFDuration != null) {
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 27: {
			if (DRFIfRandom != null) {
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 25: {
			if (DRFIfGrounded != null) {
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		}
		}
		// Reached both when no reset forward is set and for IDs no case handles, so an unknown ID
		// resets the agent without logging, unlike TickAgent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return;
	}

	/// <summary>
	/// Returns true and stores the delegate for the thirteen IDs TickAgent dispatches, and returns
	/// false with nothing stored for any other ID; storing null removes the forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
		case 18: {
			AIFStop = init; return true;
		}
		case 17: {
			AIFStartAnimation = init; return true;
		}
		case 20: {
			AIFWait = init; return true;
		}
		case 2: {
			AIFAttack = init; return true;
		}
		case 6: {
			AIFEnableBreath = init; return true;
		}
		case 9: {
			AIFFlyRandomDir = init; return true;
		}
		case 7: {
			AIFEvadeTarget = init; return true;
		}
		case 10: {
			AIFFlyRandomDirHorisontal = init; return true;
		}
		case 15: {
			AIFSeekTarget = init; return true;
		}
		case 19: {
			AIFStopFlying = init; return true;
		}
		case 23: {
			DIFDuration = init; return true;
		}
		case 27: {
			DIFIfRandom = init; return true;
		}
		case 25: {
			DIFIfGrounded = init; return true;
		}
		}
		return false;
	}
	/// <summary>
	/// Same ID set as SetInitForward; the stored delegate replaces the agent's Tick for that ID.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
		case 18: {
			ATFStop = tick; return true;
		}
		case 17: {
			ATFStartAnimation = tick; return true;
		}
		case 20: {
			ATFWait = tick; return true;
		}
		case 2: {
			ATFAttack = tick; return true;
		}
		case 6: {
			ATFEnableBreath = tick; return true;
		}
		case 9: {
			ATFFlyRandomDir = tick; return true;
		}
		case 7: {
			ATFEvadeTarget = tick; return true;
		}
		case 10: {
			ATFFlyRandomDirHorisontal = tick; return true;
		}
		case 15: {
			ATFSeekTarget = tick; return true;
		}
		case 19: {
			ATFStopFlying = tick; return true;
		}
		case 23: {
			DTFDuration = tick; return true;
		}
		case 27: {
			DTFIfRandom = tick; return true;
		}
		case 25: {
			DTFIfGrounded = tick; return true;
		}
		}
		return false;
	}
	/// <summary>
	/// Same ID set again; the stored delegate replaces the agent's Reset for that ID in ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
		case 18: {
			ARFStop = reset; return true;
		}
		case 17: {
			ARFStartAnimation = reset; return true;
		}
		case 20: {
			ARFWait = reset; return true;
		}
		case 2: {
			ARFAttack = reset; return true;
		}
		case 6: {
			ARFEnableBreath = reset; return true;
		}
		case 9: {
			ARFFlyRandomDir = reset; return true;
		}
		case 7: {
			ARFEvadeTarget = reset; return true;
		}
		case 10: {
			ARFFlyRandomDirHorisontal = reset; return true;
		}
		case 15: {
			ARFSeekTarget = reset; return true;
		}
		case 19: {
			ARFStopFlying = reset; return true;
		}
		case 23: {
			DRFDuration = reset; return true;
		}
		case 27: {
			DRFIfRandom = reset; return true;
		}
		case 25: {
			DRFIfGrounded = reset; return true;
		}
		}
		return false;
	}

	/// <summary>
	/// Passes each dispatched ID with its name to the base overload; the thirteen IDs here are
	/// exactly the cases in TickAgent, ResetAgent and the Set*Forward methods.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards(target, 18, "StopAction");
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 20, "WaitAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 6, "EnableBreathAction");
			ReflectForwards(target, 9, "FlyRandomDirAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
			ReflectForwards(target, 10, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 15, "SeekTargetAction");
			ReflectForwards(target, 19, "StopFlyingAction");
			ReflectForwards(target, 23, "DurationDecorator");
			ReflectForwards(target, 27, "IfRandomDecorator");
			ReflectForwards(target, 25, "IfGroundedDecorator");
		}
	}

	/// <summary>
	/// Hands every one of the 39 forward fields by reference to Resources.ClearDelegate together
	/// with the target.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
	}
	/// <summary>
	/// idx0 is the child the root sequence resumes at; rst0 records that the sequence was ticked
	/// since its last reset.
	/// </summary>
	int idx0;
	bool rst0;
	/// <summary>
	/// Root sequence of three children: the inner sequence, the reference tree, and the decorator
	/// node. Trace with all children succeeding at once: tick 1 finishes the animation leaf, tick 2
	/// the seek leaf (idx0 becomes 1), tick 3 the reference tree (idx0 becomes 2), and tick 4 the
	/// decorator, which makes idx0 3, resets everything and returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult rs0 = BehaveResult.Success;
		switch (idx0) {
			case 0: rs0 = Tick1(sender); break;
			case 1: rs0 = Tick4(sender); break;
			case 2: rs0 = Tick5(sender); break;
			// An index past the last child resets the sequence and counts as Success.
			default: { Reset0(sender); return BehaveResult.Success; }
		}
		switch (rs0) {
			case BehaveResult.Success: {
				// A child's success advances the index but still reports Running, so the next
				// child starts on the following tick.
				idx0++;
				if (idx0 >= 3) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				else if (idx0 -  1 ==  2) {
					return Tick0(sender);
				}
				return BehaveResult.Running;
			}
			// Any child failure resets the whole sequence so the next tick starts again at the
			// first child.
			case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// The rst0 guard makes this a no-op unless Tick0 ran since the last reset; children are then
	/// reset in order, and each has its own guard.
	/// </summary>
	void Reset0(Tree sender) {
		if (!rst0) { return; } idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}
	int idx1;
	bool rst1;
	/// <summary>
	/// Inner sequence: the leaf for ID 17 and then the leaf for ID 15, again advancing by at most
	/// one child per tick.
	/// </summary>
	BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult rs1 = BehaveResult.Success;
		switch (idx1) {
			case 0: rs1 = Tick2(sender); break;
			case 1: rs1 = Tick3(sender); break;
			default: { Reset1(sender); return BehaveResult.Success; }
		}
		switch (rs1) {
			case BehaveResult.Success: {
				idx1++;
				if (idx1 >= 2) {
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	void Reset1(Tree sender) {
		if (!rst1) { return; } idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// True means the next TickAgent call for this leaf is a fresh start, which selects its init
	/// forward.
	/// </summary>
	bool init2 = true;
	bool rst2;
	BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// Calls back through the sender, not this tree, so forwards registered on the sender
		// decide the outcome; "Fly" reaches the handler as ActiveStringParameter.
		var ret = sender.TickAgent(17, init2, sender, "Fly", 0);
		sender.LastTickedAction =  17;
		// Only Running keeps init2 false; after Success or Failure the next call starts fresh
		// again, e.g. Running, Running, Success gives init values true, false, false for those
		// three calls.
		init2 = ret != BehaveResult.Running ? true : false;
		if (ret == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if (ret == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Restores the fresh-start flag and resets the leaf through the sender, only if it was ticked
	/// since the last reset.
	/// </summary>
	void Reset2(Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(17, sender, "Fly", 0);
		rst2 = false;
	}
	bool init3 = true;
	bool rst3;
	BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// The 12 is visible to the handler as ActiveFloatParameter during this call only.
		var ret = sender.TickAgent(15, init3, sender, string.Empty, 12);
		sender.LastTickedAction =  15;
		init3 = ret != BehaveResult.Running ? true : false;
		if (ret == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if (ret == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset3(Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(15, sender, string.Empty, 12);
		rst3 = false;
	}
	/// <summary>
	/// A separate tree instance per object of this class, built by the field initializer before any
	/// constructor body runs.
	/// </summary>
	BTBehaviourLibraryPrehistoricT6 ref4 = new BTBehaviourLibraryPrehistoricT6();
	bool rst4;
	BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// The embedded tree runs with the sender's agent and data and keeps its own progress; this
		// node only maps its Success or Failure to a reset of itself.
		var ret = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (ret) {
			case BehaveResult.Success: { Reset4(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the embedded tree with the sender's current agent and data, guarded so an untouched
	/// subtree is not reset.
	/// </summary>
	void Reset4(Tree sender) {
		if (!rst4) { return; }
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	bool init5 = true;
	bool rst5;
	/// <summary>
	/// Decorator node for ID 25 guarding the leaf for ID 19. Decorator Success ticks the leaf and
	/// returns the leaf's outcome. Decorator Failure skips the leaf and counts as Success.
	/// Decorator Running still ticks the leaf and always reports Running.
	/// </summary>
	BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		var ret = sender.TickAgent(25, init5, sender, string.Empty, 0);
		sender.LastTickedDecorator =  25;
		switch (ret) {
			case BehaveResult.Success: {
				switch (Tick6(sender)) {
					case BehaveResult.Success: { Reset5(sender); return BehaveResult.Success; }
					case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Failure; }
					// init5 turns false only while the node stays Running, so the decorator's
					// handler sees init true only on the first call of each run.
					default: { init5 = false; return BehaveResult.Running; }
				}
			}
			// A failing guard is treated as success, so the root sequence can complete without the
			// guarded leaf ever running.
			case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Success; }
			// While the decorator runs, a finished leaf is reset on its own so it restarts next
			// tick, and its result is ignored.
			default: { switch (Tick6(sender)) {
				case BehaveResult.Success: { Reset6(sender); break; }
				case BehaveResult.Failure: { Reset6(sender); break; }
			} init5 = false; return BehaveResult.Running; }
		}
	}

	/// <summary>
	/// Resets the decorator through the sender and then its child, so both start fresh on the next
	/// run.
	/// </summary>
	void Reset5(Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(25, sender, string.Empty, 0);
		Reset6(sender);
		rst5 = false;
	}
	bool init6 = true;
	bool rst6;
	/// <summary>
	/// Leaf for ID 19 with the same fresh-start handling as the other leaves; reached only from
	/// Tick5.
	/// </summary>
	BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		var ret = sender.TickAgent(19, init6, sender, string.Empty, 0);
		sender.LastTickedAction =  19;
		init6 = ret != BehaveResult.Running ? true : false;
		if (ret == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		else if (ret == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded like the other leaf resets; called both from Tick5 on its Running path and from
	/// Reset5.
	/// </summary>
	void Reset6(Tree sender) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent(19, sender, string.Empty, 0);
		rst6 = false;
	}
}

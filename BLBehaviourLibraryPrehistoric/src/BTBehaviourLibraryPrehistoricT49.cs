/*
 * Evaluates a fixed two-step behaviour tree: a sequence that ticks a StartAnimation action with
 * string "Move", then an EvadeTarget action. Tick and Reset are the entry points; Tick0 keeps the
 * current child in idx0, and each leaf keeps init and rst flags between ticks. Leaves call back
 * into the sender's TickAgent and ResetAgent, which route by id to forward delegates or else to
 * the sender's active agent. A Reset requested during a tick waits until that tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT49 : Tree {

	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;

	/// <summary>
	/// tickActive marks a walk in progress; Reset only sets resetRequest while it is true. The init
	/// field holds the current TickAgent init flag and is reported by TickInit.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// Per-id delegates for init, tick and reset. When a delegate is null, the init step is skipped
	/// and ticks and resets go to sender.ActiveAgent.
	/// </summary>
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;

	/// <summary>
	/// idx0 is the sequence's current child. The rstN flags are set when node N ticks and cleared
	/// by ResetN, so a node that has not run is never reset again.
	/// </summary>
	int idx0;
	bool rst0, rst1, rst2;

	/// <summary>
	/// Reassigns the field initializer values, then calls Core.Init and base.Init. The agent is
	/// passed to ReflectForwards only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT49(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = init2 = true;

		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT49(IAgent agent) : this(agent, true) { }

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// initN stays true until leaf N returns Running, and returns to true when that leaf finishes
	/// or is reset.
	/// </summary>
	bool init1 = true, init2 = true;

	/// <summary>
	/// Only calls Core.Init; base.Init is not called and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT49() {
		Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Either setter also copies the id into lastTicked, so LastTicked reports whichever was set
	/// last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "PREHISTORIC/SnakeEvade"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// Tick function of tree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// ActiveAgent and ActiveData are valid only during the walk; LastTickTime comes from
		// Resources.Time.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// Performs a Reset that was requested during the walk, now that tickActive is false.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
		// Defers the reset while a tick is running.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// Exposes the id, init flag and parameters while the delegate or agent runs, then clears
		// all of them except the init flag.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// On an init call, a Failure from the init delegate fails the call; otherwise the tick
		// delegate, or the sender's active agent, gives the result. An unknown id logs an error
		// and returns Failure.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		// A set reset delegate replaces the agent's Reset and returns early, clearing only
		// activeID. Ids with no reset delegate, including unknown ids, reach the agent.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Returns false without changing anything for ids other than the two actions; null clears
		// a delegate.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			default: return false;
		}
		return true;
	}

	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		// Passes both ids, paired with their names, to the base overload; a null target does
		// nothing.
		if (target != null) {
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
		}
	}

	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		// Hands all six forward fields by reference to Resources.ClearDelegate with target.
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	}

	/// <summary>
	/// Sequence of Tick1 and then Tick2. If both succeed at once, the first tick runs Tick1 and
	/// returns Running with idx0 at 1. The second tick runs Tick2, idx0 becomes 2, the node resets
	/// and returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			// idx0 stays within 0..1 because reaching 2 resets it; any other value resets the node
			// and counts as Success.
			default: Reset0(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx0++;
				if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// A failing child resets the sequence, so the next tick restarts from Tick1.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Both children are reset; the one that did not run does nothing because its rst flag is
	/// false.
	/// </summary>
	void Reset0(Tree sender) {
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf that ticks StartAnimation with "Move" and float 0 through the sender, then records it
	/// as the sender's last ticked action.
	/// </summary>
	BehaveResult Tick1(Tree sender) { // Library Action 'StartAnimationAction'
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init1, sender, "Move", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		// init1 stays false while Running, so the init delegate fires only on the first tick of an
		// activation.
		init1 = (result != BehaveResult.Running);

		switch(result) {
			// Finishing resets the leaf: ResetAgent is called and init1 becomes true again.
			case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset1(Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Move", 0f);
		rst1 = false;
	}

	/// <summary>
	/// EvadeTarget leaf with no parameters; its flags work the same way as Tick1's.
	/// </summary>
	BehaveResult Tick2(Tree sender) { // Library Action 'EvadeTargetAction'
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget;
		init2 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset2(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset2(Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, sender, string.Empty, 0f);
		rst2 = false;
	}
}

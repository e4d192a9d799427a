/*
 * Runs a fixed behaviour tree for the Behave runtime: a Stop action, a StartAnimation action with
 * "Run", a Duration decorator (0.2) over EvadeTarget, then an IfRandom decorator (0.5) over a
 * Jump-then-Fly sequence. Tick exposes the agent and data and descends through Tick0 into numbered
 * TickN/ResetN pairs. Each leaf calls back into sender.TickAgent with an action or decorator id.
 * TickAgent dispatches to delegates registered through the Set*Forward methods or ReflectForwards,
 * and falls back to sender.ActiveAgent when none is set. Progress survives between ticks in
 * idx0/idx6, the initN flags and the rstN flags, and a Reset that arrives during a tick is
 * deferred until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT11 : Tree {

	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick and reported through LastTickTime.
	/// </summary>
	float lastTickTime;
	int lastTicked;

	/// <summary>
	/// tickActive is true only while Tick runs, and resetRequest records a Reset that arrives in
	/// that window. init holds the init flag of the TickAgent call in progress.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// Each library entry has three slots: an init forward, called only when init is true, whose
	/// Failure skips the tick; a tick forward; and a reset forward. The A prefix belongs to actions
	/// and the D prefix to decorators.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFJump, ATFJump;
	ResetForward ARFJump;
	TickForward AIFFly, ATFFly;
	ResetForward ARFFly;
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfRandom, DTFIfRandom;
	ResetForward DRFIfRandom;

	/// <summary>
	/// idx0 is the position in the root sequence, where 0..3 maps to Tick1, Tick2, Tick3 and Tick5.
	/// idx6 is the position in the inner sequence, where 0..1 maps to Tick7 and Tick8.
	/// </summary>
	int idx0, idx6;
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, whose early return means a subtree
	/// never ticked, or already reset, does not call ResetAgent again.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8;

	internal BTBehaviourLibraryPrehistoricT11(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = init2 = init3 = init4 = init5 = init7 = init8 = true;

		// Core.Init runs before base.Init binds the agent. When reflectAgent is true, the agent's
		// methods are then bound as forwards by name.
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT11(IAgent agent) : this(agent, true) { }

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// initN is true when node N's next TickAgent call is its first since it last completed or was
	/// reset, so the init forward runs. Node 6 has no flag because it is a sequence, not a library
	/// call.
	/// </summary>
	bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init7 = true, init8 = true;

	/// <summary>
	/// Only initialises Core; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT11() {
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
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reports whichever was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/DragonSpecialAction"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 76; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true, and the setter discards its value.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Each node 0..8 calls this on entry, so after a tick ActiveComponent holds the last node
	/// reached.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// Tick function of tree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// Agent and data are visible to forwards only for the duration of this call; they are
		// cleared before returning.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset called from inside the tick only set resetRequest, so it is carried out here,
		// after tickActive is false. Calling it earlier would just record the request again.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
		// While a tick is running the subtree must not be torn down underneath it, so the request
		// is queued for Tick to replay.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades through every ticked node. The last-ticked values and context are then
		// returned to Unknown.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// For a known id, an init call first runs the init forward if one is set, and a Failure
		// there ends the call with Failure. Otherwise the tick forward runs if set, else
		// sender.ActiveAgent.Tick, so an init forward returning Success or Running does not stop
		// the tick in the same call. For example, Tick3 passes Duration, init3 and 0.2f, and the
		// forward can read 0.2 through ActiveFloatParameter.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Jump: if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFJump != null) result = ATFJump(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Fly: if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFFly != null) result = ATFFly(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFIfRandom != null) result = DTFIfRandom(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// Any id outside this tree's seven entries is logged and fails the node.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// Parameters are cleared so they are visible only during the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		// Uses the reset forward for the id when one is set. Otherwise, including for unknown ids,
		// it falls back to sender.ActiveAgent.Reset.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Jump: if (ARFJump != null) { ARFJump(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Fly: if (ARFFly != null) { ARFFly(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Returns false and changes nothing for ids this tree does not use. Storing null makes
		// TickAgent skip the init step for that id.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Jump: AIFJump = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Fly: AIFFly = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DIFDuration = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: DIFIfRandom = init; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		// A null tick forward makes TickAgent fall back to sender.ActiveAgent.Tick for that id.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Jump: ATFJump = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Fly: ATFFly = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DTFDuration = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: DTFIfRandom = tick; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Jump: ARFJump = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Fly: ARFFly = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DRFDuration = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: DRFIfRandom = reset; break;
			default: return false;
		}
		return true;
	}

	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		// A null target binds nothing. Otherwise each of the seven entries is bound from the
		// target under the paired method name.
		if (target != null) {
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Jump, "JumpAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Fly, "FlyAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom, "IfRandomDecorator");
		}
	}

	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		// Passes each of the 21 delegate slots, three for each of the seven entries, by ref
		// together with the target.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Root sequence that advances one child per Success and returns Running in between, so the
	/// four children take at least four ticks. For example, Tick1 succeeding sets idx0 to 1 and
	/// returns Running, and the next tick starts Tick2. Case 3 calls Tick5 because node 4 is
	/// Tick3's child.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			case 2: result = Tick3(sender); break;
			case 3: result = Tick5(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx0++;
				// Success of the fourth child completes the sequence, and the reset rewinds idx0
				// for the next run.
				if (idx0 >= 4) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// Any child failure resets the whole sequence and fails it.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets every child, and each child's rst guard skips those not ticked since their last
	/// reset.
	/// </summary>
	void Reset0(Tree sender) {
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// init1 is true on the first call, and a Running result clears it so later calls continue the
	/// action without re-running its init forward.
	/// </summary>
	BehaveResult Tick1(Tree sender) { // Library Action 'StopAction'
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init1 = (result != BehaveResult.Running);

		switch(result) {
			// On completion the node is reset through ResetAgent before the result is passed up.
			case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset1(Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender) { // Library Action 'StartAnimationAction'
		rst2 = true;
		SetActiveComponent(2);
		// "Run" is passed as the string parameter, which the forward reads through
		// ActiveStringParameter.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init2, sender, "Run", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Run", 0f);
		rst2 = false;
	}

	/// <summary>
	/// Decorator whose own result decides the child. Success ticks EvadeTarget in the same call and
	/// returns the child's result, or Running. Failure skips the child and reports Success, so the
	/// root sequence moves on.
	/// </summary>
	BehaveResult Tick3(Tree sender) { // Library Decorator 'DurationDecorator'
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init3, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
		switch(result) {
			case BehaveResult.Success: switch(Tick4(sender)) {
				case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
				default: init3 = false; return BehaveResult.Running;
			}
			// For example, if Duration fails at its first tick, EvadeTarget is never ticked and
			// idx0 advances past this node.
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
			// While the decorator runs, the child is ticked too but the node stays Running. A
			// child that finishes is reset, so it restarts with init4 true on the next tick.
			default: switch(Tick4(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset4(sender); break;
			}
			// Clearing init3 makes later Duration calls continuation ticks rather than init calls.
			init3 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// The decorator is reset before its child.
	/// </summary>
	void Reset3(Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender) { // Library Action 'EvadeTargetAction'
		rst4 = true;
		SetActiveComponent(4);
		// Passes 1 as the float parameter.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, init4, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget;
		init4 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset4(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset4(Tree sender) {
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, sender, string.Empty, 1f);
		rst4 = false;
	}

	/// <summary>
	/// Same decorator pattern as Tick3, with IfRandom at 0.5 over the Jump/Fly sequence. Failure
	/// reports Success, so the sequence is skipped and the root still completes.
	/// </summary>
	BehaveResult Tick5(Tree sender) { // Library Decorator 'IfRandomDecorator'
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom, init5, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom;
		switch(result) {
			case BehaveResult.Success: switch(Tick6(sender)) {
				case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
				default: init5 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
			default: switch(Tick6(sender)) {
				case BehaveResult.Success:
				// If the inner sequence finishes while IfRandom is still Running, Reset6 rewinds
				// idx6 to 0 so Jump starts again.
				case BehaveResult.Failure: Reset6(sender); break;
			}
			init5 = false; return BehaveResult.Running;
		}
	}

	void Reset5(Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom, sender, string.Empty, 0.5f);
		// Reset6 cascades to Jump and Fly.
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Inner sequence of Jump then Fly, stepping one child per Success. A successful Jump therefore
	/// returns Running, and Fly starts on the following tick.
	/// </summary>
	BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult result;
		switch(idx6) {
			case 0: result = Tick7(sender); break;
			case 1: result = Tick8(sender); break;
			// An out-of-range idx6 resets the sequence and reports Success.
			default: Reset6(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx6++;
				// After Fly succeeds, idx6 reaches 2, and the sequence resets and succeeds.
				if (idx6 >= 2) { Reset6(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset6(Tree sender) {
		if (!rst6) { return; }
		// idx6 is rewound before the children are reset.
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender) { // Library Action 'JumpAction'
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Jump, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Jump;
		// A Running Jump keeps init7 false, so the init forward is not repeated until it completes
		// or is reset.
		init7 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset7(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset7(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset7(Tree sender) {
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Jump, sender, string.Empty, 0f);
		rst7 = false;
	}

	BehaveResult Tick8(Tree sender) { // Library Action 'FlyAction'
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, init8, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Fly;
		// A Running Fly keeps init8 false until Fly completes or Reset8 sets it again.
		init8 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset8(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset8(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset8(Tree sender) {
		if (!rst8) { return; }
		init8 = true;
		// Uses the same id and parameters as Tick8, so the reset forward sees the values the tick
		// used.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, sender, string.Empty, 0f);
		rst8 = false;
	}
}

/*
 * Evaluates a fixed behaviour tree. A root sequence runs three two-step sequences, and their
 * leaves are library actions plus one duration decorator, each named by an enum id with a string
 * and a float parameter. Tick and Reset are the entry points: they hold the agent and data, then
 * walk the TickN/ResetN chain, whose idx, init and rst fields keep each node's progress between
 * ticks. Each leaf calls back into the sender's TickAgent or ResetAgent, which route by id to
 * forward delegates or else to the sender's active agent. A Reset requested during a tick is
 * deferred until that tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT48 : Tree {

	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;

	/// <summary>
	/// tickActive is true only while Tick is walking the tree; Reset checks it and, if set, only
	/// raises resetRequest. The init field holds the init flag of the current TickAgent call and is
	/// what TickInit reports.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// Per-id delegates: AIF/DIF run on a node's init tick, ATF/DTF replace the agent's tick, and
	/// ARF/DRF replace the agent's reset. A null entry falls through: a null init delegate is
	/// skipped, and a null tick or reset delegate hands the call to sender.ActiveAgent.
	/// </summary>
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekTarget, ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFAttack, ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;

	/// <summary>
	/// Current child index of each sequence node (nodes 0, 1, 4 and 7). A sequence resumes at this
	/// child on its next tick, and the index returns to 0 when that node is reset.
	/// </summary>
	int idx0, idx1, idx4, idx7;
	/// <summary>
	/// rstN is set whenever node N is ticked and cleared by ResetN. As a result, resetting a node
	/// that has not run since its last reset does nothing and makes no ResetAgent call.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10;

	/// <summary>
	/// Reassigns the same values the field initializers below already give, then calls Core.Init
	/// and base.Init with the agent. When reflectAgent is true, the agent is also passed to
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT48(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init2 = init3 = init5 = init6 = init8 = init9 = init10 = true;

		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the constructor above, with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT48(IAgent agent) : this(agent, true) { }

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// initN is the init argument for leaf N. It is true until the leaf returns Running, and false
	/// from then until the leaf finishes or is reset. init9 belongs to the decorator and is managed
	/// separately in Tick9.
	/// </summary>
	bool init2 = true, init3 = true, init5 = true, init6 = true, init8 = true, init9 = true, init10 = true;

	/// <summary>
	/// Only calls Core.Init; base.Init is not called and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT48() {
		Core.Init();
	}

	/// <summary>
	/// Name, Frequency and DataSize are constants. DebugAvailable is false, AssetData is null, and
	/// the Plugged setter ignores its value.
	/// </summary>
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
	/// Both setters also copy the id into lastTicked, so LastTicked reports whichever of the action
	/// or decorator was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "PREHISTORIC/SnakeChase"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 484; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records which node (the N of TickN) is being evaluated. It also clears activeReferenceTree,
	/// which nothing in this class sets to a non-null value.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// Tick function of tree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// Agent and data are visible through ActiveAgent and ActiveData only during the walk.
		// LastTickTime is stamped from Resources.Time before the walk starts.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset called during Tick0, for example from a delegate, only set resetRequest. It runs
		// here, after tickActive is cleared, so the tree is never reset from inside its own walk.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
		// Defers the reset while a tick is running; Tick performs it afterwards.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 walks the whole tree but calls ResetAgent only for nodes whose rst flag is set.
		// After it, the last-ticked values and the context go back to Unknown.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// While the chosen delegate or agent runs, the id, init flag and parameters are readable
		// through ActiveID, TickInit and the Active*Parameter properties. They are cleared
		// afterwards, except the init flag.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// ActionType and DecoratorType values share one switch, so C# requires their ids to be
		// distinct. On an init call, an init delegate returning Failure ends the call with
		// Failure. Any other init result is discarded, and the tick delegate, or else the sender's
		// active agent, supplies the result. An unknown id logs an error and fails.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		// If a reset delegate is set, it runs instead of the agent's Reset and the method returns
		// early. That path clears only activeID, so the string and float parameters keep this
		// call's values. Ids with no reset delegate, including unknown ids, go to the agent's
		// Reset.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Stores the delegate for a known id and returns true; an unknown id changes nothing and
		// returns false. Passing null removes the delegate, and TickAgent then skips the init
		// step.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: AIFSeekTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: AIFAttack = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DIFDuration = init; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		// Uses the same id mapping as SetInitForward, for the delegates that replace the agent's
		// tick.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: ATFSeekTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ATFAttack = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DTFDuration = tick; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		// Uses the same id mapping, for the delegates that replace the agent's reset.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: ARFSeekTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ARFAttack = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DRFDuration = reset; break;
			default: return false;
		}
		return true;
	}

	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		// Passes each of the six ids, paired with its name, to the base ReflectForwards overload.
		// A null target does nothing.
		if (target != null) {
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, "SeekTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Attack, "AttackAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
		}
	}

	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		// Hands all eighteen forward fields by reference to Resources.ClearDelegate, together with
		// target.
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}

	/// <summary>
	/// Root sequence over Tick1, Tick4 and Tick7. A child's Success advances idx0 but returns
	/// Running, so the next child starts on the next tick. If every leaf and the decorator succeed
	/// at once, the tree takes six ticks: two per inner sequence, and the sixth also ticks Tick10
	/// under the decorator. On that tick idx0 reaches 3, the tree resets and Success is returned.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick4(sender); break;
			case 2: result = Tick7(sender); break;
			// idx0 normally stays within 0..2 because reaching 3 resets it. Any other value resets
			// the node and counts as Success.
			default: Reset0(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx0++;
				if (idx0 >= 3) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// Failure of any child resets the whole sequence, so the next tick starts again from
			// Tick1.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets all three children even if only some of them ran; each child's own rst check makes
	/// the untouched ones do nothing.
	/// </summary>
	void Reset0(Tree sender) {
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset7(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of the animation leaf and then the seek leaf. It steps the same way as Tick0, but
	/// with two children.
	/// </summary>
	BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result;
		switch(idx1) {
			case 0: result = Tick2(sender); break;
			case 1: result = Tick3(sender); break;
			default: Reset1(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx1++;
				if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset1(Tree sender) {
		if (!rst1) { return; }
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf that ticks StartAnimation through the sender with string "Move" and float 0, then
	/// records it as the sender's last ticked action.
	/// </summary>
	BehaveResult Tick2(Tree sender) { // Library Action 'StartAnimationAction'
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init2, sender, "Move", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		// Keeps init2 false while the action is Running, so the init delegate runs once per
		// activation rather than on every tick.
		init2 = (result != BehaveResult.Running);

		switch(result) {
			// A finished leaf resets itself, which calls ResetAgent and sets init2 back to true
			// for its next activation.
			case BehaveResult.Success: { Reset2(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset2(Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Move", 0f);
		rst2 = false;
	}

	/// <summary>
	/// Seek leaf with float parameter 3; otherwise it behaves like Tick2.
	/// </summary>
	BehaveResult Tick3(Tree sender) { // Library Action 'SeekTargetAction'
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, init3, sender, string.Empty, 3f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget;
		init3 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset3(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset3(Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, sender, string.Empty, 3f);
		rst3 = false;
	}

	/// <summary>
	/// Sequence of the Stop leaf and then the Attack leaf.
	/// </summary>
	BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result;
		switch(idx4) {
			case 0: result = Tick5(sender); break;
			case 1: result = Tick6(sender); break;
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

	void Reset4(Tree sender) {
		if (!rst4) { return; }
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender) { // Library Action 'StopAction'
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init5 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset5(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset5(Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender) { // Library Action 'AttackAction'
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Attack;
		init6 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset6(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset6(Tree sender) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, sender, string.Empty, 0f);
		rst6 = false;
	}

	/// <summary>
	/// Sequence of a second StartAnimation leaf, with its own init8/rst8 state, and then the
	/// decorated evade leaf.
	/// </summary>
	BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult result;
		switch(idx7) {
			case 0: result = Tick8(sender); break;
			case 1: result = Tick9(sender); break;
			default: Reset7(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx7++;
				if (idx7 >= 2) { Reset7(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset7(Tree sender) {
		if (!rst7) { return; }
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		rst7 = false;
	}

	BehaveResult Tick8(Tree sender) { // Library Action 'StartAnimationAction'
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init8, sender, "Move", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Move", 0f);
		rst8 = false;
	}

	/// <summary>
	/// Duration decorator with float 1, wrapping the EvadeTarget leaf (Tick10). The decorator is
	/// ticked first on every tick, and its result decides how the child's result is used.
	/// </summary>
	BehaveResult Tick9(Tree sender) { // Library Decorator 'DurationDecorator'
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init9, sender, string.Empty, 1f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
		// When the decorator succeeds, the child's result is final. Child Success or Failure
		// resets both nodes; child Running keeps both and clears init9.
		switch(result) {
			case BehaveResult.Success: switch(Tick10(sender)) {
				case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
				default: init9 = false; return BehaveResult.Running;
			}
			// When the decorator fails, both nodes are reset and Success is reported, so Tick7
			// completes instead of failing.
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Success;
			// While the decorator is Running, the child is ticked. If the child finishes, only the
			// child is reset, so it starts over on the next tick. The node returns Running until
			// the decorator stops running.
			default: switch(Tick10(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset10(sender); break;
			}
			// init9 is not derived from the result as in the leaves. It is cleared here on every
			// Running return and set back only by Reset9.
			init9 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent, then resets its child.
	/// </summary>
	void Reset9(Tree sender) {
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Evade leaf, ticked only from Tick9.
	/// </summary>
	BehaveResult Tick10(Tree sender) { // Library Action 'EvadeTargetAction'
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget;
		init10 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset10(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset10(Tree sender) {
		if (!rst10) { return; }
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, sender, string.Empty, 0f);
		rst10 = false;
	}
}

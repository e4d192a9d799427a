/*
 * Runs a fixed behaviour tree on a Behave.Runtime agent: each call to Tick advances it by one
 * step, and it keeps its place between calls. The tree first ticks a Stop action. It then asks the
 * agent to pick one of two branches. One branch is StartAnimation, Attack, Wait. The other is
 * StartAnimation, Wait, EnableBreath, Attack, Wait, then a nested BTBehaviourLibraryPrehistoricT25
 * tree. Leaf nodes call TickAgent/ResetAgent on the sender tree, which runs an init, tick or reset
 * delegate registered through the Set*Forward methods or ReflectForwards, or else falls back to
 * the agent's own Tick/Reset. Per-node index, init and reset flags hold progress, so Reset must
 * unwind them before a fresh run.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT17 : Tree {

	/// <summary>
	/// Holds the float argument of the TickAgent or ResetAgent call in progress; TickAgent sets it
	/// back to 0 when it finishes.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData are set only for the length of a Tick or Reset call and are null
	/// otherwise, so ActiveAgent and ActiveData read null between ticks.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	/// <summary>
	/// Stamped with Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
	/// set most recently.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// tickActive is true only inside Tick. resetRequest records a Reset that arrived during a
	/// tick. init mirrors the init argument of the current TickAgent call for TickInit.
	/// </summary>
	bool tickActive, resetRequest, init;
	/// <summary>
	/// Per-id delegate slots, filled by SetInitForward, SetTickForward and SetResetForward. AIF/DIF
	/// fields are init forwards, ATF/DTF are tick forwards and ARF/DRF are reset forwards; a null
	/// slot makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFAttack, ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;
	TickForward AIFEnableBreath, ATFEnableBreath;
	ResetForward ARFEnableBreath;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFFlyRandomDir, ATFFlyRandomDir;
	ResetForward ARFFlyRandomDir;
	TickForward AIFFlyRandomDirHorisontal, ATFFlyRandomDirHorisontal;
	ResetForward ARFFlyRandomDirHorisontal;
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfRandom, DTFIfRandom;
	ResetForward DRFIfRandom;

	/// <summary>
	/// idx0, idx3 and idx7 are the position of the running child in the sequences ticked by Tick0,
	/// Tick3 and Tick7. idx2 holds the branch Tick2 chose, 3 or 7, and 0 after a reset.
	/// </summary>
	int idx0, idx2, idx3, idx7;
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so a reset of an untouched node
	/// returns at once and does not call into the agent.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10, rst11, rst12, rst13;

	/// <summary>
	/// Full constructor: sets every per-tick field to its idle value, initialises Core and the base
	/// tree with the agent, and optionally wires the agent's methods as forwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT17(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = init2 = init4 = init5 = init6 = init8 = init9 = init10 = init11 = init12 = true;
		ref13 = new BTBehaviourLibraryPrehistoricT25();

		// Core.Init runs before base.Init(agent), and reflection only happens after the base tree
		// knows its agent.
		Core.Init();
		base.Init(agent);
		// With reflectAgent false, no delegates are bound, so every leaf uses the agent's
		// Tick/Reset until forwards are set by hand.
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the full constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT17(IAgent agent) : this(agent, true) { }

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	bool init1 = true, init2 = true, init4 = true, init5 = true, init6 = true, init8 = true, init9 = true, init10 = true, init11 = true, init12 = true;
	BTBehaviourLibraryPrehistoricT25 ref13 = new BTBehaviourLibraryPrehistoricT25();

	/// <summary>
	/// Builds the tree without an agent: only Core.Init runs, and the field initialisers give the
	/// idle state; base.Init is not called here.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT17() {
		Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The int is cast straight to ContextType in both directions, so the setter stores any integer
	/// without a range check.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Writing either the action or the decorator property also overwrites lastTicked. For example,
	/// setting Attack after a decorator leaves LastTicked equal to (int)Attack.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/EldriarAttackFly"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 188; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records which node is running. ActiveReferenceTree is non-null only while node 13, the
	/// nested tree, is active, and every other id clears it.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
			case 13: activeReferenceTree = ref13; break;
			default: activeReferenceTree = null; break;
		}
	}

	/// Tick function of tree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// Marks the tick as running and exposes agent and data to nodes through
		// ActiveAgent/ActiveData for the duration of Tick0.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Tick0 is the root sequence; the whole tree advances through this single call.
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset requested by a node during this tick was deferred. It runs here, after the tick
		// state is cleared and with the same agent, sender and data, before the result is
		// returned.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
		// Resetting mid-tick would clear indices that the running Tick0 chain is still using, so
		// the request is only flagged and Tick replays it once it ends.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 unwinds the root sequence and, through it, every touched child, calling the
		// agent's reset for each leaf that had run.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// The last-ticked markers and the context go back to Unknown only after the node reset, so
		// ResetAgent calls made during Reset0 still see the old values.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// Result defaults to Success but every case overwrites it. The id and parameters are
		// published through ActiveID, ActiveStringParameter and ActiveFloatParameter so forwards
		// and the agent can read them during the call.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			// Each case has the same shape. On the init tick, a registered init forward that
			// returns Failure ends the call with Failure. Otherwise the tick forward runs if
			// registered, else the agent's Tick. A non-failing init forward therefore runs in the
			// same call as the first tick.
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEnableBreath != null) result = ATFEnableBreath(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFFlyRandomDir != null) result = ATFFlyRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal: if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFFlyRandomDirHorisontal != null) result = ATFFlyRandomDirHorisontal(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFIfRandom != null) result = DTFIfRandom(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// An id that matches none of the library's actions or decorators is logged and fails
			// the calling node.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// Clears the published id and parameters so nothing leaks into the next leaf call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		// Publishes the id and parameters as TickAgent does, so a reset forward or the agent can
		// read which node is being reset.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id) {
			// A registered reset forward replaces the agent's Reset completely and returns at
			// once; only activeID is cleared on this path.
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal: if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
		}

		// Reached for ids with no reset forward and for ids outside the switch, so the agent's
		// Reset gets every other reset request.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Stores the init forward for an action or decorator id; passing null empties the slot and
		// restores the fallback in TickAgent.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: AIFAttack = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: AIFWait = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: AIFEnableBreath = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: AIFFlyRandomDir = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal: AIFFlyRandomDirHorisontal = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DIFDuration = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: DIFIfRandom = init; break;
			// Unknown ids store nothing and report false, so callers can tell whether the id
			// belongs to this library.
			default: return false;
		}
		return true;
	}

	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		// Same pattern as SetInitForward, filling the per-id tick slot that TickAgent prefers over
		// the agent's Tick.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ATFAttack = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ATFWait = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: ATFEnableBreath = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: ATFFlyRandomDir = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal: ATFFlyRandomDirHorisontal = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DTFDuration = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: DTFIfRandom = tick; break;
			default: return false;
		}
		return true;
	}

	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		// Same pattern for the per-id reset slot used by ResetAgent.
		switch(id) {
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ARFAttack = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ARFWait = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath: ARFEnableBreath = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: ARFFlyRandomDir = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal: ARFFlyRandomDirHorisontal = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DRFDuration = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom: DRFIfRandom = reset; break;
			default: return false;
		}
		return true;
	}

	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		// Passes each of the ten action and decorator ids, paired with a name string, to the
		// three-argument ReflectForwards overload; a null target does nothing.
		if (target != null) {
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Attack, "AttackAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, "EnableBreathAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, "FlyRandomDirAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom, "IfRandomDecorator");
		}
	}

	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		// Hands all 30 forward fields, three per id, by reference to Resources.ClearDelegate
		// together with target.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Root sequence of two children, Stop then the priority branch. A child that succeeds makes
	/// the sequence return Running, so each child starts on a later Tick call, not the same one.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		// idx0 selects the child that is in progress; it survives across Tick calls until Reset0.
		switch(idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			// idx0 goes back to 0 as soon as it reaches 2, so this branch only covers an index
			// outside the child range.
			default: Reset0(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				// Example: Stop succeeds and idx0 becomes 1, so the result is Running. On the next
				// Tick, Tick2 runs. When it succeeds, idx0 becomes 2, the sequence resets and
				// reports Success.
				idx0++;
				if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			// Any child failure fails the whole root sequence and resets it, so the next Tick
			// starts again at Stop.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets both children even if only one ran; their own rst flags make the untouched one a
	/// no-op.
	/// </summary>
	void Reset0(Tree sender) {
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	BehaveResult Tick1(Tree sender) { // Library Action 'StopAction'
		rst1 = true;
		SetActiveComponent(1);
		// Leaf calls go through sender, not this, so the forwards and agent of the tree passed in
		// as sender handle the action; init1 tells it whether this is the first tick of a new run.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		// init1 stays false only while the action reports Running, so the init forward runs just
		// once per run of the action.
		init1 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	/// <summary>
	/// Restores init1 and tells the sender to reset the Stop action with the same parameters it was
	/// ticked with.
	/// </summary>
	void Reset1(Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// Priority selector: it picks a branch only on its first tick (init2) and then keeps ticking
	/// that branch until it ends or is reset.
	/// </summary>
	BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		if (init2) {
			// The agent chooses among outputs using the int array passed as-is. PriorityOutput1
			// maps to the three-step branch at node 3 and PriorityOutput2 to the six-step branch
			// at node 7; any other answer fails the selector without ticking a branch.
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 })) {
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx2 = 3; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx2 = 7; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// If idx2 is neither 3 nor 7, neither branch runs and the preset Failure is returned.
		BehaveResult result = BehaveResult.Failure;
		switch(idx2) {
			case 3: result = Tick3(sender); break;
			case 7: result = Tick7(sender); break;
		}
		switch(result) {
			case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
			// Running keeps the choice. For example, the first tick picks output 2 and sets idx2
			// to 7; Tick7 returns Running, so init2 becomes false and the next tick goes straight
			// to Tick7 without asking the agent again.
			default: init2 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clearing init2 and idx2 makes the next tick ask the agent for a fresh priority choice.
	/// </summary>
	void Reset2(Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset7(sender);
		rst2 = false;
	}

	/// <summary>
	/// Three-step sequence: StartAnimation, Attack, Wait. With one step per Tick call, a full pass
	/// through this branch takes at least four calls to Tick, counting the Stop step.
	/// </summary>
	BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result;
		switch(idx3) {
			case 0: result = Tick4(sender); break;
			case 1: result = Tick5(sender); break;
			case 2: result = Tick6(sender); break;
			default: Reset3(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx3++;
				if (idx3 >= 3) { Reset3(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Unwinds the sequence position and its three leaves so a later pass starts at StartAnimation.
	/// </summary>
	void Reset3(Tree sender) {
		if (!rst3) { return; }
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender) { // Library Action 'StartAnimationAction'
		rst4 = true;
		SetActiveComponent(4);
		// The string parameter is passed to the sender unchanged and is available to the handler
		// via ActiveStringParameter.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Fly attack", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly attack", 0f);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender) { // Library Action 'AttackAction'
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Attack;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, sender, string.Empty, 0f);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender) { // Library Action 'WaitAction'
		rst6 = true;
		SetActiveComponent(6);
		// The float parameter reaches the handler through ActiveFloatParameter; ResetAgent
		// receives the same value in Reset6.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
		rst6 = false;
	}

	/// <summary>
	/// Six-step sequence; each success returns Running, so this branch needs at least seven calls
	/// to Tick, counting the Stop step, before the root reports Success.
	/// </summary>
	BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult result;
		switch(idx7) {
			case 0: result = Tick8(sender); break;
			case 1: result = Tick9(sender); break;
			case 2: result = Tick10(sender); break;
			case 3: result = Tick11(sender); break;
			case 4: result = Tick12(sender); break;
			case 5: result = Tick13(sender); break;
			default: Reset7(sender); return BehaveResult.Success;
		}

		switch(result) {
			case BehaveResult.Success: {
				idx7++;
				// Example: after the nested tree at step 5 succeeds, idx7 becomes 6, the sequence
				// resets and returns Success up through Tick2 and Tick0.
				if (idx7 >= 6) { Reset7(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets all six children, including the nested tree, so an interrupted run does not resume
	/// partway through.
	/// </summary>
	void Reset7(Tree sender) {
		if (!rst7) { return; }
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst7 = false;
	}

	BehaveResult Tick8(Tree sender) { // Library Action 'StartAnimationAction'
		rst8 = true;
		SetActiveComponent(8);
		// The same StartAnimation action as node 4 but with a different string parameter; each
		// node has its own init flag, so their runs are tracked separately.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init8, sender, "Fly breath fire", 0f);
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly breath fire", 0f);
		rst8 = false;
	}

	BehaveResult Tick9(Tree sender) { // Library Action 'WaitAction'
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init9, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init9 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset9(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset9(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset9(Tree sender) {
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
		rst9 = false;
	}

	BehaveResult Tick10(Tree sender) { // Library Action 'EnableBreathAction'
		rst10 = true;
		SetActiveComponent(10);
		// The string argument "True" is passed through as text; any reading of it is up to the
		// handler.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, init10, sender, "True", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath;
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
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, sender, "True", 0f);
		rst10 = false;
	}

	BehaveResult Tick11(Tree sender) { // Library Action 'AttackAction'
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Attack;
		init11 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset11(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset11(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset11(Tree sender) {
		if (!rst11) { return; }
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, sender, string.Empty, 0f);
		rst11 = false;
	}

	BehaveResult Tick12(Tree sender) { // Library Action 'WaitAction'
		rst12 = true;
		SetActiveComponent(12);
		// Same Wait action as nodes 6 and 9, but this node passes a float parameter of 1 instead
		// of 0.1.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init12, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init12 = (result != BehaveResult.Running);

		switch(result) {
			case BehaveResult.Success: { Reset12(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset12(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}

	void Reset12(Tree sender) {
		if (!rst12) { return; }
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 1f);
		rst12 = false;
	}

	/// <summary>
	/// Runs the nested tree held in ref13, which ActiveReferenceTree exposes while this node is
	/// active.
	/// </summary>
	BehaveResult Tick13(Tree sender) {
		rst13 = true;
		SetActiveComponent(13);
		// The nested tree gets the sender's current agent and data. When this tree is its own
		// sender, those are the values Tick set for this call.
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
			case BehaveResult.Success: { Reset13(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset13(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the nested tree with the sender's current agent and data; inside this tree's Reset
	/// those are the values Reset set before calling Reset0.
	/// </summary>
	void Reset13(Tree sender) {
		if (!rst13) { return; }
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}
}

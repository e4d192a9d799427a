/*
 * Runs a fixed behaviour tree for one agent: each Tick walks a hierarchy of sequences, decorators
 * and references to four other tree classes, and resumes where the previous Tick stopped by way of
 * per-node index and flag fields. Leaf work is not done here. Decorator checks and actions are
 * routed by numeric ID through TickAgent and ResetAgent on the sender tree. Those methods call
 * delegates bound by SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and
 * otherwise fall back to the agent's own Tick or Reset. The agent, data, ID and parameters are
 * stored in fields at the start of Tick, Reset, TickAgent and ResetAgent, so handlers can read
 * them through the Active* properties while the call runs. A Reset requested during a Tick is
 * deferred until that Tick has finished.
 */
using System ;
using Behave.Runtime;
using Tick = Behave.Runtime.TickForward;
using Reset = Behave.Runtime.ResetForward;

/// <summary>
/// Nodes are numbered 0 to 14, each with a TickN and a ResetN method, and node 0 is the root. The
/// node numbers used by SetActiveComponent are separate from the action and decorator IDs passed to
/// TickAgent, so 9 means subtree node 9 in one and the Stop action in the other.
/// </summary>
public class BTBehaviourLibraryWaterT1:Tree {
	/// <summary>
	/// Creates the tree without calling base.Init or binding any handler, unlike the agent
	/// constructors below.
	/// </summary>
	internal BTBehaviourLibraryWaterT1() : base() {
		Behave.Runtime.Core.Init();
	}
	/// <summary>
	/// Names the enum that LastTickedAction casts action IDs to and from.
	/// </summary>
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryWater.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// ActiveContext round-trips through the ContextType enum, and C# lets any int be cast to it,
	/// even one that names no defined member.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWater.ContextType)value;} }
	public override float Frequency { get { return 5; } }
	/// <summary>
	/// Node number set by SetActiveComponent. It starts at -1 and then keeps the number of the last
	/// node entered, since nothing sets it back.
	/// </summary>
	private int activeComponent = -1;
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Action or decorator ID of the TickAgent or ResetAgent call in progress, or -1 between calls.
	/// </summary>
	private int activeID = -1;
	public override int ActiveID { get { return activeID; } }
	/// <summary>
	/// activeStringParameter and activeFloatParameter hold the parameters of the current TickAgent
	/// or ResetAgent call; every node in this tree passes an empty string.
	/// </summary>
	private string activeStringParameter = string.Empty;
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	private float activeFloatParameter;
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	/// <summary>
	/// activeAgent and activeData are set only while Tick or Reset runs on this instance; the node
	/// methods themselves read agent and data from the sender instead.
	/// </summary>
	private IAgent activeAgent;
	public override IAgent ActiveAgent { get { return activeAgent; } }
	private object activeData;
	public override object ActiveData { get { return activeData; } }
	private Tree activeReferenceTree;
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick, before any node runs, so handlers see
	/// this tick's time through LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was assigned
	/// most recently; Reset clears the two typed fields but leaves this one.
	/// </summary>
	private int lastTicked;
	public override int LastTicked { get { return lastTicked; } }
	private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWater.ActionType)value; lastTicked = (int)lastTickedAction;} }
	private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	public override float LastTickTime { get { return lastTickTime; } }
	/// <summary>
	/// tickActive is true only inside Tick, and Reset uses it to postpone itself; resetRequest
	/// records that a postponed Reset is pending.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	public override string Name { get { return "WATER/DuckBehaviour"; } }
	public override string ToString() { return Name; }
	public override int DataSize { get { return 448; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Plugged always reports true and ignores assignments.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Each of the sixteen IDs has three delegate slots. The AIF and DIF fields are set by
	/// SetInitForward, ATF and DTF by SetTickForward, and ARF and DRF by SetResetForward. The A
	/// fields serve action IDs 1 to 11 and the D fields serve decorator IDs 13, 14, 18, 19 and 20.
	/// A null slot makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileTargetIsBite;
	private TickForward DTFWhileTargetIsBite;
	private ResetForward DRFWhileTargetIsBite;

	/// <summary>
	/// Mirrors the init argument of the TickAgent call in progress and is exposed as TickInit; it
	/// is not cleared when the call returns.
	/// </summary>
	private bool init = false;
	public override bool TickInit { get { return init; } }
	/// <summary>
	/// Each initN flag belongs to decorator node N. It stays true until that decorator returns
	/// Running once and is set back to true by ResetN, so the decorator's init forward is called
	/// only on the first tick of a run.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// The subtree instances are built with the parameterless constructor and ticked with the
	/// sender's agent and data. ref4 and ref13 are two separate instances of the same class, so
	/// each keeps its own progress.
	/// </summary>
	private BTBehaviourLibraryWaterT4 ref4 = new BTBehaviourLibraryWaterT4();
	private bool init5 = true;
	private bool init7 = true;
	private BTBehaviourLibraryWaterT2 ref8 = new BTBehaviourLibraryWaterT2();
	private BTBehaviourLibraryWaterT3 ref9 = new BTBehaviourLibraryWaterT3();
	private BTBehaviourLibraryWaterT0 ref10 = new BTBehaviourLibraryWaterT0();
	private bool init12 = true;
	private BTBehaviourLibraryWaterT4 ref13 = new BTBehaviourLibraryWaterT4();
	private bool init14 = true;
	/// <summary>
	/// Records which node is running and, for the five subtree reference nodes 4, 8, 9, 10 and 13,
	/// exposes the referenced tree through ActiveReferenceTree; every other node number sets it to
	/// null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
			case 4: activeReferenceTree = ref4; break;
			case 8: activeReferenceTree = ref8; break;
			case 9: activeReferenceTree = ref9; break;
			case 10: activeReferenceTree = ref10; break;
			case 13: activeReferenceTree = ref13; break;
			default: activeReferenceTree = null; break;
		}
	}

	/// <summary>
	/// Binds the tree to an agent and, when reflectAgent is true, passes the agent to
	/// ReflectForwards, which hands each ID and handler name to the base class.
	/// </summary>
	internal BTBehaviourLibraryWaterT1(IAgent agent, bool reflectAgent) : base() {
		Behave.Runtime.Core.Init();
			base.Init(agent);
			if(reflectAgent) ReflectForwards((object)agent);
	}
	/// <summary>
	/// Shorthand that always reflects handlers from the agent.
	/// </summary>
	internal BTBehaviourLibraryWaterT1(IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Entry point for one tick of the whole tree. The sender is passed down unchanged, so every
	/// node asks the sender, not this instance, for TickAgent, ResetAgent, the agent and the data.
	/// When this tree is ticked as a subtree of another tree, the outer tree's handlers are the
	/// ones used.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested during Tick0, for example by a handler, runs here. tickActive has to
		// be cleared first, or Reset would only set resetRequest again.
		if(resetRequest) Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// Returns every node to its start state. While a Tick is in progress it only sets
	/// resetRequest, so the nodes are not reset underneath the Tick0 call that is walking them.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		if(tickActive) { 
			resetRequest = true; 
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Context and last-ticked values are cleared after the node resets, so any context a reset
		// handler sets is overwritten.
		lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one action or decorator by ID. On an init tick the init forward runs first, and a
	/// Failure from it is returned directly. Otherwise, including when it returns Success or
	/// Running, the tick forward decides the result, and with no tick forward the sender's agent
	/// ticks itself. Example: TickAgent(14, true, ...) with both WhileAlive slots bound calls
	/// DIFWhileAlive, then calls DTFWhileAlive unless the first call failed.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// Every case overwrites this Success default, including the error case.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		// this.init is needed because the parameter hides the field.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 9:
				if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 10:
				if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 8:
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 11:
				if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 7:
				if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFSeekTarget != null) result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 2:
				if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFAttack != null) result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 5:
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 4:
				if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFDieEffect != null) result = ATFDieEffect(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 6:
				if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 1:
				if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFAdjustExperience != null) result = ATFAdjustExperience(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 3:
				if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(ATFDestroy != null) result = ATFDestroy(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 13:
				if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(DTFDuration != null) result = DTFDuration(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 14:
				if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(DTFWhileAlive != null) result = DTFWhileAlive(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 20:
				if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 18:
				if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 19:
				if(init && DIFWhileTargetIsBite != null && DIFWhileTargetIsBite(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if(DTFWhileTargetIsBite != null) result = DTFWhileTargetIsBite(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			// IDs without a case, such as 0, 12, 15, 16 or 17, log an error and fail.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Reached on every path, so the ID and parameters of one dispatch are not left behind for
		// the next call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// Resets one action or decorator by ID. A bound reset forward is called and the method returns
	/// at once. Otherwise, including for unknown IDs, which log nothing here, the sender's agent
	/// resets itself.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 9:
				if(ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 10:
				if(ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 8:
				if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 11:
				if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
				break;
			case 7:
				if(ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;
			case 2:
				if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;
			case 5:
				if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;
			case 4:
				if(ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 6:
				if(ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 1:
				if(ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
				break;
			case 3:
				if(ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 13:
				if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;
			case 14:
				if(DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
				break;
			case 20:
				if(DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
				break;
			case 18:
				if(DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
				break;
			case 19:
				if(DRFWhileTargetIsBite != null) { DRFWhileTargetIsBite(sender); activeID = -1; return; }
				break;
		}
		// Reached when no reset forward is bound for the ID.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Stores the delegate in the init slot for the ID and returns true, or returns false and
	/// changes nothing for an ID this tree does not use. Passing null empties the slot, which
	/// restores the agent fallback.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case 9: AIFStop = init; break;
			case 10: AIFWait = init; break;
			case 8: AIFStartAnimation = init; break;
			case 11: AIFWalkRandomDir = init; break;
			case 7: AIFSeekTarget = init; break;
			case 2: AIFAttack = init; break;
			case 5: AIFEvadeTarget = init; break;
			case 4: AIFDieEffect = init; break;
			case 6: AIFNotifyDeath = init; break;
			case 1: AIFAdjustExperience = init; break;
			case 3: AIFDestroy = init; break;
			case 13: DIFDuration = init; break;
			case 14: DIFWhileAlive = init; break;
			case 20: DIFWhileTargetNotInRange = init; break;
			case 18: DIFWhileTargetInRange = init; break;
			case 19: DIFWhileTargetIsBite = init; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID-to-slot mapping as SetInitForward, for the tick slots.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 9: ATFStop = tick; break;
			case 10: ATFWait = tick; break;
			case 8: ATFStartAnimation = tick; break;
			case 11: ATFWalkRandomDir = tick; break;
			case 7: ATFSeekTarget = tick; break;
			case 2: ATFAttack = tick; break;
			case 5: ATFEvadeTarget = tick; break;
			case 4: ATFDieEffect = tick; break;
			case 6: ATFNotifyDeath = tick; break;
			case 1: ATFAdjustExperience = tick; break;
			case 3: ATFDestroy = tick; break;
			case 13: DTFDuration = tick; break;
			case 14: DTFWhileAlive = tick; break;
			case 20: DTFWhileTargetNotInRange = tick; break;
			case 18: DTFWhileTargetInRange = tick; break;
			case 19: DTFWhileTargetIsBite = tick; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID-to-slot mapping as SetInitForward, for the reset slots.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 9: ARFStop = reset; break;
			case 10: ARFWait = reset; break;
			case 8: ARFStartAnimation = reset; break;
			case 11: ARFWalkRandomDir = reset; break;
			case 7: ARFSeekTarget = reset; break;
			case 2: ARFAttack = reset; break;
			case 5: ARFEvadeTarget = reset; break;
			case 4: ARFDieEffect = reset; break;
			case 6: ARFNotifyDeath = reset; break;
			case 1: ARFAdjustExperience = reset; break;
			case 3: ARFDestroy = reset; break;
			case 13: DRFDuration = reset; break;
			case 14: DRFWhileAlive = reset; break;
			case 20: DRFWhileTargetNotInRange = reset; break;
			case 18: DRFWhileTargetInRange = reset; break;
			case 19: DRFWhileTargetIsBite = reset; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Asks the base class to bind handlers on target for each of the sixteen IDs under the names
	/// listed; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target != null) {
			base.ReflectForwards(target, 9, "StopAction");
			base.ReflectForwards(target, 10, "WaitAction");
			base.ReflectForwards(target, 8, "StartAnimationAction");
			base.ReflectForwards(target, 11, "WalkRandomDirAction");
			base.ReflectForwards(target, 7, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 5, "EvadeTargetAction");
			base.ReflectForwards(target, 4, "DieEffectAction");
			base.ReflectForwards(target, 6, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 3, "DestroyAction");
			base.ReflectForwards(target, 13, "DurationDecorator");
			base.ReflectForwards(target, 14, "WhileAliveDecorator");
			base.ReflectForwards(target, 20, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 18, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 19, "WhileTargetIsBiteDecorator");
		}
	}
	/// <summary>
	/// Passes each of the 48 slots, three per ID, to Resources.ClearDelegate together with target.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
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
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsBite, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsBite, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsBite, target);
	}
	#region Sequence Root0
	/// <summary>
	/// Index of the root sequence's current child: 0 is decorator node 1 and 1 is subtree node 10.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Each rstN flag marks that node N has been ticked since its last reset. ResetN returns early
	/// while the flag is false, so resetting a branch that was never touched makes no ResetAgent or
	/// subtree Reset calls.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// A child's Success moves on to the next child but returns Running, so the next child first
	/// runs on the following Tick. The sequence succeeds after its second child succeeds, fails as
	/// soon as a child fails, and resets itself in both cases. Example: node 1 succeeds with idx0
	/// at 0, so idx0 becomes 1 and the result is Running; on the next Tick node 10 succeeds, idx0
	/// becomes 2, Reset0 runs and Success is returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result = BehaveResult.Running;
		switch (idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick10(sender); break;
			// Reached only if idx0 was left at 2 or more, which the success path below resets
			// straight away.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the index and both children; each child's own rst flag decides whether it does
	/// anything.
	/// </summary>
	private void Reset0(Tree sender) {
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}
	#endregion
	#region Decorator Tree1
	private bool rst1 = false;
	/// <summary>
	/// Decorator pattern shared by nodes 1, 3, 5, 7, 12 and 14, with the decorator ID ticked first.
	/// On Success the child is ticked once and a finished result passes through. On Failure the
	/// branch is reset and Success is reported, so a failed condition skips the child instead of
	/// failing the parent sequence. On Running the child is also ticked; if it finishes, only the
	/// child is reset, so it starts over on the next Tick while the decorator stays Running.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(14, init1, sender, string.Empty, 0);
		// Recorded on the sender after the decorator call returns.
		sender.LastTickedDecorator = 14;
		switch (result) {
			case BehaveResult.Success:
				BehaveResult childResult1 = Tick2(sender);
				switch (childResult1) {
					case BehaveResult.Success: 	Reset1(sender);	return BehaveResult.Success; 
					case BehaveResult.Failure: 	Reset1(sender); return BehaveResult.Failure; 
					// The init flag is cleared only when Running is returned, so the init forward
					// is offered again on each tick until the branch first reports Running.
					default: init1 = false;  return BehaveResult.Running;
				}
			// Example: if WhileAliveDecorator returns Failure, node 1 reports Success and the root
			// sequence moves on to node 10 on the next Tick.
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
			default: 
				childResult1 = Tick2(sender);
				switch (childResult1) {
					// Only node 2 is reset here, not the decorator, so the decorator keeps its
					// cleared init state.
					case BehaveResult.Failure: 	Reset2(sender); break;
					case BehaveResult.Success: 	Reset2(sender); break;
				}				init1 = false;  return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets the init flag back, resets the decorator through the sender, then resets the child.
	/// </summary>
	private void Reset1(Tree sender) {
		if(!rst1) return;
		init1 = true;
		// The reset gets the same string and float parameters that ticking uses.
		sender.ResetAgent(14, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}
	#endregion
	#region Sequence Tree2
	/// <summary>
	/// Node 2 runs the WhileTargetNotInRangeDecorator branch (node 3) and then the
	/// WhileTargetInRangeDecorator branch (node 5).
	/// </summary>
	private int idx2 = 0;
	private bool rst2 = false;
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = BehaveResult.Running;
		switch (idx2) {
			case 0: result = Tick3(sender); break;
			case 1: result = Tick5(sender); break;
			default: Reset2(sender); return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx2++; if(idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset2(Tree sender) {
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	#endregion
	#region Decorator Tree3
	private bool rst3 = false;
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// Decorator 20 gets 10 as its float parameter here and 5 in node 12; the value is visible
		// through the sender's ActiveFloatParameter while the call runs.
		BehaveResult result = sender.TickAgent(20, init3, sender, string.Empty, 10);
		sender.LastTickedDecorator = 20;
		switch (result) {
			case BehaveResult.Success:
				BehaveResult childResult3 = Tick4(sender);
				switch (childResult3) {
					case BehaveResult.Success: 	Reset3(sender);	return BehaveResult.Success; 
					case BehaveResult.Failure: 	Reset3(sender); return BehaveResult.Failure; 
					default: init3 = false;  return BehaveResult.Running;
				}
			// A Failure from decorator 20 skips subtree node 4 and lets sequence node 2 advance to
			// node 5.
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
			default: 
				childResult3 = Tick4(sender);
				switch (childResult3) {
					case BehaveResult.Failure: 	Reset4(sender); break;
					case BehaveResult.Success: 	Reset4(sender); break;
				}				init3 = false;  return BehaveResult.Running;
		}
	}
	private void Reset3(Tree sender) {
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(20, sender, string.Empty, 10);
		Reset4(sender);
		rst3 = false;
	}
	#endregion
	#region SubtreeReference Tree4
	private bool rst4 = false;
	/// <summary>
	/// Subtree reference pattern shared by nodes 4, 8, 9, 10 and 13. The referenced tree is ticked
	/// with the sender's agent and data and keeps its own progress while Running, and this node
	/// calls Reset on it once it succeeds or fails.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
			case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			// Running leaves rst4 set, so a later Reset3 or Reset2 will still reset the subtree.
			default:	return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender) {
		if(!rst4) return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	#endregion
	#region Decorator Tree5
	private bool rst5 = false;
	/// <summary>
	/// Node 5 wraps sequence node 6 in decorator 18 with parameter 10.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(18, init5, sender, string.Empty, 10);
		sender.LastTickedDecorator = 18;
		switch (result) {
			case BehaveResult.Success:
				BehaveResult childResult5 = Tick6(sender);
				switch (childResult5) {
					case BehaveResult.Success: 	Reset5(sender);	return BehaveResult.Success; 
					case BehaveResult.Failure: 	Reset5(sender); return BehaveResult.Failure; 
					default: init5 = false;  return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
			default: 
				childResult5 = Tick6(sender);
				switch (childResult5) {
					case BehaveResult.Failure: 	Reset6(sender); break;
					case BehaveResult.Success: 	Reset6(sender); break;
				}				init5 = false;  return BehaveResult.Running;
		}
	}
	private void Reset5(Tree sender) {
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(18, sender, string.Empty, 10);
		Reset6(sender);
		rst5 = false;
	}
	#endregion
	#region Sequence Tree6
	private int idx6 = 0;
	private bool rst6 = false;
	/// <summary>
	/// Node 6 runs the decorator 19 branch (node 7, subtree ref8) and then sequence node 11.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = BehaveResult.Running;
		switch (idx6) {
			case 0: result = Tick7(sender); break;
			case 1: result = Tick11(sender); break;
			default: Reset6(sender); return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx6++; if(idx6 >= 2) { Reset6(sender); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset6(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset6(Tree sender) {
		if(!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset11(sender);
		rst6 = false;
	}
	#endregion
	#region Decorator Tree7
	private bool rst7 = false;
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		// Decorator 19 is ticked with a float parameter of 0.
		BehaveResult result = sender.TickAgent(19, init7, sender, string.Empty, 0);
		sender.LastTickedDecorator = 19;
		switch (result) {
			case BehaveResult.Success:
				BehaveResult childResult7 = Tick8(sender);
				switch (childResult7) {
					case BehaveResult.Success: 	Reset7(sender);	return BehaveResult.Success; 
					case BehaveResult.Failure: 	Reset7(sender); return BehaveResult.Failure; 
					default: init7 = false;  return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
			default: 
				childResult7 = Tick8(sender);
				switch (childResult7) {
					case BehaveResult.Failure: 	Reset8(sender); break;
					case BehaveResult.Success: 	Reset8(sender); break;
				}				init7 = false;  return BehaveResult.Running;
		}
	}
	private void Reset7(Tree sender) {
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(19, sender, string.Empty, 0);
		Reset8(sender);
		rst7 = false;
	}
	#endregion
	#region SubtreeReference Tree8
	private bool rst8 = false;
	private BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
			case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
			default:	return BehaveResult.Running;
		}
	}
	private void Reset8(Tree sender) {
		if(!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	#endregion
	#region SubtreeReference Tree9
	private bool rst9 = false;
	/// <summary>
	/// Node 9 is the child of decorator node 14 and is reached only through Tick14 and Reset14.
	/// </summary>
	private BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
			case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
			default:	return BehaveResult.Running;
		}
	}
	private void Reset9(Tree sender) {
		if(!rst9) return;
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}
	#endregion
	#region SubtreeReference Tree10
	private bool rst10 = false;
	/// <summary>
	/// Node 10 is the root sequence's second child, so ref10 runs only after node 1 has finished
	/// with Success.
	/// </summary>
	private BehaveResult Tick10(Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
			case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
			default:	return BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender) {
		if(!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	#endregion
	#region Sequence Tree11
	private int idx11 = 0;
	private bool rst11 = false;
	/// <summary>
	/// Node 11 pairs decorator 20 with parameter 5 (node 12) and decorator 18 with parameter 5
	/// (node 14).
	/// </summary>
	private BehaveResult Tick11(Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = BehaveResult.Running;
		switch (idx11) {
			case 0: result = Tick12(sender); break;
			case 1: result = Tick14(sender); break;
			default: Reset11(sender); return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx11++; if(idx11 >= 2) { Reset11(sender); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset11(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset11(Tree sender) {
		if(!rst11) return;
		idx11 = 0;
		Reset12(sender);
		Reset14(sender);
		rst11 = false;
	}
	#endregion
	#region Decorator Tree12
	private bool rst12 = false;
	private BehaveResult Tick12(Tree sender) {
		rst12 = true;
		SetActiveComponent(12);
		// Same decorator ID as node 3 but with 5 as the float parameter.
		BehaveResult result = sender.TickAgent(20, init12, sender, string.Empty, 5);
		sender.LastTickedDecorator = 20;
		switch (result) {
			case BehaveResult.Success:
				BehaveResult childResult12 = Tick13(sender);
				switch (childResult12) {
					case BehaveResult.Success: 	Reset12(sender);	return BehaveResult.Success; 
					case BehaveResult.Failure: 	Reset12(sender); return BehaveResult.Failure; 
					default: init12 = false;  return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset12(sender); return BehaveResult.Success;
			default: 
				childResult12 = Tick13(sender);
				switch (childResult12) {
					case BehaveResult.Failure: 	Reset13(sender); break;
					case BehaveResult.Success: 	Reset13(sender); break;
				}				init12 = false;  return BehaveResult.Running;
		}
	}
	private void Reset12(Tree sender) {
		if(!rst12) return;
		init12 = true;
		sender.ResetAgent(20, sender, string.Empty, 5);
		Reset13(sender);
		rst12 = false;
	}
	#endregion
	#region SubtreeReference Tree13
	private bool rst13 = false;
	/// <summary>
	/// Ticks ref13, the second instance of the class also used by node 4.
	/// </summary>
	private BehaveResult Tick13(Tree sender) {
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
			case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
			default:	return BehaveResult.Running;
		}
	}
	private void Reset13(Tree sender) {
		if(!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}
	#endregion
	#region Decorator Tree14
	private bool rst14 = false;
	/// <summary>
	/// Last decorator node; its child is subtree node 9, not the next node number.
	/// </summary>
	private BehaveResult Tick14(Tree sender) {
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent(18, init14, sender, string.Empty, 5);
		sender.LastTickedDecorator = 18;
		switch (result) {
			case BehaveResult.Success:
				BehaveResult childResult14 = Tick9(sender);
				switch (childResult14) {
					case BehaveResult.Success: 	Reset14(sender);	return BehaveResult.Success; 
					case BehaveResult.Failure: 	Reset14(sender); return BehaveResult.Failure; 
					default: init14 = false;  return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
			default: 
				childResult14 = Tick9(sender);
				switch (childResult14) {
					case BehaveResult.Failure: 	Reset9(sender); break;
					case BehaveResult.Success: 	Reset9(sender); break;
				}				init14 = false;  return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets decorator 18 with parameter 5, then subtree node 9.
	/// </summary>
	private void Reset14(Tree sender) {
		if(!rst14) return;
		init14 = true;
		sender.ResetAgent(18, sender, string.Empty, 5);
		Reset9(sender);
		rst14 = false;
	}
	#endregion
}

/*
 * Two behaviour trees built on the Behave runtime's Tree base. BTBehaviourLibraryT31 runs a
 * two-step sequence: action 27 with the parameter "run", then action 11. BTBehaviourLibraryT32
 * runs only action 27 with "gethit". A call to Tick stores the agent and data, descends through
 * Tick0 into the node methods, and these call TickAgent on the sender tree. TickAgent runs a
 * forwarded delegate if one is set; otherwise it calls the BABehaviourLibrary_BehaviourImpl method
 * for that action, or the agent's generic Tick. A Reset requested while a tick is running is
 * deferred until that tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Sequence tree whose nodes are numbered 0 (the sequence), 1 (action 27) and 2 (action 11).
/// </summary>
public class BTBehaviourLibraryT31 : Tree {

	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked;

	private bool tickActive;

	private bool resetRequest;

	private bool init;

	/// <summary>
	/// The init, tick and reset delegates for each action. When one is non-null it replaces the
	/// agent's own method for that step. They are filled by SetInitForward, SetTickForward and
	/// SetResetForward, or by ReflectForwards.
	/// </summary>
	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	/// <summary>
	/// Id of the node last entered through SetActiveComponent; -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Holds the action id only while TickAgent or ResetAgent runs, and is -1 at all other times.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Index of the sequence child that runs next: 0 for action 27, 1 for action 11. Reset0 sets it
	/// back to 0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// When true, the next TickAgent call for action 27 passes init=true, so the init step runs
	/// before the tick step. It stays false while the action keeps returning Running.
	/// </summary>
	private bool init1 = true;

	/// <summary>
	/// The rst flags are set when a node is ticked and cleared when it is reset. Each Reset method
	/// returns at once while its flag is false, so a node that was never ticked does not call
	/// ResetAgent.
	/// </summary>
	private bool rst0;

	private bool rst1;

	private bool init2 = true;

	private bool rst2;

	/// <summary>
	/// Core.Init runs before the base Init(agent). With reflectAgent true, the forward delegates
	/// are bound from the agent through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryT31(IAgent agent, bool reflectAgent) {
		Core.Init();
		if (resetRequest) {
		}
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT31(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// An argument of the more specific BABehaviourLibrary_BehaviourImpl type selects this
	/// overload, which skips reflection. TickAgent then reaches the agent through its typed methods
	/// instead.
	/// </summary>
	internal BTBehaviourLibraryT31(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {
	}

	internal BTBehaviourLibraryT31() {
		Core.Init();
	}

	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 1;
		}
	}

	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
		// LastTicked holds whichever of the two was set most recently.
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "MOB/SkeletonsEvade";
		}
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get {
			return init;
		}
	}

	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 46;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// Records the node id for ActiveComponent. Every call also clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
		}
		activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs.
	/// tickActive makes any Reset called during that time only set resetRequest. That pending reset
	/// is then carried out after the fields are cleared, with the same agent, sender and data.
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
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// If this is called during a tick, it only marks the request, and Tick performs it afterwards.
	/// Otherwise it resets the nodes and returns the last-ticked action, decorator and context to
	/// Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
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
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one action by id. For id 27 with init true, the init forward runs first if it is set.
	/// Otherwise the agent's InitStartAnimationAction runs, but only if the agent is a
	/// BABehaviourLibrary_BehaviourImpl. A Failure from the init step returns Failure without
	/// ticking. The tick forward, the typed Tick method or the generic agent Tick then decides the
	/// result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case 27:
			if (init) {
				if (AIFStartAnimation != null) {
					if (AIFStartAnimation(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStartAnimation != null) {
				result = ATFStartAnimation(sender);
			}
			else {
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender);
				}
				else {
					// Fallback used when there is no tick forward and the agent is not the
					// library's implementation type.
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 11:
			if (init) {
				if (AIFEvadeTarget != null) {
					if (AIFEvadeTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitEvadeTargetAction(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFEvadeTarget != null) {
				result = ATFEvadeTarget(sender);
			}
			else {
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickEvadeTargetAction(sender);
				}
				else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		default:
			// Ids that belong to no action of this tree are logged and fail.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// The call context is cleared afterwards, so ActiveID and the parameters read as -1, empty
		// and 0 outside a call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// When a reset forward is set, only that delegate runs, and the method returns right after it.
	/// In that case sender.ActiveAgent.Reset is not called, and activeID is the only field cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case 27:
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender);
			}
			break;
		case 11:
			if (ARFEvadeTarget != null) {
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetEvadeTargetAction(sender);
			}
			break;
		default:
			break;
		}
		// Reached for any id without a reset forward, including unknown ids, which reset silently
		// here while TickAgent logs them.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false when the id is not one of this tree's actions, so the caller can tell the
	/// delegate was not stored.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init){
		switch(id) {
		case 27:
			AIFStartAnimation = init;
			break;
		case 11:
			AIFEvadeTarget = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick){
		switch(id) {
		case 27:
			ATFStartAnimation = tick;
			break;
		case 11:
			ATFEvadeTarget = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset){
		switch(id) {
		case 27:
			ARFStartAnimation = reset;
			break;
		case 11:
			ARFEvadeTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each action id, with its action name, to the base ReflectForwards. A null target
	/// binds nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 11, "EvadeTargetAction");
		}
	}

	/// <summary>
	/// Hands each of the six delegate fields to Resources.ClearDelegate with the given target.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	}

	/// <summary>
	/// Runs the sequence one child per tick. Trace: with idx0 = 0, action 27 returns Success, so
	/// idx0 becomes 1 and Running is returned. Action 11 therefore starts on the next tick, not in
	/// the same one. When action 11 then succeeds, idx0 becomes 2, the sequence resets and returns
	/// Success. A Failure from either child resets the sequence and fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result_;
		switch (idx0) {
		case 0:
			result_ = Tick1(sender);
			break;
		case 1:
			result_ = Tick2(sender);
			break;
		// Reached only if idx0 is out of range. The sequence resets and counts as finished.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(result_) {
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the index and both children. Each child's own rst flag limits ResetAgent calls to
	/// children that were ticked.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	/// <summary>
	/// Ticks action 27 on the sender with "run" and records it as the last ticked action. Once the
	/// action finishes either way, Reset1 runs, which sets init1 back to true so the next run
	/// starts with its init step.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(27, init1, sender, "run", 0f);
		sender.LastTickedAction = 27;
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Calls ResetAgent with the same id and parameters used for the tick.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(27, sender, "run", 0f);
		rst1 = false;
	}

	/// <summary>
	/// Same as Tick1, for action 11 with an empty string parameter.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		rst2 = false;
	}
}

/// <summary>
/// Single-node tree: node 0 wraps node 1, which is action 27 with "gethit". It has the same Tick
/// and Reset handling as BTBehaviourLibraryT31.
/// </summary>
public class BTBehaviourLibraryT32 : Tree {

	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked;

	private bool tickActive;

	private bool resetRequest;

	private bool init;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// True when the next tick of action 27 should run its init step.
	/// </summary>
	private bool init1 = true;

	private bool rst0;

	private bool rst1;

	internal BTBehaviourLibraryT32(IAgent agent, bool reflectAgent) {
		Core.Init();
		if (resetRequest) {
		}
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT32(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// The more specific BABehaviourLibrary_BehaviourImpl argument selects this overload, which
	/// skips reflecting forwards.
	/// </summary>
	internal BTBehaviourLibraryT32(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {
	}

	internal BTBehaviourLibraryT32() {
		Core.Init();
	}

	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 1;
		}
	}

	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "MOB/SkeletonsHit";
		}
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get {
			return init;
		}
	}

	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 37;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
		}
		activeReferenceTree = null;
	}

	/// <summary>
	/// Stores the agent and data for the tick and carries out any Reset requested during it
	/// afterwards.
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
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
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
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Only action 27 is known here, so any other id is logged and fails. Init and tick follow the
	/// same order as in the two-action tree.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case 27:
			if (init) {
				if (AIFStartAnimation != null) {
					if (AIFStartAnimation(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStartAnimation != null) {
				result = ATFStartAnimation(sender);
			}
			else {
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender);
				}
				else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// A set reset forward replaces both the typed reset and the agent's generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case 27:
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender);
			}
			break;
		default:
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	public override bool SetInitForward(int id, TickForward init){
		switch(id) {
		case 27:
			AIFStartAnimation = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick){
		switch(id) {
		case 27:
			ATFStartAnimation = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset){
		switch(id) {
		case 27:
			ARFStartAnimation = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Binds only the action 27 forwards, and only when target is non-null.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards(target, 27, "StartAnimationAction");
		}
	}

	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
	}

	/// <summary>
	/// With one child there is no index: the child's result is passed through. The root resets once
	/// that result is Success or Failure.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		switch (Tick1(sender)) {
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		Reset1(sender);
		rst0 = false;
	}

	/// <summary>
	/// Ticks action 27 with "gethit". init1 stays false while Running and is restored to true by
	/// Reset1 once the action finishes.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(27, init1, sender, "gethit", 0f);
		sender.LastTickedAction = 27;
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Does nothing unless Tick1 has run since the last reset.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(27, sender, "gethit", 0f);
		rst1 = false;
	}
}

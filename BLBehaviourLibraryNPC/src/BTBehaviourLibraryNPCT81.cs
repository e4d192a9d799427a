/*
 * Runs one fixed behaviour tree. A root sequence first wraps sub-tree BTBehaviourLibraryNPCT87 in
 * decorator 30, then wraps, under decorator 27, an inner sequence of decorator 23 over sub-tree
 * BTBehaviourLibraryNPCT83 and decorator 26 over sub-tree BTBehaviourLibraryNPCT85. Tick stores
 * the agent and data, walks the nodes through the private TickN methods, then clears them, and
 * each ResetN undoes its node and the nodes below it. Decorator and action calls go through the
 * sender's TickAgent and ResetAgent, which dispatch by id to delegates set through the Set*Forward
 * methods or ReflectForwards, or else to the active agent. Sequence cursors, init flags and rst
 * flags persist between ticks, so a Running node resumes where it stopped.
 */
#pragma warning disable 0219

/// <summary>
/// Tree class for library BehaviourLibraryNPC.
/// </summary>
public class BTBehaviourLibraryNPCT81 : Behave.Runtime.Tree {
	/// <summary>
	/// Tick and Reset set the float parameter, agent and data, as do TickAgent and ResetAgent for
	/// activeID and activeStringParameter, and each call puts them back to defaults on the way out,
	/// except that ResetAgent's delegate path only puts back activeID. The matching properties
	/// therefore read meaningful values only while one of those calls is running.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Sub-tree of the node last entered, as chosen by SetActiveComponent. It is null while the
	/// current node is not one of the reference nodes 2, 6 or 8.
	/// </summary>
	private  Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time read at the start of each Tick.
	/// </summary>
	private float lastTickTime = 0.0f;
	/// <summary>
	/// Id last stored through the LastTickedAction or LastTickedDecorator setter, whichever ran
	/// most recently; -1 until either is set.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// True only while Tick runs. Reset checks it so that a reset asked for mid-tick is postponed
	/// rather than run over a tree that is still being walked.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset call that arrives during Tick; Tick runs the postponed Reset once the walk
	/// has finished.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Init flag from the latest TickAgent call, exposed through TickInit. Nothing clears it after
	/// the call.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Index 0-8 of the node last entered; -1 until the first Tick.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// Three delegate slots exist for each of the 12 actions and decorators. The AIF/DIF slot runs
	/// when TickAgent gets init true, the ATF/DTF slot runs on each tick, and the ARF/DRF slot runs
	/// on reset. A null slot makes TickAgent or ResetAgent fall back to the sender's active agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	/// <summary>
	/// Runs Core.Init and base.Init with the agent. When reflectAgent is true it also binds the
	/// agent's handler methods through ReflectForwards; when false, slots stay null until a
	/// Set*Forward call fills them.
	/// </summary>
	internal BTBehaviourLibraryNPCT81(Behave.Runtime.IAgent agent, bool reflectAgent) : base() {
		Behave.Runtime.Core.Init();

		base.Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryNPCT81(Behave.Runtime.IAgent agent) 
		: this(agent, true) {
	}
	/// <summary>
	/// True from construction or a reset until decorator node 1 first reports Running. It is passed
	/// as TickAgent's init flag, so decorator 30's init slot runs only on the first tick after a
	/// reset; Reset1 sets it back to true.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Sub-tree for node 2. This one instance lives as long as this tree, so the sub-tree's own
	/// progress carries over between ticks, and Reset2 resets it in place rather than replacing it.
	/// </summary>
	private BTBehaviourLibraryNPCT87 ref2 = new BTBehaviourLibraryNPCT87();
	/// <summary>
	/// Init flag for decorator node 3 (id 27); it works like init1 and is restored by Reset3.
	/// </summary>
	private bool init3 = true;
	/// <summary>
	/// Init flag for decorator node 5 (id 23); restored by Reset5.
	/// </summary>
	private bool init5 = true;
	/// <summary>
	/// Sub-tree for node 6, held and reset in place like ref2.
	/// </summary>
	private BTBehaviourLibraryNPCT83 ref6 = new BTBehaviourLibraryNPCT83();
	/// <summary>
	/// Init flag for decorator node 7 (id 26); restored by Reset7.
	/// </summary>
	private bool init7 = true;
	/// <summary>
	/// Sub-tree for node 8, held and reset in place like ref2.
	/// </summary>
	private BTBehaviourLibraryNPCT85 ref8 = new BTBehaviourLibraryNPCT85();
	/// <summary>
	/// Runs only Core.Init. No agent is passed to base.Init and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryNPCT81() : base() {
		Behave.Runtime.Core.Init();
	}
	#region Properties

	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	/// <summary>
	/// The setter casts any int to ContextType without a range check. Reset puts the value back to
	/// Unknown.
	/// </summary>
	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}

	/// <summary>
	/// Constant 5 for every instance of this tree.
	/// </summary>
	public override float Frequency {
		get {
			return 5.00f;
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

	public override Behave.Runtime.IAgent ActiveAgent {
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

	/// <summary>
	/// The setter also copies the id into lastTicked, so LastTicked reports whichever of the action
	/// or decorator setters ran last. The decorator nodes below set LastTickedDecorator on the
	/// sender after each TickAgent call.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Same as LastTickedAction, but for decorators: the value also goes into lastTicked.
	/// </summary>
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	/// <summary>
	/// Fixed tree name; ToString returns it too.
	/// </summary>
	public override string Name {
		get {
			return "NPC/VikingAgressive";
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

	public override  Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 281;
		}
	}
	public override bool DebugAvailable {
		get { return false; }
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	/// <summary>
	/// Always reports true; the setter discards what it is given.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}
	#endregion Properties

	/// <summary>
	/// Records the node index. For the reference nodes 2, 6 and 8 it also points
	/// activeReferenceTree at that node's sub-tree, and for every other index it sets
	/// activeReferenceTree to null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		case 6:
			activeReferenceTree = ref6; break;
		case 8:
			activeReferenceTree = ref8; break;
		case 2:
			activeReferenceTree = ref2; break;
		default:
			activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// Entry point for one tick. It publishes agent and data through ActiveAgent and ActiveData for
	/// the handlers and sub-trees called during the walk, stamps the time, runs the root sequence,
	/// and clears the agent and data again. The result is the root's Success, Failure or Running.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called by a handler during Tick0 only set resetRequest. It runs here with the
		// same arguments, after tickActive is false, so it does not bail out again. The result
		// returned is still the one computed before the reset.
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// If called during Tick, it only records the request and returns. Otherwise it sets the agent
	/// and data so the node resets can reach them, resets every node touched since the last reset,
	/// then clears the last action, decorator and context. lastTicked itself is left as it was.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator id for the node that calls it. The parameters are
	/// published through ActiveID, ActiveStringParameter and ActiveFloatParameter for the handler
	/// to read, and put back afterwards.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			// The init slot is consulted only when init is true. Only a Failure from it stops the
			// call. Any other result falls through to the tick slot in the same call: an init
			// returning Success on the first tick is followed at once by the tick slot, whose
			// result is what gets returned.
			if (init && (AIFStop != null) && (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			if (init && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.Wait:
			if (init && (AIFWait != null) && (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
			if (init && (AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.SeekTarget:
			if (init && (AIFSeekTarget != null) && (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget:
			if (init && (AIFEvadeTarget != null) && (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
			if (init && (DIFDuration != null) && (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (DTFDuration != null) result = DTFDuration(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange:
			if (init && (DIFWhileTargetNotInRange != null) && (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth:
			if (init && (DIFWhileNotHealth != null) && (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth:
			if (init && (DIFWhileHealth != null) && (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (DTFWhileHealth != null) result = DTFWhileHealth(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange:
			if (init && (DIFWhileTargetInRange != null) && (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.Attack:
			if (init && (AIFAttack != null) && (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)) result = Behave.Runtime.BehaveResult.Failure;
			else {
				if (ATFAttack != null) result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id not handled by this switch is logged and treated as Failure, so the calling node
		// fails instead of hanging.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// Put back after every id, including the error path, so nothing from this call leaks into
		// the next one.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Resets the handler for one id. When a reset slot is set, only that slot runs and the call
	/// returns early; otherwise the sender's active agent resets.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			if (ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.Wait:
			if (ARFWait != null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
			if (ARFWalkRandomDir != null) {
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.SeekTarget:
			if (ARFSeekTarget != null) {
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget:
			if (ARFEvadeTarget != null) {
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
			if (DRFDuration != null) {
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange:
			if (DRFWhileTargetNotInRange != null) {
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth:
			if (DRFWhileNotHealth != null) {
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth:
			if (DRFWhileHealth != null) {
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange:
			if (DRFWhileTargetInRange != null) {
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryNPC.ActionType.Attack:
			if (ARFAttack != null) {
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when the id's reset slot is null or the id is not handled by the switch. Unlike
		// TickAgent, an unhandled id is not logged here.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores the delegate in the init slot for the id and returns true. Passing null empties the
	/// slot, so TickAgent skips the init step. An id outside the switch changes nothing and returns
	/// false.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.Stop: AIFStop = init; break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation: AIFStartAnimation = init; break;
		case (int)BLBehaviourLibraryNPC.ActionType.Wait: AIFWait = init; break;
		case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir: AIFWalkRandomDir = init; break;
		case (int)BLBehaviourLibraryNPC.ActionType.SeekTarget: AIFSeekTarget = init; break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.Duration: DIFDuration = init; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange: DIFWhileTargetNotInRange = init; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth: DIFWhileNotHealth = init; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth: DIFWhileHealth = init; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange: DIFWhileTargetInRange = init; break;
		case (int)BLBehaviourLibraryNPC.ActionType.Attack: AIFAttack = init; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the delegate in the tick slot for the id, or empties it on null; returns false for an
	/// id outside the switch.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.Stop: ATFStop = tick; break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation: ATFStartAnimation = tick; break;
		case (int)BLBehaviourLibraryNPC.ActionType.Wait: ATFWait = tick; break;
		case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir: ATFWalkRandomDir = tick; break;
		case (int)BLBehaviourLibraryNPC.ActionType.SeekTarget: ATFSeekTarget = tick; break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.Duration: DTFDuration = tick; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange: DTFWhileTargetNotInRange = tick; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth: DTFWhileNotHealth = tick; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth: DTFWhileHealth = tick; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange: DTFWhileTargetInRange = tick; break;
		case (int)BLBehaviourLibraryNPC.ActionType.Attack: ATFAttack = tick; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the delegate in the reset slot for the id, or empties it on null; returns false for
	/// an id outside the switch.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
		case (int)BLBehaviourLibraryNPC.ActionType.Stop: ARFStop = reset; break;
		case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation: ARFStartAnimation = reset; break;
		case (int)BLBehaviourLibraryNPC.ActionType.Wait: ARFWait = reset; break;
		case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir: ARFWalkRandomDir = reset; break;
		case (int)BLBehaviourLibraryNPC.ActionType.SeekTarget: ARFSeekTarget = reset; break;
		case (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.Duration: DRFDuration = reset; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange: DRFWhileTargetNotInRange = reset; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth: DRFWhileNotHealth = reset; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth: DRFWhileHealth = reset; break;
		case (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange: DRFWhileTargetInRange = reset; break;
		case (int)BLBehaviourLibraryNPC.ActionType.Attack: ARFAttack = reset; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Hands each of the 12 ids, paired with a handler name, to the base class's ReflectForwards
	/// along with the target. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 16, "WaitAction");
			base.ReflectForwards(target, 17, "WalkRandomDirAction");
			base.ReflectForwards(target, 3, "AttackAction");
			base.ReflectForwards(target, 10, "SeekTargetAction");
			base.ReflectForwards(target, 7, "EvadeTargetAction");
			base.ReflectForwards(target, 19, "DurationDecorator");
			base.ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 26, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 23, "WhileHealthDecorator");
			base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 36 slots by ref, together with the target, to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
	}

		/// <summary>
		/// Cursor of the root sequence: 0 means node 1 is current and 1 means node 3 is current.
		/// Reset0 puts it back to 0.
		/// </summary>
		private int idx0 = 0;
	/// <summary>
	/// Each rst flag is set when that node's Tick runs and cleared by its Reset. Each ResetN
	/// returns at once while its flag is false, so a reset only reaches nodes ticked since their
	/// last reset, and ResetAgent is never sent for a decorator that was not started.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	/// <summary>
	/// Cursor of the inner sequence: 0 means node 5 and 1 means node 7; Reset4 puts it back to 0.
	/// </summary>
	private int idx4 = 0;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	#pragma warning disable 0162
	/// <summary>
	/// Root sequence, which ticks at most one child per call. Starting from idx0 0, a Success from
	/// node 1 moves idx0 to 1 and returns Running. On the next tick, a Success from node 3 makes
	/// idx0 2, which is at least 2, so the sequence resets and returns Success. A Failure from
	/// either child resets the whole sequence and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0) {
		case 0:
			switch(Tick1(sender)) {
			case Behave.Runtime.BehaveResult.Success: idx0++; if(idx0 >= 2) {Reset0(sender); return Behave.Runtime.BehaveResult.Success;} else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
			}
			break;
		case 1:
			switch(Tick3(sender)) {
			case Behave.Runtime.BehaveResult.Success: idx0++; if(idx0 >= 2) {Reset0(sender); return Behave.Runtime.BehaveResult.Success;} else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
			}
			break;
		}
		// Reached only when idx0 is neither 0 nor 1; the sequence then resets and succeeds.
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	#pragma warning restore 0162
	/// <summary>
	/// Clears the cursor and resets both children. Each child's own rst flag decides whether it
	/// does any work.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Decorator node for id 30 over sub-tree node 2, with an empty string and 10 as the handler's
	/// parameters. Success from the decorator lets the child decide the result. Failure turns into
	/// Success for this node without ticking the child. Running keeps the node Running whatever the
	/// child returns.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		switch(sender.TickAgent(30, init1, sender, string.Empty, 10f)) {
		case Behave.Runtime.BehaveResult.Success:
			sender.LastTickedDecorator = 30;
			switch(Tick2(sender)) {
			case Behave.Runtime.BehaveResult.Success: Reset1(sender);  return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset1(sender);  return Behave.Runtime.BehaveResult.Failure;
			default: init1 = false; return Behave.Runtime.BehaveResult.Running;
			}
			break;
		// When decorator 30 fails, for example on its very first tick, node 2 is never ticked. The
		// node reports Success, so the root sequence moves on to node 3.
		case Behave.Runtime.BehaveResult.Failure:
			sender.LastTickedDecorator = 30;
			Reset1(sender);  return Behave.Runtime.BehaveResult.Success;
		// While the decorator keeps returning Running, a finished child is reset and starts over
		// on the next tick. Only the decorator ends this node.
		default:
			sender.LastTickedDecorator = 30;
			switch(Tick2(sender)) {
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure: Reset2(sender); break;
			}
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	#pragma warning restore 0162
	/// <summary>
	/// Clears init1 so the next tick is an init tick again, sends a reset for id 30 with the same
	/// parameters the tick used, then resets the sub-tree.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(30, sender, string.Empty, 10f);
		Reset2(sender);
		rst1 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Reference node that ticks sub-tree ref2. Success or Failure resets the sub-tree and passes
	/// the result up; any other result counts as Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// The sender's agent and data are handed down, and the sender stays the sub-tree's sender.
		// That makes the sub-tree's own TickAgent calls also go through the sender.
		Behave.Runtime.BehaveResult tickResult = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult) {
		case Behave.Runtime.BehaveResult.Success:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	#pragma warning restore 0162
	/// <summary>
	/// Resets ref2 with the sender's current agent and data, if node 2 was ticked since its last
	/// reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if (!rst2) return;
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Decorator node for id 27 over inner sequence node 4, with 10 as the float parameter. Its
	/// rules match Tick1's: decorator Failure becomes Success, and while the decorator reports
	/// Running a finished inner sequence is reset and restarted.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		switch(sender.TickAgent(27, init3, sender, string.Empty, 10f)) {
		case Behave.Runtime.BehaveResult.Success:
			sender.LastTickedDecorator = 27;
			switch(Tick4(sender)) {
			case Behave.Runtime.BehaveResult.Success: Reset3(sender);  return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset3(sender);  return Behave.Runtime.BehaveResult.Failure;
			default: init3 = false; return Behave.Runtime.BehaveResult.Running;
			}
			break;
		case Behave.Runtime.BehaveResult.Failure:
			sender.LastTickedDecorator = 27;
			Reset3(sender);  return Behave.Runtime.BehaveResult.Success;
		default:
			sender.LastTickedDecorator = 27;
			switch(Tick4(sender)) {
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure: Reset4(sender); break;
			}
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	#pragma warning restore 0162
	/// <summary>
	/// Restores init3, sends a reset for id 27, and resets the inner sequence with both of its
	/// children.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(27, sender, string.Empty, 10f);
		Reset4(sender);
		rst3 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Inner sequence over nodes 5 and 7; the cursor steps exactly as in Tick0. With idx4 at 1, a
	/// Success from node 7 makes idx4 2, so the sequence resets and succeeds. Any Failure resets it
	/// and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		switch(idx4) {
		case 0:
			switch(Tick5(sender)) {
			case Behave.Runtime.BehaveResult.Success: idx4++; if(idx4 >= 2) {Reset4(sender); return Behave.Runtime.BehaveResult.Success;} else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
			}
			break;
		case 1:
			switch(Tick7(sender)) {
			case Behave.Runtime.BehaveResult.Success: idx4++; if(idx4 >= 2) {Reset4(sender); return Behave.Runtime.BehaveResult.Success;} else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
			}
			break;
		}
		// Reached only when idx4 is neither 0 nor 1.
		Reset4(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	#pragma warning restore 0162
	/// <summary>
	/// Puts the cursor back to 0 and resets nodes 5 and 7.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) {
		if (!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Decorator node for id 23 over sub-tree node 6, with 0.1 as the float parameter. If the
	/// decorator succeeds on the first tick and the sub-tree runs, init5 becomes false, so the next
	/// TickAgent call for 23 skips the init slot.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		switch(sender.TickAgent(23, init5, sender, string.Empty, 0.1f)) {
		case Behave.Runtime.BehaveResult.Success:
			sender.LastTickedDecorator = 23;
			switch(Tick6(sender)) {
			case Behave.Runtime.BehaveResult.Success: Reset5(sender);  return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset5(sender);  return Behave.Runtime.BehaveResult.Failure;
			default: init5 = false; return Behave.Runtime.BehaveResult.Running;
			}
			break;
		case Behave.Runtime.BehaveResult.Failure:
			sender.LastTickedDecorator = 23;
			// A failing decorator 23 lets this node succeed, which moves the inner sequence on to
			// node 7 without ticking node 6.
			Reset5(sender);  return Behave.Runtime.BehaveResult.Success;
		default:
			sender.LastTickedDecorator = 23;
			switch(Tick6(sender)) {
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure: Reset6(sender); break;
			}
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	#pragma warning restore 0162
	/// <summary>
	/// Restores init5, sends a reset for id 23 with 0.1, then resets sub-tree ref6.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender) {
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.1f);
		Reset6(sender);
		rst5 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Reference node that ticks sub-tree ref6, with the same result rules as Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult tickResult = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult) {
		case Behave.Runtime.BehaveResult.Success:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	#pragma warning restore 0162
	/// <summary>
	/// Resets ref6 if node 6 was ticked since its last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender) {
		if (!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Decorator node for id 26 over sub-tree node 8, with 0.1 as the float parameter and the same
	/// rules as Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		switch(sender.TickAgent(26, init7, sender, string.Empty, 0.1f)) {
		case Behave.Runtime.BehaveResult.Success:
			sender.LastTickedDecorator = 26;
			switch(Tick8(sender)) {
			case Behave.Runtime.BehaveResult.Success: Reset7(sender);  return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset7(sender);  return Behave.Runtime.BehaveResult.Failure;
			default: init7 = false; return Behave.Runtime.BehaveResult.Running;
			}
			break;
		case Behave.Runtime.BehaveResult.Failure:
			sender.LastTickedDecorator = 26;
			// A failing decorator 26 lets this node succeed, which completes the inner sequence.
			Reset7(sender);  return Behave.Runtime.BehaveResult.Success;
		default:
			sender.LastTickedDecorator = 26;
			switch(Tick8(sender)) {
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure: Reset8(sender); break;
			}
			init7 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	#pragma warning restore 0162
	/// <summary>
	/// Restores init7, sends a reset for id 26 with 0.1, then resets sub-tree ref8.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender) {
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.1f);
		Reset8(sender);
		rst7 = false;
	}
	#pragma warning disable 0162
	/// <summary>
	/// Reference node that ticks sub-tree ref8, with the same result rules as Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult tickResult = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult) {
		case Behave.Runtime.BehaveResult.Success:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	#pragma warning restore 0162
	/// <summary>
	/// Resets ref8 if node 8 was ticked since its last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender) {
		if (!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
};

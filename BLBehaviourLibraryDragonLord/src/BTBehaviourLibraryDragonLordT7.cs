/*
 * Runs one behaviour tree: a sequence ticks action 18, then action 17 with the string "Fly", then
 * an inner sequence of two decorated branches, the second of which picks one of two decorated
 * actions by priority. Tick and Reset are the entry points: they expose the agent and data through
 * the Active* properties, walk the private TickN/ResetN methods, and clear those values again.
 * Each leaf calls sender.TickAgent or sender.ResetAgent with a node id, which dispatches to
 * delegates stored by the SetXForward methods or ReflectForwards, falling back to the agent's own
 * Tick or Reset. Per-node idx, init and rst fields carry progress between ticks, so a node that
 * returns Running resumes where it stopped.
 */
using System;
using Behave.Runtime;

/// <summary>
/// API: Class for the behaviour tree logic.
/// </summary>
public class BTBehaviourLibraryDragonLordT7: Tree {
    /// <summary>
    /// Float argument of the node being dispatched by TickAgent or ResetAgent; TickAgent sets it
    /// back to 0 when it finishes.
    /// </summary>
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Time of the latest Tick, read from Resources.Time at its start and exposed as LastTickTime.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is walking the tree; Reset checks it to defer itself instead of
    /// resetting nodes mid-walk.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick; Tick carries out the deferred reset once the walk
    /// has returned.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init flag passed to the most recent TickAgent call, exposed as TickInit.
    /// </summary>
    private bool init;
    /// <summary>
    /// Forward delegates, three per node id: AIF/DIF run on a node's first tick, ATF/DTF on each
    /// tick and ARF/DRF on reset. A null slot makes TickAgent or ResetAgent use the agent instead.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    /// <summary>
    /// Index of the tree node being ticked, set by SetActiveComponent; -1 before the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Node id of the TickAgent or ResetAgent call in progress; -1 outside such a call.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Set by the runtime through ActiveContext; Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryDragonLord.ContextType activeContext
        = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction
        = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator
        = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    /// <summary>
    /// Initialises the runtime core, then the tree for the agent, and when reflectAgent is true
    /// binds forwards from the agent object.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT7(IAgent agent, bool reflectAgent) {
	Core.Init();
	if (resetRequest) {}
	Init(agent);
	if (reflectAgent) {
	    ReflectForwards(agent);
	}
    }
    /// <summary>
    /// Same as the two-argument form with reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT7(IAgent agent)
        : this(agent, true) {}
    /// <summary>
    /// Only initialises the core; no agent is set up and no forwards are bound.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT7() {
	Core.Init();
    }
    public override Type LibraryActions {
	get {
	    return typeof(BLBehaviourLibraryDragonLord.ActionType);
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
	    activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
	}
    }
    public override float Frequency {
	get {
	    return 3f;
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
    /// <summary>
    /// The setter also copies the id into lastTicked, so LastTicked holds whichever of action or
    /// decorator was set last.
    /// </summary>
    public override int LastTickedAction {
	get {
	    return (int)lastTickedAction;
	}
	set {
	    lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
	    lastTicked = (int)lastTickedAction;
	}
    }
    /// <summary>
    /// Same as LastTickedAction but for decorators; both setters write lastTicked.
    /// </summary>
    public override int LastTickedDecorator {
	get {
	    return (int)lastTickedDecorator;
	}
	set {
	    lastTickedDecorator
		= (BLBehaviourLibraryDragonLord.DecoratorType)value;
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
	    return "FLYING/DragonSpecialActionFly";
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
	    return 86;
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
    /// <summary>
    /// Always reports true; the setter ignores its value.
    /// </summary>
    public override bool Plugged {
	get {
	    return true;
	}
	set {
	}
    }
    /// <summary>
    /// Records which node is running; activeReferenceTree is never given a value other than null in
    /// this class.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
	activeReferenceTree = null;
    }
    /// <summary>
    /// One tick of the whole tree: agent and data are visible through ActiveAgent and ActiveData
    /// only while Tick0 runs. A Reset made during the walk is merely flagged, so it is carried out
    /// here once tickActive is false again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender,
				      object data) {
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
    /// If called during a tick, only sets resetRequest and returns, and Tick calls back in
    /// afterwards. Otherwise it resets every node that has run since its last reset and clears the
    /// last-ticked and context values.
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
	lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	lastTickedDecorator
	    = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches a leaf by id. On an init tick the init forward runs first and a Failure from it
    /// ends the node; otherwise the tick forward gives the result, and without one the agent's own
    /// Tick does. Example: id 18, init true, AIFStop returns Success and ATFStop is set, so ATFStop
    /// also runs in the same call and its result is returned.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender,
					   string stringParameter,
					   float floatParameter) {
        BehaveResult result = BehaveResult.Success;
	activeID = id;
	this.init = init;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	// Ids 18, 17, 9, 11 and 12 use the action forwards and 24 and 28 the decorator forwards,
	// matching the field names.
	switch (id) {
	case 18:
	    if (init && AIFStop != null
		&& AIFStop(sender) == BehaveResult.Failure) {
		result = BehaveResult.Failure;
	    } else if (ATFStop != null) {
		result = ATFStop(sender);
            } else {
		result = sender.ActiveAgent.Tick(sender);
	    }
	    break;
	case 17:
	    if (init && AIFStartAnimation != null
		&& AIFStartAnimation(sender) == BehaveResult.Failure) {
		result = BehaveResult.Failure;
	    } else if (ATFStartAnimation != null) {
		result = ATFStartAnimation(sender);
            } else {
		result = sender.ActiveAgent.Tick(sender);
	    }
	    break;
	case 9:
	    if (init && AIFEvadeTarget != null
		&& AIFEvadeTarget(sender) == BehaveResult.Failure) {
		result = BehaveResult.Failure;
	    } else if (ATFEvadeTarget != null) {
		result = ATFEvadeTarget(sender);
            } else {
		result = sender.ActiveAgent.Tick(sender);
	    }
	    break;
	case 11:
	    if (init && AIFFlyRandomDir != null
		&& AIFFlyRandomDir(sender) == BehaveResult.Failure) {
		result = BehaveResult.Failure;
	    } else if (ATFFlyRandomDir != null) {
		result = ATFFlyRandomDir(sender);
            } else {
		result = sender.ActiveAgent.Tick(sender);
	    }
	    break;
	case 12:
	    if (init && AIFFlyRandomDirHorisontal != null
		&& AIFFlyRandomDirHorisontal(sender)
		== BehaveResult.Failure) {
		result = BehaveResult.Failure;
	    } else if (ATFFlyRandomDirHorisontal != null) {
		result = ATFFlyRandomDirHorisontal(sender);
            } else {
		result = sender.ActiveAgent.Tick(sender);
	    }
	    break;
	case 24:
	    if (init && DIFDuration != null
		&& DIFDuration(sender) == BehaveResult.Failure) {
		result = BehaveResult.Failure;
	    } else if (DTFDuration != null) {
		result = DTFDuration(sender);
            } else {
		result = sender.ActiveAgent.Tick(sender);
	    }
	    break;
	case 28:
	    if (init && DIFIfRandom != null
		&& DIFIfRandom(sender) == BehaveResult.Failure) {
		result = BehaveResult.Failure;
	    } else if (DTFIfRandom != null) {
		result = DTFIfRandom(sender);
            } else {
		result = sender.ActiveAgent.Tick(sender);
	    }
	    break;
	// Ids without a node in this tree log an error and fail.
	default:
	    Resources.LogError("Tree evaluation error: Invalid ID: "+id);
	    result = BehaveResult.Failure;
	    break;
	}
        // Clears the per-call parameters so Active* reads outside a dispatch see the defaults.
        activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Calls the reset forward for the id when one is set; otherwise, and for ids not listed, falls
    /// through to the agent's own Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender,
				    string stringParameter,
				    float floatParameter) {
	activeID = id;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	switch (id) {
	case 18:
	    if (ARFStop != null) {
		ARFStop(sender);
		activeID = -1;
		return;
	    }
            break;
	case 17:
	    if (ARFStartAnimation != null) {
		ARFStartAnimation(sender);
		activeID = -1;
		return;
	    }
            break;
	case 9:
	    if (ARFEvadeTarget != null) {
		ARFEvadeTarget(sender);
		activeID = -1;
		return;
	    }
            break;
	case 11:
	    if (ARFFlyRandomDir != null) {
		ARFFlyRandomDir(sender);
		activeID = -1;
		return;
	    }
            break;
	case 12:
	    if (ARFFlyRandomDirHorisontal != null) {
		ARFFlyRandomDirHorisontal(sender);
		activeID = -1;
		return;
	    }
            break;
	case 24:
	    if (DRFDuration != null) {
		DRFDuration(sender);
		activeID = -1;
		return;
	    }
            break;
	case 28:
	    if (DRFIfRandom != null) {
		DRFIfRandom(sender);
		activeID = -1;
		return;
	    }
            break;
	}	
	sender.ActiveAgent.Reset(sender);
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores an init forward for a node id and returns true; ids this tree does not use store
    /// nothing and return false. A null value makes TickAgent skip the init step.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
	switch (id) {
	case 18:
	    AIFStop = init;
	    break;
	case 17:
	    AIFStartAnimation = init;
	    break;
	case 9:
	    AIFEvadeTarget = init;
	    break;
	case 11:
	    AIFFlyRandomDir = init;
	    break;
	case 12:
	    AIFFlyRandomDirHorisontal = init;
	    break;
	case 24:
	    DIFDuration = init;
	    break;
	case 28:
	    DIFIfRandom = init;
	    break;
	default:
	    return false;
	}
	return true;
    }
    /// <summary>
    /// Same id mapping for tick forwards; a null slot makes TickAgent use the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
	switch (id) {
	case 18:
	    ATFStop = tick;
	    break;
	case 17:
	    ATFStartAnimation = tick;
	    break;
	case 9:
	    ATFEvadeTarget = tick;
	    break;
	case 11:
	    ATFFlyRandomDir = tick;
	    break;
	case 12:
	    ATFFlyRandomDirHorisontal = tick;
	    break;
	case 24:
	    DTFDuration = tick;
	    break;
	case 28:
	    DTFIfRandom = tick;
	    break;
	default:
	    return false;
	}
	return true;
    }
    /// <summary>
    /// Same id mapping for reset forwards; a null slot makes ResetAgent use the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
	switch (id) {
	case 18:
	    ARFStop = reset;
	    break;
	case 17:
	    ARFStartAnimation = reset;
	    break;
	case 9:
	    ARFEvadeTarget = reset;
	    break;
	case 11:
	    ARFFlyRandomDir = reset;
	    break;
	case 12:
	    ARFFlyRandomDirHorisontal = reset;
	    break;
	case 24:
	    DRFDuration = reset;
	    break;
	case 28:
	    DRFIfRandom = reset;
	    break;
	default:
	    return false;
	}
	return true;
    }
    /// <summary>
    /// Passes each node id with a method name to the three-argument overload; a null target binds
    /// nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
	if (target == null) {
	    return;
	}
	ReflectForwards(target, 18, "StopAction");
	ReflectForwards(target, 17, "StartAnimationAction");
	ReflectForwards(target, 9, "EvadeTargetAction");
	ReflectForwards(target, 11, "FlyRandomDirAction");
	ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
	ReflectForwards(target, 24, "DurationDecorator");
	ReflectForwards(target, 28, "IfRandomDecorator");
    }
    /// <summary>
    /// Hands every one of the 21 forward slots, with the target, to Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target) {
	Resources.ClearDelegate(ref AIFStop, target);
	Resources.ClearDelegate(ref ATFStop, target);
	Resources.ClearDelegate(ref ARFStop, target);
	Resources.ClearDelegate(ref AIFStartAnimation, target);
	Resources.ClearDelegate(ref ATFStartAnimation, target);
	Resources.ClearDelegate(ref ARFStartAnimation, target);
	Resources.ClearDelegate(ref AIFEvadeTarget, target);
	Resources.ClearDelegate(ref ATFEvadeTarget, target);
	Resources.ClearDelegate(ref ARFEvadeTarget, target);
	Resources.ClearDelegate(ref AIFFlyRandomDir, target);
	Resources.ClearDelegate(ref ATFFlyRandomDir, target);
	Resources.ClearDelegate(ref ARFFlyRandomDir, target);
	Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
	Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
	Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
	Resources.ClearDelegate(ref DIFDuration, target);
	Resources.ClearDelegate(ref DTFDuration, target);
	Resources.ClearDelegate(ref DRFDuration, target);
	Resources.ClearDelegate(ref DIFIfRandom, target);
	Resources.ClearDelegate(ref DTFIfRandom, target);
	Resources.ClearDelegate(ref DRFIfRandom, target);
    }

    /// <summary>
    /// idxN holds the current child of a sequence or selector, initN whether the next tick of node
    /// N is its first, and rstN whether node N has run since its last reset, so ResetN does work
    /// only once.
    /// </summary>
    private int idx0;
    private bool init1 = true;
    private bool init2 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    /// <summary>
    /// Root sequence of Tick1, Tick2 and Tick3. Success advances idx0 and recurses so the next
    /// child runs in the same tick; Running keeps idx0 for the next Tick; Failure or the last
    /// Success resets the whole sequence. Example: Tick1 and Tick2 succeed and Tick3 returns
    /// Running, so idx0 ends at 2 and the next Tick goes straight to Tick3.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
	rst0 = true;
	SetActiveComponent(0);
	BehaveResult result1;
	switch (idx0)
	{
	case 0: result1 = Tick1(sender); break;
	case 1: result1 = Tick2(sender); break;
	case 2: result1 = Tick3(sender); break;
	// An out-of-range index resets the sequence and counts as done.
	default: Reset0(sender); return BehaveResult.Success;
        }
	switch (result1) {
	case BehaveResult.Success:
	    idx0++;
	    if (idx0 >= 3) {
		Reset0(sender);
		return BehaveResult.Success;
	    }
	    // idx0 - 1 is the child that just succeeded; after child 0 or 1 the sequence continues at
	    // once by recursion.
	    switch (idx0 - 1) {
	    case 0: return Tick0(sender);
	    case 1: return Tick0(sender);
	    default: return BehaveResult.Running;
	    }
	case BehaveResult.Failure:
	    Reset0(sender);
	    return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
    }
    /// <summary>
    /// Works only if the root ran since the last reset; it rewinds idx0 and resets all children,
    /// each of which checks its own rst flag again.
    /// </summary>
    private void Reset0(Tree sender) {
	if (rst0 == false) {
	    return;
	}
	idx0 = 0;
	Reset1(sender);
	Reset2(sender);
	Reset3(sender);
	rst0 = false;
    }
    /// <summary>
    /// Leaf for action 18 with no parameters. init1 becomes true after any non-Running result, so
    /// the next start counts as a first tick; Running leaves it false so the forward sees a
    /// continuation.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
	rst1 = true;
	SetActiveComponent(1);
	BehaveResult result2 = sender.TickAgent(
	      18, init1
	    , sender
	    , string.Empty
	    , 0f	   );
	// Recorded on the sender after every tick, whatever the result.
	sender.LastTickedAction = 18;
	init1 = (result2 != BehaveResult.Running);
	if (result2 == BehaveResult.Success) {
	    Reset1(sender);
	    return BehaveResult.Success;
	}
	if (result2 == BehaveResult.Failure) {
	    Reset1(sender);
	    return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }
    /// <summary>
    /// Restores the init flag and lets the reset forward or agent for id 18 clean up.
    /// </summary>
    private void Reset1(Tree sender) {
	if (rst1 == false) {
	    return;
	}
	init1 = true;
	sender.ResetAgent(
	      18, sender
	    , string.Empty
	    , 0f	   );
	rst1 = false;
    }
    /// <summary>
    /// Leaf for action 17 with the string parameter "Fly"; same init handling as Tick1.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
	rst2 = true;
	SetActiveComponent(2);
	BehaveResult result3 = sender.TickAgent(
	      17, init2
	    , sender
	    , "Fly"
	    , 0f	   );
	sender.LastTickedAction = 17;
	init2 = (result3 != BehaveResult.Running);
	if (result3 == BehaveResult.Success) {
	    Reset2(sender);
	    return BehaveResult.Success;
	}
	if (result3 == BehaveResult.Failure) {
	    Reset2(sender);
	    return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }
    /// <summary>
    /// Passes the same "Fly" parameter as Tick2, so the reset sees the node's arguments.
    /// </summary>
    private void Reset2(Tree sender) {
	if (rst2 == false) {
	    return;
	}
	init2 = true;
	sender.ResetAgent(
	      17, sender
	    , "Fly"
	    , 0f	   );
	rst2 = false;
    }
    private int idx3;
    /// <summary>
    /// Inner sequence of Tick4 then Tick6, same scheme as Tick0 with two children. A success from
    /// Tick4 recurses at once into Tick6; Tick6 succeeding brings idx3 to 2, which resets this
    /// sequence and reports Success.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
	rst3 = true;
	SetActiveComponent(3);
	BehaveResult result4;
	switch (idx3)
	{
	case 0: result4 = Tick4(sender); break;
	case 1: result4 = Tick6(sender); break;
	default: Reset3(sender); return BehaveResult.Success;
        }
	switch (result4) {
	case BehaveResult.Success:
	    idx3++;
	    if (idx3 >= 2) {
		Reset3(sender);
		return BehaveResult.Success;
	    }
	    switch (idx3 - 1) {
	    case 0: return Tick3(sender);
	    default: return BehaveResult.Running;
	    }
	case BehaveResult.Failure:
	    Reset3(sender);
	    return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
    }
    private void Reset3(Tree sender) {
	if (rst3 == false) {
	    return;
	}
	idx3 = 0;
	Reset4(sender);
	Reset6(sender);
	rst3 = false;
    }
    /// <summary>
    /// Decorator 24 with float 1 around Tick5. Decorator Success ticks the child and returns its
    /// result; decorator Failure skips the child and reports Success, so the parent sequence moves
    /// on; decorator Running still ticks the child, but the node stays Running.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
	rst4 = true;
	SetActiveComponent(4);
	BehaveResult result6 = sender.TickAgent(
	      24, init4
	    , sender
	    , string.Empty
	    , 1f	   );
	sender.LastTickedDecorator = 24;
	switch (result6) {
	case BehaveResult.Success:
	    switch (Tick5(sender)) {
	    case BehaveResult.Success:
		Reset4(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
		Reset4(sender);
		return BehaveResult.Failure;
	    default:
		// Child still running: later ticks pass init false to the decorator.
		init4 = false;
		return BehaveResult.Running;
	    }
	case BehaveResult.Failure:
	    Reset4(sender);
	    return BehaveResult.Success;
	default:
	    // While the decorator runs, a finished child is reset so it starts afresh on the next
	    // tick.
	    switch (Tick5(sender)) {
	    case BehaveResult.Success: Reset5(sender); break;
	    case BehaveResult.Failure: Reset5(sender); break;
	    }
	    init4 = false;
	    return BehaveResult.Running;
	}
    }
    /// <summary>
    /// Also resets the wrapped child, which may have run under this decorator.
    /// </summary>
    private void Reset4(Tree sender) {
	if (rst4 == false) {
	    return;
	}
	init4 = true;
	sender.ResetAgent(
	      24, sender
	    , string.Empty
	    , 1f	   );
	Reset5(sender);
	rst4 = false;
    }
    /// <summary>
    /// Leaf for action 9 with float 1, reached only through Tick4.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
	rst5 = true;
	SetActiveComponent(5);
	BehaveResult result8 = sender.TickAgent(
	      9, init5
	    , sender
	    , string.Empty
	    , 1f	   );
	sender.LastTickedAction = 9;
	init5 = (result8 != BehaveResult.Running);
	if (result8 == BehaveResult.Success) {
	    Reset5(sender);
	    return BehaveResult.Success;
	}
	if (result8 == BehaveResult.Failure) {
	    Reset5(sender);
	    return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }
    private void Reset5(Tree sender) {
	if (rst5 == false) {
	    return;
	}
	init5 = true;
	sender.ResetAgent(
	      9, sender
	    , string.Empty
	    , 1f	   );
	rst5 = false;
    }
    private bool init6 = true;
    /// <summary>
    /// Decorator 28 with float 0.5 around the priority selector Tick7, with the same outcome rules
    /// as Tick4. Example: if decorator 28 fails, Tick7 is never ticked and Tick3 completes with
    /// Success.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
	rst6 = true;
	SetActiveComponent(6);
	BehaveResult result9 = sender.TickAgent(
	      28, init6
	    , sender
	    , string.Empty
	    , 0.5f	   );
	sender.LastTickedDecorator = 28;
	switch (result9) {
	case BehaveResult.Success:
	    switch (Tick7(sender)) {
	    case BehaveResult.Success:
		Reset6(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
		Reset6(sender);
		return BehaveResult.Failure;
	    default:
		init6 = false;
		return BehaveResult.Running;
	    }
	case BehaveResult.Failure:
	    Reset6(sender);
	    return BehaveResult.Success;
	default:
	    switch (Tick7(sender)) {
	    case BehaveResult.Success: Reset7(sender); break;
	    case BehaveResult.Failure: Reset7(sender); break;
	    }
	    init6 = false;
	    return BehaveResult.Running;
	}
    }
    private void Reset6(Tree sender) {
	if (rst6 == false) {
	    return;
	}
	init6 = true;
	sender.ResetAgent(
	      28, sender
	    , string.Empty
	    , 0.5f	   );
	Reset7(sender);
	rst6 = false;
    }
    private int idx7;
    private bool init7 = true;
    /// <summary>
    /// Priority selector. On its first tick it asks the agent's SelectTopPriority, passing 0, 1, 3
    /// and 4, and maps the answer: PriorityOutput1 to Tick8, PriorityOutput2 to Tick10, anything
    /// else fails. The choice stays in idx7 while the branch returns Running, since init7 stays
    /// false until Reset7.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
	rst7 = true;
	SetActiveComponent(7);
	if (init7) {
	    switch ((BLBehaviourLibraryDragonLord.PriorityType)
		    sender.ActiveAgent.SelectTopPriority(
		  sender
		, 0, 1, 3, 4
	    )) {
	    case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:
		idx7 = 8;
		break;
	    case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:
		idx7 = 10;
		break;
	    case BLBehaviourLibraryDragonLord.PriorityType.Unknown:
		return BehaveResult.Failure;
	    default:
		return BehaveResult.Failure;
	    }
	}
	// Starts as Failure, so an idx7 other than 8 or 10 fails the node.
	BehaveResult result9 = BehaveResult.Failure;
	switch (idx7)
	{
	case 8: result9 = Tick8(sender); break;
	case 10: result9 = Tick10(sender); break;
	}
	switch (result9) {
	case BehaveResult.Success:
	    Reset7(sender);
	    return BehaveResult.Success;
	case BehaveResult.Failure:
	    Reset7(sender);
	    return BehaveResult.Failure;
	case BehaveResult.Running:
	    init7 = false;
	    return BehaveResult.Running;
	default: return BehaveResult.Failure;
	}
    }
    /// <summary>
    /// Clears the choice so the next tick selects again, and resets both branches; only the one
    /// that ran has its rst flag set.
    /// </summary>
    private void Reset7(Tree sender) {
	if (rst7 == false) {
	    return;
	}
	init7 = true;
	idx7 = 0;
	Reset8(sender);
	Reset10(sender);
	rst7 = false;
    }
    private bool init8 = true;
    /// <summary>
    /// Decorator 24 with float 1 around action 11, same outcome rules as Tick4.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
	rst8 = true;
	SetActiveComponent(8);
	BehaveResult result10 = sender.TickAgent(
	      24, init8
	    , sender
	    , string.Empty
	    , 1f	   );
	sender.LastTickedDecorator = 24;
	switch (result10) {
	case BehaveResult.Success:
	    switch (Tick9(sender)) {
	    case BehaveResult.Success:
		Reset8(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
		Reset8(sender);
		return BehaveResult.Failure;
	    default:
		init8 = false;
		return BehaveResult.Running;
	    }
	case BehaveResult.Failure:
	    Reset8(sender);
	    return BehaveResult.Success;
	default:
	    switch (Tick9(sender)) {
	    case BehaveResult.Success: Reset9(sender); break;
	    case BehaveResult.Failure: Reset9(sender); break;
	    }
	    init8 = false;
	    return BehaveResult.Running;
	}
    }
    private void Reset8(Tree sender) {
	if (rst8 == false) {
	    return;
	}
	init8 = true;
	sender.ResetAgent(
	      24, sender
	    , string.Empty
	    , 1f	   );
	Reset9(sender);
	rst8 = false;
    }
    private bool init9 = true;
    /// <summary>
    /// Leaf for action 11 with float 1, the first priority branch.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
	rst9 = true;
	SetActiveComponent(9);
	BehaveResult result11 = sender.TickAgent(
	      11, init9
	    , sender
	    , string.Empty
	    , 1f	   );
	sender.LastTickedAction = 11;
	init9 = (result11 != BehaveResult.Running);
	if (result11 == BehaveResult.Success) {
	    Reset9(sender);
	    return BehaveResult.Success;
	}
	if (result11 == BehaveResult.Failure) {
	    Reset9(sender);
	    return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }
    private void Reset9(Tree sender) {
	if (rst9 == false) {
	    return;
	}
	init9 = true;
	sender.ResetAgent(
	      11, sender
	    , string.Empty
	    , 1f	   );
	rst9 = false;
    }
    private bool init10 = true;
    /// <summary>
    /// Decorator 24 with float 1 around action 12; mirrors Tick8 for the second priority branch.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
	rst10 = true;
	SetActiveComponent(10);
	BehaveResult result12 = sender.TickAgent(
	      24, init10
	    , sender
	    , string.Empty
	    , 1f	   );
	sender.LastTickedDecorator = 24;
	switch (result12) {
	case BehaveResult.Success:
	    switch (Tick11(sender)) {
	    case BehaveResult.Success:
		Reset10(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
		Reset10(sender);
		return BehaveResult.Failure;
	    default:
		init10 = false;
		return BehaveResult.Running;
	    }
	case BehaveResult.Failure:
	    Reset10(sender);
	    return BehaveResult.Success;
	default:
	    switch (Tick11(sender)) {
	    case BehaveResult.Success: Reset11(sender); break;
	    case BehaveResult.Failure: Reset11(sender); break;
	    }
	    init10 = false;
	    return BehaveResult.Running;
	}
    }
    private void Reset10(Tree sender) {
	if (rst10 == false) {
	    return;
	}
	init10 = true;
	sender.ResetAgent(
	      24, sender
	    , string.Empty
	    , 1f	   );
	Reset11(sender);
	rst10 = false;
    }
    private bool init11 = true;
    /// <summary>
    /// Leaf for action 12 with float 1, reached only through Tick10.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
	rst11 = true;
	SetActiveComponent(11);
	BehaveResult result13 = sender.TickAgent(
	      12, init11
	    , sender
	    , string.Empty
	    , 1f	   );
	sender.LastTickedAction = 12;
	init11 = (result13 != BehaveResult.Running);
	if (result13 == BehaveResult.Success) {
	    Reset11(sender);
	    return BehaveResult.Success;
	}
	if (result13 == BehaveResult.Failure) {
	    Reset11(sender);
	    return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }
    private void Reset11(Tree sender) {
	if (rst11 == false) {
	    return;
	}
	init11 = true;
	sender.ResetAgent(
	      12, sender
	    , string.Empty
	    , 1f	   );
	rst11 = false;
    }
}

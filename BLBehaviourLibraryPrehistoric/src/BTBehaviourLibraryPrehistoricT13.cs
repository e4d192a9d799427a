/// <summary>
/// Runs a fixed behaviour tree for one agent. The root sequence handles one child per tick. It
/// first runs subtree ref2 when decorator 26 allows it, then subtree ref4 when decorator 24 allows
/// it, and finally, when decorator 27 allows it with parameter 0.2, action 11 followed by action 8.
/// Tick wraps Tick0 and the numbered TickN/ResetN pairs, which send every decorator and action id
/// through sender.TickAgent and sender.ResetAgent, so the tree passed in as sender decides how each
/// id is handled. TickAgent and ResetAgent in this class route ids to delegates stored by
/// SetInitForward, SetTickForward and SetResetForward, and fall back to the sender's active agent
/// when no delegate is stored. Progress between ticks lives in idx0, idx6 and the initN and rstN
/// flags, and a Reset that arrives while Tick is running is held back until Tick finishes.
/// </summary>
public class BTBehaviourLibraryPrehistoricT13 : Behave.Runtime.Tree {
    /// <summary>
    /// Holds the float argument of the TickAgent or ResetAgent call in progress, so forwards can
    /// read it through ActiveFloatParameter. TickAgent puts it back to 0 before returning.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are set only for the length of a Tick or Reset call and are null
    /// between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the most recent Tick.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick. Tick checks it after Tick0 returns and performs the
    /// postponed reset then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the TickAgent call in progress, exposed through TickInit.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each node id has three delegate slots, and any of them may be null: an init forward
    /// (AIF/DIF) that runs before ticking when the init flag is true, a tick forward (ATF/DTF) that
    /// replaces the agent's Tick, and a reset forward (ARF/DRF) that replaces the agent's Reset.
    /// ReflectForwards names the A-prefixed ids with ...Action names and the D-prefixed ids with
    /// ...Decorator names.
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
    private Behave.Runtime.TickForward AIFEnableBreath;
    private Behave.Runtime.TickForward ATFEnableBreath;
    private Behave.Runtime.ResetForward ARFEnableBreath;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFFlyRandomDir;
    private Behave.Runtime.TickForward ATFFlyRandomDir;
    private Behave.Runtime.ResetForward ARFFlyRandomDir;
    private Behave.Runtime.TickForward AIFStopFlying;
    private Behave.Runtime.TickForward ATFStopFlying;
    private Behave.Runtime.ResetForward ARFStopFlying;
    private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
    private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward AIFFly;
    private Behave.Runtime.TickForward ATFFly;
    private Behave.Runtime.ResetForward ARFFly;
    private Behave.Runtime.TickForward AIFJump;
    private Behave.Runtime.TickForward ATFJump;
    private Behave.Runtime.ResetForward ARFJump;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFIfGrounded;
    private Behave.Runtime.TickForward DTFIfGrounded;
    private Behave.Runtime.ResetForward DRFIfGrounded;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    private Behave.Runtime.TickForward DIFIfNotFlying;
    private Behave.Runtime.TickForward DTFIfNotFlying;
    private Behave.Runtime.ResetForward DRFIfNotFlying;
    private Behave.Runtime.TickForward DIFIfFlying;
    private Behave.Runtime.TickForward DTFIfFlying;
    private Behave.Runtime.ResetForward DRFIfFlying;
    /// <summary>
    /// Index of the root sequence's current child, from 0 to 2. When it reaches 3 the sequence is
    /// complete, and Reset0 sets it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared by ResetN. This makes ResetN a no-op
    /// for a node that has not run since its last reset, so idle nodes never receive ResetAgent or
    /// subtree Reset calls.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    /// <summary>
    /// Position in the inner two-step sequence: 0 for action 11 and 1 for action 8.
    /// </summary>
    private int idx6;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    /// <summary>
    /// Gives the fields the same values as their initializers and replaces ref2 and ref4 with new
    /// subtree instances. It then initialises the runtime and the base tree with the agent. Only
    /// after that, and only when reflectAgent is true, does it pass the agent to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT13(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        init1 = true;
        ref2 = new BTBehaviourLibraryPrehistoricT14();
        init3 = true;
        ref4 = new BTBehaviourLibraryPrehistoricT15();
        init5 = true;
        init7 = true;
        init8 = true;
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards((object)agent);
        }
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT13(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// These initializers match the assignments in the first constructor, so every constructor
    /// starts from the same state.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// initN is the init flag passed to TickAgent for node N. It is true on a node's first tick
    /// after a reset and false while the node keeps returning Running, so an init forward runs once
    /// per activation rather than on every tick.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// ref2 and ref4 are the subtrees guarded by decorators 26 and 24. SetActiveComponent exposes
    /// each one as ActiveReferenceTree while it is being ticked.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT14 ref2 = new BTBehaviourLibraryPrehistoricT14();
    private bool init3 = true;
    private BTBehaviourLibraryPrehistoricT15 ref4 = new BTBehaviourLibraryPrehistoricT15();
    private bool init5 = true;
    private bool init7 = true;
    private bool init8 = true;
    /// <summary>
    /// Only initialises the runtime. The field initializers still create ref2 and ref4, but
    /// base.Init is not called and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT13() {
        Behave.Runtime.Core.Init();
    }
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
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
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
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
    /// Setting the last action also overwrites lastTicked, and so does setting the last decorator.
    /// LastTicked therefore holds whichever of the two was assigned most recently.
    /// </summary>
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        set {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        set {
            lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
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
            return "FLYING/DragonTargetNotInRange";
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
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    public override int DataSize {
        get {
            return 282;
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
    /// Always reports true, and the setter discards the value it is given.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
            
        }
    }
    /// <summary>
    /// Records the node N that is current. It points ActiveReferenceTree at ref2 for node 2 and at
    /// ref4 for node 4, and clears it for every other id, including 3. A reference tree is
    /// therefore visible only while its subtree node is the one being ticked.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
            case 2: activeReferenceTree = ref2;
                break;
            case 4: activeReferenceTree = ref4;
                break;
            case 3:
            default: activeReferenceTree = null;
                break;
        }
    }
    /// <summary>
    /// Runs one tick of the whole tree. The agent and data are held only for this call. tickActive
    /// is raised first so that a Reset reaching this tree from inside Tick0 is postponed instead of
    /// clearing state the tick is still walking through. For example, if a forward calls Reset
    /// during Tick0, resetRequest is set; once the fields are cleared, Reset runs with the same
    /// agent, sender and data, and the result computed before the reset is still returned.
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
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Resets the whole tree through Reset0, then returns the last-ticked action, the last-ticked
    /// decorator and the context to Unknown. If it is called while tickActive is true, it only
    /// records the request, and Tick carries it out afterwards.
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
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches one node id. When init is true and an init forward exists, that forward runs
    /// first; a Failure from it ends the call with Failure and nothing is ticked. Any other result
    /// from it falls through, so the tick forward, or the sender's active agent when there is none,
    /// is ticked in the same call. The id and parameters can be read through the Active properties
    /// only until the method returns, after which they go back to -1, empty and 0.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            // Example for id 18: with init true and AIFStop returning Running, the first condition
            // is false, so ATFStop is called immediately. With init false, AIFStop is never called
            // at all.
            case 18: if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFStop != null) {
                        result = ATFStop(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 17: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFStartAnimation != null) {
                        result = ATFStartAnimation(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 20: if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFWait != null) {
                        result = ATFWait(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 6: if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFEnableBreath != null) {
                        result = ATFEnableBreath(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 21: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFWalkRandomDir != null) {
                        result = ATFWalkRandomDir(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 9: if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFFlyRandomDir != null) {
                        result = ATFFlyRandomDir(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 19: if (init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFStopFlying != null) {
                        result = ATFStopFlying(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 10: if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFFlyRandomDirHorisontal != null) {
                        result = ATFFlyRandomDirHorisontal(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 8: if (init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFFly != null) {
                        result = ATFFly(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 11: if (init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (ATFJump != null) {
                        result = ATFJump(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 23: if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (DTFDuration != null) {
                        result = DTFDuration(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 25: if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (DTFIfGrounded != null) {
                        result = DTFIfGrounded(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 27: if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (DTFIfRandom != null) {
                        result = DTFIfRandom(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 26: if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (DTFIfNotFlying != null) {
                        result = DTFIfNotFlying(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            case 24: if (init && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (DTFIfFlying != null) {
                        result = DTFIfFlying(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
            // Any id outside the fifteen listed logs an error and fails, without calling a forward
            // or the agent.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Resets one node id. If a reset forward is stored for it, only that forward is called, and
    /// the method returns at once with activeID back at -1. Only the fall-back path below puts the
    /// string and float parameters back to empty and 0.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 18: if (ARFStop != null) {
                        ARFStop(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 17: if (ARFStartAnimation != null) {
                        ARFStartAnimation(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 20: if (ARFWait != null) {
                        ARFWait(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 6: if (ARFEnableBreath != null) {
                        ARFEnableBreath(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 21: if (ARFWalkRandomDir != null) {
                        ARFWalkRandomDir(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 9: if (ARFFlyRandomDir != null) {
                        ARFFlyRandomDir(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 19: if (ARFStopFlying != null) {
                        ARFStopFlying(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 10: if (ARFFlyRandomDirHorisontal != null) {
                        ARFFlyRandomDirHorisontal(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 8: if (ARFFly != null) {
                        ARFFly(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 11: if (ARFJump != null) {
                        ARFJump(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 23: if (DRFDuration != null) {
                        DRFDuration(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 25: if (DRFIfGrounded != null) {
                        DRFIfGrounded(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 27: if (DRFIfRandom != null) {
                        DRFIfRandom(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 26: if (DRFIfNotFlying != null) {
                        DRFIfNotFlying(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            case 24: if (DRFIfFlying != null) {
                        DRFIfFlying(sender);
                        activeID = -1;
                        return;
                    }
                    break;
        }
        // Reached when the id has no reset forward, including ids that are not listed, so those
        // are reset on the sender's active agent.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores the init forward for an id, replacing any earlier one; passing null clears it. Ids
    /// outside the list store nothing and return false. The same mapping pattern is used in
    /// SetTickForward and SetResetForward.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 18: AIFStop = init;
                break;
            case 17: AIFStartAnimation = init;
                break;
            case 20: AIFWait = init;
                break;
            case 6: AIFEnableBreath = init;
                break;
            case 21: AIFWalkRandomDir = init;
                break;
            case 9: AIFFlyRandomDir = init;
                break;
            case 19: AIFStopFlying = init;
                break;
            case 10: AIFFlyRandomDirHorisontal = init;
                break;
            case 8: AIFFly = init;
                break;
            case 11: AIFJump = init;
                break;
            case 23: DIFDuration = init;
                break;
            case 25: DIFIfGrounded = init;
                break;
            case 27: DIFIfRandom = init;
                break;
            case 26: DIFIfNotFlying = init;
                break;
            case 24: DIFIfFlying = init;
                break;
            default: return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 18: ATFStop = tick;
                break;
            case 17: ATFStartAnimation = tick;
                break;
            case 20: ATFWait = tick;
                break;
            case 6: ATFEnableBreath = tick;
                break;
            case 21: ATFWalkRandomDir = tick;
                break;
            case 9: ATFFlyRandomDir = tick;
                break;
            case 19: ATFStopFlying = tick;
                break;
            case 10: ATFFlyRandomDirHorisontal = tick;
                break;
            case 8: ATFFly = tick;
                break;
            case 11: ATFJump = tick;
                break;
            case 23: DTFDuration = tick;
                break;
            case 25: DTFIfGrounded = tick;
                break;
            case 27: DTFIfRandom = tick;
                break;
            case 26: DTFIfNotFlying = tick;
                break;
            case 24: DTFIfFlying = tick;
                break;
            default: return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 18: ARFStop = reset;
                break;
            case 17: ARFStartAnimation = reset;
                break;
            case 20: ARFWait = reset;
                break;
            case 6: ARFEnableBreath = reset;
                break;
            case 21: ARFWalkRandomDir = reset;
                break;
            case 9: ARFFlyRandomDir = reset;
                break;
            case 19: ARFStopFlying = reset;
                break;
            case 10: ARFFlyRandomDirHorisontal = reset;
                break;
            case 8: ARFFly = reset;
                break;
            case 11: ARFJump = reset;
                break;
            case 23: DRFDuration = reset;
                break;
            case 25: DRFIfGrounded = reset;
                break;
            case 27: DRFIfRandom = reset;
                break;
            case 26: DRFIfNotFlying = reset;
                break;
            case 24: DRFIfFlying = reset;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// For a non-null target, hands each of the fifteen node ids with its name to the base class's
    /// three-argument ReflectForwards overload. A null target leaves every slot untouched.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            ReflectForwards(target, 18, "StopAction");
            ReflectForwards(target, 17, "StartAnimationAction");
            ReflectForwards(target, 20, "WaitAction");
            ReflectForwards(target, 6, "EnableBreathAction");
            ReflectForwards(target, 21, "WalkRandomDirAction");
            ReflectForwards(target, 9, "FlyRandomDirAction");
            ReflectForwards(target, 19, "StopFlyingAction");
            ReflectForwards(target, 10, "FlyRandomDirHorisontalAction");
            ReflectForwards(target, 8, "FlyAction");
            ReflectForwards(target, 11, "JumpAction");
            ReflectForwards(target, 23, "DurationDecorator");
            ReflectForwards(target, 25, "IfGroundedDecorator");
            ReflectForwards(target, 27, "IfRandomDecorator");
            ReflectForwards(target, 26, "IfNotFlyingDecorator");
            ReflectForwards(target, 24, "IfFlyingDecorator");
        }
    }
    /// <summary>
    /// Passes each of the 45 delegate slots by reference to Resources.ClearDelegate, together with
    /// the target.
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
        Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
    }
    /// <summary>
    /// Root sequence over three children that advances at most one child per tick. A child's
    /// Success increments idx0 and returns Running instead of starting the next child in the same
    /// tick. Example: children succeed on ticks 1, 2 and 3, so idx0 goes to 1, 2 and then 3, and
    /// the third tick resets the sequence and returns Success. A Failure at any step resets
    /// everything and returns Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        // rst0 is set before anything else so that every Reset0 call on the exits below actually
        // does its work.
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;

        switch (idx0) {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick3(sender);
                break;
            case 2:
                result = Tick5(sender);
                break;
            // An idx0 past the last child counts as a finished sequence, so the tree is reset and
            // Success is reported.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx0++;

                if (idx0 >= 3) {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;

            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;

            // Running leaves idx0 unchanged, so the next tick resumes the same child.
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts idx0 back to 0 and resets all three children, each of which is guarded by its own flag.
    /// Nothing happens if the root has not ticked since its last reset.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        Reset5(sender);
        rst0 = false;
    }
    /// <summary>
    /// Decorator 26 guarding subtree ref2 (node 2). When the decorator returns Success, the subtree
    /// is ticked, and its Success or Failure is passed up after both are reset. When the decorator
    /// returns Failure, the branch is skipped and reports Success, so the root sequence moves on.
    /// When the decorator returns Running, the subtree is still ticked.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent(26, init1, sender, string.Empty, 0);
        // Recorded on the sender only after TickAgent returns, so the sender's LastTicked names
        // decorator 26 at this point.
        sender.LastTickedDecorator = 26;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;

                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;

                    default:
                        // Clearing init1 stops decorator 26's init forward from running again
                        // while this branch keeps going.
                        init1 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // The decorator's Failure is turned into Success, so a closed gate skips ref2 without
            // failing the root sequence.
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Decorator Running: the subtree is ticked anyway. If it finishes, only the subtree is
            // reset, so it starts over on the next tick while the decorator stays active and the
            // branch reports Running. Example: decorator Running and ref2 Success lead to Reset2
            // and Running, and ref2 starts again from the beginning on the next tick.
            default:
                switch (Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }

                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets init1 back to true, resets decorator 26 through sender.ResetAgent and then resets the
    /// subtree. It runs only if node 1 has ticked since its last reset.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }

        init1 = true;
        sender.ResetAgent(26, sender, string.Empty, 0f);

        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Ticks ref2 with the sender's active agent and data, so the subtree works on the same agent.
    /// A finished result resets it, so it starts fresh next time.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;

            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;

            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref2 with the sender's agent and data, but only when node 2 has ticked since its last
    /// reset.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }

        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }
    /// <summary>
    /// Same structure as Tick1, with decorator 24 guarding subtree ref4 (node 4).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(24, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = 24;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;

                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;

                    default:
                        init3 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Failure of decorator 24 skips ref4 and reports Success to the root sequence.
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Decorator still running: ref4 is ticked, and if it finishes, only ref4 is reset so
            // that it restarts on the next tick.
            default:
                switch (Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }

                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets init3 back to true, resets decorator 24 and then ref4, but only after node 3 has been
    /// ticked.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }

        init3 = true;
        sender.ResetAgent(24, sender, string.Empty, 0f);

        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Ticks ref4 with the sender's agent and data, and resets it once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;

            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;

            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref4 only when node 4 has ticked since its last reset.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }

        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }
    /// <summary>
    /// Decorator 27 guarding the inner sequence (node 6). The Success, Failure and Running rules
    /// are the same as in Tick1, including the Failure-to-Success skip.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        // 0.2 is the only non-zero float parameter in this tree. TickAgent exposes it as
        // ActiveFloatParameter while decorator 27 runs, and Reset5 passes the same value when
        // resetting it.
        Behave.Runtime.BehaveResult result = sender.TickAgent(27, init5, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 27;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;

                    case Behave.Runtime.BehaveResult.Failure:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;

                    default:
                        init5 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Decorator still running: if the inner sequence finishes, Reset6 puts idx6 back to 0,
            // so the next tick begins again at action 11.
            default:
                switch (Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }

                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets init5 back to true, resets decorator 27 with its 0.2 parameter and then resets the
    /// inner sequence, but only after node 5 has been ticked.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) {
            return;
        }

        init5 = true;
        sender.ResetAgent(27, sender, string.Empty, 0.2f);

        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Inner sequence: action 11, then action 8. Unlike the root, a child's Success moves on to the
    /// next child within the same tick. Example: action 11 succeeds, idx6 becomes 1 and Tick6 calls
    /// itself, so action 8 is ticked immediately. If action 8 returns Running, the sequence reports
    /// Running and the next tick resumes at action 8. If it returns Success, idx6 becomes 2, the
    /// sequence is reset and reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result;

        switch (idx6) {
            case 0:
                result = Tick7(sender);
                break;
            case 1:
                result = Tick8(sender);
                break;
            default:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx6++;

                if (idx6 >= 2) {
                    Reset6(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                // idx6 - 1 is the child that just finished, and the recursive call ticks the next
                // child in the same tick.
                switch (idx6 - 1) {
                    case 0:
                        return Tick6(sender);

                    case 1:
                        return Tick6(sender);

                    default:
                        return Behave.Runtime.BehaveResult.Running;
                }

            // A Failure from either child resets both children and returns Failure.
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;

            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts idx6 back to 0 and resets both leaf actions, but only if node 6 has ticked since its
    /// last reset.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) {
            return;
        }

        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        rst6 = false;
    }
    /// <summary>
    /// Leaf that ticks action 11 through the sender. init7 is true only on the first call of each
    /// activation.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult bhrt = sender.TickAgent(11, init7, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        // Example: action 11 returns Running, so init7 becomes false, and the next tick calls
        // TickAgent with init false, skipping the init forward. Any finished result makes init7
        // true again, as does Reset7.
        init7 = (bhrt != Behave.Runtime.BehaveResult.Running);

        if (bhrt == Behave.Runtime.BehaveResult.Success) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (bhrt == Behave.Runtime.BehaveResult.Failure) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init7 back to true and resets action 11 through sender.ResetAgent, but only if it has
    /// ticked since its last reset.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) {
            return;
        }

        init7 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        rst7 = false;
    }
    /// <summary>
    /// Leaf for action 8, following the same rules as Tick7. It runs only after action 11 has
    /// succeeded within the inner sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult bhrt = sender.TickAgent(8, init8, sender, string.Empty, 0f);
        sender.LastTickedAction = 8;
        init8 = (bhrt != Behave.Runtime.BehaveResult.Running);

        if (bhrt == Behave.Runtime.BehaveResult.Success) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (bhrt == Behave.Runtime.BehaveResult.Failure) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init8 back to true and resets action 8 through sender.ResetAgent, but only if it has
    /// ticked since its last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) {
            return;
        }

        init8 = true;
        sender.ResetAgent(8, sender, string.Empty, 0f);
        rst8 = false;
    }
}

/// <summary>
/// Runs a fixed eight-step sequence of leaf actions for one agent, calling action ids 18, 17, 20,
/// 6, 20, 6, 20 and 17 in that order, each with its own string and float parameter. Tick stores the
/// agent and data, then hands control to Tick0, which uses idx0 to pick the current step (Tick1 to
/// Tick8). Each step calls sender.TickAgent, which sends its id to an init, tick or reset forward
/// delegate, or to the agent itself when no delegate is set. Those delegates are stored through
/// SetInitForward, SetTickForward and SetResetForward, or bound by name through ReflectForwards. A
/// Reset requested while a tick is running is held in resetRequest and only carried out after Tick
/// returns, and the rst flags limit resets to steps that have been ticked since their last reset.
/// </summary>
public class BTBehaviourLibraryPrehistoricT20 : Behave.Runtime.Tree {
    private float activeFloatParameter;
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Set from Resources.Time at the start of each Tick, before any step runs, so every action in
    /// one tick sees the same value through LastTickTime.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    private bool tickActive;
    /// <summary>
    /// Set by Reset when it is called during a tick; Tick checks it after the sequence returns and
    /// then performs the reset.
    /// </summary>
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// For each handled action the fields come in threes: AIF is the init forward, ATF the tick
    /// forward and ARF the reset forward; this trio serves id 18 and the next three trios serve ids
    /// 17, 20 and 6.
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
    /// <summary>
    /// Index of the sequence step Tick0 runs next, 0 to 7; Reset0 puts it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rst0 to rst8 record that a node has been ticked since its last reset; each Reset helper
    /// returns at once while its flag is false, so untouched steps are not reset again.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    /// <summary>
    /// Initialises the runtime, gives the agent to base.Init and, when reflectAgent is true, binds
    /// forwards by name against the agent through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT20(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Uses the two-argument constructor with reflectAgent set to true, so forwards are always
    /// reflected from the agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT20(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// activeComponent and activeID hold -1 when no step or action is being handled.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// init1 to init8 start true, so the first tick of each step passes init=true and its init
    /// forward runs; a step sets its flag to false only while it keeps returning Running.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    /// <summary>
    /// Initialises only the runtime; unlike the other constructors it does not call base.Init or
    /// bind any forwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT20() {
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
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        // Also copies the value into lastTicked, so LastTicked holds whichever of action or
        // decorator was set most recently.
        set {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        // Same as LastTickedAction: the value is stored and also copied into lastTicked.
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
            return "FLYING/EldriarBreathWanderFly";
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
            return 64;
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
        // The setter ignores its value; the getter returns true in every case.
        set {
        }
    }
    /// <summary>
    /// Records which node is running and clears activeReferenceTree, as no step in this tree refers
    /// to another tree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        activeReferenceTree = null;
    }
    /// <summary>
    /// tickActive stays true for the whole call to Tick0, so any Reset arriving in that time is
    /// deferred; agent and data are only held while the tick runs and are cleared afterwards.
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
        // Carries out a reset requested during the tick with the same agent, sender and data; at
        // this point tickActive is false, so Reset proceeds instead of deferring again.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Inside a tick it only sets resetRequest and returns; otherwise it resets the whole sequence
    /// and puts the last ticked action, decorator and context back to Unknown.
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
    /// Runs one action for sender: the id selects which forward trio is used, and the string and
    /// float parameters are exposed through ActiveStringParameter and ActiveFloatParameter only for
    /// the length of this call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 18:
            // The init forward runs only when init is true and the delegate is set; only a Failure
            // from it stops the action, and any other result goes on to the tick forward in the
            // same call.
            if (init && AIFStop != null && AIFStop.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFStop != null) {
                result = ATFStop.Invoke(sender);
            } else {
                // With no tick forward bound, the agent held by sender ticks itself instead.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 17:
            if (init && AIFStartAnimation != null && AIFStartAnimation.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFStartAnimation != null) {
                result = ATFStartAnimation.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 20:
            if (init && AIFWait != null && AIFWait.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFWait != null) {
                result = ATFWait.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 6:
            if (init && AIFEnableBreath != null && AIFEnableBreath.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFEnableBreath != null) {
                result = ATFEnableBreath.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // An id other than 18, 17, 20 or 6 is logged and reported as Failure, which makes Tick0
        // reset the sequence and fail.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            result = Behave.Runtime.BehaveResult.Failure;
            break;
        }
        // Clears the per-call values so they do not leak into the next action.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Calls the reset forward for a handled id when one is bound; otherwise, and also for any id
    /// not listed, the agent held by sender resets itself.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 18:
            if (ARFStop != null) {
                ARFStop.Invoke(sender);
                // A bound reset forward returns here after clearing activeID.
                activeID = -1;
                return;
            }
            break;
        case 17:
            if (ARFStartAnimation != null) {
                ARFStartAnimation.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 20:
            if (ARFWait != null) {
                ARFWait.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 6:
            if (ARFEnableBreath != null) {
                ARFEnableBreath.Invoke(sender);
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
    /// Stores the init delegate for ids 18, 17, 20 and 6 and returns true; any other id is rejected
    /// with false and nothing changes.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
        case 18:
            AIFStop = init;
            return true;
        case 17:
            AIFStartAnimation = init;
            return true;
        case 20:
            AIFWait = init;
            return true;
        case 6:
            AIFEnableBreath = init;
            return true;
        default:
            return false;
        }
    }
    /// <summary>
    /// Same id mapping as SetInitForward, for the tick delegates.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
        case 18:
            ATFStop = tick;
            return true;
        case 17:
            ATFStartAnimation = tick;
            return true;
        case 20:
            ATFWait = tick;
            return true;
        case 6:
            ATFEnableBreath = tick;
            return true;
        default:
            return false;
        }
    }
    /// <summary>
    /// Same id mapping as SetInitForward, for the reset delegates.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
        case 18:
            ARFStop = reset;
            return true;
        case 17:
            ARFStartAnimation = reset;
            return true;
        case 20:
            ARFWait = reset;
            return true;
        case 6:
            ARFEnableBreath = reset;
            return true;
        default:
            return false;
        }
    }
    /// <summary>
    /// Passes each handled id with an action name to the base ReflectForwards so forwards can be
    /// bound by name on target; a null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            base.ReflectForwards(target, 18, "StopAction");
            base.ReflectForwards(target, 17, "StartAnimationAction");
            base.ReflectForwards(target, 20, "WaitAction");
            base.ReflectForwards(target, 6, "EnableBreathAction");
        }
    }
    /// <summary>
    /// Hands each of the twelve forward fields by reference to Resources.ClearDelegate together
    /// with target, so that helper can change the stored delegate in place.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEnableBreath, target);
    }
    /// <summary>
    /// Sequence node: runs the step at idx0; Success moves to the next step, Failure resets the
    /// sequence and fails it, and Running keeps idx0 so the same step is ticked again next time.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult childResult;
        switch (idx0) {
        case 0:
            childResult = Tick1(sender);
            break;
        case 1:
            childResult = Tick2(sender);
            break;
        case 2:
            childResult = Tick3(sender);
            break;
        case 3:
            childResult = Tick4(sender);
            break;
        case 4:
            childResult = Tick5(sender);
            break;
        case 5:
            childResult = Tick6(sender);
            break;
        case 6:
            childResult = Tick7(sender);
            break;
        case 7:
            childResult = Tick8(sender);
            break;
        // An idx0 outside 0 to 7 resets the sequence and counts as Success.
        default:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (childResult) {
        case Behave.Runtime.BehaveResult.Success:
            // Example: on the first tick Tick1 succeeds and idx0 becomes 1, so Running is
            // returned; on the next tick Tick2 succeeds, idx0 becomes 2 and Tick0 calls itself to
            // run Tick3 in the same tick.
            idx0++;
            // After the eighth step succeeds idx0 reaches 8, the sequence resets to step 0 and
            // reports Success.
            if (idx0 >= 8) {
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // Only from idx0 2 onward do later steps follow within the same tick; after the first
            // step succeeds the tick ends with Running.
            if (idx0 > 1) {
                return Tick0(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        // A failing step resets every step that was ticked and puts idx0 back to 0, so the next
        // tick starts the sequence over.
        case Behave.Runtime.BehaveResult.Failure:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets idx0 and then each step in order; each step's own rst flag decides whether it does
    /// anything.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst0 = false;
    }
    /// <summary>
    /// First step: action 18 with empty string and 0 float parameter; calls go through sender, so
    /// sender's TickAgent does the dispatch.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent(18, init1, sender, string.Empty, 0f);
        // Sets the last ticked action on sender right after the call, whatever the result.
        sender.LastTickedAction = 18;
        // init1 becomes true again once the action finishes, so the next run passes init=true;
        // while Running it stays false so the init forward is not repeated.
        init1 = result != Behave.Runtime.BehaveResult.Running;
        // Success and Failure both reset the step before returning, so a finished action gets its
        // reset forward called at once.
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets only a step that has been ticked: it restores init1 and asks sender to reset action
    /// 18 with the same parameters as the tick.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }
        init1 = true;
        sender.ResetAgent(18, sender, string.Empty, 0f);
        rst1 = false;
    }
    /// <summary>
    /// Second step: action 17 with the string parameter "Fly breath fire"; it follows the same
    /// init, result and reset pattern as Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = sender.TickAgent(17, init2, sender, "Fly breath fire", 0f);
        sender.LastTickedAction = 17;
        init2 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Passes the same string as Tick2 so a reset forward sees the parameters of the run it ends.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(17, sender, "Fly breath fire", 0f);
        rst2 = false;
    }
    /// <summary>
    /// Third step: action 20 with float parameter 0.1; it runs in the same tick that Tick2
    /// succeeded in.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(20, init3, sender, string.Empty, 0.1f);
        sender.LastTickedAction = 20;
        init3 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 20 with the same 0.1 parameter used by Tick3.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.1f);
        rst3 = false;
    }
    /// <summary>
    /// Fourth step: action 6 with string parameter "True".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result = sender.TickAgent(6, init4, sender, "True", 0f);
        sender.LastTickedAction = 6;
        init4 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 6 with the "True" parameter used by Tick4.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(6, sender, "True", 0f);
        rst4 = false;
    }
    /// <summary>
    /// Fifth step: action 20 again, with float parameter 2; it shares the action id with Tick3 and
    /// Tick7 but keeps its own init5 and rst5 state.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent(20, init5, sender, string.Empty, 2f);
        sender.LastTickedAction = 20;
        init5 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 20 with the 2 parameter used by Tick5.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) {
            return;
        }
        init5 = true;
        sender.ResetAgent(20, sender, string.Empty, 2f);
        rst5 = false;
    }
    /// <summary>
    /// Sixth step: action 6 again, this time with string parameter "False".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result = sender.TickAgent(6, init6, sender, "False", 0f);
        sender.LastTickedAction = 6;
        init6 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 6 with the "False" parameter used by Tick6.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent(6, sender, "False", 0f);
        rst6 = false;
    }
    /// <summary>
    /// Seventh step: action 20 with float parameter 0.15.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent(20, init7, sender, string.Empty, 0.15f);
        sender.LastTickedAction = 20;
        init7 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 20 with the 0.15 parameter used by Tick7.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) {
            return;
        }
        init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.15f);
        rst7 = false;
    }
    /// <summary>
    /// Last step: action 17 with string parameter "Fly in place"; its Success makes idx0 reach 8
    /// and ends the whole sequence with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result = sender.TickAgent(17, init8, sender, "Fly in place", 0f);
        sender.LastTickedAction = 17;
        init8 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 17 with the "Fly in place" parameter used by Tick8.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(17, sender, "Fly in place", 0f);
        rst8 = false;
    }
}

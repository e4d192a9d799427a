/*
 * Runs a fixed behaviour tree as a two-step sequence. The first step is guarded by decorator 36
 * and runs action 23 with "Dive" and then action 22 with 1f. The second step is guarded by
 * decorator 34 and runs the referenced tree held in ref6. Tick stores the agent and data, then
 * walks from Tick0 down through the numbered TickN/ResetN pairs; each leaf calls sender.TickAgent,
 * which dispatches by id to an init forward, a tick forward, or the sender's active agent. The
 * idx, rst and init fields keep each node's progress between calls, so a Running node resumes on
 * the next Tick, and a Reset requested mid-tick is held until Tick finishes.
 */
using Behave.Runtime;

/// <summary>
/// Each action or decorator id (17, 22, 23, 25, 26, 32, 34, 36) owns up to three forward delegates:
/// init, tick and reset. TickAgent and ResetAgent use them when set and fall back to the sender's
/// active agent otherwise.
/// </summary>
public class BTBehaviourLibraryPetsT49 :
    Tree
{
    /// <summary>
    /// Default constructor used by the Behave Editor. Please do not use.
    /// </summary>
    internal BTBehaviourLibraryPetsT49()
    {
        // Only initialises Core; unlike the runtime constructors it does not call base.Init or
        // reflect forwards from an agent.
        Core.Init();
    }

    /// <summary>
    /// Delegates to the two-argument constructor with reflectAgent true, so forwards are bound from
    /// the agent's methods.
    /// </summary>
    internal BTBehaviourLibraryPetsT49(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Internal constructor used to construct at runtime. Please do not use.
    /// </summary>
    internal BTBehaviourLibraryPetsT49(IAgent agent, bool reflectAgent)
    {
        // Puts the tree in its idle state: no active node id or component, and Unknown for
        // context, last action and last decorator.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;

        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        // Each node starts with init true so the first TickAgent call for it is flagged as an
        // initial tick.
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;

        // A fresh referenced tree per instance; Tick6 and Reset6 drive it, and SetActiveComponent
        // exposes it while component 6 is active.
        ref6 = new BTBehaviourLibraryPetsT59();

        Core.Init();
        if (resetRequest)
        {
        }
        // base.Init runs before ReflectForwards, so the base tree is set up for the agent before
        // forwards are looked up on it.
        base.Init(agent);
        if (reflectAgent)
        {
            // With reflectAgent false, no forwards are set, and every TickAgent/ResetAgent call
            // falls back to sender.ActiveAgent until SetInitForward, SetTickForward or
            // SetResetForward are used.
            this.ReflectForwards(agent);
        }
    }

    float activeFloatParameter;
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    float lastTickTime;
    int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to decide whether to run now or defer.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set by Reset when called during a tick; Tick checks it after Tick0 returns and performs the
    /// reset then.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// Copy of the init flag passed to the current TickAgent call, exposed through TickInit.
    /// </summary>
    bool init;

    /// <summary>
    /// Index of the TickN node currently being evaluated (0 to 6), or -1 before any tick.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
 
    // Internal parameters
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// init2 to init5 hold whether nodes 2 to 5 should next be ticked as a fresh start; Running
    /// keeps them false and a reset sets them true again.
    /// </summary>
    bool init2 = true, init3 = true, init4 = true, init5 = true;
 
    BTBehaviourLibraryPetsT59 ref6 = new BTBehaviourLibraryPetsT59();
 
    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }
 
    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// Stored as the library's context enum, so any int written here is cast directly without range
    /// checking.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 3f; }
    }

    public override int ActiveID
    {
        get { return activeID; }
    }

    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get { return lastTicked; }
    }

    /// <summary>
    /// Getter and setter share one backing enum; the setter also copies the value into lastTicked,
    /// so LastTicked reports whichever of action or decorator was set most recently.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            // Overwrites lastTicked just as LastTickedAction does; a decorator tick after an
            // action tick leaves lastTicked holding the decorator id.
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    public override string Name
    {
        get { return "ALSATO/CollectLootFly"; }
    }
 
    /// <summary>
    /// Returns the fixed Name string.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    public override bool TickInit
    {
        get { return init; }
    }

    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override int DataSize
    {
        get { return 136; }
    }

    public override bool DebugAvailable
    {
        get { return false; }
    }

    public override byte[] AssetData
    {
        get { return null; }
    }

    /// <summary>
    /// Records which node is active. For id 6, ActiveReferenceTree returns ref6 so callers can
    /// reach the nested tree; for every other id it is null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case (6):
                activeReferenceTree = ref6;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }
 
    /// <summary>
    /// Always reports true; the setter accepts and discards any value.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set
        {
        }
    }

    /// <summary>
    /// Entry point for one evaluation pass. Agent and data are held only for the duration of Tick0
    /// so that leaves can read them through ActiveAgent and ActiveData, then cleared to null before
    /// returning.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Stamped before evaluation starts, so LastTickTime reflects when this pass began, not
        // when it ended.
        lastTickTime = Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;

        // tickActive is cleared before the deferred-reset check, so the Reset call below takes the
        // immediate path instead of deferring again.
        tickActive = false;

        if (resetRequest)
        {
            // The result computed before the reset is still returned; the reset only affects the
            // next Tick.
            Reset(agent, sender, data);
        }

        return result;
    }
 
    /// <summary>
    /// Resets every node that was ticked since its last reset, via Reset0, and clears the last
    /// action, decorator and context back to Unknown. Called during Tick, it only records the
    /// request.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;

        // Agent and data are set temporarily so reset forwards reached through Reset0 can read
        // them, matching how Tick exposes them.
        activeAgent = agent;
        activeData = data;
 
        Reset0(sender);

        activeData = null;
        activeAgent = null;

        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
 
    /// <summary>
    /// Dispatches one action or decorator tick by id. While a forward runs, ActiveID, TickInit,
    /// ActiveStringParameter and ActiveFloatParameter describe the call. Afterwards, the id, string
    /// and float are reset to -1, empty and 0.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
 
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case (25):
                // On an initial tick a Failure from the init forward ends the call with Failure.
                // Any other init result is discarded and evaluation continues. Example: init true,
                // AIFStop returns Success, ATFStop is null, so the result comes from
                // sender.ActiveAgent.Tick(sender).
                if (init && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((ATFStop != null))
                    {
                        result = ATFStop(sender);
                    }
                    else
                    {
                        // With no tick forward bound, the agent of the sender tree decides the
                        // result, not this tree's own activeAgent.
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case (23):
                if (init && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((ATFStartAnimation != null))
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case (17):
                if (init && (AIFLanding != null) && (AIFLanding(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((ATFLanding != null))
                    {
                        result = ATFLanding(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case (26):
                if (init && (AIFStopFlying != null) && (AIFStopFlying(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((ATFStopFlying != null))
                    {
                        result = ATFStopFlying(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case (22):
                if (init && (AIFSeekTarget != null) && (AIFSeekTarget(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((ATFSeekTarget != null))
                    {
                        result = ATFSeekTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case (32):
                if (init && (DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((DTFDuration != null))
                    {
                        result = DTFDuration(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case (36):
                if (init && (DIFIfNotGrounded != null) && (DIFIfNotGrounded(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((DTFIfNotGrounded != null))
                    {
                        result = DTFIfNotGrounded(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            case (34):
                if (init && (DIFIfGrounded != null) && (DIFIfGrounded(sender) == BehaveResult.Failure))
                {
                    result = BehaveResult.Failure;
                }
                else
                    if ((DTFIfGrounded != null))
                    {
                        result = DTFIfGrounded(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                break;
            default:
                // An id with no case here is logged and treated as Failure, so the calling node
                // resets as on a normal failure.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
 
        // Cleared after the switch so the properties read as idle between calls; init is left
        // holding its last value.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
 
        return result;
    }
 
    /// <summary>
    /// Resets one action or decorator by id. A bound reset forward replaces the agent reset
    /// entirely. If none is bound, or the id is unknown, sender.ActiveAgent.Reset(sender) runs
    /// instead.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case (25):
                // The early return clears only activeID; the string and float parameters keep the
                // values set above until the next TickAgent or ResetAgent call writes them.
                if ((ARFStop != null))
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (23):
                if ((ARFStartAnimation != null))
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (17):
                if ((ARFLanding != null))
                {
                    ARFLanding(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (26):
                if ((ARFStopFlying != null))
                {
                    ARFStopFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (22):
                if ((ARFSeekTarget != null))
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (32):
                if ((DRFDuration != null))
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (36):
                if ((DRFIfNotGrounded != null))
                {
                    DRFIfNotGrounded(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (34):
                if ((DRFIfGrounded != null))
                {
                    DRFIfGrounded(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Reached when no reset forward was bound for the id, including ids with no case above.
        sender.ActiveAgent.Reset(sender);
 
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
 
    /// <summary>
    /// Binds the init forward for a known id and returns true. Unknown ids leave every delegate
    /// unchanged and return false. Passing null unbinds, so the id falls back to the agent on its
    /// next tick.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case (25):
                AIFStop = init;
                break;
            case (23):
                AIFStartAnimation = init;
                break;
            case (17):
                AIFLanding = init;
                break;
            case (26):
                AIFStopFlying = init;
                break;
            case (22):
                AIFSeekTarget = init;
                break;
            case (32):
                DIFDuration = init;
                break;
            case (36):
                DIFIfNotGrounded = init;
                break;
            case (34):
                DIFIfGrounded = init;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping as SetInitForward, but for the delegate that produces the per-tick result in
    /// TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (25):
                ATFStop = tick;
                break;
            case (23):
                ATFStartAnimation = tick;
                break;
            case (17):
                ATFLanding = tick;
                break;
            case (26):
                ATFStopFlying = tick;
                break;
            case (22):
                ATFSeekTarget = tick;
                break;
            case (32):
                DTFDuration = tick;
                break;
            case (36):
                DTFIfNotGrounded = tick;
                break;
            case (34):
                DTFIfGrounded = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping again, for the delegate ResetAgent calls instead of the agent reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (25):
                ARFStop = reset;
                break;
            case (23):
                ARFStartAnimation = reset;
                break;
            case (17):
                ARFLanding = reset;
                break;
            case (26):
                ARFStopFlying = reset;
                break;
            case (22):
                ARFSeekTarget = reset;
                break;
            case (32):
                DRFDuration = reset;
                break;
            case (36):
                DRFIfNotGrounded = reset;
                break;
            case (34):
                DRFIfGrounded = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Passes each of the eight ids with its name to the base three-argument ReflectForwards. A
    /// null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
 
            this.ReflectForwards(target, 25, "StopAction");
            this.ReflectForwards(target, 23, "StartAnimationAction");
            this.ReflectForwards(target, 17, "LandingAction");
            this.ReflectForwards(target, 26, "StopFlyingAction");
            this.ReflectForwards(target, 22, "SeekTargetAction");
            this.ReflectForwards(target, 32, "DurationDecorator");
            this.ReflectForwards(target, 36, "IfNotGroundedDecorator");
            this.ReflectForwards(target, 34, "IfGroundedDecorator");

        }
    }
 
    /// <summary>
    /// Calls Resources.ClearDelegate on all 24 forward delegates with the same target, three per
    /// id.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFLanding, target);
        Resources.ClearDelegate(ref ATFLanding, target);
        Resources.ClearDelegate(ref ARFLanding, target);
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFIfNotGrounded, target);
        Resources.ClearDelegate(ref DTFIfNotGrounded, target);
        Resources.ClearDelegate(ref DRFIfNotGrounded, target);
        Resources.ClearDelegate(ref DIFIfGrounded, target);
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
    }

    /// <summary>
    /// Naming pattern for each id: the IF field is the init forward, TF the tick forward and RF the
    /// reset forward. The A prefix marks actions and the D prefix decorators.
    /// </summary>
    TickForward AIFStop, ATFStop;
    ResetForward ARFStop;
 
    TickForward AIFStartAnimation, ATFStartAnimation;
    ResetForward ARFStartAnimation;
 
    TickForward AIFLanding, ATFLanding;
    ResetForward ARFLanding;
 
    TickForward AIFStopFlying, ATFStopFlying;
    ResetForward ARFStopFlying;
 
    TickForward AIFSeekTarget, ATFSeekTarget;
    ResetForward ARFSeekTarget;
 
    TickForward DIFDuration, DTFDuration;
    ResetForward DRFDuration;
 
    TickForward DIFIfNotGrounded, DTFIfNotGrounded;
    ResetForward DRFIfNotGrounded;
 
    TickForward DIFIfGrounded, DTFIfGrounded;
    ResetForward DRFIfGrounded;
 
    /// <summary>
    /// Sequence over Tick5 then Tick4, with idx0 holding the child to resume. Success moves on to
    /// the next child in the same call, Failure resets the whole sequence, and Running returns with
    /// idx0 unchanged.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks this node as needing a reset, so Reset0 does work only after the node has been
        // ticked.
        rst0 = true;
        SetActiveComponent(0);
        switch (idx0)
        {
            case (0):
                {
                    switch (Tick5(sender))
                    {
                        case (BehaveResult.Success):
                            // Example: the first child succeeds, idx0 becomes 1, which is still
                            // below 2, and idx0 - 1 is 0. The method recurses and ticks Tick4 in
                            // the same pass instead of waiting for the next Tick.
                            idx0++;
                            if (idx0 >= 2)
                            {
                                Reset0(sender);
                                return BehaveResult.Success;
                            }
                            switch (idx0 - 1)
                            {
                                case 0:
                                    return Tick0(sender);
                                case 1:
                                    return Tick0(sender);
                                default:
                                    return BehaveResult.Running;
                            }
                        // A failing child fails the whole sequence and returns idx0 to 0, so the
                        // next Tick starts again from Tick5.
                        case (BehaveResult.Failure):
                            Reset0(sender);
                            return BehaveResult.Failure;
                        default:
                            return BehaveResult.Running;
                    }
                }
            case (1):
                {
                    switch (Tick4(sender))
                    {
                        case (BehaveResult.Success):
                            idx0++;
                            if (idx0 >= 2)
                            {
                                Reset0(sender);
                                // The second child succeeded, so idx0 reached 2. The sequence
                                // resets its children before reporting Success, and the next Tick
                                // starts it over.
                                return BehaveResult.Success;
                            }
                            switch (idx0 - 1)
                            {
                                case 0:
                                    return Tick0(sender);
                                case 1:
                                    return Tick0(sender);
                                default:
                                    return BehaveResult.Running;
                            }
                        case (BehaveResult.Failure):
                            Reset0(sender);
                            return BehaveResult.Failure;
                        default:
                            return BehaveResult.Running;
                    }
                }
            // Reached only if idx0 holds a value other than 0 or 1; the sequence resets and
            // reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
    }
 
    /// <summary>
    /// Returns early if the node was not ticked since the last reset. Otherwise it rewinds idx0 and
    /// resets both children, which in turn reset only their own ticked subtrees.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset5(sender);
        Reset4(sender);
        rst0 = false;
    }
 
    /// <summary>
    /// Sequence of action 23 then action 22, following the same idx and recursion rules as Tick0.
    /// After Tick2 succeeds, idx1 - 1 is 0, so Tick3 runs in the same pass.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        switch (idx1)
        {
            case (0):
                {
                    switch (Tick2(sender))
                    {
                        case (BehaveResult.Success):
                            idx1++;
                            if (idx1 >= 2)
                            {
                                Reset1(sender);
                                return BehaveResult.Success;
                            }
                            switch (idx1 - 1)
                            {
                                case 0:
                                    return Tick1(sender);
                                default:
                                    return BehaveResult.Running;
                            }
                        case (BehaveResult.Failure):
                            Reset1(sender);
                            return BehaveResult.Failure;
                        default:
                            return BehaveResult.Running;
                    }
                }
            case (1):
                {
                    switch (Tick3(sender))
                    {
                        case (BehaveResult.Success):
                            idx1++;
                            if (idx1 >= 2)
                            {
                                Reset1(sender);
                                return BehaveResult.Success;
                            }
                            switch (idx1 - 1)
                            {
                                case 0:
                                    return Tick1(sender);
                                default:
                                    return BehaveResult.Running;
                            }
                        case (BehaveResult.Failure):
                            Reset1(sender);
                            return BehaveResult.Failure;
                        default:
                            return BehaveResult.Running;
                    }
                }
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }
    }
 
    /// <summary>
    /// Rewinds the action sequence and resets both actions, each guarded by its own rst flag.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
 
    /// <summary>
    /// Leaf for action 23 with the string parameter "Dive". The leaf resets itself when the action
    /// finishes, so the next run starts with init true.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult result = sender.TickAgent(23, init2, sender, "Dive", 0f);
        sender.LastTickedAction = 23;
        // Running leaves init2 false so the continuing action is not re-initialised. Success or
        // Failure sets it true for the next start.
        init2 = result != BehaveResult.Running;

        switch (result)
        {
            case (BehaveResult.Success):
                Reset2(sender);
                return BehaveResult.Success;
            case (BehaveResult.Failure):
                Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
 
    /// <summary>
    /// Sets init2 back to true and tells the sender to reset action 23 with the same parameters
    /// used when ticking it.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(23, sender, "Dive", 0f);
        rst2 = false;
    }
 
    /// <summary>
    /// Leaf for action 22, passing 1f as its float parameter. Apart from the id and parameters, it
    /// works the same way as Tick2.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult result = sender.TickAgent(22, init3, sender, string.Empty, 1f);
        sender.LastTickedAction = 22;
        init3 = result != BehaveResult.Running;

        switch (result)
        {
            case (BehaveResult.Success):
                Reset3(sender);
                return BehaveResult.Success;
            case (BehaveResult.Failure):
                Reset3(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
 
    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(22, sender, string.Empty, 1f);
        rst3 = false;
    }
 
    /// <summary>
    /// Decorator 34 guarding the referenced tree in Tick6. The decorator's own result decides
    /// whether the child's outcome counts or the subtree is skipped.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(34, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 34;

        switch (result)
        {
            // The decorator passed, so the child's Success or Failure becomes this node's result.
            // If the child is still running, init4 goes false so the decorator is not
            // re-initialised next pass.
            case (BehaveResult.Success):
                {
                    switch (Tick6(sender))
                    {
                        case (BehaveResult.Success):
                            Reset4(sender);
                            return BehaveResult.Success;
                        case (BehaveResult.Failure):
                            Reset4(sender);
                            return BehaveResult.Failure;
                        default:
                            init4 = false;
                            return BehaveResult.Running;
                    }
                }
            // A failing decorator skips the child and reports Success, so Tick0 moves on instead
            // of failing. Example: decorator 34 returns Failure, Reset4 runs, and Tick0 treats the
            // step as done.
            case (BehaveResult.Failure):
                Reset4(sender);
                return BehaveResult.Success;
            // While the decorator itself is Running, the child still ticks every pass. A finished
            // child is reset so it restarts on the next pass, and the node stays Running whatever
            // the child returns.
            default:
                switch (Tick6(sender))
                {
                    case (BehaveResult.Success):
                        Reset6(sender);
                        break;
                    case (BehaveResult.Failure):
                        Reset6(sender);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }
 
    /// <summary>
    /// Resets the decorator through the sender and then the referenced tree. The rst flags inside
    /// keep each step from running again after a reset.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(34, sender, string.Empty, 0f);
        Reset6(sender);
        rst4 = false;
    }
 
    /// <summary>
    /// Decorator 36 guarding the action sequence in Tick1, with the same outcome mapping as Tick4.
    /// Example: decorator returns Success and Tick1 returns Running, so init5 becomes false and
    /// Tick0 returns Running with idx0 still 0.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(36, init5, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 36;

        switch (result)
        {
            case (BehaveResult.Success):
                {
                    switch (Tick1(sender))
                    {
                        case (BehaveResult.Success):
                            Reset5(sender);
                            return BehaveResult.Success;
                        case (BehaveResult.Failure):
                            Reset5(sender);
                            return BehaveResult.Failure;
                        default:
                            init5 = false;
                            return BehaveResult.Running;
                    }
                }
            // Failure of decorator 36 counts as Success, so Tick0 advances straight to Tick4 in
            // the same pass.
            case (BehaveResult.Failure):
                Reset5(sender);
                return BehaveResult.Success;
            // While the decorator runs, the action sequence keeps being ticked. A finished
            // sequence is reset so it restarts, and this node reports Running.
            default:
                switch (Tick1(sender))
                {
                    case (BehaveResult.Success):
                        Reset1(sender);
                        break;
                    case (BehaveResult.Failure):
                        Reset1(sender);
                        break;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }
 
    /// <summary>
    /// Resets decorator 36 through the sender, then the whole action sequence below it.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(36, sender, string.Empty, 0f);
        Reset1(sender);
        rst5 = false;
    }
 
    /// <summary>
    /// Runs the referenced tree with the sender's current agent and data. Its Success or Failure
    /// resets it, so the next call starts it fresh; Running keeps its state for the next pass.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // The sender is passed on, so leaves inside ref6 also dispatch through this same sender.
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case (BehaveResult.Success):
                Reset6(sender);
                return BehaveResult.Success;
            case (BehaveResult.Failure):
                Reset6(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
 
    /// <summary>
    /// Does nothing unless ref6 was ticked since the last reset. Otherwise it resets ref6 with the
    /// sender's current agent and data.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
 
    /// <summary>
    /// Position in the Tick0 sequence: 0 means Tick5 is next, 1 means Tick4 is next. Reset0 sets it
    /// back to 0.
    /// </summary>
    int idx0;
 
    /// <summary>
    /// Each rst flag is set when its node is ticked and cleared by its reset, so reset chains skip
    /// subtrees that have not run since.
    /// </summary>
    bool rst0;
 
    /// <summary>
    /// Position in the Tick1 sequence: 0 means action 23 is next, 1 means action 22 is next.
    /// </summary>
    int idx1;
 
    bool rst1;
 
    bool rst2;
 
    bool rst3;
 
    bool rst4;
 
    bool rst5;
 
    bool rst6;
 
}

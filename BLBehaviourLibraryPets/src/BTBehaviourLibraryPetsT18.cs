/// <summary>
/// Runs one fixed behaviour tree: a root priority selector picks one of four three-step sequences
/// using the agent's SelectTopPriority answer. Each sequence runs a stop action (id 25 or 24), then
/// an animation action (id 23) with a clip name, then either a wait action (id 29) or a duration
/// decorator (id 32) that wraps a walk action (id 30). Every leaf goes through sender.TickAgent and
/// sender.ResetAgent, which send the numeric id to a bound forward delegate or to the agent's own
/// Tick or Reset. Node state lives in three kinds of field: idxN (which child a container is on),
/// initN (whether the next leaf call is a fresh start) and rstN (whether the node ran since its
/// last reset). ResetN methods walk that state down the tree. A Reset that arrives during a Tick is
/// deferred until the tick has finished.
/// </summary>
public class BTBehaviourLibraryPetsT18 : Behave.Runtime.Tree
{
    // DATA

    #region Data

    private float activeFloatParameter;
    /// <summary>
    /// Agent of the current Tick or Reset call, exposed through ActiveAgent; it is set only for the
    /// span of that call and is null otherwise.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    /// <summary>
    /// Caller's data object, with the same set-then-clear lifetime as activeAgent.
    /// </summary>
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Stamped from Behave.Runtime.Resources.Time at the start of each Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds the id from whichever of LastTickedAction or LastTickedDecorator was set most
    /// recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is evaluating the root; Reset reads it to decide whether to defer
    /// itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives mid-tick; Tick sees it after evaluation and calls Reset, which
    /// clears it.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init flag of the latest TickAgent call, reported as TickInit.
    /// </summary>
    private bool init;

    /// <summary>
    /// Forward triple for action id 25: AIF runs when the action starts (init), ATF runs on every
    /// tick, and ARF runs on reset. A null slot makes TickAgent or ResetAgent fall back to the
    /// agent's own Tick or Reset. The triples below follow the same pattern for their ids.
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

    /// <summary>
    /// Separate from the Stop triple above: these slots serve id 24, which ReflectForwards binds to
    /// the name "stopAction" with a lowercase s.
    /// </summary>
    private Behave.Runtime.TickForward AIFstop;
    private Behave.Runtime.TickForward ATFstop;
    private Behave.Runtime.ResetForward ARFstop;

    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;

    /// <summary>
    /// Decorator triple for id 32; TickAgent and ResetAgent handle it exactly like the action
    /// triples.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;

    #endregion

    #region ContainerData

    /// <summary>
    /// Branch chosen by the root selector: 1, 5, 9 or 13, the node number of the chosen sequence's
    /// Tick method. It is 0 after a reset.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN flag marks that node N was ticked since its last reset, so ResetN does work,
    /// including its ResetAgent call, only for nodes that actually ran.
    /// </summary>
    private bool rst0;

    /// <summary>
    /// idx1, idx5, idx9 and idx13 hold each sequence's current child position, 0 to 2, and go back
    /// to 0 when the sequence finishes or is reset.
    /// </summary>
    private int idx1;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;

    private int idx5;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;

    private int idx9;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;

    /// <summary>
    /// rst17 belongs to Tick17, which is the child of the decorator node 16 and not a direct child
    /// of sequence 13.
    /// </summary>
    private int idx13;
    private bool rst13;
    private bool rst14;
    private bool rst15;
    private bool rst16;
    private bool rst17;

    #endregion

    #region LogicData

    /// <summary>
    /// Node index set by SetActiveComponent as each TickN runs; it is -1 before the first tick.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    /// <summary>
    /// Published only during a TickAgent or ResetAgent dispatch and cleared to empty afterwards.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// When initN is true, the next TickAgent call for node N passes init=true so its init forward
    /// runs. The flag turns false while the node is Running and returns to true on completion or
    /// reset. init0 instead makes the root run a fresh selection.
    /// </summary>
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;
    private bool init14 = true;
    private bool init15 = true;
    private bool init16 = true;
    private bool init17 = true;

    #endregion

    // SETUP

    #region Setup

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    #endregion

    // PARAMETERS

    #region Parameters

    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The setter casts any int into ContextType with no range check; Reset puts it back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    /// <summary>
    /// Fixed value returned to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency => 3f;
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting this records the action id and also overwrites lastTicked, so LastTicked reports
    /// whichever of action or decorator was set last. Each leaf sets it on sender right after its
    /// TickAgent call.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "BASILISK/BasiliskWander"; } }
    public override string ToString() { return Name; }

    #endregion
    #region ReferenceParameters

    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    /// <summary>
    /// Fixed values reported to the runtime: this tree carries no asset data and offers no debug
    /// support.
    /// </summary>
    public override int DataSize { get { return 101; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }

    #endregion

    #region ExposedParameters

    /// <summary>
    /// Always reports true; any assigned value is discarded.
    /// </summary>
    public override bool Plugged { get => true; set { } }

    #endregion

    // LOGIC

    #region SetActiveComponent

    private void SetActiveComponent(int id)
    {
        // Records which node is executing; the reference tree is cleared because no node in this
        // tree runs a referenced subtree.
        activeComponent = id;
        { activeReferenceTree = null; }
    }

    #endregion
    #region Tick

    /// <summary>
    /// Runs one evaluation step. It publishes agent and data, stamps the time, evaluates the root
    /// and then clears them. Example: a forward that calls Reset on this tree while Tick0 is
    /// running only sets resetRequest. This method then performs the real Reset after Tick0
    /// returns, so node state is never torn down mid-evaluation.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        var result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // The reset uses the same agent, sender and data as the tick that just finished.
        if (resetRequest)
            Reset(agent, sender, data);
        return result;
    }

    #endregion
    #region Reset

    /// <summary>
    /// When no tick is active, it publishes agent and data and runs Reset0, which resets only nodes
    /// that ran since their last reset. It then returns the last ticked action, decorator and
    /// context to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Deferred here; the running Tick calls Reset again after evaluation finishes.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    #endregion

    #region TickAgent

    /// <summary>
    /// Sends a leaf or decorator tick by numeric id to its forward delegates or to the sender's
    /// agent. id, string and float are published through ActiveID, ActiveStringParameter and
    /// ActiveFloatParameter during the call so forwards and the agent can read them. If init is
    /// true and the init forward returns Failure, the tick is skipped and Failure is returned. A
    /// Success or Running result from the init forward is discarded, and only the tick result comes
    /// back.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        var result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int temp = id;
        switch (temp)
        {
            // Example: id 25 with init=true, AIFStop returning Success and ATFStop unbound; the
            // result comes from sender.ActiveAgent.Tick(sender).
            case 25:
                // Braceless nested if: the failure block belongs to the init check only, so a
                // non-init tick goes straight to the tick forward or the agent.
                if (init)
                    if (((object)AIFStop != null) && (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure))
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                if ((object)ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 23:
                if (init)
                    if (((object)AIFStartAnimation != null) && (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure))
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                if ((object)ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 29:
                if (init)
                    if (((object)AIFWait != null) && (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure))
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                if ((object)ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 24:
                if (init)
                    if (((object)AIFstop != null) && (AIFstop(sender) == Behave.Runtime.BehaveResult.Failure))
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                if ((object)ATFstop != null)
                    result = ATFstop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 30:
                if (init)
                    if (((object)AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure))
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                if ((object)ATFWalkRandomDir != null)
                    result = ATFWalkRandomDir(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 32:
                if (init)
                    if (((object)DIFDuration != null) && (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure))
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                if ((object)DTFDuration != null)
                    result = DTFDuration(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // Any id not listed here logs an error and fails without calling a forward or the
            // agent.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Cleared so that code reading these properties outside a dispatch sees id -1, an empty
        // string and 0.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    #endregion

    #region ResetAgent

    /// <summary>
    /// Mirrors TickAgent for resets. A bound reset forward handles its id and returns early. Any id
    /// without one, including an id that matches no case, falls through to the agent's own Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int temp = id;
        switch (temp)
        {
            case 25:
                if ((object)ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                if ((object)ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 29:
                if ((object)ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 24:
                if ((object)ARFstop != null)
                {
                    ARFstop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 30:
                if ((object)ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 32:
                if ((object)DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when the id has no reset forward bound or matches no case.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    #endregion

    #region SetDelegates

    /// <summary>
    /// Binds an init forward to an id and returns false, binding nothing, for an id this tree does
    /// not use. Passing null clears the slot, so TickAgent skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        int temp = id;
        switch (temp)
        {
            case 25: AIFStop = init; break;
            case 23: AIFStartAnimation = init; break;
            case 29: AIFWait = init; break;
            case 24: AIFstop = init; break;
            case 30: AIFWalkRandomDir = init; break;
            case 32: DIFDuration = init; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward; a null tick forward makes TickAgent use
    /// sender.ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        int temp = id;
        switch (temp)
        {
            case 25: ATFStop = tick; break;
            case 23: ATFStartAnimation = tick; break;
            case 29: ATFWait = tick; break;
            case 24: ATFstop = tick; break;
            case 30: ATFWalkRandomDir = tick; break;
            case 32: DTFDuration = tick; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table again; a null reset forward makes ResetAgent call sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        int temp = id;
        switch (temp)
        {
            case 25: ARFStop = reset; break;
            case 23: ARFStartAnimation = reset; break;
            case 29: ARFWait = reset; break;
            case 24: ARFstop = reset; break;
            case 30: ARFWalkRandomDir = reset; break;
            case 32: DRFDuration = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs each id with a member name and passes the binding to the base-class overload; a null
    /// target binds nothing. These pairs must stay in step with the ids handled by TickAgent,
    /// ResetAgent and the Set methods.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
            return;
        ReflectForwards(target, 25, "StopAction");
        ReflectForwards(target, 23, "StartAnimationAction");
        ReflectForwards(target, 29, "WaitAction");
        ReflectForwards(target, 24, "stopAction");
        ReflectForwards(target, 30, "WalkRandomDirAction");
        ReflectForwards(target, 32, "DurationDecorator");
    }

    /// <summary>
    /// Runs ClearDelegate once for each of the 18 forward slots, passing the target each time.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFstop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFstop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFstop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
    }

    #endregion
    #region ContainerEvaluations

    // FluxRootAI_1
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Root priority selector. Only on a fresh start (init0 true) does it ask the agent to rank
        // the options and map the answer to a sequence. While that sequence is Running, init0
        // stays false, so later ticks continue the same branch without asking again. Setting rst0
        // first tells Reset0 there is state to clear.
        rst0 = true;
        SetActiveComponent(0);
        if (init0)
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 0, 1, 2, 3, 0, 1, 2, 3 }))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                    idx0 = 5;
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
                    idx0 = 9;
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput4:
                    idx0 = 13;
                    break;
                // Unknown or any unmapped value fails at once, without changing idx0 or calling
                // Reset0.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        var result = Behave.Runtime.BehaveResult.Failure;
        // Each branch value equals the node number of its sequence, so the values step by four:
        // each sequence plus its three children.
        switch (idx0)
        {
            case 1:
                result = Tick1(sender);
                break;
            case 5:
                result = Tick5(sender);
                break;
            case 9:
                result = Tick9(sender);
                break;
            case 13:
                result = Tick13(sender);
                break;
        }
        // Success and Failure both end the root. Reset0 clears the chosen branch and sets init0
        // back to true, so the next Tick makes a new selection.
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                init0 = false;
                return Behave.Runtime.BehaveResult.Running;
            default: return Behave.Runtime.BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Guarded by rst0: a root that already reset itself on completion is skipped, so an outside
    /// Reset right after a finished tick does nothing. Of the four sequence resets, each returns at
    /// once unless that sequence ran.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
            return;
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset5(sender);
        Reset9(sender);
        Reset13(sender);
        rst0 = false;
    }

    // Sequence_2
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        // Sequence over Tick2, Tick3 and Tick4, with idx1 as the cursor. A child Success moves the
        // cursor on and, in this sequence, ticks the next child in the same call, so three
        // children that succeed at once finish the whole sequence in one tick. Failure resets and
        // fails. Running leaves idx1 in place so the next tick resumes there.
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result;
        switch (idx1)
        {
            case 0:
                result = Tick2(sender);
                break;
            case 1:
                result = Tick3(sender);
                break;
            case 2:
                result = Tick4(sender);
                break;
            // Reached only if idx1 is 3 or more on entry; it resets and reports Success.
            default:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx1++;
                if (idx1 >= 3)
                {
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // This switch decides which finished positions chain straight on to the next
                // child. Example: Tick2 succeeds, idx1 goes from 0 to 1, idx1 - 1 = 0 matches, and
                // Tick1 recurses to run Tick3.
                switch (idx1 - 1)
                {
                    case 0: return Tick1(sender);
                    case 1: return Tick1(sender);
                    case 2: return Tick1(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Returns the cursor to 0 and resets the children; each child reset does nothing unless that
    /// child ran.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
            return;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst1 = false;
    }

    // StopAgent_3
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        // Leaf: ticks action id 25 through sender.TickAgent with init2, then records 25 as the
        // last ticked action on sender. init2 becomes false only while the action is Running, so
        // the init forward fires once per run. Success and Failure both reset the leaf, which
        // sends ResetAgent for id 25, and pass the result up.
        rst2 = true;
        SetActiveComponent(2);
        var result = sender.TickAgent(25, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        init2 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Only a leaf that ran since its last reset sends ResetAgent, so sibling actions that never
    /// started get no reset call.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
            return;
        init2 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst2 = false;
    }

    // Action_4
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        // Same leaf pattern with action id 23 and string parameter "Stand". The reset passes the
        // same parameters so the forward or agent sees matching values.
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent(23, init3, sender, "Stand", 0f);
        sender.LastTickedAction = 23;
        init3 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent(23, sender, "Stand", 0f);
        rst3 = false;
    }

    // Action_5
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        // Same leaf pattern with action id 29 and float parameter 2f.
        rst4 = true;
        SetActiveComponent(4);
        var result = sender.TickAgent(29, init4, sender, string.Empty, 2f);
        sender.LastTickedAction = 29;
        init4 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
            return;
        init4 = true;
        sender.ResetAgent(29, sender, string.Empty, 2f);
        rst4 = false;
    }

    // Sequence_6
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        // Same sequence shape over Tick6, Tick7 and Tick8, with idx5 as the cursor.
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result;
        switch (idx5)
        {
            case 0:
                result = Tick6(sender);
                break;
            case 1:
                result = Tick7(sender);
                break;
            case 2:
                result = Tick8(sender);
                break;
            default:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx5++;
                if (idx5 >= 3)
                {
                    Reset5(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // After child 0 or child 1 succeeds, the sequence goes straight on to the next
                // child. Position 2 finishing has already returned Success above.
                switch (idx5 - 1)
                {
                    case 0: return Tick5(sender);
                    case 1: return Tick5(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
            return;
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst5 = false;
    }

    // StopAgent_7
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        // Action id 25 again, like Tick2, but with its own init6 and rst6 flags, so the two leaves
        // keep separate state.
        rst6 = true;
        SetActiveComponent(6);
        var result = sender.TickAgent(25, init6, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        init6 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6)
            return;
        init6 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst6 = false;
    }

    // Action_8
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        // Action id 23 with the string parameter "Roar".
        rst7 = true;
        SetActiveComponent(7);
        var result = sender.TickAgent(23, init7, sender, "Roar", 0f);
        sender.LastTickedAction = 23;
        init7 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7)
            return;
        init7 = true;
        sender.ResetAgent(23, sender, "Roar", 0f);
        rst7 = false;
    }

    // Action_9
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        // Action id 29 with float parameter 0.3f.
        rst8 = true;
        SetActiveComponent(8);
        var result = sender.TickAgent(29, init8, sender, string.Empty, 0.3f);
        sender.LastTickedAction = 29;
        init8 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8)
            return;
        init8 = true;
        sender.ResetAgent(29, sender, string.Empty, 0.3f);
        rst8 = false;
    }

    // Sequence_10
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        // Same sequence shape over Tick10, Tick11 and Tick12, with idx9 as the cursor.
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult result;
        switch (idx9)
        {
            case 0:
                result = Tick10(sender);
                break;
            case 1:
                result = Tick11(sender);
                break;
            case 2:
                result = Tick12(sender);
                break;
            default:
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx9++;
                if (idx9 >= 3)
                {
                    Reset9(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // Unlike the other sequences, only position 1 chains on. After Tick10 succeeds,
                // idx9 becomes 1 and idx9 - 1 = 0 matches no case, so the call returns Running and
                // Tick11 first runs on the next tick. After Tick11 succeeds, idx9 - 1 = 1 and
                // Tick12 runs in the same call.
                switch (idx9 - 1)
                {
                    case 1: return Tick9(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9)
            return;
        idx9 = 0;
        Reset10(sender);
        Reset11(sender);
        Reset12(sender);
        rst9 = false;
    }

    // StopAgent_11
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        // First step uses action id 24, the "stopAction" binding, not the id 25 used by the other
        // sequences.
        rst10 = true;
        SetActiveComponent(10);
        var result = sender.TickAgent(24, init10, sender, string.Empty, 0f);
        sender.LastTickedAction = 24;
        init10 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset10(Behave.Runtime.Tree sender)
    {
        if (!rst10)
            return;
        init10 = true;
        sender.ResetAgent(24, sender, string.Empty, 0f);
        rst10 = false;
    }

    // Action_12
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        // Action id 23 with the string parameter "Stand2".
        rst11 = true;
        SetActiveComponent(11);
        var result = sender.TickAgent(23, init11, sender, "Stand2", 0f);
        sender.LastTickedAction = 23;
        init11 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset11(Behave.Runtime.Tree sender)
    {
        if (!rst11)
            return;
        init11 = true;
        sender.ResetAgent(23, sender, "Stand2", 0f);
        rst11 = false;
    }

    // Action_13
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        // Action id 29 with float parameter 0.1f.
        rst12 = true;
        SetActiveComponent(12);
        var result = sender.TickAgent(29, init12, sender, string.Empty, 0.1f);
        sender.LastTickedAction = 29;
        init12 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset12(Behave.Runtime.Tree sender)
    {
        if (!rst12)
            return;
        init12 = true;
        sender.ResetAgent(29, sender, string.Empty, 0.1f);
        rst12 = false;
    }

    // Sequence_14
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        // Same sequence shape over Tick14, Tick15 and the decorator node Tick16; positions 0 and 1
        // chain on within the same call.
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult result;
        switch (idx13)
        {
            case 0:
                result = Tick14(sender);
                break;
            case 1:
                result = Tick15(sender);
                break;
            case 2:
                result = Tick16(sender);
                break;
            default:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx13++;
                if (idx13 >= 3)
                {
                    Reset13(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                switch (idx13 - 1)
                {
                    case 0: return Tick13(sender);
                    case 1: return Tick13(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset13(Behave.Runtime.Tree sender)
    {
        if (!rst13)
            return;
        idx13 = 0;
        Reset14(sender);
        Reset15(sender);
        Reset16(sender);
        rst13 = false;
    }

    // StopAgent_15
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        // Action id 25, with its own init14 and rst14 state.
        rst14 = true;
        SetActiveComponent(14);
        var result = sender.TickAgent(25, init14, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        init14 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset14(Behave.Runtime.Tree sender)
    {
        if (!rst14)
            return;
        init14 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst14 = false;
    }

    // Action_16
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
    {
        // Action id 23 with the string parameter "Move".
        rst15 = true;
        SetActiveComponent(15);
        var result = sender.TickAgent(23, init15, sender, "Move", 0f);
        sender.LastTickedAction = 23;
        init15 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset15(Behave.Runtime.Tree sender)
    {
        if (!rst15)
            return;
        init15 = true;
        sender.ResetAgent(23, sender, "Move", 0f);
        rst15 = false;
    }

    // Time_18
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
    {
        // Decorator node: ticks decorator id 32 with float 1.5f, records it as the last ticked
        // decorator, and gates its single child Tick17 on that result. On Success the child is
        // ticked: child Success or Failure ends the decorator with that result, and a Running
        // child keeps it Running. On Failure the child is not ticked, and the decorator resets and
        // reports Success. On any other result the child is ticked anyway and the decorator stays
        // Running.
        rst16 = true;
        SetActiveComponent(16);
        var result = sender.TickAgent(32, init16, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: switch (Tick17(sender)) { case Behave.Runtime.BehaveResult.Success: Reset16(sender); return Behave.Runtime.BehaveResult.Success; case Behave.Runtime.BehaveResult.Failure: Reset16(sender); return Behave.Runtime.BehaveResult.Failure; } init16 = false; return Behave.Runtime.BehaveResult.Running;
            // Example: decorator id 32 returns Failure. Reset16 resets the decorator and its
            // child, and Tick13 sees Success, which completes sequence 13.
            case Behave.Runtime.BehaveResult.Failure: Reset16(sender); return Behave.Runtime.BehaveResult.Success;
        }
        // Example: the decorator is Running and action id 30 returns Success. Reset17 sets init17
        // back to true, so the walk action starts fresh, with its init forward, on the next tick
        // while the decorator keeps running.
        switch (Tick17(sender))
        {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(sender);
                break;
        }
        // Kept false across ticks, so the decorator's TickAgent call gets init=true only on its
        // first tick after a reset.
        init16 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator through ResetAgent and then its child; Reset17 does nothing if the
    /// child has no rst17 mark.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender)
    {
        if (!rst16)
            return;
        init16 = true;
        sender.ResetAgent(32, sender, string.Empty, 1.5f);
        Reset17(sender);
        rst16 = false;
    }

    // Action_17
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
    {
        // Leaf under the decorator: action id 30 with float 0.5f, using the same init and rst
        // pattern as the other leaves.
        rst17 = true;
        SetActiveComponent(17);
        var result = sender.TickAgent(30, init17, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 30;
        init17 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset17(Behave.Runtime.Tree sender)
    {
        if (!rst17)
            return;
        init17 = true;
        sender.ResetAgent(30, sender, string.Empty, 0.5f);
        rst17 = false;
    }

    #endregion
    // INIT

    #region Init

    internal BTBehaviourLibraryPetsT18(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // The runtime is initialized first, then the base Init receives the agent, then, if
        // reflectAgent is true, forwards are bound by name from the agent object.
        Behave.Runtime.Core.Init();

        Init(agent);
        if (reflectAgent)
        {

            // Binds forwards by member name on the agent. With reflectAgent false, forwards must
            // be set through SetInitForward, SetTickForward and SetResetForward; otherwise the
            // agent's own Tick and Reset are used.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand that always reflects the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT18(Behave.Runtime.IAgent agent) : this(agent, true) { }

    internal BTBehaviourLibraryPetsT18()
    {
        // Only initializes the runtime; no agent is attached and no forwards are bound.
        Behave.Runtime.Core.Init();
    }

    #endregion
}

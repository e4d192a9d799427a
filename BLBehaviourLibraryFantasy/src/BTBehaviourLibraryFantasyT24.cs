/*
 * Runs a fixed five-step behaviour sequence named "MECH/Rockets": stop, start the "Idle"
 * animation, look at the target under a Duration decorator with parameter 0.2, attack with "Free
 * Rockets", then wait with parameter 1. Tick enters Tick0, which ticks only the step at idx0. Each
 * TickN method calls sender.TickAgent with an action or decorator id. TickAgent routes that id to
 * a forward delegate bound through the Set...Forward methods or ReflectForwards, and falls back to
 * sender.ActiveAgent when none is bound. Each TickN shares its rstN and initN flags with its
 * ResetN, so a node is reset only after it has run and is re-initialised when it next starts.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT24 : Tree
{
    /// <summary>
    /// Holds the float parameter of the current TickAgent or ResetAgent call, so forwards can read
    /// it through ActiveFloatParameter; TickAgent sets it back to 0 afterwards.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the current Tick or Reset call; both are set to null again before those
    /// methods return.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it and only records resetRequest instead
    /// of resetting the nodes mid-tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick performs that reset after Tick0 returns and
    /// the active agent and data are cleared.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the latest TickAgent call, exposed through TickInit.
    /// </summary>
    private bool init;
    /// <summary>
    /// Node last entered by a TickN method: 0 for the root sequence, 1 to 6 for the nodes; -1
    /// before any tick.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
    private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    /// <summary>
    /// Three delegates per id. The AIF and DIF fields are init forwards, run only when TickAgent
    /// gets init true. The ATF and DTF fields are tick forwards, and the ARF and DRF fields are
    /// reset forwards. A null delegate makes TickAgent or ResetAgent fall back to
    /// sender.ActiveAgent.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;
    TickForward AIFAttackMechRocket;
    TickForward ATFAttackMechRocket;
    ResetForward ARFAttackMechRocket;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    /// <summary>
    /// initN is the init flag passed to TickAgent for node N; true means the node's next tick is
    /// its first since it finished or was reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    /// <summary>
    /// Current step of the root sequence, 0 to 4; it advances only on a step's Success and goes
    /// back to 0 in Reset0.
    /// </summary>
    int idx0;
    /// <summary>
    /// rstN marks that node N has been ticked since its last reset; ResetN returns at once while it
    /// is false, so no ResetAgent call is made for a node that did not run.
    /// </summary>
    bool rst0;
    bool rst1;
    bool rst2;
    bool rst3;
    bool rst4;
    bool rst5;
    bool rst6;

    /// <summary>
    /// Only calls Core.Init. No agent is bound and no forwards are reflected, so until forwards are
    /// set every id falls back to sender.ActiveAgent.
    /// </summary>
    internal BTBehaviourLibraryFantasyT24()
    {
        Core.Init();
    }

    internal BTBehaviourLibraryFantasyT24(IAgent agent, bool reflectAgent)
    {
        // Restores the cleared active state and sets every initN to true before Core.Init and
        // Init(agent) run.
        InitInternal();
        Core.Init();
        Init(agent);
        // With reflectAgent set, the agent itself is the target handed to ReflectForwards for the
        // six forward bindings.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand that always reflects the agent's forwards.
    /// </summary>
    internal BTBehaviourLibraryFantasyT24(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Writes back the same values as the field initialisers; idx0 and the rstN flags are left as
    /// they are.
    /// </summary>
    private void InitInternal()
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;
        init6 = true;
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryFantasy.ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }

    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 10f; }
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
    /// The setters of LastTickedAction and LastTickedDecorator both write lastTicked, so LastTicked
    /// holds the enum value of whichever was set last.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    public override string Name
    {
        get { return "MECH/Rockets"; }
    }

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
        get { return 66; }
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
    /// The setter ignores its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Each TickN calls this first with its own node number, so ActiveComponent tells which node is
    /// being ticked; the reference tree is cleared each time.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Agent and data are only held for the length of Tick0.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Stamps the tick with Resources.Time, readable through LastTickTime.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset requested from inside the tick runs here, after tickActive is false, so Reset
        // does not defer it a second time.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A reset during a tick would clear state that the running nodes still use, so it only
        // sets resetRequest and Tick performs it later.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 resets only nodes whose rst flag is set; the last ticked action, decorator and
        // context then return to Unknown.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Ids handled: 3 AttackMechRocket, 7 LookAtTarget, 11 StartAnimation, 13 Stop, 15 Wait, 18
        // Duration decorator. In every case a Failure from the init forward fails the node without
        // ticking it. Otherwise the tick forward's result is returned, or
        // sender.ActiveAgent.Tick's result when no tick forward is set.
        BehaveResult result = BehaveResult.Failure;
        // Id and parameters are stored for the length of the call so forwards can read them
        // through ActiveID, ActiveStringParameter and ActiveFloatParameter; they are cleared after
        // the switch.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 11:
                if (init)
                {
                    // Example: Tick6 passes id 11 with init6 true and "Idle". AIFStartAnimation
                    // runs first, then ATFStartAnimation. If that returns Running, init6 becomes
                    // false and the next tick skips the init forward.
                    if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 13:
                if (init)
                {
                    if (AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 15:
                if (init)
                {
                    if (AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 3:
                if (init)
                {
                    if (AIFAttackMechRocket != null && AIFAttackMechRocket(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFAttackMechRocket != null)
                {
                    result = ATFAttackMechRocket(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 7:
                if (init)
                {
                    if (AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 18:
                if (init)
                {
                    if (DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // An id with no case is logged as an error and fails the node.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
                result = BehaveResult.Failure;
                break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Unlike TickAgent, an id with no case is not logged. It falls through the switch to
        // sender.ActiveAgent.Reset, as do ids whose reset forward is null.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 11:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 13:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 15:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 3:
                if (ARFAttackMechRocket != null)
                {
                    ARFAttackMechRocket(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 7:
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 18:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    public override bool SetInitForward(int id, TickForward init)
    {
        // Returns false for any id this tree does not use, so the caller can tell whether the
        // binding was taken; passing null removes a binding and restores the fallback to
        // sender.ActiveAgent.
        switch (id)
        {
            case 11:
                AIFStartAnimation = init;
                return true;
            case 13:
                AIFStop = init;
                return true;
            case 15:
                AIFWait = init;
                return true;
            case 3:
                AIFAttackMechRocket = init;
                return true;
            case 7:
                AIFLookAtTarget = init;
                return true;
            case 18:
                DIFDuration = init;
                return true;
        }
        return false;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 11:
                ATFStartAnimation = tick;
                return true;
            case 13:
                ATFStop = tick;
                return true;
            case 15:
                ATFWait = tick;
                return true;
            case 3:
                ATFAttackMechRocket = tick;
                return true;
            case 7:
                ATFLookAtTarget = tick;
                return true;
            case 18:
                DTFDuration = tick;
                return true;
        }
        return false;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 11:
                ARFStartAnimation = reset;
                return true;
            case 13:
                ARFStop = reset;
                return true;
            case 15:
                ARFWait = reset;
                return true;
            case 3:
                ARFAttackMechRocket = reset;
                return true;
            case 7:
                ARFLookAtTarget = reset;
                return true;
            case 18:
                DRFDuration = reset;
                return true;
        }
        return false;
    }

    public override void ReflectForwards(object target)
    {
        // Binds each of the six ids to a name on target through the base class; a null target
        // binds nothing.
        if (target != null)
        {
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 11, "StartAnimationAction");
            base.ReflectForwards(target, 15, "WaitAction");
            base.ReflectForwards(target, 7, "LookAtTargetAction");
            base.ReflectForwards(target, 3, "AttackMechRocketAction");
            base.ReflectForwards(target, 18, "DurationDecorator");
        }
    }

    public override void ResetForwards(object target)
    {
        // Passes each of the eighteen delegate fields by reference, together with target, to
        // Resources.ClearDelegate.
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackMechRocket, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackMechRocket, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackMechRocket, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }

    BehaveResult Tick0(Tree sender)
    {
        // Marks the root as ticked so Reset0 acts on it.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        // Only the step at idx0 is ticked on each call. The order is Tick5 (Stop), Tick6
        // (StartAnimation), Tick1 (Duration around LookAtTarget), Tick3 (AttackMechRocket), Tick4
        // (Wait).
        switch (idx0)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick6(sender);
                break;
            case 2:
                result = Tick1(sender);
                break;
            case 3:
                result = Tick3(sender);
                break;
            case 4:
                result = Tick4(sender);
                break;
            // An idx0 outside 0 to 4 restarts the sequence and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            // A step's Success moves on to the next step but the root still reports Running, so
            // each step takes at least one tick. Example: when Tick4 succeeds, idx0 becomes 5,
            // Reset0 sets it to 0 and the root reports Success.
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 5)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any step failing fails the whole sequence and resets every step that ran, so the
            // next tick starts again at Stop.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        // Children are reset in the order they are ticked; each child's own rst flag skips those
        // not reached in this pass.
        idx0 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset1(sender);
        Reset3(sender);
        Reset4(sender);
        rst0 = false;
    }

    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // The Duration decorator (id 18) is ticked on every call with parameter 0.2, before its
        // child, and its result decides how the child is used.
        BehaveResult result = sender.TickAgent(18, init1, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 18;
        switch (result)
        {
            // On decorator Success the LookAtTarget child is ticked and its final result passes
            // up. While the child runs, init1 becomes false, so the decorator's init forward does
            // not run again.
            case BehaveResult.Success:
                {
                    BehaveResult result2 = Tick2(sender);
                    switch (result2)
                    {
                        case BehaveResult.Success:
                            Reset1(sender);
                            return BehaveResult.Success;
                        case BehaveResult.Failure:
                            Reset1(sender);
                            return BehaveResult.Failure;
                    }
                    init1 = false;
                    return BehaveResult.Running;
                }
            // Decorator Failure becomes Success for the sequence without ticking the child; the
            // decorator and child are both reset.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // While the decorator is Running, the child is ticked. When the child finishes, its
            // result is not reported; the child is only reset, so it starts over on the next tick
            // while the decorator keeps running.
            default:
                {
                    BehaveResult childResult = Tick2(sender);
                    if (childResult == BehaveResult.Success || childResult == BehaveResult.Failure)
                    {
                        Reset2(sender);
                    }
                    init1 = false;
                    return BehaveResult.Running;
                }
        }
    }

    void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        // Resetting the decorator also resets its child, so both restart with their init flags
        // set.
        init1 = true;
        sender.ResetAgent(18, sender, string.Empty, 0.2f);
        Reset2(sender);
        rst1 = false;
    }

    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult res = sender.TickAgent(7, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 7;
        // Only a Running result clears init2; after a finished run it is true again, so the next
        // run of this action calls its init forward.
        init2 = (res != BehaveResult.Running);
        if (res == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        // The reset uses the same id and parameters as the tick, so a reset forward sees the
        // values the tick forward saw.
        sender.ResetAgent(7, sender, string.Empty, 0f);
        rst2 = false;
    }

    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // "Free Rockets" is passed as the string parameter both here and in Reset3.
        BehaveResult res = sender.TickAgent(3, init3, sender, "Free Rockets", 0f);
        sender.LastTickedAction = 3;
        init3 = (res != BehaveResult.Running);
        if (res == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(3, sender, "Free Rockets", 0f);
        rst3 = false;
    }

    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // The Wait action gets float parameter 1 both here and in Reset4.
        BehaveResult res = sender.TickAgent(15, init4, sender, string.Empty, 1f);
        sender.LastTickedAction = 15;
        init4 = (res != BehaveResult.Running);
        if (res == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(15, sender, string.Empty, 1f);
        rst4 = false;
    }

    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // First step of the sequence; a Failure here fails the whole run before any animation
        // starts.
        BehaveResult res = sender.TickAgent(13, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = 13;
        init5 = (res != BehaveResult.Running);
        if (res == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(13, sender, string.Empty, 0f);
        rst5 = false;
    }

    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // "Idle" is passed as the string parameter both here and in Reset6.
        BehaveResult res = sender.TickAgent(11, init6, sender, "Idle", 0f);
        sender.LastTickedAction = 11;
        init6 = (res != BehaveResult.Running);
        if (res == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(11, sender, "Idle", 0f);
        rst6 = false;
    }
}

/*
 * Runs a fixed five-step sequence for one agent: a Stop action, a Duration decorator (0.20)
 * wrapped around LookAtTarget, StartAnimation with "Attack_1", Attack with "0", and Wait with
 * 0.50. Tick drives the sequence through Tick0, which advances idx0 by one child per call, except
 * that a finished Attack runs Wait in the same call. Each leaf is dispatched through
 * sender.TickAgent and sender.ResetAgent. Those methods route each node id to the init, tick or
 * reset delegate stored by the Set*Forward methods or ReflectForwards, and fall back to
 * sender.ActiveAgent when no tick or reset delegate is set. activeAgent and activeData hold a
 * value only while a Tick or Reset call runs, and a Reset that arrives during a Tick is deferred
 * until that Tick has finished.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT20 : Tree
{
    /// <summary>
    /// activeFloatParameter, activeID and activeStringParameter describe the node that TickAgent or
    /// ResetAgent is dispatching. activeAgent and activeData are filled by Tick and Reset for the
    /// length of one call.
    /// </summary>
    float    activeFloatParameter = 0.0f;
    IAgent   activeAgent          = null;
    object   activeData           = null;
    Tree     activeReferenceTree  = null;

    /// <summary>
    /// lastTickTime is taken from Resources.Time at the start of each Tick. lastTicked holds the
    /// int that the LastTickedAction or LastTickedDecorator setter wrote most recently.
    /// </summary>
    float    lastTickTime         = 0.0f;
    int      lastTicked           = 0;

    /// <summary>
    /// tickActive is true only while Tick runs Tick0. Reset checks it and sets resetRequest instead
    /// of resetting in the middle of a tick.
    /// </summary>
    bool     tickActive           = false;
    bool     resetRequest         = false;
    /// <summary>
    /// Holds the index (0 to 6) of the node that SetActiveComponent entered last; Tick does not
    /// clear it afterwards.
    /// </summary>
    int      activeComponent      = -1;
    /// <summary>
    /// -1 means no TickAgent or ResetAgent dispatch is in progress.
    /// </summary>
    int      activeID             = -1;
    string   activeStringParameter= String.Empty;
    BLBehaviourLibraryFantasy.ContextType activeContext      = BLBehaviourLibraryFantasy.ContextType.Unknown;
    BLBehaviourLibraryFantasy.ActionType lastTickedAction    = BLBehaviourLibraryFantasy.ActionType.Unknown;
    BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    /// <summary>
    /// Holds the init flag of the latest TickAgent call and is exposed as TickInit.
    /// </summary>
    bool          init              = false;
    /// <summary>
    /// Each of init1 to init6 is the init flag that its leaf passes to TickAgent. It starts true,
    /// turns false while the leaf returns Running, and is set back to true when the leaf finishes
    /// or is reset.
    /// </summary>
    bool          init1 = true;
    bool          init2 = true;
    bool          init3 = true;
    bool          init4 = true;
    bool          init5 = true;
    bool          init6 = true;
    /// <summary>
    /// There is one triple per node: an init forward (AIF/DIF), a tick forward (ATF/DTF) and a
    /// reset forward (ARF/DRF). A null init forward is skipped, and a null tick or reset forward
    /// falls back to sender.ActiveAgent.
    /// </summary>
    TickForward   AIFStop = null;
    TickForward   ATFStop = null;
    ResetForward  ARFStop = null;
    TickForward   AIFStartAnimation = null;
    TickForward   ATFStartAnimation = null;
    ResetForward  ARFStartAnimation = null;
    TickForward   AIFWait = null;
    TickForward   ATFWait = null;
    ResetForward  ARFWait = null;
    TickForward   AIFAttack = null;
    TickForward   ATFAttack = null;
    ResetForward  ARFAttack = null;
    TickForward   AIFLookAtTarget = null;
    TickForward   ATFLookAtTarget = null;
    ResetForward  ARFLookAtTarget = null;
    TickForward   DIFDuration = null;
    TickForward   DTFDuration = null;
    ResetForward  DRFDuration = null;

    /// <summary>
    /// Index of the root sequence's current child, from 0 to 4. It reaches 5 only at the moment the
    /// whole sequence succeeds.
    /// </summary>
    int     idx0 = 0;
    /// <summary>
    /// TickN sets its rstN flag when it enters node N. ResetN returns at once while the flag is
    /// false, so resetting a node that was never ticked does not call ResetAgent.
    /// </summary>
    bool    rst0 = false;
    bool    rst1 = false;
    bool    rst2 = false;
    bool    rst3 = false;
    bool    rst4 = false;
    bool    rst5 = false;
    bool    rst6 = false;

    /// <summary>
    /// Calls Core.Init, then the base Init with the agent, then, when reflectAgent is true, binds
    /// the agent's delegates through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryFantasyT20(
        IAgent     agent,
        bool      reflectAgent)
    {
        Core.Init();

        Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true, so the agent's delegates
    /// are always bound.
    /// </summary>
    internal BTBehaviourLibraryFantasyT20(IAgent agent)
        : this(agent,
            true
            )
    {
    }

    /// <summary>
    /// Only Core.Init runs here: no agent is initialised and no delegate is bound. Until forwards
    /// are set, every tick and reset goes to sender.ActiveAgent.
    /// </summary>
    internal BTBehaviourLibraryFantasyT20()
    {
        Core.Init();
    }

    // metadata
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryFantasy.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The int is cast straight to ContextType with no range check, so any value is stored. Reset
    /// puts it back to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; } }
    public override float Frequency { get { return 10.0f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// The setter also copies the same int into lastTicked, so LastTicked reports whichever of
    /// action or decorator was set last. Tick1 to Tick6 set one of these on sender after each
    /// TickAgent call.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; }
    }
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "MECH/Attack"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 66; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports true. Assigning a value has no effect.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }

    /// <summary>
    /// Called at the start of Tick0 to Tick6 with that method's own index. It also drops any active
    /// reference tree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // The agent and data are stored before Tick0 so that dispatched delegates can read
        // ActiveAgent and ActiveData, and they are cleared again once Tick0 returns.
        tickActive          = true;
        activeAgent         = agent;
        activeData          = data;
        lastTickTime        = Resources.Time;

        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset made while tickActive was true, for example from code run inside Tick0, only set
        // resetRequest. It runs here once tickActive is false. The result returned is still the
        // one Tick0 produced before that reset.
        if (resetRequest)
            Reset(agent, sender, data);

        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // This deferral keeps Reset0 from rewinding idx0 and the rst flags while Tick0 is still
        // using them.
        if (tickActive) { resetRequest = true; return; }

        resetRequest              = false;
        activeAgent               = agent;
        activeData                = data;
        // Reset0 only rewinds nodes whose rst flag is set, so calling Reset on an idle tree leaves
        // the agent untouched.
        Reset0(sender);
        activeData                = null;
        activeAgent               = null;
        lastTickedAction          = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator       = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext             = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf or decorator by id. Example: Tick4 passes StartAnimation with init4 true
    /// and "Attack_1". If AIFStartAnimation is set and returns Failure, the node fails without
    /// being ticked; otherwise ATFStartAnimation runs, or sender.ActiveAgent.Tick when none is set.
    /// </summary>
    public override BehaveResult TickAgent(
        int id,
        bool init,
        Tree sender,
        string stringParameter,
        float floatParameter)
    {
        BehaveResult result       = BehaveResult.Success;
        activeID                  = id;
        // this.init is needed because the parameter hides the field. The value stays until the
        // next call and is readable through TickInit.
        this.init                 = init;
        activeStringParameter     = stringParameter;
        activeFloatParameter      = floatParameter;
        // The cases mix ActionType and DecoratorType values. C# rejects duplicate case labels, so
        // Duration's int differs from all five action values.
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
                // The init delegate runs only when init is true, that is, on a node's first tick
                // after it started or was reset. Any result other than Failure goes on to the tick
                // delegate in the same call.
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else {
                    if (ATFStartAnimation != null)
                        result = ATFStartAnimation(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Stop:
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else {
                    if (ATFStop != null)
                        result = ATFStop(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Wait:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else {
                    if (ATFWait != null)
                        result = ATFWait(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Attack:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else {
                    if (ATFAttack != null)
                        result = ATFAttack(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget:
                if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else {
                    if (ATFLookAtTarget != null)
                        result = ATFLookAtTarget(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                }
            break;
            case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else {
                    if (DTFDuration != null)
                        result = DTFDuration(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                }
            break;
            default:
                // An id outside the six nodes logs an error and fails. ResetAgent, by contrast,
                // sends unknown ids to the agent without logging.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
            break;
        }
        // The dispatch context is cleared so that ActiveID reads -1 between calls.
        activeID                = -1;
        activeStringParameter   = string.Empty;
        activeFloatParameter    = 0.0f;
        return result;
    }

    /// <summary>
    /// Mirrors TickAgent for resets. A registered reset delegate replaces the agent's own Reset for
    /// that id.
    /// </summary>
    public override void ResetAgent(
        int id,
        Tree sender,
        string stringParameter,
        float floatParameter)
    {
        activeID                = id;
        activeStringParameter   = stringParameter;
        activeFloatParameter    = floatParameter;
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
                // This early return clears only activeID before leaving.
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Stop:
                if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Wait:
                if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Attack:
                if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
            break;
            case (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget:
                if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
            break;
            case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration:
                if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
            break;
        }
        // Reached for ids that have no reset delegate and for ids not listed above.
        sender.ActiveAgent.Reset(sender);
        activeID                = -1;
        activeStringParameter   = string.Empty;
        activeFloatParameter    = 0.0f;
    }

    /// <summary>
    /// Stores the init delegate for one node. It returns false and changes nothing for any id other
    /// than the six nodes. Passing null removes the init check for that node.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation: AIFStartAnimation = init; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Stop: AIFStop = init; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Wait: AIFWait = init; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Attack: AIFAttack = init; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget: AIFLookAtTarget = init; break;
            case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration: DIFDuration = init; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Stores the tick delegate for one node, in the same way as SetInitForward. Passing null sends
    /// that node's ticks back to sender.ActiveAgent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation: ATFStartAnimation = tick; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Stop: ATFStop = tick; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Wait: ATFWait = tick; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Attack: ATFAttack = tick; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget: ATFLookAtTarget = tick; break;
            case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration: DTFDuration = tick; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Stores the reset delegate for one node. Passing null sends that node's resets back to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation: ARFStartAnimation = reset; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Stop: ARFStop = reset; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Wait: ARFWait = reset; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.Attack: ARFAttack = reset; break;
            case (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget: ARFLookAtTarget = reset; break;
            case (int)BLBehaviourLibraryFantasy.DecoratorType.Duration: DRFDuration = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// A null target does nothing. Otherwise each of the six node ids is paired with its node name
    /// plus "Action" or "Decorator" and passed to the three-argument ReflectForwards overload.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target,
                (int)BLBehaviourLibraryFantasy.ActionType.Stop,
                "StopAction");
            ReflectForwards(target,
                (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation,
                "StartAnimationAction");
            ReflectForwards(target,
                (int)BLBehaviourLibraryFantasy.ActionType.Wait,
                "WaitAction");
            ReflectForwards(target,
                (int)BLBehaviourLibraryFantasy.ActionType.Attack,
                "AttackAction");
            ReflectForwards(target,
                (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget,
                "LookAtTargetAction");
            ReflectForwards(target,
                (int)BLBehaviourLibraryFantasy.DecoratorType.Duration,
                "DurationDecorator");
        }
    }

    /// <summary>
    /// Passes all eighteen delegate fields by ref, together with target, to
    /// Resources.ClearDelegate. There is no null check on target here, unlike ReflectForwards.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
    }

    /// <summary>
    /// Root sequence of five children, resumed at idx0 on each call.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
                // Marks the root as touched so that Reset0 actually rewinds it.
                rst0 = true;
        SetActiveComponent(0);
        switch (idx0)
        {
            case 0: BehaveResult tick0 = Tick1(sender); switch(tick0) {
            case BehaveResult.Success:
                // Each child's success advances idx0 and returns Running, so the next child
                // normally runs on the next Tick.
                idx0++;
                // idx0 reaching 5 means all five children have succeeded.
                if (idx0 >= 5)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any child's failure resets the whole sequence, so the next Tick starts again from
            // Stop.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Running leaves idx0 unchanged, so the same child resumes on the next Tick.
            default: return BehaveResult.Running;
            }
            case 1: BehaveResult tick1 = Tick2(sender); switch(tick1) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 5)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
            }
            // Case 2 calls Tick4 because Tick3 is not a sequence child; it runs only under Tick2's
            // Duration decorator.
            case 2: BehaveResult tick3 = Tick4(sender); switch(tick3) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 5)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
            }
            case 3: BehaveResult tick4 = Tick5(sender); switch(tick4) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 5)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // idx0 is always 4 when this line is reached, so the test holds and Wait is ticked
                // in the same call. Trace with every leaf succeeding at once: call 1, Stop, idx0
                // becomes 1; call 2, Duration and LookAtTarget, idx0 becomes 2; call 3,
                // StartAnimation, idx0 becomes 3; call 4, Attack sets idx0 to 4, recursion runs
                // Wait, idx0 becomes 5, then Reset0 and Success.
                if (idx0 - 1 == 3)
                {
                    return Tick0(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
            }
            case 4: BehaveResult tick6 = Tick6(sender); switch(tick6) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 5)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
            }
            // An idx0 outside 0 to 4 resets the sequence and reports Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
    }
    void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        // Each child reset is guarded by that child's own rst flag. Reset2 also resets Tick3, so
        // Tick3 has no direct call here.
        Reset1(sender);
        Reset2(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        
                rst0 = false;
    }
    /// <summary>
    /// Stop leaf, component 1, with an empty string and 0.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
                rst1 = true;
        SetActiveComponent(1);
        BehaveResult result1 = sender.TickAgent(
            (int)BLBehaviourLibraryFantasy.ActionType.Stop,
            init1,
            sender,
            string.Empty,
            0
            );
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Stop;
        // This parses as (result1 == Running) == false. init1 becomes false only after Running, so
        // the next call continues Stop without the init delegate; Success or Failure leave it
        // true.
        init1 = result1 == BehaveResult.Running == false;
        // A finished leaf is reset at once, so its ResetAgent runs before the sequence moves on.
        if (result1 == BehaveResult.Success) {
            Reset1(sender);
            return BehaveResult.Success; }
        else if (result1 == BehaveResult.Failure) {
            Reset1(sender);
            return BehaveResult.Failure; }
        
        return BehaveResult.Running;
    }
    /// <summary>
    /// The reset repeats the tick's id and parameters. It runs only if Tick1 ran since the last
    /// reset.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Stop, sender, string.Empty, 0);
        
                rst1 = false;
    }
    /// <summary>
    /// Duration decorator with 0.20, wrapped around the LookAtTarget leaf (Tick3).
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
                rst2 = true;
        SetActiveComponent(2);
        BehaveResult result2 = sender.TickAgent(
            (int)BLBehaviourLibraryFantasy.DecoratorType.Duration,
            init2,
            sender,
            string.Empty,
            0.20f
            );
        sender.LastTickedDecorator = (int)BLBehaviourLibraryFantasy.DecoratorType.Duration;
        switch (result2)
        {
            // When Duration succeeds, the child is ticked once and its Success or Failure becomes
            // this node's result.
            case BehaveResult.Success: switch (Tick3(sender)) {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            // init2 is set to false so that Duration is not given init again while the child keeps
            // running.
            default: init2 = false; return BehaveResult.Running;
            }
            // A Duration failure ends this node with Success, so the sequence moves on to
            // StartAnimation.
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
            // While Duration runs, LookAtTarget is ticked each call. When it finishes only the
            // child is reset, so it starts over with init3 true while the decorator stays Running.
            default: switch (Tick3(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset3(sender);
                break;
            }
            init2 = false; 
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the decorator and then its child, so that both get init again on the next entry.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.DecoratorType.Duration, sender, string.Empty, 0.20f);
        Reset3(sender);
        
                rst2 = false;
    }
    /// <summary>
    /// LookAtTarget leaf, component 3. It is ticked only from Tick2.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
                rst3 = true;
        SetActiveComponent(3);
        BehaveResult result3 = sender.TickAgent(
            (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget,
            init3,
            sender,
            string.Empty,
            0
            );
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget;
        init3 = result3 == BehaveResult.Running == false;
        if (result3 == BehaveResult.Success) {
            Reset3(sender);
            return BehaveResult.Success; }
        else if (result3 == BehaveResult.Failure) {
            Reset3(sender);
            return BehaveResult.Failure; }
        
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets LookAtTarget with the same id and parameters its tick used.
    /// </summary>
    void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.LookAtTarget, sender, string.Empty, 0);
        
                rst3 = false;
    }
    /// <summary>
    /// StartAnimation leaf, component 4. It passes "Attack_1" as the string parameter.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
                rst4 = true;
        SetActiveComponent(4);
        BehaveResult result4 = sender.TickAgent(
            (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation,
            init4,
            sender,
            "Attack_1",
            0
            );
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init4 = result4 == BehaveResult.Running == false;
        if (result4 == BehaveResult.Success) {
            Reset4(sender);
            return BehaveResult.Success; }
        else if (result4 == BehaveResult.Failure) {
            Reset4(sender);
            return BehaveResult.Failure; }
        
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets StartAnimation with "Attack_1", matching its tick.
    /// </summary>
    void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "Attack_1", 0);
        
                rst4 = false;
    }
    /// <summary>
    /// Attack leaf, component 5, with "0" as the string parameter. On success, Tick0 runs Wait in
    /// the same call.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
                rst5 = true;
        SetActiveComponent(5);
        BehaveResult result5 = sender.TickAgent(
            (int)BLBehaviourLibraryFantasy.ActionType.Attack,
            init5,
            sender,
            "0",
            0
            );
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Attack;
        init5 = result5 == BehaveResult.Running == false;
        if (result5 == BehaveResult.Success) {
            Reset5(sender);
            return BehaveResult.Success; }
        else if (result5 == BehaveResult.Failure) {
            Reset5(sender);
            return BehaveResult.Failure; }
        
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets Attack with the same "0" string its tick used.
    /// </summary>
    void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Attack, sender, "0", 0);
        
                rst5 = false;
    }
    /// <summary>
    /// Wait leaf, component 6, the last child. It passes 0.50 as the float parameter.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
                rst6 = true;
        SetActiveComponent(6);
        BehaveResult result6 = sender.TickAgent(
            (int)BLBehaviourLibraryFantasy.ActionType.Wait,
            init6,
            sender,
            string.Empty,
            0.50f
            );
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Wait;
        init6 = result6 == BehaveResult.Running == false;
        if (result6 == BehaveResult.Success) {
            Reset6(sender);
            return BehaveResult.Success; }
        else if (result6 == BehaveResult.Failure) {
            Reset6(sender);
            return BehaveResult.Failure; }
        
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets Wait with the 0.50 float its tick used.
    /// </summary>
    void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, sender, string.Empty, 0.50f);
        
                rst6 = false;
    }
}

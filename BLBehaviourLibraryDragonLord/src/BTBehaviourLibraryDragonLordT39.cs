/*
 * Runs one fixed behaviour tree, named PHOENIX/PhoenixWander, for a single agent. The root is a
 * two-step sequence: first a WhileNotHealth decorator (id 33) wrapping the reference tree ref13,
 * then a WhileHealth decorator (id 31) wrapping a priority selector. That selector picks either an
 * idle branch (stop, start "idle", wait 1.5) or a walk branch (stop, start "walk", then a Duration
 * decorator of 2.0 around random-direction walking at 0.5). Each node is a private TickN/ResetN
 * pair that keeps its progress in idxN, initN and rstN fields, so a node that returns Running
 * resumes there on the next Tick. Action and decorator nodes do no work of their own: they call
 * the sender tree's TickAgent and ResetAgent with an id and parameters, which route each id to a
 * forward delegate or, when none is set, to the active agent.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Every node's progress between ticks lives in this instance's fields, and ref13 is a single
/// subtree instance owned by it, so one instance carries the running state of one execution of the
/// tree.
/// </summary>
public class BTBehaviourLibraryDragonLordT39 : Tree
{
    /// <summary>
    /// Number of the node most recently entered through SetActiveComponent; it stays -1 until the
    /// first tick and is not cleared when a tick ends.
    /// </summary>
    private int               activeComponent         = -1;
    private float             activeFloatParameter    = 0f;
    /// <summary>
    /// Id of the agent call in progress inside TickAgent or ResetAgent, and -1 between such calls.
    /// </summary>
    private int               activeID                = -1;
    /// <summary>
    /// activeAgent and activeData are set only while Tick or Reset is running and are null
    /// otherwise.
    /// </summary>
    private IAgent              activeAgent             = null;
    private object              activeData              = null;
    private Tree                activeReferenceTree     = null;
    private string              activeStringParameter   = string.Empty;

    private BLBehaviourLibraryDragonLord.ContextType       activeContext           = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private BLBehaviourLibraryDragonLord.ActionType        lastTickedAction        = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType     lastTickedDecorator     = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    private float             lastTickTime            = 0f;
    private int               lastTicked              = 0;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset reads it to decide whether to defer.
    /// </summary>
    private bool              tickActive              = false;
    /// <summary>
    /// Init flag passed to the latest TickAgent call; TickAgent does not clear it afterwards, so
    /// TickInit keeps reporting the last value.
    /// </summary>
    private bool              init                    = false;
    /// <summary>
    /// Set when Reset arrives during a tick; Tick runs the deferred Reset once Tick0 has returned.
    /// </summary>
    private bool              resetRequest            = false;

    /// <summary>
    /// For each node N, true means its next TickAgent call is its first since it last finished or
    /// was reset, so init forwards run. For node 3 it means the priority choice is made again.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;

    /// <summary>
    /// Subtree ticked and reset only through Tick13 and Reset13, and exposed as ActiveReferenceTree
    /// while node 13 is the active component.
    /// </summary>
    private BTBehaviourLibraryDragonLordT34 ref13 = new BTBehaviourLibraryDragonLordT34();

    /// <summary>
    /// Three forwards per id: an init forward (AIF/DIF), a tick forward (ATF/DTF) and a reset
    /// forward (ARF/DRF). A null field makes TickAgent or ResetAgent fall back to the active agent.
    /// </summary>
    private TickForward         AIFStartAnimation     = null;
    private TickForward         ATFStartAnimation     = null;
    private ResetForward        ARFStartAnimation     = null;
    private TickForward         AIFAttackWizard       = null;
    private TickForward         ATFAttackWizard       = null;
    private ResetForward        ARFAttackWizard       = null;
    private TickForward         AIFStop               = null;
    private TickForward         ATFStop               = null;
    private ResetForward        ARFStop               = null;
    private TickForward         AIFWait               = null;
    private TickForward         ATFWait               = null;
    private ResetForward        ARFWait               = null;
    private TickForward         AIFWalkRandomDir      = null;
    private TickForward         ATFWalkRandomDir      = null;
    private ResetForward        ARFWalkRandomDir      = null;
    private TickForward         DIFIfNotFlying        = null;
    private TickForward         DTFIfNotFlying        = null;
    private ResetForward        DRFIfNotFlying        = null;
    private TickForward         DIFIfFlying           = null;
    private TickForward         DTFIfFlying           = null;
    private ResetForward        DRFIfFlying           = null;
    private TickForward         DIFDuration           = null;
    private TickForward         DTFDuration           = null;
    private ResetForward        DRFDuration           = null;
    private TickForward         DIFWhileNotHealth     = null;
    private TickForward         DTFWhileNotHealth     = null;
    private ResetForward        DRFWhileNotHealth     = null;
    private TickForward         DIFWhileHealth        = null;
    private TickForward         DTFWhileHealth        = null;
    private ResetForward        DRFWhileHealth        = null;

    /// <summary>
    /// For the sequence nodes 0, 4 and 8, idxN is the index of the child to tick next. For selector
    /// node 3 it holds the chosen branch's node number (4 or 8), or 0 before a choice.
    /// </summary>
    private int   idx0   = 0;
    /// <summary>
    /// rstN becomes true once node N has been ticked since its last reset. ResetN returns at once
    /// while it is false, so resetting a subtree that never ran makes no ResetAgent calls.
    /// </summary>
    private bool  rst0   = false;
    private bool  rst1   = false;
    private bool  rst2   = false;
    private int   idx3   = 0;
    private bool  rst3   = false;
    private int   idx4   = 0;
    private bool  rst4   = false;
    private bool  rst5   = false;
    private bool  rst6   = false;
    private bool  rst7   = false;
    private int   idx8   = 0;
    private bool  rst8   = false;
    private bool  rst9   = false;
    private bool  rst10   = false;
    private bool  rst11   = false;
    private bool  rst12   = false;
    private bool  rst13   = false;

    /// <summary>
    /// Initialises the core and the base tree for agent. When reflectAgent is true, the agent
    /// object is handed to ReflectForwards so that forwards can be bound from it by name.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT39(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest)
        {

        }

        // base.Init runs before reflection, so the base tree is set up for the agent when forwards
        // are bound.
        base.Init(agent);

        if (reflectAgent)
        {
            ReflectForwards((object)agent);
        }
    }

    /// <summary>
    /// Shorthand that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT39(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Skips base.Init and reflection, so every forward stays null until one of the Set…Forward
    /// methods assigns it.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT39()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryDragonLord.ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// The setter casts any int without a range check; Reset puts the context back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 3; }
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
    /// The setter also copies the value into lastTicked, so LastTicked reports whichever of the
    /// last action or the last decorator was set most recently.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; }
    }

    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }

    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    /// <summary>
    /// Also returned by ToString.
    /// </summary>
    public override string Name
    {
        get { return "PHOENIX/PhoenixWander"; }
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
        get { return 172; }
    }

    public override bool DebugAvailable
    {
        get { return false; }
    }

    public override byte[] AssetData
    {
        get { return null; }
    }

    public override bool Plugged
    {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Records the node being entered. Only node 13 has a subtree, so ActiveReferenceTree points to
    /// ref13 there and is null for every other node.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (id)
        {
            case 13: activeReferenceTree = ref13; break;
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// One tick of the whole tree. Agent and data are exposed through ActiveAgent and ActiveData
    /// only while Tick0 runs, and LastTickTime is stamped with Resources.Time first. Afterwards any
    /// Reset requested during the tick is performed, once the tree is no longer marked active.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult result;

        result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // Example: a forward calls Reset while Tick0 is running. Reset only sets the flag, and the
        // reset happens here instead. The result already computed by Tick0 is still returned, even
        // though node state is now cleared.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Clears every node's progress through Reset0, then forgets the last ticked action, decorator
    /// and context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Reset is deferred during a tick because Tick0's pending calls would keep writing idx and
        // init fields after the reset. Tick picks the request up afterwards.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        // The flag is cleared before Reset0, so a deferred request is handled once.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;

        Reset0(sender);
    
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }

    /// <summary>
    /// Handles one action or decorator call by id. On the first tick of a node (init true), a set
    /// init forward runs first, and only its Failure ends the call. Otherwise the tick forward's
    /// result is returned, or the agent's own Tick result if no tick forward is set. Example for id
    /// 18 with init true: AIFStop returns Success, then ATFStop is still called in the same call
    /// and its result is returned.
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
            // Every case follows the same three steps, differing only in which forward fields it
            // reads.
            case 17: // Phoenix StartAnimationAction
                if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                    break;
                }
                // No forward is set for this id, so the agent handles the call through its own
                // Tick with the sender tree.
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 4: // Phoenix AttackWizardAction
                if (init == true && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFAttackWizard != null)
                {
                    result = ATFAttackWizard(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 18: // Phoenix StopAction
                if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 21: // Phoenix WaitAction
                if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 22: // Phoenix WalkRandomDirAction
                if (init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 27: // Phoenix IfNotFlyingDecorator
                if (init == true && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (DTFIfNotFlying != null)
                {
                    result = DTFIfNotFlying(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 25: // Phoenix IfFlyingDecorator
                if (init == true && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (DTFIfFlying != null)
                {
                    result = DTFIfFlying(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 24: // Phoenix DurationDecorator
                if (init == true && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 33: // Phoenix WhileNotHealthDecorator
                if (init == true && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 31: // Phoenix WhileHealthDecorator
                if (init == true && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) 
                {
                    result = BehaveResult.Failure;
                    break;
                }
                if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            // An unknown id is logged and fails. A decorator node that receives this Failure still
            // reports Success to its parent.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // These values describe only the call in progress, so they go back to their idle values
        // before returning.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        return result;
    }

    /// <summary>
    /// Resets the agent-side state for one id. A set reset forward replaces the agent's Reset for
    /// that id. Any id without a forward, including an unknown one, falls through to
    /// sender.ActiveAgent.Reset, and no error is logged.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 17: // Phoenix StartAnimationAction
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    // The forward path returns early, so only activeID is set back to idle here.
                    activeID = -1;
                    return;
                }
                break;
            case 4: // Phoenix AttackWizardAction
                if (ARFAttackWizard != null)
                {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 18: // Phoenix StopAction
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21: // Phoenix WaitAction
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 22: // Phoenix WalkRandomDirAction
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27: // Phoenix IfNotFlyingDecorator
                if (DRFIfNotFlying != null)
                {
                    DRFIfNotFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25: // Phoenix IfFlyingDecorator
                if (DRFIfFlying != null)
                {
                    DRFIfFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 24: // Phoenix DurationDecorator
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 33: // Phoenix WhileNotHealthDecorator
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 31: // Phoenix WhileHealthDecorator
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            default:
                break;
        }

        // Reached when no reset forward exists for the id.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Binds or replaces (null removes) the init forward for a known id, and returns false with
    /// nothing changed for any other id. The same set of ids appears in every dispatch switch and
    /// in ReflectForwards and ResetForwards, so adding an id means editing all of them.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 17: AIFStartAnimation = init; break;
            case 4: AIFAttackWizard = init; break;
            case 18: AIFStop = init; break;
            case 21: AIFWait = init; break;
            case 22: AIFWalkRandomDir = init; break;
            case 27: DIFIfNotFlying = init; break;
            case 25: DIFIfFlying = init; break;
            case 24: DIFDuration = init; break;
            case 33: DIFWhileNotHealth = init; break;
            case 31: DIFWhileHealth = init; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same pattern as SetInitForward, for the tick forwards that TickAgent prefers over the
    /// agent's own Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 17: ATFStartAnimation = tick; break;
            case 4: ATFAttackWizard = tick; break;
            case 18: ATFStop = tick; break;
            case 21: ATFWait = tick; break;
            case 22: ATFWalkRandomDir = tick; break;
            case 27: DTFIfNotFlying = tick; break;
            case 25: DTFIfFlying = tick; break;
            case 24: DTFDuration = tick; break;
            case 33: DTFWhileNotHealth = tick; break;
            case 31: DTFWhileHealth = tick; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same pattern as SetInitForward, for the forwards ResetAgent calls instead of the agent's
    /// Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 17: ARFStartAnimation = reset; break;
            case 4: ARFAttackWizard = reset; break;
            case 18: ARFStop = reset; break;
            case 21: ARFWait = reset; break;
            case 22: ARFWalkRandomDir = reset; break;
            case 27: DRFIfNotFlying = reset; break;
            case 25: DRFIfFlying = reset; break;
            case 24: DRFDuration = reset; break;
            case 33: DRFWhileNotHealth = reset; break;
            case 31: DRFWhileHealth = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Hands the base class each id with its name so forwards can be bound from target. A null
    /// target leaves every forward as it was.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 17, "StartAnimationAction");
            base.ReflectForwards(target, 4, "AttackWizardAction");
            base.ReflectForwards(target, 18, "StopAction");
            base.ReflectForwards(target, 21, "WaitAction");
            base.ReflectForwards(target, 22, "WalkRandomDirAction");
            base.ReflectForwards(target, 27, "IfNotFlyingDecorator");
            base.ReflectForwards(target, 25, "IfFlyingDecorator");
            base.ReflectForwards(target, 24, "DurationDecorator");
            base.ReflectForwards(target, 33, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 31, "WhileHealthDecorator");
        }
    }

    /// <summary>
    /// Passes each of the 30 forward fields by reference, with target, to Resources.ClearDelegate.
    /// Every id's init, tick and reset forward is covered.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
    }

    /// <summary>
    /// Root sequence over Tick1 and Tick2 that advances at most one child per call. Trace: with
    /// idx0 0, Tick1 succeeds, idx0 becomes 1 and Running is returned. The next tick runs Tick2,
    /// and when it succeeds idx0 reaches 2, the root resets and reports Success. The tick after
    /// that starts again at Tick1.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the root as started so that Reset0 does real work.
        rst0 = true;
        SetActiveComponent(0);
        
        BehaveResult result;

        switch (idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            // An index outside 0..1 resets the sequence and reports Success instead of ticking a
            // child.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        
        switch (result)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // Returns Running after a child succeeds, so the next child starts on the
                // following tick rather than in this one.
                return BehaveResult.Running;
            // A failing child fails the whole root, and the reset puts idx0 back to 0.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts the sequence back to its first child and resets both children, which reset their own
    /// subtrees in turn.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (rst0 == false) return; 
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node around the reference tree. The decorator (id 33, parameter 0.99) is ticked
    /// first, and its result decides what happens to the child. On the decorator's Success, the
    /// child's result ends the node. On the decorator's Failure, the node reports Success. While
    /// the decorator is Running, the child keeps being ticked.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        
        BehaveResult result = sender.TickAgent(33, init1, sender, string.Empty, 0.990000f);
        sender.LastTickedDecorator = 33; // Phoenix WhileNotHealthDecorator
        
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
                }
                // Both decorator and child are still running, so the next tick passes init false
                // to the decorator.
                init1 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset1(sender);
                // Turning decorator Failure into Success lets the root sequence move on to Tick2
                // instead of failing.
                return BehaveResult.Success;
        }
        // The decorator is still Running, so a child that finishes has only itself reset. The
        // decorator keeps control, and the child starts again on the next tick.
        switch (Tick13(sender))
        {
            case BehaveResult.Success: Reset13(sender); break;
            case BehaveResult.Failure: Reset13(sender); break;
        }
        init1 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator through ResetAgent with the same id and parameters used to tick it,
    /// then resets the reference subtree.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (rst1 == false) return; 
        init1 = true;

        sender.ResetAgent(33, sender, string.Empty, 0.990000f);
        Reset13(sender);
        rst1 = false;
    }

    /// <summary>
    /// Same decorator pattern as Tick1, with id 31 and parameter 0.99 wrapping the priority
    /// selector Tick3.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        
        BehaveResult result = sender.TickAgent(31, init2, sender, string.Empty, 0.990000f);
        sender.LastTickedDecorator = 31; // Phoenix WhileHealthDecorator
        
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick3(sender))
                {
                    case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
                }
                init2 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Success;
        }
        // The decorator is still Running, so a finished selector is reset and chooses a branch
        // again on the next tick.
        switch (Tick3(sender))
        {
            case BehaveResult.Success: Reset3(sender); break;
            case BehaveResult.Failure: Reset3(sender); break;
        }
        init2 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 31 and then the selector, which also resets both of its branches.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (rst2 == false) return; 
        init2 = true;

        sender.ResetAgent(31, sender, string.Empty, 0.990000f);
        Reset3(sender);
        rst2 = false;
    }

    /// <summary>
    /// Priority selector. On entry, the agent's SelectTopPriority chooses between the idle branch
    /// (node 4) and the walk branch (node 8). The choice is kept while that branch runs, and the
    /// branch's final result becomes the selector's.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        if (init3 == true)
        {
            // Only PriorityOutput2 and PriorityOutput3 map to a branch. Any other answer fails the
            // node without ticking either branch.
            switch ((BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 1, 2, 0, 1, 2, 0, 1, 2))
            {
                case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2: idx3 = 4; break;
                case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput3: idx3 = 8; break;
                // Failing here skips Reset3, so init3 stays true and the selection runs again the
                // next time the node is entered.
                case BLBehaviourLibraryDragonLord.PriorityType.Unknown: return BehaveResult.Failure;
                default: return BehaveResult.Failure;
            }
        }
        
        // If idx3 matches neither branch, result stays Failure, which leads to the Failure reset
        // below.
        BehaveResult result = BehaveResult.Failure;

        switch (idx3)
        {
            case 4: result = Tick4(sender); break;
            case 8: result = Tick8(sender); break;
        }
        
        switch (result)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure: 
                Reset3(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                // Clearing init3 keeps the chosen branch fixed while it is Running, instead of
                // choosing again on every tick.
                init3 = false;
                return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Clears the branch choice and resets both branches, so the next entry re-runs
    /// SelectTopPriority.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (rst3 == false) return; 
        init3 = true;
        idx3 = 0;
        Reset4(sender);
        Reset8(sender);
        rst3 = false;
    }

    /// <summary>
    /// Idle branch: a sequence of Stop, StartAnimation "idle" and Wait 1.5. Trace: tick A, Stop
    /// succeeds, idx4 becomes 1 and Running is returned. Tick B, the animation succeeds, idx4
    /// becomes 2 and Tick4 re-enters at once to start Wait. Tick C, Wait succeeds, idx4 becomes 3
    /// and the sequence resets and reports Success.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        
        BehaveResult result;

        switch (idx4)
        {
            case 0: result = Tick5(sender); break;
            case 1: result = Tick6(sender); break;
            case 2: result = Tick7(sender); break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }
        
        switch (result)
        {
            case BehaveResult.Success:
                idx4++;
                if (idx4 >= 3)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                // idx4 - 1 is the index of the child that just succeeded. Only after the animation
                // child does the sequence continue within the same tick instead of returning
                // Running.
                if (idx4 - 1 == 1)
                {
                    return Tick4(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts the branch back to its first child and resets all three children. Each child calls
    /// ResetAgent only if it ran since its last reset.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (rst4 == false) return; 
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        rst4 = false;
    }

    /// <summary>
    /// Action node for Stop (id 18, no parameters). It passes Success, Failure or Running straight
    /// up, and resets itself when finished.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        
        BehaveResult result = sender.TickAgent(18, init5, sender, string.Empty, 0.000000f);
        sender.LastTickedAction = 18; // Phoenix StopAction
        
        // init5 stays false only while the action is Running. Any finished result makes the next
        // call pass init true again.
        init5 = !(result == BehaveResult.Running) ? true : false;
        if (result == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Also called after every Success or Failure of the node, so each completed Stop is followed
    /// by a ResetAgent with the same id and parameters.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (rst5 == false) return; 
        init5 = true;

        sender.ResetAgent(18, sender, string.Empty, 0.000000f);
        rst5 = false;
    }

    /// <summary>
    /// Action node for StartAnimation (id 17) with string parameter "idle"; its structure matches
    /// Tick5.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        
        BehaveResult result = sender.TickAgent(17, init6, sender, "idle", 0.000000f);
        sender.LastTickedAction = 17; // Phoenix StartAnimationAction
        
        init6 = !(result == BehaveResult.Running) ? true : false;
        if (result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (rst6 == false) return; 
        init6 = true;

        sender.ResetAgent(17, sender, "idle", 0.000000f);
        rst6 = false;
    }

    /// <summary>
    /// Action node for Wait (id 21) with float parameter 1.5; its structure matches Tick5.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        
        BehaveResult result = sender.TickAgent(21, init7, sender, string.Empty, 1.500000f);
        sender.LastTickedAction = 21; // Phoenix WaitAction
        
        init7 = !(result == BehaveResult.Running) ? true : false;
        if (result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if (rst7 == false) return; 
        init7 = true;

        // The reset uses the same 1.5 parameter as the tick, so a reset forward sees matching
        // parameters.
        sender.ResetAgent(21, sender, string.Empty, 1.500000f);
        rst7 = false;
    }

    /// <summary>
    /// Walk branch: a sequence of Stop, StartAnimation "walk" and Duration over WalkRandomDir. Its
    /// index logic matches Tick4, including starting the Duration node in the same tick that the
    /// animation succeeds.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        
        BehaveResult result;

        switch (idx8)
        {
            case 0: result = Tick9(sender); break;
            case 1: result = Tick10(sender); break;
            case 2: result = Tick11(sender); break;
            default:
                Reset8(sender);
                return BehaveResult.Success;
        }
        
        switch (result)
        {
            case BehaveResult.Success:
                idx8++;
                if (idx8 >= 3)
                {
                    Reset8(sender);
                    return BehaveResult.Success;
                }
                // Same rule as in Tick4: only success of the child at index 1 continues at once.
                if (idx8 - 1 == 1)
                {
                    return Tick8(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the walk branch to its first child, along with all three children.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (rst8 == false) return; 
        idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        rst8 = false;
    }

    /// <summary>
    /// A separate Stop node from Tick5, with its own init and reset flags, so the two branches do
    /// not share progress.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        
        BehaveResult result = sender.TickAgent(18, init9, sender, string.Empty, 0.000000f);
        sender.LastTickedAction = 18; // Phoenix StopAction
        
        init9 = !(result == BehaveResult.Running) ? true : false;
        if (result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset9(Tree sender)
    {
        if (rst9 == false) return; 
        init9 = true;

        sender.ResetAgent(18, sender, string.Empty, 0.000000f);
        rst9 = false;
    }

    /// <summary>
    /// StartAnimation (id 17) again, this time with the string parameter "walk".
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        
        BehaveResult result = sender.TickAgent(17, init10, sender, "walk", 0.000000f);
        sender.LastTickedAction = 17; // Phoenix StartAnimationAction
        
        init10 = !(result == BehaveResult.Running) ? true : false;
        if (result == BehaveResult.Success)
        {
            Reset10(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset10(Tree sender)
    {
        if (rst10 == false) return; 
        init10 = true;

        sender.ResetAgent(17, sender, "walk", 0.000000f);
        rst10 = false;
    }

    /// <summary>
    /// Duration decorator (id 24, parameter 2.0) around random-direction walking, with the same
    /// decorator rules as Tick1. Decorator Failure reports Success, which completes the walk
    /// branch.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        
        BehaveResult result = sender.TickAgent(24, init11, sender, string.Empty, 2.000000f);
        sender.LastTickedDecorator = 24; // Phoenix DurationDecorator
        
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick12(sender))
                {
                    case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
                }
                init11 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Success;
        }
        // The decorator is still Running, so a finished walk step is reset and walks again on the
        // next tick until the decorator ends.
        switch (Tick12(sender))
        {
            case BehaveResult.Success: Reset12(sender); break;
            case BehaveResult.Failure: Reset12(sender); break;
        }
        init11 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 24 with its tick parameters, then the walk action under it.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (rst11 == false) return; 
        init11 = true;

        sender.ResetAgent(24, sender, string.Empty, 2.000000f);
        Reset12(sender);
        rst11 = false;
    }

    /// <summary>
    /// Action node for WalkRandomDir (id 22) with float parameter 0.5; its structure matches Tick5.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        
        BehaveResult result = sender.TickAgent(22, init12, sender, string.Empty, 0.500000f);
        sender.LastTickedAction = 22; // Phoenix WalkRandomDirAction
        
        init12 = !(result == BehaveResult.Running) ? true : false;
        if (result == BehaveResult.Success)
        {
            Reset12(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset12(Tree sender)
    {
        if (rst12 == false) return; 
        init12 = true;

        sender.ResetAgent(22, sender, string.Empty, 0.500000f);
        rst12 = false;
    }

    /// <summary>
    /// Ticks the reference subtree with the sender's active agent and data rather than this tree's
    /// fields. The subtree's Success or Failure resets it, and its Running passes through.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the reference subtree with the sender's agent and data, only if it was ticked since
    /// its last reset.
    /// </summary>
    private void Reset13(Tree sender)
    {
        if (rst13 == false) return; 
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
}

/*
 * Runs a fixed behaviour tree: a three-step sequence that picks one of two run animations by agent
 * priority, then seeks a target, then ticks a nested BTBehaviourLibraryFantasyT1 tree, moving to
 * the next step on a later Tick call. Tick and Reset wrap the private TickN/ResetN node methods,
 * hold the agent and data only for the length of the call, and put off any Reset asked for
 * mid-tick until the tick returns. Leaf nodes reach actions through the sender tree's
 * TickAgent/ResetAgent, which here dispatch by id to bound forward delegates or fall back to the
 * agent's own Tick/Reset. Per-node rst flags mark which nodes ran since their last reset.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT2 : Tree
{
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset reads it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick; Tick checks it after Tick0 returns and then performs
    /// the reset.
    /// </summary>
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// Forward delegates come in triples per id: the AIF delegate runs on the first tick of an
    /// action (init true), the ATF delegate on each tick, and the ARF delegate on reset. Any of
    /// them may be null, in which case TickAgent/ResetAgent fall back to the agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    /// <summary>
    /// Decorator ids use the same init/tick/reset triple pattern as the action ids above and are
    /// dispatched identically by TickAgent and ResetAgent.
    /// </summary>
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    /// <summary>
    /// -1 marks no component or id as active; activeID is restored to -1 after every
    /// TickAgent/ResetAgent call.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
    private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    /// <summary>
    /// init1 to init4 are true when the matching node's next tick should be a fresh start; they go
    /// false while a child reports Running and back to true on that node's reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    /// <summary>
    /// Single nested tree instance reused across ticks; Tick5 ticks it and Reset5 resets it, and
    /// SetActiveComponent exposes it as the active reference tree.
    /// </summary>
    private BTBehaviourLibraryFantasyT1 ref5 = new BTBehaviourLibraryFantasyT1();
    internal BTBehaviourLibraryFantasyT2(IAgent agent, bool reflectAgent)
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
        ref5 = new BTBehaviourLibraryFantasyT1();
        // Core.Init runs before the base Init(agent), and forwards are bound by reflection last,
        // only when reflectAgent is true; with false, forwards must be set through the Set*Forward
        // methods or TickAgent falls back to the agent's Tick.
        Core.Init();
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryFantasyT2(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Calls neither Init(agent) nor ReflectForwards, so no agent is attached and every forward
    /// starts null; the field initializers still give the same starting state as the other
    /// constructor.
    /// </summary>
    internal BTBehaviourLibraryFantasyT2()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryFantasy.ActionType);
        }
    }

    public override bool TickActive
    {
        get
        {
            return tickActive;
        }
    }

    public override int ActiveContext
    {
        get
        {
            // Context is stored as the enum and exposed as its int value; Reset sets it back to
            // Unknown.
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        {
            return 10f;
        }
    }

    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }

    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }

    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }

    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
            // lastTicked is shared with the decorator setter below, so it holds whichever of the
            // two was assigned most recently.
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
            lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    public override string Name
    {
        get
        {
            // Returned as-is by ToString.
            return "ALIENDOG/ChaseEnemy";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    /// <summary>
    /// Holds the init flag from the most recent TickAgent call; unlike the id and parameters it is
    /// not cleared when that call returns.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }

    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    public override int DataSize
    {
        get
        {
            return 218;
        }
    }

    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }

    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

    public override bool Plugged
    {
        get
        {
            // Always reports true, and the setter discards its value.
            return true;
        }
        set
        {
        }
    }

    /// <summary>
    /// Records which node is running; only component 5 carries a reference tree, so for example
    /// SetActiveComponent(0) at the start of each Tick0 sets ActiveReferenceTree back to null until
    /// Tick5 runs again.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 5:
                {
                    activeReferenceTree = ref5;
                    return;
                }

            default:
                {
                    activeReferenceTree = null;
                    return;
                }
        }
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        // Agent and data are visible through ActiveAgent/ActiveData only for the length of the
        // tick and are set to null again right after Tick0.
        activeAgent = agent;
        activeData = data;
        // LastTickTime is stamped before the tree runs, so it reflects the start of the latest
        // tick.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset requested by a node or forward during Tick0 was only flagged; it runs here once
        // tickActive is false, with the same agent, sender and data as the tick.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting while Tick0 is on the stack would clear node state under running code, so the
        // request is recorded and Tick carries it out afterwards.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades to every node that ticked since its last reset, and nodes that did not
        // run are skipped by their rst flags.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Last-ticked action, decorator and context go back to Unknown after the node reset, so
        // values written by ResetAgent calls during Reset0 do not survive it.
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }

    /// <summary>
    /// Called by leaf nodes through the sender with an action or decorator id; the id, init flag
    /// and parameters are stored first so forward delegates can read them through ActiveID,
    /// TickInit, ActiveStringParameter and ActiveFloatParameter during the call.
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
            case 13:
                {
                    // On an init tick the init forward runs first; if it reports Running, the tick
                    // forward is skipped for this call. If it reports Success or Failure, control
                    // falls through and the tick forward or agent fallback runs in the same call.
                    if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
                    {
                        result = BehaveResult.Running;
                        break;
                    }

                    if (ATFStop != null)
                    {
                        result = ATFStop(sender);
                        break;
                    }

                    // With no tick forward bound, the sender's active agent ticks itself instead,
                    // so the sender must have an active agent during this call.
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }

            case 11:
                {
                    if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
                    {
                        result = BehaveResult.Running;
                        break;
                    }

                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }

            case 2:
                {
                    if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
                    {
                        result = BehaveResult.Running;
                        break;
                    }

                    if (ATFAttack != null)
                    {
                        result = ATFAttack(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }

            case 6:
                {
                    if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running)
                    {
                        result = BehaveResult.Running;
                        break;
                    }

                    if (ATFEvadeTarget != null)
                    {
                        result = ATFEvadeTarget(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }

            case 9:
                {
                    if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running)
                    {
                        result = BehaveResult.Running;
                        break;
                    }

                    if (ATFSeekTarget != null)
                    {
                        result = ATFSeekTarget(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }

            case 19:
                {
                    if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Running)
                    {
                        result = BehaveResult.Running;
                        break;
                    }

                    if (DTFIfRandom != null)
                    {
                        result = DTFIfRandom(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }

            case 18:
                {
                    if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
                    {
                        result = BehaveResult.Running;
                        break;
                    }

                    if (DTFDuration != null)
                    {
                        result = DTFDuration(sender);
                        break;
                    }

                    result = sender.ActiveAgent.Tick(sender);
                    break;
                }

            // An id with no case here is logged and treated as Failure, so the calling node resets
            // and fails its branch.
            default:
                {
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                    break;
                }
        }

        // Id and parameters are cleared after each call, so they read as -1, empty and 0 outside
        // TickAgent.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// For each known id a bound reset forward handles the reset and returns early; an unknown id,
    /// or a known id with no reset forward, falls through to the agent's own Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                {
                    if (ARFStop != null)
                    {
                        ARFStop(sender);
                        // This early return clears only activeID; the string and float parameters
                        // are cleared only on the fall-through path below.
                        activeID = -1;
                        return;
                    }

                    break;
                }

            case 11:
                {
                    if (ARFStartAnimation != null)
                    {
                        ARFStartAnimation(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }

            case 2:
                {
                    if (ARFAttack != null)
                    {
                        ARFAttack(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }

            case 6:
                {
                    if (ARFEvadeTarget != null)
                    {
                        ARFEvadeTarget(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }

            case 9:
                {
                    if (ARFSeekTarget != null)
                    {
                        ARFSeekTarget(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }

            case 19:
                {
                    if (DRFIfRandom != null)
                    {
                        DRFIfRandom(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }

            case 18:
                {
                    if (DRFDuration != null)
                    {
                        DRFDuration(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }

            default:
                {
                    break;
                }
        }

        // Fallback for every id without a reset forward, including unknown ids, which are not
        // logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Binds or, with null, unbinds the init forward for one id; returns false and changes nothing
    /// for an id outside the seven handled cases.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13:
                {
                    AIFStop = init;
                    break;
                }

            case 11:
                {
                    AIFStartAnimation = init;
                    break;
                }

            case 2:
                {
                    AIFAttack = init;
                    break;
                }

            case 6:
                {
                    AIFEvadeTarget = init;
                    break;
                }

            case 9:
                {
                    AIFSeekTarget = init;
                    break;
                }

            case 19:
                {
                    DIFIfRandom = init;
                    break;
                }

            case 18:
                {
                    DIFDuration = init;
                    break;
                }

            default:
                {
                    return false;
                }
        }

        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, storing the per-tick forward; false means the id is not
    /// handled.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 13:
                {
                    ATFStop = tick;
                    break;
                }

            case 11:
                {
                    ATFStartAnimation = tick;
                    break;
                }

            case 2:
                {
                    ATFAttack = tick;
                    break;
                }

            case 6:
                {
                    ATFEvadeTarget = tick;
                    break;
                }

            case 9:
                {
                    ATFSeekTarget = tick;
                    break;
                }

            case 19:
                {
                    DTFIfRandom = tick;
                    break;
                }

            case 18:
                {
                    DTFDuration = tick;
                    break;
                }

            default:
                {
                    return false;
                }
        }

        return true;
    }

    /// <summary>
    /// Same id mapping again for reset forwards; a stored delegate makes ResetAgent skip the
    /// agent's Reset for that id.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 13:
                {
                    ARFStop = reset;
                    break;
                }

            case 11:
                {
                    ARFStartAnimation = reset;
                    break;
                }

            case 2:
                {
                    ARFAttack = reset;
                    break;
                }

            case 6:
                {
                    ARFEvadeTarget = reset;
                    break;
                }

            case 9:
                {
                    ARFSeekTarget = reset;
                    break;
                }

            case 19:
                {
                    DRFIfRandom = reset;
                    break;
                }

            case 18:
                {
                    DRFDuration = reset;
                    break;
                }

            default:
                {
                    return false;
                }
        }

        return true;
    }

    public override void ReflectForwards(object target)
    {
        // A null target binds nothing and leaves existing forwards as they are.
        if (target == null)
        {
            return;
        }

        // Each handled id is passed with a name to the base class overload, which binds forwards
        // from the target; the id-name pairs must match the ids used in the Set*Forward switches.
        base.ReflectForwards(target, 13, "StopAction");
        base.ReflectForwards(target, 11, "StartAnimationAction");
        base.ReflectForwards(target, 2, "AttackAction");
        base.ReflectForwards(target, 6, "EvadeTargetAction");
        base.ReflectForwards(target, 9, "SeekTargetAction");
        base.ReflectForwards(target, 19, "IfRandomDecorator");
        base.ReflectForwards(target, 18, "DurationDecorator");
    }

    public override void ResetForwards(object target)
    {
        // Each of the 21 forward fields, three per handled id, is passed by reference with the
        // target to Resources.ClearDelegate, so the helper can replace the stored delegate.
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }

    /// <summary>
    /// Sequence node over three children picked by idx0: 0 is Tick1, 1 is Tick4, 2 is Tick5. A
    /// child's Success advances idx0 but returns Running, so the sequence completes no sooner than
    /// the third tick: Success, Success, Success moves idx0 from 0 to 1 to 2 to 3, and at 3 the
    /// node resets and returns Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks this node as ticked so the next Reset0 actually clears it.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                {
                    result = Tick1(sender);
                    break;
                }

            case 1:
                {
                    result = Tick4(sender);
                    break;
                }

            case 2:
                {
                    result = Tick5(sender);
                    break;
                }

            // An idx0 outside 0 to 2 resets the sequence and reports Success.
            default:
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
        }

        switch (result)
        {
            case BehaveResult.Success:
                {
                    idx0++;
                    if (idx0 >= 3)
                    {
                        Reset0(sender);
                        return BehaveResult.Success;
                    }

                    return BehaveResult.Running;
                }

            // Any child failure ends the whole sequence; Reset0 puts idx0 back to 0 and resets all
            // three children.
            case BehaveResult.Failure:
                {
                    Reset0(sender);
                    return BehaveResult.Failure;
                }

            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    private int idx0;
    private bool rst0;

    /// <summary>
    /// Skips all work unless Tick0 ran since the last reset; otherwise it rewinds the sequence and
    /// resets each child, and the children's own rst flags skip those that never ran.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (rst0 == false)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset5(sender);
        rst0 = false;
    }

    /// <summary>
    /// Priority selector: on a fresh start it asks the agent to pick between two outputs and
    /// remembers the choice in idx1 until the chosen child finishes.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        if (init1)
        {
            // The agent's SelectTopPriority result is cast to PriorityType: PriorityOutput1
            // selects the Tick2 branch (idx1 = 2) and PriorityOutput2 selects Tick3 (idx1 = 3).
            switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1, 0, 1, 0, 1 }))
            {
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1:
                    {
                        idx1 = 2;
                        break;
                    }

                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2:
                    {
                        idx1 = 3;
                        break;
                    }

                // Unknown or any other result fails right away without ticking a child or
                // resetting this node, so init1 stays true and the selection is asked again on the
                // next tick.
                case BLBehaviourLibraryFantasy.PriorityType.Unknown:
                    {
                        return BehaveResult.Failure;
                    }

                default:
                    {
                        return BehaveResult.Failure;
                    }
            }
        }

        // Starts as Failure so an idx1 matching neither case, which only the switch above can set,
        // fails the node.
        BehaveResult result = BehaveResult.Failure;
        switch (idx1)
        {
            case 2:
                {
                    result = Tick2(sender);
                    break;
                }

            case 3:
                {
                    result = Tick3(sender);
                    break;
                }
        }

        switch (result)
        {
            case BehaveResult.Success:
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }

            case BehaveResult.Failure:
                {
                    Reset1(sender);
                    return BehaveResult.Failure;
                }

            // Clearing init1 keeps the earlier choice on later ticks, so a running branch is not
            // swapped mid-run; Reset1 sets it back to true.
            case BehaveResult.Running:
                {
                    init1 = false;
                    return BehaveResult.Running;
                }

            default:
                {
                    return BehaveResult.Failure;
                }
        }
    }

    private int idx1;
    private bool rst1;

    /// <summary>
    /// Sets init1 back to true so the next Tick1 selects again, and resets both branches; only the
    /// one that ran does any work.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (rst1 == false)
        {
            return;
        }

        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf node for the StartAnimation action with string parameter "run4leg"; the action runs
    /// through the sender's TickAgent, not this tree's.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init2, sender, "run4leg", 0f);
        // Records the action on the sender after the call, so LastTickedAction and LastTicked
        // describe the action that ran.
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        // init2 goes false while the action is Running and true otherwise, so TickAgent sees init
        // true only on the first tick of each run and calls the init forward once.
        init2 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else
        {
            if (result == BehaveResult.Failure)
            {
                Reset2(sender);
                return BehaveResult.Failure;
            }
        }

        return BehaveResult.Running;
    }

    private bool rst2;

    /// <summary>
    /// Puts init2 back to true and passes the reset to the sender's ResetAgent with the same id and
    /// parameters used when ticking.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (rst2 == false)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "run4leg", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Same pattern as Tick2, with string parameter "run2leg" and its own init3/rst3 flags so the
    /// two branches track their state apart.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init3, sender, "run2leg", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init3 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        else
        {
            if (result == BehaveResult.Failure)
            {
                Reset3(sender);
                return BehaveResult.Failure;
            }
        }

        return BehaveResult.Running;
    }

    private bool rst3;

    /// <summary>
    /// Resets only if Tick3 ran since the last reset, then hands the reset to the sender with the
    /// "run2leg" parameter.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (rst3 == false)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "run2leg", 0f);
        rst3 = false;
    }

    /// <summary>
    /// Leaf node for SeekTarget with an empty string parameter and float parameter 2; Tick0 reaches
    /// it after the priority branch succeeds.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.SeekTarget, init4, sender, string.Empty, 2f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.SeekTarget;
        init4 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        else
        {
            if (result == BehaveResult.Failure)
            {
                Reset4(sender);
                return BehaveResult.Failure;
            }
        }

        return BehaveResult.Running;
    }

    private bool rst4;

    /// <summary>
    /// Reset is sent to the sender with the same empty string and float 2 that the tick used.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (rst4 == false)
        {
            return;
        }

        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.SeekTarget, sender, string.Empty, 2f);
        rst4 = false;
    }

    /// <summary>
    /// Ticks the nested tree with the sender's current agent and data, so those values are read
    /// from the sender at call time rather than from this tree's own fields.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        // Success and Failure from the nested tree reset it before being passed up; any other
        // result, Running included, is passed up as Running.
        switch (result)
        {
            case BehaveResult.Success:
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }

            case BehaveResult.Failure:
                {
                    Reset5(sender);
                    return BehaveResult.Failure;
                }

            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    private bool rst5;

    /// <summary>
    /// Resets the nested tree only if Tick5 ran since the last reset, using the sender's active
    /// agent and data at the time of the reset.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (rst5 == false)
        {
            return;
        }

        ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst5 = false;
    }
}

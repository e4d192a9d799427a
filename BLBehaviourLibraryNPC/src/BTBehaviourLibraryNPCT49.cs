/*
 * Runs a two-step sequence for an agent: action 12 with the string parameter "Forward", then
 * action 7 with an empty one, and reports Success only after both succeed. Tick makes the agent
 * and data visible for one pass and drives Tick0, which picks the current step from idx0 and calls
 * Tick1 or Tick2. Those steps route through the sender's TickAgent, which calls bound init, tick
 * and reset forwards or else falls back to the agent's own Tick and Reset. A Reset called during a
 * tick is deferred until the tick ends.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryNPCT49 : Tree
{
    private float activeFloatParameter;

    private IAgent activeAgent;

    private object activeData;

    private Tree activeReferenceTree;

    private float lastTickTime;

    private int lastTicked;

    /// <summary>
    /// True only while Tick is running Tick0; Reset checks it and defers itself instead of
    /// resetting in the middle of a tick.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Set when Reset arrives while tickActive is true; Tick runs the deferred Reset after clearing
    /// its own per-tick state.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit; unlike the other
    /// parameters it is not cleared when the call returns.
    /// </summary>
    private bool init;

    /// <summary>
    /// Init, tick and reset forwards for action 12; while one is null, TickAgent or ResetAgent
    /// falls back to the sender's ActiveAgent for that part.
    /// </summary>
    private TickForward AIFStartAnimation;

    private TickForward ATFStartAnimation;

    private ResetForward ARFStartAnimation;

    /// <summary>
    /// Init, tick and reset forwards for action 7, with the same null fallback as the action 12
    /// forwards.
    /// </summary>
    private TickForward AIFEvadeTarget;

    private TickForward ATFEvadeTarget;

    private ResetForward ARFEvadeTarget;

    /// <summary>
    /// The parameterless constructor runs first, so Core.Init happens before base.Init(agent); with
    /// reflectAgent true the forwards are then bound from the agent itself.
    /// </summary>
    internal BTBehaviourLibraryNPCT49(IAgent agent, bool reflectAgent) : this()
    {
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Defaults to binding forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT49(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Stays -1 until Tick0 or one of its steps records which component is being evaluated.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// Holds the action id only while TickAgent or ResetAgent is dispatching, and -1 otherwise.
    /// </summary>
    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// Both start true so the first TickAgent call for each step passes init true and runs that
    /// action's init forward.
    /// </summary>
    private bool init1 = true;

    private bool init2 = true;

    internal BTBehaviourLibraryNPCT49()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    public override bool TickActive
    {
        get
        {
            return this.tickActive;
        }
    }

    public override int ActiveContext
    {
        get
        {
            return (int)this.activeContext;
        }
        set
        {
            this.activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        {
            return 1f;
        }
    }

    public override int ActiveID
    {
        get
        {
            return this.activeID;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return this.activeStringParameter;
        }
    }

    public override float ActiveFloatParameter
    {
        get
        {
            return this.activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return this.activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return this.activeData;
        }
    }

    public override int LastTicked
    {
        get
        {
            return this.lastTicked;
        }
    }

    public override int LastTickedAction
    {
        get
        {
            return (int)this.lastTickedAction;
        }
        set
        {
            // Either setter also overwrites lastTicked, so LastTicked reports whichever of action
            // or decorator was set most recently.
            this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            this.lastTicked = (int)this.lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get
        {
            return (int)this.lastTickedDecorator;
        }
        set
        {
            this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            this.lastTicked = (int)this.lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get
        {
            return this.lastTickTime;
        }
    }

    public override string Name
    {
        get
        {
            return "NPC/ShipEvade";
        }
    }

    public override string ToString()
    {
        return this.Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }

    public override bool TickInit
    {
        get
        {
            return this.init;
        }
    }

    public override Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }

    public override int DataSize
    {
        get
        {
            return 46;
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

    /// <summary>
    /// The setter discards its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    /// <summary>
    /// Every id takes the default branch, so each call records the component index and sets
    /// activeReferenceTree to null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            default:
                {
                    this.activeReferenceTree = null;
                    break;
                }
        }
    }

    /// <summary>
    /// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs. A Reset
    /// requested during the pass runs after tickActive is cleared, with the same agent, sender and
    /// data, and the Tick0 result is returned unchanged.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        BehaveResult tickResult = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return tickResult;
    }

    /// <summary>
    /// During a tick this only sets resetRequest. Otherwise it resets the sequence through Reset0
    /// with agent and data briefly exposed, then returns the last-ticked action, decorator and
    /// context to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// With init true the init forward runs first, and a Failure from it ends the call. Otherwise,
    /// or after a non-failing init forward, the tick forward's result is returned, or the sender's
    /// ActiveAgent.Tick when no tick forward is bound. The id and both parameters are visible
    /// through ActiveID and the Active parameter properties only during the call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult tickResult = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 12:
                {
                    if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        tickResult = BehaveResult.Failure;
                    }
                    else if (this.ATFStartAnimation != null)
                    {
                        tickResult = this.ATFStartAnimation(sender);
                    }
                    else
                    {
                        tickResult = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }

            case 7:
                {
                    if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
                    {
                        tickResult = BehaveResult.Failure;
                    }
                    else if (this.ATFEvadeTarget != null)
                    {
                        tickResult = this.ATFEvadeTarget(sender);
                    }
                    else
                    {
                        tickResult = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }

            default:
                {
                    // An id without a case is logged and reported as Failure, which makes the
                    // calling step and the whole sequence fail.
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    tickResult = BehaveResult.Failure;
                    break;
                }
        }

        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return tickResult;
    }

    /// <summary>
    /// A bound reset forward handles the reset alone and returns early, restoring only activeID.
    /// Without one, the sender's ActiveAgent.Reset is called and all three parameters are cleared.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 12:
                {
                    if (this.ARFStartAnimation != null)
                    {
                        this.ARFStartAnimation(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }

            case 7:
                {
                    if (this.ARFEvadeTarget != null)
                    {
                        this.ARFEvadeTarget(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
        }

        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the forward for id 12 or 7 and returns true; any other id returns false and changes
    /// nothing. Passing null removes the forward and restores the fallback to the agent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 12:
                {
                    this.AIFStartAnimation = init;
                    break;
                }

            case 7:
                {
                    this.AIFEvadeTarget = init;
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
    /// Same id rules as SetInitForward, applied to the tick forwards.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 12:
                {
                    this.ATFStartAnimation = tick;
                    break;
                }

            case 7:
                {
                    this.ATFEvadeTarget = tick;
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
    /// Same id rules as SetInitForward, applied to the reset forwards.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 12:
                {
                    this.ARFStartAnimation = reset;
                    break;
                }

            case 7:
                {
                    this.ARFEvadeTarget = reset;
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
    /// A null target binds nothing; otherwise ids 12 and 7 are bound through the base class by
    /// member name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 7, "EvadeTargetAction");
        }
    }

    /// <summary>
    /// Covers the init, tick and reset forward of both actions; a new action needs its three fields
    /// added here as well.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
    }

    /// <summary>
    /// Sequence step to tick next: 0 for action 12 and 1 for action 7. It persists across ticks
    /// while a step returns Running.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Each flag is set when its Tick method runs and cleared by its Reset method, so a reset
    /// reaches ResetAgent only for steps ticked since their last reset.
    /// </summary>
    private bool rst0;

    private bool rst1;

    private bool rst2;

    /// <summary>
    /// Runs one step per tick. Example: on tick 1 idx0 is 0 and action 12 succeeds, so idx0 becomes
    /// 1 and Running is returned. On tick 2 action 7 returns Running and idx0 stays 1. When it
    /// later succeeds, idx0 reaches 2, Reset0 rewinds it to 0 and Success is returned. A Failure
    /// from either step resets the sequence and returns Failure.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        this.rst0 = true;
        this.SetActiveComponent(0);
        BehaveResult tickResult;
        switch (this.idx0)
        {
            case 0:
                {
                    tickResult = this.Tick1(sender);
                    break;
                }

            case 1:
                {
                    tickResult = this.Tick2(sender);
                    break;
                }

            // An idx0 outside 0..1 is treated as a finished sequence.
            default:
                {
                    this.Reset0(sender);
                    return BehaveResult.Success;
                }
        }

        switch (tickResult)
        {
            case BehaveResult.Success:
                {
                    this.idx0++;
                    if (this.idx0 >= 2)
                    {
                        this.Reset0(sender);
                        return BehaveResult.Success;
                    }
                    else
                    {
                        return BehaveResult.Running;
                    }
                }

            case BehaveResult.Failure:
                {
                    this.Reset0(sender);
                    return BehaveResult.Failure;
                }

            default:
                {
                    return BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Does nothing unless Tick0 has run since the last reset. Otherwise it rewinds idx0 and resets
    /// both steps, and each step skips itself if it has already been reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!this.rst0)
        {
            return;
        }

        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset2(sender);
        this.rst0 = false;
    }

    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // Ticks action 12 with "Forward" through the sender, then records it there as the last
        // ticked action.
        BehaveResult tickResult = sender.TickAgent(12, this.init1, sender, "Forward", 0.0f);
        sender.LastTickedAction = 12;
        // init1 stays false only while the action is Running, so the init forward runs on the
        // first tick of each new attempt but not on continuing ticks.
        this.init1 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            // A finished action is reset at once, so its next attempt starts clean with init true.
            this.Reset1(sender);
            return BehaveResult.Success;
        }
        else if (tickResult == BehaveResult.Failure)
        {
            this.Reset1(sender);
            return BehaveResult.Failure;
        }
        else
        {
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sends ResetAgent for action 12 only if Tick1 has run since the last reset, and rearms the
    /// init flag.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!this.rst1)
        {
            return;
        }

        this.init1 = true;
        sender.ResetAgent(12, sender, "Forward", 0.0f);
        this.rst1 = false;
    }

    /// <summary>
    /// Follows the same pattern as Tick1, for action 7 with an empty string parameter.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        BehaveResult tickResult = sender.TickAgent(7, this.init2, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 7;
        this.init2 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            this.Reset2(sender);
            return BehaveResult.Success;
        }
        else if (tickResult == BehaveResult.Failure)
        {
            this.Reset2(sender);
            return BehaveResult.Failure;
        }
        else
        {
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sends ResetAgent for action 7 only if Tick2 has run since the last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!this.rst2)
        {
            return;
        }

        this.init2 = true;
        sender.ResetAgent(7, sender, string.Empty, 0.0f);
        this.rst2 = false;
    }
}

/*
 * Runs a three-step sequence for an agent: action 13 with an empty string, action 12 with "Idle",
 * then action 8 with an empty string, returning Success once all three succeed. Tick0 calls itself
 * after the first and second steps succeed, so several steps can finish within a single Tick. Each
 * step goes through the sender's TickAgent and ResetAgent, which call the bound init, tick and
 * reset forwards or fall back to the agent's own Tick and Reset. A Reset requested during a tick
 * is deferred until Tick finishes.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryNPCT50 : Tree
{
    private float activeFloatParameter;

    private IAgent activeAgent;

    private object activeData;

    private Tree activeReferenceTree;

    private float lastTickTime;

    private int lastTicked;

    /// <summary>
    /// True only while Tick is running Tick0; Reset reads it to decide whether to defer.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Records a Reset that arrived mid-tick; Tick performs it once its own state is cleared.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Init flag of the latest TickAgent call, exposed as TickInit; it keeps its value after the
    /// call returns.
    /// </summary>
    private bool init;

    /// <summary>
    /// Init, tick and reset forwards for action 13; while one is null, dispatch for that part falls
    /// back to the sender's ActiveAgent.
    /// </summary>
    private TickForward AIFStop;

    private TickForward ATFStop;

    private ResetForward ARFStop;

    /// <summary>
    /// Forwards for action 12, which this tree ticks with the string parameter "Idle".
    /// </summary>
    private TickForward AIFStartAnimation;

    private TickForward ATFStartAnimation;

    private ResetForward ARFStartAnimation;

    /// <summary>
    /// Forwards for action 8, the last step of the sequence.
    /// </summary>
    private TickForward AIFLookAtTarget;

    private TickForward ATFLookAtTarget;

    private ResetForward ARFLookAtTarget;

    /// <summary>
    /// Core.Init runs in the chained parameterless constructor before base.Init(agent); with
    /// reflectAgent true the three actions' forwards are bound from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT50(IAgent agent, bool reflectAgent) : this()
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
    internal BTBehaviourLibraryNPCT50(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Stays -1 until Tick0 or a step records the component being evaluated.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// Holds the action id only during a TickAgent or ResetAgent dispatch, and -1 otherwise.
    /// </summary>
    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// One init flag per step; each starts true so a step's first TickAgent call passes init true.
    /// </summary>
    private bool init1 = true;

    private bool init2 = true;

    private bool init3 = true;

    internal BTBehaviourLibraryNPCT50()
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
            // Setting either this or LastTickedDecorator overwrites lastTicked, so LastTicked
            // follows the most recent of the two.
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
            return "NPC/ShipFacePlayer";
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
            return 51;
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
    /// All ids reach the default branch, so each call stores the index and nulls
    /// activeReferenceTree.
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
    /// Agent and data are exposed only while Tick0 runs. A Reset deferred during the pass is
    /// replayed afterwards with the same arguments, and does not change the returned result.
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
    /// While tickActive is set this only flags resetRequest. Otherwise Reset0 rewinds the sequence,
    /// and the last-ticked action, decorator and context go back to Unknown.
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
    /// When init is true a Failure from the init forward ends the call. Otherwise the tick
    /// forward's result is returned, falling back to the sender's ActiveAgent.Tick when none is
    /// bound. The id and parameters are visible through the Active properties only for the duration
    /// of the call.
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
            case 13:
                {
                    if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
                    {
                        tickResult = BehaveResult.Failure;
                    }
                    else if (this.ATFStop != null)
                    {
                        tickResult = this.ATFStop(sender);
                    }
                    else
                    {
                        tickResult = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }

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

            case 8:
                {
                    if (init && this.AIFLookAtTarget != null && this.AIFLookAtTarget(sender) == BehaveResult.Failure)
                    {
                        tickResult = BehaveResult.Failure;
                    }
                    else if (this.ATFLookAtTarget != null)
                    {
                        tickResult = this.ATFLookAtTarget(sender);
                    }
                    else
                    {
                        tickResult = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }

            default:
                {
                    // Ids other than 13, 12 and 8 are logged and return Failure, which fails the
                    // step and resets the sequence.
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
    /// A bound reset forward returns early after restoring activeID only. Without one, the sender's
    /// ActiveAgent.Reset runs and the id, string and float parameters are all cleared.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                {
                    if (this.ARFStop != null)
                    {
                        this.ARFStop(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }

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

            case 8:
                {
                    if (this.ARFLookAtTarget != null)
                    {
                        this.ARFLookAtTarget(sender);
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
    /// Accepts ids 13, 12 and 8 and returns true; other ids return false and leave every forward
    /// untouched. A null forward brings back the agent fallback.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13:
                {
                    this.AIFStop = init;
                    break;
                }

            case 12:
                {
                    this.AIFStartAnimation = init;
                    break;
                }

            case 8:
                {
                    this.AIFLookAtTarget = init;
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
            case 13:
                {
                    this.ATFStop = tick;
                    break;
                }

            case 12:
                {
                    this.ATFStartAnimation = tick;
                    break;
                }

            case 8:
                {
                    this.ATFLookAtTarget = tick;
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
            case 13:
                {
                    this.ARFStop = reset;
                    break;
                }

            case 12:
                {
                    this.ARFStartAnimation = reset;
                    break;
                }

            case 8:
                {
                    this.ARFLookAtTarget = reset;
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
    /// A null target leaves the forwards unbound; otherwise each of the three ids is bound through
    /// the base class by member name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 8, "LookAtTargetAction");
        }
    }

    /// <summary>
    /// Clears all nine forward fields, three per action; adding an action means adding its three
    /// fields here too.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref this.AIFStop, target);
        Resources.ClearDelegate(ref this.ATFStop, target);
        Resources.ClearDelegate(ref this.ARFStop, target);
        Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate(ref this.AIFLookAtTarget, target);
        Resources.ClearDelegate(ref this.ATFLookAtTarget, target);
        Resources.ClearDelegate(ref this.ARFLookAtTarget, target);
    }

    /// <summary>
    /// Step to tick next: 0 for action 13, 1 for action 12 and 2 for action 8. It only stays put
    /// across ticks while a step is Running.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Each flag marks a component ticked since its last reset, so Reset0 through Reset3 reach
    /// ResetAgent only when needed.
    /// </summary>
    private bool rst0;

    private bool rst1;

    private bool rst2;

    private bool rst3;

    /// <summary>
    /// Example: with idx0 at 0, action 13 succeeds, idx0 becomes 1 and Tick0 recurses straight into
    /// action 12. If that returns Running, so does this tick, and the next Tick resumes at idx0 1.
    /// When action 12 succeeds, idx0 becomes 2 and action 8 runs in the same tick. Its Success
    /// brings idx0 to 3, Reset0 rewinds it to 0 and Success is returned. At most three nested Tick0
    /// calls occur in one tick.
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

            case 2:
                {
                    tickResult = this.Tick3(sender);
                    break;
                }

            // An idx0 outside 0..2 is treated as a completed sequence.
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
                    if (this.idx0 >= 3)
                    {
                        this.Reset0(sender);
                        return BehaveResult.Success;
                    }
                    else
                    {
                        // After a success below 3, idx0 is 1 or 2, so both the first and the
                        // second step lead directly into the next step within the same tick.
                        if (this.idx0 - 1 == 0)
                        {
                            return this.Tick0(sender);
                        }
                        else if (this.idx0 - 1 == 1)
                        {
                            return this.Tick0(sender);
                        }
                        else
                        {
                            return BehaveResult.Running;
                        }
                    }
                }

            // Any step's Failure rewinds the sequence, so the next Tick starts again from action
            // 13.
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
    /// Does nothing unless Tick0 ran since the last reset. Otherwise it rewinds idx0 and resets all
    /// three steps, and each step skips itself if it has already been reset.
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
        this.Reset3(sender);
        this.rst0 = false;
    }

    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // Ticks action 13 through the sender and records it there as the last ticked action.
        BehaveResult tickResult = sender.TickAgent(13, this.init1, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 13;
        // init1 stays false only while the action keeps returning Running, so its init forward
        // runs once per attempt.
        this.init1 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            // A finished step is reset immediately, so a later attempt starts with init true.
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
    /// Sends ResetAgent for action 13 only if Tick1 has run since the last reset, and rearms its
    /// init flag.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!this.rst1)
        {
            return;
        }

        this.init1 = true;
        sender.ResetAgent(13, sender, string.Empty, 0.0f);
        this.rst1 = false;
    }

    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        // Action 12 is ticked and reset here with the string parameter "Idle".
        BehaveResult tickResult = sender.TickAgent(12, this.init2, sender, "Idle", 0.0f);
        sender.LastTickedAction = 12;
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
    /// Sends ResetAgent for action 12 with "Idle" only if Tick2 has run since the last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!this.rst2)
        {
            return;
        }

        this.init2 = true;
        sender.ResetAgent(12, sender, "Idle", 0.0f);
        this.rst2 = false;
    }

    /// <summary>
    /// The final step, action 8; its Success is what lets Tick0 reach idx0 3 and report Success.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        BehaveResult tickResult = sender.TickAgent(8, this.init3, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 8;
        this.init3 = tickResult != BehaveResult.Running;
        if (tickResult == BehaveResult.Success)
        {
            this.Reset3(sender);
            return BehaveResult.Success;
        }
        else if (tickResult == BehaveResult.Failure)
        {
            this.Reset3(sender);
            return BehaveResult.Failure;
        }
        else
        {
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sends ResetAgent for action 8 only if Tick3 has run since the last reset.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!this.rst3)
        {
            return;
        }

        this.init3 = true;
        sender.ResetAgent(8, sender, string.Empty, 0.0f);
        this.rst3 = false;
    }
}

/*
 * Runs a fixed behaviour tree that makes an agent wander. A root priority selector picks one of
 * three sequences, which issue Stop, StartAnimation, Wait, RandomRotate and WalkRandomDir actions;
 * two of these actions are wrapped in a timed Duration decorator. Tick exposes the agent and data,
 * walks the node chain from Tick0 downward, and then clears that state. Each TickN/ResetN pair
 * keeps its own init, index and reset flags in fields, so a node that returns Running resumes at
 * the same child on the next Tick. Leaf nodes call sender.TickAgent and sender.ResetAgent, which
 * dispatch by action id to registered forward delegates or else to the agent itself.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT39 : Tree
{
    /// <summary>
    /// Index of the node currently being ticked, set by SetActiveComponent; it is -1 until the
    /// first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action or decorator id being dispatched by TickAgent or ResetAgent; it is -1 outside those
    /// calls.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private float lastTickTime;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Mirrors whichever of lastTickedAction or lastTickedDecorator was assigned most recently
    /// through its property setter.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running. Reset checks it and, when it is set, defers itself through
    /// resetRequest.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// Holds the init flag of the TickAgent call in progress or of the last one, exposed as
    /// TickInit. Unlike the numbered initN flags it starts false.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Per-node first-tick flags, numbered by node index. True means the node's next tick is a
    /// fresh start: leaf nodes pass it to TickAgent, and selectors re-run their priority choice.
    /// Nodes 1, 7 and 12 are sequences and track progress with idx fields instead.
    /// </summary>
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init13 = true;
    private bool init14 = true;
    private bool init15 = true;
    private bool init16 = true;
    /// <summary>
    /// Forward delegates, three per action or decorator. The IF delegate is tried on an initial
    /// tick, the TF delegate on every tick, and the RF delegate on reset. A null entry makes
    /// TickAgent and ResetAgent fall back to the agent.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private TickForward AIFRandomRotate = null;
    private TickForward ATFRandomRotate = null;
    private ResetForward ARFRandomRotate = null;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    /// <summary>
    /// idx0 and idx3 hold the child node index chosen by a selector (0 when none is chosen). idx1,
    /// idx7 and idx12 count the completed children of a sequence.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN is set when node N is ticked and cleared when it is reset. ResetN therefore does
    /// nothing for a node that has not run since its last reset, and no ResetAgent call is made for
    /// it.
    /// </summary>
    private bool rst0 = false;
    private int idx1 = 0;
    private bool rst1 = false;
    private bool rst2 = false;
    private int idx3 = 0;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private int idx7 = 0;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;
    private bool rst10 = false;
    private bool rst11 = false;
    private int idx12 = 0;
    private bool rst12 = false;
    private bool rst13 = false;
    private bool rst14 = false;
    private bool rst15 = false;
    private bool rst16 = false;
    /// <summary>
    /// Core.Init runs before Init(agent). With reflectAgent true, the agent's methods are passed to
    /// ReflectForwards by name for every action and the decorator.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT39(IAgent agent, bool reflectAgent) : base()
    {
        Core.Init();

        Init(agent);

        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Same as the two-argument constructor with agent reflection enabled.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT39(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Only initialises Core; no agent is passed to Init and no forwards are bound.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT39()
    {
        Core.Init();
    }

    // Core API

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Stored as the library's ContextType; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
    public override float Frequency { get { return 3; } }

    // Runtime API

    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting the last ticked action also overwrites lastTicked, so LastTicked reports the id from
    /// whichever of the two setters ran last.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }

    // Tool API

    public override string Name { get { return "PREHISTORIC/BugWander"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    /// <summary>
    /// Reports the init flag of the current or most recent TickAgent call.
    /// </summary>
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 100; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// The setter is empty, so Plugged always reads true.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records the node being ticked. The switch has only a default branch, so activeReferenceTree
    /// is cleared on every call.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (id)
        {
        default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Entry point for one evaluation. The agent and data are exposed through ActiveAgent and
    /// ActiveData only for the duration of Tick0, and LastTickTime records Resources.Time at the
    /// start.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult result = this.Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset called from inside the tree during Tick0 only sets resetRequest. It is carried
        // out here, once tickActive is false again, so node state is not cleared under a running
        // tick.
        if (resetRequest)
            Reset(agent, sender, data);

        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // While a tick is in progress the reset is only recorded; Tick performs it after Tick0
        // returns.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;

        activeAgent = agent;
        activeData = data;
        // Reset0 recurses through every node touched since its last reset, calling ResetAgent for
        // each touched leaf or decorator. The context and last-ticked ids are cleared afterwards.
        this.Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    // Agent API

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Dispatches one action or decorator tick by id. The parameters are exposed through
        // ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter while the forward or
        // agent runs, and are reset to idle values before returning.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 18: // Stop
                // On an initial tick the init forward runs first. If it returns Running, that is
                // the result. If it returns Success or Failure, the tick forward (or the agent)
                // still runs in the same call and its result is returned. Without any forward, the
                // agent's own Tick handles the action. Every case below follows this pattern.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
                    result = BehaveResult.Running;
                else if (ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 17: // StartAnimation
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
                    result = BehaveResult.Running;
                else if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 20: // Wait
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
                    result = BehaveResult.Running;
                else if (ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 21: // WalkRandomDir
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running)
                    result = BehaveResult.Running;
                else if (ATFWalkRandomDir != null)
                    result = ATFWalkRandomDir(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 14: // RandomRotate
                if (init && AIFRandomRotate != null && AIFRandomRotate(sender) == BehaveResult.Running)
                    result = BehaveResult.Running;
                else if (ATFRandomRotate != null)
                    result = ATFRandomRotate(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 23: // Duration
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
                    result = BehaveResult.Running;
                else if (DTFDuration != null)
                    result = DTFDuration(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            default:
                // An id outside the six known ones is logged and fails the node.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Resets one action or decorator by id. A registered reset forward replaces the agent's
        // Reset entirely. When none is registered, or the id has no case, control falls through to
        // sender.ActiveAgent.Reset.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 18: // Stop
                if (ARFStop != null)
                {
                    // On this early return only activeID is cleared; the string and float
                    // parameters keep the values passed in.
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 17: // StartAnimation
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 20: // Wait
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 21: // WalkRandomDir
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 14: // RandomRotate
                if (ARFRandomRotate != null)
                {
                    ARFRandomRotate(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 23: // Duration
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Reached when no reset forward is set for the id, including ids with no case.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores an init forward for one id. For an id outside the six known ones it stores nothing
    /// and returns false. Passing null clears that forward, so TickAgent skips it.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 18: // Stop
                this.AIFStop = init;
                break;

            case 17: // StartAnimation
                this.AIFStartAnimation = init;
                break;

            case 20: // Wait
                this.AIFWait = init;
                break;

            case 21: // WalkRandomDir
                this.AIFWalkRandomDir = init;
                break;

            case 14: // RandomRotate
                this.AIFRandomRotate = init;
                break;

            case 23: // Duration
                this.DIFDuration = init;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same id mapping as SetInitForward, for the per-tick forwards used by TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 18: // Stop
                this.ATFStop = tick;
                break;

            case 17: // StartAnimation
                this.ATFStartAnimation = tick;
                break;

            case 20: // Wait
                this.ATFWait = tick;
                break;

            case 21: // WalkRandomDir
                this.ATFWalkRandomDir = tick;
                break;

            case 14: // RandomRotate
                this.ATFRandomRotate = tick;
                break;

            case 23: // Duration
                this.DTFDuration = tick;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same id mapping, for the forwards that ResetAgent calls instead of the agent's
    /// Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 18: // Stop
                this.ARFStop = reset;
                break;

            case 17: // StartAnimation
                this.ARFStartAnimation = reset;
                break;

            case 20: // Wait
                this.ARFWait = reset;
                break;

            case 21: // WalkRandomDir
                this.ARFWalkRandomDir = reset;
                break;

            case 14: // RandomRotate
                this.ARFRandomRotate = reset;
                break;

            case 23: // Duration
                this.DRFDuration = reset;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Passes each id with a method name to the base ReflectForwards overload. Actions use their
    /// name plus Action, and the Duration decorator uses its name plus Decorator. A null target
    /// skips all six calls.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 18, "StopAction");
            ReflectForwards(target, 17, "StartAnimationAction");
            ReflectForwards(target, 20, "WaitAction");
            ReflectForwards(target, 21, "WalkRandomDirAction");
            ReflectForwards(target, 14, "RandomRotateAction");
            ReflectForwards(target, 23, "DurationDecorator");
        }
    }

    /// <summary>
    /// Passes each of the eighteen forward fields by reference, with target, to
    /// Resources.ClearDelegate, so that call can replace the stored delegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFRandomRotate, target);
        Resources.ClearDelegate<TickForward>(ref ATFRandomRotate, target);
        Resources.ClearDelegate<ResetForward>(ref ARFRandomRotate, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }

    /// <summary>
    /// Root priority selector. Only on an initial tick does it ask the agent's SelectTopPriority to
    /// choose. The first, second or third output maps to child node 1, 7 or 12, and Unknown or any
    /// other value fails without ticking a child. While the chosen child runs, init0 stays false
    /// and that same child is resumed.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0); // Selector: Priority

        if (init0)
        {
            switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 0, 1, 2 }))
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    idx0 = 7;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
                    idx0 = 12;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                default:
                    // Returning here leaves init0 true, so the next tick asks for a priority
                    // again.
                    return BehaveResult.Failure;
            }
        }

        BehaveResult result = BehaveResult.Failure;
        switch (idx0)
        {
            case 1:
                result = this.Tick1(sender);
                break;

            case 7:
                result = this.Tick7(sender);
                break;

            case 12:
                result = this.Tick12(sender);
                break;
        }

        // A finished child resets the whole selector, so the next tick chooses again. A child's
        // Failure is returned as is; no other child is tried.
        switch (result)
        {
            case BehaveResult.Success:
                this.Reset0(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                this.Reset0(sender);
                return BehaveResult.Failure;

            case BehaveResult.Running:
                init0 = false;
                return BehaveResult.Running;
        }

        return BehaveResult.Failure;
    }

    /// <summary>
    /// Resets the selector and all three children. Each child's reset does nothing unless that
    /// child ran since its own last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
            return;

        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset7(sender);
        Reset12(sender);
        rst0 = false;
    }

    /// <summary>
    /// Sequence of Stop, then the Roar/Stand selector, then a 0.5 Wait. idx1 is the child to run. A
    /// child's Success advances it but still returns Running, so the sequence needs at least three
    /// ticks. For example: Stop succeeds (idx1 goes 0 to 1, Running), the selector succeeds (1 to
    /// 2, Running), Wait succeeds (2 to 3, Success and reset).
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1); // Sequence

        BehaveResult result;
        switch (idx1)
        {
            case 0: result = this.Tick2(sender); break;
            case 1: result = this.Tick3(sender); break;
            case 2: result = this.Tick6(sender); break;
            // An idx1 past the last child counts as finished.
            default: this.Reset1(sender); return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                if (++idx1 >= 3)
                {
                    this.Reset1(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;

            // Any child failure aborts the sequence and returns it to the first child.
            case BehaveResult.Failure:
                this.Reset1(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }
    }

    private void Reset1(Tree sender)
    {
        if (!rst1)
            return;

        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset6(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf for the Stop action (id 18). init2 is true on the first tick and after a finished run,
    /// so TickAgent sees init only when the action is starting.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2); // Stop

        BehaveResult result = sender.TickAgent(18, init2, sender, string.Empty, 0);
        // Set after the call, so LastTickedAction names the action just ticked.
        sender.LastTickedAction = 18;

        // Stays false while the action keeps returning Running, so later ticks are continuations.
        init2 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Makes the next tick of this leaf an initial one and lets the action reset through
    /// ResetAgent. The rst2 guard keeps a leaf that was never ticked from being reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
            return;

        init2 = true;
        sender.ResetAgent(18, sender, string.Empty, 0);
        rst2 = false;
    }

    /// <summary>
    /// Inner priority selector choosing between the Roar animation (node 4) and the Stand animation
    /// (node 5). It follows the same choose-on-init, resume-while-running rule as Tick0.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3); // Selector

        if (init3)
        {
            switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    idx3 = 4;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    idx3 = 5;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                default:
                    // An unknown choice fails the selector, which in turn fails the enclosing
                    // sequence.
                    return BehaveResult.Failure;
            }
        }

        BehaveResult result = BehaveResult.Failure;
        switch (idx3)
        {
            case 4:
                result = this.Tick4(sender);
                break;

            case 5:
                result = this.Tick5(sender);
                break;
        }

        switch (result)
        {
            case BehaveResult.Success:
                this.Reset3(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                this.Reset3(sender);
                return BehaveResult.Failure;

            case BehaveResult.Running:
                init3 = false;
                return BehaveResult.Running;
        }

        return BehaveResult.Failure;
    }

    private void Reset3(Tree sender)
    {
        if (!rst3)
            return;

        init3 = true;
        idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        rst3 = false;
    }

    /// <summary>
    /// Starts the Roar animation. The string parameter carries the animation name, and the same
    /// string is passed again on reset.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4); // StartAnimation

        BehaveResult result = sender.TickAgent(17, init4, sender, "Roar", 0);
        sender.LastTickedAction = 17;

        init4 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
        if (!rst4)
            return;

        init4 = true;
        sender.ResetAgent(17, sender, "Roar", 0);
        rst4 = false;
    }

    /// <summary>
    /// Same flow as Tick4, with the Stand animation.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5); // StartAnimation

        BehaveResult result = sender.TickAgent(17, init5, sender, "Stand", 0);
        sender.LastTickedAction = 17;

        init5 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if (!rst5)
            return;

        init5 = true;
        sender.ResetAgent(17, sender, "Stand", 0);
        rst5 = false;
    }

    /// <summary>
    /// Waits with float parameter 0.5; the same value is passed on tick and on reset.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6); // Wait

        BehaveResult result = sender.TickAgent(20, init6, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 20;

        init6 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (!rst6)
            return;

        init6 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.5f);
        rst6 = false;
    }

    /// <summary>
    /// Sequence of Stop, the Stand animation, then RandomRotate under a 1-second Duration
    /// decorator. It advances and resets like Tick1.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7); // Sequence

        BehaveResult result;
        switch (idx7)
        {
            case 0: result = this.Tick8(sender); break;
            case 1: result = this.Tick9(sender); break;
            case 2: result = this.Tick10(sender); break;
            default: this.Reset7(sender); return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                if (++idx7 >= 3)
                {
                    this.Reset7(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                this.Reset7(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }
    }

    private void Reset7(Tree sender)
    {
        if (!rst7)
            return;

        idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        rst7 = false;
    }

    /// <summary>
    /// Stop leaf for the second sequence; same flow as Tick2, with its own flags.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8); // Stop

        BehaveResult result = sender.TickAgent(18, init8, sender, string.Empty, 0);
        sender.LastTickedAction = 18;

        init8 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
        if (!rst8)
            return;

        init8 = true;
        sender.ResetAgent(18, sender, string.Empty, 0);
        rst8 = false;
    }

    /// <summary>
    /// Stand animation leaf for the second sequence; same flow as Tick5, with its own flags.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9); // StartAnimation

        BehaveResult result = sender.TickAgent(17, init9, sender, "Stand", 0);
        sender.LastTickedAction = 17;

        init9 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset9(Tree sender)
    {
        if (!rst9)
            return;

        init9 = true;
        sender.ResetAgent(17, sender, "Stand", 0);
        rst9 = false;
    }

    /// <summary>
    /// Duration decorator (id 23, float parameter 1) wrapping RandomRotate. The decorator's own
    /// result picks the branch. Success means the child decides the outcome. Failure ends the
    /// decorator with Success. Running keeps the decorator Running while the child is ticked
    /// underneath.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10); // Duration

        BehaveResult result = sender.TickAgent(23, init10, sender, string.Empty, 1);
        sender.LastTickedDecorator = 23;

        switch (result)
        {
            case BehaveResult.Success:
                {
                    // Child Success or Failure is passed up, with the decorator reset. A Running
                    // child keeps the decorator Running.
                    switch (Tick11(sender))
                    {
                        case BehaveResult.Success:
                            this.Reset10(sender);
                            return BehaveResult.Success;
                        case BehaveResult.Failure:
                            this.Reset10(sender);
                            return BehaveResult.Failure;
                    }
                    init10 = false;
                    return BehaveResult.Running;
                }

            // The decorator's Failure is turned into Success for the parent sequence, after
            // resetting the decorator and its child.
            case BehaveResult.Failure:
                this.Reset10(sender);
                return BehaveResult.Success;
        }

        // While the decorator is Running, the child is ticked too. If the child finishes, only the
        // child is reset, so it starts afresh on the next tick while the decorator keeps running.
        // For example, a RandomRotate that succeeds on every tick is restarted each tick until the
        // decorator returns Failure or Success.
        switch (Tick11(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                this.Reset11(sender);
                break;
        }
        // From here on, TickAgent for the decorator is called with init false.
        init10 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator through ResetAgent with the same float parameter, then resets its
    /// child.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10)
            return;

        init10 = true;
        sender.ResetAgent(23, sender, string.Empty, 1);
        Reset11(sender);
        rst10 = false;
    }

    /// <summary>
    /// RandomRotate leaf under the Duration decorator. Its init11 flag is also reset by Tick10
    /// whenever the child finishes while the decorator is still running.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11); // RandomRotate

        BehaveResult result = sender.TickAgent(14, init11, sender, string.Empty, 0);
        sender.LastTickedAction = 14;

        init11 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset11(Tree sender)
    {
        if (!rst11)
            return;

        init11 = true;
        sender.ResetAgent(14, sender, string.Empty, 0);
        rst11 = false;
    }

    /// <summary>
    /// Sequence of the Walk animation, WalkRandomDir under a 1.5-second Duration decorator, then
    /// Stop. It advances and resets like Tick1.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12); // Sequence

        BehaveResult result;
        switch (idx12)
        {
            case 0: result = this.Tick13(sender); break;
            case 1: result = this.Tick14(sender); break;
            case 2: result = this.Tick16(sender); break;
            default: this.Reset12(sender); return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                if (++idx12 >= 3)
                {
                    this.Reset12(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                this.Reset12(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }
    }

    private void Reset12(Tree sender)
    {
        if (!rst12)
            return;

        idx12 = 0;
        Reset13(sender);
        Reset14(sender);
        Reset16(sender);
        rst12 = false;
    }

    /// <summary>
    /// Walk animation leaf; its Success moves the sequence on to the timed walk.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13); // StartAnimation

        BehaveResult result = sender.TickAgent(17, init13, sender, "Walk", 0);
        sender.LastTickedAction = 17;

        init13 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset13(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset13(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset13(Tree sender)
    {
        if (!rst13)
            return;

        init13 = true;
        sender.ResetAgent(17, sender, "Walk", 0);
        rst13 = false;
    }

    /// <summary>
    /// Same decorator logic as Tick10, with float parameter 1.5 and WalkRandomDir (node 15) as the
    /// child.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14); // Duration

        BehaveResult result = sender.TickAgent(23, init14, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 23;

        switch (result)
        {
            case BehaveResult.Success:
                {
                    switch (Tick15(sender))
                    {
                        case BehaveResult.Success:
                            this.Reset14(sender);
                            return BehaveResult.Success;
                        case BehaveResult.Failure:
                            this.Reset14(sender);
                            return BehaveResult.Failure;
                    }
                    init14 = false;
                    return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                this.Reset14(sender);
                // A decorator Failure still lets the sequence continue to the final Stop.
                return BehaveResult.Success;
        }

        switch (Tick15(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                this.Reset15(sender);
                break;
        }
        init14 = false;
        return BehaveResult.Running;
    }

    private void Reset14(Tree sender)
    {
        if (!rst14)
            return;

        init14 = true;
        sender.ResetAgent(23, sender, string.Empty, 1.5f);
        Reset15(sender);
        rst14 = false;
    }

    /// <summary>
    /// WalkRandomDir leaf, ticked with float parameter 1 on every call and reset with the same
    /// value.
    /// </summary>
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15); // WalkRandomDir

        BehaveResult result = sender.TickAgent(21, init15, sender, string.Empty, 1);
        sender.LastTickedAction = 21;

        init15 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset15(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset15(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset15(Tree sender)
    {
        if (!rst15)
            return;

        init15 = true;
        sender.ResetAgent(21, sender, string.Empty, 1);
        rst15 = false;
    }

    /// <summary>
    /// Final Stop of the walking sequence; its Success completes Tick12 and so the root selector.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16); // Stop

        BehaveResult result = sender.TickAgent(18, init16, sender, string.Empty, 0);
        sender.LastTickedAction = 18;

        init16 = result != BehaveResult.Running;

        if (result == BehaveResult.Success)
        {
            Reset16(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset16(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset of the last leaf; it uses the same rst guard as Reset2.
    /// </summary>
    private void Reset16(Tree sender)
    {
        if (!rst16)
            return;

        init16 = true;
        sender.ResetAgent(18, sender, string.Empty, 0);
        rst16 = false;
    }
}

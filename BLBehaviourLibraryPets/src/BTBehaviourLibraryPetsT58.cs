/*
 * Runs a four-step behaviour-tree sequence on the Behave runtime: StartAnimation, then a Duration
 * decorator that wraps WalkRandomDir, then Jump, then Fly. Tick sets the per-evaluation agent,
 * data and time, runs the sequence root Tick0, and clears that state again. Each leaf hands its
 * node id and parameters to sender.TickAgent. TickAgent calls the delegates registered by
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and otherwise falls back to
 * the agent's own Tick or Reset. The rst flags record which nodes hold state, so resets only touch
 * nodes ticked since their last reset. A Reset requested during a Tick is deferred until that Tick
 * ends.
 */
using System;
using Behave.Runtime;

using ActionType = BLBehaviourLibraryPets.ActionType;
using ContextType = BLBehaviourLibraryPets.ContextType;
using DecoratorType = BLBehaviourLibraryPets.DecoratorType;

/// <summary>
/// Backing class for the Eldriar/StartFlying Behaviour Tree.
/// </summary>
public class BTBehaviourLibraryPetsT58 : Tree
{

    /// <summary>
    /// Holds the current node's float parameter only while TickAgent or ResetAgent runs, and is
    /// exposed through ActiveFloatParameter. Examples are 2.0 for Duration and 1.2 for
    /// WalkRandomDir.
    /// </summary>
    float activeFloatParameter;
    Tree activeReferenceTree;

    /// <summary>
    /// Agent and data are set only for the span of Tick or Reset and are nulled afterwards, so
    /// ActiveAgent and ActiveData are null outside an evaluation.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    object activeData;

    /// <summary>
    /// Taken from Resources.Time at the start of every Tick, before any node runs.
    /// </summary>
    float lastTickTime;

    /// <summary>
    /// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
    /// </summary>
    int lastTicked;

    /// <summary>
    /// True only while Tick is running. Reset checks it and defers itself rather than clearing node
    /// state mid-evaluation.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a Tick. Tick performs that reset once evaluation has
    /// finished.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// The init flag from the latest TickAgent call. Unlike the other parameters, it is not cleared
    /// after the call.
    /// </summary>
    bool init;
    /// <summary>
    /// Index of the node now being evaluated, from 0 for the sequence root to 5 for Fly. It stays
    /// -1 until the first Tick.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Node id of the forward call in progress, or -1 when no TickAgent or ResetAgent call is
    /// running.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;

    ContextType activeContext = ContextType.Unknown;

    ActionType lastTickedAction = ActionType.Unknown;
    DecoratorType lastTickedDecorator = DecoratorType.Unknown;
    // Generated methods: 
    TickForward AIFStartAnimation;
    /// <summary>
    /// Each action owns three delegate slots, filled by SetInitForward, SetTickForward and
    /// SetResetForward in that order. A null slot makes TickAgent or ResetAgent fall back to the
    /// agent.
    /// </summary>
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;

    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;

    TickForward AIFJump;
    TickForward ATFJump;
    ResetForward ARFJump;

    TickForward AIFFly;
    TickForward ATFFly;
    ResetForward ARFFly;



    /// <summary>
    /// The Duration decorator uses the same three-slot pattern as the actions above.
    /// </summary>
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;

    // Component evaluator variables:
    bool init1 = true;
    /// <summary>
    /// Each node's flag is passed to TickAgent as init. A flag stays true until its node returns
    /// Running, so an init forward runs only on the first tick of a fresh run.
    /// </summary>
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init5 = true;


    /// <summary>
    /// Initialises the runtime library, binds the tree to the agent, and optionally fills the
    /// forward slots from the agent by reflection.
    /// </summary>
    internal BTBehaviourLibraryPetsT58(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // Library resource initialization:
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection enabled.
    /// </summary>
    internal BTBehaviourLibraryPetsT58(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Initialises the runtime library only. No agent is bound and no forwards are set, so slots
    /// must be filled through the Set*Forward methods before ticking.
    /// </summary>
    internal BTBehaviourLibraryPetsT58()
    {
        Behave.Runtime.Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// Stored as ContextType; the setter casts any int without range checking.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (ContextType)value;
        }
    }

    public override float Frequency
    {
        get { return 3.0f; }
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

    public override Behave.Runtime.IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }

    /// <summary>
    /// The setter also updates lastTicked. Tick1, Tick3, Tick4 and Tick5 set it on the sender after
    /// each TickAgent call.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            this.lastTickedAction = (ActionType)value;
            lastTicked = (int)this.lastTickedAction;
        }
    }

    /// <summary>
    /// Like LastTickedAction, assigning this overwrites lastTicked, so LastTicked reports the later
    /// of the two assignments.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            this.lastTickedDecorator = (DecoratorType)value;
            lastTicked = (int)this.lastTickedDecorator;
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
            return "ELDRIAR/StartFlying";
        }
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
        get { return 61; }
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
    /// Always reports true; the setter discards the assigned value.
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
    /// Clears the reference tree whenever the evaluated node changes.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// The order matters here. tickActive must be false again before the deferred Reset runs,
    /// otherwise Reset would only re-flag itself. The deferred reset reuses this call's agent,
    /// sender and data.
    /// </summary>
    public override BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data)
    {
        // Main method to evaluate this BehaviourTree BTBehaviourLibraryPetsT58
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Agent and data are set before Reset0 so reset forwards can read ActiveAgent and ActiveData.
    /// Reset0 does nothing unless the root has ticked since its last reset. Context and last-ticked
    /// ids are cleared regardless.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
    {
        // Resetting tree to default state
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);

        this.activeData = null;
        this.activeAgent = null;
        lastTickedAction = ActionType.Unknown;
        lastTickedDecorator = DecoratorType.Unknown;
        this.activeContext = ContextType.Unknown;
    }


    /// <summary>
    /// Ticks agent with the provided parameters.
    /// </summary>
    public override BehaveResult TickAgent(
        int id,
        bool init,
        Tree sender,
        string stringParameter,
        float floatParameter)
    {
        // Starts from Success. Any id not listed logs an error and returns Failure. For a known
        // id, a Failure from the init forward (only when init is true) ends the call without
        // ticking. Any other init result is discarded, and the tick forward's result is returned,
        // or the agent's own Tick if no tick forward is set. For example, a first Jump tick whose
        // init forward gives Success and tick forward gives Running returns Running.
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Action and decorator ids share one switch, so their int values cannot coincide.
        switch (id)
        {
            // Action: StartAnimationAction
            case (int)ActionType.StartAnimation:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Action: WalkRandomDirAction
            case (int)ActionType.WalkRandomDir:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Action: JumpAction
            case (int)ActionType.Jump:
                if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFJump != null)
                {
                    result = ATFJump(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Action: FlyAction
            case (int)ActionType.Fly:
                if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFFly != null)
                {
                    result = ATFFly(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorator: DurationDecorator
            case (int)DecoratorType.Duration:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;

            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // The per-call parameters revert to their idle values; the stored init flag is kept.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
        return result;
    }


    /// <summary>
    /// Resets agent state with the provided parameters.
    /// </summary>
    public override void ResetAgent(
        int id,
        Tree sender,
        string stringParameter,
        float floatParameter)
    {
        // When a reset forward exists it is called and the method returns early. That early path
        // clears only activeID, leaving the string and float parameters as passed.
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            // Action: StartAnimationAction
            case (int)ActionType.StartAnimation:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            // Action: WalkRandomDirAction
            case (int)ActionType.WalkRandomDir:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            // Action: JumpAction
            case (int)ActionType.Jump:
                if (ARFJump != null)
                {
                    ARFJump(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            // Action: FlyAction
            case (int)ActionType.Fly:
                if (ARFFly != null)
                {
                    ARFFly(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            // Decorator: DurationDecorator
            case (int)DecoratorType.Duration:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;

        }
        // Reached when the id has no reset forward, including unknown ids, which, unlike in
        // TickAgent, are not logged.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Sets init forwards for the provided agent id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Returns false for an id this tree does not contain. Passing a null delegate empties the
        // slot, which restores the agent fallback.
        switch (id)
        {
            // Action: StartAnimationAction
            case (int)ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;

            // Action: WalkRandomDirAction
            case (int)ActionType.WalkRandomDir:
                AIFWalkRandomDir = init;
                break;

            // Action: JumpAction
            case (int)ActionType.Jump:
                AIFJump = init;
                break;

            // Action: FlyAction
            case (int)ActionType.Fly:
                AIFFly = init;
                break;

            // Decorator: DurationDecorator
            case (int)DecoratorType.Duration:
                DIFDuration = init;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Sets tick forwards for the provided agent id.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same mapping as SetInitForward, but for the slots TickAgent calls on every tick.
        switch (id)
        {
            // Action: StartAnimationAction
            case (int)ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;

            // Action: WalkRandomDirAction
            case (int)ActionType.WalkRandomDir:
                ATFWalkRandomDir = tick;
                break;

            // Action: JumpAction
            case (int)ActionType.Jump:
                ATFJump = tick;
                break;

            // Action: FlyAction
            case (int)ActionType.Fly:
                ATFFly = tick;
                break;

            // Decorator: DurationDecorator
            case (int)DecoratorType.Duration:
                DTFDuration = tick;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Sets reset forwards for the provided agent id.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same mapping, for the slots ResetAgent calls.
        switch (id)
        {
            // Action: StartAnimationAction
            case (int)ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;

            // Action: WalkRandomDirAction
            case (int)ActionType.WalkRandomDir:
                ARFWalkRandomDir = reset;
                break;

            // Action: JumpAction
            case (int)ActionType.Jump:
                ARFJump = reset;
                break;

            // Action: FlyAction
            case (int)ActionType.Fly:
                ARFFly = reset;
                break;

            // Decorator: DurationDecorator
            case (int)DecoratorType.Duration:
                DRFDuration = reset;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Reflects target forwards by pre-cached reflection.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target is ignored. Each node id is paired with the name passed to the base
        // overload, which does the lookup.
        if (target != null)
        {
            // Generated forwards for nodes:
            ReflectForwards(target, (int)ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)ActionType.WalkRandomDir, "WalkRandomDirAction");
            ReflectForwards(target, (int)ActionType.Jump, "JumpAction");
            ReflectForwards(target, (int)ActionType.Fly, "FlyAction");

            ReflectForwards(target, (int)DecoratorType.Duration, "DurationDecorator");
        }
    }

    /// <summary>
    /// Clears target forwards.
    /// </summary>
    public override void ResetForwards(object target)
    {
        // Generated forwards for nodes:

        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        // All fifteen slots, three per node, are passed with the target to
        // Resources.ClearDelegate.
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);

        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
    }



    /// <summary>
    /// Sequence root over idx0, where 0 is StartAnimation, 1 is the Duration node, 2 is Jump and 3
    /// is Fly. A Running child keeps idx0, so the same child resumes next Tick. A Failure resets
    /// the whole sequence and fails. Setting rst0 first lets Reset0 act later.
    /// </summary>
    BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;


            case 1:
                result = Tick2(sender);
                break;


            case 2:
                result = Tick4(sender);
                break;


            case 3:
                result = Tick5(sender);
                break;


            // An idx0 outside 0 to 3 resets the sequence and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx0++;
                // After Fly succeeds, idx0 reaches 4, the sequence resets for the next run, and
                // Success is returned.
                if (idx0 >= 4)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    // Only a finished StartAnimation continues into the next child within the same
                    // Tick. Success of the Duration node or Jump returns Running, so the following
                    // child starts on the next Tick. For example: Tick one runs StartAnimation to
                    // Success and then the Duration node in the same call, and Jump starts at the
                    // earliest on Tick two.
                    if (idx0 - 1 == 0)
                    {
                        return Tick0(sender);
                    }
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// The rst0 guard makes repeated resets cheap no-ops. Each child reset has its own guard, so
    /// only children ticked since their last reset call ResetAgent.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset4(sender);
        Reset5(sender);
        rst0 = false;
    }

    /// <summary>
    /// Evaluates Action StartAnimationAction
    /// </summary>
    BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        // Passes "Run fast to fly" as the node's string parameter, read by forwards through
        // ActiveStringParameter.
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent((int)ActionType.StartAnimation, init1, sender, "Run fast to fly", 0.0f);
        sender.LastTickedAction = (int)ActionType.StartAnimation;
        // Becomes false only while the action is Running, so later ticks of the same run are not
        // init ticks. Success or Failure re-arms it, as does Reset1.
        init1 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent((int)ActionType.StartAnimation, sender, "Run fast to fly", 0.0f);
        rst1 = false;
    }

    /// <summary>
    /// Evaluates Decorator DurationDecorator
    /// </summary>
    BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        // Decorator with float parameter 2.0. When it returns Success, its child's result becomes
        // final. When it returns Failure, the node reports Success so the sequence moves on. While
        // it runs, the child is ticked and restarted whenever it finishes.
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent((int)DecoratorType.Duration, init2, sender, string.Empty, 2.0f);
        sender.LastTickedDecorator = (int)DecoratorType.Duration;
        BehaveResult behaveResult = result;
        switch (behaveResult)
        {
            case BehaveResult.Success:
                // The child WalkRandomDir decides the outcome. Its Success or Failure ends the
                // decorator with that result, and Running keeps both running.
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        return BehaveResult.Failure;
                }
                init2 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset2(sender);
                // The decorator's own Failure is turned into Success for the parent sequence.
                return BehaveResult.Success;
            default:
                // The decorator is still running, so a finished child is reset to start over on
                // the next Tick while the decorator keeps returning Running.
                switch (Tick3(sender))
                {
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
    /// Resetting the decorator also resets its child, so neither keeps state into the next run.
    /// </summary>
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent((int)DecoratorType.Duration, sender, string.Empty, 2.0f);
        Reset3(sender);
        rst2 = false;
    }

    /// <summary>
    /// Evaluates Action WalkRandomDirAction
    /// </summary>
    BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Ticked only from Tick2, with float parameter 1.2. It follows the same init and reset
        // pattern as Tick1.
        BehaveResult result = sender.TickAgent((int)ActionType.WalkRandomDir, init3, sender, string.Empty, 1.2f);
        sender.LastTickedAction = (int)ActionType.WalkRandomDir;
        init3 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent((int)ActionType.WalkRandomDir, sender, string.Empty, 1.2f);
        rst3 = false;
    }

    /// <summary>
    /// Evaluates Action JumpAction
    /// </summary>
    BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        // Jump leaf, with no string parameter and a float of 0.0. A Running result keeps the
        // sequence on this child.
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent((int)ActionType.Jump, init4, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)ActionType.Jump;
        init4 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent((int)ActionType.Jump, sender, string.Empty, 0.0f);
        rst4 = false;
    }

    /// <summary>
    /// Evaluates Action FlyAction
    /// </summary>
    BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        // Final sequence child. Its Success lets Tick0 complete the whole tree.
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent((int)ActionType.Fly, init5, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)ActionType.Fly;
        init5 = result != BehaveResult.Running;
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
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent((int)ActionType.Fly, sender, string.Empty, 0.0f);
        rst5 = false;
    }





    /// <summary>
    /// Position in the root sequence, from 0 to 3. It is reset to 0 by Reset0.
    /// </summary>
    int idx0;
    /// <summary>
    /// Each rst flag is set when its node ticks and cleared by its reset. This prevents duplicate
    /// ResetAgent calls for nodes that hold no state.
    /// </summary>
    bool rst0;

    bool rst1;

    bool rst2;

    bool rst3;

    bool rst4;

    bool rst5;

}

/*
 * Runs a fixed behaviour tree, "PREHISTORIC/HydraAttack", as a two-step sequence. The first step
 * picks one of five animation variants through the agent's priority selection. The second step
 * runs the attack action. Tick enters at Tick0 and walks the node methods Tick0 to Tick7, and each
 * leaf calls TickAgent on the sender tree with action id 17 plus an animation name, or id 2 for
 * the attack. TickAgent hands the call to a forwarded delegate or falls back to the agent. The idx
 * and init fields carry progress across ticks while a node is Running, the rst flags mark which
 * nodes a Reset0 cascade must reach, and a Reset asked for during a tick is held until that tick
 * ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT41 : Behave.Runtime.Tree
{
    float activeFloatParameter;
    Behave.Runtime.IAgent activeAgent;
    object activeData;
    Behave.Runtime.Tree activeReferenceTree;
    float lastTickTime;
    /// <summary>
    /// Whichever of the last ticked action or decorator was set most recently, stored as an int
    /// because both LastTicked setters write here.
    /// </summary>
    int lastTicked;
    bool tickActive;
    /// <summary>
    /// Set by Reset when it is called while a tick is running; Tick checks it after Tick0 returns
    /// and performs the held reset then.
    /// </summary>
    bool resetRequest;
    bool init;
    Behave.Runtime.TickForward AIFStartAnimation;
    Behave.Runtime.TickForward ATFStartAnimation;
    Behave.Runtime.ResetForward ARFStartAnimation;
    Behave.Runtime.TickForward AIFAttack;
    Behave.Runtime.TickForward ATFAttack;
    Behave.Runtime.ResetForward ARFAttack;
    /// <summary>
    /// Stays -1 until the first tick; after that it keeps the index of the last node entered, 0 to
    /// 7, even between ticks.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Position in the top sequence: 0 runs the selector (Tick1) and 1 runs the attack (Tick7). It
    /// survives across ticks and is set back to 0 only by Reset0.
    /// </summary>
    int idx0;
    /// <summary>
    /// Each rst flag is set when its node ticks and cleared by its reset, so a reset cascade calls
    /// ResetAgent only for leaves that ran since the previous reset.
    /// </summary>
    bool rst0;
    /// <summary>
    /// Holds the selector's chosen child, 2 to 6, matching Tick2 to Tick6; 0 means nothing has been
    /// chosen yet.
    /// </summary>
    int idx1;
    bool rst1;
    /// <summary>
    /// While true, the next Tick1 asks the agent for a fresh priority choice. It is cleared while
    /// the chosen child is Running, so later ticks keep the same choice.
    /// </summary>
    bool init1 = true;
    bool rst2;
    /// <summary>
    /// Passed to TickAgent as the init flag for the "Whip Head" leaf, and init3 to init7 do the
    /// same for their leaves. Starting true means a leaf's first tick runs its init forward.
    /// </summary>
    bool init2 = true;
    bool rst3;
    bool init3 = true;
    bool rst4;
    bool init4 = true;
    bool rst5;
    bool init5 = true;
    bool rst6;
    bool init6 = true;
    bool rst7;
    bool init7 = true;
    /// <summary>
    /// Runs Core.Init, then base.Init with the agent, and binds the action forwards from that agent
    /// only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT41(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryPrehistoricT41(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }
    /// <summary>
    /// Runs only Core.Init; neither base.Init nor forward reflection happens here.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT41()
    {
        Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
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
            return (int)activeContext;
        }

        set
        {
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
        }
    }
    public override float Frequency
    {
        get
        {
            return 3f;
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
    public override Behave.Runtime.IAgent ActiveAgent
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

        // Writes lastTicked as well, so LastTicked reports this action id until a decorator is
        // set.
        set
        {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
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
            // Also writes lastTicked, replacing any action id stored there by the LastTickedAction
            // setter.
            lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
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
            return "PREHISTORIC/HydraAttack";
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
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree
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
            return 60;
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
    /// Always reports true; the setter ignores any assigned value.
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
    /// Records which node is running and clears the reference tree, since none of these nodes run a
    /// sub-tree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }
    /// <summary>
    /// Publishes the agent and data for the length of the Tick0 run and stamps LastTickTime from
    /// Resources.Time before evaluation. It then clears the agent and data again so the Active
    /// properties are empty outside a tick.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult r = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Any Reset that arrived while tickActive was true was only flagged. It runs here after
        // the flag is cleared, so node state is never torn down mid-evaluation.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return r;
    }
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // A reset during a tick would wipe idx and init fields that Tick0 is still using, so it is
        // deferred by setting resetRequest instead.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades to every node; the rst guards keep this cheap when nothing has ticked
        // since the last reset.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clears the last ticked action, decorator and context, but leaves lastTicked and
        // activeComponent at their previous values.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches a leaf by action id: 17 is the start-animation action and 2 is the attack. The
    /// id, init flag and parameters are readable through the Active properties only during this
    /// call, so a handler can read, for example, "Whip Head" from ActiveStringParameter.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult ret = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {

            case 17:
                // The init forward runs only on a leaf's first tick. If it returns Failure the
                // tick forward is skipped; any other result lets the same call go on to tick.
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    ret = Behave.Runtime.BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    ret = ATFStartAnimation(sender);
                }
                else
                {
                    // With no tick forward bound, the agent of the sender tree ticks the action
                    // itself.
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 2:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                {
                    ret = Behave.Runtime.BehaveResult.Failure;
                }
                else if (ATFAttack != null)
                {
                    ret = ATFAttack(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Any other id logs an error and fails the leaf, which then fails the selector or
            // sequence above it.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                ret = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Clears the per-call values so a handler never sees a stale id or parameter outside a
        // TickAgent call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return ret;
    }
    /// <summary>
    /// Resets one leaf by action id. A bound reset forward takes the place of the agent's Reset,
    /// and ids other than 17 and 2 fall straight through to the agent.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {

            case 17:
                // The early return clears activeID only; the string and float parameters keep the
                // values set above.
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 2:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset forward is bound for the id, including unknown ids.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Stores the init forward for action 17 or 2. Any other id returns false and leaves every
    /// field unchanged, and SetTickForward and SetResetForward follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 17:
                AIFStartAnimation = (Behave.Runtime.TickForward)init;
                break;
            case 2:
                AIFAttack = (Behave.Runtime.TickForward)init;
                break;
            default:
                return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 17:
                ATFStartAnimation = (Behave.Runtime.TickForward)tick;
                break;
            case 2:
                ATFAttack = (Behave.Runtime.TickForward)tick;
                break;
            default:
                return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 17:
                ARFStartAnimation = (Behave.Runtime.ResetForward)reset;
                break;
            case 2:
                ARFAttack = (Behave.Runtime.ResetForward)reset;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Does nothing for a null target. Otherwise it calls the three-argument overload once per
    /// action, pairing id 17 with "StartAnimationAction" and id 2 with "AttackAction".
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 17, "StartAnimationAction");
            ReflectForwards(target, 2, "AttackAction");
        }
    }
    /// <summary>
    /// Passes each of the six forward fields by ref, together with target, to
    /// Resources.ClearDelegate, covering the init, tick and reset forwards of both actions.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
    }
    /// <summary>
    /// Top sequence over the selector and the attack. For example, if the selector succeeds with
    /// idx0 at 0, idx0 becomes 1 and the call returns Running. On the next tick Tick7 runs, and its
    /// Success raises idx0 to 2, which resets the sequence and returns Success. A full attack
    /// therefore takes at least two ticks.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult ret;
        switch (idx0)
        {
            case 0: ret = Tick1(sender); break;
            case 1: ret = Tick7(sender); break;
            // An idx0 outside 0 and 1 resets the sequence and counts as Success without ticking
            // anything.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (ret)
        {
            // idx0 reaches 2 only after the attack succeeds. The idx0 - 1 == 1 test is only
            // reached with idx0 at 1, so it is false there and the call falls through to Running.
            case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } if (idx0 - 1 == 1) return Tick0(sender); else break;
            // Either child failing resets both children and fails the whole sequence, so the
            // attack never runs after a failed animation.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            case BehaveResult.Running: break;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Puts the sequence back to its first child and cascades to both children, which skip
    /// themselves if they never ticked.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset7(sender);
        rst0 = false;
    }
    /// <summary>
    /// Priority selector that runs exactly one of five animation leaves. The chosen leaf's result
    /// becomes the selector's result, with no fallback to another leaf on failure.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        if (init1)
        {
            // The agent's SelectTopPriority result picks the leaf: PriorityOutput1 to
            // PriorityOutput5 map to idx1 values 2 to 6, which are "Whip Head", "Whip Tail" and
            // "Breath Fire" 1, 2 and 3.
            switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 5, 6, 0, 1, 5, 6, 7))
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx1 = 2; break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx1 = 3; break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx1 = 4; break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput4: idx1 = 5; break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput5: idx1 = 6; break;
                // When the agent reports no usable priority, the selector fails at once without
                // ticking any leaf.
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
                default: return Behave.Runtime.BehaveResult.Failure;
            }
        }
        // Stays Failure if idx1 names no leaf.
        var ret = Behave.Runtime.BehaveResult.Failure;
        switch (idx1)
        {
            case 2: ret = Tick2(sender); break;
            case 3: ret = Tick3(sender); break;
            case 4: ret = Tick4(sender); break;
            case 5: ret = Tick5(sender); break;
            case 6: ret = Tick6(sender); break;
        }
        switch (ret)
        {
            case Behave.Runtime.BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
            // Clearing init1 keeps idx1 fixed, so the next tick resumes the same leaf instead of
            // choosing again.
            case Behave.Runtime.BehaveResult.Running: init1 = false; return BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Restores init1 so the next entry chooses again. It resets all five leaves, though only those
    /// with their rst flag set call ResetAgent.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        rst1 = false;
    }
    /// <summary>
    /// Leaf for action 17 with "Whip Head"; Tick3 to Tick6 differ only in the name they pass. A
    /// finished leaf resets itself, while Running leaves its state for the next tick.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        var ret = sender.TickAgent(17, init2, sender, "Whip Head", 0f);
        // Goes through the sender's LastTickedAction setter, so that tree records action 17 as the
        // last one ticked.
        sender.LastTickedAction = 17;
        // Running clears init so the next call continues the action without its init forward. Any
        // finished result restores it for a fresh start.
        init2 = (ret != BehaveResult.Running);
        switch (ret)
        {
            case Behave.Runtime.BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Sends the same id and name to ResetAgent that the tick used, so the reset reaches the same
    /// forward or agent.
    /// </summary>
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(17, sender, "Whip Head", 0f);
        rst2 = false;
    }
    /// <summary>
    /// Same leaf pattern as Tick2 with "Whip Tail".
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        var ret = sender.TickAgent(17, init3, sender, "Whip Tail", 0f);
        sender.LastTickedAction = 17;
        init3 = (ret != BehaveResult.Running);
        switch (ret)
        {
            case Behave.Runtime.BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(17, sender, "Whip Tail", 0f);
        rst3 = false;
    }
    /// <summary>
    /// Same leaf pattern as Tick2 with "Breath Fire 1".
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        var ret = sender.TickAgent(17, init4, sender, "Breath Fire 1", 0f);
        sender.LastTickedAction = 17;
        init4 = (ret != BehaveResult.Running);
        switch (ret)
        {
            case Behave.Runtime.BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(17, sender, "Breath Fire 1", 0f);
        rst4 = false;
    }
    /// <summary>
    /// Same leaf pattern as Tick2 with "Breath Fire 2".
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        var ret = sender.TickAgent(17, init5, sender, "Breath Fire 2", 0f);
        sender.LastTickedAction = 17;
        init5 = (ret != BehaveResult.Running);
        switch (ret)
        {
            // A failed second fire breath reports Failure to the selector, which ends the whole
            // attack before the attack action runs.
            case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
            // A Success from "Breath Fire 2" is passed on as Success, so Tick0 moves on to the
            // attack action (id 2).
            case Behave.Runtime.BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(17, sender, "Breath Fire 2", 0f);
        rst5 = false;
    }
    /// <summary>
    /// Same leaf pattern as Tick2 with "Breath Fire 3".
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        var ret = sender.TickAgent(17, init6, sender, "Breath Fire 3", 0f);
        sender.LastTickedAction = 17;
        init6 = (ret != BehaveResult.Running);
        switch (ret)
        {
            case Behave.Runtime.BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(17, sender, "Breath Fire 3", 0f);
        rst6 = false;
    }
    /// <summary>
    /// Attack leaf: action id 2 with an empty string parameter. It runs only on a tick after the
    /// selector has succeeded, and its Success completes the whole sequence.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        var ret = sender.TickAgent(2, init7, sender, string.Empty, 0f);
        sender.LastTickedAction = 2;
        init7 = (ret != BehaveResult.Running);
        switch (ret)
        {
            case Behave.Runtime.BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Reset for the attack leaf; it reaches ResetAgent only if the attack ticked since the last
    /// reset.
    /// </summary>
    void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(2, sender, string.Empty, 0f);
        rst7 = false;
    }
}

/*
 * Runs a two-step sequence for one agent: action 12 with the string parameter "Run", then action 7
 * with an empty string parameter. Tick stores the agent, data and time, advances the sequence
 * through Tick0, and clears that state again. Each step calls TickAgent on the sender tree.
 * TickAgent dispatches by action id to a delegate registered through the Set...Forward methods, or
 * else to the sender's active agent. The idx0, rst and init fields persist between ticks, and a
 * Reset requested during a tick is held back until Tick returns.
 */
using System;
using Behave.Runtime;


/// <summary>
/// NPC/VikingEvade library behaviour tree.
/// </summary>
public class BTBehaviourLibraryNPCT85 : Behave.Runtime.Tree
{
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data passed to Tick or Reset. Both are set only for the length of that call and
    /// are null between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True while Tick is running. Reset checks it so that it does not clear the sequence in the
    /// middle of a tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true. Tick performs the deferred Reset after
    /// clearing its own per-call state.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Last init value passed to TickAgent and exposed through TickInit. Unlike the id and
    /// parameters, it is not cleared after the call.
    /// </summary>
    private bool init;
    /// <summary>
    /// Per-action delegates: the AIF field runs on an action's init tick, ATF on every tick, and
    /// ARF on reset. They stay null until set through a Set...Forward method or ReflectForwards. A
    /// null tick or reset delegate makes the tree use the sender's active agent instead.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    /// <summary>
    /// Index of the sequence step to tick next: 0 is action 12 and 1 is action 7. Reset0 puts it
    /// back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// One flag per node. It is set when the node is ticked and cleared when it is reset, so each
    /// Reset method only acts on nodes that ran since their last reset.
    /// </summary>
    private bool rst0, rst1, rst2;


    /// <summary>
    /// Starts every tracking field at -1 or Unknown and marks both actions as due for an init tick.
    /// Only then does it initialise the runtime and the base tree with the agent. With reflectAgent
    /// false, no forwards are looked up on the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT85(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = (int)BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Unknown;
        init1 = init2 = true;
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }


    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT85(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }


    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private int activeContext = (int)BLBehaviourLibraryNPC.ContextType.Unknown;
    private int lastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Unknown;
    private int lastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Unknown;
    private bool init1 = true;
    private bool init2 = true;


    /// <summary>
    /// Only initialises the runtime: base.Init and ReflectForwards are not called here, and the
    /// field initialisers above supply the starting values.
    /// </summary>
    internal BTBehaviourLibraryNPCT85()
    {
        Behave.Runtime.Core.Init();
    }


    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    public override int ActiveContext { get { return activeContext; } set { activeContext = value; } }
    public override float Frequency { get { return 1; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Both setters also write lastTicked, so LastTicked returns whichever action or decorator id
    /// was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return lastTickedAction; } set { lastTickedAction = value; lastTicked = lastTickedAction; } }
    public override int LastTickedDecorator { get { return lastTickedDecorator; } set { lastTickedDecorator = value; lastTicked = lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "NPC/VikingEvade"; } }
    public override string ToString() => Name;
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 46; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }


    /// <summary>
    /// Always reports true, and assigned values are ignored.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records which node is running (0 for the sequence, 1 and 2 for the actions) and drops any
    /// reference tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }


    /// <summary>
    /// Sets ActiveAgent and ActiveData only while Tick0 runs. A Reset called in that window is
    /// performed here, after the tick, so the sequence state is never cleared while it is being
    /// advanced.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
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
    /// Clears the sequence and any ticked action, then sets the last ticked action, decorator and
    /// context back to Unknown. If it is called during Tick, it only sets resetRequest, and Tick
    /// finishes the work afterwards.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
        }
        else
        {
            resetRequest = false;
            activeAgent = agent;
            activeData = data;
            Reset0(sender);
            activeData = null;
            activeAgent = null;
            lastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Unknown;
            lastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Unknown;
            activeContext = (int)BLBehaviourLibraryNPC.ContextType.Unknown;
        }
    }


    /// <summary>
    /// Reached through sender.TickAgent from Tick1 and Tick2 when this tree is the sender. On an
    /// init call, a registered init delegate runs first, and a Failure from it becomes the result.
    /// Otherwise the tick delegate's result is returned, or the agent's Tick result when no tick
    /// delegate is set. An init delegate that returns Success or Running does not stop the tick
    /// delegate from running in the same call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // StartAnimationAction
            case 12:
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
            // EvadeTargetAction
            case 7:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Ids other than 12 and 7 are logged as an error and fail the node.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // The id and parameters are only valid during the call, while init is kept for TickInit.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }


    /// <summary>
    /// A registered reset delegate for the id replaces the agent's Reset. Without one, and for any
    /// id with no case, sender.ActiveAgent.Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // StartAnimationAction
            case 12:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            // EvadeTargetAction
            case 7:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }


    /// <summary>
    /// Stores the init delegate for action 12 or 7 and returns true. Any other id stores nothing
    /// and returns false.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            // StartAnimationAction
            case 12: AIFStartAnimation = init; break;
            // EvadeTargetAction
            case 7: AIFEvadeTarget = init; break;
            default: return false;
        }
        return true;
    }


    /// <summary>
    /// Same id rule as SetInitForward, for the delegate run on every tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            // StartAnimationAction
            case 12: ATFStartAnimation = tick; break;
            // EvadeTargetAction
            case 7: ATFEvadeTarget = tick; break;
            default: return false;
        }
        return true;
    }


    /// <summary>
    /// Same id rule, for the delegate run when the action is reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            // StartAnimationAction
            case 12: ARFStartAnimation = reset; break;
            // EvadeTargetAction
            case 7: ARFEvadeTarget = reset; break;
            default: return false;
        }
        return true;
    }


    /// <summary>
    /// Passes each action's id and name to the base tree for lookup on target. A null target does
    /// nothing.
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
    /// Passes all six forward fields by reference, with target, to Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
    }


    /// <summary>
    /// Sequence node that ticks one step per call. When a step succeeds, the sequence returns
    /// Running, and the next step runs on the following Tick. Example: on tick 1, action 12 returns
    /// Running, so the sequence returns Running. On tick 2, action 12 returns Success, idx0 becomes
    /// 1, and the sequence returns Running. On tick 3, action 7 returns Success, idx0 becomes 2,
    /// Reset0 sets it back to 0, and the sequence returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the sequence as ticked so that Reset0 does its work.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult tempResult;
        switch (idx0)
        {
            // Sequence [Library]
            case 0:
                tempResult = Tick1(sender);
                break;
            case 1:
                tempResult = Tick2(sender);
                break;
            // An idx0 outside 0..1 is treated as a finished sequence.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (tempResult)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // A failing step ends the sequence and restarts it from the first step.
                Reset0(sender);
                return BehaveResult.Failure;
        }
        // A Running step leaves idx0 unchanged, so the same step is ticked again next time.
        return BehaveResult.Running;
    }


    /// <summary>
    /// Does nothing unless Tick0 ran since the last reset. Each step reset is guarded by its own
    /// flag, so only a step still marked as ticked gets a ResetAgent call.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }


    // StartAnimationAction [Library]
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // The call goes through the sender, so the sender tree decides how action 12 is run. "Run"
        // can be read back through ActiveStringParameter during the call.
        BehaveResult result = sender.TickAgent(12, init1, sender, "Run", 0);
        sender.LastTickedAction = 12;
        // init1 stays false only while the action is Running, so the first call after it ends is
        // an init call again.
        init1 = result == BehaveResult.Running ? false : true;
        // A finished action is reset at once, which clears rst1 so that a later Reset0 skips it.
        if (result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }


    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        // Re-arms the init tick before the sender resets action 12.
        init1 = true;
        sender.ResetAgent(12, sender, "Run", 0);
        rst1 = false;
    }


    // EvadeTargetAction [Library]
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        // Same pattern as Tick1, for action 7 with an empty string parameter and its own init2 and
        // rst2 flags.
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(7, init2, sender, string.Empty, 0);
        sender.LastTickedAction = 7;
        init2 = result == BehaveResult.Running ? false : true;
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


    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        // Re-arms the init tick before the sender resets action 7.
        init2 = true;
        sender.ResetAgent(7, sender, string.Empty, 0);
        rst2 = false;
    }
}

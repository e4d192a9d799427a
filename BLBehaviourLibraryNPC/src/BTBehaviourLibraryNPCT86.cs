/*
 * Runs a three-step sequence for one agent: action 13, then action 12 with the string parameter
 * "Idle", then action 8. Tick stores the agent, data and time, advances the sequence through
 * Tick0, and clears that state again. Each step calls TickAgent on the sender tree, which
 * dispatches by id to a delegate registered through the Set...Forward methods, or else to the
 * sender's active agent. When a step succeeds, Tick0 calls itself at once, so several steps can
 * finish within one Tick. A Reset requested during a tick is held back until Tick returns.
 */
using System;
using Behave.Runtime;


/// <summary>
/// NPC/VikingFacePlayer library behaviour tree.
/// </summary>
public class BTBehaviourLibraryNPCT86 : Behave.Runtime.Tree
{
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data passed to Tick or Reset. They are set only during that call and are null
    /// between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True while Tick runs. Reset reads it to decide whether to act now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick. Tick checks it after clearing its per-call state and
    /// then runs the Reset.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Last init flag passed to TickAgent, reported by TickInit. It is left in place after the
    /// call.
    /// </summary>
    private bool init;
    /// <summary>
    /// Three delegates per action: the AIF field runs on the init tick, ATF on every tick, and ARF
    /// on reset. Each stays null until a Set...Forward call or ReflectForwards fills it. A null
    /// tick or reset delegate falls back to the sender's active agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    /// <summary>
    /// Step to tick next: 0 is action 13, 1 is action 12 and 2 is action 8. Reset0 returns it to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Per-node ticked flags: rst0 is for the sequence and rst1 to rst3 are for the steps. Each is
    /// set on tick and cleared on reset, so a Reset method skips nodes that have not run since
    /// their last reset.
    /// </summary>
    private bool rst0, rst1, rst2, rst3;


    /// <summary>
    /// Sets the tracking fields to -1 or Unknown and arms all three init ticks, then initialises
    /// the runtime and the base tree with the agent. Forwards are looked up on the agent only when
    /// reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryNPCT86(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = (int)BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Unknown;
        init1 = init2 = init3 = true;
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
    internal BTBehaviourLibraryNPCT86(Behave.Runtime.IAgent agent) : this(agent, true)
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
    private bool init3 = true;


    /// <summary>
    /// Initialises the runtime only. The field initialisers provide the starting values, and
    /// base.Init is not called.
    /// </summary>
    internal BTBehaviourLibraryNPCT86()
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
    /// Writing either last-ticked id also updates lastTicked, so LastTicked holds the most recent
    /// of the two.
    /// </summary>
    public override int LastTickedAction { get { return lastTickedAction; } set { lastTickedAction = value; lastTicked = lastTickedAction; } }
    public override int LastTickedDecorator { get { return lastTickedDecorator; } set { lastTickedDecorator = value; lastTicked = lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "NPC/VikingFacePlayer"; } }
    public override string ToString() => Name;
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 51; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }


    /// <summary>
    /// Always reports true and ignores assigned values.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records the running node (0 for the sequence, 1 to 3 for the steps) and drops any reference
    /// tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }


    /// <summary>
    /// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs. A
    /// Reset requested in that time is carried out here, after the tick, so idx0 and the flags are
    /// not cleared mid-advance.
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
    /// Resets the sequence and any ticked step, then sets the last ticked action, decorator and
    /// context back to Unknown. During a tick it only records resetRequest, and Tick finishes the
    /// work when it returns.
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
    /// Reached through sender.TickAgent from Tick1 to Tick3 when this tree is the sender. On an
    /// init call, a registered init delegate runs first, and its Failure becomes the result.
    /// Otherwise the tick delegate decides the result, or the agent's Tick when no tick delegate is
    /// set. An init delegate returning Success or Running is followed by the tick delegate in the
    /// same call.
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
            // StopAction
            case 13:
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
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
            // LookAtTargetAction
            case 8:
                if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // An id other than 13, 12 or 8 is logged as an error and fails the node.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Id and parameters are cleared after the call, while init is kept for TickInit.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }


    /// <summary>
    /// A registered reset delegate for the id is used instead of the agent's Reset. Otherwise, and
    /// for ids without a case, sender.ActiveAgent.Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // StopAction
            case 13:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            // StartAnimationAction
            case 12:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            // LookAtTargetAction
            case 8:
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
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
    /// Stores the init delegate for action 13, 12 or 8 and returns true. Other ids store nothing
    /// and return false.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            // StopAction
            case 13: AIFStop = init; break;
            // StartAnimationAction
            case 12: AIFStartAnimation = init; break;
            // LookAtTargetAction
            case 8: AIFLookAtTarget = init; break;
            default: return false;
        }
        return true;
    }


    /// <summary>
    /// Same id rule as SetInitForward, for the per-tick delegate.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            // StopAction
            case 13: ATFStop = tick; break;
            // StartAnimationAction
            case 12: ATFStartAnimation = tick; break;
            // LookAtTargetAction
            case 8: ATFLookAtTarget = tick; break;
            default: return false;
        }
        return true;
    }


    /// <summary>
    /// Same id rule, for the reset delegate.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            // StopAction
            case 13: ARFStop = reset; break;
            // StartAnimationAction
            case 12: ARFStartAnimation = reset; break;
            // LookAtTargetAction
            case 8: ARFLookAtTarget = reset; break;
            default: return false;
        }
        return true;
    }


    /// <summary>
    /// Passes each action's id and name to the base tree for lookup on target. Nothing happens for
    /// a null target.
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
    /// Passes all nine forward fields by reference, with target, to Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget, target);
    }


    /// <summary>
    /// Sequence node over the three steps. A step returning Running stops the call with Running and
    /// keeps idx0, so the same step is ticked again on the next Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Set on every entry, including recursive ones, so that Reset0 does its work.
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
            case 2:
                tempResult = Tick3(sender);
                break;
            // An idx0 outside 0..2 is treated as a finished sequence.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (tempResult)
        {
            case BehaveResult.Success:
                idx0++;
                // idx0 reaching 3 means all three steps have succeeded in order.
                if (idx0 >= 3)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // After step 0 or 1 succeeds, Tick0 runs again at once, so the next step starts in
                // the same Tick. Example: Tick1 succeeds, so idx0 becomes 1 and Tick0 recurses
                // into Tick2. Tick2 succeeds, so idx0 becomes 2 and Tick0 recurses into Tick3.
                // Tick3 succeeds, so idx0 becomes 3, Reset0 sets it to 0, and Success returns up
                // through both calls. If Tick2 returns Running instead, Running is returned and
                // idx0 stays 1.
                return (idx0 - 1) switch {
                    0 => Tick0(sender),
                    1 => Tick0(sender),
                    _ => BehaveResult.Running,
                };
            case BehaveResult.Failure:
                // A failure in any step, including one reached by recursion, resets the whole
                // sequence and is returned up through every call.
                Reset0(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }


    /// <summary>
    /// Does nothing unless the sequence was ticked since its last reset. The step resets are each
    /// guarded by their own flags, so only a step still marked as ticked gets a ResetAgent call.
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
        Reset3(sender);
        rst0 = false;
    }


    // StopAction [Library]
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Action 13 is run through the sender with an empty string parameter.
        BehaveResult result = sender.TickAgent(13, init1, sender, string.Empty, 0);
        sender.LastTickedAction = 13;
        // init1 is false only while the action is Running, so the first call after it ends is an
        // init call again.
        init1 = result == BehaveResult.Running ? false : true;
        // A finished step is reset at once, which clears rst1 so that a later Reset0 skips it.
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
        // Re-arms the init tick before the sender resets action 13.
        init1 = true;
        sender.ResetAgent(13, sender, string.Empty, 0);
        rst1 = false;
    }


    // StartAnimationAction [Library]
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        // Same pattern as Tick1, for action 12 with its own init2 and rst2 flags.
        rst2 = true;
        SetActiveComponent(2);
        // "Idle" can be read back through ActiveStringParameter while action 12 runs.
        BehaveResult result = sender.TickAgent(12, init2, sender, "Idle", 0);
        sender.LastTickedAction = 12;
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
        // Re-arms the init tick and resets action 12 with the same "Idle" parameter it was ticked
        // with.
        init2 = true;
        sender.ResetAgent(12, sender, "Idle", 0);
        rst2 = false;
    }


    // LookAtTargetAction [Library]
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        // Same pattern for the last step, action 8, using init3 and rst3.
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(8, init3, sender, string.Empty, 0);
        sender.LastTickedAction = 8;
        init3 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }


    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        // Re-arms the init tick before the sender resets action 8.
        init3 = true;
        sender.ResetAgent(8, sender, string.Empty, 0);
        rst3 = false;
    }
}

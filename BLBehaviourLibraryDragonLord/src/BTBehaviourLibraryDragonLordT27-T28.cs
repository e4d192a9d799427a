/*
 * Defines two behaviour trees that each run the same two-step sequence: first an animation action
 * with a clip string, then an attack action with "MagicBlast". The two trees differ only in their
 * Name and the clip string. Tick stores the agent and data, then runs the sequencer Tick0, which
 * calls Tick1 and Tick2 in order. Each leaf goes through TickAgent on the sender tree, which
 * dispatches by action ID to forward delegates, or else to the sender's active agent. Reset walks
 * the same chain through Reset0, Reset1 and Reset2, guarded by rst flags. A Reset requested while
 * a tick is in progress is deferred until that tick returns.
 */
using Behave.Runtime;
using System;

/// <summary>
/// A Behave tree component executing an action based on its ID
/// </summary>

public class BTBehaviourLibraryDragonLordT27 : Tree
{
    /// <summary>
    /// Index of the node being evaluated: -1 before any tick, then 0 for the sequencer and 1 or 2
    /// for its leaves. It is not set back when a tick ends.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// ID and parameters of the action currently dispatched by TickAgent or ResetAgent. The ID
    /// reads -1 between calls, so these getters only carry meaning while a forward or the agent is
    /// running.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    /// <summary>
    /// Only the ActiveContext setter assigns this, casting any int without a range check. Reset
    /// sets it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    /// <summary>
    /// Agent and data are held only for the span of Tick or Reset and are nulled afterwards.
    /// Reading ActiveAgent or ActiveData outside those calls yields null.
    /// </summary>
    private IAgent activeAgent;
    private System.Object activeData;
    /// <summary>
    /// Assigned only by SetActiveComponent, and always to null, so ActiveReferenceTree reads null
    /// in this class.
    /// </summary>
    private Tree activeReferenceTree;

    /// <summary>
    /// Holds whichever of the last-ticked action or decorator was assigned most recently, as an
    /// int. Reset clears the two typed fields but leaves this one.
    /// </summary>
    private int lastTicked = -1;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    private float lastTickTime = 0;

    /// <summary>
    /// True only while Tick runs Tick0. Reset checks it to postpone itself, recording the request
    /// in resetRequest for Tick to honour after Tick0 returns.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    /// <summary>
    /// Init flag of the TickAgent call in progress, exposed through TickInit. It keeps its last
    /// value after the call.
    /// </summary>
    private bool init = false;

    /// <summary>
    /// init1 and init2 say whether the next TickAgent call for leaf 1 or leaf 2 is a fresh start.
    /// Each turns false after its leaf returns Running and back to true when the leaf finishes or
    /// is reset.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Each action has three optional delegates: the AIF one runs on the first call, the ATF one
    /// replaces the agent's Tick, and the ARF one replaces the agent's Reset. Null means fall back
    /// to the agent.
    /// </summary>
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFAttackWizard = null;
    private TickForward ATFAttackWizard = null;
    private ResetForward ARFAttackWizard = null;

    private bool init2 = true;
    /// <summary>
    /// Core.Init runs first, then the base Init with the agent. When reflectAgent is true, the
    /// agent is then passed to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT27(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Defaults reflectAgent to true.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT27(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Skips Init and ReflectForwards. Without forwards set later, each action falls back to the
    /// sender's active agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT27()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryDragonLord.ActionType); }
    }

    public override bool TickActive
    {
        get { return this.tickActive; }
    }

    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 3f; }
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

    public override System.Object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get { return lastTicked; }
    }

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

    public override string Name
    {
        get { return "PHOENIX/PhoenixBlast"; }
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
        get { return this.init; }
    }

    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override int DataSize
    {
        get { return 46; }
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
    /// Always reports plugged; the setter discards the value.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Any change of component also drops the reference tree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Order matters here. tickActive must be true before Tick0, so a Reset raised inside the tree
    /// is only recorded, and false again before the deferred Reset runs, or that Reset would defer
    /// itself again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // Example: a forward calls Reset mid-tick, so Reset only sets resetRequest and returns.
        // Tick0 then finishes, this call resets the sequence, and Tick0's result is still
        // returned.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Reset0 needs agent and data in place because leaf resets call back through
    /// sender.ResetAgent, which may use the sender's ActiveAgent.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, System.Object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        else
        {
            resetRequest = false;
        }

        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clears the last-ticked action, decorator and context. LastTicked keeps its value.
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf call by action ID. On init, the init forward runs first, and a Failure
    /// from it ends the call with Failure without ticking. Otherwise the result is that of the tick
    /// forward, or of the sender's active agent's Tick if no forward is set.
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
            case 17:
                // The break inside these nested ifs leaves the switch, so the tick forward and the
                // agent are skipped.
                if (init)
                    if (AIFStartAnimation != null)
                        if (AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }

                // The fallback goes through sender.ActiveAgent, which Tick provides while it runs.
                if (ATFStartAnimation != null)
                    result = ATFStartAnimation.Invoke(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 4:
                if (init)
                    if (AIFAttackWizard != null)
                        if (AIFAttackWizard.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }

                if (ATFAttackWizard != null)
                    result = ATFAttackWizard.Invoke(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            default:
                // Unknown IDs log an error and fail the leaf instead of throwing.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // Active ID and parameters are cleared after each call; init is left as passed.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// A reset forward, when set for the ID, replaces the agent's Reset and returns early. IDs
    /// without one, including unknown IDs, fall through to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 17:
                if (ARFStartAnimation != null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; }
                else break;
            case 4:
                if (ARFAttackWizard != null) { ARFAttackWizard.Invoke(sender); activeID = -1; return; }
                else break;
        }

        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores the init forward for ID 17 or 4 and returns true. Any other ID returns false and
    /// changes nothing, and passing null removes the forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 17:
                AIFStartAnimation = init;
                break;
            case 4:
                AIFAttackWizard = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same ID mapping as SetInitForward, for the delegate that replaces the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 17:
                ATFStartAnimation = tick;
                break;
            case 4:
                ATFAttackWizard = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same ID mapping, for the delegate that replaces the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 17:
                ARFStartAnimation = reset;
                break;
            case 4:
                ARFAttackWizard = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// A null target is ignored. Otherwise the base class is called once per action ID, each paired
    /// with its action name.
    /// </summary>
    public override void ReflectForwards(System.Object target)
    {
            if (target != null)
            {
                base.ReflectForwards(target, 17, "StartAnimationAction");
                base.ReflectForwards(target, 4, "AttackWizardAction");
            }
    }

    /// <summary>
    /// Passes every forward field by reference, together with target, to Resources.ClearDelegate.
    /// This covers the init, tick and reset delegates of both actions.
    /// </summary>
    public override void ResetForwards(System.Object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
    }

    /// <summary>
    /// Sequencer over two leaves, with idx0 holding the current child. Success advances and runs
    /// the next child within the same tick, and Running returns and resumes that child next tick.
    /// Failure, or finishing both children, resets the sequence.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the sequence as touched so that Reset0 will actually reset it.
        rst0 = true;
        SetActiveComponent(0 /*CA.Sequencer*/);

        BehaveResult result0;
        switch (idx0)
        {
            case 0: result0 = Tick1(sender); break;
            case 1: result0 = Tick2(sender); break;
            // An out-of-range idx0 resets the sequence and counts as Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
        BehaveResult result = result0;

        switch (result)
        {
            case BehaveResult.Success:
                // Example: idx0 is 0 and Tick1 succeeds, so idx0 becomes 1, still below 2, and
                // Tick0 recurses to run Tick2 now. If Tick2 returns Running, idx0 stays 1. When
                // Tick2 later succeeds, idx0 reaches 2, Reset0 sets it to 0, and Success is
                // returned.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // Both child positions recurse into Tick0, so the next child starts straight away
                // rather than on the next tick.
                switch (idx0 - 1)
                {
                    case 0: return Tick0(sender);
                    case 1: return Tick0(sender);
                    default: return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Running propagates without moving idx0.
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Index of the child to tick next: 0 for the animation leaf, 1 for the attack leaf.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Does nothing when rst0 is false, so resetting an untouched sequence is harmless. Otherwise
    /// it rewinds idx0 and resets both leaves, each of which is itself guarded.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (rst0 == false)
            return;

        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    /// <summary>
    /// True from the first Tick0 until Reset0 completes.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Ticks the animation leaf with clip "attack_1" through sender.TickAgent, then records it as
    /// the sender's last ticked action.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult result = sender.TickAgent(17 /*CA.StartAnimationAction*/, init1, sender, "attack_1", 0f);
        sender.LastTickedAction = 17 /*CA.StartAnimationAction*/;
        // After Running, the next call passes init false, so the init forward is not run again. A
        // finished leaf is reset below, which sets init1 back to true.
        init1 = (result != BehaveResult.Running);

        // A finished leaf resets itself at once, so its agent reset runs once per completion
        // before the sequencer moves on.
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

    private bool rst1;
    /// <summary>
    /// Acts only if the leaf was ticked since its last reset. It restores init1 and passes the same
    /// ID and parameters to sender.ResetAgent.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (rst1 == false)
            return;

        init1 = true;
        sender.ResetAgent(17 /*CA.StartAnimationAction*/, sender, "attack_1", 0f);
        rst1 = false;
    }

    /// <summary>
    /// Attack leaf, with the same pattern as Tick1 using action 4 and "MagicBlast". It is reached
    /// only after Tick1 succeeds.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult result = sender.TickAgent(4 /*CA.AttackWizardAction*/, init2, sender, "MagicBlast", 0f);
        sender.LastTickedAction = 4 /*CA.AttackWizardAction*/;
        init2 = (result != BehaveResult.Running);

        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }

        if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private bool rst2;
    /// <summary>
    /// Guarded like Reset1. Reset0 calls it even when this leaf never ran, and then rst2 is false
    /// and nothing happens.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (rst2 == false)
            return;

        init2 = true;
        sender.ResetAgent(4 /*CA.AttackWizardAction*/, sender, "MagicBlast", 0f);
        rst2 = false;
    }

}

/// <summary>
/// A Behave tree component executing an action based on its ID
/// </summary>

public class BTBehaviourLibraryDragonLordT28 : Tree
{
    /// <summary>
    /// Same state layout and meaning as in BTBehaviourLibraryDragonLordT27, starting at -1 until
    /// the sequencer first runs.
    /// </summary>
    private int activeComponent = -1;

    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private IAgent activeAgent;
    private System.Object activeData;
    private Tree activeReferenceTree;

    private int lastTicked = -1;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    private float lastTickTime = 0;

    private bool tickActive = false;
    private bool resetRequest = false;
    private bool init = false;

    /// <summary>
    /// Same forward scheme as the first tree: null delegates fall back to the sender's active
    /// agent.
    /// </summary>
    private bool init1 = true;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFAttackWizard = null;
    private TickForward ATFAttackWizard = null;
    private ResetForward ARFAttackWizard = null;

    private bool init2 = true;
    /// <summary>
    /// Same construction order: Core.Init, then Init with the agent, then ReflectForwards if
    /// reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT28(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryDragonLordT28(IAgent agent) : this(agent, true) { }

    internal BTBehaviourLibraryDragonLordT28()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryDragonLord.ActionType); }
    }

    public override bool TickActive
    {
        get { return this.tickActive; }
    }

    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 3f; }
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

    public override System.Object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get { return lastTicked; }
    }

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
    /// The tree name, which ToString also returns. Apart from the clip string in Tick1 and Reset1,
    /// it is the only difference from the first tree.
    /// </summary>
    public override string Name
    {
        get { return "PHOENIX/PhoenixBlastFly"; }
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
        get { return this.init; }
    }

    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override int DataSize
    {
        get { return 46; }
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

    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Same deferred-reset protocol as the first tree. A Reset during Tick0 only sets resetRequest
    /// and is carried out here after tickActive is cleared.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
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
    /// Either defers itself while a tick is active or runs Reset0 with the agent and data
    /// temporarily in place.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, System.Object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        else
        {
            resetRequest = false;
        }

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
    /// Dispatches by action ID exactly as in the first tree. A Failure from the init forward skips
    /// ticking, and unknown IDs log an error and fail.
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
            case 17:
                if (init)
                    if (AIFStartAnimation != null)
                        if (AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }

                if (ATFStartAnimation != null)
                    result = ATFStartAnimation.Invoke(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 4:
                if (init)
                    if (AIFAttackWizard != null)
                        if (AIFAttackWizard.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }

                if (ATFAttackWizard != null)
                    result = ATFAttackWizard.Invoke(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// A reset forward short-circuits the agent's Reset; otherwise, and for unknown IDs,
    /// sender.ActiveAgent.Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 17:
                if (ARFStartAnimation != null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; }
                else break;
            case 4:
                if (ARFAttackWizard != null) { ARFAttackWizard.Invoke(sender); activeID = -1; return; }
                else break;
        }

        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Returns false for IDs other than 17 and 4, leaving all forwards unchanged.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 17:
                AIFStartAnimation = init;
                break;
            case 4:
                AIFAttackWizard = init;
                break;
            default:
                return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 17:
                ATFStartAnimation = tick;
                break;
            case 4:
                ATFAttackWizard = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 17:
                ARFStartAnimation = reset;
                break;
            case 4:
                ARFAttackWizard = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    public override void ReflectForwards(System.Object target)
    {
            if (target != null)
            {
                base.ReflectForwards(target, 17, "StartAnimationAction");
                base.ReflectForwards(target, 4, "AttackWizardAction");
            }
    }

    public override void ResetForwards(System.Object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
    }

    /// <summary>
    /// Same two-child sequencer: Success recurses into the next child within the tick, Running
    /// resumes it later, and Failure or completion resets.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0 /*CA.Sequencer*/);

        BehaveResult result0;
        switch (idx0)
        {
            case 0: result0 = Tick1(sender); break;
            case 1: result0 = Tick2(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        BehaveResult result = result0;

        switch (result)
        {
            case BehaveResult.Success:
                // Once idx0 reaches 2, both leaves have succeeded and the sequence rewinds through
                // Reset0.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                switch (idx0 - 1)
                {
                    case 0: return Tick0(sender);
                    case 1: return Tick0(sender);
                    default: return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    private int idx0;
    /// <summary>
    /// Rewinds idx0 and resets both leaves, but only if the sequence was ticked since its last
    /// reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (rst0 == false)
            return;

        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    private bool rst0;
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        // Ticks the animation leaf with clip "attack_fly_1". init1 is false on repeated calls
        // while it keeps returning Running.
        BehaveResult result = sender.TickAgent(17 /*CA.StartAnimationAction*/, init1, sender, "attack_fly_1", 0f);
        sender.LastTickedAction = 17 /*CA.StartAnimationAction*/;
        // Reset1 below sets init1 back to true once the leaf finishes, so the next run starts
        // fresh.
        init1 = (result != BehaveResult.Running);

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

    private bool rst1;
    private void Reset1(Tree sender)
    {
        if (rst1 == false)
            return;

        // Passes the same ID and clip to sender.ResetAgent that Tick1 used for ticking.
        init1 = true;
        sender.ResetAgent(17 /*CA.StartAnimationAction*/, sender, "attack_fly_1", 0f);
        rst1 = false;
    }

    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        // Runs the attack action with "MagicBlast" only after the animation leaf succeeded in this
        // sequence.
        BehaveResult result = sender.TickAgent(4 /*CA.AttackWizardAction*/, init2, sender, "MagicBlast", 0f);
        sender.LastTickedAction = 4 /*CA.AttackWizardAction*/;
        init2 = (result != BehaveResult.Running);

        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }

        if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private bool rst2;
    private void Reset2(Tree sender)
    {
        if (rst2 == false)
            return;

        // Restores init2 so the next run calls the init forward again.
        init2 = true;
        sender.ResetAgent(4 /*CA.AttackWizardAction*/, sender, "MagicBlast", 0f);
        rst2 = false;
    }

}

/*
 * Runs a three-step sequence for an agent: a Stop action, then StartAnimation with "attack_fly_2",
 * then AttackWizard with "PhoenixFireballs". Tick and Reset store the agent and data, run the
 * sequence through Tick0 or Reset0, then clear them again. Each step calls back into
 * sender.TickAgent or sender.ResetAgent with an action id. That id is routed to a bound forwarder
 * delegate or, when none is bound, to the sender's active agent. Forwarders are bound per id
 * through the Set*Forward methods or by name through ReflectForwards.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT33 : Tree {
    // Active Instance
    private int activeComponent = -1;
    /// <summary>
    /// Holds the id being dispatched only while TickAgent or ResetAgent runs, and is -1 outside
    /// those calls.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0.0f;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private float lastTickTime = 0;
    private int lastTicked = 0;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset arrives during a Tick, so that Tick runs the reset once Tick0 has returned.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// True when the StartAnimation step's next tick is its first since it started or finished.
    /// init2 does the same for AttackWizard and init3 for Stop.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;

    // Forwarders
    private TickForward AIFStop = null;
    /// <summary>
    /// For each action, AIF runs on a first tick, ATF on every tick and ARF on reset. A null
    /// delegate falls back to the sender's active agent.
    /// </summary>
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFAttackWizard = null;
    private TickForward ATFAttackWizard = null;
    private ResetForward ARFAttackWizard = null;

    // Internal Status
    private int idx0 = 0;
    /// <summary>
    /// idx0 is the sequence child to tick next. Each rstN marks node N as ticked since its last
    /// reset, so ResetN does nothing for a node that never ran and never resets an unstarted
    /// action.
    /// </summary>
    private bool rst0 = false;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;

    /// <summary>
    /// Calls Core.Init before Init(agent). When reflectAgent is true, it also binds forwarders by
    /// method name from the agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT33(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Defaults to reflecting forwarders from the agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT33(IAgent agent) : this(agent, true)
    { }

    /// <summary>
    /// Leaves the tree with no agent and no forwarders bound.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT33()
    {
        Core.Init();
    }

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
    public override float Frequency { get { return 3; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting this also overwrites lastTicked, so LastTicked reports whichever of action or
    /// decorator was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return @"PHOENIX/PhoenixFireballsFly"; } }
	public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 51; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set { /* Cannot unplug this tree */ } }

    /// <summary>
    /// Clears activeReferenceTree whenever a node becomes active, and nothing in this class sets it
    /// to anything else.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        activeReferenceTree = null;
    }

    /// <summary>
    /// The agent and data are held only while Tick0 runs, so ActiveAgent and ActiveData are null
    /// between calls.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult treeStatus = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A reset requested during Tick0 was deferred. It runs here after tickActive is cleared,
        // so Reset does not just re-record the request.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return treeStatus;
    }

    /// <summary>
    /// A reset in mid-tick would change idx0 and the rst flags under the running Tick0, so it is
    /// only recorded.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;

        Reset0(sender);

        activeData = null;
        activeAgent = null;
        // Also clears the last-ticked and context values, which Tick never clears.
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult ___res___ = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
        case 18:
            // With init true, the init forwarder runs first: Failure ends the call, and any other
            // result falls through to the tick forwarder in the same call. Without a tick
            // forwarder, the sender's active agent is ticked. Cases 17 and 4 follow the same
            // pattern.
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) ___res___ = BehaveResult.Failure; else if(ATFStop != null) ___res___ = ATFStop(sender); else ___res___ = sender.ActiveAgent.Tick(sender);
        break;
        case 17:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) ___res___ = BehaveResult.Failure; else if(ATFStartAnimation != null) ___res___ = ATFStartAnimation(sender); else ___res___ = sender.ActiveAgent.Tick(sender);
        break;
        case 4:
            if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) ___res___ = BehaveResult.Failure; else if(ATFAttackWizard != null) ___res___ = ATFAttackWizard(sender); else ___res___ = sender.ActiveAgent.Tick(sender);
        break;
        default:
            // Only ids 18, 17 and 4 are handled, so any other id logs an error and fails.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            ___res___ = BehaveResult.Failure;
        break;
        }

        // Clears the per-call values so they are valid only during dispatch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return ___res___;
    }

    /// <summary>
    /// A bound reset forwarder replaces the agent's own reset. Without one, or for an unlisted id,
    /// sender.ActiveAgent.Reset runs.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch(id)
        {
        case 18:
            if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
            break;
        case 17:
            if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
            break;
        case 4:
            if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; }
            break;
        }

        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Returns false and changes nothing for an id outside 18, 17 and 4. SetTickForward and
    /// SetResetForward behave the same way.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 18: AIFStop = init; break;
            case 17: AIFStartAnimation = init; break;
            case 4: AIFAttackWizard = init; break;
            default: return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 18: ATFStop = tick; break;
            case 17: ATFStartAnimation = tick; break;
            case 4: ATFAttackWizard = tick; break;
            default: return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 18: ARFStop = reset; break;
            case 17: ARFStartAnimation = reset; break;
            case 4: ARFAttackWizard = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Passes each action's id with a method name to the base ReflectForwards overload. A null
    /// target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
            return;
        ReflectForwards(target, 18, @"StopAction");
        ReflectForwards(target, 17, @"StartAnimationAction");
        ReflectForwards(target, 4, @"AttackWizardAction");
    }

    /// <summary>
    /// Hands each of the nine forwarder fields by reference to Resources.ClearDelegate along with
    /// the target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
    }

    /// <summary>
    /// Child 0 is Stop (Tick3), child 1 is StartAnimation (Tick1) and child 2 is AttackWizard
    /// (Tick2). Success advances idx0 and ticks the next child in the same call. Running keeps idx0
    /// so the next Tick resumes there, and Failure resets the whole sequence. Example: Stop
    /// succeeds (idx0 becomes 1) and StartAnimation returns Running, so Running is returned; the
    /// next Tick starts at Tick1.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult ___res___ = BehaveResult.Failure;

        switch (idx0)
        {
        case 0:
            ___res___ = Tick3(sender);
            break;

        case 1:
            ___res___ = Tick1(sender);
            break;

        case 2:
            ___res___ = Tick2(sender);
            break;

        // An idx0 outside 0 to 2 resets the sequence and counts as completed.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }

        switch (___res___)
        {
        case BehaveResult.Success:
            ++idx0;
            // After the third child succeeds, idx0 is 3, so the sequence rewinds and reports
            // Success.
            if (idx0 >= 3)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            // Every case re-enters Tick0, which now dispatches on the incremented idx0.
            switch (idx0 - 1)
            {
            case 0:
                return Tick0(sender);

            case 1:
                return Tick0(sender);

            case 2:
                return Tick0(sender);
            }
            break;

        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        }

        // Reached only when the child returned Running.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Skipped unless Tick0 ran since the last reset. Otherwise it rewinds idx0 and resets the
    /// children in sequence order, each of which skips itself if not ticked.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
            return;

        idx0 = 0;
        Reset3(sender);
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }


    /// <summary>
    /// Leaf for StartAnimation with "attack_fly_2". Tick2 and Tick3 have the same shape for
    /// AttackWizard and Stop.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult ___res___ = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, init1, sender, @"attack_fly_2", 0.0f);
        sender.LastTickedAction = 17;
        // Running makes the next tick a non-first tick, and any final result makes the following
        // one a first tick again.
        init1 = (___res___ != BehaveResult.Running);
        // A finished action is reset at once, which also clears rst1 so a later Reset0 does not
        // reset it twice.
        if (___res___ == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (___res___ == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset1(Tree sender)
    {
        if (!rst1)
            return;

        init1 = true;
        // Routes back through sender.ResetAgent with the same id and string used when ticking.
        sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, sender, @"attack_fly_2", 0.0f);
        rst1 = false;
    }


    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        // Id 4 reaches TickAgent's AttackWizard case, which uses the init flag init2.
        BehaveResult ___res___ = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, init2, sender, @"PhoenixFireballs", 0.0f);
        sender.LastTickedAction = 4;
        init2 = (___res___ != BehaveResult.Running);
        if (___res___ == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (___res___ == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
        if (!rst2)
            return;

        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, sender, @"PhoenixFireballs", 0.0f);
        rst2 = false;
    }


    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        // Stop takes no string parameter, so an empty string is passed, and the same is done on
        // reset.
        BehaveResult ___res___ = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, init3, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 18;
        init3 = (___res___ != BehaveResult.Running);
        if (___res___ == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (___res___ == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (!rst3)
            return;

        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, sender, string.Empty, 0.0f);
        rst3 = false;
    }

}

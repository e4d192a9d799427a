/*
 * Runs a two-step sequence for an agent: first action 8 with the string parameter "fastswim", then
 * action 5, returning Running between steps and Success once both succeed. Tick records the agent
 * and data, then calls Tick0, which picks Tick1 or Tick2 by idx0. Each of those calls
 * sender.TickAgent, which routes the id to a delegate registered through the Set*Forward methods
 * or ReflectForwards, or else to sender.ActiveAgent. The rst flags record which nodes ran since
 * their last reset, so Reset0 only resets those. A Reset that arrives during a tick is held in
 * resetRequest and run when Tick finishes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWaterT9 : Behave.Runtime.Tree
{
    /// <summary>
    /// Id of the node currently being ticked (0 sequence, 1 and 2 its children), or -1 before any
    /// tick.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0f;
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as an
    /// int.
    /// </summary>
    private int lastTicked;
    private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick runs; Reset reads it to defer itself instead of clearing state
    /// mid-tick.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    private bool init = false;
    /// <summary>
    /// Init flags for the two actions: true means the next TickAgent call passes init=true, so the
    /// action's init forward runs before its tick forward.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    /// <summary>
    /// AIF/ATF/ARF hold the init, tick and reset forwards for each action; when one is null the
    /// call falls back to the sender's active agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    /// <summary>
    /// Index of the sequence child to tick next: 0 is the "fastswim" action, 1 is action 5, and 2
    /// means finished.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN is set when node N is ticked and cleared by ResetN, so a reset of an idle node
    /// does nothing.
    /// </summary>
    private bool rst0 = false;
    private bool rst1 = false;
    private bool rst2 = false;

    internal BTBehaviourLibraryWaterT9()
    {
        // Only initialises the runtime core; unlike the agent constructors it does not call
        // base.Init or bind any forwards.
        Behave.Runtime.Core.Init();
    }

    internal BTBehaviourLibraryWaterT9(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        this.init1 = true;
        this.init2 = true;
        Behave.Runtime.Core.Init();
        base.Init(agent);
        // With reflectAgent set, the agent's methods are looked up by name and bound as forwards
        // for ids 8 and 5.
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryWaterT9(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }

    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryWater.ActionType);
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
            this.activeContext = (BLBehaviourLibraryWater.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        {
            return 1;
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

    public override Behave.Runtime.IAgent ActiveAgent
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
            this.lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
            // Setting the action also overwrites lastTicked, so after this lastTicked equals the
            // action id (for example 8).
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
            this.lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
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
            return "WATER/FishEvade";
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

    public override Behave.Runtime.Tree ActiveReferenceTree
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

    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        // Entering a new component drops any reference tree recorded for the previous one.
        this.activeReferenceTree = null;
    }

    public override BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        // Agent and data are only valid during Tick0 and are cleared right after, so forwards must
        // read ActiveAgent and ActiveData during the call.
        BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // Runs a Reset that was requested while tickActive was true, now that it can proceed.
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Called from inside a tick (for example by a forward), so the reset is only flagged and
        // Tick performs it afterwards.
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
        // After Reset0 the last-ticked markers and context go back to Unknown, so observers see no
        // stale action.
        this.lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    }

    public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult rsl = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 8:
                // The init forward runs only when init is true; its Failure ends the call without
                // running the tick forward. Any other init result falls through to the tick
                // forward, or to the agent when that is null.
                if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    rsl = BehaveResult.Failure;
                }
                else if (this.ATFStartAnimation != null)
                {
                    rsl = this.ATFStartAnimation(sender);
                }
                else
                {
                    rsl = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    rsl = BehaveResult.Failure;
                }
                else if (this.ATFEvadeTarget != null)
                {
                    rsl = this.ATFEvadeTarget(sender);
                }
                else
                {
                    rsl = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                // Ids other than 8 and 5 are logged and yield Failure.
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                rsl = BehaveResult.Failure;
                break;
        }
        // The id and parameters are cleared after each call, so they can only be read during it.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return rsl;
    }

    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 8:
                // If a reset forward exists, it replaces the agent reset and the method returns
                // early; only activeID is cleared on that path. Unknown ids go to the agent reset.
                if (this.ARFStartAnimation != null)
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 5:
                if (this.ARFEvadeTarget != null)
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Returns false for any id this tree does not use, so callers can tell whether the forward was
    /// stored. The same holds for SetTickForward and SetResetForward.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 8:
                this.AIFStartAnimation = init;
                return true;
            case 5:
                this.AIFEvadeTarget = init;
                return true;
        }
        return false;
    }

    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 8:
                this.ATFStartAnimation = tick;
                return true;
            case 5:
                this.ATFEvadeTarget = tick;
                return true;
        }
        return false;
    }

    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 8:
                this.ARFStartAnimation = reset;
                return true;
            case 5:
                this.ARFEvadeTarget = reset;
                return true;
        }
        return false;
    }

    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }
        // Each action id is paired with the method name the overload looks for on the target.
        this.ReflectForwards(target, 8, "StartAnimationAction");
        this.ReflectForwards(target, 5, "EvadeTargetAction");
    }

    public override void ResetForwards(object target)
    {
        // Each of the six forwards is passed to Resources.ClearDelegate together with target.
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
    }

    private BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the sequence as active so Reset0 does real work later.
        this.rst0 = true;
        this.SetActiveComponent(0);
        BehaveResult rsl;
        switch (this.idx0)
        {
            case 0: rsl = this.Tick1(sender); break;
            case 1: rsl = this.Tick2(sender); break;
            // An index past the last child resets the sequence and reports Success without ticking
            // anything.
            default: this.Reset0(sender); return BehaveResult.Success;
        }
        switch (rsl)
        {
            case BehaveResult.Success:
                // Example: idx0 0 and Tick1 succeeds, so idx0 becomes 1 and Running is returned.
                // On the next tick, Tick2 succeeds, idx0 becomes 2, which is not below 2, so the
                // sequence resets and returns Success.
                this.idx0++;
                if (this.idx0 < 2)
                {
                    return BehaveResult.Running;
                }
                this.Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                // A failing child ends the whole sequence; Reset0 rewinds idx0 to 0, so the next
                // tick starts again with the first action.
                this.Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    private void Reset0(Behave.Runtime.Tree sender)
    {
        // Nothing to undo if the sequence has not ticked since its last reset.
        if (!this.rst0)
        {
            return;
        }
        this.idx0 = 0;
        // Both children are reset, but each only acts if its own rst flag is set.
        this.Reset1(sender);
        this.Reset2(sender);
        this.rst0 = false;
    }

    private BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // The call goes through sender, which routes id 8 to this tree's TickAgent when sender is
        // this tree.
        BehaveResult result = sender.TickAgent(8, init1, sender, "fastswim", 0f);
        sender.LastTickedAction = 8;
        // Keeps init false while the action reports Running, so the init forward runs only on the
        // first tick of each run.
        this.init1 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                // A finished action is reset at once, so its reset forward or agent reset runs
                // before the sequence moves on.
                this.Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                this.Reset1(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!this.rst1)
        {
            return;
        }
        this.init1 = true;
        // Uses the same id and parameters as the tick call, so the reset reaches the matching
        // action.
        sender.ResetAgent(8, sender, "fastswim", 0f);
        this.rst1 = false;
    }

    private BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        // The second action takes no string parameter; otherwise it follows the same init and
        // reset pattern as Tick1.
        BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 5;
        this.init2 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                this.Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                this.Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!this.rst2)
        {
            return;
        }
        // Rearms init so the next run of action 5 starts with its init forward again.
        this.init2 = true;
        sender.ResetAgent(5, sender, string.Empty, 0f);
        this.rst2 = false;
    }
}

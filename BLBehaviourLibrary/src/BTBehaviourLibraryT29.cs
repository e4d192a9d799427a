/*
 * Runs a fixed behaviour tree named "MOB/SkeletonsChase". A root node runs two sequences in turn:
 * the first starts the "run" animation and then seeks a target, and the second stops, starts the
 * "attack" animation, attacks and waits. Tick stores the agent and data, then walks the nodes
 * through Tick0 to Tick8, and each leaf calls sender.TickAgent with a fixed action id, string and
 * float. TickAgent and ResetAgent send each action id to a forward delegate if one is set, else to
 * the matching method of BABehaviourLibrary_BehaviourImpl, else to the agent's own Tick or Reset.
 * Progress is kept in idx, init and rst fields, and a Reset asked for during Tick is put off until
 * the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryT29 : Behave.Runtime.Tree {

    /// <summary>
    /// The runtime is given the action enum type, so action ids used below, such as 24 or 27, are
    /// read as BLBehaviourLibrary.ActionType values.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The context is stored as the library enum but exposed as int, so any int set here is cast
    /// without a range check.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
    public override float Frequency { get { return 1f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting the last ticked action also overwrites lastTicked with the same id, so LastTicked
    /// reports whichever of action or decorator was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// Same as the action setter: lastTicked takes the decorator's int value, replacing any action
    /// id stored there before.
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    /// <summary>
    /// ToString returns this name, so log output and debug views show the tree by name.
    /// </summary>
    public override string Name { get { return "MOB/SkeletonsChase"; } }
    public override string ToString() { return Name; }

    /// <summary>
    /// Index of the node being evaluated, from 0 at the root to 8 for the last leaf; -1 until the
    /// first tick reaches a node.
    /// </summary>
    private int activeComponent = -1;
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 73; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// The getter always returns true and the setter discards its value, so this tree can't be
    /// unplugged through this property.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Each Tick0 to Tick8 calls this on entry, so after a tick activeComponent holds the deepest
    /// node reached, and activeReferenceTree is cleared at every step.
    /// </summary>
    private void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null; }

    private float activeFloatParameter = 0f;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Agent and data are held only while Tick or Reset runs, and are set back to null afterwards.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree = null;
    private float lastTickTime = 0f;
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Shared slot for the last action or decorator id, written by the LastTickedAction and
    /// LastTickedDecorator setters.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// True only between the start and end of Tick; Reset checks it to decide whether to defer.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives during Tick; Tick checks it after the tree returns and runs the
    /// reset then.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Holds the init argument of the latest TickAgent call and is exposed as TickInit.
    /// </summary>
    private bool init = false;

    /// <summary>
    /// One init flag per leaf node (2, 3, 5, 6, 7, 8), each true when the leaf's next TickAgent
    /// call must run the action's init step first. Nodes 0, 1 and 4 are composites and have no
    /// flag.
    /// </summary>
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;

    /// <summary>
    /// Initialises the runtime core and the base tree with the agent. When reflectAgent is true,
    /// ReflectForwards is run on the agent so its methods can be bound as forward delegates.
    /// </summary>
    internal BTBehaviourLibraryT29(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();

        base.Init(agent);
        if (reflectAgent == true) { ReflectForwards(agent); }
    }

    /// <summary>
    /// A plain IAgent is reflected by default.
    /// </summary>
    internal BTBehaviourLibraryT29(Behave.Runtime.IAgent agent) : this(agent, true) { }
    /// <summary>
    /// An agent typed as BABehaviourLibrary_BehaviourImpl is not reflected, since TickAgent and
    /// ResetAgent already reach its Init, Tick and Reset methods through type checks. Overload
    /// resolution picks this constructor only when the argument's static type is that class.
    /// </summary>
    internal BTBehaviourLibraryT29(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) { }
    /// <summary>
    /// Only the runtime core is initialised here; no agent is given to base.Init and no forwards
    /// are reflected.
    /// </summary>
    internal BTBehaviourLibraryT29()
    {
        Behave.Runtime.Core.Init();
   }

    #region Forwards

    /// <summary>
    /// Per action there are three optional delegates: AIF runs on init, ATF on each tick, ARF on
    /// reset. A non-null delegate takes priority over the agent's own methods in TickAgent and
    /// ResetAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop = null;
    private Behave.Runtime.TickForward ATFStop = null;
    private Behave.Runtime.ResetForward ARFStop = null;

    private Behave.Runtime.TickForward AIFWait = null;
    private Behave.Runtime.TickForward ATFWait = null;
    private Behave.Runtime.ResetForward ARFWait = null;

    private Behave.Runtime.TickForward AIFStartAnimation = null;
    private Behave.Runtime.TickForward ATFStartAnimation = null;
    private Behave.Runtime.ResetForward ARFStartAnimation = null;

    private Behave.Runtime.TickForward AIFSeekTarget = null;
    private Behave.Runtime.TickForward ATFSeekTarget = null;
    private Behave.Runtime.ResetForward ARFSeekTarget = null;

    private Behave.Runtime.TickForward AIFAttack = null;
    private Behave.Runtime.TickForward ATFAttack = null;
    private Behave.Runtime.ResetForward ARFAttack = null;

    #endregion

    #region Reserved parameters

    /// <summary>
    /// Each idx field holds the current child of a composite node (0, 1, 4). Each rst field is set
    /// when its node is ticked and cleared by its Reset method, so resets skip nodes that have not
    /// run since their last reset.
    /// </summary>
    private int idx0;
    private bool rst0;
    private int idx1;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    #endregion

    /// <summary>
    /// Marks the tree active, records agent, data and the time from Behave.Runtime.Resources.Time,
    /// and evaluates the root. Once the tree returns and tickActive is false, a deferred reset can
    /// run.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {

        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // Every Tick starts at the root; the idx counters decide which child continues, so a
        // Running node picks up where it stopped.
        Behave.Runtime.BehaveResult r = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // If something called Reset while the tree was being evaluated, the reset runs here with
        // the same agent, sender and data as this tick, after the result was computed. The
        // returned value is still that pre-reset result.
        if (resetRequest == true)
        {
            Reset(agent, sender, data);
        }

        return r;
    }

    /// <summary>
    /// Resets the whole tree by way of Reset0, then clears the last ticked action, decorator and
    /// context back to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // During a tick the node state is in use, so resetting now would break the evaluation in
        // progress. The request is stored and Tick performs it when it finishes.
        if (tickActive == true)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;

        activeAgent = agent;
        activeData = data;
        // Reset0 only does work if the root was ticked since its last reset (rst0 true). A second
        // Reset call in a row does nothing to the nodes.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action by id. It runs the init step when init is true, then the tick step,
    /// and returns the result. The active id and parameters are visible through the Active
    /// properties only while this call runs.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 24: //SeekTargetAction
            {
                // The init step runs only when the leaf passes init true. If init returns Running,
                // the tick step is skipped this time. The leaf then stores init false, so the next
                // call goes straight to the tick step. Success or Failure from init is ignored,
                // and the tick step runs in the same call.
                if (init == true)
                {
                    if (AIFSeekTarget != null)
                    {
                        if(AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                }

                // Tick step priority: the forward delegate, then
                // BABehaviourLibrary_BehaviourImpl.TickSeekTargetAction, then the agent's generic
                // Tick. Only one of them runs.
                if (ATFSeekTarget != null)
                {
                    ret = ATFSeekTarget(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                    break;
                }

                // Reached only when no forward is set and the agent is not a
                // BABehaviourLibrary_BehaviourImpl. The generic Tick can then read ActiveID and
                // the parameters to tell actions apart.
                ret = sender.ActiveAgent.Tick(sender);
                break;
            }

            // Same init-then-tick scheme as SeekTargetAction. The leaf's string, here "run" or
            // "attack", reaches the handler through ActiveStringParameter.
            case 27: //StartAnimationAction
            {
                if (init == true)
                {
                    if (AIFStartAnimation != null)
                    {
                        if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                }

                if (ATFStartAnimation != null)
                {
                    ret = ATFStartAnimation(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    break;
                }

                ret = sender.ActiveAgent.Tick(sender);
                break;
            }

            // Same dispatch scheme, for the StopAction id.
            case 29: //StopAction
            {
                if (init == true)
                {
                    if (AIFStop != null)
                    {
                        if(AIFStop(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                }

                if (ATFStop != null)
                {
                    ret = ATFStop(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                    break;
                }

                ret = sender.ActiveAgent.Tick(sender);
                break;
            }

            // Same dispatch scheme. The wait leaf passes 0.1 as its float, readable through
            // ActiveFloatParameter.
            case 34: //WaitAction
            {
                if (init == true)
                {
                    if (AIFWait != null)
                    {
                        if(AIFWait(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                }

                if (ATFWait != null)
                {
                    ret = ATFWait(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                    break;
                }

                ret = sender.ActiveAgent.Tick(sender);
                break;
            }

            // Same dispatch scheme, for the AttackAction id.
            case 3: //AttackAction
            {
                if (init == true)
                {
                    if (AIFAttack != null)
                    {
                        if(AIFAttack(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Running)
                        {
                            ret = Behave.Runtime.BehaveResult.Running;
                            break;
                        }
                    }
                }

                if (ATFAttack != null)
                {
                    ret = ATFAttack(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                    break;
                }

                ret = sender.ActiveAgent.Tick(sender);
                break;
            }
            // An id not used by this tree is logged and reported as Failure, which makes the
            // calling leaf and its sequences fail and reset.
            default: { Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id.ToString()); ret = Behave.Runtime.BehaveResult.Failure; break; }
        }

        // Clears the per-call context so later reads of ActiveID return -1.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return ret;
    }

    /// <summary>
    /// Resets one action by id. A reset forward delegate, if set, is the only handler called, and
    /// the method returns at once. Otherwise a BABehaviourLibrary_BehaviourImpl agent gets its
    /// typed reset, and then the agent's generic Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 24: //SeekTargetAction
            {
                // This early return skips the typed reset and the generic sender.ActiveAgent.Reset
                // below.
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender); activeID = -1; return;
                }

                // For a BABehaviourLibrary_BehaviourImpl agent this typed reset runs, and then the
                // generic Reset at the end of the method runs as well.
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
                }

                break;
            }

            case 27: //StartAnimationAction
            {
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender); activeID = -1; return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }

                break;
            }

            case 29: //StopAction
            {
                if (ARFStop != null)
                {
                    ARFStop(sender); activeID = -1; return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                }

                break;
            }

            case 34: //WaitAction
            {
                if (ARFWait != null)
                {
                    ARFWait(sender); activeID = -1; return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                }

                break;
            }

            case 3: //AttackAction
            {
                if (ARFAttack != null)
                {
                    ARFAttack(sender); activeID = -1; return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
                }

                break;
            }
        }

        // Runs for every id that reaches the end of the switch without a forward, including ids
        // this tree does not use, since the switch has no default.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Binds an init delegate to the action with the given id. Returns false, and stores nothing,
    /// for any id other than 3, 24, 27, 29 or 34. Passing null removes the binding, so TickAgent
    /// falls back to the agent.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {

        switch (id)
        {
            case 24: AIFSeekTarget = init; break;
            case 27: AIFStartAnimation = init; break;
            case 29: AIFStop = init; break;
            case 34: AIFWait = init; break;
            case 3: AIFAttack = init; break;
            default: return false;
        }

        return true;
    }

    /// <summary>
    /// Binds the tick delegate by id, with the same ids and false result for unknown ids as
    /// SetInitForward.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {

        switch (id)
        {
            case 24: ATFSeekTarget = tick; break;
            case 27: ATFStartAnimation = tick; break;
            case 29: ATFStop = tick; break;
            case 34: ATFWait = tick; break;
            case 3: ATFAttack = tick; break;
            default: return false;
        }

        return true;
    }

    /// <summary>
    /// Binds the reset delegate by id. ResetAgent uses it instead of both the typed and the generic
    /// agent reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {

        switch (id)
        {
            case 24: ARFSeekTarget = reset; break;
            case 27: ARFStartAnimation = reset; break;
            case 29: ARFStop = reset; break;
            case 34: ARFWait = reset; break;
            case 3: ARFAttack = reset; break;
            default: return false;
        }

        return true;
    }

    /// <summary>
    /// For each of the five actions, passes its id and name to the base class, which looks up
    /// matching members on the target. A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (null == target) { return; }
         base.ReflectForwards(target, 29, "StopAction");
         base.ReflectForwards(target, 34, "WaitAction");
         base.ReflectForwards(target, 27, "StartAnimationAction");
         base.ReflectForwards(target, 24, "SeekTargetAction");
         base.ReflectForwards(target, 3, "AttackAction");
        }

    /// <summary>
    /// Each of the fifteen forward fields is passed by reference with the target, so the helper can
    /// replace the field's delegate in place.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
    }

    /// <summary>
    /// Root node: evaluates child 1 (idx0 0) and then child 4 (idx0 1). After a child succeeds it
    /// returns Running, so the next child only starts on the next Tick. Example: if every action
    /// succeeds on its first call, tick 1 runs "run", tick 2 runs SeekTarget, and tick 3 runs all
    /// of node 4 and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the root as touched so Reset0 knows there is state to clear.
        rst0 = true;
        SetActiveComponent(0);
        {
            Behave.Runtime.BehaveResult result;
            switch (idx0)
            {
                case 0: result = Tick1(sender); break;
                case 1: result = Tick4(sender); break;
                // An idx0 past the last child counts as finished: the node resets and reports
                // Success.
                default: { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
            }
            switch (result)
            {
                case Behave.Runtime.BehaveResult.Success:
                {
                    // With two children, idx0 reaching 2 means both succeeded: the root resets for
                    // the next round and reports Success.
                    idx0++;
                    if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
                    return Behave.Runtime.BehaveResult.Running;
                }
                // A child's failure fails the root and resets it, so the next Tick starts again
                // from node 1.
                case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                {
                    // A Running child keeps idx0 unchanged, so the same child is ticked again on
                    // the next call.
                    return Behave.Runtime.BehaveResult.Running;
                }
            }
        }
    }

    /// <summary>
    /// Puts the root back to its first child and resets both child sequences. Each child reset
    /// returns at once if that child was not ticked since its last reset.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (rst0 == false) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }

    /// <summary>
    /// Sequence: the "run" animation (node 2), then SeekTarget (node 3). Like the root, it returns
    /// Running after node 2 succeeds rather than starting node 3 in the same tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1); //Sequence 
        {
            Behave.Runtime.BehaveResult result;
            switch (idx1)
            {
                case 0: result = Tick2(sender); break;
                case 1: result = Tick3(sender); break;
                default: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
            }
            switch (result)
            {
                case Behave.Runtime.BehaveResult.Success:
                {
                    // Example: node 2 succeeds, so idx1 goes 0 to 1 and Running is returned. Later
                    // node 3 succeeds, idx1 reaches 2, and the sequence resets and succeeds.
                    idx1++;
                    if (idx1 >= 2) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
                    return Behave.Runtime.BehaveResult.Running;
                }
                case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            }
        }
    }

    /// <summary>
    /// Resets the sequence to its first child and resets both leaves, only if the sequence ran
    /// since its last reset.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (rst1 == false) { return; }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf: StartAnimationAction with string "run" and float 0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2); //StartAnimationAction run

        
             // Dispatch goes through sender, not this, so the tree that started this tick decides
             // how action 27 is handled.
             Behave.Runtime.BehaveResult result = sender.TickAgent(27, init2, sender, (string)"run", (float)0f);
             // Records this action id as the last ticked action, which also updates LastTicked on
             // sender.
             sender.LastTickedAction = 27;
             // init2 stays false only while the action is Running, so the init step runs on the
             // first call and again after any Success or Failure.
             init2 = result != Behave.Runtime.BehaveResult.Running;
             // Success or Failure both reset the leaf, which calls ResetAgent for the action,
             // before the result goes up. Running returns without a reset.
             if (result == Behave.Runtime.BehaveResult.Success)
             {
                 Reset2(sender);
                 return Behave.Runtime.BehaveResult.Success;
             }
             else if (result == Behave.Runtime.BehaveResult.Failure)
             {
                 Reset2(sender);
                 return Behave.Runtime.BehaveResult.Failure;
             }
             return Behave.Runtime.BehaveResult.Running;

    }
           

    /// <summary>
    /// Runs only if the leaf was ticked since its last reset. It re-arms the init step and sends
    /// ResetAgent with the same id and parameters as the tick.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if(rst2 == false) { return; }
        init2 = true;
        sender.ResetAgent(27, sender, (string)"run", (float)0f);
        rst2 = false;
    }

    /// <summary>
    /// Leaf: SeekTargetAction with an empty string and float 3. It follows the same init, result
    /// and reset handling as node 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3); //SeekTargetAction 

        
             Behave.Runtime.BehaveResult result = sender.TickAgent(24, init3, sender, (string)string.Empty, (float)3f);
             sender.LastTickedAction = 24;
             init3 = result != Behave.Runtime.BehaveResult.Running;
             if (result == Behave.Runtime.BehaveResult.Success)
             {
                 Reset3(sender);
                 return Behave.Runtime.BehaveResult.Success;
             }
             else if (result == Behave.Runtime.BehaveResult.Failure)
             {
                 Reset3(sender);
                 return Behave.Runtime.BehaveResult.Failure;
             }
             return Behave.Runtime.BehaveResult.Running;

    }
           

    /// <summary>
    /// Re-arms node 3's init step and resets action 24 with the same parameters, if the leaf was
    /// ticked since its last reset.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if(rst3 == false) { return; }
        init3 = true;
        sender.ResetAgent(24, sender, (string)string.Empty, (float)3f);
        rst3 = false;
    }

    /// <summary>
    /// Sequence of Stop (5), "attack" animation (6), Attack (7) and Wait (8). Unlike nodes 0 and 1,
    /// it calls itself again after a success, so all children that succeed at once finish within a
    /// single Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4); //Sequence 
        {
            Behave.Runtime.BehaveResult result;
            switch (idx4)
            {
                case 0: result = Tick5(sender); break;
                case 1: result = Tick6(sender); break;
                case 2: result = Tick7(sender); break;
                case 3: result = Tick8(sender); break;
                default: { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
            }
            switch (result)
            {
                case Behave.Runtime.BehaveResult.Success:
                {
                    // Example: Stop and the animation succeed and Attack returns Running. idx4
                    // goes 0 to 1 to 2 through two nested calls, Running is returned, and the next
                    // Tick resumes at Attack.
                    idx4++;
                    if (idx4 >= 4) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
                    // The recursion depth is at most four, one call per child, since idx4 reaching
                    // 4 ends it.
                    return Tick4(sender);
                }
                case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            }
        }
    }

    /// <summary>
    /// Returns the sequence to its first child and resets all four leaves, if it ran since its last
    /// reset.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (rst4 == false) { return; }
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst4 = false;
    }

    /// <summary>
    /// Leaf: StopAction with an empty string and float 0. Same init, result and reset handling as
    /// node 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5); //StopAction 

        
             Behave.Runtime.BehaveResult result = sender.TickAgent(29, init5, sender, (string)string.Empty, (float)0f);
             sender.LastTickedAction = 29;
             init5 = result != Behave.Runtime.BehaveResult.Running;
             if (result == Behave.Runtime.BehaveResult.Success)
             {
                 Reset5(sender);
                 return Behave.Runtime.BehaveResult.Success;
             }
             else if (result == Behave.Runtime.BehaveResult.Failure)
             {
                 Reset5(sender);
                 return Behave.Runtime.BehaveResult.Failure;
             }
             return Behave.Runtime.BehaveResult.Running;

    }
           

    /// <summary>
    /// Re-arms node 5's init step and resets action 29, if the leaf was ticked since its last
    /// reset.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if(rst5 == false) { return; }
        init5 = true;
        sender.ResetAgent(29, sender, (string)string.Empty, (float)0f);
        rst5 = false;
    }

    /// <summary>
    /// Leaf: StartAnimationAction with string "attack". It uses the same action id 27 as node 2,
    /// and only the string parameter tells them apart.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6); //StartAnimationAction attack

        
             Behave.Runtime.BehaveResult result = sender.TickAgent(27, init6, sender, (string)"attack", (float)0f);
             sender.LastTickedAction = 27;
             init6 = result != Behave.Runtime.BehaveResult.Running;
             if (result == Behave.Runtime.BehaveResult.Success)
             {
                 Reset6(sender);
                 return Behave.Runtime.BehaveResult.Success;
             }
             else if (result == Behave.Runtime.BehaveResult.Failure)
             {
                 Reset6(sender);
                 return Behave.Runtime.BehaveResult.Failure;
             }
             return Behave.Runtime.BehaveResult.Running;

    }
           

    /// <summary>
    /// Resets action 27 with the "attack" string, so a handler can tell this reset from node 2's.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if(rst6 == false) { return; }
        init6 = true;
        sender.ResetAgent(27, sender, (string)"attack", (float)0f);
        rst6 = false;
    }

    /// <summary>
    /// Leaf: AttackAction with an empty string and float 0, under the same init, result and reset
    /// rules.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7); //AttackAction 

        
             Behave.Runtime.BehaveResult result = sender.TickAgent(3, init7, sender, (string)string.Empty, (float)0f);
             sender.LastTickedAction = 3;
             init7 = result != Behave.Runtime.BehaveResult.Running;
             if (result == Behave.Runtime.BehaveResult.Success)
             {
                 Reset7(sender);
                 return Behave.Runtime.BehaveResult.Success;
             }
             else if (result == Behave.Runtime.BehaveResult.Failure)
             {
                 Reset7(sender);
                 return Behave.Runtime.BehaveResult.Failure;
             }
             return Behave.Runtime.BehaveResult.Running;

    }
           

    /// <summary>
    /// Re-arms node 7's init step and resets action 3, if the leaf was ticked since its last reset.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if(rst7 == false) { return; }
        init7 = true;
        sender.ResetAgent(3, sender, (string)string.Empty, (float)0f);
        rst7 = false;
    }

    /// <summary>
    /// Leaf: WaitAction with float 0.1. While it returns Running, node 4 and the root stay Running.
    /// Its Success completes node 4 and, in the same Tick, the root.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8); //WaitAction 

        
             Behave.Runtime.BehaveResult result = sender.TickAgent(34, init8, sender, (string)string.Empty, (float)0.1f);
             sender.LastTickedAction = 34;
             init8 = result != Behave.Runtime.BehaveResult.Running;
             if (result == Behave.Runtime.BehaveResult.Success)
             {
                 Reset8(sender);
                 return Behave.Runtime.BehaveResult.Success;
             }
             else if (result == Behave.Runtime.BehaveResult.Failure)
             {
                 Reset8(sender);
                 return Behave.Runtime.BehaveResult.Failure;
             }
             return Behave.Runtime.BehaveResult.Running;

    }
           

    /// <summary>
    /// Re-arms node 8's init step and resets action 34 with float 0.1, if the leaf was ticked since
    /// its last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if(rst8 == false) { return; }
        init8 = true;
        sender.ResetAgent(34, sender, (string)string.Empty, (float)0.1f);
        rst8 = false;
    }
}

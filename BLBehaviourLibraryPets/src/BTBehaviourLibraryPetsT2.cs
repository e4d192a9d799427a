/*
 * Runs a fixed behaviour tree as a Behave.Runtime.Tree subclass. A root sequence first runs
 * StopAction (id 25). It then runs an inner sequence of three steps: a priority selector over five
 * StartAnimationAction leaves, then AttackAction (id 1), then an IfRandomDecorator (id 38)
 * guarding a nested BTBehaviourLibraryPetsT7 tree. Tick and Reset wrap numbered TickN/ResetN
 * methods, which keep each node's progress across ticks in the idxN, initN and rstN fields. Leaves
 * call back through sender.TickAgent and sender.ResetAgent; these dispatch by id to registered
 * forward delegates or fall back to the agent's own Tick and Reset. A Reset requested while a tick
 * is running is held until Tick finishes.
 */
using System;
using System.Diagnostics;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT2:global::Behave.Runtime.Tree
{
    #region Variables
    /// <summary>
    /// Holds the float passed to the TickAgent or ResetAgent call in progress; TickAgent and the
    /// fallback path of ResetAgent set it back to 0 when they finish.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent for the Tick or Reset in progress; it is null outside those calls because both clear
    /// it on exit.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Set from Resources.Time at the start of every Tick and never cleared, so it keeps the start
    /// time of the most recent tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by LastTickedAction and LastTickedDecorator, so it holds whichever of the two ids was
    /// set last; for example, setting the action to 23 and then the decorator to 38 leaves it at
    /// 38.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running Tick0; Reset checks it to tell whether it must defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by Reset when it is called during a tick; Tick then runs the deferred Reset after the
    /// traversal returns.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Copy of the init flag of the TickAgent call in progress, exposed through TickInit.
    /// </summary>
    private bool init;
    #endregion
    #region Forwards
    /// <summary>
    /// Three delegates per leaf id: the init forward (AIF/DIF) runs only on a node's first tick,
    /// the tick forward (ATF/DTF) runs on each tick, and the reset forward (ARF/DRF) runs on reset.
    /// Any left null falls back to the agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    #endregion

    #region Subtree blackboard
    /// <summary>
    /// Id of the node that last called SetActiveComponent; it stays at its last value between
    /// ticks.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// -1 when no TickAgent or ResetAgent call is in progress.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    #endregion

    #region Trees
    /// <summary>
    /// Nested tree instance owned by this tree; Tick12 ticks it and Reset12 resets it, both with
    /// the sender's agent and data.
    /// </summary>
    private BTBehaviourLibraryPetsT7 ref12 = new BTBehaviourLibraryPetsT7();
    /// <summary>
    /// Calls Core.Init and then base.Init with the agent. When reflectAgent is true, it also binds
    /// forwards found on the agent through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT2(IAgent agent, bool reflectAgent):base()
    {
        Core.Init();
        if(this.resetRequest == true)
        {
        }
        base.Init(agent);
        if(reflectAgent==true)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as passing reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryPetsT2(IAgent agent):this(agent,true){}
    /// <summary>
    /// Runs only Core.Init; it neither calls base.Init nor reflects forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT2():base()
    {
        Core.Init();
    }

    #endregion

    #region Properties
    public override Type LibraryActions
    {
        get{ return typeof(BLBehaviourLibraryPets.ActionType);}
    }
    public override bool TickActive
    {
        get{return this.tickActive;}
    }

    public override int ActiveContext
    {
        get { return (int)this.activeContext; }
        set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }
    public override float Frequency
    {
        // Fixed rate of 10; it does not depend on any field.
        get{return 10.0f;}
    }

    public override int ActiveID
    {
        get {return this.activeID; }
    }
    public override string ActiveStringParameter
    {
        get { return this.activeStringParameter; }
    }
    public override float ActiveFloatParameter
    {
        get { return this.activeFloatParameter; }
    }
    public override IAgent ActiveAgent
    {
        get { return this.activeAgent; }
    }

    public override object ActiveData
    {
        get { return this.activeData; }
    }

    public override int LastTicked
    {
        get { return this.lastTicked; }
    }
    public override int LastTickedAction
    {
        get
        {
            return (int)this.lastTickedAction;
        }
        // Casts the int to ActionType and also copies it into lastTicked.
        set
        {
            this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            this.lastTicked = (int)this.lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get
        {
            return (int)this.lastTickedDecorator;
        }
        // Casts the int to DecoratorType and also copies it into lastTicked, overwriting any
        // action id stored there.
        set
        {
           this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
           this.lastTicked = (int)this.lastTickedDecorator;
        }
    }
    public override float LastTickTime
    {
        get{ return this.lastTickTime; }
    }
    #endregion

    #region ToString
    public override string Name {
        // Constant string; ToString returns the same value.
        get { return "ALIENDOG/Attack"; }
    }
    public override string ToString()
    {
        return this.Name;
    }
    #endregion

    #region TREE
    public override int ActiveComponent
    {
        get { return this.activeComponent; }
    }
    public override bool TickInit
    {
        get { return init; }
    }
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }
    public override int DataSize
    {
        // Fixed value returned as is.
        get { return 148; }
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
    /// Always reports true; the setter ignores the value given.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }
    #endregion

    #region Component Switches
    /// <summary>
    /// Records the id of the node being ticked. Only node 12, the nested tree, maps to a reference
    /// tree; every other id sets ActiveReferenceTree to null, so it is non-null only while Tick12
    /// is the last node entered.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch(id)
        {
            case 12: activeReferenceTree = this.ref12;break;
            default: activeReferenceTree = null;break;
        }
    }
    #endregion

    #region Debug Switch Components
    #endregion

    #region Debug Component Tick
    #endregion

    #region Debug Component Reset
    #endregion

    #region Debug Component Running
    #endregion

    #region Debug Selector Active
    #endregion

    #region Debug Composite Active
    #endregion

    #region Main
    /// <summary>
    /// Publishes the agent, data and start time for the traversal, runs the root node, then clears
    /// agent and data and drops tickActive. Because tickActive is already false by then, a reset
    /// requested during the traversal now runs for real instead of being deferred again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
    // NORMAL TICK
        BehaveResult result = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        if(this.resetRequest == true)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// A call made during a tick only sets resetRequest and returns, so the nodes are not torn down
    /// in the middle of the traversal. Otherwise it resets the root node with the given agent and
    /// data, then returns the last-ticked action, decorator and context to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if(this.tickActive == true)
        {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // NORMAL RESET
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    #endregion

    #region Agent Delegation
    /// <summary>
    /// Dispatches a leaf tick by id. If init is true, the init forward is set and it returns
    /// Failure, the result is Failure. Otherwise the tick forward runs, or the agent's own Tick
    /// when no tick forward is set. An init forward that returns Success or Running therefore still
    /// falls through to the tick in the same call. The id, string and float are published for the
    /// duration of the call and then cleared.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result=BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        switch (id)
        {
            case 25: // StopAction
                if(init==true && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(this.ATFStop != null)
                {
                    result = this.ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 23: // StartAnimationAction
                if(init==true && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(this.ATFStartAnimation != null)
                {
                    result = this.ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 10: // EvadeTargetAction
                if(init==true && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(this.ATFEvadeTarget != null)
                {
                    result = this.ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 1: // AttackAction
                if(init==true && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(this.ATFAttack != null)
                {
                    result = this.ATFAttack(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 32: // DurationDecorator
                if(init==true && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(this.DTFDuration!= null)
                {
                    result = this.DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 38: // IfRandomDecorator
                if(init==true && this.DIFIfRandom != null && this.DIFIfRandom(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if(this.DTFIfRandom!= null)
                {
                    result = this.DTFIfRandom(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            default:
                // Unknown ids log an error and fail; for example, id 99 logs "Tree evaluation
                // error: Invalid ID: 99" and returns Failure.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Publishes the id and parameters, then calls the reset forward registered for the id if there
    /// is one. On that path only activeID is cleared before returning, so the string and float
    /// parameters stay set. Ids with no reset forward, including ids not listed in the switch, fall
    /// through to the agent's own Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 25: // StopAction
                if(this.ARFStop != null)
                {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 23: // StartAnimationAction
                if(this.ARFStartAnimation != null)
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 10: // EvadeTargetAction
                if(this.ARFEvadeTarget != null)
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 1: // AttackAction
                if(this.ARFAttack != null)
                {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 32: // DurationDecorator
                if(this.DRFDuration!= null)
                {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 38: // IfRandomDecorator
                if(this.DRFIfRandom!= null)
                {
                    this.DRFIfRandom(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
            sender.ActiveAgent.Reset(sender);
            this.activeID = -1;
            this.activeStringParameter = string.Empty;
            this.activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores the delegate in the init slot for the id; the slot is chosen by the id, not by the
    /// delegate. It returns false for ids outside the six leaf ids, so callers can tell the forward
    /// was not stored.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch(id)
        {
            case 25: this.AIFStop = init;break;
            case 23: this.AIFStartAnimation = init;break;
            case 10: this.AIFEvadeTarget = init;break;
            case 1: this.AIFAttack = init;break;
            case 32: this.DIFDuration = init;break;
            case 38: this.DIFIfRandom = init;break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id-to-slot mapping as SetInitForward, but it fills the per-tick slots.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch(id)
        {
            case 25: this.ATFStop = tick;break;
            case 23: this.ATFStartAnimation = tick;break;
            case 10: this.ATFEvadeTarget = tick;break;
            case 1: this.ATFAttack = tick;break;
            case 32: this.DTFDuration = tick;break;
            case 38: this.DTFIfRandom = tick;break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id-to-slot mapping as SetInitForward, but it fills the reset slots.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch(id)
        {
            case 25: this.ARFStop = reset;break;
            case 23: this.ARFStartAnimation = reset;break;
            case 10: this.ARFEvadeTarget = reset;break;
            case 1: this.ARFAttack = reset;break;
            case 32: this.DRFDuration = reset;break;
            case 38: this.DRFIfRandom = reset;break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Does nothing for a null target. Otherwise it passes each of the six leaf ids to the base
    /// class together with the name string listed for it.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target == null)
        {
            return;
        }
        base.ReflectForwards(target, 25, "StopAction");
        base.ReflectForwards(target, 23, "StartAnimationAction");
        base.ReflectForwards(target, 10, "EvadeTargetAction");
        base.ReflectForwards(target, 1, "AttackAction");
        base.ReflectForwards(target, 32, "DurationDecorator");
        base.ReflectForwards(target, 38, "IfRandomDecorator");
    }
    /// <summary>
    /// Passes each of the eighteen forward fields by reference to Resources.ClearDelegate, along
    /// with target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttack, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttack, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttack, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfRandom, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfRandom, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfRandom, target);
    }
    #endregion
    #region Guard Component Tick
    #endregion

    #region Behaviour Tick
	/// <summary>
	/// Index of the root sequence's current child: 0 is the stop action and 1 is the inner
	/// sequence. It persists across ticks while a child is Running.
	/// </summary>
	private int idx0;
    /// <summary>
    /// Marks that the root has ticked since its last reset, so Reset0 does work only once per run.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// The root sequence. A Success moves to the next child, and a Failure resets everything and
    /// fails. When the stop action succeeds, idx0 becomes 1, and the case 0 branch of the inner
    /// switch recurses, so the inner sequence starts in the same tick instead of waiting for the
    /// next one.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        this.rst0=true;
        SetActiveComponent(0);
        BehaveResult result0;
        switch(this.idx0)
        {
        case 0:
            result0=Tick1(sender);
            break;
        case 1:
            result0=Tick2(sender);
            break;
        // An index past the last child resets the sequence and reports Success.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        switch(result0)
        {
        case BehaveResult.Success:
            this.idx0++;
            if(this.idx0>=2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            switch(this.idx0-1)
            {
                case 0: return Tick0(sender);
            }
        return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// The rst0 guard makes repeated resets harmless. When the root has ticked, it rewinds idx0 and
    /// resets both children, whose own guards skip any that have not run.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(this.rst0==false)
        {
            return;
        }
        this.idx0=0;
        Reset1(sender);
        Reset2(sender);
        rst0=false;
    }
	/// <summary>
	/// True while the stop leaf is at the start of a run, so TickAgent receives init true; it goes
	/// false while the leaf is Running and back to true when the leaf finishes or is reset.
	/// </summary>
	private bool init1 = true;
    private bool rst1;
    /// <summary>
    /// Leaf for StopAction (id 25). The action id is recorded on the sender after each tick. On
    /// Success or Failure the leaf resets itself before passing the result up.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        this.rst1=true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(25, init1, sender, string.Empty, 0.0f);
        sender.LastTickedAction=25;
        init1 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the stop leaf at most once per run: it restores init1 and sends ResetAgent for id 25
    /// only if the leaf ticked since the last reset.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if(this.rst1==false)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.0f);
        rst1=false;
    }
    private bool rst2;
    /// <summary>
    /// A pass-through wrapper that only marks itself as ticked and returns the inner sequence's
    /// result.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2=true;
        SetActiveComponent(2);
        return Tick3(sender);
    }
    private void Reset2(Tree sender)
    {
        if(this.rst2==false)
        {
            return;
        }
        Reset3(sender);
        rst2=false;
    }
	private int idx3;
    private bool rst3;
    /// <summary>
    /// The inner sequence over the priority selector, the attack leaf and the decorator. When the
    /// selector succeeds, idx3 becomes 1 and idx3-1 is 0, which has no case, so it returns Running
    /// and the attack leaf waits for the next tick. When the attack succeeds, idx3 becomes 2 and
    /// idx3-1 is 1, so it recurses and the decorator runs in the same tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        this.rst3=true;
        SetActiveComponent(3);
        BehaveResult result3;
        switch(this.idx3)
        {
        case 0:
            result3=Tick4(sender);
            break;
        case 1:
            result3=Tick10(sender);
            break;
        case 2:
            result3=Tick11(sender);
            break;
        default:
            Reset3(sender);
            return BehaveResult.Success;
        }
        switch(result3)
        {
        case BehaveResult.Success:
            this.idx3++;
            if(this.idx3>=3)
            {
                Reset3(sender);
                return BehaveResult.Success;
            }
            switch(this.idx3-1)
            {
                case 1: return Tick3(sender);
            }
        return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds the inner sequence to its first child and resets all three children; it does nothing
    /// if the sequence has not ticked since its last reset.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if(this.rst3==false)
        {
            return;
        }
        this.idx3=0;
        Reset4(sender);
        Reset10(sender);
        Reset11(sender);
        rst3=false;
    }
	private bool init4 = true;
    private int idx4;
    private bool rst4;
    /// <summary>
    /// Priority selector. Only at the start of a run (init4 true) does it ask the agent for the top
    /// priority, mapping outputs 1 to 5 onto child nodes 5 to 9; Unknown or any other value returns
    /// Failure at once. While the chosen child is Running, init4 stays false, so later ticks keep
    /// the same child without asking again.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        this.rst4=true;
        SetActiveComponent(4);
        if(init4==true)
        {
            switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0,1,2,3,4,0,1,2,3,4))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:idx4=5;break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:idx4=6;break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:idx4=7;break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput4:idx4=8;break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput5:idx4=9;break;
                case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
                default: return BehaveResult.Failure;
            }
        }
        // Failure is the default for an idx4 value that names no child.
        BehaveResult res = BehaveResult.Failure;
        switch(idx4)
        {
            case 5: res=Tick5(sender); break;
            case 6: res=Tick6(sender); break;
            case 7: res=Tick7(sender); break;
            case 8: res=Tick8(sender); break;
            case 9: res=Tick9(sender); break;
        }
        switch(res)
        {
            case BehaveResult.Success:
                Reset4(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                init4=false;
                return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }
    /// <summary>
    /// Restores init4 so the next run chooses a priority again, clears the chosen child and resets
    /// all five animation leaves.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if(this.rst4==false)
        {
            return;
        }
        this.init4=true;
        this.idx4=0;
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        rst4=false;
    }
	private bool init5 = true;
    private bool rst5;
    /// <summary>
    /// One of five StartAnimationAction leaves (id 23), all of which differ only in the string
    /// parameter passed to TickAgent and ResetAgent; this one passes "attack1". It follows the same
    /// init and self-reset pattern as the stop leaf.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        this.rst5=true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(23, init5, sender, "attack1", 0.0f);
        sender.LastTickedAction=23;
        init5 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset5(Tree sender)
    {
        if(this.rst5==false)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(23, sender, "attack1", 0.0f);
        rst5=false;
    }
	private bool init6 = true;
    private bool rst6;
    /// <summary>
    /// StartAnimationAction leaf chosen for PriorityOutput2; it passes "attack2".
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        this.rst6=true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(23, init6, sender, "attack2", 0.0f);
        sender.LastTickedAction=23;
        init6 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
            return BehaveResult.Running;
    }
    private void Reset6(Tree sender)
    {
        if(this.rst6==false)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(23, sender, "attack2", 0.0f);
        rst6=false;
    }
	private bool init7 = true;
    private bool rst7;
    /// <summary>
    /// StartAnimationAction leaf chosen for PriorityOutput3; it passes "attack4".
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        this.rst7=true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(23, init7, sender, "attack4", 0.0f);
        sender.LastTickedAction=23;
        init7 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
            return BehaveResult.Running;
    }
    private void Reset7(Tree sender)
    {
        if(this.rst7==false)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(23, sender, "attack4", 0.0f);
        rst7=false;
    }
	private bool init8 = true;
    private bool rst8;
    /// <summary>
    /// StartAnimationAction leaf chosen for PriorityOutput4; it passes "attack3".
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        this.rst8=true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(23, init8, sender, "attack3", 0.0f);
        sender.LastTickedAction=23;
        init8 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
            return BehaveResult.Running;
    }
    private void Reset8(Tree sender)
    {
        if(this.rst8==false)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(23, sender, "attack3", 0.0f);
        rst8=false;
    }
	private bool init9 = true;
    private bool rst9;
    /// <summary>
    /// StartAnimationAction leaf chosen for PriorityOutput5; it passes "attack5".
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        this.rst9=true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(23, init9, sender, "attack5", 0.0f);
        sender.LastTickedAction=23;
        init9 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
            return BehaveResult.Running;
    }
    private void Reset9(Tree sender)
    {
        if(this.rst9==false)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(23, sender, "attack5", 0.0f);
        rst9=false;
    }
	private bool init10 = true;
    private bool rst10;
    /// <summary>
    /// Leaf for AttackAction (id 1) with no parameters; on Success the inner sequence moves
    /// straight on to the decorator within the same tick.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        this.rst10=true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(1, init10, sender, string.Empty, 0.0f);
        sender.LastTickedAction=1;
        init10 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset10(sender);
            return BehaveResult.Success;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset10(Tree sender)
    {
        if(this.rst10==false)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent(1, sender, string.Empty, 0.0f);
        rst10=false;
    }
	private bool init11 = true;
    private bool rst11;
    /// <summary>
    /// Decorator for IfRandomDecorator (id 38) with float parameter 0.2; it records the decorator
    /// id, not an action id, on the sender. When the decorator returns Success, the nested tree is
    /// ticked and its Success or Failure becomes this node's result. When the decorator returns
    /// Failure, the node resets and reports Success, so the inner sequence still completes.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        this.rst11=true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(38, init11, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator=38;
        if(result == BehaveResult.Success)
        {
            switch(Tick12(sender))
            {
                case BehaveResult.Success:
                    Reset11(sender);
                    return BehaveResult.Success;
                case BehaveResult.Failure:
                    Reset11(sender);
                    return BehaveResult.Failure;
            }
            init11 = false;
            return BehaveResult.Running;
        }
        else if(result == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }

        // While the decorator reports Running, the nested tree still ticks; if it finishes, only
        // the nested tree is reset and the node stays Running.
        switch(Tick12(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset12(sender);
                break;
        }
        init11 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Restores init11, sends ResetAgent for id 38 with the same 0.2 parameter and resets the
    /// nested tree.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if(this.rst11==false)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.2f);
        Reset12(sender);
        rst11=false;
    }
    private bool rst12;
    /// <summary>
    /// Ticks the nested tree with the sender's current agent and data, and resets it on Success or
    /// Failure before passing the result up.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        this.rst12=true;
        SetActiveComponent(12);
        BehaveResult result=this.ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            case BehaveResult.Success:
                 Reset12(sender);
                 return BehaveResult.Success;
           case BehaveResult.Failure:
                 Reset12(sender);
                 return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the nested tree only if it has ticked since its last reset, using the sender's
    /// current agent and data.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if(this.rst12==false)
        {
            return;
        }
        this.ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12=false;
    }
    #endregion
    #region LOGGER
    #endregion
    #region LOGGER_PROVOLE
    #endregion
}

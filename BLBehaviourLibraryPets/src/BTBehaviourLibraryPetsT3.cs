/*
 * Runs one pet behaviour tree as a Behave `Tree`, named "ALIENDOG/ChaseEnemy", as a three-step
 * sequence ticked once per call of `Tick`. The first step picks one of two animation actions by
 * priority. The second runs action 22. The third ticks an embedded `BTBehaviourLibraryPetsT2`
 * subtree. Leaf nodes do not call game code directly: they call `TickAgent`/`ResetAgent` on the
 * sender tree with a numeric id, which either invokes a delegate registered for that id or falls
 * back to the sender's active agent. Per-node index, init and reset flags carry progress between
 * ticks, so a node that returns Running resumes where it left off on the next tick. Resets
 * requested mid-tick are deferred until `Tick` finishes.
 */
using System;
using Behave;
using Behave.Runtime;

/// <summary>
/// Each override reports state that is only meaningful while a tick or reset is in progress; the
/// agent, data and parameter fields are cleared again before the calls that set them return.
/// </summary>
public class BTBehaviourLibraryPetsT3 : Tree {
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of `LastTickedAction` or `LastTickedDecorator` was assigned most recently,
    /// as a plain int.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only between the start and end of `Tick`; `Reset` checks it to decide whether to run
    /// now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by `Reset` when called during a tick; `Tick` consumes it after `Tick0` returns, so the
    /// reset happens once, after the tick.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Mirrors the init flag of the most recent `TickAgent` call; it is not cleared when that call
    /// returns.
    /// </summary>
    private bool init;
    /// <summary>
    /// The id of the node currently being ticked; -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// The id passed to the current `TickAgent`/`ResetAgent` call; reset to -1 when the call
    /// finishes.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    
    /// <summary>
    /// Each of the seven ids has a triple of delegates (init, tick, reset), filled by
    /// `SetInitForward`, `SetTickForward` and `SetResetForward`; a null delegate means the agent
    /// fallback is used.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    
    /// <summary>
    /// Position of the root sequence among its three children (0, 1, 2); values of 3 or more mean
    /// the sequence has finished.
    /// </summary>
    private int idx0;
    /// <summary>
    /// The initN flags start true so that a node's first tick passes init=true. They are set false
    /// while that node is Running and are set true again when it stops or is reset.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// The rstN flags record that node N was ticked since its last reset, so a reset of an
    /// untouched node does nothing.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Child chosen by the priority selector: 2 for `Tick2`, 3 for `Tick3`, 0 when nothing is
    /// selected.
    /// </summary>
    private int idx1;
    private bool rst1;
    private bool rst2;
    private bool init2 = true;
    private bool rst3;
    private bool init3 = true;
    private bool rst4;
    private bool init4 = true;
    private bool rst5;
    /// <summary>
    /// The subtree run as the third step of the sequence; it is created with its parameterless
    /// constructor and ticked with this tree's sender, agent and data.
    /// </summary>
    private BTBehaviourLibraryPetsT2 ref5 = new BTBehaviourLibraryPetsT2();
    
    /// <summary>
    /// `Core.Init` runs before `base.Init` so the runtime is set up before the tree binds to the
    /// agent. When `reflectAgent` is true, delegates are looked up on the agent itself; otherwise
    /// they must be registered through the `Set*Forward` methods.
    /// </summary>
    internal BTBehaviourLibraryPetsT3(IAgent agent, bool reflectAgent) {
        Core.Init();

        base.Init(agent);
        
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    
    internal BTBehaviourLibraryPetsT3(IAgent agent) : this(agent, true) {
    }
	
	/// <summary>
	/// Skips `base.Init` and reflection, so no agent is bound and every delegate starts null.
	/// </summary>
	internal BTBehaviourLibraryPetsT3() {
		Core.Init();
	}
    
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);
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
            return ((int)(this.activeContext));
        }
        set
        {
            this.activeContext = ((BLBehaviourLibraryPets.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Fixed tick frequency reported to the runtime; this class does not use it itself.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 10f;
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
    
    public override IAgent ActiveAgent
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
            return ((int)(this.lastTickedAction));
        }
        // Writing the action also overwrites `lastTicked`, so `LastTicked` follows whichever of
        // action or decorator was set last.
        set
        {
            this.lastTickedAction = ((BLBehaviourLibraryPets.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    
    public override int LastTickedDecorator
    {
        get
        {
            return ((int)(this.lastTickedDecorator));
        }
        // Same as the action setter: it overwrites `lastTicked` with the decorator value.
        set
        {
            this.lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)(value));
            this.lastTicked = ((int)(this.lastTickedDecorator));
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
            return "ALIENDOG/ChaseEnemy";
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
    
    public override Tree ActiveReferenceTree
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
            return 219;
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
    /// The setter discards its value, so `Plugged` always reads true.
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
    /// Records the node being ticked. Only node 5 exposes a reference tree (`ref5`); any other id
    /// clears `ActiveReferenceTree` to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = id;
        switch(id) {
            case 5:
            {
                this.activeReferenceTree = this.ref5;
                break;
            }
            default:
            {
                this.activeReferenceTree = null;
                break;
            }
        }
    }
    
    /// <summary>
    /// The agent and data are only visible through `ActiveAgent`/`ActiveData` during `Tick0`; they
    /// are nulled afterwards. `lastTickTime` is taken from `Resources.Time` before the tree runs.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A `Reset` call made by any node during `Tick0` only set `resetRequest`. It runs here,
        // after `tickActive` is false, so node state is not cleared under a running traversal.
        if (this.resetRequest) {
            this.Reset(agent, sender, data);
        }
        
        return result;
    }
    
    /// <summary>
    /// If called during a tick it only sets `resetRequest` and returns. Otherwise it resets the
    /// whole tree through `Reset0`, which does nothing if the root was not ticked since its last
    /// reset. It then sets the last action, decorator and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (this.tickActive) {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches a leaf call by id. If `init` is true and an init delegate exists, it runs first,
    /// and a Failure from it ends the call with Failure without running the tick delegate. Next, a
    /// registered tick delegate supplies the result. With no tick delegate, the call falls back to
    /// `sender.ActiveAgent.Tick`. For example, `TickAgent(23, true, ...)` with only a tick delegate
    /// set for 23 skips init and returns that delegate's result.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 22:
            {
                // The init delegate runs only on the first tick of a run (`init` true), not on the
                // Running ticks that follow.
                if (init && (this.AIFSeekTarget != null)) {
                    if (this.AIFSeekTarget(sender)==BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFSeekTarget != null) {
                    result = this.ATFSeekTarget(sender);
                    break;
                }
                // Fallback when no tick delegate is registered: the sender's active agent ticks
                // the sender, and its result is returned unchanged.
                result = sender.ActiveAgent.Tick(sender);
                break;
                
            }
            case 23:
            {
                if (init && (this.AIFStartAnimation != null)) {
                    if (this.AIFStartAnimation(sender)==BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFStartAnimation != null) {
                    result = this.ATFStartAnimation(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
                
            }
            case 25:
            {
                if (init && (this.AIFStop != null)) {
                    if (this.AIFStop(sender)==BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFStop != null) {
                    result = this.ATFStop(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
                
            }
            case 1:
            {
                if (init && (this.AIFAttack != null)) {
                    if (this.AIFAttack(sender)==BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFAttack != null) {
                    result = this.ATFAttack(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
                
            }
            case 10:
            {
                if (init && (this.AIFEvadeTarget != null)) {
                    if (this.AIFEvadeTarget(sender)==BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.ATFEvadeTarget != null) {
                    result = this.ATFEvadeTarget(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
                
            }
            case 38:
            {
                if (init && (this.DIFIfRandom != null)) {
                    if (this.DIFIfRandom(sender)==BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.DTFIfRandom != null) {
                    result = this.DTFIfRandom(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
                
            }
            case 32:
            {
                if (init && (this.DIFDuration != null)) {
                    if (this.DIFDuration(sender)==BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                if (this.DTFDuration != null) {
                    result = this.DTFDuration(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
                
            }
            // Any id outside the seven known ones is logged through `Resources.LogError` and
            // treated as Failure.
            default:
            {
                Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                result = BehaveResult.Failure;
                break;
                
            }
            
        }
        // The id and parameters are only valid during the call; they are cleared so readers
        // outside a leaf call see -1, empty and 0.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Calls the reset delegate for the id if one is registered and returns at once; otherwise it
    /// falls through to the sender's agent. Unknown ids are not logged here and also reach the
    /// agent fallback.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 22:
            {
                if (this.ARFSeekTarget != null) {
                    this.ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
                
            }
            case 23:
            {
                if (this.ARFStartAnimation != null) {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
                
            }
            case 25:
            {
                if (this.ARFStop != null) {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
                
            }
            case 1:
            {
                if (this.ARFAttack != null) {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
                
            }
            case 10:
            {
                if (this.ARFEvadeTarget != null) {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
                
            }
            case 38:
            {
                if (this.DRFIfRandom != null) {
                    this.DRFIfRandom(sender);
                    this.activeID = -1;
                    return;
                }
                break;
                
            }
            case 32:
            {
                if (this.DRFDuration != null) {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
                
            }
            
        }
        // Reached when no reset delegate matched the id, including ids outside the seven known
        // ones.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the init delegate for one of the seven ids and returns true; any other id stores
    /// nothing and returns false. Passing null clears that slot, so `TickAgent` skips init for it.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id)
        {
            case 22:
            {
                this.AIFSeekTarget = init;
                break;
            }
            case 23:
            {
                this.AIFStartAnimation = init;
                break;
            }
            case 25:
            {
                this.AIFStop = init;
                break;
            }
            case 1:
            {
                this.AIFAttack = init;
                break;
            }
            case 10:
            {
                this.AIFEvadeTarget = init;
                break;
            }
            case 38:
            {
                this.DIFIfRandom = init;
                break;
            }
            case 32:
            {
                this.DIFDuration = init;
                break;
            }
            default:
            {
                return false;
            }
            
        }
        return true;
    }
    
    /// <summary>
    /// Same id table as `SetInitForward`, for the delegate whose result `TickAgent` returns; a null
    /// value makes `TickAgent` fall back to the agent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id)
        {
            case 22:
            {
                this.ATFSeekTarget = tick;
                break;
            }
            case 23:
            {
                this.ATFStartAnimation = tick;
                break;
            }
            case 25:
            {
                this.ATFStop = tick;
                break;
            }
            case 1:
            {
                this.ATFAttack = tick;
                break;
            }
            case 10:
            {
                this.ATFEvadeTarget = tick;
                break;
            }
            case 38:
            {
                this.DTFIfRandom = tick;
                break;
            }
            case 32:
            {
                this.DTFDuration = tick;
                break;
            }
            default:
            {
                return false;
            }
            
        }
        return true;
    }
    
    /// <summary>
    /// Same id table again, for the delegate `ResetAgent` calls instead of the agent's `Reset`.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id)
        {
            case 22:
            {
                this.ARFSeekTarget = reset;
                break;
            }
            case 23:
            {
                this.ARFStartAnimation = reset;
                break;
            }
            case 25:
            {
                this.ARFStop = reset;
                break;
            }
            case 1:
            {
                this.ARFAttack = reset;
                break;
            }
            case 10:
            {
                this.ARFEvadeTarget = reset;
                break;
            }
            case 38:
            {
                this.DRFIfRandom = reset;
                break;
            }
            case 32:
            {
                this.DRFDuration = reset;
                break;
            }
            default:
            {
                return false;
            }
            
        }
        return true;
    }
    
    /// <summary>
    /// Passes each of the seven ids with its name to the base `ReflectForwards`; a null target does
    /// nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if ((target != null)) {
            base.ReflectForwards(target, 25, "StopAction");
            base.ReflectForwards(target, 23, "StartAnimationAction");
            base.ReflectForwards(target, 1, "AttackAction");
            base.ReflectForwards(target, 10, "EvadeTargetAction");
            base.ReflectForwards(target, 22, "SeekTargetAction");
            base.ReflectForwards(target, 38, "IfRandomDecorator");
            base.ReflectForwards(target, 32, "DurationDecorator");
        }
    }
    
    /// <summary>
    /// Hands each of the 21 delegate fields by reference to `Resources.ClearDelegate` together with
    /// `target`, covering the init, tick and reset slots of every id.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref this.AIFStop, target);
        Resources.ClearDelegate(ref this.ATFStop, target);
        Resources.ClearDelegate(ref this.ARFStop, target);
        Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate(ref this.AIFAttack, target);
        Resources.ClearDelegate(ref this.ATFAttack, target);
        Resources.ClearDelegate(ref this.ARFAttack, target);
        Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
        Resources.ClearDelegate(ref this.AIFSeekTarget, target);
        Resources.ClearDelegate(ref this.ATFSeekTarget, target);
        Resources.ClearDelegate(ref this.ARFSeekTarget, target);
        Resources.ClearDelegate(ref this.DIFIfRandom, target);
        Resources.ClearDelegate(ref this.DTFIfRandom, target);
        Resources.ClearDelegate(ref this.DRFIfRandom, target);
        Resources.ClearDelegate(ref this.DIFDuration, target);
        Resources.ClearDelegate(ref this.DTFDuration, target);
        Resources.ClearDelegate(ref this.DRFDuration, target);
    }
    
    /// <summary>
    /// Root sequence: it runs the child at `idx0` and advances only when that child succeeds. Each
    /// success returns Running, so even if every child succeeds at once the sequence takes three
    /// ticks. Trace: tick 1, `Tick1` succeeds, idx0 becomes 1, Running; tick 2, `Tick4` succeeds,
    /// idx0 becomes 2, Running; tick 3, `Tick5` succeeds, idx0 becomes 3, so `Reset0` runs and
    /// Success is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        // Marked before any child runs so that `Reset0` from any path below actually resets.
        this.rst0 = true;
        this.SetActiveComponent(0);
        BehaveResult tickResult0;
        switch (this.idx0) {
            case 0:
            {
                tickResult0 = this.Tick1(sender);
                break;
            }
            case 1:
            {
                tickResult0 = this.Tick4(sender);
                break;
            }
            case 2:
            {
                tickResult0 = this.Tick5(sender);
                break;
            }
            // An out-of-range index resets the sequence and reports Success rather than ticking
            // anything.
            default:
            {
                this.Reset0(sender);
                return BehaveResult.Success;
            }
            
        }
        // A Failure from any child aborts the whole sequence and resets it, so the next tick
        // starts again at the priority selector.
        switch (tickResult0) {
            case BehaveResult.Success:
            {
                this.idx0 = (this.idx0 + 1);
                if ((this.idx0 >= 3)) {
                    this.Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                this.Reset0(sender);
                return BehaveResult.Failure;
            }
            default:
            {
                return BehaveResult.Running;
            }
            
        }
    }

    /// <summary>
    /// Rewinds to the first child and resets all three children. Each child's own rst flag makes
    /// the call a no-op for children not ticked since their last reset.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!this.rst0) {
            return;
        }
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset4(sender);
        this.Reset5(sender);
        this.rst0 = false;
    }
    
    /// <summary>
    /// Priority selector: on its first tick (`init1` true) it asks the agent's `SelectTopPriority`
    /// which output to take and stores the chosen child in `idx1`. Later Running ticks keep that
    /// choice without asking again.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        this.rst1 = true;
        this.SetActiveComponent(1);
        if (init1) {
            // Only `PriorityOutput1` (child 2) and `PriorityOutput2` (child 3) are accepted.
            // Unknown or any other value returns Failure immediately without ticking a child.
            switch (((BLBehaviourLibraryPets.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1)))) {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                {
                    this.idx1 = 2;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                {
                    this.idx1 = 3;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                {
                    return BehaveResult.Failure;
                }
                default:
                {
                    return BehaveResult.Failure;
                }
                
            }
        }
        // Starts as Failure, so an `idx1` other than 2 or 3 yields Failure.
        BehaveResult tickResult1 = BehaveResult.Failure;
        switch (this.idx1) {
            case 2:
            {
                tickResult1 = this.Tick2(sender);
                break;
            }
            case 3:
            {
                tickResult1 = this.Tick3(sender);
                break;
            }
            
        }
        switch (tickResult1) {
            case BehaveResult.Success:
            {
                this.Reset1(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                this.Reset1(sender);
                return BehaveResult.Failure;
            }
            // Clearing `init1` locks in the chosen branch until the child finishes or `Reset1`
            // sets `init1` back to true.
            case BehaveResult.Running:
            {
                init1 = false;
                return BehaveResult.Running;
            }
            default:
            {
                return BehaveResult.Failure;
            }
            
        }
    }

    /// <summary>
    /// Restores `init1` so the next tick re-runs the priority choice, and resets both branches;
    /// only the ticked one does any work.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!this.rst1) {
            return;
        }
        this.init1 = true;
        this.idx1 = 0;
        this.Reset2(sender);
        this.Reset3(sender);
        this.rst1 = false;
    }
    
    /// <summary>
    /// Leaf for action 23 with string parameter "run4leg". The result goes through
    /// `sender.TickAgent`, so a delegate registered on the sender for id 23 handles it. Otherwise
    /// the sender's agent does.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        this.rst2 = true;
        this.SetActiveComponent(2);
        BehaveResult tickResult2 = sender.TickAgent(23, init2, sender, "run4leg", 0f);
        sender.LastTickedAction = 23;
        // Keeps `init2` true after Success or Failure so the next run of this leaf again passes
        // init=true, and false while Running so init happens once per run.
        if ((tickResult2 != BehaveResult.Running)) {
            this.init2 = true;
        }
        else {
            this.init2 = false;
        }
        if ((tickResult2 == BehaveResult.Success)) {
            this.Reset2(sender);
            return BehaveResult.Success;
        }
        else {
            if ((tickResult2 == BehaveResult.Failure)) {
                this.Reset2(sender);
                return BehaveResult.Failure;
            }
            else {
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets action 23 with the same "run4leg" parameter it was ticked with, and only if this leaf
    /// was ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!this.rst2) {
            return;
        }
        this.init2 = true;
        sender.ResetAgent(23, sender, "run4leg", 0f);
        this.rst2 = false;
    }
    
    /// <summary>
    /// Same action id 23 as `Tick2`, told apart only by the string parameter "run2leg"; it has its
    /// own init and reset flags.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        this.rst3 = true;
        this.SetActiveComponent(3);
        BehaveResult tickResult3 = sender.TickAgent(23, init3, sender, "run2leg", 0f);
        sender.LastTickedAction = 23;
        if ((tickResult3 != BehaveResult.Running)) {
            this.init3 = true;
        }
        else {
            this.init3 = false;
        }
        if ((tickResult3 == BehaveResult.Success)) {
            this.Reset3(sender);
            return BehaveResult.Success;
        }
        else {
            if ((tickResult3 == BehaveResult.Failure)) {
                this.Reset3(sender);
                return BehaveResult.Failure;
            }
            else {
                return BehaveResult.Running;
            }
        }
    }

    private void Reset3(Tree sender) {
        if (!this.rst3) {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(23, sender, "run2leg", 0f);
        this.rst3 = false;
    }
    
    /// <summary>
    /// Leaf for action 22 with an empty string and float parameter 2; the reset call in `Reset4`
    /// passes the same values.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        this.rst4 = true;
        this.SetActiveComponent(4);
        BehaveResult tickResult4 = sender.TickAgent(22, init4, sender, string.Empty, 2f);
        sender.LastTickedAction = 22;
        if ((tickResult4 != BehaveResult.Running)) {
            this.init4 = true;
        }
        else {
            this.init4 = false;
        }
        if ((tickResult4 == BehaveResult.Success)) {
            this.Reset4(sender);
            return BehaveResult.Success;
        }
        else {
            if ((tickResult4 == BehaveResult.Failure)) {
                this.Reset4(sender);
                return BehaveResult.Failure;
            }
            else {
                return BehaveResult.Running;
            }
        }
    }

    private void Reset4(Tree sender) {
        if (!this.rst4) {
            return;
        }
        this.init4 = true;
        sender.ResetAgent(22, sender, string.Empty, 2f);
        this.rst4 = false;
    }
    
    /// <summary>
    /// Runs the embedded subtree as one node. Its Success or Failure resets it, so the subtree
    /// restarts the next time the sequence reaches this step.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        this.rst5 = true;
        this.SetActiveComponent(5);
        // Passes the sender's active agent and data rather than this tree's fields, and the same
        // sender, so leaves inside the subtree dispatch through the same sender.
        BehaveResult tickResult5 = this.ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (tickResult5) {
            case BehaveResult.Success:
            {
                this.Reset5(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                this.Reset5(sender);
                return BehaveResult.Failure;
            }
            default:
            {
                return BehaveResult.Running;
            }
            
        }
    }

    /// <summary>
    /// Resets the subtree with the sender's current agent and data, only if it was ticked since its
    /// last reset.
    /// </summary>
    private void Reset5(Tree sender) {
        if (!this.rst5) {
            return;
        }
        this.ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst5 = false;
    }
}

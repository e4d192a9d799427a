/// <summary>
/// Runs a fixed behaviour tree for one agent, advancing it one step per Tick call. Tick exposes the
/// agent and data, then walks Tick0, a priority choice between two sequences. The first sequence
/// starts a "swim" animation and then runs random rotation under a duration decorator. The second
/// starts the same animation, walks in a random direction under a longer duration, then stops. Each
/// leaf is dispatched by id through sender.TickAgent and ResetAgent, which use a bound forward
/// delegate, else the agent's typed methods when it is a BABehaviourLibrary_BehaviourImpl, else its
/// generic Tick or Reset. Per-node idx, init and rst fields keep a Running branch's place across
/// ticks, and a Reset requested mid-tick is deferred until the tick ends.
/// </summary>
public class BTBehaviourLibraryT3 : Behave.Runtime.Tree
{
    #region state_pattern
    /// <summary>
    /// Records the node now executing for the ActiveComponent debug property, and clears
    /// activeReferenceTree so a stale value is not reported for the new node.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }
    #endregion
    #region tick_datasize_dependencies
    /// <summary>
    /// Stores agent and data so the Active* properties expose them while the tree runs, ticks the
    /// root, then clears them. tickActive covers the whole walk so that a Reset arriving meanwhile,
    /// for example from agent code a leaf calls, is deferred instead of tearing down nodes
    /// mid-walk. The deferred reset runs here afterwards with the same agent, sender and data.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Stamped before the walk, so LastTickTime marks the start of this evaluation.
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // tickActive is already false, so this call goes through instead of being deferred again,
        // and Reset clears resetRequest. The tick's result is still returned even though the nodes
        // were reset after producing it.
        if(resetRequest) { Reset(agent, sender, data); }
        return result;
    }
    /// <summary>
    /// Resets the whole tree: Reset0 cascades through every node that ran since its last reset.
    /// Called during a tick, it only raises resetRequest and returns, and Tick repeats the call
    /// once the walk ends.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if(tickActive) { resetRequest = true; return; }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Debug markers go back to Unknown, so a freshly reset tree reports no last-ticked action,
        // decorator or context.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
    #endregion
    #region debug_dependencies
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Held as the library's enum; the int setter casts any value into it without a range check.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { this.activeContext = (BLBehaviourLibrary.ContextType)value; } }
    public override float Frequency { get { return 1; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting either this or LastTickedDecorator also overwrites lastTicked, so LastTicked holds
    /// the id of whichever was set most recently. For example, after Tick4 it reads 22, and after
    /// Tick3 it reads 37.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "DECORATION/Wander"; } }
    public override string ToString () { return Name; }
    public override int ActiveComponent { get { return this.activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 76; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
	#endregion
    #region modding_dependencies
	/// <summary>
	/// Raised by Reset when called while tickActive is true; Tick acts on it after the walk.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Always reports plugged; the setter discards its value.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
    #endregion
    #region state
    /// <summary>
    /// Index of the node now executing (0 to 9 in the run methods), -1 before the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent; set back to -1 after each dispatch.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// The init argument of the current TickAgent call, exposed through TickInit.
    /// </summary>
    private bool init = false;
    private float activeFloatParameter = 0;
    private string activeStringParameter = string.Empty;
    private Behave.Runtime.IAgent activeAgent = default(Behave.Runtime.IAgent);
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree = null;
    private float lastTickTime = 0;
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    private int lastTicked = 0;
    private bool tickActive = false;
    /// <summary>
    /// Per-node init flags. init0 makes Tick0 choose a branch; the others are passed to TickAgent
    /// so a leaf's or decorator's init step runs. Each stays true until its node returns Running,
    /// and that node's reset sets it back to true.
    /// </summary>
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    #endregion
    #region constructors
    internal BTBehaviourLibraryT3(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // Core.Init runs before Init(agent). With reflectAgent set, ReflectForwards then binds the
        // agent's matching methods as forwards.
        Behave.Runtime.Core.Init();
        if(resetRequest) {}
        Init (agent);
        if(reflectAgent) { ReflectForwards(agent); }
    }
    internal BTBehaviourLibraryT3(Behave.Runtime.IAgent agent) : this(agent,true)
    {
    }
    /// <summary>
    /// Typed agents skip reflection: when no forward is bound, TickAgent and ResetAgent already
    /// reach their typed Init, Tick and Reset methods through a cast.
    /// </summary>
    internal BTBehaviourLibraryT3(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
    {
    }
    /// <summary>Empty constructor.</summary>
    internal BTBehaviourLibraryT3()
    {
        // Unlike the other constructors, neither Init nor ReflectForwards runs here.
        Behave.Runtime.Core.Init();
    }
    #endregion
    #region tick_and_reset_methods
    /// <summary>
    /// Dispatches one leaf or decorator by id. With init true, the init step runs first: the bound
    /// init forward, else the agent's typed Init method if the agent is a
    /// BABehaviourLibrary_BehaviourImpl. A Failure there ends the call with Failure without
    /// ticking. The tick step then returns the bound tick forward's result, else the typed Tick
    /// method's, else the agent's generic Tick. The parameters are visible through the Active*
    /// properties only while the call runs.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // Overwritten on every path through the switch.
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 29: // ActionType.Stop
                // With no init forward and an untyped agent, no init step runs and only the
                // generic Tick below is called. Example: id 27, init true, AIFStartAnimation null,
                // typed agent whose InitStartAnimationAction returns Success; the result is
                // whatever TickStartAnimationAction returns.
                if(init)
                {
                    if(AIFStop != null) { if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } }
                    else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
                }
                if(ATFStop != null) { result = ATFStop(sender); break; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender); break; }
                else result = sender.ActiveAgent.Tick(sender); break;
            
            case 27: // ActionType.StartAnimation
                if(init)
                {
                    if(AIFStartAnimation != null) { if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } }
                    else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
                }
                if(ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender); break; }
                else result = sender.ActiveAgent.Tick(sender); break;
            
            case 35: // ActionType.WalkRandomDir
                if(init)
                {
                    if(AIFWalkRandomDir != null) { if(AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } }
                    else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
                }
                if(ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); break; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender); break; }
                else result = sender.ActiveAgent.Tick(sender); break;
            
            case 37: // DecoratorType.Duration
                if(init)
                {
                    if(DIFDuration != null) { if(DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } }
                    else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
                }
                if(DTFDuration != null) { result = DTFDuration(sender); break; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender); break; }
                else result = sender.ActiveAgent.Tick(sender); break;
            
            case 22: // ActionType.RandomRotate
                if(init)
                {
                    if(AIFRandomRotate != null) { if(AIFRandomRotate(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } }
                    else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
                }
                if(ATFRandomRotate != null) { result = ATFRandomRotate(sender); break; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender); break; }
                else result = sender.ActiveAgent.Tick(sender); break;
            
            // Any id other than 22, 27, 29, 35 or 37 logs an error and fails; the run methods pass
            // only these five.
            default: 
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Clears per-call state so the debug properties do not report a finished dispatch as
        // active.
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// Resets one leaf or decorator by id. A bound reset forward replaces all other handling and
    /// returns at once. Without one, a typed agent's Reset method runs, then goto default also
    /// calls the generic Reset, so a typed agent gets both calls in that order. An untyped agent,
    /// or an unknown id, gets only the generic one.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 29: // ActionType.Stop
                if(ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender); }
                goto default;
            
            case 27: // ActionType.StartAnimation
                if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender); }
                goto default;
            
            case 35: // ActionType.WalkRandomDir
                if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender); }
                goto default;
            
            case 37: // DecoratorType.Duration
                if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender); }
                goto default;
            
            case 22: // ActionType.RandomRotate
                if(ARFRandomRotate != null) { ARFRandomRotate(sender); activeID = -1; return; }
                else if(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl != null) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender); }
                goto default;
            
            default:
                sender.ActiveAgent.Reset(sender);
                break;
        }
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
    }
    #endregion
    #region forward_bindings
    #region forward_binding_methods
    /// <summary>
    /// Binds the init delegate for a node id and returns true. For an id this tree does not use it
    /// binds nothing and returns false. Passing null unbinds it, so TickAgent falls back to the
    /// agent.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch(id)
        {
            case 29: AIFStop = init; break;
            case 27: AIFStartAnimation = init; break;
            case 35: AIFWalkRandomDir = init; break;
            case 37: DIFDuration = init; break;
            case 22: AIFRandomRotate = init; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping as SetInitForward, for the tick delegates.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch(id)
        {
            case 29: ATFStop = tick; break;
            case 27: ATFStartAnimation = tick; break;
            case 35: ATFWalkRandomDir = tick; break;
            case 37: DTFDuration = tick; break;
            case 22: ATFRandomRotate = tick; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping, for the reset delegates that ResetAgent calls.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch(id)
        {
            case 29: ARFStop = reset; break;
            case 27: ARFStartAnimation = reset; break;
            case 35: ARFWalkRandomDir = reset; break;
            case 37: DRFDuration = reset; break;
            case 22: ARFRandomRotate = reset; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Passes each of the five node ids with its name to the base ReflectForwards; a null target
    /// binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target != null)
        {
            base.ReflectForwards(target, 29, "StopAction");
            base.ReflectForwards(target, 27, "StartAnimationAction");
            base.ReflectForwards(target, 22, "RandomRotateAction");
            base.ReflectForwards(target, 35, "WalkRandomDirAction");
            base.ReflectForwards(target, 37, "DurationDecorator");
        }
    }
    /// <summary>
    /// Hands all fifteen forward fields by reference to Resources.ClearDelegate with the target,
    /// covering init, tick and reset for every node id.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFRandomRotate, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFRandomRotate, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFRandomRotate, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
    }
    #endregion
    #region forward_members
    /// <summary>
    /// Three delegates per node id, for init, tick and reset. Null means TickAgent or ResetAgent
    /// fall back to the agent. They are set by the Set*Forward methods or ReflectForwards and
    /// passed to ClearDelegate by ResetForwards.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop = null;
    private Behave.Runtime.TickForward ATFStop = null;
    private Behave.Runtime.ResetForward ARFStop = null;
    private Behave.Runtime.TickForward AIFStartAnimation = null;
    private Behave.Runtime.TickForward ATFStartAnimation = null;
    private Behave.Runtime.ResetForward ARFStartAnimation = null;
    private Behave.Runtime.TickForward AIFRandomRotate = null;
    private Behave.Runtime.TickForward ATFRandomRotate = null;
    private Behave.Runtime.ResetForward ARFRandomRotate = null;
    private Behave.Runtime.TickForward AIFWalkRandomDir = null;
    private Behave.Runtime.TickForward ATFWalkRandomDir = null;
    private Behave.Runtime.ResetForward ARFWalkRandomDir = null;
    private Behave.Runtime.TickForward DIFDuration = null;
    private Behave.Runtime.TickForward DTFDuration = null;
    private Behave.Runtime.ResetForward DRFDuration = null;
    #endregion
    #endregion
    #region run_methods
    /// <summary>
    /// Branch chosen by the root: 1 runs Tick1, 5 runs Tick5, 0 means none is chosen.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rst flag is true while its node has run since its last reset. Each Reset returns at
    /// once when its flag is false, so a cascade only touches nodes that ran, and only once.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Root priority selector. On a fresh start it asks the agent for the top priority and maps it
    /// to a branch; Unknown or any other value fails without ticking a child. While a branch
    /// returns Running, init0 stays false, so later ticks resume that branch without asking again.
    /// A finished branch, Success or Failure, resets the subtree and its result is passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        if (init0)
        {
            // The four numbers go to the agent unchanged; the returned int is read as a
            // PriorityType.
            int priority = sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1);
            switch ((BLBehaviourLibrary.PriorityType) priority)
            {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx0 = 1; break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx0 = 5; break;
                case BLBehaviourLibrary.PriorityType.Unknown: return (Behave.Runtime.BehaveResult.Failure);
                default: return (Behave.Runtime.BehaveResult.Failure);
            }
        }
        // Stays Failure if idx0 matches neither branch.
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (idx0)
        {
            case 1: { result = Tick1(sender); break; }
            case 5: { result = Tick5(sender); break; }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
            case Behave.Runtime.BehaveResult.Failure: { Reset0(sender); return (Behave.Runtime.BehaveResult.Failure); }
            case Behave.Runtime.BehaveResult.Running: { init0 = false; return Behave.Runtime.BehaveResult.Running; }
        }
        // Reached only for a result other than the three handled above.
        return (Behave.Runtime.BehaveResult.Failure);
    }
    /// <summary>
    /// Setting init0 and idx0 makes the next tick ask for the priority again. Both branches are
    /// then reset, but only the one that ran does work because of its rst flag.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if(!rst0) { return; }
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset5(sender);
        rst0 = false;
    }
    private int idx1 = 0;
    private bool rst1 = false;
    /// <summary>
    /// Sequence of Tick2 then Tick3, running at most one child per tick. A child's Success advances
    /// idx1 and yields Running before the next child starts. Trace: tick 1 runs Tick2, which
    /// succeeds, so idx1 = 1 and the sequence returns Running. Tick 2 runs Tick3; once Tick3
    /// succeeds, idx1 = 2, so the sequence resets and returns Success. Any Failure resets and
    /// fails, and Running passes through with idx1 kept.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result;
        switch (idx1)
        {
            case 0: { result = Tick2(sender); break; }
            case 1: { result = Tick3(sender); break; }
            // An out-of-range idx1 is treated as a finished sequence.
            default: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx1++;
                if (idx1 >= 2) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
                return (Behave.Runtime.BehaveResult.Running);
            // Falls through to the Failure return after the switch.
            case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); result = Behave.Runtime.BehaveResult.Failure; break; }
            default: return result;
        }
        return (Behave.Runtime.BehaveResult.Failure);
    }
    /// <summary>
    /// Clears the position and resets both children; a child that never ran is skipped by its own
    /// rst check.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if(!rst1) { return; }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
    private bool rst2 = false;
    /// <summary>
    /// Leaf: StartAnimation (id 27) with the string "swim". init2 is true on the first tick and
    /// after a reset, and false while Running, so the init step runs once per run. A finished leaf
    /// resets itself, which calls ResetAgent, before returning.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = sender.TickAgent(27, init2, sender, "swim", 0);
        // Recorded after the dispatch, so LastTickedAction and LastTicked show this leaf.
        sender.LastTickedAction = 27;
        // Already true on Success or Failure; Reset2 sets it true again in those cases.
        init2 = (result != Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
        else if (result == Behave.Runtime.BehaveResult.Failure) { Reset2(sender); return (Behave.Runtime.BehaveResult.Failure); }
        else return (Behave.Runtime.BehaveResult.Running);
    }
    /// <summary>
    /// Calls ResetAgent only if the leaf ran since its last reset, so the agent is not reset for a
    /// leaf it never started.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if(!rst2) { return; }
        init2 = true;
        sender.ResetAgent(27, sender, "swim", 0);
        rst2 = false;
    }
    private bool rst3 = false;
    /// <summary>
    /// Duration decorator (id 37, float 1) around Tick4, dispatched on every tick. If the decorator
    /// returns Success, the child is ticked and its finishing result ends the decorator, with both
    /// reset. If the decorator returns Failure, it ends with Success and the child is not ticked.
    /// If it returns Running, the child is ticked and restarted whenever it finishes, and the
    /// decorator stays Running. Clearing init3 after the first tick makes the decorator's init run
    /// once per run.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(37, init3, sender, string.Empty, 1);
        sender.LastTickedDecorator = 37;
        switch(result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Behave.Runtime.BehaveResult rtick = Tick4(sender);
                switch(rtick)
                {
                    case Behave.Runtime.BehaveResult.Success: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
                    case Behave.Runtime.BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Failure; }
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
            // Decorator Failure becomes Success, so the enclosing sequence advances. Reset3 also
            // resets the child.
            case Behave.Runtime.BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
            default:
                rtick = Tick4(sender);
                switch(rtick)
                {
                    // Only the child is reset, so on the next tick it starts again with init4 true
                    // while the decorator keeps running.
                    case Behave.Runtime.BehaveResult.Success: { Reset4(sender); break; }
                    case Behave.Runtime.BehaveResult.Failure: { Reset4(sender); break; }
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator's agent state with the same parameters it was ticked with, then resets
    /// the child.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if(!rst3) { return; }
        init3 = true;
        sender.ResetAgent(37, sender, string.Empty, 1);
        Reset4(sender);
        rst3 = false;
    }
    private bool rst4 = false;
    /// <summary>
    /// Leaf: RandomRotate (id 22), no string, float 0. It uses the same init and self-reset pattern
    /// as Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result = sender.TickAgent(22, init4, sender, string.Empty, 0);
        sender.LastTickedAction = 22;
        init4 = (result != Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
        else if (result == Behave.Runtime.BehaveResult.Failure) { Reset4(sender); return (Behave.Runtime.BehaveResult.Failure); }
        else return (Behave.Runtime.BehaveResult.Running);
    }
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if(!rst4) { return; }
        init4 = true;
        sender.ResetAgent(22, sender, string.Empty, 0);
        rst4 = false;
    }
    /// <summary>
    /// Position in Tick5: 0 runs Tick6, 1 runs Tick7, 2 runs Tick9.
    /// </summary>
    private int idx5 = 0;
    private bool rst5 = false;
    /// <summary>
    /// Three-child sequence of Tick6, Tick7 and Tick9; Tick8 is reached only through Tick7. It
    /// follows the same advance-and-yield rule as Tick1, so success needs at least three ticks and
    /// comes when idx5 reaches 3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result;
        switch (idx5)
        {
            case 0: { result = Tick6(sender); break; }
            case 1: { result = Tick7(sender); break; }
            case 2: { result = Tick9(sender); break; }
            default: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx5++;
                if (idx5 >= 3) { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
                return (Behave.Runtime.BehaveResult.Running);
            case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); result = Behave.Runtime.BehaveResult.Failure; break; }
            default: return result;
        }
        return (Behave.Runtime.BehaveResult.Failure);
    }
    /// <summary>
    /// Resets position and the three direct children; Tick8 is reset through Reset7.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if(!rst5) { return; }
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        Reset9(sender);
        rst5 = false;
    }
    private bool rst6 = false;
    /// <summary>
    /// The same StartAnimation "swim" leaf as Tick2, but with its own init6 and rst6, so the two
    /// branches share no node state.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result = sender.TickAgent(27, init6, sender, "swim", 0);
        sender.LastTickedAction = 27;
        init6 = (result != Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success) { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
        else if (result == Behave.Runtime.BehaveResult.Failure) { Reset6(sender); return (Behave.Runtime.BehaveResult.Failure); }
        else return (Behave.Runtime.BehaveResult.Running);
    }
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if(!rst6) { return; }
        init6 = true;
        sender.ResetAgent(27, sender, "swim", 0);
        rst6 = false;
    }
    private bool rst7 = false;
    /// <summary>
    /// Same decorator pattern as Tick3, with float 1.5 and child Tick8; Reset7 passes the same 1.5
    /// to ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent(37, init7, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 37;
        switch(result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Behave.Runtime.BehaveResult rtick = Tick8(sender);
                switch(rtick)
                {
                    case Behave.Runtime.BehaveResult.Success: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
                    case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Failure; }
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
            // As in Tick3, decorator Failure becomes Success, so the sequence moves on to Tick9.
            case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
            default:
                rtick = Tick8(sender);
                switch(rtick)
                {
                    // Restarts only the walk leaf while the decorator keeps running.
                    case Behave.Runtime.BehaveResult.Success: { Reset8(sender); break; }
                    case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); break; }
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator with float 1.5, then Tick8.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if(!rst7) { return; }
        init7 = true;
        sender.ResetAgent(37, sender, string.Empty, 1.5f);
        Reset8(sender);
        rst7 = false;
    }
    private bool rst8 = false;
    /// <summary>
    /// Leaf: WalkRandomDir (id 35) with float 1, using the same init and self-reset pattern as
    /// Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result = sender.TickAgent(35, init8, sender, string.Empty, 1);
        sender.LastTickedAction = 35;
        init8 = (result != Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success) { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
        else if (result == Behave.Runtime.BehaveResult.Failure) { Reset8(sender); return (Behave.Runtime.BehaveResult.Failure); }
        else return (Behave.Runtime.BehaveResult.Running);
    }
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if(!rst8) { return; }
        init8 = true;
        sender.ResetAgent(35, sender, string.Empty, 1);
        rst8 = false;
    }
    private bool rst9 = false;
    /// <summary>
    /// Leaf: Stop (id 29), the last step of the second sequence. Its Success finishes Tick5, which
    /// makes the root succeed and reset.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult result = sender.TickAgent(29, init9, sender, string.Empty, 0);
        sender.LastTickedAction = 29;
        init9 = (result != Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success) { Reset9(sender); return Behave.Runtime.BehaveResult.Success; }
        else if (result == Behave.Runtime.BehaveResult.Failure) { Reset9(sender); return (Behave.Runtime.BehaveResult.Failure); }
        else return (Behave.Runtime.BehaveResult.Running);
    }
    /// <summary>
    /// Resets the Stop leaf through ResetAgent, only if it ran since its last reset.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if(!rst9) { return; }
        init9 = true;
        sender.ResetAgent(29, sender, string.Empty, 0);
        rst9 = false;
    }
    #endregion
}

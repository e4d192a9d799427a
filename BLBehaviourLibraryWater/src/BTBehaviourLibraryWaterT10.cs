/*
 * Runs one fixed behaviour tree, named WATER/FishWander, by direct method dispatch. Tick wraps one
 * evaluation of the root selector Tick0, whose nodes Tick1 to Tick8 lead down to leaf actions and
 * one Duration decorator. Each leaf calls the sender tree's TickAgent or ResetAgent, which routes
 * the numeric id to a registered forward delegate, or else to the active agent's own Tick or
 * Reset. Per-node idx, init and rst fields keep progress between calls, so a node that returned
 * Running resumes at the same child on the next Tick. Reset clears that progress from the root
 * down, and a Reset that arrives during a Tick is deferred until the Tick ends.
 */
using Behave.Runtime;
public class BTBehaviourLibraryWaterT10 : Tree
{
    /// <summary>
    /// activeAgent, activeData, activeID and the two parameter fields describe the call in
    /// progress; Tick, Reset, TickAgent and ResetAgent set them and then clear them, so between
    /// calls the matching properties mostly return their defaults.
    /// </summary>
    private float activeFloatParameter = 0.0f;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private float lastTickTime = 0.0f;
    /// <summary>
    /// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds
    /// whichever of the two was assigned most recently.
    /// </summary>
    private int lastTicked = (int)BLBehaviourLibraryWater.ActionType.Unknown;
    /// <summary>
    /// True only while Tick is running Tick0; Reset reads it to decide whether to defer.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a Tick; Tick checks it after the tree pass and performs the
    /// reset then.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Holds the init flag of the most recent TickAgent call and is exposed as TickInit.
    /// </summary>
    private bool init = true;
    #region Instarguments


    #endregion Instarguments
    #region Forwards
    /// <summary>
    /// Each of the five ids has three optional delegates: an init forward (AIF/DIF) that runs only
    /// on a leaf's first tick, a tick forward (ATF/DTF) that replaces the agent's Tick, and a reset
    /// forward (ARF/DRF) that replaces the agent's Reset. A null field means the agent handles the
    /// call itself.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    #endregion Forwards


    /// <summary>
    /// Calls Core.Init and Init(agent), then, when reflectAgent is true, binds forwards found on
    /// the agent object through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryWaterT10(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        #region Reset
        if(resetRequest)
        {

        }
        #endregion Reset

        #region Instarguments


        #endregion Instarguments
        Init(agent);
        if(reflectAgent)
            ReflectForwards(agent);
    }
    /// <summary>
    /// Same as the two-argument constructor, with reflection of the agent's forwards enabled.
    /// </summary>
    internal BTBehaviourLibraryWaterT10(IAgent agent) : this(agent, true)
    {

    }
    #region BlackboardVars
    /// <summary>
    /// -1 until a tree node is entered; each node method then stores its own index here.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    #endregion BlackboardVars
    #region Contexts
    private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    #endregion Contexts
    #region Memory0
    /// <summary>
    /// idx0 is the branch the root selector chose (1 or 5, and 0 when none is chosen); rst0 marks
    /// the node as touched since its last reset; init0 stays true until the selector returns
    /// Running.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    private bool init0 = true;
    #endregion Memory0
    #region Memory1
    /// <summary>
    /// Position of the next child of sequence Tick1. It is 0 or 1 between ticks, because reaching 2
    /// resets it to 0 at once.
    /// </summary>
    private int idx1 = 0;
    private bool rst1 = false;
    #endregion Memory1
    #region Memory2
    /// <summary>
    /// Each rstN marks node N as touched, so ResetN does work only after TickN has run. For leaves,
    /// initN is the flag passed to TickAgent: true on the first tick and again after the leaf
    /// finishes, false while it keeps returning Running.
    /// </summary>
    private bool rst2 = false;
    private bool init2 = true;
    #endregion Memory2
    #region Memory3
    private bool rst3 = false;
    private bool init3 = true;
    #endregion Memory3
    #region Memory4
    private bool rst4 = false;
    private bool init4 = true;
    #endregion Memory4
    #region Memory5
    /// <summary>
    /// Position of the next child of sequence Tick5, from 0 to 2.
    /// </summary>
    private int idx5 = 0;
    private bool rst5 = false;
    #endregion Memory5
    #region Memory6
    private bool rst6 = false;
    private bool init6 = true;
    #endregion Memory6
    #region Memory7
    private bool rst7 = false;
    private bool init7 = true;
    #endregion Memory7
    #region Memory8
    private bool rst8 = false;
    private bool init8 = true;
    #endregion Memory8
    #region BlackboardVarHolders
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    #endregion BlackboardVarHolders
    /// <summary>
    /// Runs only Core.Init; this constructor neither calls Init(agent) nor binds any forwards.
    /// </summary>
    internal BTBehaviourLibraryWaterT10()
    {
        Core.Init();
    }
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryWater.ActionType); } }
    #region Properties
    public override bool TickActive { get { return tickActive; } }
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWater.ContextType)value; } }
    public override float Frequency { get { return 1.0f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Stores the enum value and also copies it into lastTicked.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWater.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return @"WATER/FishWander"; } }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 74; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set { } }
    #endregion Properties
    /// <summary>
    /// Called on entry by each node method, so ActiveComponent names the node entered most
    /// recently. After a child returns, it still names that child and not the parent.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }
    #region Tick
    /// <summary>
    /// The agent and data are stored before Tick0 runs, so forwards can read ActiveAgent and
    /// ActiveData during the pass. They are cleared and tickActive is dropped before any deferred
    /// reset, which lets Reset run instead of deferring again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Records Resources.Time at the start of the pass; LastTickTime exposes it.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Performs a Reset that was requested while the tree was ticking, using the same agent,
        // sender and data as this Tick.
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Resets all node state through Reset0, which in turn sends ResetAgent for each leaf and the
    /// decorator that was touched, then clears the last-ticked markers and the active context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // During a Tick the reset is only flagged; Tick carries it out once Tick0 returns.
        if(tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 returns at once if the root has not been ticked since its last reset.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
        
    }
    #endregion Tick
    #region Action
    /// <summary>
    /// Routes one leaf call by id. The id, the init flag and the parameters are stored first so
    /// that forwards and the agent can read them through the properties, and they are cleared again
    /// before returning.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // ActionType and DecoratorType values share this one switch, and C# rejects duplicate case
        // labels, so the Duration id differs from every action id listed here.
        switch(id)
        {
            case (int)BLBehaviourLibraryWater.ActionType.Stop :
                // The init forward runs only when init is true. If it returns Failure, the tick
                // step is skipped. Any other result falls through to the tick forward, or to the
                // agent's Tick, in the same call. Example: on the first tick of Stop with AIFStop
                // returning Success and ATFStop null, the result is
                // sender.ActiveAgent.Tick(sender).
                if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else
                    if (ATFStop != null)
                        result = ATFStop(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                break;
            case (int)BLBehaviourLibraryWater.ActionType.Wait :
                if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else
                    if (ATFWait != null)
                        result = ATFWait(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                break;
            case (int)BLBehaviourLibraryWater.ActionType.StartAnimation :
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else
                    if (ATFStartAnimation != null)
                        result = ATFStartAnimation(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                break;
            case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir :
                if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else
                    if (ATFWalkRandomDir != null)
                        result = ATFWalkRandomDir(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                break;
            case (int)BLBehaviourLibraryWater.DecoratorType.Duration :
                if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else
                    if (DTFDuration != null)
                        result = DTFDuration(sender);
                    else
                        result = sender.ActiveAgent.Tick(sender);
                break;
            // Any other id is logged and fails without contacting the agent.
            default:
                Resources.LogError(@"Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    /// <summary>
    /// Mirrors TickAgent for resets. When a reset forward exists for the id, it replaces the
    /// agent's Reset and the method returns early, clearing only activeID.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            case (int)BLBehaviourLibraryWater.ActionType.Stop :
                if(ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryWater.ActionType.Wait :
                if(ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryWater.ActionType.StartAnimation :
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir :
                if(ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryWater.DecoratorType.Duration :
                if(DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            default:
                break;
        }
        // Reached when no reset forward is set, and also for ids outside the five, so unknown ids
        // still reach the agent's Reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    /// <summary>
    /// Stores the init forward for a known id and returns true. For any other id it returns false
    /// and changes nothing. Passing null removes the forward, so the agent handles that step again.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
            case (int)BLBehaviourLibraryWater.ActionType.Stop :
                AIFStop = init;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.Wait :
                AIFWait = init;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.StartAnimation :
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir :
                AIFWalkRandomDir = init;
                break;
            case (int)BLBehaviourLibraryWater.DecoratorType.Duration :
                DIFDuration = init;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Same pattern as SetInitForward, for the forwards that replace the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
            case (int)BLBehaviourLibraryWater.ActionType.Stop :
                ATFStop = tick;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.Wait :
                ATFWait = tick;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.StartAnimation :
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir :
                ATFWalkRandomDir = tick;
                break;
            case (int)BLBehaviourLibraryWater.DecoratorType.Duration :
                DTFDuration = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Same pattern, for the forwards that replace the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
            case (int)BLBehaviourLibraryWater.ActionType.Stop :
                ARFStop = reset;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.Wait :
                ARFWait = reset;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.StartAnimation :
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir :
                ARFWalkRandomDir = reset;
                break;
            case (int)BLBehaviourLibraryWater.DecoratorType.Duration :
                DRFDuration = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// A null target is ignored. Otherwise each id is passed to the base class together with the
    /// member name that is looked up on the target.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target == null)
            return;
        base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.Stop, @"StopAction");
        base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.Wait, @"WaitAction");
        base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.StartAnimation, @"StartAnimationAction");
        base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir, @"WalkRandomDirAction");
        base.ReflectForwards(target, (int)BLBehaviourLibraryWater.DecoratorType.Duration, @"DurationDecorator");
    }
    /// <summary>
    /// Passes each of the fifteen forward fields by reference to Resources.ClearDelegate with the
    /// target, so the helper can replace each field in place.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        #endregion Action
    }
    #region BehaviourTree
    /// <summary>
    /// Root selector. It picks a branch once, when init0 is true, and keeps ticking that branch
    /// while it returns Running. A Success or Failure resets the selector, so the next Tick picks a
    /// branch again.
    /// </summary>
    private BehaveResult Tick0(Tree sender)// Selector
    {
        rst0 = true;
        SetActiveComponent(0);
        if (init0)
        {
            // The agent chooses between the two branches; PriorityOutput1 leads to sequence Tick1
            // and PriorityOutput2 to sequence Tick5.
            switch ((BLBehaviourLibraryWater.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
            {
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput2:
                    idx0 = 5;
                    break;
                // These early returns skip Reset0, but init0 is still true, so the next Tick asks
                // the agent again.
                case BLBehaviourLibraryWater.PriorityType.Unknown: return BehaveResult.Failure;
                default: return BehaveResult.Failure;
            }
        }
		// If idx0 matches neither case, result stays Failure and the switch below resets the
		// selector.
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
			case 1: 
				result = Tick1(sender);
				break;
			case 5:
				result = Tick5(sender);
				break;
		}
        switch(result)
        {
            case BehaveResult.Success:
                Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Clearing init0 keeps the chosen branch, so the next Tick resumes it without a new
            // priority call.
            case BehaveResult.Running:
                init0 = false;
                return BehaveResult.Running;
            default: return BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Resets the root and then both branches; each child reset is a no-op unless that child was
    /// ticked.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!rst0) return;
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset5(sender);
        rst0 = false;
    }
    /// <summary>
    /// Two-step sequence: the swim animation leaf Tick2, then the Duration decorator Tick3. Only
    /// one child is ticked per call.
    /// </summary>
    private BehaveResult Tick1(Tree sender)// Sequence
    {
        rst1 = true;
        SetActiveComponent(1);
		BehaveResult result = BehaveResult.Failure;
		switch (idx1)
		{
			case 0: 
				result = Tick2(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			// Only a guard: Reset1 returns idx1 to 0 whenever it reaches 2.
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
        switch(result)
        {
            case BehaveResult.Success:
                // A successful child advances the position but returns Running, so the next child
                // starts on the next Tick. Example: Tick2 succeeds, idx1 becomes 1 and the result
                // is Running; later Tick3 succeeds, idx1 becomes 2, Reset1 runs and the result is
                // Success.
                idx1++;
                if(idx1 >= 2){ Reset1(sender); return BehaveResult.Success; }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset1(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset1(Tree sender)
    {
        if(!rst1) return;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
    /// <summary>
    /// Leaf that ticks StartAnimation with the string parameter "swim" and float 0. Like the other
    /// leaves, it resets itself when it finishes, so a rerun starts with init true.
    /// </summary>
    private BehaveResult Tick2(Tree sender)// Action
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, init2, sender, @"swim", 0.000000f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.StartAnimation;
        // init2 stays true after a finished result and becomes false only while the action is
        // Running, so the init forward runs once per run of the action.
        init2 = result != BehaveResult.Running;
        if(result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset2(Tree sender)
    {
        if(!rst2) return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, sender, @"swim", 0.000000f);
        rst2 = false;
    }
    /// <summary>
    /// Duration decorator with float parameter 3, wrapping the WalkRandomDir leaf Tick4. The
    /// decorator's own result decides how the child's result is used.
    /// </summary>
    private BehaveResult Tick3(Tree sender)// Decorator
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryWater.DecoratorType.Duration, init3, sender, string.Empty, 3.000000f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryWater.DecoratorType.Duration;
        switch(result)
        {
            // When the decorator returns Success, the child's outcome becomes this node's outcome;
            // a Running child keeps the decorator's init3 false.
            case BehaveResult.Success:
                switch (Tick4(sender))
                {
                    
                    case BehaveResult.Success:
                        Reset3(sender);
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    
                    default: init3 = false; return BehaveResult.Running;
                }
            // A Failure from the decorator ends this node with Success, without ticking the child.
            case BehaveResult.Failure: Reset3(sender);
                return BehaveResult.Success;
            // While the decorator is Running, the child is ticked and its result is discarded. A
            // child that finishes is reset, so it starts again with init true on the next Tick,
            // while this node stays Running.
            default:
                switch (Tick4(sender))
                {
                    
                    case BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                    
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator through ResetAgent with the same parameters used to tick it, then
    /// resets its child.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if(!rst3) return;
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWater.DecoratorType.Duration, sender, string.Empty, 3.000000f);
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Leaf that ticks WalkRandomDir with float parameter 1.
    /// </summary>
    private BehaveResult Tick4(Tree sender)// Action
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.WalkRandomDir, init4, sender, string.Empty, 1.000000f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir;
        init4 = result != BehaveResult.Running;
        if(result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset4(Tree sender)
    {
        if(!rst4) return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.WalkRandomDir, sender, string.Empty, 1.000000f);
        rst4 = false;
    }
    /// <summary>
    /// Three-step sequence: Stop, then the eat animation, then Wait. As in Tick1, each success
    /// advances one step per Tick.
    /// </summary>
    private BehaveResult Tick5(Tree sender)// Sequence
    {
        rst5 = true;
        SetActiveComponent(5);
		BehaveResult result = BehaveResult.Failure;
		switch (idx5)
		{
			case 0: 
				result = Tick6(sender);
				break;
			case 1:
				result = Tick7(sender);
				break;
			case 2:
				result = Tick8(sender);
				break;
			default:
				Reset5(sender);
				return BehaveResult.Success;
		}
        switch(result)
        {
            case BehaveResult.Success:
                idx5++;
                // Example: after Tick8 succeeds, idx5 goes from 2 to 3, Reset5 sets it back to 0,
                // and the sequence reports Success.
                if(idx5 >= 3){ Reset5(sender); return BehaveResult.Success; }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset5(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the position and all three children. Only the children touched since their last reset
    /// send ResetAgent.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if(!rst5) return;
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst5 = false;
    }
    /// <summary>
    /// Leaf that ticks Stop with no string parameter and float 0.
    /// </summary>
    private BehaveResult Tick6(Tree sender)// Action
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.Stop, init6, sender, string.Empty, 0.000000f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.Stop;
        init6 = result != BehaveResult.Running;
        if(result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset6(Tree sender)
    {
        if(!rst6) return;
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.Stop, sender, string.Empty, 0.000000f);
        rst6 = false;
    }
    /// <summary>
    /// Leaf that ticks StartAnimation with the string parameter "eat". It shares the StartAnimation
    /// forwards with Tick2, which passes "swim".
    /// </summary>
    private BehaveResult Tick7(Tree sender)// Action
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, init7, sender, @"eat", 0.000000f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.StartAnimation;
        init7 = result != BehaveResult.Running;
        if(result == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset7(Tree sender)
    {
        if(!rst7) return;
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, sender, @"eat", 0.000000f);
        rst7 = false;
    }
    /// <summary>
    /// Leaf that ticks Wait with float parameter 2. The agent or forward can read this value
    /// through ActiveFloatParameter.
    /// </summary>
    private BehaveResult Tick8(Tree sender)// Action
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.Wait, init8, sender, string.Empty, 2.000000f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.Wait;
        init8 = result != BehaveResult.Running;
        if(result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sends the matching ResetAgent for Wait only if Tick8 ran since its last reset.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if(!rst8) return;
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.Wait, sender, string.Empty, 2.000000f);
        rst8 = false;
    }
    #endregion BehaviourTree
}

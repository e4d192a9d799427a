using System;
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT4 : Tree
{
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
    private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
    private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private float lastTickTime = 0;
    private int lastTicked = 0;
    private bool tickActive = false;
    private bool resetRequest = false;
    private bool init = false;
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    
    private TickForward AIFStopFlying = null;
    private TickForward ATFStopFlying = null;
    private ResetForward ARFStopFlying = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFFlyRandomDir = null;
    private TickForward ATFFlyRandomDir = null;
    private ResetForward ARFFlyRandomDir = null;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    private TickForward DIFIfGrounded = null;
    private TickForward DTFIfGrounded = null;
    private ResetForward DRFIfGrounded = null;
    
    private int idx0 = 0;
    private bool rst0 = false;
    private int idx1 = 0;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;

    /// <summary>
    /// Core.Init runs before Init binds the agent, so the library is ready before any forwards are
    /// reflected.
    /// </summary>
    internal BTBehaviourLibraryByrdsT4(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent); // Binds agent to tree.
            
        if (reflectAgent == true)
        {
            ReflectForwards(agent); // Reflect agent methods while constructing and upon reset.
        }
        
    }

    internal BTBehaviourLibraryByrdsT4(IAgent agent) : this(agent, true) // Expose conditional reflection to new public constructors.
    {
        
    }

    /// <summary>
    /// No agent is bound and no forwards are set, so every node falls back to sender.ActiveAgent
    /// until forwards are assigned.
    /// </summary>
    internal BTBehaviourLibraryByrdsT4() // Fallback constructor WITHOUT ReflectForwards.
    {
        Core.Init();
    }

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryByrds.ActionType); } }
    
    public override bool TickActive { get { return tickActive; } }
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryByrds.ContextType)value; } }
    /// <summary>
    /// Fixed tick rate read by the Behave runtime. It is not used inside this class.
    /// </summary>
    public override float Frequency { get { return 10; } }

    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so it
    /// always holds whichever of the two was set last.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    
    public override float LastTickTime { get { return lastTickTime; } }
        
    public override string Name { get { return "FLYING/EagleWanderFly"; } }
    public override string ToString() { return Name; }
           
    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }

    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }    

    public override int DataSize { get { return 69; } }
    
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }

    public override bool Plugged { get { return true; } set {  } }

    /// <summary>
    /// Any active reference tree is dropped whenever a local node becomes active.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;            
    }

    
    /// <summary>
    /// Sets the per-tick context that Active* properties expose to handlers, then clears it after
    /// evaluation. tickActive blocks any reset until the pass is done.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult status = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        
        // Reset runs here only after tickActive is cleared; otherwise Reset would just schedule
        // itself again and never run.
        if (resetRequest == true) // A node proc hit a self-reference that requested a reset of the reference, executing now after tick..
        {
            Reset(agent, sender, data);   
        }
        
        return status;
    }
    
    
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting mid-tick would rewind idx0 and idx1 under the running Tick chain, so the reset
        // is deferred until the end of Tick.
        if (tickActive == true) // Never reset tree while someone is still iterating through it, schedule next tick instead.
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
        
        // Clearing these also sets lastTicked through the property setters? No: these assign the
        // fields directly, so lastTicked keeps its old value.
        lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
        
        activeContext = (BLBehaviourLibraryByrds.ContextType)BLBehaviourLibraryByrds.ContextType.Unknown;
    }
    
    /// <summary>
    /// Set the init method for a specific Action or Decorator.
    /// <para></para>
    /// The init method is called on first tick and must not resist to return Running, as long as an action returns Running this process
    /// is repeated during the next tick.
    /// <para></para>
    /// Use init methods to pick paths or tweak values before processiong an action.
    /// <para></para>
    /// Make sure to call TickAgent to return the tick-result of another action.
    /// </summary>
    /// <param name="id">The identifier for the action or decorator.</param>
    /// <param name="init">The init-method that is called once before another action had chance to run.</param>
    /// <returns>If TRUE then the init-method has been set else no such action could be found by id.</returns>
    public override bool SetInitForward(int id, TickForward init)
    {
        int id2 = id;
        
        switch (id2)
        {
            case (int)BLBehaviourLibraryByrds.ActionType.StopFlying:
            {
                AIFStopFlying = init;
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.StartAnimation:
            {
                AIFStartAnimation = init;
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir:
            {
                AIFFlyRandomDir = init;
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.Duration:
            {
                DIFDuration = init;
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded:
            {
                DIFIfGrounded = init;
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
    /// Set the tick method for a specific Action or Decorator.
    /// <para></para>
    /// The tick method is called when reaching an action or decorator within the tree during OR after the init method has been called.
    /// <para></para>
    /// </summary>
    /// <param name="id">The identifier for the action or decorator.</param>
    /// <param name="tick">The tick-method that is called when processing an action.</param>
    /// <returns>If TRUE then the tick-method has been set else no such action could be found by id.</returns>
    public override bool SetTickForward(int id, TickForward tick)
    {
        int id2 = id;
        
        switch (id2)
        {
            case (int)BLBehaviourLibraryByrds.ActionType.StopFlying:
            {
                ATFStopFlying = tick;
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.StartAnimation:
            {
                ATFStartAnimation = tick;
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir:
            {
                ATFFlyRandomDir = tick;
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.Duration:
            {
                DTFDuration = tick;
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded:
            {
                DTFIfGrounded = tick;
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
    /// Set the reset method for a specific Action or Decorator.
    /// <para></para>
    /// The reset method is called when finishing to process the last tick of the tree and all action and decorator will reset.
    /// <para></para>
    /// If a node should react on this event then the reset method is used.
    /// </summary>
    /// <param name="id">The identifier for the action or decorator.</param>
    /// <param name="reset">The reset-method that is called.</param>
    /// <returns>If TRUE then the reset-method has been set else no such action could be found by id.</returns>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        int id2 = id;
        
        switch (id2)
        {
            case (int)BLBehaviourLibraryByrds.ActionType.StopFlying:
            {
                ARFStopFlying = reset;
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.StartAnimation:
            {
                ARFStartAnimation = reset;
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir:
            {
                ARFFlyRandomDir = reset;
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.Duration:
            {
                DRFDuration = reset;
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded:
            {
                DRFIfGrounded = reset;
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
    /// The TickAgent method uses named access to the methods that are collected by the editor during import and export.
    /// <para></para>
    /// TickAgent is required for sub-tree nodes and allows multiple actions, conditions, randomizers and other node types to reference the same method instance.
    /// </summary>
    /// <param name="id">The identifier for the node.</param>
    /// <param name="init">The init parameter is passed on with the TickAgent method, this ensures that references to the method can be freeley in as many places as necessary.</param>
    /// <param name="sender">The originating tree that called TickAgent in the referenced tree. Can be null if the referenced tree is calling the function by itself.</param>
    /// <param name="stringParameter">The string parameter that can alter the behaviour of specific nodes. Mostly unused.</param>
    /// <param name="floatParameter">The float parameter that can alter the behaviour of specific nodes. Mostly unused.</param>
    /// <returns>Tree-sensitive return value.</returns>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult r = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int id2 = id;
        
        switch (id2)
        {
            case (int)BLBehaviourLibraryByrds.ActionType.StopFlying:
            {
                // Init runs only when the node's init flag is true. An init Failure ends the node
                // without calling its tick handler. If the init handler is missing, the node goes
                // straight to ticking.
                if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
                {
                    r = BehaveResult.Failure;
                    break;
                }
                if (ATFStopFlying != null)
                {
                    r = ATFStopFlying(sender);
                }
                else
                {
                    // With no tick forward assigned, the call falls back to the agent through
                    // sender.ActiveAgent, so sender must not be null here.
                    r = sender.ActiveAgent.Tick(sender); // Failsafe, execute owner's method if nothing else was assigned.
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.StartAnimation:
            {
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    r = BehaveResult.Failure;
                    break;
                }
                if (ATFStartAnimation != null)
                {
                    r = ATFStartAnimation(sender);
                }
                else
                {
                    r = sender.ActiveAgent.Tick(sender); // Failsafe, execute owner's method if nothing else was assigned.
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir:
            {
                if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                {
                    r = BehaveResult.Failure;
                    break;
                }
                if (ATFFlyRandomDir != null)
                {
                    r = ATFFlyRandomDir(sender);
                }
                else
                {
                    r = sender.ActiveAgent.Tick(sender); // Failsafe, execute owner's method if nothing else was assigned.
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.Duration:
            {
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    r = BehaveResult.Failure;
                    break;
                }
                if (DTFDuration != null)
                {
                    r = DTFDuration(sender);
                }
                else
                {
                    r = sender.ActiveAgent.Tick(sender); // Failsafe, execute owner's method if nothing else was assigned.
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded:
            {
                if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
                {
                    r = BehaveResult.Failure;
                    break;
                }
                if (DTFIfGrounded != null)
                {
                    r = DTFIfGrounded(sender);
                }
                else
                {
                    r = sender.ActiveAgent.Tick(sender); // Failsafe, execute owner's method if nothing else was assigned.
                }
                break;
            }
            default:
            {
                // An unknown ID is logged and treated as Failure, which propagates up and rewinds
                // the enclosing composite.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                r = BehaveResult.Failure;
                break;
            }
        }
        
        // Clears the per-call context so handlers outside TickAgent never see a stale ID or
        // parameter.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        
        return r;
    }

    /// <summary>
    /// The ResetAgent method uses named access to the methods that are collected by the editor during import and export.
    /// <para></para>
    /// ResetAgent is required for sub-tree nodes and allows multiple actions, conditions, randomizers and other node types to reference the same method instance.
    /// </summary>
    /// <param name="id">The identifier for the node.</param>
    /// <param name="sender">The originating tree that called ResetAgent in the referenced tree. Can be null if the referenced tree is calling the function by itself.</param>
    /// <param name="stringParameter">The string parameter that can alter the behaviour of specific nodes. Mostly unused.</param>
    /// <param name="floatParameter">The float parameter that can alter the behaviour of specific nodes. Mostly unused.</param>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int id2 = id;
        
        switch (id2)
        {
            case (int)BLBehaviourLibraryByrds.ActionType.StopFlying:
            {
                if (ARFStopFlying != null)
                {
                    ARFStopFlying(sender);
                    activeID = -1; // Invalidate id reference.
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.StartAnimation:
            {
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1; // Invalidate id reference.
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir:
            {
                if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1; // Invalidate id reference.
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.Duration:
            {
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1; // Invalidate id reference.
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded:
            {
                if (DRFIfGrounded != null)
                {
                    DRFIfGrounded(sender);
                    activeID = -1; // Invalidate id reference.
                    return;
                }
                break;
            }
            default:
            {             
                break;
            }
        }

        // Reached when no reset forward is set, and also for unknown IDs via the default case, so
        // the agent's generic Reset always gets some notification.
        sender.ActiveAgent.Reset(sender); // Resort to owner's method if the node does not listen to the reset event.
        
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    
    
    /// <summary>
    /// Binds handlers by name; each agent method must be named exactly as the action or decorator
    /// string passed here.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, (int)BLBehaviourLibraryByrds.ActionType.StopFlying, "StopFlyingAction");
            ReflectForwards(target, (int)BLBehaviourLibraryByrds.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir, "FlyRandomDirAction");
            ReflectForwards(target, (int)BLBehaviourLibraryByrds.DecoratorType.Duration, "DurationDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded, "IfGroundedDecorator");
        }
    }

    /// <summary>
    /// Clears only delegates whose target is the given object, so handlers bound to other targets
    /// stay in place.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFIfGrounded, target);
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
    }
    
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);       
        BehaveResult r; 
        
        // Root sequence: idx0 remembers which child is running across ticks, so a Running child
        // resumes next tick instead of restarting the sequence from the first child.
        switch (idx0)
        {
            case 0: { r = Tick1(sender); break; }
            case 1: { r = Tick4(sender); break; }
            case 2: { r = Tick6(sender); break; }
            // An index past the last child counts as a finished sequence and rewinds to the start.
            default: 
            {  
                Reset0(sender);
                return BehaveResult.Success;
            }
        }
        
        switch(r)
        {
            // A child's success moves on to the next child only on the following tick, so the root
            // reports Running between steps. With three children, idx0 reaching 3 completes the
            // sequence.
            case BehaveResult.Success:
            {
                idx0++;
                if (idx0 >= 3)
                {
                    Reset0(sender);
                    return BehaveResult.Success; 
                }
                return BehaveResult.Running;
            }
            // Any child failure aborts the whole sequence and rewinds it to the first child.
            case BehaveResult.Failure:
            {
                Reset0(sender);
                return BehaveResult.Failure;
            }
            default:
            {
                return BehaveResult.Running;
            }
        }
    }
    
    private void Reset0(Tree sender)
    {
        // The rst flags mark nodes touched since their last reset, so untouched subtrees send no
        // ResetAgent calls to the agent's handlers.
        if (rst0 == false) 
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset6(sender);
        rst0 = false;
    }
    
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);       
        // The priority selector picks a branch only on its first tick, and keeps that branch while
        // it reports Running. The four arguments are passed through to SelectTopPriority
        // unchanged.
        if (init1 == true)
        {
            switch ((BLBehaviourLibraryByrds.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1))
            {
                // idx1 holds child component IDs (2 or 3), not positions, and the switch below
                // dispatches on those IDs.
                case BLBehaviourLibraryByrds.PriorityType.PriorityOutput1: { idx1 = 2; break; }
                case BLBehaviourLibraryByrds.PriorityType.PriorityOutput2: { idx1 = 3; break; }
                
                // An Unknown or out-of-range priority fails the selector, and therefore the whole
                // root sequence.
                case BLBehaviourLibraryByrds.PriorityType.Unknown:
                default:
                {
                    return BehaveResult.Failure;
                }
            }
        }
        // If idx1 matches neither child, r stays Failure and the selector fails.
        BehaveResult r = BehaveResult.Failure;
        switch (idx1)
        {
            case 2: { r = Tick2(sender); break; }
            case 3: { r = Tick3(sender); break; }
        }
        
        switch (r)
        {
            case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
            case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
            case BehaveResult.Running: { init1 = false; return BehaveResult.Running; }
        }
        
        return BehaveResult.Failure;
    }
    
    private void Reset1(Tree sender)
    {
        if (rst1 == false)
        {
            return;
        }

        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
    
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
                            
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, init2, sender, "WLObjEagle_Flyding", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.StartAnimation;
        // init2 stays false while the action runs, so the agent's init handler fires only on the
        // first tick of each run.
        init2 = (r != BehaveResult.Running);
                          
        if (r == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;   
        }
        
        if (r == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
        if (rst2 == false)
        {
            return;
        }
        
        init2 = true;
        // The reset carries the same string parameter as the tick, so a shared
        // StartAnimationAction reset handler can tell the flapping node from the gliding one.
        sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, sender, "WLObjEagle_Flyding", 0f);

        rst2 = false;
    }

    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
                            
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, init3, sender, "WLObjEagle_Gliding", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.StartAnimation;
        init3 = (r != BehaveResult.Running);
                          
        if (r == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;   
        }
        
        if (r == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (rst3 == false)
        {
            return;
        }
        
        init3 = true;
        // Same handler as Reset2, told apart only by the animation string parameter.
        sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.StartAnimation, sender, "WLObjEagle_Gliding", 0f);

        rst3 = false;
    }

    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);      
        
        // The 2f float parameter is handed to the Duration handler as-is; this code gives it no
        // units.
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryByrds.DecoratorType.Duration, init4, sender, string.Empty, 2f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryByrds.DecoratorType.Duration;
        
        // Decorator pattern: Success or Running from the decorator ticks the child. Decorator
        // Failure skips the child and still counts as Success, so the root sequence moves on.
        switch (r)
        {
            case BehaveResult.Success:
            {
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:
                    {
                        Reset4(sender);
                         return BehaveResult.Success;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset4(sender);
                         return BehaveResult.Failure;
                    }
                    // The child is still running, so the decorator keeps its init flag cleared and
                    // does not re-init on the next tick.
                    default:
                    {
                        init4 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            case BehaveResult.Failure:
            {
                Reset4(sender);
                return BehaveResult.Success;
            }
            // While the decorator is Running, a child that finishes is reset and rerun on the next
            // tick. The decorator itself keeps reporting Running until it returns Success or
            // Failure.
            default:
            {
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:  { Reset5(sender); break; }
                    case BehaveResult.Failure:  { Reset5(sender); break; }
                }
                init4 = false;
                return BehaveResult.Running;
            }
        }
    }
    
    private void Reset4(Tree sender)
    {
        if (rst4 == false)
        {
            return;
        }
        
        init4 = true;
        // The decorator's own reset handler runs before its child's, so the child (Reset5) is
        // reset afterward.
        sender.ResetAgent((int)BLBehaviourLibraryByrds.DecoratorType.Duration, sender, string.Empty, 2f);
        Reset5(sender);
        rst4 = false;
    }
    
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
                            
        // FlyRandomDirAction gets the same 2f float parameter as its Duration decorator.
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir, init5, sender, string.Empty, 2f);
        sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir;
        init5 = (r != BehaveResult.Running);
                          
        if (r == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;   
        }
        
        if (r == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if (rst5 == false)
        {
            return;
        }
        
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.FlyRandomDir, sender, string.Empty, 2f);

        rst5 = false;
    }
    
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);      
        
        // Grounded check: if the handler reports Failure, StopFlying is skipped and the step still
        // counts as Success.
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded, init6, sender, string.Empty, 0f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded;
        
        switch (r)
        {
            case BehaveResult.Success:
            {
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:
                    {
                        Reset6(sender);
                         return BehaveResult.Success;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset6(sender);
                         return BehaveResult.Failure;
                    }
                    default:
                    {
                        init6 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            case BehaveResult.Failure:
            {
                Reset6(sender);
                return BehaveResult.Success;
            }
            // As in Tick4, a finished StopFlying is reset and retried on later ticks while the
            // decorator stays Running.
            default:
            {
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:  { Reset7(sender); break; }
                    case BehaveResult.Failure:  { Reset7(sender); break; }
                }
                init6 = false;
                return BehaveResult.Running;
            }
        }
    }
    
    private void Reset6(Tree sender)
    {
        if (rst6 == false)
        {
            return;
        }
        
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryByrds.DecoratorType.IfGrounded, sender, string.Empty, 0f);
        Reset7(sender);
        rst6 = false;
    }

    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
                            
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryByrds.ActionType.StopFlying, init7, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryByrds.ActionType.StopFlying;
        init7 = (r != BehaveResult.Running);
                          
        if (r == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;   
        }
        
        if (r == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if (rst7 == false)
        {
            return;
        }
        
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryByrds.ActionType.StopFlying, sender, string.Empty, 0f);

        rst7 = false;
    }    
}

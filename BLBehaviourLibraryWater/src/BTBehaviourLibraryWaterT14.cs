/*
 * Runs the behaviour tree named WATER/NoAnimationEvade, whose root holds a single EvadeTarget
 * action. Tick publishes the agent and data and calls Tick0. Tick0 ticks the action through the
 * sender's TickAgent with action id 5, and the agent and data are cleared afterwards. TickAgent
 * and ResetAgent use delegates stored for id 5 when present, and otherwise fall back to the
 * agent's own Tick and Reset. rst0, rst1 and init1 carry state between ticks.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWaterT14 : Tree
{
    private int activeComponent = -1;
    /// <summary>
    /// Action id of the agent call in progress (only 5 is valid here), put back to -1 when
    /// TickAgent or ResetAgent finishes.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;

    /// <summary>
    /// Set only while Tick or Reset runs and nulled afterwards, so action fallbacks through
    /// sender.ActiveAgent have an agent only inside those calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only during Tick; a Reset arriving then is deferred through resetRequest.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;

    private bool init = false;
    /// <summary>
    /// True when the next EvadeTarget call is an init call. It is cleared only when the action
    /// returns the BehaveResult whose value is 0, and Reset1 restores it.
    /// </summary>
    private bool init1 = true;

    // ============================================================================================

    // Continuous evaluator init/tick forwards
    private TickForward AIFEvadeTarget;
    /// <summary>
    /// With AIFEvadeTarget above: the init delegate runs on init calls, the tick and reset
    /// delegates replace the agent's Tick and Reset, and a null delegate means the agent is called.
    /// </summary>
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;

    // ============================================================================================

    internal BTBehaviourLibraryWaterT14(IAgent agent, bool reflectAgent)
    {
        // Forcible initialization
        Core.Init();

        // After Core.Init the agent goes to the inherited Init and, unless reflectAgent is false,
        // to ReflectForwards as well.
        Init(agent);

        if (reflectAgent == true)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Reflects the agent's forwards by default.
    /// </summary>
    internal BTBehaviourLibraryWaterT14(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Only Core.Init runs, so the three delegates stay null until they are set explicitly.
    /// </summary>
    internal BTBehaviourLibraryWaterT14()
    {
        // Forcible initialization
        Core.Init();
    }

    // ============================================================================================
    // Interface implementation

    // Behaviour tree library
    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryWater.ActionType); }
    }

    // True if tree tick is active
    public override bool TickActive
    {
        get { return tickActive; }
    }

    // Active context of the event handling
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set
        {
            activeContext = (BLBehaviourLibraryWater.ContextType)value;
        }
    }

    public override float Frequency
    {
        get { return 1; }
    }

    // ID of active tick or reset invokator
    public override int ActiveID
    {
        get { return activeID; }
    }

    // Optional active parameter of string input
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    // Optional active parameter of float presentation
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    // Active tree agent
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    // Active tree data
    public override object ActiveData
    {
        get { return activeData; }
    }

    // Last tree user action by ID
    public override int LastTicked
    {
        get { return lastTicked; }
    }

    // Last tree invoked action by type
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    // Last tree invoked user decorator by type
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    #region INamed implementation

    // The name of tree
    public override string Name
    {
        get { return "WATER/NoAnimationEvade"; }
    }

    public override string ToString()
    {
        return Name;
    }

    #endregion

    #region ITree implementation

    // Identifies the currently invoked component, this code does have a special offset
    // encoding to identify user action, (different ID space)
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    // Determines if the current tree agent tick is an init tick
    public override bool TickInit
    {
        get { return init; }
    }

    // Return the currently active external reference tree
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    // Size of auxiliary data we require per agent
    public override int DataSize
    {
        get { return 37; }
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
        // The assigned value is discarded; Plugged always reads true.
        set { }
    }

    /// <summary>
    /// Records the node being ticked, 0 for the root and 1 for EvadeTarget, and clears
    /// activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        activeReferenceTree = null;

        
    }

    /// <summary>
    /// Runs one tick with the agent and data published. A Reset requested while Tick0 runs is
    /// carried out at the end, after tickActive is false again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;    // data context for agent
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
    /// During a tick it only sets resetRequest. Otherwise it rewinds the tree through Reset0 with
    /// the agent published, then sets action, decorator and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)    // Delay the request until next tick is completed
        {
            resetRequest = true;
        }
        else
        {
            resetRequest = false;

            activeAgent = agent;
            activeData = data;    // data context for agent
            Reset0(sender);
            activeData = null;
            activeAgent = null;

            
            lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
        }

        
    }

    /// <summary>
    /// Only id 5 is handled. On an init call a failing AIFEvadeTarget gives Failure. Otherwise
    /// ATFEvadeTarget's result is returned, or sender.ActiveAgent.Tick when it is null. Any other
    /// id is logged and fails.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;

        this.activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        
        switch (id)
        {
            case 5: //Agent use: Subtree.EvadeTarget
                if (init == true && AIFEvadeTarget != null && (BehaveResult)AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // The id and parameters are cleared after the call, but init stays readable through
        // TickInit.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        return result;
    }

    /// <summary>
    /// A stored ARFEvadeTarget handles id 5 and returns early; otherwise, and for any other id,
    /// sender.ActiveAgent.Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        
        switch (id)
        {
            case 5: //Agent use: Subtree.EvadeTarget
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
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
    /// Accepts only id 5 and returns true; other ids return false and leave the field unchanged,
    /// while null clears the delegate.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 5: //Agent use: Subtree.EvadeTarget
                AIFEvadeTarget = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule for the tick delegate that takes over from the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 5: //Agent use: Subtree.EvadeTarget
                ATFEvadeTarget = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule for the reset delegate that takes over from the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 5: //Agent use: Subtree.EvadeTarget
                ARFEvadeTarget = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            // Id 5 is paired with the name EvadeTargetAction for the base overload.
            ReflectForwards(target, 5, "EvadeTargetAction");
        }
    }

    public override void ResetForwards(object target)
    {
        // Each delegate field is passed by reference with the target to Resources.ClearDelegate.
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
    }

    #endregion

    #region Tree implementation

    #region BehaviourLibraryWater
    BehaveResult Tick0(Tree sender)
    {
        
        // Root node with a single child: Success or Failure from EvadeTarget rewinds the root and
        // is returned as is, and anything else is reported as Running.
        rst0 = true;
        SetActiveComponent(0);

        switch (Tick1(sender))
        {
            case BehaveResult.Success:
            Reset0(sender);
            return BehaveResult.Success;
            
            case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
            
            default:
            return BehaveResult.Running;
        }
    
    }

    /// <summary>
    /// Skipped unless the root was ticked since its last reset; otherwise it rewinds EvadeTarget
    /// and clears rst0.
    /// </summary>
    void Reset0(Tree sender)
    { 
        if (!rst0)
        {
            return;
        }
        Reset1(sender);
        rst0 = false;
    
    }

    // Node.Action
    // Agent action: Subtree.EvadeTarget

    BehaveResult Tick1(Tree sender)
    { 
        rst1 = true;
        SetActiveComponent(1);

        // Sends action id 5 with float parameter 0 to the sender's TickAgent, then records
        // EvadeTarget as the last ticked action.
        BehaveResult result = sender.TickAgent(5, init1, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.EvadeTarget;
        init1 = result == 0 ? false: true;

        // A finished action is rewound, so init1 is true again and the next run starts with an
        // init call.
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

    /// <summary>
    /// Guarded by rst1, so ResetAgent(5) is sent at most once per run even when both Tick1 and
    /// Reset0 call it.
    /// </summary>
    void Reset1(Tree sender)
    { 
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(5, sender, string.Empty, 0);
        rst1 = false;
    
    }

    #endregion

    #endregion

    /// <summary>
    /// rst0 and rst1 are true from the first tick of their node until that node is reset.
    /// </summary>
    bool rst0;
    bool rst1;
}

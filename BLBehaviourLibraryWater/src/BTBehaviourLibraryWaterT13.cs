/*
 * Runs a fixed behaviour tree named WATER/NoAnimationChase. A root sequence first ticks the
 * SeekTarget action, then a nested sequence of Stop, Attack and Wait. Tick publishes the agent and
 * data and walks the node methods Tick0 to Tick5. Each action node calls the sender's TickAgent
 * with a numeric action id, and TickAgent dispatches it to registered init, tick or reset
 * delegates, or else to the agent's own Tick or Reset. The rst and idx fields keep sequence
 * progress between ticks, so a Running node resumes where it stopped, and the Reset methods rewind
 * them.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWaterT13 : Tree
{
    /// <summary>
    /// Node number set by SetActiveComponent: 0 is the root sequence, 1 SeekTarget, 2 the inner
    /// sequence, 3 Stop, 4 Attack and 5 Wait; it stays -1 until a node has run.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action id of the agent call in progress (7, 9, 10 or 2 in this tree), put back to -1 when
    /// TickAgent or ResetAgent finishes.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String and float arguments of the current agent call; TickAgent restores them to empty and 0
    /// when it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;

    /// <summary>
    /// Agent and data given to Tick or Reset; both are set only while one of those calls runs and
    /// are nulled afterwards, so ActiveAgent reads null between ticks.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of every Tick call.
    /// </summary>
    private float lastTickTime;
    private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    /// <summary>
    /// Written through the LastTickedAction setter after each action node call; Reset puts it back
    /// to Unknown.
    /// </summary>
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was assigned
    /// most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick runs; Reset checks it and, when set, records resetRequest instead of
    /// rewinding the tree in the middle of a tick.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;

    /// <summary>
    /// Init argument of the last TickAgent call, read through TickInit; unlike activeID it is not
    /// cleared when the call returns.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Init flags for action nodes 1, 3, 4 and 5: true means the next TickAgent call for that
    /// action is an init call. A flag is cleared only when the action returns the BehaveResult
    /// whose value is 0, and the node's Reset method sets it back to true.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;

    // ============================================================================================

    // Continuous evaluator init/tick forwards
    private TickForward AIFStop;
    /// <summary>
    /// Each action has three delegates: the AIF one runs on init calls, the ATF one replaces the
    /// agent's Tick and the ARF one replaces the agent's Reset; a null delegate means the agent
    /// itself is called.
    /// </summary>
    private TickForward ATFStop;
    private ResetForward ARFStop;

    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;

    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;

    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;

    // ============================================================================================

    internal BTBehaviourLibraryWaterT13(IAgent agent, bool reflectAgent)
    {
        // Forcible initialization
        Core.Init();

        // After Core.Init the agent goes to the inherited Init; with reflectAgent true it is also
        // passed to ReflectForwards, which offers each action id and name to the base overload.
        Init(agent);

        if (reflectAgent == true)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryWaterT13(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Only Core.Init runs here: no agent reaches Init and nothing is reflected, so every delegate
    /// stays null until a Set...Forward method or ReflectForwards stores one.
    /// </summary>
    internal BTBehaviourLibraryWaterT13()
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
            // The int is cast to ContextType with no range check, so any value is stored as given.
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
        get { return "WATER/NoAnimationChase"; }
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
        // Holds the node number from SetActiveComponent, not the action id; the action id is in
        // ActiveID while an agent call runs.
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
        get { return 61; }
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
        // The setter discards its value, so Plugged reads true whatever is assigned.
        set { }
    }

    /// <summary>
    /// Records which node is being ticked and clears activeReferenceTree; in this class that field
    /// is only ever assigned null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        activeReferenceTree = null;

        
    }

    /// <summary>
    /// Runs one tick: it publishes the agent and data for the node methods, ticks the root sequence
    /// once and clears them again. A Reset requested while Tick0 was running only set resetRequest.
    /// That request is carried out here once tickActive is false again, with the same agent, sender
    /// and data.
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
    /// Rewinds the whole tree. During a tick it only sets resetRequest, which Tick honours at its
    /// end. Otherwise the agent and data are published while Reset0 runs, so action fallbacks can
    /// reach sender.ActiveAgent.Reset. Afterwards the last action, decorator and context go back to
    /// Unknown, while lastTicked keeps its value.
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
            // Because of the rst0 guard this does nothing unless the root has been ticked since
            // its last reset.
            Reset0(sender);
            activeData = null;
            activeAgent = null;

            
            lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
        }

        
    }

    /// <summary>
    /// Runs one action by id. On an init call the action's AIF delegate is tried first, and a
    /// Failure from it ends the call with Failure. Otherwise the ATF delegate's result is returned,
    /// or sender.ActiveAgent.Tick when no ATF delegate is stored. An init delegate that does not
    /// fail therefore lets the tick step run in the same call. Example: TickAgent(9, true, ...)
    /// with AIFStop null and ATFStop set returns ATFStop's result.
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
            case 7: //Agent use: Subtree.SeekTarget
                if (init == true && AIFSeekTarget != null && (BehaveResult)AIFSeekTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                }
                else
                {
                    // The fallback reads sender.ActiveAgent; on this class that is non-null only
                    // while Tick or Reset is running.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 9: //Agent use: Subtree.Stop
                if (init == true && AIFStop != null && (BehaveResult)AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 10: //Agent use: Subtree.Wait
                if (init == true && AIFWait != null && (BehaveResult)AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 2: //Agent use: Subtree.Attack
                if (init == true && AIFAttack != null && (BehaveResult)AIFAttack(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                // Only ids 7, 9, 10 and 2 belong to this tree; any other id is logged and fails
                // the calling node.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // activeID and the parameters are cleared after every call, but init is kept so TickInit
        // still reports it.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        return result;
    }

    /// <summary>
    /// Resets one action by id. A stored ARF delegate replaces the agent's Reset and returns at
    /// once. Without one, or for an id not in the switch, sender.ActiveAgent.Reset is called
    /// instead.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        
        switch (id)
        {
            case 7: //Agent use: Subtree.SeekTarget
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 9: //Agent use: Subtree.Stop
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10: //Agent use: Subtree.Wait
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 2: //Agent use: Subtree.Attack
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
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
    /// Stores an init delegate for action id 7, 9, 10 or 2 and returns true; any other id changes
    /// nothing and returns false. Passing null removes the delegate, so TickAgent skips the init
    /// step for that action.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 7: //Agent use: Subtree.SeekTarget
                AIFSeekTarget = init;
                break;
            case 9: //Agent use: Subtree.Stop
                AIFStop = init;
                break;
            case 10: //Agent use: Subtree.Wait
                AIFWait = init;
                break;
            case 2: //Agent use: Subtree.Attack
                AIFAttack = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward; a stored tick delegate takes over from
    /// sender.ActiveAgent.Tick in TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 7: //Agent use: Subtree.SeekTarget
                ATFSeekTarget = tick;
                break;
            case 9: //Agent use: Subtree.Stop
                ATFStop = tick;
                break;
            case 10: //Agent use: Subtree.Wait
                ATFWait = tick;
                break;
            case 2: //Agent use: Subtree.Attack
                ATFAttack = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping; a stored reset delegate takes over from sender.ActiveAgent.Reset in
    /// ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 7: //Agent use: Subtree.SeekTarget
                ARFSeekTarget = reset;
                break;
            case 9: //Agent use: Subtree.Stop
                ARFStop = reset;
                break;
            case 10: //Agent use: Subtree.Wait
                ARFWait = reset;
                break;
            case 2: //Agent use: Subtree.Attack
                ARFAttack = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Hands each action id and its name, the action name followed by Action, to the base
    /// ReflectForwards overload; a null target is ignored.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 9, "StopAction");
            ReflectForwards(target, 10, "WaitAction");
            ReflectForwards(target, 7, "SeekTargetAction");
            ReflectForwards(target, 2, "AttackAction");
        }
    }

    /// <summary>
    /// Passes all twelve delegate fields by reference, with the target, to Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
    }

    #endregion

    #region Tree implementation

    // Node.Sequence
    #region BehaviourLibraryWater
    BehaveResult Tick0(Tree sender)
    {
        
        // Root sequence. rst0 marks it as ticked so that Reset0 will rewind it. idx0 picks the
        // child, 0 for SeekTarget and 1 for the inner sequence, and keeps its value across ticks
        // while a child is Running.
        rst0 = true;
        SetActiveComponent(0);

        BehaveResult result;
        switch (idx0)
        {
            case 0:
            result = Tick1(sender);
            break;

            case 1:
            result = Tick2(sender);
            break;
            
            // An idx0 outside 0 and 1 is treated as a finished sequence: it is rewound and reports
            // Success.
            default:
            Reset0(sender);        
            return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
            // Example: SeekTarget succeeds with idx0 at 0, so idx0 becomes 1 and Running is
            // returned, and the inner sequence starts on the next tick. When that sequence
            // succeeds, idx0 reaches 2 and the root rewinds and returns Success.
            idx0++;
            if (idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }

            if (idx0 - 1 == 1)
            {
                return Tick0(sender);
            }

            return BehaveResult.Running;

            // A failing child fails the whole sequence and rewinds it, so the next tick starts
            // again at SeekTarget.
            case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        }
    
        // Running from the child leaves idx0 unchanged, so the same child is ticked again on the
        // next call.
        return BehaveResult.Running;
    
    }

    /// <summary>
    /// Rewinds the root only if it was ticked since its last reset. idx0 goes back to 0 and both
    /// children are rewound, each behind its own rst guard.
    /// </summary>
    void Reset0(Tree sender)
    { 
        if (!rst0)
        {
            return;
        }
        
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    
    }

    // Node.Action
    // Agent action: Subtree.SeekTarget

    BehaveResult Tick1(Tree sender)
    { 
        // SeekTarget node: sends action id 7 with float parameter 3 to the sender's TickAgent,
        // then records SeekTarget as the sender's last ticked action.
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult result = sender.TickAgent(7, init1, sender, string.Empty, 3);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.SeekTarget;
        init1 = result == 0 ? false: true;

        // Success or Failure rewinds the node, which sets init1 back to true and sends
        // ResetAgent(7), so the next run begins with an init call; Running is passed up unchanged.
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
    /// The rst1 guard makes sure ResetAgent(7) is sent at most once per run of the node, although
    /// both Tick1 and Reset0 call this method.
    /// </summary>
    void Reset1(Tree sender)
    { 
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(7, sender, string.Empty, 3);
        rst1 = false;
    
    }

    // Node.Sequence

    #region Composite: Sequence

    BehaveResult Tick2(Tree sender)
    { 
        // Inner sequence of Stop (idx2 0), Attack (1) and Wait (2); idx2 persists between ticks in
        // the same way as idx0.
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult result;
        switch (idx2)
        {
            case 0:
            result = Tick3(sender);
            break;

            case 1:
            result = Tick4(sender);
            break;

            case 2:
            result = Tick5(sender);
            break;
            
            default:
            Reset2(sender);        
            return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
            // Example: Stop succeeds, idx2 becomes 1 and Running is returned. On the next tick
            // Attack succeeds and idx2 becomes 2; since idx2 - 1 equals 1, Tick2 calls itself and
            // Wait is ticked within the same tick. If Wait succeeds, idx2 reaches 3 and the
            // sequence rewinds and returns Success.
            idx2++;
            if (idx2 >= 3)
            {
                Reset2(sender);
                return BehaveResult.Success;
            }

            if (idx2 - 1 == 1)
            {
                return Tick2(sender);
            }

            return BehaveResult.Running;

            // A failure at any step rewinds all three actions, so the next attempt starts again at
            // Stop.
            case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        }
    
        return BehaveResult.Running;
    
    }

    /// <summary>
    /// Sets idx2 back to 0 and rewinds Stop, Attack and Wait; it is skipped when the sequence has
    /// not been ticked since its last reset.
    /// </summary>
    void Reset2(Tree sender)
    { 
        if (!rst2)
        {
            return;
        }
        
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        rst2 = false;
    
    }

    #endregion

    // Node.Action
    // Agent action: Subtree.Stop

    BehaveResult Tick3(Tree sender)
    { 
        // Stop node: action id 9 with float parameter 0, with the same init, result and reset
        // handling as Tick1.
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult result = sender.TickAgent(9, init3, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.Stop;
        init3 = result == 0 ? false: true;

        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset3(sender);
            
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    
    }

    /// <summary>
    /// Restores init3 and sends ResetAgent(9) at most once, behind rst3.
    /// </summary>
    void Reset3(Tree sender)
    { 
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(9, sender, string.Empty, 0);
        rst3 = false;
    
    }

    // Node.Action
    // Agent action: Subtree.Attack

    BehaveResult Tick4(Tree sender)
    { 
        // Attack node: action id 2 with float parameter 0.
        rst4 = true;
        SetActiveComponent(4);

        BehaveResult result = sender.TickAgent(2, init4, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.Attack;
        init4 = result == 0 ? false: true;

        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset4(sender);
            
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    
    }

    /// <summary>
    /// Restores init4 and sends ResetAgent(2) once per run of the node.
    /// </summary>
    void Reset4(Tree sender)
    { 
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(2, sender, string.Empty, 0);
        rst4 = false;
    
    }

    // Node.Action
    // Agent action: Subtree.Wait

    BehaveResult Tick5(Tree sender)
    { 
        // Wait node: action id 10 with float parameter 1, which this class's TickAgent exposes
        // through ActiveFloatParameter while the action runs.
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult result = sender.TickAgent(10, init5, sender, string.Empty, 1);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.Wait;
        init5 = result == 0 ? false: true;

        if (result == BehaveResult.Success)
        {
            Reset5(sender);
            
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset5(sender);
            
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    
    }

    /// <summary>
    /// Restores init5 and sends ResetAgent(10) with the same float parameter 1 that the tick used.
    /// </summary>
    void Reset5(Tree sender)
    { 
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(10, sender, string.Empty, 1);
        rst5 = false;
    
    }

    #endregion

    #endregion

    /// <summary>
    /// Per-node state kept across ticks: rstN is true from the first tick of node N until it is
    /// reset, and idx0 and idx2 are the child positions of the two sequences.
    /// </summary>
    bool rst0;
    int idx0;
    bool rst1;
    bool rst2;
    int idx2;
    bool rst3;
    bool rst4;
    bool rst5;
}

/*
 * Runs a fixed behaviour tree: a root sequence ticks a SeekTarget action (id 7), then an inner
 * sequence of Stop (9), Attack (2) and Wait (10). Tick wraps each pass. It keeps agent, data and
 * time in fields that nodes and agents read through sender, and holds back any Reset asked for
 * mid-pass until the pass ends. Each TickN/ResetN pair is one node: Tick methods move the idx
 * counters forward, and Reset methods, guarded by rst flags set on tick, rewind them. Leaves act
 * through sender.TickAgent and sender.ResetAgent, which call registered forward delegates or fall
 * back to the agent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWaterT2 : Tree
{
    /// <summary>
    /// Number of the node whose Tick method was entered last, written by SetActiveComponent; -1
    /// until the first pass. Nested ticks overwrite it, so after Attack succeeds and Wait runs in
    /// the same pass it reads 5.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the TickAgent or ResetAgent call in progress, read through ActiveID; set on entry and
    /// put back to -1 on the way out, so it only holds a real id during such a call.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Parameters of the current leaf call, e.g. 3 for SeekTarget and 1 for Wait in this tree;
    /// TickAgent clears them to empty and 0 when it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;

    /// <summary>
    /// Agent and data of the Tick or Reset in progress; both are null outside those calls, which is
    /// what ActiveAgent and ActiveData return then.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time taken at the start of every Tick; Reset leaves it unchanged.
    /// </summary>
    private float lastTickTime;
    private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    /// <summary>
    /// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
    /// of the two was set most recently, as an int.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick runs; a Reset that arrives then only sets resetRequest,
    /// and Tick carries it out after the pass.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;

    /// <summary>
    /// Init flag of the latest TickAgent call, exposed as TickInit; unlike the id and parameters it
    /// is not cleared when TickAgent returns.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Per-leaf init requests passed to TickAgent, named after node numbers (node 2 is a sequence,
    /// so there is no init2). They start true and are set true again by each leaf's Reset, so the
    /// next call to that action asks for init.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;

    /// <summary>
    /// Three delegates per action: the AIF field is called on init, ATF on each tick, ARF on reset.
    /// Each stays null until a Set*Forward method or reflection fills it, and while null, TickAgent
    /// or ResetAgent use the agent instead.
    /// </summary>
    private TickForward AIFStop;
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

    /// <summary>
    /// Core.Init runs before Init(agent); with reflectAgent set, the agent is then handed to
    /// ReflectForwards, which does nothing if the agent is null.
    /// </summary>
    internal BTBehaviourLibraryWaterT2(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent);

        if (reflectAgent == true)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryWaterT2(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Only calls Core.Init: no Init(agent) and no reflection, so any forwards must come from the
    /// Set*Forward methods.
    /// </summary>
    internal BTBehaviourLibraryWaterT2()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryWater.ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// The setter casts any int to ContextType without checking its range; Reset puts it back to
    /// Unknown.
    /// </summary>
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

    public override int ActiveID
    {
        get { return activeID; }
    }

    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get { return lastTicked; }
    }

    /// <summary>
    /// Both this setter and LastTickedDecorator's also overwrite lastTicked, so LastTicked follows
    /// the most recent write of either.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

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

    public override string Name
    {
        get { return "WATER/DuckChase"; }
    }

    public override string ToString()
    {
        return Name;
    }

    #endregion

    #region ITree implementation

    public override int ActiveComponent
    {
        get { return activeComponent; }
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
        set { }
    }

    /// <summary>
    /// This tree wraps no referenced subtrees, so activeReferenceTree is set to null for every node
    /// and ActiveReferenceTree never returns a tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        activeReferenceTree = null;

    }

    /// <summary>
    /// One pass over the tree. Agent and data are stored so the leaves can reach them through
    /// sender, Tick0 runs, and both are cleared again before any held-back reset. A Reset called by
    /// a forward or agent during Tick0 only set resetRequest, and it runs here after tickActive
    /// drops, with the same agent, sender and data.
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
    /// Rewinds all nodes through Reset0 and sets the last ticked action, decorator and context back
    /// to Unknown. While Tick is running it only records the request, so the idx counters are not
    /// rewound under nodes that are still on the call stack of that pass.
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
            // Agent and data are set around Reset0 because the leaf resets reach the agent through
            // sender.ResetAgent; Reset0 does nothing if the root was not ticked since its last
            // reset.
            Reset0(sender);
            activeData = null;
            activeAgent = null;

            lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
        }

    }

    /// <summary>
    /// Dispatches one action by id. Id, init flag and parameters sit in fields while the call runs,
    /// so a forward or agent can read them from sender. For a known id, a set init forward runs
    /// first when init is true, and a Failure from it ends the call. Otherwise the tick forward
    /// runs, or, without one, the sender's agent. Example: id 10, init true, AIFWait returns
    /// Running, ATFWait null, so AIFWait runs and then sender.ActiveAgent.Tick, both in this call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;

        this.activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Only ids 7, 9, 10 and 2 are known here; any other id is logged and the call fails.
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
                    // Without a tick forward the agent ticks itself and gets sender, from which it
                    // can read ActiveID and the parameters set above.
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
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // Id and parameters are cleared so they are not visible after the call; the init field
        // keeps its value.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        return result;
    }

    /// <summary>
    /// Resets one action by id: its reset forward if one is set, otherwise the sender's agent
    /// Reset. Unlike TickAgent, an unknown id is not logged; it falls through to the agent's Reset
    /// as well.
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
    /// For a known id, stores the delegate, replacing any earlier one (null removes it), and
    /// returns true; an unknown id stores nothing and returns false.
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
    /// Same id mapping and return value as SetInitForward, for the per-tick delegates.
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
    /// Same id mapping and return value as SetInitForward, for the reset delegates.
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
    /// Pairs each action id with a name string and passes both to the base Tree.ReflectForwards
    /// overload; a null target skips all four.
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
    /// Passes each of the twelve forward fields by reference to Resources.ClearDelegate along with
    /// target, so that helper can overwrite the field itself.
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

    #region BehaviourLibraryWater
    /// <summary>
    /// Root sequence: idx0 0 ticks SeekTarget, 1 ticks the inner sequence. A child's Success moves
    /// idx0 on and returns Running, so the next child starts on the next Tick. Success of the last
    /// child or Failure of any child resets the root and passes the result up. rst0 is set first so
    /// a later Reset0 knows there is state to rewind.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        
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
            
            // idx0 past the last child: the sequence counts as done, is rewound and succeeds.
            default:
            Reset0(sender);        
            return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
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

            case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        }
    
        // Any result besides Success or Failure leaves idx0 unchanged, so the same child is ticked
        // again on the next pass.
        return BehaveResult.Running;
    
    }

    /// <summary>
    /// Returns at once unless Tick0 ran since the last reset; otherwise rewinds idx0 and asks both
    /// children to reset, and each of them also skips itself if it was never ticked.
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

    /// <summary>
    /// Leaf for SeekTarget, id 7 with float parameter 3, run through sender so the sender's
    /// forwards or agent handle it. LastTickedAction is written after the call, so during the call
    /// it still shows the previous action.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    { 
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult result = sender.TickAgent(7, init1, sender, string.Empty, 3);
        sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.SeekTarget;
        // init1 turns false only when the result's underlying value is 0; any other value keeps
        // the init request. After Success or Failure, Reset1 sets it back to true in any case.
        init1 = result == 0 ? false: true;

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
    /// Sends a reset for id 7 with the same parameters as the tick and re-arms init1, but only if
    /// Tick1 ran since its last reset.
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

    #region Composite: Sequence

    /// <summary>
    /// Inner sequence of Stop, Attack and Wait, with idx2 as the current step. Success of a step
    /// advances idx2 and normally returns Running. Any other non-failure result leaves idx2
    /// unchanged.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    { 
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
            idx2++;
            if (idx2 >= 3)
            {
                Reset2(sender);
                return BehaveResult.Success;
            }

            // True only when idx2 has just become 2, i.e. Attack succeeded: Tick2 then calls
            // itself so Wait is ticked in the same pass. Example: Attack Success, idx2 = 2, so
            // Tick5 runs now. If Wait also succeeds, idx2 = 3, the sequence resets and reports
            // Success to the root.
            if (idx2 - 1 == 1)
            {
                return Tick2(sender);
            }

            return BehaveResult.Running;

            case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        }
    
        return BehaveResult.Running;
    
    }

    /// <summary>
    /// Rewinds idx2 and resets the three leaves, but only if Tick2 ran since its last reset.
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

    /// <summary>
    /// Leaf for Stop, id 9 with float parameter 0; same init and reset handling as Tick1.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    { 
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
    /// Resets id 9 through sender and re-arms init3, only if Tick3 ran since its last reset.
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

    /// <summary>
    /// Leaf for Attack, id 2 with float parameter 0; its Success is what lets Tick2 run Wait in the
    /// same pass.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    { 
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
    /// Resets id 2 through sender and re-arms init4, only if Tick4 ran since its last reset.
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

    /// <summary>
    /// Leaf for Wait, id 10 with float parameter 1; its Success finishes the inner sequence and,
    /// through it, the root.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    { 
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
    /// Resets id 10 through sender and re-arms init5, only if Tick5 ran since its last reset.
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
    /// rst flags mark that a node was ticked since it was last reset; idx fields hold the current
    /// step of each sequence and start at 0.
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

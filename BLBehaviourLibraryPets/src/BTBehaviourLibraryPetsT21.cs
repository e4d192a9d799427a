/*
 * Runs a fixed two-step behaviour-tree sequence for one agent: first the StartAnimation action
 * with the string parameter "RunInPlace", then the SeekTarget action with float parameter 1. Tick
 * records the agent and data, evaluates the sequence through Tick0, and clears them again. Each
 * action node calls sender.TickAgent, which uses a delegate bound for that action id or otherwise
 * falls back to the agent's own Tick. Reset requests that arrive during a tick are deferred until
 * the tick ends, and each node's rst flag keeps resets from reaching actions that have not run
 * since their last reset.
 */
using Behave.Runtime;
using Core =  Behave.Runtime.Core;

// [BEHAVE] Behaviour Tree Implementation.

public class BTBehaviourLibraryPetsT21 : Tree
{
    /// <summary>
    /// Holds the id passed to SetActiveComponent by the node being evaluated: 0 for the sequence, 1
    /// and 2 for the two actions.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Holds the action id only while TickAgent or ResetAgent is running; -1 at other times.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter;
    IAgent activeAgent = null;    
    object activeData = null;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    Tree activeReferenceTree = null;

    // Behaviour tree data
    float lastTickTime = 0;
    /// <summary>
    /// Set by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever of
    /// the two was set most recently.
    /// </summary>
    int lastTicked;
    bool tickActive = false;
    bool resetRequest = false;
    bool init = false;

    /// <summary>
    /// The init forwards (AIF) run only on the first tick of an action run. The tick forwards (ATF)
    /// replace the agent's Tick, and the reset forwards (ARF) replace the agent's Reset.
    /// </summary>
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;
    
    /// <summary>
    /// Index of the sequence child to tick next: 0 for StartAnimation, 1 for SeekTarget.
    /// </summary>
    int idx0 = 0;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    /// <summary>
    /// The rst flags record that a node has been ticked since its last reset, so its Reset method
    /// has work to do.
    /// </summary>
    bool rst0 = false;
    
    /// <summary>
    /// The init flags are true when the next tick of that action starts a new run.
    /// </summary>
    bool init1 = true;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    bool rst1 = false;

    bool init2 = true;
    bool rst2 = false;

#region Management
    
    internal BTBehaviourLibraryPetsT21(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Only calls Core.Init, without base.Init, so no agent is bound here.
    /// </summary>
    internal BTBehaviourLibraryPetsT21()
    {
        Core.Init();
    }

    internal BTBehaviourLibraryPetsT21(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        // Binds the agent before forwards are reflected from it.
        base.Init(agent);

        // Reflect agent to get populate forward methods.
        if (reflectAgent)
            this.ReflectForwards(agent);
    }
    
    public override System.Type LibraryActions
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
            return tickActive;
        }
    }
    
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    
    public override float Frequency
    {
        get
        {
            return 3.0f;
        }
    }
    
    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }
    
    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }
    
    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }
    
    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }
    
    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }
    
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            // Mirrors the action into lastTicked; LastTickedDecorator below does the same for
            // decorators.
            lastTicked = (int)lastTickedAction;
        }
    }
    
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    
    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    public override string Name
    {
        get
        {
            return "CAT/CatCollectLoot";
        }
    }
    
    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }
    
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }
    
    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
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

    void SetActiveComponent(int id)
    {
        activeComponent = id;
        // A new active component never keeps a reference tree from an earlier one.
        activeReferenceTree = null;
    }    
    

#endregion    
    
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // While tickActive is true, Reset only records a request; the request is carried out once
        // the evaluation below has finished.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // The tick time is stamped before evaluation, so LastTickTime reflects when this tick
        // began.
        lastTickTime = Resources.Time;
                
        BehaveResult ret = Tick0(sender);
            
        activeData = null;
        activeAgent = null;    
        tickActive = false;

        // Carries out a Reset that was requested during Tick0, now that tickActive is false again.
        if (resetRequest)
            this.Reset(agent, sender, data);

        return ret;
    }
    
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A reset during a tick would clear evaluation state that Tick0 is still using, so it is
        // postponed and Tick runs it afterwards.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // Clear all branch resets.
        resetRequest = false;

        // Reset the tree evaluation.
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Reset0 may call ResetAgent through the sender. The last-ticked markers and the context
        // are cleared only after that.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Forwards in this tree have priority over the agent. If an init forward returns Failure on an
    /// init tick, the tick forward is not called. If it returns anything else, evaluation falls
    /// through to the tick forward, or to the agent's Tick, in the same call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {        
        BehaveResult mResult = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
            {
                mResult = BehaveResult.Failure;
            }
            else if (ATFStartAnimation != null)
            {
                mResult = ATFStartAnimation(sender);
            }
            else
            {
                mResult = sender.ActiveAgent.Tick(sender);
            }
            break;
            
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
            if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
            {
                mResult = BehaveResult.Failure;
            }
            else if (ATFSeekTarget != null)
            {
                mResult = ATFSeekTarget(sender);
            }
            else
            {
                mResult = sender.ActiveAgent.Tick(sender);
            }
            break;
            
            default:
                // Ids other than the two actions are logged and treated as Failure.
                Resources.LogError("Tree evaluation error: Invalid ID: " + (id));
                mResult = BehaveResult.Failure;
            break;
        }
        // Clears the active id and parameters so they are only visible while the action is being
        // ticked.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return mResult;
    }

    /// <summary>
    /// If a reset forward is bound, it handles the reset instead of the agent, and the method
    /// returns early. Otherwise, and for unknown ids, the agent's Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
            
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
            if (ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
            
        }

        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    // Sets an initialization Boolean forward.
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            AIFStartAnimation = init;
            break;
            
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
            AIFSeekTarget = init;
            break;
            
            default:
                return false;                
        }
        return true;
    }

    // Sets a forward to overwrite the ticking of action / task / accessor nodes.
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            ATFStartAnimation = tick;
            break;
            
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
            ATFSeekTarget = tick;
            break;
            
            default:
                return false;                
        }
        return true;
    }
    
    // Sets a forward to overwrite the resetting of action / task / accessor nodes.
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            ARFStartAnimation = reset;
            break;
            
            case (int)BLBehaviourLibraryPets.ActionType.SeekTarget:
            ARFSeekTarget = reset;
            break;
            
            default:
                return false;                
        }
        return true;
    }    
    
    public override void ReflectForwards(object target)
    {
        // A null target leaves every forward as it is.
        if (target == null) return;
        
        // Passes each action id with a method name to the base-class overload, which is meant to
        // bind forwards for it.
        ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            
        ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction");
        
    }
    public override void ResetForwards(object target)
    {
        
        // Hands each of the six forward fields, by reference, to Resources.ClearDelegate together
        // with the target.
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
            
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        
    }

    BehaveResult Tick0(Tree sender)
    {
        // Sequence.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult bhvRes9;
        switch (idx0)
        {
            case 0:
            bhvRes9 = Tick1(sender);
            break;
            
            case 1:
            bhvRes9 = Tick2(sender);
            break;
            
            // An out-of-range index restarts the sequence and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
            
        }
        switch (bhvRes9)
        {
            case BehaveResult.Success:
            idx0++;
            // After the second child succeeds, the whole sequence resets to index 0 and succeeds.
            if (idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            // The first child has just succeeded, so the second child is ticked in the same frame
            // rather than waiting for the next tick.
            if (idx0 - 1 == 0)
            {
              return Tick0(sender);
            }
            else
            {
              return BehaveResult.Running;
            }
            
            case BehaveResult.Failure:
            // A failing child resets the sequence, so the next tick starts again at
            // StartAnimation.
            Reset0(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset0(Tree sender)
    {
        // Skipped unless Tick0 has run since the last reset, so a Reset call before any tick does
        // not reach the agent.
        if (!rst0) return;
        idx0 = 0;
        // Each child reset is itself guarded by its own rst flag, so children that already reset
        // themselves on completion are not reset twice.
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    
    BehaveResult Tick1(Tree sender)
    {
        // Action.
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult bhvRes10;
        // The tree passes itself as sender and goes through its own TickAgent, which is where
        // forwards or the agent handle the action.
        bhvRes10 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "RunInPlace", (float)0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        // While the action returns Running, later ticks pass init false. Once it returns Success
        // or Failure, the next run starts with init true again.
        init1 = (bhvRes10 != BehaveResult.Running);
        if (bhvRes10 == BehaveResult.Success)
        {
            // A completed action is reset right away, which clears rst1 so Reset0 later skips it.
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (bhvRes10 == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        // The same action id and parameters used for ticking are passed to ResetAgent.
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "RunInPlace", (float)0);
        rst1 = false;
    }
    
    BehaveResult Tick2(Tree sender)
    {
        // Action.
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult bhvRes11;
        // SeekTarget receives no string parameter and a float parameter of 1.
        bhvRes11 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, init2, sender, string.Empty, (float)1);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekTarget;
        // Same init handling as StartAnimation: init stays false only while the action keeps
        // running.
        init2 = (bhvRes11 != BehaveResult.Running);
        if (bhvRes11 == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (bhvRes11 == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        // Mirrors the tick call's id and parameters so the reset reaches the same forward or agent
        // handling.
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, sender, string.Empty, (float)1);
        rst2 = false;
    }
    
} // T21

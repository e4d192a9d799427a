/*
 * Runs one behaviour tree, named "PHOENIX/PhoenixAttackFly", one step per Tick call, and keeps
 * index and flag fields so that a branch that returns Running resumes on the next call. Tick
 * stores the agent and data, then descends from Tick0 into Tick1. Tick1 makes a priority choice
 * between a two-step sequence (Tick3, Tick4) and a three-step sequence (Tick6, Tick7, then the
 * nested tree ref8). Leaf steps call sender.TickAgent and sender.ResetAgent with numeric ids. This
 * class's TickAgent and ResetAgent route those ids to delegates installed by SetInitForward,
 * SetTickForward, SetResetForward or ReflectForwards, and otherwise to the sender's active agent.
 * Each TickN sets a rstN flag so that the matching ResetN only unwinds nodes that actually ran,
 * and a Reset that arrives during a tick is held until the tick ends.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryDragonLordT25 : Behave.Runtime.Tree
{
    
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, exposed through
    /// ActiveFloatParameter; TickAgent sets it back to 0 when it finishes.
    /// </summary>
    float activeFloatParameter;
    
    /// <summary>
    /// Holds the agent passed to Tick or Reset only while that call runs; both methods set it back
    /// to null before returning.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    
    /// <summary>
    /// Holds the data object of the current Tick or Reset call and is nulled at the end, in the
    /// same way as activeAgent.
    /// </summary>
    object activeData;
    
    /// <summary>
    /// Set by SetActiveComponent: ref8 while component 8 is active, null for every other component.
    /// </summary>
    Behave.Runtime.Tree activeReferenceTree;
    
    /// <summary>
    /// Taken from Resources.Time at the start of each Tick, before any node runs.
    /// </summary>
    float lastTickTime;
    
    /// <summary>
    /// Receives whichever of the LastTickedAction or LastTickedDecorator setters ran most recently,
    /// so it can hold a value from either enum.
    /// </summary>
    int lastTicked;
    
    /// <summary>
    /// True only between the start and end of Tick; Reset reads it to decide whether to run now or
    /// defer.
    /// </summary>
    bool tickActive;
    
    /// <summary>
    /// Set when Reset is called while tickActive is true; Tick checks it after the tree step
    /// finishes and then performs the held reset.
    /// </summary>
    bool resetRequest;
    
    /// <summary>
    /// The init flag of the latest TickAgent call, exposed by TickInit.
    /// </summary>
    bool init;
    
    /// <summary>
    /// Each of the eight ids handled by TickAgent has three delegates. The first (the AIF/DIF
    /// names) runs before the tick only when init is true. The second (the ATF/DTF names) runs for
    /// the tick, and the third (the ARF/DRF names) runs on reset. Any of them may be null, and
    /// TickAgent and ResetAgent then fall back to the sender's active agent. This trio serves id
    /// 18, which ReflectForwards pairs with "StopAction".
    /// </summary>
    Behave.Runtime.TickForward AIFStop;
    
    Behave.Runtime.TickForward ATFStop;
    
    Behave.Runtime.ResetForward ARFStop;
    
    /// <summary>
    /// Trio for id 17 ("StartAnimationAction"), the id ticked by Tick3 and Tick6 with the strings
    /// "attack_fly_1" and "attack_fly_2".
    /// </summary>
    Behave.Runtime.TickForward AIFStartAnimation;
    
    Behave.Runtime.TickForward ATFStartAnimation;
    
    Behave.Runtime.ResetForward ARFStartAnimation;
    
    /// <summary>
    /// Trio for id 9, paired with "EvadeTargetAction" in ReflectForwards.
    /// </summary>
    Behave.Runtime.TickForward AIFEvadeTarget;
    
    Behave.Runtime.TickForward ATFEvadeTarget;
    
    Behave.Runtime.ResetForward ARFEvadeTarget;
    
    /// <summary>
    /// Trio for id 11, paired with "FlyRandomDirAction" in ReflectForwards.
    /// </summary>
    Behave.Runtime.TickForward AIFFlyRandomDir;
    
    Behave.Runtime.TickForward ATFFlyRandomDir;
    
    Behave.Runtime.ResetForward ARFFlyRandomDir;
    
    /// <summary>
    /// Trio for id 12, paired with "FlyRandomDirHorisontalAction" in ReflectForwards.
    /// </summary>
    Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
    
    Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
    
    Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
    
    /// <summary>
    /// Trio for id 3 ("AttackAction"), the id ticked with an empty string by Tick4 and Tick7.
    /// </summary>
    Behave.Runtime.TickForward AIFAttack;
    
    Behave.Runtime.TickForward ATFAttack;
    
    Behave.Runtime.ResetForward ARFAttack;
    
    /// <summary>
    /// Trio for id 24, paired with "DurationDecorator" in ReflectForwards.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration;
    
    Behave.Runtime.TickForward DTFDuration;
    
    Behave.Runtime.ResetForward DRFDuration;
    
    /// <summary>
    /// Trio for id 28, paired with "IfRandomDecorator" in ReflectForwards.
    /// </summary>
    Behave.Runtime.TickForward DIFIfRandom;
    
    Behave.Runtime.TickForward DTFIfRandom;
    
    Behave.Runtime.ResetForward DRFIfRandom;
    
    /// <summary>
    /// Each rstN flag is set on entry to TickN and cleared by ResetN. ResetN returns at once while
    /// its flag is false, so a reset never reaches nodes that have not run since their last reset.
    /// </summary>
    bool rst0;
    
    /// <summary>
    /// Branch picked by Tick1: 2 routes to Tick2 and 5 routes to Tick5. Reset1 sets it to 0, which
    /// matches neither route.
    /// </summary>
    int idx1;
    
    bool rst1;
    
    /// <summary>
    /// Position in the Tick2 sequence: 0 runs Tick3 and 1 runs Tick4. It survives between ticks
    /// while a child is Running, and Reset2 returns it to 0.
    /// </summary>
    int idx2;
    
    bool rst2;
    
    bool rst3;
    
    bool rst4;
    
    /// <summary>
    /// Position in the Tick5 sequence: 0 runs Tick6, 1 runs Tick7 and 2 runs Tick8 (the nested
    /// tree). Reset5 returns it to 0.
    /// </summary>
    int idx5;
    
    bool rst5;
    
    bool rst6;
    
    bool rst7;
    
    bool rst8;
    /// <summary>
    /// Assigns the same defaults as the field initialisers and calls Core.Init before
    /// base.Init(agent). When reflectAgent is true, it then binds the agent's methods to the eight
    /// ids through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT25(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true, so the agent's methods are
    /// always bound.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT25(Behave.Runtime.IAgent agent) : 
            this(agent, true)
    {
    }
    /// <summary>
    /// Last component index passed to SetActiveComponent, in the range 0–8. Tick does not clear it,
    /// so after a tick it still names the last node entered.
    /// </summary>
    int activeComponent = -1;
    
    /// <summary>
    /// Id of the TickAgent or ResetAgent call in progress, and -1 outside such a call.
    /// </summary>
    int activeID = -1;
    
    string activeStringParameter = string.Empty;
    
    BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    
    BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    
    BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    
    /// <summary>
    /// True while Tick1 must choose a branch. It is set false once the chosen branch returns
    /// Running, so later ticks resume that branch without choosing again. Reset1 sets it true
    /// again.
    /// </summary>
    bool init1 = true;
    
    /// <summary>
    /// The init argument passed for the id-17 leaf in Tick3. It is true when the next call starts a
    /// fresh run, and false while that leaf is still Running.
    /// </summary>
    bool init3 = true;
    
    bool init4 = true;
    
    bool init6 = true;
    
    bool init7 = true;
    
    /// <summary>
    /// Nested tree ticked as the last step of the Tick5 sequence. This single instance keeps its
    /// own progress across ticks until Reset8 resets it.
    /// </summary>
    BTBehaviourLibraryDragonLordT36 ref8 = new BTBehaviourLibraryDragonLordT36();
    /// <summary>
    /// Builds the tree without an agent, so no forwards are reflected; only Core.Init runs.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT25()
    {
        Behave.Runtime.Core.Init();
    }
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryDragonLord.ActionType);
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
            this.activeContext = ((BLBehaviourLibraryDragonLord.ContextType)(value));
        }
    }
    public override float Frequency
    {
        get
        {
            return 3F;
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
    public override Behave.Runtime.IAgent ActiveAgent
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
    /// <summary>
    /// Besides storing the action, the setter copies its integer into lastTicked. Tick3, for
    /// example, sets 17 on sender after each tick of its leaf.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return ((int)(this.lastTickedAction));
        }
        set
        {
            this.lastTickedAction = ((BLBehaviourLibraryDragonLord.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    public override int LastTickedDecorator
    {
        get
        {
            return ((int)(this.lastTickedDecorator));
        }
        // Stores the decorator and also copies its integer into lastTicked, overwriting any action
        // value stored there.
        set
        {
            this.lastTickedDecorator = ((BLBehaviourLibraryDragonLord.DecoratorType)(value));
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
            return "PHOENIX/PhoenixAttackFly";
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
    public override Behave.Runtime.Tree ActiveReferenceTree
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
            return 170;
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
    /// Always reports true; the setter discards the value it is given.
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
    /// Records the node being entered and exposes ref8 as ActiveReferenceTree only for component 8.
    /// Every other id clears the reference, so it is non-null only while Tick8 is the active node.
    /// </summary>
    void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            case 8:
                {
                    this.activeReferenceTree = ref8;
                    return;
                }
            default:
                {
                    this.activeReferenceTree = null;
                    return;
                }
        }
    }
    /// <summary>
    /// The order matters. Agent, data and time are stored before Tick0 so that nodes and forwards
    /// can read them, and they are cleared afterwards. Only after tickActive drops does any held
    /// reset run. For example, if a forward calls Reset during Tick0, that call only sets
    /// resetRequest; the real Reset then runs here with the same agent and data, after Tick0 has
    /// returned its result.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Unwinds the whole tree through Reset0 with the given agent and data available, then returns
    /// the last action, last decorator and context to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // A reset in the middle of a tick is not performed; it is recorded and Tick performs it
        // once Tick0 has returned.
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches a leaf id to its delegates. If init is true and an init delegate exists and
    /// returns Failure, the tick delegate is skipped and Failure is returned. Otherwise the tick
    /// delegate decides the result, or sender.ActiveAgent.Tick when no tick delegate is set. For
    /// example, id 3 with init true, an init delegate returning Success and a tick delegate
    /// returning Running produces Running within the same call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 18:
                {
                    // The && chain calls the init delegate only when init is true and the delegate
                    // is non-null. A Success or Running from it falls through to the tick step in
                    // the same call.
                    if (init && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.ATFStop != null)
                    {
                        result = this.ATFStop(sender);
                    }
                    else
                    {
                        // Without a tick delegate for this id, the agent held by sender is ticked
                        // instead.
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            case 17:
                {
                    if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.ATFStartAnimation != null)
                    {
                        result = this.ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            case 9:
                {
                    if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.ATFEvadeTarget != null)
                    {
                        result = this.ATFEvadeTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            case 11:
                {
                    if (init && this.AIFFlyRandomDir != null && this.AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.ATFFlyRandomDir != null)
                    {
                        result = this.ATFFlyRandomDir(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            case 12:
                {
                    if (init && this.AIFFlyRandomDirHorisontal != null && this.AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.ATFFlyRandomDirHorisontal != null)
                    {
                        result = this.ATFFlyRandomDirHorisontal(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            case 3:
                {
                    if (init && this.AIFAttack != null && this.AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.ATFAttack != null)
                    {
                        result = this.ATFAttack(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            case 24:
                {
                    if (init && this.DIFDuration != null && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.DTFDuration != null)
                    {
                        result = this.DTFDuration(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            case 28:
                {
                    if (init && this.DIFIfRandom != null && this.DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                    }
                    else if (this.DTFIfRandom != null)
                    {
                        result = this.DTFIfRandom(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                }
            // An id outside the eight handled ones is logged and reported as Failure without
            // calling any delegate or agent.
            default:
                {
                    Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                    result = Behave.Runtime.BehaveResult.Failure;
                    break;
                }
        }
        // Parameters are cleared after every path, so ActiveID and the parameter properties are
        // only meaningful during a call.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0F;
        return result;
    }
    /// <summary>
    /// Runs the reset delegate for the id when one is set and returns straight after clearing
    /// activeID. Otherwise, including for ids outside the eight handled ones, the switch falls
    /// through to resetting sender's active agent.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 18:
                {
                    // The early return skips the agent reset below: a set reset delegate replaces
                    // the agent reset rather than adding to it.
                    if (this.ARFStop != null)
                    {
                        this.ARFStop(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
            case 17:
                {
                    if (this.ARFStartAnimation != null)
                    {
                        this.ARFStartAnimation(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
            case 9:
                {
                    if (this.ARFEvadeTarget != null)
                    {
                        this.ARFEvadeTarget(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
            case 11:
                {
                    if (this.ARFFlyRandomDir != null)
                    {
                        this.ARFFlyRandomDir(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
            case 12:
                {
                    if (this.ARFFlyRandomDirHorisontal != null)
                    {
                        this.ARFFlyRandomDirHorisontal(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
            case 3:
                {
                    if (this.ARFAttack != null)
                    {
                        this.ARFAttack(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
            case 24:
                {
                    if (this.DRFDuration != null)
                    {
                        this.DRFDuration(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
            case 28:
                {
                    if (this.DRFIfRandom != null)
                    {
                        this.DRFIfRandom(sender);
                        this.activeID = -1;
                        return;
                    }
                    break;
                }
        }
        // Reached when the id has no reset delegate or is not one of the handled ids; no error is
        // logged for an unknown id here.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0F;
    }
    /// <summary>
    /// Stores the init delegate for one of the eight ids and returns true. For any other id nothing
    /// is stored and it returns false. Passing null clears the slot.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 18:
                {
                    this.AIFStop = init;
                    return true;
                }
            case 17:
                {
                    this.AIFStartAnimation = init;
                    return true;
                }
            case 9:
                {
                    this.AIFEvadeTarget = init;
                    return true;
                }
            case 11:
                {
                    this.AIFFlyRandomDir = init;
                    return true;
                }
            case 12:
                {
                    this.AIFFlyRandomDirHorisontal = init;
                    return true;
                }
            case 3:
                {
                    this.AIFAttack = init;
                    return true;
                }
            case 24:
                {
                    this.DIFDuration = init;
                    return true;
                }
            case 28:
                {
                    this.DIFIfRandom = init;
                    return true;
                }
            default:
                {
                    return false;
                }
        }
    }
    /// <summary>
    /// Works like SetInitForward, but fills the delegate used for ticks.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 18:
                {
                    this.ATFStop = tick;
                    return true;
                }
            case 17:
                {
                    this.ATFStartAnimation = tick;
                    return true;
                }
            case 9:
                {
                    this.ATFEvadeTarget = tick;
                    return true;
                }
            case 11:
                {
                    this.ATFFlyRandomDir = tick;
                    return true;
                }
            case 12:
                {
                    this.ATFFlyRandomDirHorisontal = tick;
                    return true;
                }
            case 3:
                {
                    this.ATFAttack = tick;
                    return true;
                }
            case 24:
                {
                    this.DTFDuration = tick;
                    return true;
                }
            case 28:
                {
                    this.DTFIfRandom = tick;
                    return true;
                }
            default:
                {
                    return false;
                }
        }
    }
    /// <summary>
    /// Works like SetInitForward, but fills the delegate that ResetAgent calls.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 18:
                {
                    this.ARFStop = reset;
                    return true;
                }
            case 17:
                {
                    this.ARFStartAnimation = reset;
                    return true;
                }
            case 9:
                {
                    this.ARFEvadeTarget = reset;
                    return true;
                }
            case 11:
                {
                    this.ARFFlyRandomDir = reset;
                    return true;
                }
            case 12:
                {
                    this.ARFFlyRandomDirHorisontal = reset;
                    return true;
                }
            case 3:
                {
                    this.ARFAttack = reset;
                    return true;
                }
            case 24:
                {
                    this.DRFDuration = reset;
                    return true;
                }
            case 28:
                {
                    this.DRFIfRandom = reset;
                    return true;
                }
            default:
                {
                    return false;
                }
        }
    }
    /// <summary>
    /// Pairs each of the eight ids with a name and hands the pair to the base class along with the
    /// target. A null target leaves every delegate as it was.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null))
        {
            base.ReflectForwards(target, 18, "StopAction");
            base.ReflectForwards(target, 17, "StartAnimationAction");
            base.ReflectForwards(target, 9, "EvadeTargetAction");
            base.ReflectForwards(target, 11, "FlyRandomDirAction");
            base.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
            base.ReflectForwards(target, 3, "AttackAction");
            base.ReflectForwards(target, 24, "DurationDecorator");
            base.ReflectForwards(target, 28, "IfRandomDecorator");
        }
    }
    /// <summary>
    /// Passes all 24 delegate fields by reference to Resources.ClearDelegate, together with the
    /// target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfRandom, target);
    }
    /// <summary>
    /// Root of the tree. When the subtree finishes with Success or Failure it is reset right away
    /// so the next Tick starts fresh; Running leaves the indices and init flags in place for the
    /// next call.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        this.rst0 = true;
        this.SetActiveComponent(0);
        Behave.Runtime.BehaveResult tceRes = this.Tick1(sender);
        switch (tceRes)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            default:
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }
    /// <summary>
    /// The guard makes repeated resets harmless: after the first reset rst0 is false until Tick0
    /// runs again.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender)
    {
        if (!this.rst0)
        {
            return;
        }
        this.Reset1(sender);
        this.rst0 = false;
    }
    /// <summary>
    /// Priority node. It asks the sender's agent to choose only when init1 is true, then keeps
    /// ticking the chosen branch on later calls while that branch returns Running.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        if (this.init1)
        {
            // The int array is passed unchanged to the agent, and its answer is read as a
            // PriorityType. PriorityOutput1 selects the Tick2 sequence and PriorityOutput2 selects
            // the Tick5 sequence.
            switch (((BLBehaviourLibraryDragonLord.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, new int[] {
                                0,
                                1,
                                0,
                                1,
                                3,
                                4}))))
            {
                case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:
                    {
                        this.idx1 = 2;
                        break;
                    }
                case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:
                    {
                        this.idx1 = 5;
                        break;
                    }
                // Any answer other than the two outputs fails the node at once, before any branch
                // is ticked.
                case BLBehaviourLibraryDragonLord.PriorityType.Unknown:
                    {
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                default:
                    {
                        return Behave.Runtime.BehaveResult.Failure;
                    }
            }
        }
        // Failure stays the result if idx1 holds neither 2 nor 5.
        Behave.Runtime.BehaveResult tceRes = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx1)
        {
            case 2:
                {
                    tceRes = this.Tick2(sender);
                    break;
                }
            case 5:
                {
                    tceRes = this.Tick5(sender);
                    break;
                }
        }
        switch (tceRes)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset1(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            // Remembering that a branch is Running stops the next tick from asking for a new
            // priority choice.
            case Behave.Runtime.BehaveResult.Running:
                {
                    this.init1 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
            // Any other result value is reported as Failure without resetting this node.
            default:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
    }
    /// <summary>
    /// Clears the choice so that the next tick asks for a priority again, then resets both
    /// branches. Their own rst flags turn the branch that never ran into a no-op.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (!this.rst1)
        {
            return;
        }
        this.init1 = true;
        this.idx1 = 0;
        this.Reset2(sender);
        this.Reset5(sender);
        this.rst1 = false;
    }
    /// <summary>
    /// Two-step sequence: Tick3, then Tick4. A Success moves idx2 forward and calls Tick2 again, so
    /// the next step starts in the same call. Trace: idx2 0, Tick3 succeeds, idx2 becomes 1, Tick2
    /// re-enters, Tick4 returns Running, and Running is returned. On the next Tick, Tick4 is ticked
    /// directly.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        Behave.Runtime.BehaveResult tceRes;
        switch (this.idx2)
        {
            case 0:
                {
                    tceRes = this.Tick3(sender);
                    break;
                }
            case 1:
                {
                    tceRes = this.Tick4(sender);
                    break;
                }
            // An index past the last step counts as a finished sequence: the node resets and
            // reports Success.
            default:
                {
                    this.Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
        }
        switch (tceRes)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.idx2++;
                    // With both steps done (idx2 reaches 2), the sequence resets and succeeds.
                    if ((this.idx2 >= 2))
                    {
                        this.Reset2(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    // Both cases re-enter Tick2 to run the step now at idx2, so a chain of
                    // immediate successes finishes in one Tick.
                    switch ((this.idx2 - 1))
                    {
                        case 0:
                            {
                                return this.Tick2(sender);
                            }
                        case 1:
                            {
                                return this.Tick2(sender);
                            }
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            // A failing step fails the whole sequence and resets it, so the next run starts again
            // from Tick3.
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset2(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            default:
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }
    /// <summary>
    /// Sets the position back to the first step, then resets both children.
    /// </summary>
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (!this.rst2)
        {
            return;
        }
        this.idx2 = 0;
        this.Reset3(sender);
        this.Reset4(sender);
        this.rst2 = false;
    }
    /// <summary>
    /// Leaf that ticks id 17 on sender with the string "attack_fly_1" and records 17 as sender's
    /// last ticked action. Success or Failure resets the leaf so that its next run starts with init
    /// true.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        Behave.Runtime.BehaveResult tceRes = sender.TickAgent(17, this.init3, sender, "attack_fly_1", 0F);
        sender.LastTickedAction = 17;
        // init3 is false only after Running, so a continuing run is ticked with init false and the
        // init delegate is not called again. Any finished result makes the next call an initial
        // one.
        this.init3 = (tceRes != Behave.Runtime.BehaveResult.Running);
        if ((tceRes == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((tceRes == Behave.Runtime.BehaveResult.Failure))
        {
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Asks sender to reset id 17 with the same string the tick used, but only if this leaf ran
    /// since its last reset.
    /// </summary>
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (!this.rst3)
        {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(17, sender, "attack_fly_1", 0F);
        this.rst3 = false;
    }
    /// <summary>
    /// Leaf that ticks id 3 on sender with an empty string. Its handling of init4 and of the result
    /// matches Tick3.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        Behave.Runtime.BehaveResult tceRes = sender.TickAgent(3, this.init4, sender, string.Empty, 0F);
        sender.LastTickedAction = 3;
        this.init4 = (tceRes != Behave.Runtime.BehaveResult.Running);
        if ((tceRes == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((tceRes == Behave.Runtime.BehaveResult.Failure))
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets id 3 on sender when this leaf ran, and marks the next tick as an initial one.
    /// </summary>
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (!this.rst4)
        {
            return;
        }
        this.init4 = true;
        sender.ResetAgent(3, sender, string.Empty, 0F);
        this.rst4 = false;
    }
    /// <summary>
    /// Three-step sequence: Tick6, Tick7, then the nested tree in Tick8. It advances like Tick2,
    /// re-entering itself after each Success. Trace: Tick6 and Tick7 both succeed at once, so idx5
    /// goes 0→1→2 in one call and Tick8 runs in that same call.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        Behave.Runtime.BehaveResult tceRes;
        switch (this.idx5)
        {
            case 0:
                {
                    tceRes = this.Tick6(sender);
                    break;
                }
            case 1:
                {
                    tceRes = this.Tick7(sender);
                    break;
                }
            case 2:
                {
                    tceRes = this.Tick8(sender);
                    break;
                }
            default:
                {
                    this.Reset5(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
        }
        switch (tceRes)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.idx5++;
                    // Success is reported only after all three steps (idx5 reaching 3); the
                    // sequence is then reset.
                    if ((this.idx5 >= 3))
                    {
                        this.Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    switch ((this.idx5 - 1))
                    {
                        case 0:
                            {
                                return this.Tick5(sender);
                            }
                        case 1:
                            {
                                return this.Tick5(sender);
                            }
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            // Failure of any step resets the whole sequence, including the steps that had already
            // succeeded.
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset5(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            default:
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }
    /// <summary>
    /// Sets the position back to the first step and resets all three children. Each child's guard
    /// skips children that did not run.
    /// </summary>
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (!this.rst5)
        {
            return;
        }
        this.idx5 = 0;
        this.Reset6(sender);
        this.Reset7(sender);
        this.Reset8(sender);
        this.rst5 = false;
    }
    /// <summary>
    /// Leaf that ticks id 17 on sender with the string "attack_fly_2". Apart from that string it
    /// works like Tick3.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        this.rst6 = true;
        this.SetActiveComponent(6);
        Behave.Runtime.BehaveResult tceRes = sender.TickAgent(17, this.init6, sender, "attack_fly_2", 0F);
        sender.LastTickedAction = 17;
        this.init6 = (tceRes != Behave.Runtime.BehaveResult.Running);
        if ((tceRes == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((tceRes == Behave.Runtime.BehaveResult.Failure))
        {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets id 17 on sender with "attack_fly_2" if this leaf ran since its last reset.
    /// </summary>
    void Reset6(Behave.Runtime.Tree sender)
    {
        if (!this.rst6)
        {
            return;
        }
        this.init6 = true;
        sender.ResetAgent(17, sender, "attack_fly_2", 0F);
        this.rst6 = false;
    }
    /// <summary>
    /// Leaf that ticks id 3 on sender with an empty string, in the same way as Tick4.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        this.rst7 = true;
        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult tceRes = sender.TickAgent(3, this.init7, sender, string.Empty, 0F);
        sender.LastTickedAction = 3;
        this.init7 = (tceRes != Behave.Runtime.BehaveResult.Running);
        if ((tceRes == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((tceRes == Behave.Runtime.BehaveResult.Failure))
        {
            this.Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets id 3 on sender if this leaf ran since its last reset.
    /// </summary>
    void Reset7(Behave.Runtime.Tree sender)
    {
        if (!this.rst7)
        {
            return;
        }
        this.init7 = true;
        sender.ResetAgent(3, sender, string.Empty, 0F);
        this.rst7 = false;
    }
    /// <summary>
    /// Runs the nested tree ref8 as a single step. Its Running result keeps this sequence waiting
    /// at idx5 2; Success or Failure resets the nested tree and passes the result up.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        this.rst8 = true;
        this.SetActiveComponent(8);
        // The nested tree receives the agent and data that sender exposes, not this tree's own
        // fields.
        Behave.Runtime.BehaveResult tceRes = ref8.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (tceRes)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset8(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset8(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            default:
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }
    /// <summary>
    /// Resets the nested tree with sender's agent and data, only if Tick8 ran since the last reset.
    /// </summary>
    void Reset8(Behave.Runtime.Tree sender)
    {
        if (!this.rst8)
        {
            return;
        }
        ref8.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        this.rst8 = false;
    }
}

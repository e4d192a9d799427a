/*
 * Runs a fixed behaviour tree for a pet-style agent under the tree name returned by Name, one root
 * pass per call to Tick. Tick26 is a root priority selector that picks either Tick0 or the Tick8
 * sequence. Tick0 is a second priority selector over five stop, animate and wait sequences that
 * differ in animation string and wait value. Tick8 stops, plays "walk", then runs a duration
 * decorator around a random-direction walk. Leaf nodes reach the agent only through
 * sender.TickAgent and sender.ResetAgent, which dispatch by action ID to optional delegates or
 * fall back to the agent's own Tick and Reset. Per-node idx, init and rst fields keep each node's
 * progress between ticks until its Reset method clears them.
 */
using System;
using Behave.Runtime;

#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 809

/// <summary>
/// Each TickN/ResetN pair is one node: TickN advances it and returns Running, Success or Failure,
/// and ResetN clears its state and cascades to its children.
/// </summary>
public class BTBehaviourLibraryPetsT124 : global::Behave.Runtime.Tree
{
    /// <summary>
    /// Constructor used when the tree is bound to an agent; with reflectAgent false no forwards are
    /// attached, so each action later falls back to sender.ActiveAgent.Tick and Reset.
    /// </summary>
    internal BTBehaviourLibraryPetsT124(global::Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // Core.Init runs before Init(agent); the parameterless constructor calls it as well.
        global::Behave.Runtime.Core.Init();

        Init(agent);
        
        // ReflectForwards(object) returns at once for a null target, so a null agent attaches
        // nothing here either.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Shorthand that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT124(global::Behave.Runtime.IAgent agent) : this(agent, true)
    {}
    
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress; reset to 0 when TickAgent
    /// returns.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Index of the node that ran SetActiveComponent last; stays -1 until the first node ticks, and
    /// is not cleared on return.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action or decorator ID of the TickAgent or ResetAgent call in progress, or -1 outside one.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String argument of the current TickAgent or ResetAgent call, for example "idle" or "walk";
    /// empty between calls.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Cast to and from int by ActiveContext; Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Set only while Tick or Reset runs and nulled before they return, so reading ActiveAgent
    /// outside those calls gives null.
    /// </summary>
    private global::Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private global::Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Time read from Resources.Time at the start of the latest Tick; Reset does not change it.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by both setters below, so it holds whichever of an action ID or a decorator ID was
    /// written last.
    /// </summary>
    private int lastTicked;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// True for the whole of a Tick call; Reset reads it to defer itself until the pass ends.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during Tick; Tick runs the deferred Reset after the pass and
    /// Reset clears the flag.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init argument of the latest TickAgent call, exposed through TickInit.
    /// </summary>
    private bool init;
    /// <summary>
    /// Per-node init flags, numbered like their Tick methods. True means the node starts fresh on
    /// its next tick: a selector picks a new child, and a leaf passes init=true so the init forward
    /// runs. Reset sets them back to true.
    /// </summary>
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;
    private bool init13 = true;
    private bool init15 = true;
    private bool init16 = true;
    private bool init17 = true;
    private bool init19 = true;
    private bool init20 = true;
    private bool init21 = true;
    private bool init23 = true;
    private bool init24 = true;
    private bool init25 = true;
    private bool init26 = true;
    
    /// <summary>
    /// Per-ID forwards, three for each of five IDs: an init forward run first when TickAgent gets
    /// init=true, a tick forward that replaces the agent's own Tick, and a reset forward that
    /// replaces the agent's own Reset. Any of them may be null.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFStop;
    private global::Behave.Runtime.TickForward ATFStop;
    private global::Behave.Runtime.ResetForward ARFStop;
    private global::Behave.Runtime.TickForward AIFStartAnimation;
    private global::Behave.Runtime.TickForward ATFStartAnimation;
    private global::Behave.Runtime.ResetForward ARFStartAnimation;
    private global::Behave.Runtime.TickForward AIFWait;
    private global::Behave.Runtime.TickForward ATFWait;
    private global::Behave.Runtime.ResetForward ARFWait;
    private global::Behave.Runtime.TickForward AIFWalkRandomDir;
    private global::Behave.Runtime.TickForward ATFWalkRandomDir;
    private global::Behave.Runtime.ResetForward ARFWalkRandomDir;
    private global::Behave.Runtime.TickForward DIFDuration;
    private global::Behave.Runtime.TickForward DTFDuration;
    private global::Behave.Runtime.ResetForward DRFDuration;
    
    /// <summary>
    /// idxN is the child index or child node number a composite node resumes at; rstN marks that
    /// node N has ticked since its last reset, and ResetN does nothing while it is false.
    /// </summary>
    private int idx0;
    private bool rst0;
    private int idx1;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private int idx8;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private int idx14;
    private bool rst14;
    private bool rst15;
    private bool rst16;
    private bool rst17;
    private int idx18;
    private bool rst18;
    private bool rst19;
    private bool rst20;
    private bool rst21;
    private int idx22;
    private bool rst22;
    private bool rst23;
    private bool rst24;
    private bool rst25;
    private int idx26;
    private bool rst26;
    
    /// <summary>
    /// Builds the tree without Init or any forwards; the Set*Forward methods or ReflectForwards
    /// must attach them later.
    /// </summary>
    internal BTBehaviourLibraryPetsT124()
    {
        global::Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions
    {
        get {return typeof(BLBehaviourLibraryPets.ActionType);}
    }
    
    public override bool TickActive
    {
        get {return tickActive;}
    }
    
    /// <summary>
    /// Stored as the library's ContextType enum; any int is accepted and cast without a range
    /// check.
    /// </summary>
    public override int ActiveContext
    {
        get {return (int)activeContext;}
        set {activeContext = (BLBehaviourLibraryPets.ContextType)value;}
    }
    
    public override float Frequency
    {
        get {return 3.0f;}
    }
    
    public override int ActiveID
    {
        get {return activeID;}
    }
    
    public override string ActiveStringParameter
    {
        get {return activeStringParameter;}
    }
    
    public override float ActiveFloatParameter
    {
        get {return activeFloatParameter;}
    }
    
    public override global::Behave.Runtime.IAgent ActiveAgent
    {
        get {return activeAgent;}
    }
    
    public override object ActiveData
    {
        get {return activeData;}
    }
    
    public override int LastTicked
    {
        get {return lastTicked;}
    }
    
    public override int LastTickedAction
    {
        get {return (int)lastTickedAction;}
        // Writing an action ID also overwrites lastTicked, which LastTickedDecorator shares.
        // Example: after leaf Tick12 sets 30, LastTicked reads 30 until the next write.
        set {lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;}
    }
    public override int LastTickedDecorator
    {
        get {return (int)lastTickedDecorator;}
        // Same as LastTickedAction, but for decorator IDs; Tick11 writes 32 here on every tick.
        set {lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}
    }
    
    public override float LastTickTime
    {
        get {return lastTickTime;}
    }
    
    public override string Name
    {
        get {return "PHOENIX/Wander";}
    }
    
    public override string ToString()
    {
        return Name;
    }
    
    public override int ActiveComponent
    {
        get {return activeComponent;}
    }
    
    public override bool TickInit
    {
        get {return init;}
    }
    
    public override global::Behave.Runtime.Tree ActiveReferenceTree
    {
        get {return activeReferenceTree;}
    }
    
    public override int DataSize
    {
        get {return 126;}
    }
    
    public override bool DebugAvailable
    {
        get {return false;}
    }
    
    public override byte[] AssetData
    {
        get {return null;}
    }
    
    /// <summary>
    /// The getter always returns true and the setter discards its value.
    /// </summary>
    public override bool Plugged
    {
        get {return true;}
        set {}
    }
    
    /// <summary>
    /// Records the node being ticked and clears activeReferenceTree; every TickN calls it first.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }
    
    /// <summary>
    /// Entry point for one root pass. It exposes agent and data to the nodes, runs Tick26, clears
    /// them again, and only then runs any Reset requested during the pass.
    /// </summary>
    public override BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        // Stamped before the pass, so LastTickTime reads the same value for every node in this
        // pass.
        lastTickTime = global::Behave.Runtime.Resources.Time;

        
        // The sender given by the caller is passed down unchanged, so leaf actions are dispatched
        // through that tree's TickAgent and ResetAgent, and its ActiveAgent must not be null while
        // the pass runs.
        BehaveResult result = Tick26(sender);
        // Cleared before the deferred Reset below, which sets them again from its own arguments.
        activeData = null;
        activeAgent = null;

        tickActive = false;
        // tickActive is already false at this point, so the Reset call goes ahead instead of
        // deferring again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Clears every node that ran since its last reset, through the Reset26 cascade. A call that
    /// arrives during Tick only sets resetRequest, so no node's state is wiped halfway through a
    /// pass.
    /// </summary>
    public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;

        // Each ResetN returns at once when its rst flag is false, so only branches ticked since
        // their last reset reach ResetAgent.
        Reset26(sender);

        activeData = null;
        activeAgent = null;

        // After a reset, LastTickedAction, LastTickedDecorator and ActiveContext all read as
        // Unknown; lastTicked keeps its last value.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Runs one action or decorator by ID. For a known ID the order is: if init is true and an init
    /// forward exists, a Failure from it ends the call with Failure; otherwise the tick forward's
    /// result is used, or the agent's own Tick if there is no tick forward. Example: Tick7 calls
    /// TickAgent(29, true, sender, "", 2.0f); with AIFWait null and ATFWait set, ATFWait decides
    /// the result, and ActiveFloatParameter reads 2.0 while it runs.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Despite its name, this local holds the ID being dispatched.
        int agent = id;

        switch (agent)
        {
            case 25:
            // An init forward that returns Running or Success does not end the call; the tick
            // forward or the agent's Tick still runs in the same call.
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFStop != null)
            {
                result = ATFStop(sender);
            }
            else
            {
                // With no tick forward, the agent ticks itself and can read ActiveID,
                // ActiveStringParameter and ActiveFloatParameter from sender.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
            
            
            case 23:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFStartAnimation != null)
            {
                result = ATFStartAnimation(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
            
            
            case 29:
            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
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
            
            
            case 30:
            if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (ATFWalkRandomDir != null)
            {
                result = ATFWalkRandomDir(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
            
            
            case 32:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else if (DTFDuration != null)
            {
                result = DTFDuration(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
            
            
            // Only IDs 23, 25, 29, 30 and 32 are handled; any other ID is logged and fails.
            default:
                global::Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
            break;
        }
        // The per-call values are cleared on every path, so they are valid only while the
        // dispatched code runs.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    
    /// <summary>
    /// Resets one action or decorator by ID, using its reset forward if one is set and the agent's
    /// own Reset otherwise.
    /// </summary>
    public override void ResetAgent(int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int agent = id;

        switch (agent)
        {
            case 25:
            // When a reset forward exists it replaces the agent's Reset, and the method returns
            // after clearing only activeID.
            if (ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
            
            
            case 23:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
            
            
            case 29:
            if (ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
            
            
            case 30:
            if (ARFWalkRandomDir != null)
            {
                ARFWalkRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
            
            
            case 32:
            if (DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
            
            
        }
        // Reached when a known ID has no reset forward, and also for any unknown ID, which is not
        // logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    
    /// <summary>
    /// Stores the init forward for one of the five handled IDs and replaces any earlier one;
    /// passing null removes it.
    /// </summary>
    public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
    {
        int agent = id;
        switch (agent)
        {
            
            case 25:
            {
                AIFStop = init;
                break;
            }
            
            case 23:
            {
                AIFStartAnimation = init;
                break;
            }
            
            case 29:
            {
                AIFWait = init;
                break;
            }
            
            case 30:
            {
                AIFWalkRandomDir = init;
                break;
            }
            
            case 32:
            {
                DIFDuration = init;
                break;
            }
            
            // Unknown IDs store nothing and return false, so callers can tell whether the ID
            // belongs to this tree.
            default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same ID mapping as SetInitForward, for the delegate that replaces the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
    {
        int agent = id;
        switch (agent)
        {
            
            case 25:
            {
                ATFStop = tick;
                break;
            }
            
            case 23:
            {
                ATFStartAnimation = tick;
                break;
            }
            
            case 29:
            {
                ATFWait = tick;
                break;
            }
            
            case 30:
            {
                ATFWalkRandomDir = tick;
                break;
            }
            
            case 32:
            {
                DTFDuration = tick;
                break;
            }
            
            default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same ID mapping again, for the delegate that replaces the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
    {
        int agent = id;
        switch (agent)
        {
            
            case 25:
            {
                ARFStop = reset;
                break;
            }
            
            case 23:
            {
                ARFStartAnimation = reset;
                break;
            }
            
            case 29:
            {
                ARFWait = reset;
                break;
            }
            
            case 30:
            {
                ARFWalkRandomDir = reset;
                break;
            }
            
            case 32:
            {
                DRFDuration = reset;
                break;
            }
            
            default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Passes each handled ID with a name string to the base ReflectForwards overload: 25 Stop, 23
    /// StartAnimation, 29 Wait, 30 WalkRandomDir and 32 Duration, with the Action or Decorator
    /// suffix shown.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            
            ReflectForwards(target, 25, "StopAction");
            
            ReflectForwards(target, 23, "StartAnimationAction");
            
            ReflectForwards(target, 29, "WaitAction");
            
            ReflectForwards(target, 30, "WalkRandomDirAction");
            
            ReflectForwards(target, 32, "DurationDecorator");
        }
    }
    
    /// <summary>
    /// Passes all fifteen forward fields by reference to Resources.ClearDelegate together with
    /// target, covering the init, tick and reset forward of each of the five IDs.
    /// </summary>
    public override void ResetForwards(object target)
    {
        
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.AIFStop, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.ATFStop, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.ResetForward>(ref this.ARFStop, target);
        
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
        
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.AIFWait, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.ATFWait, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.ResetForward>(ref this.ARFWait, target);
        
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.AIFWalkRandomDir, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.ATFWalkRandomDir, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.ResetForward>(ref this.ARFWalkRandomDir, target);
        
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.DIFDuration, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.TickForward>(ref this.DTFDuration, target);
        global::Behave.Runtime.Resources.ClearDelegate<global::Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
    }
    
    /// <summary>
    /// Priority selector over the five three-step sequences, one for each animation string: "idle"
    /// (node 1), "happy" (4), "sad" (14), "sitting" (18) and "sleep" (22). It asks the agent for a
    /// choice only when starting fresh, and then keeps ticking that child until it finishes.
    /// </summary>
    private BehaveResult Tick0(global::Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        // While init0 is false the previous choice in idx0 is kept, so a Running child is resumed
        // instead of reselected.
        if (init0)
        {
            // The agent's SelectTopPriority result is cast to PriorityType. Example:
            // PriorityOutput3 sets idx0 to 14, so this and later ticks go to the "sad" sequence
            // until it ends.
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,2,3,4,6,7,8,9,10,11,12,13,14}))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                idx0 = 1;
                break;
                
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                idx0 = 4;
                break;
                
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
                idx0 = 14;
                break;
                
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput4:
                idx0 = 18;
                break;
                
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput5:
                idx0 = 22;
                break;
                
                // Unknown and any unmapped value fail at once without ticking a child.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        BehaveResult result = BehaveResult.Failure;
        // idx0 holds the child's node number, not its position, so these cases must match the
        // values set in the switch above.
        switch (idx0)
        {
            
            case 1:
            result = Tick1(sender);
            break;
            
            case 4:
            result = Tick4(sender);
            break;
            
            case 14:
            result = Tick14(sender);
            break;
            
            case 18:
            result = Tick18(sender);
            break;
            
            case 22:
            result = Tick22(sender);
            break;
        }
        // A finished child resets the whole selector, so the next run of Tick0 asks for a new
        // choice.
        switch (result)
        {
            case BehaveResult.Success:
                Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                // init0 turns false only while a child is Running, which keeps the choice for the
                // next tick.
                init0 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }
    
    /// <summary>
    /// Sets init0 back to true and idx0 to 0, then resets all five children; each child skips
    /// itself unless it ran.
    /// </summary>
    private void Reset0(global::Behave.Runtime.Tree sender)
    {
        // The rst guard stops the cascade below nodes that have not ticked since their last reset.
        if (!rst0)
        {
            return;
        }
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset14(sender);
        Reset18(sender);
        Reset22(sender);
        rst0 = false;
    }
    
    // ID: 1 Pattern: s[a[25], a[23], a[29]]
    private BehaveResult Tick1(global::Behave.Runtime.Tree sender)
    {
        // Sequence: idx1 is the position of the current child, 0 to 2, kept across ticks while a
        // child is Running.
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = BehaveResult.Success;
        // Positions map to nodes 2 (Stop), 3 ("idle" animation) and 13 (wait with 3.0).
        switch (idx1)
        {
            
            case 0:
            result = Tick2(sender);
            break;
            
            case 1:
            result = Tick3(sender);
            break;
            
            case 2:
            result = Tick13(sender);
            break;
            
            // An index outside 0–2 counts as a finished sequence; it resets and reports Success.
            default:
            Reset1(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // A child's Success moves to the next position, and the recursive call below
                // starts that child in the same tick.
                idx1++;
                if (idx1>=3)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                // After the increment idx1-1 is 0 or 1, so a finished child always leads straight
                // into the next one. Example: Tick2 succeeds, idx1 becomes 1, Tick1 runs Tick3; if
                // that returns Running, Running comes back and the next Tick resumes at Tick3.
                switch (idx1-1)
                {
                    case 0:
                    return Tick1(sender);
                    
                    case 1:
                    return Tick1(sender);
                    
                }
                return BehaveResult.Running;
                
            // Any child's Failure fails the whole sequence and resets it, so the next run starts
            // again at Stop.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx1 back to 0 and resets the three children; a child that already reset itself on
    /// finishing is skipped by its rst guard.
    /// </summary>
    private void Reset1(global::Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset13(sender);
        rst1 = false;
    }
    
    // ID: 2 Pattern: a[25]
    private BehaveResult Tick2(global::Behave.Runtime.Tree sender)
    {
        // Leaf for action 25, the Stop action. rst2 marks it as started so Reset2 will call
        // ResetAgent.
        rst2 = true;
        SetActiveComponent(2);
        // Goes through sender, not this tree, so the sender's forwards or its agent run the
        // action. init2 is true on the first tick of a run.
        BehaveResult result = sender.TickAgent(25, init2, sender, string.Empty, 0.0f);
        // Written on sender as well, so LastTickedAction of the sender tree reads 25 afterwards.
        sender.LastTickedAction = 25;
        // After Running, the next tick passes init=false and the init forward is not run again;
        // after Success or Failure the Reset below sets init2 back to true anyway.
        init2 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
        }
        // Any result other than Success or Failure is reported as Running.
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets init2 back to true and sends ResetAgent with the same ID and arguments the tick used;
    /// skipped if the leaf has not run.
    /// </summary>
    private void Reset2(global::Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        // The same string and float as the tick call are passed, so a reset forward sees the same
        // parameters.
        sender.ResetAgent(25, sender, string.Empty, 0.0f);
        rst2 = false;
    }
    
    // ID: 3 Pattern: a[23]
    private BehaveResult Tick3(global::Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Same leaf pattern with action 23 and the string "idle", which the action reads through
        // ActiveStringParameter.
        BehaveResult result = sender.TickAgent(23, init3, sender, "idle", 0.0f);
        sender.LastTickedAction = 23;
        init3 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset3(global::Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(23, sender, "idle", 0.0f);
        rst3 = false;
    }
    
    // ID: 4 Pattern: s[a[25], a[23], a[29]]
    private BehaveResult Tick4(global::Behave.Runtime.Tree sender)
    {
        // Same sequence logic as Tick1 over nodes 5, 6 ("happy") and 7; unlike Tick1, its wait
        // step passes 2.0 rather than 3.0.
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = BehaveResult.Success;
        switch (idx4)
        {
            
            case 0:
            result = Tick5(sender);
            break;
            
            case 1:
            result = Tick6(sender);
            break;
            
            case 2:
            result = Tick7(sender);
            break;
            
            default:
            Reset4(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx4++;
                if (idx4>=3)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                switch (idx4-1)
                {
                    case 0:
                    return Tick4(sender);
                    
                    case 1:
                    return Tick4(sender);
                    
                }
                return BehaveResult.Running;
                
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset4(global::Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        rst4 = false;
    }
    
    // ID: 5 Pattern: a[25]
    private BehaveResult Tick5(global::Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(25, init5, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 25;
        init5 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset5(global::Behave.Runtime.Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.0f);
        rst5 = false;
    }
    
    // ID: 6 Pattern: a[23]
    private BehaveResult Tick6(global::Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // Action 23 with "happy"; the reset call below passes the same string.
        BehaveResult result = sender.TickAgent(23, init6, sender, "happy", 0.0f);
        sender.LastTickedAction = 23;
        init6 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset6(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset6(global::Behave.Runtime.Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(23, sender, "happy", 0.0f);
        rst6 = false;
    }
    
    // ID: 7 Pattern: a[29]
    private BehaveResult Tick7(global::Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        // Action 29 with float 2.0, which the action reads through ActiveFloatParameter; Reset7
        // passes 2.0 too.
        BehaveResult result = sender.TickAgent(29, init7, sender, string.Empty, 2.0f);
        sender.LastTickedAction = 29;
        init7 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset7(global::Behave.Runtime.Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(29, sender, string.Empty, 2.0f);
        rst7 = false;
    }
    
    /// <summary>
    /// Sequence for the second root branch: Stop (9), "walk" animation (10), then the duration
    /// decorator (11) around the random walk. Same index-stepping and same-tick chaining as Tick1.
    /// </summary>
    private BehaveResult Tick8(global::Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = BehaveResult.Success;
        switch (idx8)
        {
            
            case 0:
            result = Tick9(sender);
            break;
            
            case 1:
            result = Tick10(sender);
            break;
            
            case 2:
            result = Tick11(sender);
            break;
            
            default:
            Reset8(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx8++;
                if (idx8>=3)
                {
                    Reset8(sender);
                    return BehaveResult.Success;
                }
                switch (idx8-1)
                {
                    case 0:
                    return Tick8(sender);
                    
                    case 1:
                    return Tick8(sender);
                    
                }
                return BehaveResult.Running;
                
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset8(global::Behave.Runtime.Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        rst8 = false;
    }
    
    // ID: 9 Pattern: a[25]
    private BehaveResult Tick9(global::Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(25, init9, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 25;
        init9 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset9(global::Behave.Runtime.Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.0f);
        rst9 = false;
    }
    
    // ID: 10 Pattern: a[23]
    private BehaveResult Tick10(global::Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // Action 23 with "walk", the only animation string on this branch.
        BehaveResult result = sender.TickAgent(23, init10, sender, "walk", 0.0f);
        sender.LastTickedAction = 23;
        init10 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset10(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset10(global::Behave.Runtime.Tree sender)
    {
        if (!rst10)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent(23, sender, "walk", 0.0f);
        rst10 = false;
    }
    
    /// <summary>
    /// Decorator node: asks decorator 32 (float 2.0) through TickAgent for a status, then decides
    /// whether to tick child 12. Example: Running leads to a child tick and Running is returned,
    /// and a child that finishes is reset so it can start again next tick. Success leads to one
    /// more child tick whose Success or Failure ends the node. Failure ends the node with Success
    /// without ticking the child.
    /// </summary>
    private BehaveResult Tick11(global::Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        // init11 is passed like a leaf's init flag but changes only on the Running paths and in
        // Reset11, not right after this call.
        BehaveResult result = sender.TickAgent(32, init11, sender, string.Empty, 2.0f);
        // Recorded as a decorator, so the sender's LastTicked reads 32 afterwards.
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
            
            // On decorator Success the child still gets one tick; if it returns Running, the node
            // stays Running and the decorator is asked again next tick.
            switch (Tick12(sender))
            {
                case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success;
                
                case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
                
                default:
                    init11 = false;
                    return BehaveResult.Running;
            }
            break;
            
            // The decorator's Failure is turned into Success for the parent sequence, so Tick8
            // still completes.
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Success;
                
            default:
            
            // While the decorator runs, a finished child is reset and restarted next tick; the
            // node's result stays Running regardless of what the child returned.
            switch (Tick12(sender))
            {
                case BehaveResult.Success:
                case BehaveResult.Failure:
                    Reset12(sender);
                    break;
            }
            // Keeps the decorator from getting init=true again on the next tick of this run.
            init11 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the decorator through ResetAgent(32) with its 2.0 parameter, then resets the child.
    /// </summary>
    private void Reset11(global::Behave.Runtime.Tree sender)
    {
        if (!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(32, sender, string.Empty, 2.0f);
        // Reset12 skips itself if the child already reset after finishing.
        Reset12(sender);
        rst11 = false;
    }
    
    // ID: 12 Pattern: a[30]
    private BehaveResult Tick12(global::Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        // Action 30 with float 0.5, run under the decorator.
        BehaveResult result = sender.TickAgent(30, init12, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 30;
        init12 = result != BehaveResult.Running;
        switch (result)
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
    
    private void Reset12(global::Behave.Runtime.Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        init12 = true;
        sender.ResetAgent(30, sender, string.Empty, 0.5f);
        rst12 = false;
    }
    
    // ID: 13 Pattern: a[29]
    private BehaveResult Tick13(global::Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        // The wait that ends the "idle" sequence, action 29 with 3.0.
        BehaveResult result = sender.TickAgent(29, init13, sender, string.Empty, 3.0f);
        sender.LastTickedAction = 29;
        init13 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset13(global::Behave.Runtime.Tree sender)
    {
        if (!rst13)
        {
            return;
        }
        init13 = true;
        sender.ResetAgent(29, sender, string.Empty, 3.0f);
        rst13 = false;
    }
    
    // ID: 14 Pattern: s[a[25], a[23], a[29]]
    private BehaveResult Tick14(global::Behave.Runtime.Tree sender)
    {
        // Same sequence logic as Tick1 over nodes 15, 16 ("sad") and 17.
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = BehaveResult.Success;
        switch (idx14)
        {
            
            case 0:
            result = Tick15(sender);
            break;
            
            case 1:
            result = Tick16(sender);
            break;
            
            case 2:
            result = Tick17(sender);
            break;
            
            default:
            Reset14(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx14++;
                if (idx14>=3)
                {
                    Reset14(sender);
                    return BehaveResult.Success;
                }
                switch (idx14-1)
                {
                    case 0:
                    return Tick14(sender);
                    
                    case 1:
                    return Tick14(sender);
                    
                }
                return BehaveResult.Running;
                
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset14(global::Behave.Runtime.Tree sender)
    {
        if (!rst14)
        {
            return;
        }
        idx14 = 0;
        Reset15(sender);
        Reset16(sender);
        Reset17(sender);
        rst14 = false;
    }
    
    // ID: 15 Pattern: a[25]
    private BehaveResult Tick15(global::Behave.Runtime.Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = sender.TickAgent(25, init15, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 25;
        init15 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset15(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset15(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset15(global::Behave.Runtime.Tree sender)
    {
        if (!rst15)
        {
            return;
        }
        init15 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.0f);
        rst15 = false;
    }
    
    // ID: 16 Pattern: a[23]
    private BehaveResult Tick16(global::Behave.Runtime.Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        // Action 23 with "sad".
        BehaveResult result = sender.TickAgent(23, init16, sender, "sad", 0.0f);
        sender.LastTickedAction = 23;
        init16 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset16(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset16(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset16(global::Behave.Runtime.Tree sender)
    {
        if (!rst16)
        {
            return;
        }
        init16 = true;
        sender.ResetAgent(23, sender, "sad", 0.0f);
        rst16 = false;
    }
    
    // ID: 17 Pattern: a[29]
    private BehaveResult Tick17(global::Behave.Runtime.Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        // Action 29 with 3.0; the reset below passes 3.0 as well.
        BehaveResult result = sender.TickAgent(29, init17, sender, string.Empty, 3.0f);
        sender.LastTickedAction = 29;
        init17 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset17(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset17(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset17(global::Behave.Runtime.Tree sender)
    {
        if (!rst17)
        {
            return;
        }
        init17 = true;
        sender.ResetAgent(29, sender, string.Empty, 3.0f);
        rst17 = false;
    }
    
    // ID: 18 Pattern: s[a[25], a[23], a[29]]
    private BehaveResult Tick18(global::Behave.Runtime.Tree sender)
    {
        // Same sequence logic over nodes 19, 20 ("sitting") and 21.
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = BehaveResult.Success;
        switch (idx18)
        {
            
            case 0:
            result = Tick19(sender);
            break;
            
            case 1:
            result = Tick20(sender);
            break;
            
            case 2:
            result = Tick21(sender);
            break;
            
            default:
            Reset18(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx18++;
                if (idx18>=3)
                {
                    Reset18(sender);
                    return BehaveResult.Success;
                }
                switch (idx18-1)
                {
                    case 0:
                    return Tick18(sender);
                    
                    case 1:
                    return Tick18(sender);
                    
                }
                return BehaveResult.Running;
                
            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset18(global::Behave.Runtime.Tree sender)
    {
        if (!rst18)
        {
            return;
        }
        idx18 = 0;
        Reset19(sender);
        Reset20(sender);
        Reset21(sender);
        rst18 = false;
    }
    
    // ID: 19 Pattern: a[25]
    private BehaveResult Tick19(global::Behave.Runtime.Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult result = sender.TickAgent(25, init19, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 25;
        init19 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset19(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset19(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset19(global::Behave.Runtime.Tree sender)
    {
        if (!rst19)
        {
            return;
        }
        init19 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.0f);
        rst19 = false;
    }
    
    // ID: 20 Pattern: a[23]
    private BehaveResult Tick20(global::Behave.Runtime.Tree sender)
    {
        rst20 = true;
        SetActiveComponent(20);
        // Action 23 with "sitting".
        BehaveResult result = sender.TickAgent(23, init20, sender, "sitting", 0.0f);
        sender.LastTickedAction = 23;
        init20 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset20(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset20(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset20(global::Behave.Runtime.Tree sender)
    {
        if (!rst20)
        {
            return;
        }
        init20 = true;
        sender.ResetAgent(23, sender, "sitting", 0.0f);
        rst20 = false;
    }
    
    // ID: 21 Pattern: a[29]
    private BehaveResult Tick21(global::Behave.Runtime.Tree sender)
    {
        rst21 = true;
        SetActiveComponent(21);
        BehaveResult result = sender.TickAgent(29, init21, sender, string.Empty, 3.0f);
        sender.LastTickedAction = 29;
        init21 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset21(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset21(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset21(global::Behave.Runtime.Tree sender)
    {
        if (!rst21)
        {
            return;
        }
        init21 = true;
        sender.ResetAgent(29, sender, string.Empty, 3.0f);
        rst21 = false;
    }
    
    // ID: 22 Pattern: s[a[25], a[23], a[29]]
    private BehaveResult Tick22(global::Behave.Runtime.Tree sender)
    {
        // Same sequence logic over nodes 23, 24 ("sleep") and 25.
        rst22 = true;
        SetActiveComponent(22);
        BehaveResult result = BehaveResult.Success;
        switch (idx22)
        {
            
            case 0:
            result = Tick23(sender);
            break;
            
            case 1:
            result = Tick24(sender);
            break;
            
            case 2:
            result = Tick25(sender);
            break;
            
            default:
            Reset22(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx22++;
                if (idx22>=3)
                {
                    Reset22(sender);
                    return BehaveResult.Success;
                }
                switch (idx22-1)
                {
                    case 0:
                    return Tick22(sender);
                    
                    case 1:
                    return Tick22(sender);
                    
                }
                return BehaveResult.Running;
                
            case BehaveResult.Failure:
                Reset22(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset22(global::Behave.Runtime.Tree sender)
    {
        if (!rst22)
        {
            return;
        }
        idx22 = 0;
        Reset23(sender);
        Reset24(sender);
        Reset25(sender);
        rst22 = false;
    }
    
    // ID: 23 Pattern: a[25]
    private BehaveResult Tick23(global::Behave.Runtime.Tree sender)
    {
        rst23 = true;
        SetActiveComponent(23);
        BehaveResult result = sender.TickAgent(25, init23, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 25;
        init23 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset23(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset23(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset23(global::Behave.Runtime.Tree sender)
    {
        if (!rst23)
        {
            return;
        }
        init23 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.0f);
        rst23 = false;
    }
    
    // ID: 24 Pattern: a[23]
    private BehaveResult Tick24(global::Behave.Runtime.Tree sender)
    {
        rst24 = true;
        SetActiveComponent(24);
        // Action 23 with "sleep".
        BehaveResult result = sender.TickAgent(23, init24, sender, "sleep", 0.0f);
        sender.LastTickedAction = 23;
        init24 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset24(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset24(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset24(global::Behave.Runtime.Tree sender)
    {
        if (!rst24)
        {
            return;
        }
        init24 = true;
        sender.ResetAgent(23, sender, "sleep", 0.0f);
        rst24 = false;
    }
    
    // ID: 25 Pattern: a[29]
    private BehaveResult Tick25(global::Behave.Runtime.Tree sender)
    {
        rst25 = true;
        SetActiveComponent(25);
        // Action 29 with 3.0, the last step of the "sleep" sequence.
        BehaveResult result = sender.TickAgent(29, init25, sender, string.Empty, 3.0f);
        sender.LastTickedAction = 29;
        init25 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset25(sender);
                return BehaveResult.Success;
                
            case BehaveResult.Failure:
                Reset25(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset25(global::Behave.Runtime.Tree sender)
    {
        if (!rst25)
        {
            return;
        }
        init25 = true;
        sender.ResetAgent(29, sender, string.Empty, 3.0f);
        rst25 = false;
    }
    
    /// <summary>
    /// Root priority selector run by Tick. The agent chooses between Tick0 (PriorityOutput1) and
    /// Tick8 (PriorityOutput2), and the choice holds until that branch succeeds or fails.
    /// </summary>
    private BehaveResult Tick26(global::Behave.Runtime.Tree sender)
    {
        rst26 = true;
        SetActiveComponent(26);
        // Reselection happens only on the first tick after a reset or after the previous branch
        // finished.
        if (init26)
        {
            // Note the two-entry array here, compared with the larger array in Tick0.
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1}))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                idx26 = 0;
                break;
                
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                idx26 = 8;
                break;
                
                // A failed choice returns Failure without resetting, so init26 stays true and the
                // next Tick asks the agent again.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        BehaveResult result = BehaveResult.Failure;
        // idx26 holds node numbers 0 and 8 rather than positions. Example: PriorityOutput2 stores
        // 8 and Tick8 runs on this and later ticks.
        switch (idx26)
        {
            
            case 0:
            result = Tick0(sender);
            break;
            
            case 8:
            result = Tick8(sender);
            break;
        }
        // A finished branch resets the whole tree below the root, clearing every started node.
        switch (result)
        {
            case BehaveResult.Success:
                Reset26(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset26(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                // Keeps the branch choice for the next Tick call while the chosen branch is
                // Running.
                init26 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }
    
    /// <summary>
    /// Top of the reset cascade called by Reset. It restores init26 and idx26, then resets both
    /// branches; each subtree does work only if it was ticked.
    /// </summary>
    private void Reset26(global::Behave.Runtime.Tree sender)
    {
        if (!rst26)
        {
            return;
        }
        init26 = true;
        idx26 = 0;
        // Both branches are reset, but only the one whose rst flag is set does any work.
        Reset0(sender);
        Reset8(sender);
        rst26 = false;
    }
}

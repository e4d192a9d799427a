/*
 * Runs a fixed four-step sequence on a pet agent: action 25 ("StopAction"), then action 23
 * ("StartAnimationAction") with the string "Shiver2", then action 28 ("TeleportToTargetAction")
 * with the float 12.0, then action 29 ("WaitAction") with the float 0.1. Tick stores the agent and
 * data, and Tick0 picks the current step by idx0. Each step calls sender.TickAgent, which routes
 * the action id to its bound init and tick forwards or falls back to the agent's own Tick. A Reset
 * that arrives during a tick is held until the tick ends. Forwards are bound by reflection on the
 * agent or set one id at a time.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT89 : Tree
{
    #region Members
    /// <summary>
    /// The active agent, data and float parameter hold values only while a Tick, Reset, TickAgent
    /// or ResetAgent call is running, and are cleared when it returns.
    /// </summary>
    private float           activeFloatParameter       = 0.0f;
    private IAgent          activeAgent                = null;
    private object          activeData                 = null;
    private Tree            activeReferenceTree        = null;
    /// <summary>
    /// Stays -1 until the first Tick, which stamps it with Resources.Time.
    /// </summary>
    private float           lastTickTime               = -1.0f;
    private int             lastTicked                 = -1;
    /// <summary>
    /// Set only for the length of Tick, so a Reset arriving in the middle of it can be deferred
    /// through resetRequest.
    /// </summary>
    private bool            tickActive                 = false;
    private bool            resetRequest               = false;
    private bool            init                       = true;
    /// <summary>
    /// Each action keeps three delegates: an init forward, called only on the action's first tick;
    /// a tick forward, called on every tick; and a reset forward. A null delegate means the agent's
    /// own Tick or Reset is used instead.
    /// </summary>
    private TickForward     AIFStop                    = null;
    private TickForward     ATFStop                    = null;
    private ResetForward    ARFStop                    = null;

    
    private TickForward     AIFStartAnimation          = null;
    private TickForward     ATFStartAnimation          = null;
    private ResetForward    ARFStartAnimation          = null;

    
    private TickForward     AIFWait                    = null;
    private TickForward     ATFWait                    = null;
    private ResetForward    ARFWait                    = null;

    
    private TickForward     AIFTeleportToTarget        = null;
    private TickForward     ATFTeleportToTarget        = null;
    private ResetForward    ARFTeleportToTarget        = null;

    #endregion
    #region Ctor
    /// <summary>
    /// Binds the tree to the agent and, when reflectAgent is true, looks up the agent's action
    /// methods by name to fill the forward delegates.
    /// </summary>
    internal BTBehaviourLibraryPetsT89 (IAgent agent, bool reflectAgent)
    {
        Core.Init ();

        Init (agent);

        if (reflectAgent)
            ReflectForwards (agent);
    }

    internal BTBehaviourLibraryPetsT89 (IAgent agent) : this (agent, true)
    {

    }

    /// <summary>
    /// Runs only Core.Init, so no agent is bound and no forwards are set.
    /// </summary>
    internal BTBehaviourLibraryPetsT89 ()
    {
        Core.Init ();
    }
    #endregion
    #region Properties
    private int activeComponent = -1;
    public override int ActiveComponent { get { return activeComponent; } }

    private int activeID = -1;
    public override int ActiveID { get { return activeID; } }

    private string activeStringParameter = string.Empty;
    public override string ActiveStringParameter { get { return activeStringParameter; } }

    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType) value; } }

    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    /// <summary>
    /// Writing either this setter or LastTickedDecorator also overwrites lastTicked, so LastTicked
    /// holds whichever of the two was written most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int) lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = (int) lastTickedAction; } }

    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }

    /// <summary>
    /// One first-tick flag per step. A flag drops to false while its step returns Running, so the
    /// init forward runs only once per run of that step.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;

    public override System.Type  LibraryActions              { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    public override bool                TickActive                 { get { return tickActive; } }
    public override float                Frequency                  { get { return 5.0f; } }
    public override float               ActiveFloatParameter       { get { return activeFloatParameter; } }
    public override IAgent              ActiveAgent                { get { return activeAgent; } }
    public override object              ActiveData                 { get { return activeData; } }
    public override int                 LastTicked                 { get { return lastTicked; } }
    public override float               LastTickTime               { get { return lastTickTime; } }
    public override string              Name                       { get { return "MATI/TeleportFrom"; } }
    public override string ToString () { return Name; }        
    public override bool                TickInit                   { get { return init; } }    
    
    public override Tree                ActiveReferenceTree        { get { return activeReferenceTree; } }
    public override int                DataSize                   { get { return 56; } }
    public override bool                DebugAvailable             { get { return false; } }
    public override byte[]              AssetData                  { get { return null; } }

    /// <summary>
    /// Always reports true, and assigning a value has no effect.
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
    #endregion
    #region Methods
    /// <summary>
    /// Clearing the reference tree here means that moving to another component never leaves a stale
    /// tree reported by ActiveReferenceTree.
    /// </summary>
    private void SetActiveComponent (int id) { activeComponent = id; activeReferenceTree = null; }
    /// <summary>
    /// Ticks the sequence once and returns Success, Failure or Running. A Reset requested from
    /// inside Tick0 runs only after the agent and data have been cleared and tickActive is false.
    /// </summary>
    public override BehaveResult Tick (IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0 (sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        if (resetRequest)
            Reset (agent, sender, data);

        return result;
    }    
    /// <summary>
    /// While a tick is in progress this only raises resetRequest and returns, and Tick carries out
    /// the reset afterwards. Otherwise it unwinds every started step through Reset0 and puts the
    /// last-ticked and context values back to Unknown.
    /// </summary>
    public override void Reset (IAgent agent, Tree sender, object data)
    { 
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0 (sender);
        activeData = null;
        activeAgent = null;

        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }        
    /// <summary>
    /// When init is true and the init forward returns Failure, the result is Failure and the tick
    /// forward is skipped. An init result of Success or Running goes straight on to the tick
    /// forward, or to sender.ActiveAgent.Tick when none is bound, in the same call. Any id other
    /// than 25, 23, 29 or 28 is logged and fails.
    /// </summary>
    public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;        
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;        

        switch (id)
        {
            case 25:                 if (init && AIFStop != null && AIFStop (sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop (sender); else result = sender.ActiveAgent.Tick (sender); break;
            case 23:                 if (init && AIFStartAnimation != null && AIFStartAnimation (sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation (sender); else result = sender.ActiveAgent.Tick (sender); break;
            case 29:                 if (init && AIFWait != null && AIFWait (sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFWait != null) result = ATFWait (sender); else result = sender.ActiveAgent.Tick (sender); break;
            case 28:                 if (init && AIFTeleportToTarget != null && AIFTeleportToTarget (sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFTeleportToTarget != null) result = ATFTeleportToTarget (sender); else result = sender.ActiveAgent.Tick (sender); break;
            default: Resources.LogError ("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    /// <summary>
    /// A bound reset forward takes the place of the agent's own Reset and returns early. An unbound
    /// id, or any id outside the four handled, falls through to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 25: if (ARFStop != null) { ARFStop (sender); activeID = -1; return; } break;
            case 23: if (ARFStartAnimation != null) { ARFStartAnimation (sender); activeID = -1; return; } break;
            case 29: if (ARFWait != null) { ARFWait (sender); activeID = -1; return; } break;
            case 28: if (ARFTeleportToTarget != null) { ARFTeleportToTarget (sender); activeID = -1; return; } break;
        }
        sender.ActiveAgent.Reset (sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }    

    /// <summary>
    /// Returns false and changes nothing for an unknown id. Passing null for a known id removes
    /// that action's init forward.
    /// </summary>
    public override bool SetInitForward (int id, TickForward init)
    {
        switch (id)
        {
            case 25: AIFStop = init; break;
            case 23: AIFStartAnimation = init; break;
            case 29: AIFWait = init; break;
            case 28: AIFTeleportToTarget = init; break;
            default: return false;
        } 
        return true;
    }

    public override bool SetTickForward (int id, TickForward tick)
    {
        switch (id)
        {
            case 25: ATFStop = tick; break;
            case 23: ATFStartAnimation = tick; break;
            case 29: ATFWait = tick; break;
            case 28: ATFTeleportToTarget = tick; break;
            default: return false;
        } 
        return true;
    }

    public override bool SetResetForward (int id, ResetForward reset)
    {
        switch (id)
        {
            case 25: ARFStop = reset; break;
            case 23: ARFStartAnimation = reset; break;
            case 29: ARFWait = reset; break;
            case 28: ARFTeleportToTarget = reset; break;
            default: return false;
        } 
        return true;
    }
    /// <summary>
    /// A null target binds nothing. Each id is matched to the name of one action method on the
    /// target.
    /// </summary>
    public override void ReflectForwards (object target)
    {
        if (target != null)
        {
            
            ReflectForwards (target, 25, "StopAction");
            
            ReflectForwards (target, 23, "StartAnimationAction");
            
            ReflectForwards (target, 29, "WaitAction");
            
            ReflectForwards (target, 28, "TeleportToTargetAction");
            

        }
    }        
    /// <summary>
    /// Passes every one of the twelve forward fields, by reference, to Resources.ClearDelegate
    /// together with the target.
    /// </summary>
    public override void ResetForwards (object target)
    { 
        
        Resources.ClearDelegate (ref AIFStop, target);
        Resources.ClearDelegate (ref ATFStop, target);
        Resources.ClearDelegate (ref ARFStop, target);
        
        Resources.ClearDelegate (ref AIFStartAnimation, target);
        Resources.ClearDelegate (ref ATFStartAnimation, target);
        Resources.ClearDelegate (ref ARFStartAnimation, target);
        
        Resources.ClearDelegate (ref AIFWait, target);
        Resources.ClearDelegate (ref ATFWait, target);
        Resources.ClearDelegate (ref ARFWait, target);
        
        Resources.ClearDelegate (ref AIFTeleportToTarget, target);
        Resources.ClearDelegate (ref ATFTeleportToTarget, target);
        Resources.ClearDelegate (ref ARFTeleportToTarget, target);
        
    }        
    /// <summary>
    /// idx0 is the index of the step currently running (0 to 3). Each rst flag records that its
    /// level has ticked since its last reset, so reset calls reach only the steps that actually
    /// started.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    /// <summary>
    /// Moves forward at most one step per call. For example, when every action succeeds at once,
    /// the first three calls return Running with idx0 going to 1, 2 and 3, and the fourth call
    /// takes idx0 to 4, resets the sequence and returns Success. Any failing step resets the whole
    /// sequence and returns Failure, so the next tick starts again at step 0.
    /// </summary>
    private BehaveResult Tick0 (Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0: result = Tick1 (sender); break;
            case 1: result = Tick2 (sender); break;
            case 2: result = Tick3 (sender); break;
            case 3: result = Tick4 (sender); break;
            // Unreachable while idx0 stays within 0 to 3. It resets the sequence and treats it as
            // done.
            default:
                Reset0 (sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:                 
                idx0++;
                if (idx0 >= 4)
                {
                    Reset0 (sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0 (sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Does nothing unless Tick0 has run since the last reset. Reset1 to Reset4 each skip
    /// themselves when their own step never ticked.
    /// </summary>
    private void Reset0 (Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        
        rst0 = false;
    }
    /// <summary>
    /// The step returns Success or Failure exactly as the action does, and then resets itself so
    /// its init flag is true again for the next run of the sequence.
    /// </summary>
    private BehaveResult Tick1 (Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent (25, init1, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 25;
        // After a Running result the next call passes init = false, so TickAgent does not run the
        // init forward a second time.
        init1 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent (25, sender, string.Empty, 0.0f);
        rst1 = false;
    }
    private BehaveResult Tick2 (Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // "Shiver2" reaches the action as ActiveStringParameter while TickAgent runs.
        BehaveResult result = sender.TickAgent (23, init2, sender, "Shiver2", 0.0f);
        sender.LastTickedAction = 23;
        init2 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent (23, sender, "Shiver2", 0.0f);
        rst2 = false;
    }
    private BehaveResult Tick3 (Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // The value 12.0 reaches the action as ActiveFloatParameter, and Reset3 passes the same
        // value when it resets the step.
        BehaveResult result = sender.TickAgent (28, init3, sender, string.Empty, 12.0f);
        sender.LastTickedAction = 28;
        init3 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent (28, sender, string.Empty, 12.0f);
        rst3 = false;
    }
    private BehaveResult Tick4 (Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // The final step. Its Success is what takes idx0 to 4 in Tick0 and completes the sequence.
        BehaveResult result = sender.TickAgent (29, init4, sender, string.Empty, 0.1f);
        sender.LastTickedAction = 29;
        init4 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Passes the same 0.1 float as Tick4 to ResetAgent, so a bound reset forward sees the same
    /// parameter the step was ticked with.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent (29, sender, string.Empty, 0.1f);
        rst4 = false;
    }
    #endregion
}

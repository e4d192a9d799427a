/*
 * Evaluates a fixed sequence of seven agent actions as a behaviour tree: stop, start animation
 * with string parameter "Die", die effect, notify death, adjust experience, wait with float
 * parameter 1, then destroy. Tick wraps each evaluation and holds the agent and data only while it
 * runs, and Tick0 moves the cursor idx0 through the leaf methods Tick1 to Tick7, each of which
 * calls sender.TickAgent with its action ID. TickAgent turns an ID into a call on a registered
 * forward delegate, on a typed BABehaviourLibrary_BehaviourImpl agent, or on the generic agent
 * Tick, and ResetAgent does the same for resets. Per-leaf init and rst flags record which leaves
 * must get an init call and which need resetting, and a Reset requested during a tick is held back
 * until the tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Node context of group 'MOB/InsectDeath'
/// </summary>
public class BTBehaviourLibraryT25 : Tree
{
    /// <summary>
    /// Set by SetActiveComponent to the node being evaluated (0 for the sequence, 1 to 7 for the
    /// leaves) and never set back to -1 by this class after the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// The action ID that TickAgent or ResetAgent is currently dispatching; both set it back to -1
    /// when they finish, so -1 means no action call is in progress.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data passed to Tick or Reset; they are non-null only while one of those calls runs
    /// and are cleared right after the root evaluation returns.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Reset puts the context, last ticked action and last ticked decorator back to Unknown.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    private float lastTickTime;
    /// <summary>
    /// Shared by the action and decorator setters, so it holds whichever of the two was set most
    /// recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only for the duration of Tick; Reset checks it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick; Tick checks it after clearing tickActive and then
    /// performs the reset.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init value of the most recent TickAgent call; it is not cleared when TickAgent returns.
    /// </summary>
    private bool init;
    /// <summary>
    /// init1 to init7 start true so that each leaf passes init = true to TickAgent on its first
    /// run; a leaf sets its flag false while its action reports Running and back to true when it
    /// finishes or is reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    /// <summary>
    /// Forward delegates per action: AIF is called on the init tick, ATF on every tick, ARF on
    /// reset. Any that is null makes TickAgent or ResetAgent fall back to methods on the agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;
    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;
    private TickForward AIFAdjustExperience;
    private TickForward ATFAdjustExperience;
    private ResetForward ARFAdjustExperience;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    /// <summary>
    /// Index of the next child of the sequence to tick, from 0 to 6; it persists across ticks so a
    /// Running child is ticked again next time, and Reset0 returns it to 0.
    /// </summary>
    private int idx0;
	/// <summary>
	/// rst0 to rst7 mark nodes ticked since their last reset; each ResetN returns at once while its
	/// flag is false, so a reset only reaches ResetAgent for actions that actually ran.
	/// </summary>
	private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;

    /// <summary>
    /// Internal constructor.
    /// <param name="agent">Root agent</param>
    /// <param name="reflectAgent">Reflects IAgent forward instances when true</param>
    /// </summary>
    internal BTBehaviourLibraryT25(IAgent agent, bool reflectAgent)
    {
        // Core.Init runs before Init(agent) in every constructor path that takes an agent, and the
        // parameterless constructor runs only Core.Init.
        Core.Init();
        Init(agent);
        // When reflectAgent is false no forwards are bound here; TickAgent and ResetAgent still
        // reach a BABehaviourLibrary_BehaviourImpl agent through their typed fallback branches.
        if (reflectAgent) ReflectForwards(agent);
    }
    
    /// <summary>
    /// Internal constructor.
    /// <param name="agent">Root agent</param>
    /// </summary>
    internal BTBehaviourLibraryT25(IAgent agent) : this (agent, true) {}
    
    /// <summary>
    /// Internal constructor.
    /// <param name="agent">Root agent</param>
    /// </summary>
    internal BTBehaviourLibraryT25(BABehaviourLibrary_BehaviourImpl agent) : this ((IAgent)agent, false) {}

    /// <summary>
    /// Internal constructor.
    /// </summary>
    internal BTBehaviourLibraryT25()
    {   
        // Builds a tree without calling Init or binding forwards.
        Core.Init();
    }
    
    /// <summary>
    /// Target action type
    /// </summary>
    public override Type LibraryActions { get {return typeof(BLBehaviourLibrary.ActionType); } }
    
    /// <summary>
    /// Tick is being executed
    /// </summary>
    public override bool TickActive { get { return tickActive; } }
    
    /// <summary>
    /// Active context ID
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
    
    /// <summary>
    /// Tick frequency
    /// </summary>
    public override float Frequency { get { return 1f;}}
    
    /// <summary>
    /// Agent-specific current ID
    /// </summary>
    public override int ActiveID { get { return activeID; } }
    
    /// <summary>
    /// Agent-specific string parameter
    /// </summary>
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    
    /// <summary>
    /// Agent-specific float parameter
    /// </summary>
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    
    /// <summary>
    /// Active agent
    /// </summary>
    public override IAgent ActiveAgent { get { return activeAgent; } }
    
    /// <summary>
    /// Data being handled in the current tick
    /// </summary>
    public override object ActiveData { get { return activeData; } }
    
    /// <summary>
    /// Last ticked combined ID
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }
    
    /// <summary>
    /// Last ticked action ID
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        // Setting an action also overwrites lastTicked with the same number, replacing any
        // decorator value stored there.
        set { lastTickedAction = (BLBehaviourLibrary.ActionType)value;
              lastTicked = (int)lastTickedAction; }
    }
    
    /// <summary>
    /// Last ticked decorator ID
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        // Mirrors the action setter: lastTicked takes the decorator value, replacing any action
        // value.
        set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
              lastTicked = (int)lastTickedDecorator; }
    }
    
    /// <summary>
    /// Tick time for last node
    /// </summary>
    public override float LastTickTime { get { return lastTickTime; } }
    
    /// <summary>
    /// Source filename
    /// </summary>
    public override string Name { get { return "MOB/InsectDeath"; } }
	
	/// <summary>
    /// Name override for ToString
	/// </summary>
	/// <returns>Source filename</returns>
	public override string ToString() { return Name; }
    
    /// <summary>
    /// Active component ID
    /// </summary>
    public override int ActiveComponent {get{return activeComponent;}}
    
    /// <summary>
    /// Init state of the current agent tick
    /// </summary>
    public override bool TickInit { get { return init; } }
    
    /// <summary>
    /// Active referenced tree
    /// </summary>
    public override Tree ActiveReferenceTree { get {return activeReferenceTree; } }
    
    /// <summary>
    /// Bytes required to store a snapshot
    /// </summary>
    public override int DataSize { get {return 71; } }
    
    /// <summary>
    /// Debugger trees indices available under this root
    /// </summary>
    public override bool DebugAvailable { get {return false; } }
    
    /// <summary>
    /// Unplugged asset data
    /// </summary>
    public override byte[] AssetData { get {return null; } }
    
    /// <summary>
    /// Editor exported state.
    /// </summary>
    public override bool Plugged { get {return true; } set {} }
    
    /// <summary>
    /// Changes the active component
    /// </summary>
    /// <param name="id">Active component numeric ID</param>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        // The switch has only a default case, so every component ID, including 0 to 7, leaves
        // activeReferenceTree null.
        switch (id)
        {
            default:
            activeReferenceTree = null;
            break;
        }
    }
    
    /// <summary>
    /// Main evaluation method
    /// </summary>
    /// <param name="agent">Active agent</param>
    /// <param name="sender">Active tree</param>
    /// <param name="data">Host reference</param>
    /// <returns>Tick return value for the component</returns>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Raising tickActive first means any Reset call made from inside the evaluation only sets
        // resetRequest instead of clearing state mid-tick.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // The timestamp is taken once before evaluation, so every node in this tick shares it.
        lastTickTime = Resources.Time;
        BehaveResult res = Tick0(sender);
        // Agent and data are cleared before tickActive is lowered, so Reset, whether deferred or
        // not, receives them again through its own parameters.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs the deferred reset now that tickActive is false; the result computed before the
        // reset is still returned.
        if (resetRequest) Reset(agent, sender, data);
        return res;
    }

    /// <summary>
    /// Main reset method
    /// </summary>
    /// <param name="agent">Active agent</param>
    /// <param name="sender">Active tree</param>
    /// <param name="data">Host reference</param>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Called during a tick, the reset is only recorded and runs when Tick finishes, so Tick0
        // is never cut off by Reset0 on the same call stack.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // Cleared before Reset0 so a reset requested again later is not lost, and so Tick does not
        // repeat this one.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing unless the sequence has ticked since its last reset, so calling
        // Reset twice in a row only resets the actions once.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clears the recorded action and decorator fields directly, without going through the
        // setters, so lastTicked keeps its previous value.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Agent tick method.
    /// <param name="id">Agent's identifier numeric identifier</param>
    /// <param name="init">True when its the first time the node ticks before a full flow or reset</param>
    /// <param name="sender">Active tree</param>
    /// <param name="stringParameter">Parameter defined in the node</param>
    /// <param name="floatParameter">Parameter defined in the node</param>
    /// <returns>Agent evaluation result</returns>
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Starts as Success; every known ID and the default case overwrite it before the switch
        // ends.
        BehaveResult result = BehaveResult.Success;
        
        // Stores the call's ID, init flag and node parameters where the agent's own methods can
        // read them through the Active* properties during the call.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Each case follows one pattern: on an init tick, run the init forward if set, otherwise
        // the typed agent's Init method, and stop with Failure if that fails; then tick through
        // the tick forward, the typed agent's Tick method, or the generic agent Tick, in that
        // order.
        switch (id)
        {
            case 29:
            
                // StopAction
                if (init)
                {
                    // A registered init forward replaces the typed agent's Init method entirely;
                    // only a Failure result stops the action, so Success or Running both continue
                    // to the tick step below.
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // The tick step runs on the init tick as well, so an action that initialises
                // successfully is also ticked within the same call.
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                }
                else
                {
                    // Agents that are not BABehaviourLibrary_BehaviourImpl get no init call at all
                    // and are ticked through the generic IAgent Tick.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8:
            
                // DieEffectAction
                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // Same init-then-tick pattern as the stop action, for ID 8.
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 19:
            
                // NotifyDeathAction
                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // Same pattern for ID 19.
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 1:
            
                // AdjustExperienceAction
                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // Same pattern for ID 1.
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 34:
            
                // WaitAction
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // Same pattern for ID 34; the float parameter 1 given by Tick6 is available to the
                // agent through ActiveFloatParameter during this call.
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 7:
            
                // DestroyAction
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // Same pattern for ID 7.
                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 27:
            
                // StartAnimationAction
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // Same pattern for ID 27; the string "Die" given by Tick2 is available through
                // ActiveStringParameter during this call.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                // An ID not among the seven actions of this tree logs an error and returns
                // Failure, which makes the calling leaf, and so the whole sequence, fail and
                // reset.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
            break;
        }
        // The active ID and parameters are cleared after every call, including failed init and
        // unknown IDs, so they are only meaningful while TickAgent is running.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Agent abort method.
    /// <param name="id">Agent's identifier numeric identifier</param>
    /// <param name="sender">Active tree</param>
    /// <param name="stringParameter">Parameter defined in the node</param>
    /// <param name="floatParameter">Parameter defined in the node</param>
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Stores the ID and parameters so the agent's reset methods can read them through the
        // Active* properties.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // There is no default case: an unknown ID skips every branch and only gets the generic
        // agent Reset below.
        switch (id)
        {
        case 29:
            // A registered reset forward replaces both the typed reset method and the generic
            // agent Reset, because this branch returns before reaching them.
            if (ARFStop != null)
            {
                ARFStop(sender);
                // Only activeID is cleared on this early return; the string and float parameters
                // keep the values set above.
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
            }
            // Without a reset forward, the typed reset method, when present, runs first and the
            // generic agent Reset after the switch still follows.
            break;
            case 8:
            if (ARFDieEffect != null)
            {
                ARFDieEffect(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
            }
            break;
            case 19:
            if (ARFNotifyDeath != null)
            {
                ARFNotifyDeath(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
            }
            break;
            case 1:
            if (ARFAdjustExperience != null)
            {
                ARFAdjustExperience(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
            }
            break;
            case 34:
            if (ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
            }
            break;
            case 7:
            if (ARFDestroy != null)
            {
                ARFDestroy(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
            }
            break;
        case 27:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
            }
            break;
        }
        // Reached by every ID without a reset forward, so a BABehaviourLibrary_BehaviourImpl agent
        // gets both its typed reset and this generic call.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Sets an Init-state Forward delegate.
    /// </summary>
    /// <param name="id">Identifier of the action</param>
    /// <param name="init">Forward delegate to set</param>
    /// <returns>True if the action ID is found</returns>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the delegate in the init forward field for the ID; passing null clears it, after
        // which TickAgent uses the typed agent's Init method again.
        switch (id)
        {
        case 29:
            AIFStop = init;
            break;
        case 8:
            AIFDieEffect = init;
            break;
        case 19:
            AIFNotifyDeath = init;
            break;
        case 1:
            AIFAdjustExperience = init;
            break;
        case 34:
            AIFWait = init;
            break;
        case 7:
            AIFDestroy = init;
            break;
        case 27:
            AIFStartAnimation = init;
            break;
        default:
            // An unknown ID stores nothing and returns false.
            return false;
        }
        return true;
    }

    
    /// <summary>
    /// Sets a Tick Forward delegate.
    /// </summary>
    /// <param name="id">Identifier of the action</param>
    /// <param name="tick">Forward delegate to set</param>
    /// <returns>True if the action ID is found</returns>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same mapping as SetInitForward, for the per-tick delegates; null restores the typed or
        // generic agent tick fallback.
        switch (id)
        {
        case 29:
            ATFStop = tick;
            break;
        case 8:
            ATFDieEffect = tick;
            break;
        case 19:
            ATFNotifyDeath = tick;
            break;
        case 1:
            ATFAdjustExperience = tick;
            break;
        case 34:
            ATFWait = tick;
            break;
        case 7:
            ATFDestroy = tick;
            break;
        case 27:
            ATFStartAnimation = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Sets a Reset Forward delegate.
    /// </summary>
    /// <param name="id">Identifier of the action</param>
    /// <param name="reset">Forward delegate to set</param>
    /// <returns>True if the action ID is found</returns>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same mapping for the reset delegates; null restores the typed reset plus generic agent
        // Reset path in ResetAgent.
        switch (id)
        {
        case 29:
            ARFStop = reset;
            break;
        case 8:
            ARFDieEffect = reset;
            break;
        case 19:
            ARFNotifyDeath = reset;
            break;
        case 1:
            ARFAdjustExperience = reset;
            break;
        case 34:
            ARFWait = reset;
            break;
        case 7:
            ARFDestroy = reset;
            break;
        case 27:
            ARFStartAnimation = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Reflects the forwards of type defined in the specified target.
    /// </summary>
    /// <param name="target">Target agent object to reflect</param>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing; otherwise each of the seven action IDs is paired with its
        // action name for the base reflection overload.
        if (target != null)
        {
            ReflectForwards(target, 29, "StopAction");
            ReflectForwards(target, 8, "DieEffectAction");
            ReflectForwards(target, 19, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 34, "WaitAction");
            ReflectForwards(target, 7, "DestroyAction");
            ReflectForwards(target, 27, "StartAnimationAction");
        }
    }
    
    /// <summary>
    /// Resets the forwards of the specified target
    /// </summary>
    /// <param name="target">Target to reset all the forwards from</param>
    public override void ResetForwards(object target)
    {
        // Passes each of the 21 delegate fields, three per action, by reference together with the
        // target, so the helper can replace the field's value.
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
    }

    /// <summary>
    /// Group MOB/InsectDeath, context NONE.
    /// <summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the sequence as needing reset before any child runs, so a Reset during or after
        // this tick reaches Reset0.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult res;
        // idx0 picks the child: 0 stop, 1 start animation, 2 die effect, 3 notify death, 4 adjust
        // experience, 5 wait, 6 destroy.
        switch (idx0)
        {
            case 0: res = Tick1(sender); break;
            case 1: res = Tick2(sender); break;
            case 2: res = Tick3(sender); break;
            case 3: res = Tick4(sender); break;
            case 4: res = Tick5(sender); break;
            case 5: res = Tick6(sender); break;
            case 6: res = Tick7(sender); break;
            // An out-of-range cursor resets the sequence, which sets idx0 back to 0, and reports
            // Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        // Only Success and Failure are handled here; a Running child leaves idx0 unchanged and
        // falls through to return Running, so the same child is ticked again next time.
        switch (res)
        {
            case BehaveResult.Success:
                // The cursor advances only on Success, so each child finishes before the next one
                // starts.
                idx0++;
                // After the seventh child succeeds idx0 reaches 7, so the sequence resets all
                // children and reports Success for the whole tree.
                if (idx0 >= 7)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // Only the step from start animation to die effect is taken in the same tick: when
                // child 1 succeeds, idx0 becomes 2 and Tick0 recurses to tick the die effect at
                // once, for example stop on one tick, start animation and die effect on the next.
                if (idx0 == 2) return Tick0(sender);
                // Every other successful child makes the sequence return Running, so the next
                // child starts on a later tick.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Any failing child aborts the sequence: all children that ran are reset, idx0
                // returns to 0, and Failure is reported.
                Reset0(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the sequence and all seven leaves; guarded by rst0 so it does nothing if the sequence
    /// has not ticked since the last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) return;
        // Returning the cursor to 0 makes the next tick start again at the stop action.
        idx0 = 0;
        // Every child reset is called, but each checks its own rst flag, so ResetAgent reaches
        // only the actions that ran since their last reset.
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
		// Cleared last, after the children are reset, so a repeated Reset0 before the next tick
		// returns at once.
		rst0 = false;
    }

    /// <summary>
    /// Leaf instance 'Behaviour Tree/StopAction' with ID '29' and call type DEFAULT.
    /// <summary>
    private BehaveResult Tick1(Tree sender)
    {
        // Flagged before the call so that a reset arriving while this action is running still
        // reaches ResetAgent.
        rst1 = true;
        SetActiveComponent(1);
        // The call goes through sender, so the TickAgent override of that tree dispatches ID 29;
        // init1 tells it whether this is the first tick of a new run.
        BehaveResult res = sender.TickAgent(29, init1, sender, string.Empty, 0f);
        // Goes through the setter, which also writes lastTicked.
        sender.LastTickedAction = 29;
        // A Running result clears init1 so later ticks of the same run skip the init step; Success
        // or Failure sets it back to true.
        init1 = res != BehaveResult.Running;
        // A finished action, whether it succeeded or failed, is reset at once, so ResetAgent runs
        // after every completed run and not only on abort.
        if (res == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset1(Tree sender)
    {
        // Returns at once if the leaf has not ticked since its last reset, so no extra ResetAgent
        // call reaches the agent.
        if (!rst1) return;
        // Restored before ResetAgent, so the next tick of this leaf starts with an init call.
        init1 = true;
        // Passes the same ID and parameters as the tick call so the reset reaches the same action.
        sender.ResetAgent(29, sender, string.Empty, 0f);
        rst1 = false;
    }

    /// <summary>
    /// Leaf instance 'DieAnim/StartAnimationAction' with ID '27' and call type DEFAULT.
    /// <summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // Passes "Die" as the string parameter of action 27; otherwise this leaf follows the same
        // pattern as Tick1.
        BehaveResult res = sender.TickAgent(27, init2, sender, "Die", 0f);
        sender.LastTickedAction = 27;
        init2 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(27, sender, "Die", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Leaf instance 'DieAnim/DieEffectAction' with ID '8' and call type DEFAULT.
    /// <summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Leaf for action 8, reached in the same tick as the animation leaf when that one
        // succeeds; it follows the Tick1 pattern.
        BehaveResult res = sender.TickAgent(8, init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 8;
        init3 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(8, sender, string.Empty, 0f);
        rst3 = false;
    }

    /// <summary>
    /// Leaf instance 'NotifyDeathAction' with ID '19' and call type DEFAULT.
    /// <summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // Leaf for action 19, following the Tick1 pattern.
        BehaveResult res = sender.TickAgent(19, init4, sender, string.Empty, 0f);
        sender.LastTickedAction = 19;
        init4 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(19, sender, string.Empty, 0f);
        rst4 = false;
    }

    /// <summary>
    /// Leaf instance 'AdjustExperienceAction' with ID '1' and call type DEFAULT.
    /// <summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // Leaf for action 1, following the Tick1 pattern.
        BehaveResult res = sender.TickAgent(1, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = 1;
        init5 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(1, sender, string.Empty, 0f);
        rst5 = false;
    }

    /// <summary>
    /// Leaf instance 'WaitAction' with ID '34' and call type DEFAULT.
    /// <summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // Passes 1 as the float parameter of action 34, which only finishes when the agent's tick
        // reports Success or Failure; until then the sequence stays Running on this leaf.
        BehaveResult res = sender.TickAgent(34, init6, sender, string.Empty, 1f);
        sender.LastTickedAction = 34;
        init6 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true;
        // Reset uses the same float parameter as the tick so the agent sees matching values.
        sender.ResetAgent(34, sender, string.Empty, 1f);
        rst6 = false;
    }

    /// <summary>
    /// Leaf instance 'DestroyAction' with ID '7' and call type DEFAULT.
    /// <summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        // Last leaf: its Success makes idx0 reach 7, so Tick0 resets the whole sequence and
        // reports Success.
        BehaveResult res = sender.TickAgent(7, init7, sender, string.Empty, 0f);
        sender.LastTickedAction = 7;
        init7 = res != BehaveResult.Running;
        if (res == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        if (res == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(7, sender, string.Empty, 0f);
        rst7 = false;
    }
}

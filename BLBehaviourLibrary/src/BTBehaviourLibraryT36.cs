/*
 * Runs a fixed behaviour tree for one agent. Its root is a sequence that advances at most one
 * child per Tick call: a stop action, a two-way choice between "death1" and "death2" animations, a
 * die effect, a death notification, an experience adjustment, a wait with float parameter 4, and a
 * destroy action. Each leaf goes through sender.TickAgent and sender.ResetAgent. Those calls use
 * forward delegates when they are set, then typed methods on BABehaviourLibrary_BehaviourImpl,
 * then the agent's generic Tick/Reset. The active* fields hold the current agent, data and action
 * parameters only while a tick or reset call is running. A Reset requested during a Tick is
 * deferred until that Tick returns.
 */
using System;
using Behave.Runtime;

using TickForward       = Behave.Runtime.TickForward;
using ResetForward      = Behave.Runtime.ResetForward;

/// <summary>
/// Compiled tree for "MOB/SpiderDeath"; all progress lives in the idx/init/rst fields below, so one
/// instance holds the progress of a single run.
/// </summary>
public class BTBehaviourLibraryT36 : Tree
{
    /// <summary>
    /// Index of the node being ticked, set by SetActiveComponent; stays -1 until the first tick.
    /// </summary>
    private	int activeComponent = -1;
    /// <summary>
    /// Action id being dispatched by TickAgent or ResetAgent; both put it back to -1 on exit.
    /// </summary>
    private	int activeID = -1;
    private	string activeStringParameter = string.Empty;
    private	float activeFloatParameter;
    private	IAgent activeAgent;
    private	object activeData;
    private	Tree activeReferenceTree;
    /// <summary>
    /// Stored as the enum but exposed through ActiveContext as an int; Reset sets it back to
    /// Unknown.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private	float lastTickTime;
    /// <summary>
    /// Shared by LastTickedAction and LastTickedDecorator, so it holds the raw value of whichever
    /// setter ran last.
    /// </summary>
    private	int lastTicked;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// True only for the span of Tick; Reset checks it to defer itself instead of unwinding node
    /// state mid-tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true; Tick sees it after Tick0 returns and
    /// runs Reset then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init flag of the current TickAgent call, exposed as TickInit so forwards and agents can
    /// tell a first tick from a continued one.
    /// </summary>
    private bool init;
    /// <summary>
    /// initN for each leaf or selector N: true means the next TickAgent call gets init=true. It
    /// turns false while the node reports Running and is restored by ResetN.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;

    //forwards
    private TickForward	AIFStop;
    /// <summary>
    /// Per action, AIF* runs on the init tick, ATF* on every tick and ARF* on reset. A null slot
    /// makes TickAgent/ResetAgent fall back to the BABehaviourLibrary_BehaviourImpl methods or to
    /// the agent's generic Tick/Reset.
    /// </summary>
    private TickForward	ATFStop;
    private ResetForward  	ARFStop;
    private TickForward	AIFDieEffect;
    private TickForward	ATFDieEffect;
    private ResetForward  	ARFDieEffect;
    private TickForward	AIFNotifyDeath;
    private TickForward	ATFNotifyDeath;
    private ResetForward  	ARFNotifyDeath;
    private TickForward	AIFAdjustExperience;
    private TickForward	ATFAdjustExperience;
    private ResetForward  	ARFAdjustExperience;
    private TickForward	AIFWait;
    private TickForward	ATFWait;
    private ResetForward  	ARFWait;
    private TickForward	AIFDestroy;
    private TickForward	ATFDestroy;
    private ResetForward  	ARFDestroy;
    private TickForward	AIFStartAnimation;
    private TickForward	ATFStartAnimation;
    private ResetForward  	ARFStartAnimation;

    //tree states
    private int idx0;
    /// <summary>
    /// idx0 is the root sequence's current child (0..6) and idx2 the selector's chosen branch (3 or
    /// 4). Each rstN is set when node N is ticked and cleared by ResetN, so a reset only calls
    /// ResetAgent on nodes entered since the last reset.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    //Ctors
    internal BTBehaviourLibraryT36()
    {
	// Parameterless construction skips base.Init and reflection, so no agent or forwards are bound
	// until a caller supplies them.
	Core.Init();
    }

    /// <summary>
    /// Binds the agent through base.Init, then optionally fills the forward slots by reflection on
    /// that agent.
    /// </summary>
    internal BTBehaviourLibraryT36(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        base.Init(agent);
        if(reflectAgent)
	    ReflectForwards(agent);
    }
    internal BTBehaviourLibraryT36(IAgent agent):this(agent, true){}
    /// <summary>
    /// An agent of the implementation type skips reflection; TickAgent and ResetAgent still reach
    /// its typed Init/Tick/Reset methods through their type checks.
    /// </summary>
    internal BTBehaviourLibraryT36(BABehaviourLibrary_BehaviourImpl agent):this((IAgent)agent, false){}

    public override System.Type LibraryActions
    {
        get
        {
            // Lets callers map this tree's action ids, such as 29 or 27, onto
            // BLBehaviourLibrary.ActionType names.
            return typeof(BLBehaviourLibrary.ActionType);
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
            // Int round-trip of activeContext; an int with no matching ContextType member is still
            // stored as that value by the setter.
            return (int)activeContext; 
        }
        set
        {
            activeContext = (BLBehaviourLibrary.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        { 
            // Fixed tick rate of 1; the tree has no per-instance setting for it.
            return 1f; 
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
        // Updates lastTicked as well, so LastTicked follows the most recent action or decorator
        // assignment.
        set
        { 
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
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
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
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
            // The same string is returned by ToString, so logs and debug output show this tree by
            // that path.
            return "MOB/SpiderDeath"; 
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
	    // Fixed value reported to the runtime; nothing in this class reads it.
	    return 79;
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
            // No embedded asset and DebugAvailable is false, so this tree offers no debug data to
            // the runtime.
            return null;
        }
    }

    public override bool Plugged
    {
        get
        {
            // Always reports plugged; the empty setter discards any assignment.
            return true;
        }
        set
        {
        }
    }

    //RESOURCES
    private	void SetActiveComponent(int id)
    {
        // Clearing the reference tree ties ActiveReferenceTree to the current component; nothing
        // in this tree sets it again.
        activeComponent = id;
	activeReferenceTree = null;
    }

    /// <summary>
    /// One evaluation step. The agent and data are visible through ActiveAgent/ActiveData only
    /// until Tick0 returns. A Running result means the root sequence has more children left or a
    /// leaf is still running.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
	BehaveResult rs;
	tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Records when this step started, read back through LastTickTime.
        lastTickTime = Resources.Time;
        rs = Tick0(sender);
        // Cleared before the deferred Reset so no agent or data reference stays behind after the
        // step.
        activeData = null;
        activeAgent = null;
        tickActive = false;
	// A Reset called from inside the tick (for example by an action) ends up here, after the tree
	// state has settled.
	if(resetRequest)
        {
            Reset(agent, sender, data);
	}
	return rs;
    }

    /// <summary>
    /// Returns the whole tree to its start: idx0 back to 0, every entered node's init flag
    /// restored, and ResetAgent called for each entered leaf.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
	// Resetting mid-tick would change idx/init fields that the running Tick0 call still uses, so
	// the request is only recorded.
	if(tickActive)
	{
	    resetRequest = true;
	    return;
	}
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing when rst0 is false, so resetting a tree that never ticked makes no
        // agent calls.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
	lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatch for one action id. On init it first runs the init hook, and a Failure there ends
    /// the call with Failure without the tick hook. The tick hook then picks, in order, the ATF
    /// forward, the typed BABehaviourLibrary_BehaviourImpl method, or sender.ActiveAgent.Tick. An
    /// id outside the seven handled here logs an error and fails.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender,
        string stringParameter, float floatParameter)
    {
        BehaveResult ret = BehaveResult.Success;
	// Parameters are held only for the duration of the dispatch, so forwards and agent methods can
	// read them through ActiveID, ActiveStringParameter and ActiveFloatParameter.
	this.activeID = id;
	this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 27: //StartAnimationAction
                // The init hook picks only one source: a set AIF forward replaces the typed Init
                // method, and with neither present the init step is skipped and the tick still
                // runs.
                if(init)
                {
                    if(AIFStartAnimation != null)
                    {
                        if(AIFStartAnimation(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            // break leaves the switch, so the tick hook is skipped and the
                            // parameter fields are still cleared below.
                            break;
                        }
                    }
		    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		    {
                        if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
			}
		    }
                }
                // A set tick forward takes the place of both the typed method and the generic
                // agent Tick.
                if(ATFStartAnimation != null)
                {
                    ret = ATFStartAnimation(sender);
                    break;
		}
		if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		{
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    break;
		}
                // Used when no forward is set and the agent is not the implementation type.
                ret = sender.ActiveAgent.Tick(sender);
                break;
            case 29: //StopAction
                if(init)
                {
                    if(AIFStop != null)
                    {
                        if(AIFStop(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
                        }
                    }
		    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		    {
                        if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
			}
		    }
                }
                if(ATFStop != null)
                {
                    ret = ATFStop(sender);
                    break;
		}
		if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		{
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                    break;
		}
                ret = sender.ActiveAgent.Tick(sender);
                break;
            case 8: //DieEffectAction
                if(init)
                {
                    if(AIFDieEffect != null)
                    {
                        if(AIFDieEffect(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
                        }
                    }
		    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		    {
                        if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
			}
		    }
                }
                if(ATFDieEffect != null)
                {
                    ret = ATFDieEffect(sender);
                    break;
		}
		if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		{
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
                    break;
		}
                ret = sender.ActiveAgent.Tick(sender);
                break;
            case 19: //NotifyDeathAction
                if(init)
                {
                    if(AIFNotifyDeath != null)
                    {
                        if(AIFNotifyDeath(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
                        }
                    }
		    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		    {
                        if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
			}
		    }
                }
                if(ATFNotifyDeath != null)
                {
                    ret = ATFNotifyDeath(sender);
                    break;
		}
		if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		{
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
                    break;
		}
                ret = sender.ActiveAgent.Tick(sender);
                break;
            case 1: //AdjustExperienceAction
                if(init)
                {
                    if(AIFAdjustExperience != null)
                    {
                        if(AIFAdjustExperience(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
                        }
                    }
		    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		    {
                        if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
			}
		    }
                }
                if(ATFAdjustExperience != null)
                {
                    ret = ATFAdjustExperience(sender);
                    break;
		}
		if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		{
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
                    break;
		}
                ret = sender.ActiveAgent.Tick(sender);
                break;
            // For this tree the float parameter arrives as 4 from the wait leaf (Tick8), readable
            // by the hook through ActiveFloatParameter.
            case 34: //WaitAction
                if(init)
                {
                    if(AIFWait != null)
                    {
                        if(AIFWait(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
                        }
                    }
		    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		    {
                        if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
			}
		    }
                }
                if(ATFWait != null)
                {
                    ret = ATFWait(sender);
                    break;
		}
		if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		{
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                    break;
		}
                ret = sender.ActiveAgent.Tick(sender);
                break;
            case 7: //DestroyAction
                if(init)
                {
                    if(AIFDestroy != null)
                    {
                        if(AIFDestroy(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
                        }
                    }
		    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		    {
                        if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure) 
                        {
                            ret = BehaveResult.Failure;
                            break;
			}
		    }
                }
                if(ATFDestroy != null)
                {
                    ret = ATFDestroy(sender);
                    break;
		}
		if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
		{
                    ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
                    break;
		}
                ret = sender.ActiveAgent.Tick(sender);
                break;
            // Ids other than 27, 29, 8, 19, 1, 34 and 7 reach here; the failure then makes the
            // calling leaf and the root sequence reset.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		ret = BehaveResult.Failure;
                break;
        }
	// Restoring the sentinels marks that no action is being dispatched between calls.
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0f;
        return ret;
    }

    /// <summary>
    /// Mirrors TickAgent for resets. A set ARF forward alone handles the reset and returns early.
    /// Otherwise the typed reset method, when present, runs first, and sender.ActiveAgent.Reset
    /// always runs after it, including for ids this tree does not know.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        switch (id)
        {
            case 27: //StartAnimationAction
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
	            // The early return also skips sender.ActiveAgent.Reset and leaves the string and
	            // float parameters as set here.
	            activeID = -1;
                    return;
                }
                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                break;
            case 29: //StopAction
                if(ARFStop != null)
                {
                    ARFStop(sender);
	            activeID = -1;
                    return;
                }
                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                break;
            case 8: //DieEffectAction
                if(ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
	            activeID = -1;
                    return;
                }
                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
                break;
            case 19: //NotifyDeathAction
                if(ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
	            activeID = -1;
                    return;
                }
                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
                break;
            case 1: //AdjustExperienceAction
                if(ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
	            activeID = -1;
                    return;
                }
                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
                break;
            case 34: //WaitAction
                if(ARFWait != null)
                {
                    ARFWait(sender);
	            activeID = -1;
                    return;
                }
                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                break;
            case 7: //DestroyAction
                if(ARFDestroy != null)
                {
                    ARFDestroy(sender);
	            activeID = -1;
                    return;
                }
                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
                break;
        }
        // Reached for every path without a reset forward, so a BABehaviourLibrary_BehaviourImpl
        // agent gets both its typed reset and the generic Reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores an init forward for one of the seven ids this tree uses. It returns false and stores
    /// nothing for any other id, so callers can tell whether the id belongs to this tree. Passing
    /// null clears the slot and restores the fallbacks.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 27:
                AIFStartAnimation = init;
                break;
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
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for the per-tick slot.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 27:
                ATFStartAnimation = tick;
                break;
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
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for the reset slot.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 27:
                ARFStartAnimation = reset;
                break;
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
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Asks the base class to look up forwards on the target for each of the seven action ids under
    /// its action name; a null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target!=null)
        {
	    base.ReflectForwards(target, 29, "StopAction");
	    base.ReflectForwards(target, 8, "DieEffectAction");
	    base.ReflectForwards(target, 19, "NotifyDeathAction");
	    base.ReflectForwards(target, 1, "AdjustExperienceAction");
	    base.ReflectForwards(target, 34, "WaitAction");
	    base.ReflectForwards(target, 7, "DestroyAction");
            base.ReflectForwards(target, 27, "StartAnimationAction");
        }
    }

    /// <summary>
    /// Passes each of the 21 forward slots with the target to Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
	Resources.ClearDelegate<TickForward>(ref AIFStop,target);
	Resources.ClearDelegate<TickForward>(ref ATFStop,target);
	Resources.ClearDelegate<ResetForward>(ref ARFStop,target);
	Resources.ClearDelegate<TickForward>(ref AIFDieEffect,target);
	Resources.ClearDelegate<TickForward>(ref ATFDieEffect,target);
	Resources.ClearDelegate<ResetForward>(ref ARFDieEffect,target);
	Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath,target);
	Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath,target);
	Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath,target);
	Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience,target);
	Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience,target);
	Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience,target);
	Resources.ClearDelegate<TickForward>(ref AIFWait,target);
	Resources.ClearDelegate<TickForward>(ref ATFWait,target);
	Resources.ClearDelegate<ResetForward>(ref ARFWait,target);
	Resources.ClearDelegate<TickForward>(ref AIFDestroy,target);
	Resources.ClearDelegate<TickForward>(ref ATFDestroy,target);
	Resources.ClearDelegate<ResetForward>(ref ARFDestroy,target);
	Resources.ClearDelegate<TickForward>(ref AIFStartAnimation,target);
	Resources.ClearDelegate<TickForward>(ref ATFStartAnimation,target);
	Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation,target);
    }

    /* TREE TICKS */
    private BehaveResult Tick0(Tree sender)
    {
	// Marks the root as entered so a later Reset0 walks its children.
	rst0 = true;
	SetActiveComponent(0);
        BehaveResult rsl;
	switch(idx0)
	{
	    case 0:
		rsl = Tick1(sender); 
		break;
	    case 1:
		rsl = Tick2(sender); 
		break;
	    case 2:
		rsl = Tick5(sender); 
		break;
	    case 3:
		rsl = Tick6(sender); 
		break;
	    case 4:
		rsl = Tick7(sender); 
		break;
	    case 5:
		rsl = Tick8(sender); 
		break;
	    case 6:
		rsl = Tick9(sender); 
		break;
	    // idx0 outside 0..6 only happens if the field is changed elsewhere; the sequence restarts
	    // and reports Success.
	    default:
                Reset0(sender);
	    	return BehaveResult.Success;
	}
	switch(rsl)
	{
	    case BehaveResult.Success:
		idx0++;
		if(idx0 >= 7)
		{
                    Reset0(sender);
		    return BehaveResult.Success;
		}
		return BehaveResult.Running;
	    case BehaveResult.Failure:
                // One failing child fails the whole sequence and rewinds it to the first child for
                // the next Tick.
                Reset0(sender);
		return BehaveResult.Failure;
	    default:
		// Running from a child leaves idx0 unchanged, so the same child is ticked again next time.
		return BehaveResult.Running;
	}
    }
    /// <summary>
    /// Resets every child in order, but each ResetN acts only if its node was entered, so only
    /// started actions receive ResetAgent.
    /// </summary>
    private void Reset0(Tree sender)
    {
	if(!rst0)
	{
	    return;
	}
	idx0 = 0;
	Reset1(sender);
	Reset2(sender);
	Reset5(sender);
	Reset6(sender);
	Reset7(sender);
	Reset8(sender);
	Reset9(sender);
	rst0 = false;
    }
    /// <summary>
    /// Leaf for the stop action (id 29). The other leaves repeat this pattern with their own id,
    /// init flag and parameters.
    /// </summary>
    private BehaveResult Tick1(Tree sender)  
    { 
	rst1 = true;
	SetActiveComponent(1);
	BehaveResult rs;
	rs = sender.TickAgent(29, init1, sender, string.Empty, 0f); //ActionType.StopAction 
	// Set after the dispatch, so during TickAgent the LastTickedAction value still names the
	// previously ticked action.
	sender.LastTickedAction = 29; //StopAction

	// Stays true after Success or Failure, so a later run starts with an init tick again; false
	// while Running, so the init hook runs once per attempt.
	init1 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset1(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset1(sender);
		return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    /// <summary>
    /// Restores init1 before ResetAgent so the next tick of this leaf starts fresh even if the
    /// reset call throws.
    /// </summary>
    private void Reset1(Tree sender)
    {
	if(!rst1)
	{
	    return;
	}
	init1 = true;
	sender.ResetAgent(29, sender, string.Empty, 0f); //ActionType.StopAction 
	rst1 = false;
    }
    /// <summary>
    /// Priority selector with two branches. On its init tick it asks the agent for the top priority
    /// among the listed outputs and fixes the branch: PriorityOutput1 → idx2=3 (Tick3, "death1")
    /// and PriorityOutput2 → idx2=4 (Tick4, "death2"). Any other answer fails at once without
    /// ticking a branch.
    /// </summary>
    private BehaveResult Tick2(Tree sender)  
    { 
	rst2 = true;
	SetActiveComponent(2);
	if(init2)
	{
	    // The list repeats each output twice; the choice is made by the agent's SelectTopPriority,
	    // and only its returned value decides the branch.
	    switch((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{
	    (int)BLBehaviourLibrary.PriorityType.PriorityOutput1,
	    (int)BLBehaviourLibrary.PriorityType.PriorityOutput2,
	    (int)BLBehaviourLibrary.PriorityType.PriorityOutput1,
	    (int)BLBehaviourLibrary.PriorityType.PriorityOutput2 }))
	    {
		case BLBehaviourLibrary.PriorityType.PriorityOutput1:
		    idx2 = 3;
		    break;
		case BLBehaviourLibrary.PriorityType.PriorityOutput2:
		    idx2 = 4;
		    break;
		case BLBehaviourLibrary.PriorityType.Unknown:
		default:
		    // This return skips Reset2, so rst2 stays set and the next Reset0 restores the
		    // selector anyway.
		    return BehaveResult.Failure;
	    }
	}
	// Starts as Failure, so an idx2 other than 3 or 4 (for example 0 after Reset2 with init2
	// somehow false) fails the selector.
	BehaveResult rsl2 = BehaveResult.Failure;
	switch(idx2)
	{
	    case 3:
		rsl2 = Tick3(sender);
		break;
	    case 4:
		rsl2 = Tick4(sender);
		break;
	}
	switch(rsl2)
	{
	    case BehaveResult.Success:
		Reset2(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset2(sender);
	    	return BehaveResult.Failure;
	    case BehaveResult.Running:
		// Keeping init2 false locks the chosen branch, so later ticks resume that branch without
		// asking for a priority again.
		init2 = false;
		return BehaveResult.Running;
	    default:
		return BehaveResult.Failure;
	}
    }
    /// <summary>
    /// Restores both branches, so the branch that was not chosen gets a ResetAgent call only if it
    /// was ever entered.
    /// </summary>
    private void Reset2(Tree sender)
    {
	if(!rst2)
	{
	    return;
	}
	init2 = true;
	// 0 matches no branch; the restored init2 makes the next tick choose again before idx2 is
	// read.
	idx2 = 0;
	Reset3(sender);
	Reset4(sender);
	rst2 = false;
    }
    private BehaveResult Tick3(Tree sender)  
    { 
	rst3 = true;
	SetActiveComponent(3);
	// Plays the animation named "death1"; the name reaches the action through
	// ActiveStringParameter.
	BehaveResult rs = sender.TickAgent(27, init3, sender, "death1", 0f); //ActionType.StartAnimationAction 
	sender.LastTickedAction = 27; //StartAnimationAction

	init3 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset3(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset3(sender);
	    	return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    private void Reset3(Tree sender)
    {
	if(!rst3)
	{
	    return;
	}
	init3 = true;
	// The reset passes the same name as the tick, so the action's reset sees which animation it
	// started.
	sender.ResetAgent(27, sender, "death1", 0f); //ActionType.StartAnimationAction 
	rst3 = false;
    }
    private BehaveResult Tick4(Tree sender)  
    { 
	rst4 = true;
	SetActiveComponent(4);
	// Same action as Tick3 but with "death2"; the two leaves keep separate init and rst flags.
	BehaveResult rs = sender.TickAgent(27, init4, sender, "death2", 0f); //ActionType.StartAnimationAction 
	sender.LastTickedAction = 27; //StartAnimationAction

	init4 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset4(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset4(sender);
	    	return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    private void Reset4(Tree sender)
    {
	if(!rst4)
	{
	    return;
	}
	init4 = true;
	sender.ResetAgent(27, sender, "death2", 0f); //ActionType.StartAnimationAction 
	rst4 = false;
    }
    private BehaveResult Tick5(Tree sender)  
    { 
	rst5 = true;
	SetActiveComponent(5);
	BehaveResult rs;
	// Die-effect leaf (id 8), third child of the root sequence (idx0 = 2).
	rs = sender.TickAgent(8, init5, sender, string.Empty, 0f); //ActionType.DieEffectAction 
	sender.LastTickedAction = 8; //DieEffectAction

	init5 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset5(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset5(sender);
	    	return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    private void Reset5(Tree sender)
    {
	if(!rst5)
	{
	    return;
	}
	init5 = true;
	sender.ResetAgent(8, sender, string.Empty, 0f); //ActionType.DieEffectAction 
	rst5 = false;
    }
    private BehaveResult Tick6(Tree sender)  
    { 
	rst6 = true;
	SetActiveComponent(6);
	BehaveResult rs;
	// Notify-death leaf (id 19), fourth child of the root sequence (idx0 = 3).
	rs = sender.TickAgent(19, init6, sender, string.Empty, 0f); //ActionType.NotifyDeathAction 
	sender.LastTickedAction = 19; //NotifyDeathAction

	init6 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset6(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset6(sender);
	    	return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    private void Reset6(Tree sender)
    {
	if(!rst6)
	{
	    return;
	}
	init6 = true;
	sender.ResetAgent(19, sender, string.Empty, 0f); //ActionType.NotifyDeathAction 
	rst6 = false;
    }
    private BehaveResult Tick7(Tree sender)  
    { 
	rst7 = true;
	SetActiveComponent(7);
	BehaveResult rs;
	// Adjust-experience leaf (id 1), fifth child of the root sequence (idx0 = 4).
	rs = sender.TickAgent(1, init7, sender, string.Empty, 0f); //ActionType.AdjustExperienceAction 
	sender.LastTickedAction = 1; //AdjustExperienceAction

	init7 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset7(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset7(sender);
	    	return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    private void Reset7(Tree sender)
    {
	if(!rst7)
	{
	    return;
	}
	init7 = true;
	sender.ResetAgent(1, sender, string.Empty, 0f); //ActionType.AdjustExperienceAction 
	rst7 = false;
    }
    private BehaveResult Tick8(Tree sender)  
    { 
	rst8 = true;
	SetActiveComponent(8);
	BehaveResult rs;
	// Wait leaf (id 34) with float parameter 4, sixth child of the root sequence (idx0 = 5). It
	// keeps returning Running for as long as the wait action reports Running.
	rs = sender.TickAgent(34, init8, sender, string.Empty, 4f); //ActionType.WaitAction 
	sender.LastTickedAction = 34; //WaitAction

	init8 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset8(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset8(sender);
	    	return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    private void Reset8(Tree sender)
    {
	if(!rst8)
	{
	    return;
	}
	init8 = true;
	// Reset passes the same 4 so the action sees the same parameters it was ticked with.
	sender.ResetAgent(34, sender, string.Empty, 4f); //ActionType.WaitAction 
	rst8 = false;
    }
    private BehaveResult Tick9(Tree sender)  
    { 
	rst9 = true;
	SetActiveComponent(9);
	BehaveResult rs;
	// Destroy leaf (id 7), the last child. Its Success moves idx0 to 7, which ends the sequence
	// with Success and resets the tree.
	rs = sender.TickAgent(7, init9, sender, string.Empty, 0f); //ActionType.DestroyAction 
	sender.LastTickedAction = 7; //DestroyAction

	init9 = (rs != BehaveResult.Running);
	switch(rs)
	{
	    case BehaveResult.Success:
		Reset9(sender);
		return BehaveResult.Success;
	    case BehaveResult.Failure:
                Reset9(sender);
	    	return BehaveResult.Failure;
	    default:
		return BehaveResult.Running;
	}
    }
    private void Reset9(Tree sender)
    {
	if(!rst9)
	{
	    return;
	}
	init9 = true;
	// Last reset in Reset0's order, so the destroy action's reset runs after those of every
	// earlier entered leaf.
	sender.ResetAgent(7, sender, string.Empty, 0f); //ActionType.DestroyAction 
	rst9 = false;
    }
}

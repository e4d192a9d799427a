/*
 * Runs a fixed seven-step sequence of agent actions as a Behave runtime tree: stop, start
 * animation with "HighReins", die effect, notify death, adjust experience, wait, then destroy.
 * Tick sets up the current agent and data and calls Tick0, the root sequence. Tick0 picks one of
 * the leaf methods Tick1 to Tick7 by idx0, and each leaf calls TickAgent on the sender tree with
 * an action id. TickAgent sends that id to a registered delegate, to the matching typed method on
 * a BABehaviourLibrary_BehaviourImpl agent, or to the agent's generic Tick. Resets follow the same
 * route through Reset0, the leaf resets and ResetAgent, and a Reset asked for during a Tick waits
 * until the Tick ends.
 */
using Behave.Runtime;
using System;
using UnityEngine;

/// <summary>
/// Each node of the tree is a private TickN/ResetN pair, and the per-node state lives in the idx0,
/// initN and rstN fields.
/// </summary>
public class BTBehaviourLibraryT4 : Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the node being ticked, set through SetActiveComponent (0 for the root, 1 to 7 for
	/// the leaves); it stays -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
    /// <summary>
    /// Holds the action id only while TickAgent or ResetAgent runs; both put it back to -1 before
    /// returning, except on ResetAgent's early return after a reset delegate.
    /// </summary>
    private int activeID = -1;
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree = null;
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Time read from Resources.Time at the start of the most recent Tick.
    /// </summary>
    private float lastTickTime = 0;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
    /// </summary>
    private int lastTicked = -1;
    /// <summary>
    /// tickActive and resetRequest work together so that a Reset arriving while Tick0 is still
    /// running only sets a flag, and Tick runs the real reset once the tick is over.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    /// <summary>
    /// Init flag passed to the latest TickAgent call, exposed as TickInit; unlike activeID it is
    /// not cleared when the call returns.
    /// </summary>
    private bool init = false;
	/// <summary>
	/// Each action has three delegate fields: the AIF one runs on an init tick, the ATF one on
	/// every tick and the ARF one on reset. Each stays null until a Set*Forward method or
	/// ReflectForwards fills it, and while it is null TickAgent and ResetAgent use the agent
	/// instead.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop = null;
    private Behave.Runtime.TickForward ATFStop = null;
    private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFDieEffect = null;
    private Behave.Runtime.TickForward ATFDieEffect = null;
    private Behave.Runtime.ResetForward ARFDieEffect = null;
	private Behave.Runtime.TickForward AIFNotifyDeath = null;
    private Behave.Runtime.TickForward ATFNotifyDeath = null;
    private Behave.Runtime.ResetForward ARFNotifyDeath = null;
	private Behave.Runtime.TickForward AIFAdjustExperience = null;
    private Behave.Runtime.TickForward ATFAdjustExperience = null;
    private Behave.Runtime.ResetForward ARFAdjustExperience = null;
	private Behave.Runtime.TickForward AIFWait = null;
    private Behave.Runtime.TickForward ATFWait = null;
    private Behave.Runtime.ResetForward ARFWait = null;
	private Behave.Runtime.TickForward AIFDestroy = null;
    private Behave.Runtime.TickForward ATFDestroy = null;
    private Behave.Runtime.ResetForward ARFDestroy = null;
	private Behave.Runtime.TickForward AIFStartAnimation = null;
    private Behave.Runtime.TickForward ATFStartAnimation = null;
    private Behave.Runtime.ResetForward ARFStartAnimation = null;

	/// <summary>
	/// Calls Core.Init before Init(agent). Reflection over the agent happens only when reflectAgent
	/// is true.
	/// </summary>
	internal BTBehaviourLibraryT4(Behave.Runtime.IAgent agent, bool reflectAgent)
        : base()
    {
		Behave.Runtime.Core.Init();
        Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
    }

	/// <summary>
	/// Any IAgent gets reflection by default.
	/// </summary>
	internal BTBehaviourLibraryT4(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

	/// <summary>
	/// C# overload resolution picks this constructor when the argument's static type is
	/// BABehaviourLibrary_BehaviourImpl. It skips reflection, so the typed Init/Tick/Reset methods
	/// on that agent handle every action unless a delegate is set later.
	/// </summary>
	internal BTBehaviourLibraryT4(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{
	}
    
    /// <summary>
    /// Unlike the other constructors, this one neither calls Init nor reflects any agent.
    /// </summary>
    internal BTBehaviourLibraryT4()
        : base()
    {
        Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }


    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The int is cast to ContextType as it is, with no range check; Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibrary.ContextType)value; }
    }
    public override float Frequency { get { return 1; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting this also overwrites lastTicked; for example, LastTickedAction = 29 makes both
    /// LastTickedAction and LastTicked return 29 until the next assignment.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; }
    }
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "HORSE/Death"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 71; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// The getter always returns true and the setter discards its value.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Every component switch also clears activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
		activeComponent = id;
		this.activeReferenceTree = null;
    }

    /// <summary>
    /// Per-leaf init flags passed to TickAgent. A flag is true for the first tick of a leaf's run
    /// and false while that leaf keeps returning Running, so each action's init step runs once per
    /// run.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;

    /// <summary>
    /// Entry point for one tick. It sets the agent, data and tick time, runs the root sequence,
    /// clears the agent and data, and then does any reset that was asked for during the tick.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        var result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset called while Tick0 was running only set resetRequest. It runs here after
        // tickActive is false, with the same agent, sender and data as the tick.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets the whole tree and the last-ticked and context values. If a tick is in progress, it
    /// records the request and returns, and Tick finishes the job.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing unless the root was ticked since its last reset, so a Reset on an
        // idle tree only clears the last-ticked and context values.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one action step for the given id. On an init tick the init delegate or the agent's
    /// typed Init method runs first, and a Failure there returns Failure without ticking. Otherwise
    /// the tick delegate, the typed Tick method or the agent's generic Tick gives the result. The
    /// agent used is always sender.ActiveAgent. The id and parameters can be read from this tree's
    /// ActiveID, ActiveStringParameter and ActiveFloatParameter during the call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        var result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch(id)
        {
			// Every action case below repeats this shape. A break inside the init block leaves the
			// switch with Failure and skips the tick step.
			case 27: //StartAnimationAction:
                if(init)
                {
					if(AIFStartAnimation != null)
					{
						if(AIFStartAnimation(sender) == BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
                }
				if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				}
				else
				{
					// An agent of any other type gets its generic Tick and has to tell the actions
					// apart through ActiveID.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29: //StopAction:
                if(init)
                {
					if(AIFStop != null)
					{
						if(AIFStop(sender) == BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
                }
				if(ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8: //DieEffectAction:
                if(init)
                {
					if(AIFDieEffect != null)
					{
						if(AIFDieEffect(sender) == BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
                }
				if(ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 19: //NotifyDeathAction:
                if(init)
                {
					if(AIFNotifyDeath != null)
					{
						if(AIFNotifyDeath(sender) == BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
                }
				if(ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1: //AdjustExperienceAction:
                if(init)
                {
					if(AIFAdjustExperience != null)
					{
						if(AIFAdjustExperience(sender) == BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
                }
				if(ATFAdjustExperience != null)
				{
					result = ATFAdjustExperience(sender);
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 34: //WaitAction:
                if(init)
                {
					if(AIFWait != null)
					{
						if(AIFWait(sender) == BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
                }
				if(ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 7: //DestroyAction:
                if(init)
                {
					if(AIFDestroy != null)
					{
						if(AIFDestroy(sender) == BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
                }
				if(ATFDestroy != null)
				{
					result = ATFDestroy(sender);
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
            // Unknown ids, including 28, which ResetAgent accepts, log an error and fail the leaf.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
	    }
        // Clears the per-call context so ActiveID, ActiveStringParameter and ActiveFloatParameter
        // are meaningful only during a TickAgent call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Resets one action step. If a reset delegate is set, it alone runs and the method returns at
    /// once, skipping the agent's generic Reset and the clearing of the string and float
    /// parameters. Otherwise a BABehaviourLibrary_BehaviourImpl agent gets its typed Reset method,
    /// and then every agent gets its generic Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch(id)
        {
			case 27: //StartAnimationAction:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
            // Id 28 has no step of its own here but still reaches the generic agent Reset below.
            // Ids with no case fall through the same way, since the switch has no default.
            case 28: //HighReinsParameter:
                break;
			case 29: //StopAction:
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			case 8: //DieEffectAction:
				if(ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
				}
				break;
			case 19: //NotifyDeathAction:
				if(ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
				}
				break;
			case 1: //AdjustExperienceAction:
				if(ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
				}
				break;
			case 34: //WaitAction:
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			case 7: //DestroyAction:
				if(ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
				}
				break;
        }
        // This runs for every id that did not return early, including ids the switch does not
        // list.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    //Interface methods
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch(id)
        {
			case 27: //StartAnimationAction:
				AIFStartAnimation = init;
				break;
			case 29: //StopAction:
				AIFStop = init;
				break;
			case 8: //DieEffectAction:
				AIFDieEffect = init;
				break;
			case 19: //NotifyDeathAction:
				AIFNotifyDeath = init;
				break;
			case 1: //AdjustExperienceAction:
				AIFAdjustExperience = init;
				break;
			case 34: //WaitAction:
				AIFWait = init;
				break;
			case 7: //DestroyAction:
				AIFDestroy = init;
				break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, but for the delegate TickAgent calls on every tick of
    /// that action.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch(id)
        {
			case 27: //StartAnimationAction:
				ATFStartAnimation = tick;
				break;
			case 29: //StopAction:
				ATFStop = tick;
				break;
			case 8: //DieEffectAction:
				ATFDieEffect = tick;
				break;
			case 19: //NotifyDeathAction:
				ATFNotifyDeath = tick;
				break;
			case 1: //AdjustExperienceAction:
				ATFAdjustExperience = tick;
				break;
			case 34: //WaitAction:
				ATFWait = tick;
				break;
			case 7: //DestroyAction:
				ATFDestroy = tick;
				break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping again, for the delegate ResetAgent calls instead of the agent's reset
    /// methods.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch(id)
        {
			case 27: //StartAnimationAction:
				ARFStartAnimation = reset;
				break;
			case 29: //StopAction:
				ARFStop = reset;
				break;
			case 8: //DieEffectAction:
				ARFDieEffect = reset;
				break;
			case 19: //NotifyDeathAction:
				ARFNotifyDeath = reset;
				break;
			case 1: //AdjustExperienceAction:
				ARFAdjustExperience = reset;
				break;
			case 34: //WaitAction:
				ARFWait = reset;
				break;
			case 7: //DestroyAction:
				ARFDestroy = reset;
				break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// A null target is ignored. Otherwise the base ReflectForwards is called once for each of the
    /// seven actions, with the id and name that the Set*Forward switches use.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target == null)
        {
			return;
		}
		base.ReflectForwards(target, 29, "StopAction");
		base.ReflectForwards(target, 8, "DieEffectAction");
		base.ReflectForwards(target, 19, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 34, "WaitAction");
		base.ReflectForwards(target, 7, "DestroyAction");
		base.ReflectForwards(target, 27, "StartAnimationAction");
    }

    /// <summary>
    /// Passes each of the 21 delegate fields (three per action) by ref to Resources.ClearDelegate
    /// along with the target, so that call can replace the stored delegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
    }


    /// <summary>
    /// Position of the root sequence, 0 to 6; it names the leaf ticked next and goes back to 0
    /// whenever Reset0 runs.
    /// </summary>
    private int idx0 = 0;

    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared by ResetN, so a reset only calls
    /// ResetAgent for leaves touched since their last reset.
    /// </summary>
    private bool rst0 = false;

    private bool rst1 = false;

    private bool rst2 = false;

    private bool rst3 = false;

    private bool rst4 = false;

    private bool rst5 = false;

    private bool rst6 = false;

    private bool rst7 = false;

    /// <summary>
    /// Root sequence that moves forward at most one leaf per Tick. For example, with idx0 = 2, a
    /// Success from Tick3 makes idx0 3 and returns Running, and the next Tick starts with Tick4. A
    /// full run therefore takes at least seven Ticks.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (this.idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            case 2:
                result = Tick3(sender);
                break;
            case 3:
                result = Tick4(sender);
                break;
            case 4:
                result = Tick5(sender);
                break;
            case 5:
                result = Tick6(sender);
                break;
            case 6:
                result = Tick7(sender);
                break;
            // If idx0 is outside 0 to 6, the sequence resets and reports Success without ticking
            // any leaf.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                this.idx0++;
                // After Tick7 succeeds, idx0 becomes 7, the whole sequence resets and Success goes
                // up to Tick.
                if (this.idx0 >= 7)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                // A Failure from any leaf resets every touched leaf and idx0, so the next Tick
                // starts again at the stop action.
                Reset0(sender);
                return BehaveResult.Failure;
            // Running leaves idx0 as it is, so the same leaf is ticked again on the next Tick.
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Runs only if the root was ticked since its last reset. It zeroes idx0 and calls all seven
    /// leaf resets, and each one does nothing unless its own leaf was ticked.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        this.idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf for the stop action, id 29, with no parameters. It records the id on
    /// sender.LastTickedAction and turns init1 off while the action keeps running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        var result = sender.TickAgent(29, init1, sender, string.Empty, 0);
        sender.LastTickedAction = 29;
        init1 = result != BehaveResult.Running;
        // A finished leaf, whether Success or Failure, resets itself at once. Reset1 sets init1
        // back to true so the next run starts with an init tick.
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
    /// Does nothing unless Tick1 ran since the last reset. Otherwise it sets the init flag again
    /// and passes the same id and parameters to ResetAgent.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(29, sender, string.Empty, 0);
        rst1 = false;
    }

    /// <summary>
    /// Leaf for the start animation action, id 27, with the string parameter "HighReins", which
    /// Reset2 passes to ResetAgent as well.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        var result = sender.TickAgent(27, init2, sender, "HighReins", 0);
        sender.LastTickedAction = 27;
        init2 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same guarded reset as Reset1, for id 27 with "HighReins".
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(27, sender, "HighReins", 0);
        rst2 = false;
    }

    /// <summary>
    /// Leaf for the die effect action, id 8, with no parameters.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent(8, init3, sender, string.Empty, 0);
        sender.LastTickedAction = 8;
        init3 = result != BehaveResult.Running;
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
    /// Same guarded reset as Reset1, for id 8.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(8, sender, string.Empty, 0);
        rst3 = false;
    }

    /// <summary>
    /// Leaf for the notify death action, id 19, with no parameters.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        var result = sender.TickAgent(19, init4, sender, string.Empty, 0);
        sender.LastTickedAction = 19;
        init4 = result != BehaveResult.Running;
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
    /// Same guarded reset as Reset1, for id 19.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(19, sender, string.Empty, 0);
        rst4 = false;
    }

    /// <summary>
    /// Leaf for the adjust experience action, id 1, with no parameters.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        var result = sender.TickAgent(1, init5, sender, string.Empty, 0);
        sender.LastTickedAction = 1;
        init5 = result != BehaveResult.Running;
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
    /// Same guarded reset as Reset1, for id 1.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(1, sender, string.Empty, 0);
        rst5 = false;
    }

    /// <summary>
    /// Leaf for the wait action, id 34. Its float parameter 0.5 can be read as ActiveFloatParameter
    /// during the call, and Reset6 passes it again.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        var result = sender.TickAgent(34, init6, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 34;
        init6 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same guarded reset as Reset1, for id 34 with 0.5.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(34, sender, string.Empty, 0.5f);
        rst6 = false;
    }

    /// <summary>
    /// Leaf for the destroy action, id 7, the last step of the sequence; its Success is what lets
    /// Tick0 report Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        var result = sender.TickAgent(7, init7, sender, string.Empty, 0);
        sender.LastTickedAction = 7;
        init7 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same guarded reset as Reset1, for id 7.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(7, sender, string.Empty, 0);
        rst7 = false;
    }
}

/*
 * Runs a fixed behaviour tree named "MOB/GoblinDeath" that performs seven actions in a set order
 * on one agent and reports Running, Success or Failure on each tick. Tick stores the agent and
 * data in fields, evaluates the root sequence Tick0, then clears them again. Each action component
 * calls back into TickAgent or ResetAgent with an action ID. Those methods route the ID to a
 * delegate from the Set*Forward methods or ReflectForwards, else to a typed method on
 * BABehaviourLibrary_BehaviourImpl, else to the active agent's generic Tick or Reset. A Reset
 * requested during a tick is deferred until Tick finishes.
 */
using System;
using System.ComponentModel;
using Behave.Runtime;

/// <summary>
/// The main class for the 'BehaviourLibrary' tree.
/// </summary>
public partial class BTBehaviourLibraryT11 : Tree
{
	#region Constructors
	/// <summary>
	/// Default constructor. Reflects methods of the agent object when requested.
	/// </summary>
	internal BTBehaviourLibraryT11(IAgent agent, bool reflectAgent)
	{
		// Core.Init runs before Init(agent) and before any forwards are reflected; the empty
		// constructor calls it as well.
		Core.Init();
		Init(agent);
		// With reflectAgent false no delegates are filled, but TickAgent and ResetAgent can still
		// reach a BABehaviourLibrary_BehaviourImpl through its typed methods when it is the
		// sender's ActiveAgent.
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Overload resolution picks this when the agent's static type is IAgent, so its methods are
	/// reflected into the forward fields.
	/// </summary>
	internal BTBehaviourLibraryT11(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Overload resolution picks this when the static type is BABehaviourLibrary_BehaviourImpl, and
	/// reflection is skipped because the typed fallbacks call that agent's methods directly.
	/// </summary>
	internal BTBehaviourLibraryT11(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}

	#endregion

	#region Original Fields
	
	/// <summary>
	/// Index of the component being evaluated, set by SetActiveComponent; -1 until the first
	/// component is ticked.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Action ID handled by the TickAgent or ResetAgent call in progress, and -1 between calls.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only while Tick is evaluating Tick0, and Reset reads it to decide whether to defer
	/// itself.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives mid-tick, and Tick performs that reset once evaluation has
	/// finished.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Init flag of the action now inside TickAgent, exposed through TickInit.
	/// </summary>
	bool init;
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	// =============== + Component[1] - 'Stop' init =========
	bool init1 = true;
	
	// =============== + Component[2] - 'Animation Play' init =========
	bool init2 = true;
	
	// =============== + Component[3] - 'DieEffect' init =========
	bool init3 = true;
	
	// =============== + Component[4] - 'NotifyDeath' init =========
	bool init4 = true;
	
	// =============== + Component[5] - 'AdjustExperience' init =========
	bool init5 = true;
	
	// =============== + Component[6] - 'Wait' init =========
	bool init6 = true;
	
	// =============== + Component[7] - 'Destroy' init =========
	bool init7 = true;
	
	#endregion  // Original Fields

	#region Forward Fields
	// Stop
	TickForward AIFStop;
	/// <summary>
	/// Each action has three optional delegates: the AIF field runs on the first tick after a
	/// reset, ATF supplies the result on every tick, and ARF runs on reset. A null field makes
	/// TickAgent or ResetAgent use the fallback path instead.
	/// </summary>
	TickForward ATFStop;
	ResetForward ARFStop;
	// DieEffect
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	// NotifyDeath
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	// AdjustExperience
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	// Wait
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	// Destroy
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	// Animation Play
	TickForward AIFStartAnimationOnce;
	TickForward ATFStartAnimationOnce;
	ResetForward ARFStartAnimationOnce;
	#endregion  // Forward Fields

	#region Generator Fields

	// empty constructor
	internal BTBehaviourLibraryT11()
	{
		// No agent is set and nothing is reflected, so every forward field stays null until a
		// Set*Forward method or ReflectForwards fills it.
		Core.Init();
	}
	#region Common Fields
	public override System.Type LibraryActions
	{
		get
		{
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
			return 1;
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
		// The setter also overwrites lastTicked, and the LastTickedDecorator setter does the same,
		// so LastTicked follows whichever setter ran last.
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
			return "MOB/GoblinDeath";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	#endregion  // Common Fields
	
	#region Helper Properties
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
	#endregion  // Helper Properties

	#endregion  // Generator Fields


	#region Generator Properties
	public override int DataSize
	{
		get
		{
			// Component size: 71 + Debug data size: 0
			return 71;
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
	/// Reports plugged in every case, and assignments have no effect.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			// Indicate plug status
			return true;
		}
		set
		{
			// placeholder
		}
	}

	#endregion // Generator Properties

	#region Generator Methods

	/// <summary>
	/// Clears activeReferenceTree so a reference from an earlier component never carries over to
	/// this one.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// ActiveAgent and ActiveData are only valid while Tick0 runs. The result stays Running until
	/// all seven actions have succeeded or one has failed.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Setting tickActive before Tick0 makes any Reset requested by an action during this
		// evaluation be postponed.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// Cleared before the deferred reset, which sets them again for its own run.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Clear delegates & reset Tree if needed.
		if (resetRequest)
			Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// Returns the sequence to its first action and sets the last ticked action, decorator and
	/// context back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// If we are in tick, we should postpone the reset request.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		// The request is consumed here, so several Reset calls during one tick result in a single
		// reset.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing unless the sequence has been ticked since it was last reset.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		// we don't clear delegates
	}
	/// <summary>
	/// Runs one tick of the action with this ID. When init is true, the init delegate runs if it is
	/// set; otherwise the agent's Init...Action method runs if the sender's ActiveAgent is a
	/// BABehaviourLibrary_BehaviourImpl. A Failure from init returns Failure without ticking. The
	/// tick delegate, then the typed Tick...Action, then ActiveAgent.Tick supply the result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// tick the selected action
		switch (id)
		{
		// The else belongs to the null check on AIFStop, not to if (init). When init is false, no
		// init step runs at all, and an agent of any other type has no init fallback.
		case 29:
			// Stop
			if (init)
				if (AIFStop != null)
				{    
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						// This break leaves the switch, so the tick step is skipped but the
						// parameter cleanup after the switch still runs.
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
			// The generic ActiveAgent.Tick is used only when there is no tick delegate and the
			// agent is not a BABehaviourLibrary_BehaviourImpl.
			if (ATFStop != null)
				result = ATFStop(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		// Same init-then-tick pattern as Stop; the remaining cases differ only in their delegates
		// and typed methods.
		case 8:
			// DieEffect
			if (init)
				if (AIFDieEffect != null)
				{    
					if (AIFDieEffect(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
			if (ATFDieEffect != null)
				result = ATFDieEffect(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 7:
			// Destroy
			if (init)
				if (AIFDestroy != null)
				{    
					if (AIFDestroy(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
			if (ATFDestroy != null)
				result = ATFDestroy(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 28:
			// Animation Play
			if (init)
				if (AIFStartAnimationOnce != null)
				{    
					if (AIFStartAnimationOnce(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationOnceAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
			if (ATFStartAnimationOnce != null)
				result = ATFStartAnimationOnce(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationOnceAction(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 19:
			// NotifyDeath
			if (init)
				if (AIFNotifyDeath != null)
				{    
					if (AIFNotifyDeath(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
			if (ATFNotifyDeath != null)
				result = ATFNotifyDeath(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 1:
			// AdjustExperience
			if (init)
				if (AIFAdjustExperience != null)
				{    
					if (AIFAdjustExperience(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
			if (ATFAdjustExperience != null)
				result = ATFAdjustExperience(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 34:
			// Wait
			if (init)
				if (AIFWait != null)
				{    
					if (AIFWait(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
			if (ATFWait != null)
				result = ATFWait(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		// An ID with no case logs an error and returns Failure, which fails the calling action
		// component and with it the sequence.
		default:
			// error
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// cleanup
		activeID = -1;
		// The parameters are reset after every call, so ActiveStringParameter and
		// ActiveFloatParameter hold values only during TickAgent.
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Resets one action by ID. If a reset delegate is set, it is the only step taken. Otherwise a
	/// BABehaviourLibrary_BehaviourImpl agent gets its Reset...Action, and goto default then also
	/// runs ActiveAgent.Reset and clears the parameters. An unknown ID goes straight to default.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Reset forwarded action/decorator (RF + NF)
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 29:
			// Stop
			if (ARFStop != null)
			{
				ARFStop(sender);
				// Only activeID is cleared on this path, and the string and float parameters keep
				// their values until the next call sets them.
				activeID = -1;
				break;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			// Falls into the shared tail so the active agent's generic Reset also runs.
			goto default;
		case 8:
			// DieEffect
			if (ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				break;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
			goto default;
		case 7:
			// Destroy
			if (ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				break;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
			goto default;
		case 28:
			// Animation Play
			if (ARFStartAnimationOnce != null)
			{
				ARFStartAnimationOnce(sender);
				activeID = -1;
				break;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationOnceAction(sender);
			goto default;
		case 19:
			// NotifyDeath
			if (ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				break;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
			goto default;
		case 1:
			// AdjustExperience
			if (ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				break;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
			goto default;
		case 34:
			// Wait
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				break;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			goto default;
		default:
			// forwarding request to child
			sender.ActiveAgent.Reset(sender);
			// cleanup
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0;
			break;
		}
	}
	
	/// <summary>
	/// Stores or replaces the init delegate for a known ID, and null brings back the fallback path.
	/// An unknown ID returns false and stores nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 29: // Stop
			AIFStop = init;
			break;
		case 8: // DieEffect
			AIFDieEffect = init;
			break;
		case 7: // Destroy
			AIFDestroy = init;
			break;
		case 28: // Animation Play
			AIFStartAnimationOnce = init;
			break;
		case 19: // NotifyDeath
			AIFNotifyDeath = init;
			break;
		case 1: // AdjustExperience
			AIFAdjustExperience = init;
			break;
		case 34: // Wait
			AIFWait = init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping and return rule as SetInitForward, for the per-tick delegate.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 29: // Stop
			ATFStop = tick;
			break;
		case 8: // DieEffect
			ATFDieEffect = tick;
			break;
		case 7: // Destroy
			ATFDestroy = tick;
			break;
		case 28: // Animation Play
			ATFStartAnimationOnce = tick;
			break;
		case 19: // NotifyDeath
			ATFNotifyDeath = tick;
			break;
		case 1: // AdjustExperience
			ATFAdjustExperience = tick;
			break;
		case 34: // Wait
			ATFWait = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping and return rule, for the reset delegate used by ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 29: // Stop
			ARFStop = reset;
			break;
		case 8: // DieEffect
			ARFDieEffect = reset;
			break;
		case 7: // Destroy
			ARFDestroy = reset;
			break;
		case 28: // Animation Play
			ARFStartAnimationOnce = reset;
			break;
		case 19: // NotifyDeath
			ARFNotifyDeath = reset;
			break;
		case 1: // AdjustExperience
			ARFAdjustExperience = reset;
			break;
		case 34: // Wait
			ARFWait = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target is ignored. Each suffix is the ending shared by the typed fallback methods,
	/// for example InitStopAction, TickStopAction and ResetStopAction for ID 29.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// for each action/decorator find matching methods in agent (naming convention)
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 8, "DieEffectAction");
			ReflectForwards(target, 7, "DestroyAction");
			ReflectForwards(target, 28, "StartAnimationOnceAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 34, "WaitAction");
		}
	}
	/// <summary>
	/// Passes each of the 21 forward fields, three per action, by reference to
	/// Resources.ClearDelegate together with target, so that helper can replace the stored
	/// delegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		// nullify actions/decorator forwards
		// generator: entry for Action with ID: 29, Name: Stop
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		
		// generator: entry for Action with ID: 8, Name: DieEffect
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		
		// generator: entry for Action with ID: 7, Name: Destroy
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		
		// generator: entry for Action with ID: 28, Name: Animation Play
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimationOnce, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimationOnce, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimationOnce, target);
		
		// generator: entry for Action with ID: 19, Name: NotifyDeath
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		
		// generator: entry for Action with ID: 1, Name: AdjustExperience
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		
		// generator: entry for Action with ID: 34, Name: Wait
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
	}
	#endregion
}

/*
 * Runs a fixed behaviour tree whose root is a sequence of seven actions, identified by IDs 13, 12,
 * 6, 9, 1, 16 and 5, in that order. Tick stores the agent and data, then Tick0 picks the current
 * child by idx0. Each child helper (Tick1 to Tick7) asks the sender tree's TickAgent to run its
 * action ID. TickAgent calls the init, tick or reset delegates registered for that ID through the
 * Set*Forward methods or ReflectForwards, or falls back to the sender's active agent. Progress
 * survives between ticks in idx0 and the initN flags, the rstN flags keep ResetN from resetting
 * children that never ran, and a Reset asked for during Tick is deferred until Tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Tree: NPC/ThiefDeath
/// </summary>

public class BTBehaviourLibraryNPCT76 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float parameter of the action that TickAgent or ResetAgent is running; set back to 0 when
	/// TickAgent returns.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Set only while Tick or Reset is running and null at any other time, so ActiveAgent is null
	/// between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time taken at the start of the most recent Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was set last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only inside Tick; Reset reads it to decide whether to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset call made during Tick, so Tick runs the reset after the root has finished
	/// ticking.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the current TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action has three delegate slots: the AIF delegate runs only on the action's init call,
	/// the ATF delegate does the per-tick work, and the ARF delegate replaces the agent's own
	/// reset. A null slot means TickAgent and ResetAgent fall back to the sender's active agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.TickForward AIFAdjustExperience;
	private Behave.Runtime.TickForward ATFAdjustExperience;
	private Behave.Runtime.ResetForward ARFAdjustExperience;
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	/// <summary>
	/// Index of the root sequence child to tick next, from 0 to 6; reaching 7 completes the
	/// sequence and resets it to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is true once component N has been ticked and not yet reset; ResetN returns at once
	/// while it is false, so children that never ran get no ResetAgent call.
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
	/// Builds the tree for an agent, with every initN flag true so each action's first tick is an
	/// init call.
	/// </summary>
	internal BTBehaviourLibraryNPCT76(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		// Runtime core initialisation comes before base.Init and before any forwards are looked
		// up.
		Behave.Runtime.Core.Init();
		
		base.Init(agent);
		
		// With reflectAgent false no forwards are set, and the caller must register them through
		// SetInitForward, SetTickForward and SetResetForward, or actions fall back to the agent's
		// own Tick and Reset.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
		
	}
	
	/// <summary>
	/// Convenience constructor that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT76(Behave.Runtime.IAgent agent): this(agent, true)
	{
	}
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// initN true means the next TickAgent call for child N is an init call; the flag stays false
	/// only while that action keeps returning Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	
	/// <summary>
	/// Only initialises the runtime core; base.Init is not called and no forwards are set.
	/// </summary>
	internal BTBehaviourLibraryNPCT76()
	{
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Gets the Library Actions Type.
	/// </summary>
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	
	/// <summary>
	/// Returns true if this instance is within a Tick() method.
	/// </summary>
	public override bool TickActive
	{
		get { return tickActive; }
	}
	
	/// <summary>
	/// Gets or sets the active node context.
	/// </summary>
	public override int ActiveContext
	{
		// Converts between the int the base class uses and this library's context enum.
		get { return (Int32)(activeContext); }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)(value); }
	}
	
	/// <summary>
	/// Gets the frequency.
	/// </summary>
	public override float Frequency
	{
		// Fixed at 1 for this tree.
		get { return 1f; }
	}
	
	/// <summary>
	/// Gets the active node ID.
	/// </summary>
	public override int ActiveID
	{
		get { return activeID; }
	}
	
	/// <summary>
	/// Gets the active node string parameter.
	/// </summary>
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	
	/// <summary>
	/// Gets the active node float parameter.
	/// </summary>
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	
	/// <summary>
	/// Gets the active agent.
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	
	/// <summary>
	/// Gets the active data.
	/// </summary>
	public override object ActiveData
	{
		get { return activeData; }
	}
	
	/// <summary>
	/// Gets the last ticked node ID.
	/// </summary>
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	
	/// <summary>
	/// Gets or sets the last ticked action.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (Int32)lastTickedAction; }
		// Also overwrites LastTicked, so after setting 13 both LastTickedAction and LastTicked
		// read 13.
		set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (Int32)lastTickedAction; }
	}
	
	/// <summary>
	/// Gets or sets the last ticked decorator.
	/// </summary>
	public override int LastTickedDecorator
	{
		get { return (Int32)lastTickedDecorator; }
		// Overwrites LastTicked the same way, replacing any action ID stored there.
		set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (Int32)lastTickedDecorator; }
	}
	
	/// <summary>
	/// Gets the last tick time.
	/// </summary>
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	
	/// <summary>
	/// Gets the original tree name.
	/// </summary>
	public override string Name
	{
		get { return "NPC/ThiefDeath"; }
	}
	
	/// <summary>
	/// Returns the original tree name.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	
	/// <summary>
	/// Gets the active component.
	/// </summary>
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	
	/// <summary>
	/// Returns true if the agent has been initialized.
	/// </summary>
	public override bool TickInit
	{
		get { return this.init; }
	}
	
	/// <summary>
	/// Gets the active reference tree.
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	
	/// <summary>
	/// Gets the data size.
	/// </summary>
	public override int DataSize
	{
		get { return 71; }
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is debug available.
	/// </summary>
	public override bool DebugAvailable
	{
		get { return false; }
	}
	
	/// <summary>
	/// Gets the asset data.
	/// </summary>
	public override byte[] AssetData
	{
		get { return null; }
	}
	
	/// <summary>
	/// Gets or sets a value indicating whether this instance is plugged.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		// Any assigned value is ignored; Plugged always reads true.
		set {  }
	}
	
	/// <summary>
	/// Sets the active component.
	/// </summary>
	
	private void SetActiveComponent(int id)
	{
		// Components 0 to 7 are the root and its seven actions, and none refer to a subtree, so
		// each clears activeReferenceTree; any other id leaves it unchanged.
		activeComponent = id;
		switch (id)
		{
			case 0:
				activeReferenceTree = null;
				break;
			case 1:
				activeReferenceTree = null;
				break;
			case 2:
				activeReferenceTree = null;
				break;
			case 3:
				activeReferenceTree = null;
				break;
			case 4:
				activeReferenceTree = null;
				break;
			case 5:
				activeReferenceTree = null;
				break;
			case 6:
				activeReferenceTree = null;
				break;
			case 7:
				activeReferenceTree = null;
				break;
		}
	}
	
	/// <summary>
	/// Tick the tree.
	/// </summary>
	
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Order matters: tickActive must be true before Tick0 so that a Reset made by an action
		// during the tick is deferred and does not reset the sequence while it is running.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		var result = Tick0(sender);
	
		// Cleared after the tick so ActiveAgent and ActiveData read null outside a tick.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// The deferred reset runs after tickActive is false, so it is not deferred a second time;
		// Tick still returns the result computed before the reset.
		if (resetRequest)
		{
			
			Reset(agent, sender, data);
			
		}
		
		return result;
	}
	
	/// <summary>
	/// Reset the tree.
	/// </summary>
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Called during Tick, it only records the request and returns; Tick performs it afterwards
		// with its own agent, sender and data.
		if (this.tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		
		// Reset0 does nothing unless the root has been ticked since its last reset.
		Reset0(sender);
	
		activeData = null;
		activeAgent = null;
		// Clears the last action, decorator and context, but lastTicked keeps its value.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	/// <summary>
	/// Tick an action or subtree agent.
	/// </summary>
	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Success is only a starting value; every branch below assigns the result.
		var result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		// Kept in a field so TickInit reports to the forwards whether this is the action's first
		// tick.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;	
		
		switch (id)
		{
			case 5:
				// On an init call the init forward runs first, and a Failure from it fails the
				// action without calling the tick forward; any other result falls through to the
				// tick forward in the same call. On later calls (init false) only the tick forward
				// runs.
				if (init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
				// Without a tick forward the sender's ActiveAgent ticks itself; the sender's Tick
				// sets that agent.
				result = ATFDestroy != null ? ATFDestroy(sender) : sender.ActiveAgent.Tick(sender);
				break;
			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
				result = ATFDieEffect != null ? ATFDieEffect(sender) : sender.ActiveAgent.Tick(sender);
				break;
			case 9:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
				result = ATFNotifyDeath != null ? ATFNotifyDeath(sender) : sender.ActiveAgent.Tick(sender);
				break;
			case 12:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
				result = ATFStartAnimation != null ? ATFStartAnimation(sender) : sender.ActiveAgent.Tick(sender);
				break;
			case 13:
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
				result = ATFStop != null ? ATFStop(sender) : sender.ActiveAgent.Tick(sender);
				break;
			case 16:
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
				result = ATFWait != null ? ATFWait(sender) : sender.ActiveAgent.Tick(sender);
				break;
			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; }
				result = ATFAdjustExperience != null ? ATFAdjustExperience(sender) : sender.ActiveAgent.Tick(sender);
				break;
			// An ID with no action logs an error and fails, which makes the calling child and then
			// the whole root sequence fail.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}

		// Cleared so ActiveID, ActiveStringParameter and ActiveFloatParameter read as idle between
		// action calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// Called after every sleep() of an Action/Tree IAgent.
	/// </summary>
	
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Reached from the ResetN helpers; the parameters match the ones that child passes to
		// TickAgent.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			case 5:
				// When a reset forward exists it replaces the agent's Reset, and the method
				// returns after clearing only activeID.
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 6:
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 7:
				break;
			case 8:
				break;
			case 9:
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 10:
				break;
			case 11:
				break;
			case 12:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 13:
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 14:
				break;
			case 15:
				break;
			case 16:
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 1:
				if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return;}
				break;
		}

		// Fallback for IDs without a reset forward, including IDs not listed above: the sender's
		// active agent resets itself.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Sets a TickForward for Action ID's
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Returns false for any ID that is not one of this tree's seven actions. Passing null
		// clears the slot, and TickAgent then skips the init step.
		switch (id)
		{
			case 5:
				AIFDestroy = init;
				break;
			case 6:
				AIFDieEffect = init;
				break;
			case 9:
				AIFNotifyDeath = init;
				break;
			case 12:
				AIFStartAnimation = init;
				break;
			case 13:
				AIFStop = init;
				break;
			case 16:
				AIFWait = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Sets a TickForward for Action ID's
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Same ID mapping as SetInitForward; a null tick forward makes TickAgent fall back to the
		// agent's Tick.
		switch (id)
		{
			case 5:
				ATFDestroy = tick;
				break;
			case 6:
				ATFDieEffect = tick;
				break;
			case 9:
				ATFNotifyDeath = tick;
				break;
			case 12:
				ATFStartAnimation = tick;
				break;
			case 13:
				ATFStop = tick;
				break;
			case 16:
				ATFWait = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Sets a ResetForward for Action ID's
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Same ID mapping; a null reset forward makes ResetAgent fall back to the agent's Reset.
		switch (id)
		{
			case 5:
				ARFDestroy = reset;
				break;
			case 6:
				ARFDieEffect = reset;
				break;
			case 9:
				ARFNotifyDeath = reset;
				break;
			case 12:
				ARFStartAnimation = reset;
				break;
			case 13:
				ARFStop = reset;
				break;
			case 16:
				ARFWait = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Auto-fills the Tick and Reset forwards by reflecting the provided object.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target leaves all forwards unchanged.
		if (target != null)
		{
			// Each call pairs one action ID handled by TickAgent with a name, which the base class
			// resolves on the target.
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 16, "WaitAction");
			base.ReflectForwards(target, 6, "DieEffectAction");
			base.ReflectForwards(target, 9, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 5, "DestroyAction");
		}
	}
	
	/// <summary>
	/// Clears all Tick and Reset forwards assigned to the provided target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		// Covers all 21 delegate slots, the init, tick and reset forwards of each of the seven
		// actions.
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
	}
	
	/// <summary>
	/// Internal tick routine.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Marks the root as ticked so a later Reset0 actually resets it.
		rst0 = true;
		SetActiveComponent(0);
		
		Behave.Runtime.BehaveResult result;
		// Resumes at the child stored in idx0, so a child that returned Running is ticked again on
		// the next Tick.
		switch (idx0)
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
			// An idx0 outside 0 to 6 resets the sequence and reports success without ticking any
			// child.
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				// A child's success advances to the next child; the finished child has already
				// reset itself.
				idx0++;
				// Success of the seventh child (Destroy, ID 5) gives idx0 7, which resets the root
				// and makes the whole tree succeed.
				if (idx0 >= 7)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// True only after child index 1 (ID 12) succeeds, leaving idx0 at 2. The recursive
				// call ticks child index 2 (ID 6) in the same Tick. After any other success the
				// tree returns Running, so the next child waits for the next Tick; for example, a
				// tick where ID 13 succeeds ends there.
				if (idx0 - 1 == 1)
				{
					return Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			// A failing child fails the whole sequence, and Reset0 rewinds idx0 to 0 so the next
			// Tick starts again from the first child.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		// A Running child keeps idx0, so the same child is ticked again next time.
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Internal reset routine.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Skips the whole reset if the root was not ticked since the last reset.
		if (!rst0) return;
		idx0 = 0;
		// Every child reset is called, but each returns at once unless that child was ticked.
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
	/// Internal tick routine.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		// Marks child 1 as ticked so Reset1 will call ResetAgent for it.
		rst1 = true;
		SetActiveComponent(1);
		
		// Runs through the sender tree's TickAgent, passing init1 so the action's init forward
		// runs only on its first tick.
		var result = sender.TickAgent(13, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		// Stays false only while the action returns Running, so the next tick continues the action
		// instead of starting it again.
		init1 = result != Behave.Runtime.BehaveResult.Running ? true : false;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				// Resetting on completion sets init1 back to true and calls ResetAgent, so a later
				// pass starts the action fresh.
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Reset for child 1: returns at once unless Tick1 ran since the last reset.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
		rst1 = false;
	}
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		
		// "death_1" is passed as the string parameter, which the action's forwards read through
		// ActiveStringParameter during the call.
		var result = sender.TickAgent(12, init2, sender, "death_1", 0f);
		sender.LastTickedAction = 12;
		init2 = result != Behave.Runtime.BehaveResult.Running ? true : false;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		// Passes the same string as Tick2 so the reset forward sees matching parameters.
		sender.ResetAgent(12, sender, "death_1", 0f);
		rst2 = false;
	}
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		
		// Third child, action ID 6, also ticked in the same Tick as the success of child 2.
		var result = sender.TickAgent(6, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
		init3 = result != Behave.Runtime.BehaveResult.Running ? true : false;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		rst3 = false;
	}
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		
		// Fourth child, action ID 9.
		var result = sender.TickAgent(9, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 9;
		init4 = result != Behave.Runtime.BehaveResult.Running ? true : false;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(9, sender, string.Empty, 0f);
		rst4 = false;
	}
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		
		// Fifth child, action ID 1.
		var result = sender.TickAgent(1, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init5 = result != Behave.Runtime.BehaveResult.Running ? true : false;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst5 = false;
	}
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		
		// Sixth child passes 3 as the float parameter, which the action's forwards read through
		// ActiveFloatParameter.
		var result = sender.TickAgent(16, init6, sender, string.Empty, 3f);
		sender.LastTickedAction = 16;
		init6 = result != Behave.Runtime.BehaveResult.Running ? true : false;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		// Resets with the same float parameter of 3 that Tick6 used.
		sender.ResetAgent(16, sender, string.Empty, 3f);
		rst6 = false;
	}
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		
		// Last child, action ID 5; its success completes the root sequence in Tick0.
		var result = sender.TickAgent(5, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		init7 = result != Behave.Runtime.BehaveResult.Running ? true : false;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst7 = false;
	}
	
}

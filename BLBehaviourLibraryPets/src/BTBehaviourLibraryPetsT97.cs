/*
 * Runs a two-step sequence for one agent: a StartAnimation action with the string parameter "Run",
 * then an EvadeTarget action with the float parameter 1. The sequence succeeds only when both
 * actions succeed and fails as soon as either one fails. Tick exposes the agent and data, then
 * drives Tick0, which picks a child by idx0 and calls Tick1 or Tick2. Those children dispatch
 * through the sender's TickAgent, which runs delegates bound through the Set*Forward methods or
 * ReflectForwards, or else the agent's own Tick. The rst flags and init1/init2 track which steps
 * have started, so each Reset method undoes only work that was begun. A Reset that arrives during
 * a tick waits until that tick ends.
 */
using System;

using Behave;
using Behave.Runtime;

/******************************************/
/*        Behave Unity Generator          */
/******************************************/ 

public class BTBehaviourLibraryPetsT97 : Behave.Runtime.Tree
{
// Parameters

	private Single activeFloatParameter;
	/// <summary>
	/// Set only while Tick or Reset is running and cleared to null afterwards, so ActiveAgent is
	/// non-null only during those calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;

	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick, before any child runs.
	/// </summary>
	private Single lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was set most recently, as an
	/// int.
	/// </summary>
	private Int32 lastTicked;

	/// <summary>
	/// True only inside Tick; Reset checks it and records resetRequest instead of resetting in the
	/// middle of an evaluation.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag of the latest TickAgent call for TickInit; unlike activeID, it is not
	/// cleared when the call ends.
	/// </summary>
	private bool init;

	/// <summary>
	/// Per-action delegates: the AIF field runs on the first tick of an action, the ATF field on
	/// each tick, and the ARF field on reset; a null one falls back to the agent's own Tick or
	/// Reset.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;

	internal BTBehaviourLibraryPetsT97(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
		// Re-assigns the declared starting values, so a new tree has no active component, action
		// or context, and both children are marked for an init tick.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = String.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = init2 = true;

        Behave.Runtime.Core.Init();

		base.Init(agent);

		// With reflectAgent set, forwards are looked up on the agent object itself; with false,
		// they must be bound later through the Set*Forward methods.
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT97(Behave.Runtime.IAgent agent) : this(agent, true) {}

// Declarations
	private Int32 activeComponent = -1;
	private Int32 activeID = -1;
	private String activeStringParameter = String.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// True means the next TickAgent for child 1 or 2 starts a run, so its init forward fires; each
	/// flag turns false while its child keeps returning Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;

	/// <summary>
	/// Attaches no agent and binds no forwards; the field initializers supply the starting state.
	/// </summary>
	internal BTBehaviourLibraryPetsT97()
	{
		Behave.Runtime.Core.Init();
	}

// Properties

	public override Type LibraryActions{ get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive{ get { return this.tickActive; } }
	public override int ActiveContext{ get { return (Int32) this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPets.ContextType) value; } }
	public override float Frequency{ get { return 10.0f; } }
	public override Int32 ActiveID{ get { return this.activeID; } }
	public override String ActiveStringParameter{ get { return this.activeStringParameter; } }
	public override Single ActiveFloatParameter{ get { return this.activeFloatParameter; } }
	public override IAgent ActiveAgent{ get { return this.activeAgent; } }
	public override object ActiveData{ get { return this.activeData; } }
	public override Int32 LastTicked{ get { return this.lastTicked; } }
	/// <summary>
	/// Setting LastTickedAction also copies the value into lastTicked, so LastTicked reports
	/// whichever of the action or decorator setters ran last.
	/// </summary>
	public override int LastTickedAction{ get { return (Int32) lastTickedAction; } set{ lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = this.LastTickedAction; } }
	public override int LastTickedDecorator{ get { return (Int32) lastTickedDecorator; } set{ lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = this.LastTickedDecorator; } }
	public override Single LastTickTime{ get { return this.lastTickTime; } }
	public override string Name{ get { return "MECH/EvadeEnemy"; } }
	public override string ToString(){ return this.Name; }

	public override Int32 ActiveComponent{ get { return this.activeComponent; } }
	public override bool TickInit{ get { return this.init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree{ get { return this.activeReferenceTree; } }
	public override Int32 DataSize{ get { return 46; } }
	public override bool DebugAvailable{ get { return false; } }
	public override Byte[] AssetData{ get { return null; } }

	public override bool Plugged{ get { return true; } set { } }

	/// <summary>
	/// Records which operator is evaluating: 0 for the sequence, 1 and 2 for the two actions. No
	/// component references a subtree, so activeReferenceTree is always cleared.
	/// </summary>
	private void SetActiveComponent(Int32 id)
	{
		this.activeComponent = id;
		switch(id)
		{
			default: activeReferenceTree = null; break;
		}
	}
	
	// Operator methods

	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The agent and data are exposed only while Tick0 runs and are cleared before returning,
		// so ActiveAgent read outside a tick gives null.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;

		this.lastTickTime = Resources.Time;

		BehaveResult opResult = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset requested by code running inside Tick0 happens here, once tickActive is false,
		// with the same agent, sender and data.
		if(this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}

		return opResult;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(this.tickActive)
		{
			this.resetRequest = true;
			return;
		}

		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;

		// Reset0 does nothing unless the sequence was ticked since its last reset; otherwise it
		// resets the children that were started.
		this.Reset0(sender);

		activeData = null;
		activeAgent = null;
		// The last ticked action, the decorator and the context go back to Unknown after every
		// reset that actually runs.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	// Agent methods

	public override Behave.Runtime.BehaveResult TickAgent(Int32 id, bool init, Tree sender, String stringParameter, Single floatParameter)
	{
		BehaveResult opResult = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// On an init tick the init forward runs first. Only a Failure from it stops the action;
		// any other result lets the tick forward, or the agent's Tick when none is bound, run in
		// the same call. Example: init is true, AIFEvadeTarget returns Success and ATFEvadeTarget
		// returns Running, so the result is Running.
		switch(id)
		{
			case (Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget: 
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) opResult = BehaveResult.Failure;
				else if(ATFEvadeTarget != null)	opResult = ATFEvadeTarget(sender);
				else opResult = sender.ActiveAgent.Tick(sender);
				break;
				case (Int32) BLBehaviourLibraryPets.ActionType.StartAnimation: 
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) opResult = BehaveResult.Failure;
				else if(ATFStartAnimation != null)	opResult = ATFStartAnimation(sender);
				else opResult = sender.ActiveAgent.Tick(sender);
				break;
			// An id this tree does not use is logged and fails instead of throwing.
			default: Resources.LogError("Tree evaluation error: Invalid ID: "+id); opResult = BehaveResult.Failure; break;
		}
		
		// The id and parameters are cleared after each call, so they hold meaning only for
		// forwards and agent code that run inside it.
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0;

		return opResult;
	}
	
	public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// For an action that has a bound reset forward, that forward replaces the agent's Reset
		// and returns early. Otherwise, and also for ids this tree does not use, the agent's Reset
		// is called.
		switch(id)
		{
			case (Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
				case (Int32) BLBehaviourLibraryPets.ActionType.StartAnimation: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
		}
		
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0;
	}

	// Interface

	public override bool SetInitForward(Int32 id, Behave.Runtime.TickForward init)
	{
		// Returns false without storing anything when id is not one of this tree's two actions.
		switch(id)
		{
			case (Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
				case (Int32) BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
			default: return false;
		}
		return true;
	}
	public override bool SetTickForward(Int32 id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case (Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
				case (Int32) BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			default: return false;
		}
		return true;
	}
	public override bool SetResetForward(Int32 id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case (Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
				case (Int32) BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			default: return false;
		}
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		// Does nothing when the target is null; otherwise it passes each action id with its action
		// name to the base overload.
		if(target!=null)
		{
			ReflectForwards(target, (Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
				ReflectForwards(target, (Int32) BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
		}
	}
	
	public override void ResetForwards(object target)
	{
			// Each of the six forward fields is passed by reference together with the target.
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
				Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
				Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
				Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
	}

	// Generated operators

	private int idx0 = 0; private bool rst0 = false;
	private BehaveResult Tick0(Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		BehaveResult bt__result;
		// idx0 keeps its position between ticks, so a child that returned Running is resumed on
		// the next tick instead of the sequence restarting.
		switch(idx0)
		{
			case 0: bt__result = Tick1(sender); break;
			case 1: bt__result = Tick2(sender); break;
			// An idx0 past the last child means the sequence has already finished, so it resets
			// and reports Success.
			default: { Reset0(sender); return BehaveResult.Success; }
		}
		switch(bt__result)
		{
			case BehaveResult.Success:
				// Trace: with idx0 at 0, Tick1 succeeds, idx0 becomes 1 and Tick0 recurses to run
				// Tick2 in the same tick. If Tick2 is Running, Running is returned with idx0 still
				// 1. A later Success moves idx0 to 2, resets the sequence and returns Success.
				this.idx0++;
				if(this.idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				if(this.idx0 == 1) return Tick0(sender);
				return BehaveResult.Running;
			// Any failure ends the whole sequence and resets it, so the next tick starts at the
			// first child.
			case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
			default: return BehaveResult.Running;
		}
	}
	private void Reset0(Tree sender)
	{
		// rst0 guards the reset, so a repeated reset, or a reset before any tick, skips the child
		// resets.
		if(!this.rst0) return; this.idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		this.rst0 = false;
	}

	private bool rst1=false;
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		// The action is dispatched through the sender tree rather than this one. init1 becomes
		// false only while the action keeps running, so the init forward fires once per run.
		BehaveResult result = sender.TickAgent((Int32) BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Run", 0f); sender.LastTickedAction = (Int32) BLBehaviourLibraryPets.ActionType.StartAnimation; this.init1 = result != BehaveResult.Running;
			// A finished action, whether it succeeded or failed, is reset at once so that rst1 and
			// init1 are ready for the next run.
			if(result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset1(Tree sender)
	{
		// ResetAgent is called only if Tick1 ran since the last reset, so an action that never
		// started never sees a reset.
		if(!this.rst1) return;
		init1 = true;
		sender.ResetAgent((Int32) BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Run", 0f);
		this.rst1 = false;
	}
	
	private bool rst2=false;
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		// EvadeTarget is ticked with an empty string and a float parameter of 1, following the
		// same init and reset bookkeeping as the first child.
		BehaveResult result = sender.TickAgent((Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget, init2, sender, String.Empty, 1f); sender.LastTickedAction = (Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget; this.init2 = result != BehaveResult.Running;
			if(result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
		if(!this.rst2) return;
		// Restoring init2 here makes the next Tick2 pass init true, even when the sequence was
		// reset while this action was still running.
		init2 = true;
		sender.ResetAgent((Int32) BLBehaviourLibraryPets.ActionType.EvadeTarget, sender, String.Empty, 1f);
		this.rst2 = false;
	}
}

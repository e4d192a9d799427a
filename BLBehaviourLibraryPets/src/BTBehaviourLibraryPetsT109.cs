/*
 * Runs a fixed behaviour tree as a sequence of three steps: a step that plays Start Animation with
 * the string parameter "fly" and then runs SeekTarget with 12.0, then a nested
 * BTBehaviourLibraryPetsT104 tree, and last Stop Flying guarded by the If Grounded decorator. Tick
 * and Reset wrap the recursive Tick0–Tick6 and Reset0–Reset6 methods, which keep each node's
 * progress in the idx, init and rst fields between calls. Each leaf calls the sender's TickAgent
 * or ResetAgent with a numeric id. Those calls go to the delegates bound through the Set…Forward
 * methods or ReflectForwards, or fall back to the agent's own Tick or Reset. A Reset that arrives
 * during a tick waits until that tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT109 : Tree
{
	#region state variables
	/// <summary>
	/// Number of the node currently being ticked, from 0 to 6, as set by SetActiveComponent; -1
	/// until the first node runs.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Action or decorator id of the TickAgent or ResetAgent call in progress; both methods put it
	/// back to -1 before returning.
	/// </summary>
	int activeID = -1;
	float activeFloatParameter = 0.0f;
	string activeStringParameter = string.Empty;
	/// <summary>
	/// Agent and data exist only for the length of a Tick or Reset call and are nulled again
	/// afterwards, so these read as null between calls.
	/// </summary>
	Behave.Runtime.IAgent activeAgent = null;
	object activeData = null;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// The two setters below also copy their value into lastTicked, so LastTicked reports whichever
	/// of action or decorator was set most recently.
	/// </summary>
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Points to ref4 only while node 4, the subtree node, is the active component; otherwise null.
	/// </summary>
	Tree activeReferenceTree = null;
	float lastTickTime = 0.0f;
	int lastTicked = 0;
	/// <summary>
	/// True for the whole length of Tick; Reset checks it so that it does not unwind node state
	/// while Tick0 is still using that state.
	/// </summary>
	bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick runs that Reset once Tick0 has returned.
	/// </summary>
	bool resetRequest = false;
	#endregion

	#region all composite variable storage
	/// <summary>
	/// The init flags tell each leaf whether its next TickAgent call is a first tick. They become
	/// false while the leaf reports Running and return to true when it finishes or is reset.
	/// </summary>
	bool init2 = true;
	bool init3 = true;
	/// <summary>
	/// Nested tree ticked by node 4. It is created once with this instance and reused across runs,
	/// and is only reset, never replaced.
	/// </summary>
	BTBehaviourLibraryPetsT104 ref4 = new BTBehaviourLibraryPetsT104 ();
	bool init5 = true;
	bool init6 = true;
	#endregion

	#region all tree forward variable storage
	/// <summary>
	/// Holds the init flag passed to the most recent TickAgent call and is exposed through
	/// TickInit; TickAgent does not clear it on return.
	/// </summary>
	bool init = true;
	/// <summary>
	/// The fields come in triples per id: an init forward (IF), a tick forward (TF) and a reset
	/// forward (RF). The A prefix is for actions and the D prefix is for decorators. Any of them
	/// may be null.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFFlyRandomDir;
	TickForward ATFFlyRandomDir;
	ResetForward ARFFlyRandomDir;
	TickForward AIFFlyRandomDirHorisontal;
	TickForward ATFFlyRandomDirHorisontal;
	ResetForward ARFFlyRandomDirHorisontal;
	TickForward AIFAttackWizard;
	TickForward ATFAttackWizard;
	ResetForward ARFAttackWizard;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFStopFlying;
	TickForward ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfGrounded;
	TickForward DTFIfGrounded;
	ResetForward DRFIfGrounded;
	#endregion

	#region all node decision variable storage
	/// <summary>
	/// idx0 and idx1 hold the index of the next child to run in the two sequences. Each rst flag
	/// records that its node has run since its last reset, so that a reset only unwinds nodes that
	/// were actually entered.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	int idx1 = 0;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	bool rst5 = false;
	bool rst6 = false;
	#endregion

	/// <summary>
	/// Starts the runtime, then initialises the base tree with the agent. When reflectAgent is true
	/// it also binds forwards from the agent object by method name.
	/// </summary>
	internal BTBehaviourLibraryPetsT109 (Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT109 (Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Starts the runtime only. No agent is passed to base.Init and no forwards are bound, so every
	/// leaf falls back to the agent's own Tick and Reset until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryPetsT109 ()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPets.ActionType);}
	}
	public override bool TickActive
	{
		get { return this.tickActive;}
	}

	public override int ActiveContext { get { return (int)this.activeContext; }
		set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	public override float Frequency { get { return 3.0f; }
	}
	public override int ActiveID { get { return this.activeID; }
	}
	public override string ActiveStringParameter { get { return this.activeStringParameter; }
	}
	public override float ActiveFloatParameter { get { return this.activeFloatParameter; }
	}

	public override IAgent ActiveAgent {
		get { return this.activeAgent; }
	}
	public override object ActiveData {
		get { return this.activeData; }
	}

	public override int LastTicked {
		get { return this.lastTicked; }
	}

	public override int LastTickedAction {
		get { return (int)this.lastTickedAction; }
		// Assigning an action id, for example 23 from Tick2, also sets lastTicked to 23.
		set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; }
	}
	public override int LastTickedDecorator {
		get { return (int)this.lastTickedDecorator; }
		set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; }
	}

	public override float LastTickTime {
		get { return this.lastTickTime; }
	}

	public override string Name {
		get { return "PHOENIX/ChaseEnemyFly"; }
	}
	
	public override string ToString ()
	{
		return this.Name;
	}
	public override int ActiveComponent {
		get { return this.activeComponent; }
	}
	public override bool TickInit {
		get { return this.init; }
	}

	public override Tree ActiveReferenceTree {
		get { return this.activeReferenceTree; }
	}
	public override int DataSize {
		get { return 333; }
	}
	public override bool DebugAvailable {
		get { return false;	}
	}

	public override byte[] AssetData {
		get { return null;}
	}
	
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged {
		get { return true; } 
		set { //do nothing
		}
	}
	/// <summary>
	/// Records the node about to run and keeps ActiveReferenceTree in step with it: only node 4
	/// exposes ref4.
	/// </summary>
	private void SetActiveComponent (int id)
	{
		this.activeComponent = id;
		switch(id)
		{
			case 4:		this.activeReferenceTree = this.ref4;	break;
			default:	this.activeReferenceTree = null;		break;
		}
	}
	/// <summary>
	/// Publishes the agent, data and time for the nodes to read and runs the root. It then clears
	/// agent and data before returning the root's Success, Failure or Running result.
	/// </summary>
	public override BehaveResult Tick (Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// A Reset made during Tick0, for example from inside a forward, was only recorded there;
		// it is carried out here after tickActive has become false.
		if(this.resetRequest) { this.Reset(agent, sender, data); }
		return result;
	}
	/// <summary>
	/// Unwinds all node state through Reset0 and clears the last-ticked ids and the context. A call
	/// that arrives during a tick sets only resetRequest and returns at once.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if(this.tickActive)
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
		// Cleared after Reset0, because Reset0 can itself call ResetAgent through the leaf resets.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Runs one leaf by id. On a first tick with an init forward present, a Failure from that
	/// forward stops the leaf with Failure. Otherwise the tick forward decides the result, or, when
	/// no tick forward is bound, the sender's active agent does. A Success or Running from the init
	/// forward still goes on to the tick step in the same call.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 25:  // Stop Action
				// Every case below has the same shape and differs only in which triple of forwards
				// it reads.
				if(init && this.AIFStop != null && this.AIFStop.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFStop != null)
					result = this.ATFStop.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 23:  // Start Animation Action
				if(init && this.AIFStartAnimation != null && this.AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFStartAnimation != null)
					result = this.ATFStartAnimation.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 10:  // Evade Target Action
				if(init && this.AIFEvadeTarget != null && this.AIFEvadeTarget.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFEvadeTarget != null)
					result = this.ATFEvadeTarget.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 13:  // Fly RandomDir Action
				if(init && this.AIFFlyRandomDir != null && this.AIFFlyRandomDir.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFFlyRandomDir != null)
					result = this.ATFFlyRandomDir.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 14:  // FlyRandomDir Horisontal Action
				if(init && this.AIFFlyRandomDirHorisontal != null && this.AIFFlyRandomDirHorisontal.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFFlyRandomDirHorisontal != null)
					result = this.ATFFlyRandomDirHorisontal.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 22:  // SeekTarget Action
				if(init && this.AIFSeekTarget != null && this.AIFSeekTarget.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFSeekTarget != null)
					result = this.ATFSeekTarget.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 26:  // Stop Flying Action
				if(init && this.AIFStopFlying != null && this.AIFStopFlying.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFStopFlying != null)
					result = this.ATFStopFlying.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 1:  // Attack Action
				if(init && this.AIFAttack != null && this.AIFAttack.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFAttack != null)
					result = this.ATFAttack.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 4:  // Attack Wizard Action
				if(init && this.AIFAttackWizard != null && this.AIFAttackWizard.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.ATFAttackWizard != null)
					result = this.ATFAttackWizard.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 38:  // If Random Decorator
				if(init && this.DIFIfRandom != null && this.DIFIfRandom.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.DTFIfRandom != null)
					result = this.DTFIfRandom.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 32:  // Duration Decorator
				if(init && this.DIFDuration != null && this.DIFDuration.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.DTFDuration != null)
					result = this.DTFDuration.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 34:  // If Grounded Decorator
				if(init && this.DIFIfGrounded != null && this.DIFIfGrounded.Invoke(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if(this.DTFIfGrounded != null)
					result = this.DTFIfGrounded.Invoke(sender);
				else 
					result = sender.ActiveAgent.Tick(sender);
				break;
			// An id with no case here, for example 99, is logged and reported as Failure.
			default:  // illegal tick id
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Parameters are valid only during the call, so forwards must read ActiveID and the
		// parameter values while they are running.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// A bound reset forward replaces the agent's Reset for that id and returns early. Known ids
	/// with no reset forward, and unknown ids, both fall through to the sender's active agent Reset
	/// with no error logged.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 25:  // Stop Action
				if(this.ARFStop != null) { this.ARFStop.Invoke(sender); this.activeID = -1; return; }
				break;
			case 23:  // Start Animation Action
				if(this.ARFStartAnimation != null) { this.ARFStartAnimation.Invoke(sender); this.activeID = -1; return; }
				break;
			case 10:  // Evade Target Action
				if(this.ARFEvadeTarget != null) { this.ARFEvadeTarget.Invoke(sender); this.activeID = -1; return; }
				break;
			case 13:  // Fly RandomDir Action
				if(this.ARFFlyRandomDir != null) { this.ARFFlyRandomDir.Invoke(sender); this.activeID = -1; return; }
				break;
			case 14:  // FlyRandomDir Horisontal Action
				if(this.ARFFlyRandomDirHorisontal != null) { this.ARFFlyRandomDirHorisontal.Invoke(sender); this.activeID = -1; return; }
				break;
			case 22:  // SeekTarget Action
				if(this.ARFSeekTarget != null) { this.ARFSeekTarget.Invoke(sender); this.activeID = -1; return; }
				break;
			case 26:  // Stop Flying Action
				if(this.ARFStopFlying != null) { this.ARFStopFlying.Invoke(sender); this.activeID = -1; return; }
				break;
			case 1:  // Attack Action
				if(this.ARFAttack != null) { this.ARFAttack.Invoke(sender); this.activeID = -1; return; }
				break;
			case 4:  // Attack Wizard Action
				if(this.ARFAttackWizard != null) { this.ARFAttackWizard.Invoke(sender); this.activeID = -1; return; }
				break;
			case 38:  // If Random Decorator
				if(this.DRFIfRandom != null) { this.DRFIfRandom.Invoke(sender); this.activeID = -1; return; }
				break;
			case 32:  // Duration Decorator
				if(this.DRFDuration != null) { this.DRFDuration.Invoke(sender); this.activeID = -1; return; }
				break;
			case 34:  // If Grounded Decorator
				if(this.DRFIfGrounded != null) { this.DRFIfGrounded.Invoke(sender); this.activeID = -1; return; }
				break;
		}
		// Reached when no reset forward handled the id.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// These three setters accept the same twelve ids, one per action or decorator, and store the
	/// delegate in that id's slot. Storing null clears the slot, so TickAgent falls back for it.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 25: this.AIFStop = init; break;
			case 23: this.AIFStartAnimation = init; break;
			case 10: this.AIFEvadeTarget = init; break;
			case 13: this.AIFFlyRandomDir = init; break;
			case 14: this.AIFFlyRandomDirHorisontal = init; break;
			case 22: this.AIFSeekTarget = init; break;
			case 26: this.AIFStopFlying = init; break;
			case 1: this.AIFAttack = init; break;
			case 4: this.AIFAttackWizard = init; break;
			case 38: this.DIFIfRandom = init; break;
			case 32: this.DIFDuration = init; break;
			case 34: this.DIFIfGrounded = init; break;

			// An unknown id stores nothing, and the caller sees false.
			default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case 25: this.ATFStop = tick; break;
			case 23: this.ATFStartAnimation = tick; break;
			case 10: this.ATFEvadeTarget = tick; break;
			case 13: this.ATFFlyRandomDir = tick; break;
			case 14: this.ATFFlyRandomDirHorisontal = tick; break;
			case 22: this.ATFSeekTarget = tick; break;
			case 26: this.ATFStopFlying = tick; break;
			case 1: this.ATFAttack = tick; break;
			case 4: this.ATFAttackWizard = tick; break;
			case 38: this.DTFIfRandom = tick; break;
			case 32: this.DTFDuration = tick; break;
			case 34: this.DTFIfGrounded = tick; break;

			default: return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case 25: this.ARFStop = reset; break;
			case 23: this.ARFStartAnimation = reset; break;
			case 10: this.ARFEvadeTarget = reset; break;
			case 13: this.ARFFlyRandomDir = reset; break;
			case 14: this.ARFFlyRandomDirHorisontal = reset; break;
			case 22: this.ARFSeekTarget = reset; break;
			case 26: this.ARFStopFlying = reset; break;
			case 1: this.ARFAttack = reset; break;
			case 4: this.ARFAttackWizard = reset; break;
			case 38: this.DRFIfRandom = reset; break;
			case 32: this.DRFDuration = reset; break;
			case 34: this.DRFIfGrounded = reset; break;

			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Asks the base tree to bind each id's forwards from methods on target found by the given
	/// name. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards (object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 10, "EvadeTargetAction");
			base.ReflectForwards(target, 13, "FlyRandomDirAction");
			base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
			base.ReflectForwards(target, 4, "AttackWizardAction");
			base.ReflectForwards(target, 22, "SeekTargetAction");
			base.ReflectForwards(target, 26, "StopFlyingAction");

			base.ReflectForwards(target, 38, "IfRandomDecorator");
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 34, "IfGroundedDecorator");
		}
	}
	/// <summary>
	/// Hands all 36 forward fields, three for each of the twelve ids, by reference to the runtime
	/// together with target.
	/// </summary>
	public override void ResetForwards (object target)
	{
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStopFlying, target);

		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFIfGrounded, target);
	}

	#region Tree0: Sequence
	/// <summary>
	/// Root sequence that runs one child per tick at most. A child's Success moves idx0 on and
	/// reports Running, so the next child runs on the next tick. Only the last child's Success
	/// finishes the sequence in the same tick. If every leaf and the subtree succeed at once, it
	/// takes four ticks: animation, seek (finishing node 1), subtree, then grounded stop.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the node as entered so that Reset0 will unwind it.
		this.rst0 = true;
		this.SetActiveComponent(0);
		BehaveResult result = BehaveResult.Failure;
		switch(this.idx0)
		{
			case 0: result = this.Tick1(sender); break;
			case 1: result = this.Tick4(sender); break;
			case 2: result = this.Tick5(sender); break;
			// An index past the last child resets the sequence and counts as Success.
			default: this.Reset0(sender); return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				this.idx0++;
				// For example, Tick5 succeeding moves idx0 from 2 to 3, which resets all children
				// and reports Success.
				if(this.idx0 >= 3) { this.Reset0(sender); return BehaveResult.Success; }
				if(this.idx0 - 1 == 2) { return this.Tick0(sender); }
				return BehaveResult.Running;
			// Any child Failure aborts the whole sequence: it is reset so that the next tick
			// starts again at child 0.
			case BehaveResult.Failure: this.Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Returns at once if the node has not run since its last reset. Otherwise it sets the index
	/// back to 0 and resets its children in order.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!this.rst0) { return; }
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset4(sender);
		this.Reset5(sender);
		this.rst0 = false;
	}
	#endregion

	#region Tree1: Sequence
	/// <summary>
	/// Inner sequence of Start Animation (node 2) and SeekTarget (node 3), with the same
	/// one-child-per-tick stepping as the root.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		BehaveResult result = BehaveResult.Failure;
		switch(this.idx1)
		{
			case 0: result = this.Tick2(sender); break;
			case 1: result = this.Tick3(sender); break;
			default: this.Reset1(sender); return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				this.idx1++;
				// After both children have succeeded, the inner sequence resets itself and reports
				// Success upward, which moves the root on to child 1.
				if(this.idx1 >= 2) { this.Reset1(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			case BehaveResult.Failure: this.Reset1(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset1(Tree sender)
	{
		if(!this.rst1) { return; }
		this.idx1 = 0;
		this.Reset2(sender);
		this.Reset3(sender);
		this.rst1 = false;
	}
	#endregion

	#region Tree2: Start Animation
	/// <summary>
	/// Start Animation leaf with id 23 and string parameter "fly".
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		// Dispatches through the sender's TickAgent rather than this instance's, so when another
		// tree is the sender, that tree's forwards and agent handle the leaf.
		BehaveResult result = sender.TickAgent(23, this.init2, sender, "fly", 0.0f);
		sender.LastTickedAction = 23;
		// A Running result makes the next call a continuation rather than a first tick; a finished
		// result makes the next call a first tick again.
		this.init2 = (result != BehaveResult.Running);
		// The leaf is reset even on Success, so ResetAgent(23) runs each time the animation
		// finishes.
		if(result == BehaveResult.Success) { this.Reset2(sender); return BehaveResult.Success; }
		if(result == BehaveResult.Failure) { this.Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
		if(!this.rst2) { return; }
		this.init2 = true;
		sender.ResetAgent(23, sender, "fly", 0.0f);
		this.rst2 = false;
	}
	#endregion

	#region Tree3: SeekTarget
	private BehaveResult Tick3(Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		// SeekTarget leaf with id 22, passing 12.0 as the float parameter and an empty string.
		BehaveResult result = sender.TickAgent(22, this.init3, sender, string.Empty, 12.0f);
		sender.LastTickedAction = 22;
		this.init3 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) { this.Reset3(sender); return BehaveResult.Success; }
		if(result == BehaveResult.Failure) { this.Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if(!this.rst3) { return; }
		this.init3 = true;
		sender.ResetAgent(22, sender, string.Empty, 12.0f);
		this.rst3 = false;
	}
	#endregion

	#region Tree4: SubTree
	/// <summary>
	/// Runs the nested tree with the sender's agent and data, and reports its result unchanged.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		// ref4's Tick reads the agent and data from the sender, so the sender must still be inside
		// its own Tick when this runs.
		BehaveResult result = this.ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case BehaveResult.Success: this.Reset4(sender);	return BehaveResult.Success;
			case BehaveResult.Failure: this.Reset4(sender);	return BehaveResult.Failure;
			// Running leaves ref4 mid-run. Its progress carries over to the next tick until it
			// finishes or Reset4 runs.
			default: return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
		if(!this.rst4) { return; }
		this.ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst4 = false;
	}
	#endregion

	#region Tree5: If Grounded Decorator
	/// <summary>
	/// If Grounded decorator with id 34 guarding Stop Flying (node 6). When the check fails, the
	/// step is skipped as a Success. When it passes or is still running, the child is ticked.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(34, this.init5, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 34;
		switch(result)
		{
			// The check passed: the child's finished result becomes the decorator's result. A
			// running child keeps the decorator in continuation mode.
			case BehaveResult.Success:
				switch(this.Tick6(sender))
				{
					case BehaveResult.Success: this.Reset5(sender); return BehaveResult.Success;
					case BehaveResult.Failure: this.Reset5(sender); return BehaveResult.Failure;
					default: this.init5 = false; return BehaveResult.Running;
				}
			// A failed check is not passed upward: the decorator resets and reports Success, so
			// the root sequence can still complete.
			case BehaveResult.Failure:
				this.Reset5(sender);
				return BehaveResult.Success;
			// The check is still running but the child is ticked anyway. A child that finishes
			// here is only reset, and its result is discarded while the decorator keeps reporting
			// Running.
			default:
				switch(this.Tick6(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: this.Reset6(sender); break;
				}
				this.init5 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator's own id through ResetAgent before its child, then clears its init flag
	/// back to true.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if(!this.rst5) { return; }
		this.init5 = true;
		sender.ResetAgent(34, sender, string.Empty, 0.0f);
		this.Reset6(sender);
		this.rst5 = false;
	}
	#endregion

	#region Tree6: Stop Flying Action
	/// <summary>
	/// Stop Flying leaf with id 26, ticked only from inside the If Grounded decorator.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(26, this.init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 26;
		// Same continuation rule as the other leaves: false while Running, true once the leaf
		// finishes.
		this.init6 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) { this.Reset6(sender); return BehaveResult.Success; }
		if(result == BehaveResult.Failure) { this.Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Also called directly by Tick5 when the child finishes while the decorator is still running;
	/// the rst6 guard stops a second ResetAgent(26) once the leaf has already reset itself.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if(!this.rst6) { return; }
		this.init6 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.0f);
		this.rst6 = false;
	}
	#endregion
}

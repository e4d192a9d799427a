/*
 * Runs one fixed behaviour tree as a hand-unrolled state machine: Tick enters Tick0, which first
 * runs a six-step chain (Tick1) and then a two-step chain (Tick9), each of whose leaves calls back
 * into sender.TickAgent with a numeric action or decorator id plus string and float parameters.
 * TickAgent and ResetAgent dispatch each id to delegates stored by SetInitForward, SetTickForward,
 * SetResetForward or ReflectForwards, and fall back to sender.ActiveAgent when none is set.
 * Progress survives between ticks in the idx counters, the init flags (next call is a first call)
 * and the rst flags (subtree has state to clear). A Reset arriving mid-tick is deferred until Tick
 * returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT52 : Behave.Runtime.Tree {

	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Id of the last action or decorator recorded through either setter below, so it reflects
	/// whichever kind was set most recently.
	/// </summary>
	private int lastTicked = 0;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to defer work instead of clearing
	/// state the running tick is still using.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset call made during a tick; Tick performs the reset after Tick0 returns.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed through TickInit; TickAgent does not
	/// clear it afterwards, unlike the id and parameters.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Stays -1 until the first SetActiveComponent call; afterwards holds the number of the Tick
	/// method last entered.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 whenever no TickAgent or ResetAgent call is in progress; set on entry and cleared on
	/// exit.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = "";
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

		// Forward pointers
		Behave.Runtime.TickForward AIFStop;
		/// <summary>
		/// Each action keeps three delegates: AIF runs on its first tick, ATF on every tick, ARF on
		/// reset; the DIF, DTF and DRF trio does the same for the duration decorator. A null
		/// delegate means the agent's own Tick or Reset is used.
		/// </summary>
		Behave.Runtime.TickForward ATFStop;
		Behave.Runtime.ResetForward ARFStop;
		Behave.Runtime.TickForward AIFStartAnimation;
		Behave.Runtime.TickForward ATFStartAnimation;
		Behave.Runtime.ResetForward ARFStartAnimation;
		Behave.Runtime.TickForward AIFWait;
		Behave.Runtime.TickForward ATFWait;
		Behave.Runtime.ResetForward ARFWait;
		Behave.Runtime.TickForward AIFAttackWizard;
		Behave.Runtime.TickForward ATFAttackWizard;
		Behave.Runtime.ResetForward ARFAttackWizard;
		Behave.Runtime.TickForward AIFLookAtTarget;
		Behave.Runtime.TickForward ATFLookAtTarget;
		Behave.Runtime.ResetForward ARFLookAtTarget;
		Behave.Runtime.TickForward AIFSeekTarget;
		Behave.Runtime.TickForward ATFSeekTarget;
		Behave.Runtime.ResetForward ARFSeekTarget;
		Behave.Runtime.TickForward AIFAnimateWizard;
		Behave.Runtime.TickForward ATFAnimateWizard;
		Behave.Runtime.ResetForward ARFAnimateWizard;
		Behave.Runtime.TickForward DIFDuration;
		Behave.Runtime.TickForward DTFDuration;
		Behave.Runtime.ResetForward DRFDuration;

	// Component: Sequencer:1
	private int idx0;
	/// <summary>
	/// idx0 selects the child Tick0 runs next (0 for Tick1, 1 for Tick9); rst0 is true once Tick0
	/// has run since its last reset, which lets Reset0 skip untouched subtrees.
	/// </summary>
	private bool rst0;

	// Component: RandomSequencer:2
	private int idx1;
	private bool rst1;
	/// <summary>
	/// True means the next TickAgent call for Tick2 passes init=true, so the init forward runs; it
	/// goes false while the action reports Running.
	/// </summary>
	private bool init2 = true;

	// Component: StopAction:3
	private bool rst2;
	/// <summary>
	/// Read by Tick3 and Reset3, the 0.3 duration decorator, not by Tick2.
	/// </summary>
	private bool init3 = true;

	// Component: Duration Decorator:19
	private bool rst3;

	// Component: LookAtTargetAction:4
	private bool rst4;
	private bool init4 = true;

	// Component: AnimateWizardAction:5
	private bool rst5;
	private bool init5 = true;

	// Component: WaitAction:6
	private bool rst6;
	private bool init6 = true;

	// Component: AttackWizardAction:7
	private bool rst7;
	private bool init7 = true;

	// Component: WaitAction:8
	private bool rst8;
	private bool init8 = true;

	// Component: RandomSequencer:9
	private int idx9;
	private bool rst9;

	// Component: StartAnimationAction:10
	private bool rst10;
	private bool init10 = true;

	// Component: Duration Decorator:18
	private bool rst11;
	/// <summary>
	/// Read by Tick11 and Reset11, the 0.2 duration decorator around the seek action.
	/// </summary>
	private bool init11 = true;

	// Component: SeekTargetAction:11
	private bool rst12;
	/// <summary>
	/// Read by Tick12 and Reset12, the seek action.
	/// </summary>
	private bool init12 = true;

	#region External Constructors

	/// <summary>
	/// Sets up no agent and binds no forwards, so until forwards are set, every leaf falls back to
	/// sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryNPCT52() : base()
	{
		Behave.Runtime.Core.Init();
	}

	#endregion

	#region Constructors

	internal BTBehaviourLibraryNPCT52(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// With reflectAgent true, the agent's methods are bound by name through ReflectForwards
		// right after base initialisation.
		if( reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// Defaults to binding forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT52(Behave.Runtime.IAgent agent) : this( agent, true) {}

	#endregion

	#region Properties

	public override System.Type LibraryActions { get { return typeof( BLBehaviourLibraryNPC.ActionType); } }

	public override bool TickActive { get { return this.tickActive; } }

	public override int ActiveContext
	{
		get { return (int) this.activeContext; }
		set { this.activeContext = (BLBehaviourLibraryNPC.ContextType) value; }
	}

	public override float Frequency { get{ return 5f; } }

	public override int ActiveComponent { get{ return this.activeComponent; } }

	public override int ActiveID { get{ return this.activeID; } }

	public override bool TickInit { get{ return this.init; } }

	public override string ActiveStringParameter { get{ return this.activeStringParameter; } }

	public override float ActiveFloatParameter { get{ return this.activeFloatParameter; } }

	public override Behave.Runtime.IAgent ActiveAgent { get{ return this.activeAgent; } }

	public override object ActiveData { get{ return this.activeData; } }

	public override Behave.Runtime.Tree ActiveReferenceTree { get{ return this.activeReferenceTree; } }

	public override int LastTicked { get{ return this.lastTicked; } }

	public override int LastTickedAction { get{ return (int) this.lastTickedAction; } 
		// Writing an action id also overwrites lastTicked, so LastTicked then reports this action
		// even if a decorator was set earlier.
		set { this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; this.lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator { get{ return (int) this.lastTickedDecorator; } 
		// Same as above for decorators; the two setters share lastTicked.
		set { this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; this.lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime { get{ return lastTickTime; } }

	public override int DataSize { get{ return 90; } }

	public override string Name { get{ return "NPC/ShipShadowHunterShoot"; } }

	public override bool DebugAvailable { get{ return false; } }

	public override string ToString(){ return Name; }

	public override byte[] AssetData { get{ return null; } }

	/// <summary>
	/// The setter ignores its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get{ return true; } set{} }

	#endregion

	#region Methods

	/// <summary>
	/// The switch has only a default branch, so every id clears activeReferenceTree; no component
	/// here refers to another tree.
	/// </summary>
	private void SetActiveComponent( int id)
	{
		this.activeComponent = id;
		switch(id)
		{
		default: this.activeReferenceTree = null; break;
		}
	}

	/// <summary>
	/// Holds the agent and data only for the duration of Tick0, then clears them. The order below
	/// matters: tickActive must be false before the pending Reset runs, or Reset would defer itself
	/// again and the request would be lost until the next tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick( IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0( sender);
		this.activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by a delegate during Tick0 is applied here, after the result is
		// computed, so the result returned still reflects the finished tick.
		if( resetRequest)
			Reset( agent,  sender, data);
		return result;
	}

	/// <summary>
	/// Called during a tick, this only records the request and returns. Otherwise it walks Reset0
	/// down the tree, where each subtree resets only if its rst flag shows it ran, then clears the
	/// last-ticked and context values.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data)
	{
		if( tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Handles every leaf id used by this tree. On a first tick (init true) the init forward runs
	/// first; if it returns Failure, the tick forward is skipped and Failure is returned. Otherwise
	/// the tick forward's result, or the agent's own Tick result, is returned. The id and
	/// parameters are visible through ActiveID, ActiveStringParameter and ActiveFloatParameter only
	/// during this call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent( int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 13: // StopAction:3
				// The break inside the nested if leaves the switch, so a failed init never reaches
				// the tick forward.
				if( init)
					if( this.AIFStop != null && this.AIFStop( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				// With no tick forward bound, the sender's current agent handles the tick
				// directly.
				if( this.ATFStop != null)
					result = this.ATFStop( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			case 12: // StartAnimationAction:10
				if( init)
					if( this.AIFStartAnimation != null && this.AIFStartAnimation( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				if( this.ATFStartAnimation != null)
					result = this.ATFStartAnimation( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			// Id 16 serves both wait leaves (Tick6 with 0.6, Tick8 with 0.3), so both reach the
			// same delegates; only ActiveFloatParameter and ActiveComponent tell them apart.
			case 16: // WaitAction:8
				if( init)
					if( this.AIFWait != null && this.AIFWait( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				if( this.ATFWait != null)
					result = this.ATFWait( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			case 4: // AttackWizardAction:7
				if( init)
					if( this.AIFAttackWizard != null && this.AIFAttackWizard( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				if( this.ATFAttackWizard != null)
					result = this.ATFAttackWizard( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			case 8: // LookAtTargetAction:4
				if( init)
					if( this.AIFLookAtTarget != null && this.AIFLookAtTarget( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				if( this.ATFLookAtTarget != null)
					result = this.ATFLookAtTarget( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			case 10: // SeekTargetAction:11
				if( init)
					if( this.AIFSeekTarget != null && this.AIFSeekTarget( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				if( this.ATFSeekTarget != null)
					result = this.ATFSeekTarget( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			case 2: // AnimateWizardAction:5
				if( init)
					if( this.AIFAnimateWizard != null && this.AIFAnimateWizard( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				if( this.ATFAnimateWizard != null)
					result = this.ATFAnimateWizard( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			// Id 19 serves both duration decorators (Tick3 with 0.3, Tick11 with 0.2) through one
			// delegate trio; a handler distinguishes them through ActiveFloatParameter or
			// ActiveComponent.
			case 19: // Duration Decorator:18
				if( init)
					if( this.DIFDuration != null && this.DIFDuration( sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				if( this.DTFDuration != null)
					result = this.DTFDuration( sender);
				else
					result = sender.ActiveAgent.Tick( sender);
				break;
			default:
				// An id outside the eight handled above is logged and reported as Failure, which
				// resets the calling leaf.
				Behave.Runtime.Resources.LogError( "Tree evaluation error: Invalid ID: "+id);
				result = BehaveResult.Failure;
				break;
		}
		this.activeID = -1;
		this.activeStringParameter = "";
		this.activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// When a reset forward is bound, it runs and returns early, clearing only activeID and leaving
	/// the string and float parameters set. Otherwise the sender's agent resets and all three are
	/// cleared. Ids with no case, valid or not, go straight to the agent reset without logging.
	/// </summary>
	public override void ResetAgent( int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 13: // StopAction:3
				if( this.ARFStop != null) {
					this.ARFStop(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 12: // StartAnimationAction:10
				if( this.ARFStartAnimation != null) {
					this.ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 16: // WaitAction:8
				if( this.ARFWait != null) {
					this.ARFWait(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 4: // AttackWizardAction:7
				if( this.ARFAttackWizard != null) {
					this.ARFAttackWizard(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 8: // LookAtTargetAction:4
				if( this.ARFLookAtTarget != null) {
					this.ARFLookAtTarget(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 10: // SeekTargetAction:11
				if( this.ARFSeekTarget != null) {
					this.ARFSeekTarget(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 2: // AnimateWizardAction:5
				if( this.ARFAnimateWizard != null) {
					this.ARFAnimateWizard(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 19: // Duration Decorator:18
				if( this.DRFDuration != null) {
					this.DRFDuration(sender);
					this.activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset( sender);
		activeID = -1;
		activeStringParameter = "";
		this.activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores or replaces the first-tick delegate for a leaf id; returns false for an id this tree
	/// does not use, so a caller can detect a failed binding.
	/// </summary>
	public override bool SetInitForward( int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 13: AIFStop = init; return true; // StopAction:3
			case 12: AIFStartAnimation = init; return true; // StartAnimationAction:10
			case 16: AIFWait = init; return true; // WaitAction:8
			case 4: AIFAttackWizard = init; return true; // AttackWizardAction:7
			case 8: AIFLookAtTarget = init; return true; // LookAtTargetAction:4
			case 10: AIFSeekTarget = init; return true; // SeekTargetAction:11
			case 2: AIFAnimateWizard = init; return true; // AnimateWizardAction:5
			case 19: DIFDuration = init; return true; // Duration Decorator:18
		}
		return false;
	}

	/// <summary>
	/// Stores or replaces the every-tick delegate; false for unknown ids.
	/// </summary>
	public override bool SetTickForward( int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case 13: ATFStop = tick; return true; // StopAction:3
			case 12: ATFStartAnimation = tick; return true; // StartAnimationAction:10
			case 16: ATFWait = tick; return true; // WaitAction:8
			case 4: ATFAttackWizard = tick; return true; // AttackWizardAction:7
			case 8: ATFLookAtTarget = tick; return true; // LookAtTargetAction:4
			case 10: ATFSeekTarget = tick; return true; // SeekTargetAction:11
			case 2: ATFAnimateWizard = tick; return true; // AnimateWizardAction:5
			case 19: DTFDuration = tick; return true; // Duration Decorator:18
		}
		return false;
	}

	/// <summary>
	/// Stores or replaces the reset delegate; false for unknown ids.
	/// </summary>
	public override bool SetResetForward( int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case 13: ARFStop = reset; return true; // StopAction:3
			case 12: ARFStartAnimation = reset; return true; // StartAnimationAction:10
			case 16: ARFWait = reset; return true; // WaitAction:8
			case 4: ARFAttackWizard = reset; return true; // AttackWizardAction:7
			case 8: ARFLookAtTarget = reset; return true; // LookAtTargetAction:4
			case 10: ARFSeekTarget = reset; return true; // SeekTargetAction:11
			case 2: ARFAnimateWizard = reset; return true; // AnimateWizardAction:5
			case 19: DRFDuration = reset; return true; // Duration Decorator:18
		}
		return false;
	}

	public override void ReflectForwards( object target)
	{
		// A null target binds nothing and leaves existing forwards in place.
		if( target == null)	
			return;
		// Pairs each leaf id with its name for the three-argument overload; the decorator is bound
		// under "DurationDecorator".
		ReflectForwards( target, 13, "StopAction");
		ReflectForwards( target, 12, "StartAnimationAction");
		ReflectForwards( target, 16, "WaitAction");
		ReflectForwards( target, 4, "AttackWizardAction");
		ReflectForwards( target, 8, "LookAtTargetAction");
		ReflectForwards( target, 10, "SeekTargetAction");
		ReflectForwards( target, 2, "AnimateWizardAction");
		ReflectForwards( target, 19, "DurationDecorator");
	}

	public override void ResetForwards( object target)
	{
		// Passes each of the 24 delegate fields, three per id, by reference to ClearDelegate
		// together with the target.
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref ARFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref AIFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref ATFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref ARFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref AIFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref ATFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref ARFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>( ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>( ref DRFDuration, target);
	}
		// Component: Sequencer:1

	private Behave.Runtime.BehaveResult Tick0( Behave.Runtime.Tree sender)
	{		rst0 = true;
		// rst0 is set before any child runs, so a later Reset0 clears this subtree even if this
		// tick fails. A child's Success advances idx0 but still returns Running, so the next child
		// starts on the next tick. Example: Tick1 succeeds, so idx0 becomes 1 and Running is
		// returned; Tick9 runs for two ticks and succeeds, so idx0 becomes 2, which is at least 2,
		// and Reset0 runs and Success is returned.
		SetActiveComponent( 0);
		switch( this.idx0)
		{
		// An idx0 outside 0 to 1 resets the sequence and reports Success without ticking a child.
		default: this.Reset0( sender); return BehaveResult.Success;
		case 0:
			switch( Tick1( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx0++; if( this.idx0 >= 2) { this.Reset0( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset0( sender); return BehaveResult.Failure;
			}
			break;
		case 1:
			switch( Tick9( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx0++; if( this.idx0 >= 2) { this.Reset0( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset0( sender); return BehaveResult.Failure;
			}
			break;
		}
	}

	private void Reset0( Behave.Runtime.Tree sender)
	{		if( !rst0) return;
		// Clears both children before rst0, so the next Tick0 restarts at Tick1 with fresh init
		// flags.
		idx0 = 0;
		Reset1( sender);
		Reset9( sender);
		rst0 = false;
	}
		// Component: RandomSequencer:2

	private Behave.Runtime.BehaveResult Tick1( Behave.Runtime.Tree sender)
	{		rst1 = true;
		// Steps through six children in index order: Tick2 (stop), Tick3 (0.3 decorator around
		// look-at), Tick5 ("shoot"), Tick6 (wait 0.6), Tick7 ("ShootArrow"), Tick8 (wait 0.3).
		// Each success returns Running until idx1 reaches 6, so a full pass takes at least six
		// ticks; any Failure resets all six and fails Tick0.
		SetActiveComponent( 1);
		switch( this.idx1)
		{
		default: this.Reset1( sender); return BehaveResult.Success;
		case 0:
			switch( Tick2( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx1++; if( this.idx1 >= 6) { this.Reset1( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset1( sender); return BehaveResult.Failure;
			}
			break;
		case 1:
			switch( Tick3( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx1++; if( this.idx1 >= 6) { this.Reset1( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset1( sender); return BehaveResult.Failure;
			}
			break;
		case 2:
			switch( Tick5( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx1++; if( this.idx1 >= 6) { this.Reset1( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset1( sender); return BehaveResult.Failure;
			}
			break;
		case 3:
			switch( Tick6( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx1++; if( this.idx1 >= 6) { this.Reset1( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset1( sender); return BehaveResult.Failure;
			}
			break;
		case 4:
			switch( Tick7( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx1++; if( this.idx1 >= 6) { this.Reset1( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset1( sender); return BehaveResult.Failure;
			}
			break;
		case 5:
			switch( Tick8( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx1++; if( this.idx1 >= 6) { this.Reset1( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset1( sender); return BehaveResult.Failure;
			}
			break;
		}
	}

	private void Reset1( Behave.Runtime.Tree sender)
	{		if( !rst1) return;
		// Resets every child, not just the one at idx1, though each child returns at once if its
		// own rst flag is clear.
		idx1 = 0;
		Reset2( sender);
		Reset3( sender);
		Reset5( sender);
		Reset6( sender);
		Reset7( sender);
		Reset8( sender);
		rst1 = false;
	}
		// Component: StopAction:3

	private Behave.Runtime.BehaveResult Tick2( Behave.Runtime.Tree sender)
	{		rst2 = true;
		// Calls through sender, so when this tree is ticked on behalf of another tree, that
		// sender's TickAgent and forwards handle action 13.
		SetActiveComponent( 2);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 13, init2, sender, "", 0f);
		sender.LastTickedAction = 13;
		// init2 stays false only while the action is Running, so the init forward runs once per
		// run; a Success or Failure resets the leaf, which sets init2 back to true.
		init2 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset2( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset2( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset2( Behave.Runtime.Tree sender)
	{		if( !rst2) return;
		// ResetAgent is called with the same empty string and 0 float as the tick, so a reset
		// handler sees matching parameters.
		init2 = true;
		sender.ResetAgent( 13, sender, "", 0f);
		rst2 = false;
	}
		// Component: Duration Decorator:19

	private Behave.Runtime.BehaveResult Tick3( Behave.Runtime.Tree sender)
	{		rst3 = true;
		// Asks decorator 19 (float 0.3) each tick before ticking the look-at child. Decorator
		// Success passes the child's terminal result up. Decorator Failure ends the node with
		// Success without ticking the child. Decorator Running restarts the child whenever it
		// finishes. Example: decorator Running for three ticks while look-at succeeds each tick,
		// so look-at is reset and re-run each time; on the fourth tick the decorator reports
		// Failure, and Tick3 returns Success.
		SetActiveComponent( 3);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 19, init3, sender, "", 0.3f);
		sender.LastTickedDecorator = 19;
		switch( result)
		{
		case BehaveResult.Success:
		{
				switch( Tick4( sender))
				{
				default: init3 = false; return BehaveResult.Running;
				case BehaveResult.Success: this.Reset3( sender); return BehaveResult.Success;
				case BehaveResult.Failure: this.Reset3( sender); return BehaveResult.Failure;
				}
				break;
		}
		// A failing decorator counts as Success for the parent sequence; Reset3 also resets the
		// look-at child.
		case BehaveResult.Failure: this.Reset3( sender); return BehaveResult.Success;
		default:
		{
				switch( Tick4( sender))
				{
				default: init3 = false; return BehaveResult.Running;
				case BehaveResult.Success:
				// While the decorator is still Running, a finished child is reset and run again;
				// only the decorator ends this node.
				case BehaveResult.Failure: this.Reset4( sender); init3 = false; return BehaveResult.Running;
				}
				break;
		}
		}
	}

	private void Reset3( Behave.Runtime.Tree sender)
	{		if( !rst3) return;
		// Resets the decorator with its 0.3 parameter first, then the child it wraps.
		init3 = true;
		sender.ResetAgent( 19, sender, "", 0.3f);
		Reset4( sender);
		rst3 = false;
	}
		// Component: LookAtTargetAction:4

	private Behave.Runtime.BehaveResult Tick4( Behave.Runtime.Tree sender)
	{		rst4 = true;
		// Look-at leaf, action id 8, no parameters; follows the same init and reset pattern as
		// Tick2.
		SetActiveComponent( 4);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 8, init4, sender, "", 0f);
		sender.LastTickedAction = 8;
		init4 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset4( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset4( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset4( Behave.Runtime.Tree sender)
	{		if( !rst4) return;
		init4 = true;
		sender.ResetAgent( 8, sender, "", 0f);
		rst4 = false;
	}
		// Component: AnimateWizardAction:5

	private Behave.Runtime.BehaveResult Tick5( Behave.Runtime.Tree sender)
	{		rst5 = true;
		// Action id 2 receives "shoot" as its string parameter, readable through
		// ActiveStringParameter during the call.
		SetActiveComponent( 5);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 2, init5, sender, "shoot", 0f);
		sender.LastTickedAction = 2;
		init5 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset5( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset5( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset5( Behave.Runtime.Tree sender)
	{		if( !rst5) return;
		init5 = true;
		sender.ResetAgent( 2, sender, "shoot", 0f);
		rst5 = false;
	}
		// Component: WaitAction:6

	private Behave.Runtime.BehaveResult Tick6( Behave.Runtime.Tree sender)
	{		rst6 = true;
		// Wait action id 16 with float 0.6; see the id 16 note in TickAgent for sharing with
		// Tick8.
		SetActiveComponent( 6);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 16, init6, sender, "", 0.6f);
		sender.LastTickedAction = 16;
		init6 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset6( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset6( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset6( Behave.Runtime.Tree sender)
	{		if( !rst6) return;
		init6 = true;
		sender.ResetAgent( 16, sender, "", 0.6f);
		rst6 = false;
	}
		// Component: AttackWizardAction:7

	private Behave.Runtime.BehaveResult Tick7( Behave.Runtime.Tree sender)
	{		rst7 = true;
		// Action id 4 receives "ShootArrow" as its string parameter.
		SetActiveComponent( 7);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 4, init7, sender, "ShootArrow", 0f);
		sender.LastTickedAction = 4;
		init7 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset7( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset7( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset7( Behave.Runtime.Tree sender)
	{		if( !rst7) return;
		init7 = true;
		sender.ResetAgent( 4, sender, "ShootArrow", 0f);
		rst7 = false;
	}
		// Component: WaitAction:8

	private Behave.Runtime.BehaveResult Tick8( Behave.Runtime.Tree sender)
	{		rst8 = true;
		// Same wait id 16 as Tick6 but with 0.3, so its handler sees a different
		// ActiveFloatParameter.
		SetActiveComponent( 8);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 16, init8, sender, "", 0.3f);
		sender.LastTickedAction = 16;
		init8 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset8( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset8( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset8( Behave.Runtime.Tree sender)
	{		if( !rst8) return;
		init8 = true;
		sender.ResetAgent( 16, sender, "", 0.3f);
		rst8 = false;
	}
		// Component: RandomSequencer:9

	private Behave.Runtime.BehaveResult Tick9( Behave.Runtime.Tree sender)
	{		rst9 = true;
		// Two-step sequence run after Tick1 succeeds: Tick10 ("Forward" animation), then Tick11
		// (0.2 decorator around seek). As in Tick0, a child's Success returns Running until idx9
		// reaches 2.
		SetActiveComponent( 9);
		switch( this.idx9)
		{
		default: this.Reset9( sender); return BehaveResult.Success;
		case 0:
			switch( Tick10( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx9++; if( this.idx9 >= 2) { this.Reset9( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset9( sender); return BehaveResult.Failure;
			}
			break;
		case 1:
			switch( Tick11( sender))
			{
				default: return BehaveResult.Running;
				case BehaveResult.Success: this.idx9++; if( this.idx9 >= 2) { this.Reset9( sender); return BehaveResult.Success;} return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset9( sender); return BehaveResult.Failure;
			}
			break;
		}
	}

	private void Reset9( Behave.Runtime.Tree sender)
	{		if( !rst9) return;
		// Returning idx9 to 0 makes the next pass start the animation again.
		idx9 = 0;
		Reset10( sender);
		Reset11( sender);
		rst9 = false;
	}
		// Component: StartAnimationAction:10

	private Behave.Runtime.BehaveResult Tick10( Behave.Runtime.Tree sender)
	{		rst10 = true;
		// Action id 12 receives "Forward" as its string parameter.
		SetActiveComponent( 10);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 12, init10, sender, "Forward", 0f);
		sender.LastTickedAction = 12;
		init10 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset10( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset10( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset10( Behave.Runtime.Tree sender)
	{		if( !rst10) return;
		init10 = true;
		sender.ResetAgent( 12, sender, "Forward", 0f);
		rst10 = false;
	}
		// Component: Duration Decorator:18

	private Behave.Runtime.BehaveResult Tick11( Behave.Runtime.Tree sender)
	{		rst11 = true;
		// Same decorator logic as Tick3, but with float 0.2 and the seek action (Tick12) as its
		// child. Decorator Failure ends the node with Success, and while the decorator is Running
		// a finished seek is reset and re-run.
		SetActiveComponent( 11);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 19, init11, sender, "", 0.2f);
		sender.LastTickedDecorator = 19;
		switch( result)
		{
		case BehaveResult.Success:
		{
				switch( Tick12( sender))
				{
				default: init11 = false; return BehaveResult.Running;
				case BehaveResult.Success: this.Reset11( sender); return BehaveResult.Success;
				case BehaveResult.Failure: this.Reset11( sender); return BehaveResult.Failure;
				}
				break;
		}
		case BehaveResult.Failure: this.Reset11( sender); return BehaveResult.Success;
		default:
		{
				switch( Tick12( sender))
				{
				default: init11 = false; return BehaveResult.Running;
				case BehaveResult.Success:
				case BehaveResult.Failure: this.Reset12( sender); init11 = false; return BehaveResult.Running;
				}
				break;
		}
		}
	}

	private void Reset11( Behave.Runtime.Tree sender)
	{		if( !rst11) return;
		init11 = true;
		// Resets decorator 19 with 0.2 before its child, so a reset handler can tell it apart from
		// the 0.3 decorator.
		sender.ResetAgent( 19, sender, "", 0.2f);
		Reset12( sender);
		rst11 = false;
	}
		// Component: SeekTargetAction:11

	private Behave.Runtime.BehaveResult Tick12( Behave.Runtime.Tree sender)
	{		rst12 = true;
		// Seek leaf, action id 10 with float 1; this is the last leaf, and its completion through
		// Tick11 and Tick9 ends one full pass of the tree.
		SetActiveComponent( 12);
		Behave.Runtime.BehaveResult result = sender.TickAgent( 10, init12, sender, "", 1f);
		sender.LastTickedAction = 10;
		init12 = result != Behave.Runtime.BehaveResult.Running;
		if( result == BehaveResult.Success) { Reset12( sender); return BehaveResult.Success;}
		if( result == BehaveResult.Failure) { Reset12( sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}

	private void Reset12( Behave.Runtime.Tree sender)
	{		if( !rst12) return;
		// Restores the init flag so the next seek starts with its init forward, then resets the
		// action with matching parameters.
		init12 = true;
		sender.ResetAgent( 10, sender, "", 1f);
		rst12 = false;
	}
		#endregion
}

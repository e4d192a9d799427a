/*
 * Runs a fixed seven-step sequence of agent actions as a behaviour tree, one leaf node per step,
 * and routes each step to the agent through delegates kept per action id. Tick drives Tick0, which
 * calls the current child TickN. Each child calls back into sender.TickAgent with its action id.
 * TickAgent either invokes the delegates bound by ReflectForwards or the Set*Forward methods, or
 * falls back to sender.ActiveAgent.Tick. Progress lives in idx0 and the per-node initN and rstN
 * flags, so the tree resumes at the same step on the next Tick. Reset, ResetN and ResetAgent undo
 * that state, and a Reset requested during a tick is held until the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT0 : Tree {
	
	/// <summary>
	/// Builds the tree for agent in a fixed order: Core.Init first, then base.Init(agent), then,
	/// when reflectAgent is true, binding of the agent members named in ReflectForwards to the
	/// delegate fields.
	/// </summary>
	internal BTBehaviourLibraryByrdsT0 (IAgent agent, bool reflectAgent) : base () {
		Core.Init();
		
		base.Init( agent );
		if (reflectAgent) {
			ReflectForwards( agent );
		}
	}
	/// <summary>
	/// Shortcut that always reflects the agent's members.
	/// </summary>
	internal BTBehaviourLibraryByrdsT0 (IAgent agent) : this( agent, true ) { }
	
	//Active parameters
	private float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData hold the arguments of Tick or Reset only for the length of that
	/// call and are set back to null afterwards.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	
	//Last ticked data
	private int lastTicked;
	/// <summary>
	/// Index of the node now running, as set by SetActiveComponent; it is -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	
	/// <summary>
	/// activeID, activeStringParameter and activeFloatParameter describe the TickAgent or
	/// ResetAgent call in progress and go back to -1, empty and 0 when it returns, so callbacks can
	/// read them through ActiveID and the related properties only while they are being invoked.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	
	//Runtime variables
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called while tickActive is true; Tick then runs the reset after Tick0
	/// returns.
	/// </summary>
	private bool resetRequest;
#pragma warning disable 219
	/// <summary>
	/// Holds the init flag of the TickAgent call in progress, exposed as TickInit.
	/// </summary>
	private bool init;
#pragma warning restore 219
	
	
	/// <summary>
	/// Only runs Core.Init: no agent is attached and every delegate stays null until
	/// SetInitForward, SetTickForward, SetResetForward or ReflectForwards is called.
	/// </summary>
	internal BTBehaviourLibraryByrdsT0() {
		Core.Init();
	}

	public override System.Type LibraryActions {
		get {
			return typeof( BLBehaviourLibraryByrds.ActionType );
		}
	}

	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryByrds.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 10f;
		}
	}

	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	/// <summary>
	/// Setting the action also overwrites lastTicked, so LastTicked reports whichever of action or
	/// decorator was written last.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "FLYING/Death";
		}
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get {
			return init;
		}
	}

	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 71;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	public override bool Plugged {
		get {
			return true;
		}
		set {}
	}

	/// <summary>
	/// Records the node number that TickN and ResetN use, for example 3 while Tick3 runs, and
	/// clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent( int id ) {
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Marks the tree busy, stores agent and data for callbacks, stamps lastTickTime from
	/// Resources.Time, then advances the sequence by one call to Tick0.
	/// </summary>
	public override BehaveResult Tick ( IAgent agent, Tree sender, object data ) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0( sender );
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		// A Reset issued by a callback during Tick0 was only recorded. Running it here, after
		// tickActive is cleared, keeps Reset0 from changing idx0 and the child flags while Tick0
		// is still using them.
		if (resetRequest) { Reset( agent, sender, data ); }
		return result;
	}

	/// <summary>
	/// During a tick only the request is stored, so the running Tick can finish first.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		// Reset0 does nothing unless Tick0 has run since the last reset, so resetting an idle tree
		// only clears the last-ticked values and the context.
		Reset0( sender );
		
		activeData = null;
		activeAgent = null;
		
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one leaf call by action id. For a known id, a bound init delegate runs first when
	/// init is true, and a Failure from it ends the call; any other init result is ignored. Then a
	/// bound tick delegate supplies the result, or, if none is bound, sender.ActiveAgent.Tick does.
	/// For example, id 15 with ATFWait null and init false returns whatever the agent's Tick
	/// returns.
	/// </summary>
	public override BehaveResult TickAgent ( int id, bool init, Tree sender, string stringParameter, float floatParameter ) {
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			case 13: if (init && AIFStop!=null && AIFStop.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStop!=null) { result = ATFStop.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 14: if (init && AIFStopFlying!=null && AIFStopFlying.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStopFlying!=null) { result = ATFStopFlying.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 4: if (init && AIFDieEffect!=null && AIFDieEffect.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFDieEffect!=null) { result = ATFDieEffect.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 9: if (init && AIFNotifyDeath!=null && AIFNotifyDeath.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFNotifyDeath!=null) { result = ATFNotifyDeath.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 1: if (init && AIFAdjustExperience!=null && AIFAdjustExperience.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFAdjustExperience!=null) { result = ATFAdjustExperience.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 15: if (init && AIFWait!=null && AIFWait.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFWait!=null) { result = ATFWait.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 3: if (init && AIFDestroy!=null && AIFDestroy.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFDestroy!=null) { result = ATFDestroy.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			// Ids outside the seven this tree uses are logged and fail the step.
			default: 
				Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
				result = BehaveResult.Failure;
			break;
		}
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}

	/// <summary>
	/// A bound reset delegate gets the first chance for its id; without one, or for an unknown id,
	/// the agent's own Reset handles it. The early return restores only activeID, so the string and
	/// float parameters keep their values until the next call writes them.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			case 13: if (ARFStop!=null) { ARFStop.Invoke(sender); activeID = -1; return; } break;
			
			case 14: if (ARFStopFlying!=null) { ARFStopFlying.Invoke(sender); activeID = -1; return; } break;
			
			case 4: if (ARFDieEffect!=null) { ARFDieEffect.Invoke(sender); activeID = -1; return; } break;
			
			case 9: if (ARFNotifyDeath!=null) { ARFNotifyDeath.Invoke(sender); activeID = -1; return; } break;
			
			case 1: if (ARFAdjustExperience!=null) { ARFAdjustExperience.Invoke(sender); activeID = -1; return; } break;
			
			case 15: if (ARFWait!=null) { ARFWait.Invoke(sender); activeID = -1; return; } break;
			
			case 3: if (ARFDestroy!=null) { ARFDestroy.Invoke(sender); activeID = -1; return; } break;
			
		}
		
		sender.ActiveAgent.Reset( sender );
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Binds the init delegate for one of this tree's action ids and returns true; any other id
	/// changes nothing and returns false. SetTickForward and SetResetForward follow the same rule
	/// for their own fields.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init ) {
	switch( id ) {
		case 13: AIFStop = init; break;
		
		case 14: AIFStopFlying = init; break;
		
		case 4: AIFDieEffect = init; break;
		
		case 9: AIFNotifyDeath = init; break;
		
		case 1: AIFAdjustExperience = init; break;
		
		case 15: AIFWait = init; break;
		
		case 3: AIFDestroy = init; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetTickForward( int id, TickForward tick ) {
	switch( id ) {
		case 13: ATFStop = tick; break;
		
		case 14: ATFStopFlying = tick; break;
		
		case 4: ATFDieEffect = tick; break;
		
		case 9: ATFNotifyDeath = tick; break;
		
		case 1: ATFAdjustExperience = tick; break;
		
		case 15: ATFWait = tick; break;
		
		case 3: ATFDestroy = tick; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetResetForward( int id, ResetForward reset ) {
	switch( id ) {
		case 13: ARFStop = reset; break;
		
		case 14: ARFStopFlying = reset; break;
		
		case 4: ARFDieEffect = reset; break;
		
		case 9: ARFNotifyDeath = reset; break;
		
		case 1: ARFAdjustExperience = reset; break;
		
		case 15: ARFWait = reset; break;
		
		case 3: ARFDestroy = reset; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// Binds each action id to the target member of the listed name through the base class; a null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target ) {
		if (target!=null) {
			base.ReflectForwards( target, 13, "StopAction" );
			base.ReflectForwards( target, 14, "StopFlyingAction" );
			base.ReflectForwards( target, 4, "DieEffectAction" );
			base.ReflectForwards( target, 9, "NotifyDeathAction" );
			base.ReflectForwards( target, 1, "AdjustExperienceAction" );
			base.ReflectForwards( target, 15, "WaitAction" );
			base.ReflectForwards( target, 3, "DestroyAction" );
		}
	}
	
	/// <summary>
	/// Passes every delegate field by reference to Resources.ClearDelegate together with target,
	/// covering the init, tick and reset delegates of all seven ids.
	/// </summary>
	public override void ResetForwards( object target ) {
		Resources.ClearDelegate< TickForward >( ref AIFStop, target );
		Resources.ClearDelegate< TickForward >( ref ATFStop, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStop, target );
		Resources.ClearDelegate< TickForward >( ref AIFStopFlying, target );
		Resources.ClearDelegate< TickForward >( ref ATFStopFlying, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStopFlying, target );
		Resources.ClearDelegate< TickForward >( ref AIFDieEffect, target );
		Resources.ClearDelegate< TickForward >( ref ATFDieEffect, target );
		Resources.ClearDelegate< ResetForward >( ref ARFDieEffect, target );
		Resources.ClearDelegate< TickForward >( ref AIFNotifyDeath, target );
		Resources.ClearDelegate< TickForward >( ref ATFNotifyDeath, target );
		Resources.ClearDelegate< ResetForward >( ref ARFNotifyDeath, target );
		Resources.ClearDelegate< TickForward >( ref AIFAdjustExperience, target );
		Resources.ClearDelegate< TickForward >( ref ATFAdjustExperience, target );
		Resources.ClearDelegate< ResetForward >( ref ARFAdjustExperience, target );
		Resources.ClearDelegate< TickForward >( ref AIFWait, target );
		Resources.ClearDelegate< TickForward >( ref ATFWait, target );
		Resources.ClearDelegate< ResetForward >( ref ARFWait, target );
		Resources.ClearDelegate< TickForward >( ref AIFDestroy, target );
		Resources.ClearDelegate< TickForward >( ref ATFDestroy, target );
		Resources.ClearDelegate< ResetForward >( ref ARFDestroy, target );
	}

	/// <summary>
	/// There are three delegates per action id: init, tick and reset. The Set*Forward methods or
	/// ReflectForwards fill them, and TickAgent and ResetAgent read them.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStopFlying;
	TickForward ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;

	
	/// <summary>
	/// initN is true when leaf N's next call is a fresh start. It begins true, stays true after a
	/// Success or Failure, and turns false only while the leaf keeps returning Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	
	/// <summary>
	/// idx0 is the position of the running child in the sequence. Each rstN records that node N has
	/// been ticked since its last reset, so ResetN skips nodes that never ran.
	/// </summary>
	int idx0; bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;
	bool rst6;
	bool rst7;
	
	/// <summary>
	/// Runs the current child and turns its result into the sequence result. A child Success moves
	/// idx0 on and returns Running, so the next step waits for the next Tick; only the seventh
	/// Success returns Success. If every child succeeds at once, seven Tick calls give six Running
	/// results and then Success.
	/// </summary>
	BehaveResult Tick0( Tree sender ) {
		rst0 = true;
		
		SetActiveComponent( 0 );
		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1( sender ); break;
			case 1: result = Tick2( sender ); break;
			case 2: result = Tick3( sender ); break;
			case 3: result = Tick4( sender ); break;
			case 4: result = Tick5( sender ); break;
			case 5: result = Tick6( sender ); break;
			case 6: result = Tick7( sender ); break;
			
			// An idx0 outside 0 to 6 is treated as a finished sequence: it rewinds and reports
			// Success.
			default: 
				Reset0( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 7) {
					Reset0( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			
			// Any child Failure abandons the rest of the sequence and rewinds it to the first
			// step.
			case BehaveResult.Failure:
				Reset0( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	/// <summary>
	/// Rewinds to the first step and resets all seven children; each child's own rst flag stops
	/// ResetAgent calls for children that never ran.
	/// </summary>
	void Reset0( Tree sender ) {
		if (!rst0) { return; }
		idx0 = 0; 
		Reset1( sender );
		Reset2( sender );
		Reset3( sender );
		Reset4( sender );
		Reset5( sender );
		Reset6( sender );
		Reset7( sender );
		rst0 = false;
	}
	
	/// <summary>
	/// Leaf for action 13. It ticks the action through sender.TickAgent with the current init flag,
	/// then records it as the last ticked action. Once the action completes, the leaf is reset so
	/// its next run starts with init true.
	/// </summary>
	BehaveResult Tick1( Tree sender ) {
		rst1 = true;
		
		SetActiveComponent( 1 );
		BehaveResult result = sender.TickAgent( 13, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		
		// A Running result clears init, so the action's init delegate runs only on the first tick
		// of each run.
		init1 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset1( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset1( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset1( Tree sender ) {
		if (!rst1) { return; }
		init1 = true;
		// Uses the same id and parameters as the tick, so the reset delegate sees the same
		// ActiveStringParameter and ActiveFloatParameter.
		sender.ResetAgent( 13, sender, string.Empty, 0f );
		rst1 = false;
	}
	
	BehaveResult Tick2( Tree sender ) {
		rst2 = true;
		
		SetActiveComponent( 2 );
		BehaveResult result = sender.TickAgent( 14, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 14;
		
		init2 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset2( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset2( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset2( Tree sender ) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent( 14, sender, string.Empty, 0f );
		rst2 = false;
	}
	
	BehaveResult Tick3( Tree sender ) {
		rst3 = true;
		
		SetActiveComponent( 3 );
		BehaveResult result = sender.TickAgent( 4, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 4;
		
		init3 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset3( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset3( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset3( Tree sender ) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent( 4, sender, string.Empty, 0f );
		rst3 = false;
	}
	
	BehaveResult Tick4( Tree sender ) {
		rst4 = true;
		
		SetActiveComponent( 4 );
		BehaveResult result = sender.TickAgent( 9, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 9;
		
		init4 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset4( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset4( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset4( Tree sender ) {
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent( 9, sender, string.Empty, 0f );
		rst4 = false;
	}
	
	BehaveResult Tick5( Tree sender ) {
		rst5 = true;
		
		SetActiveComponent( 5 );
		BehaveResult result = sender.TickAgent( 1, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		
		init5 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset5( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset5( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset5( Tree sender ) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent( 1, sender, string.Empty, 0f );
		rst5 = false;
	}
	
	BehaveResult Tick6( Tree sender ) {
		rst6 = true;
		
		SetActiveComponent( 6 );
		// Passes 5 as the float parameter, which the Wait delegates or the agent can read through
		// ActiveFloatParameter during the call; Reset6 passes the same value.
		BehaveResult result = sender.TickAgent( 15, init6, sender, string.Empty, 5f);
		sender.LastTickedAction = 15;
		
		init6 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset6( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset6( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset6( Tree sender ) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent( 15, sender, string.Empty, 5f );
		rst6 = false;
	}
	
	/// <summary>
	/// Final step: its Success makes Tick0 reset the whole sequence and report Success.
	/// </summary>
	BehaveResult Tick7( Tree sender ) {
		rst7 = true;
		
		SetActiveComponent( 7 );
		BehaveResult result = sender.TickAgent( 3, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 3;
		
		init7 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset7( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset7( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset7( Tree sender ) {
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent( 3, sender, string.Empty, 0f );
		rst7 = false;
	}
}

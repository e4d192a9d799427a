/*
 * Runs a three-step sequence for one agent: action 13 with no parameters, then action 12 with the
 * string "WLObjEagle_Gliding", then action 15 with the float 2. Tick sets the agent and data and
 * calls Tick0, which selects a step by idx0. Each step asks sender.TickAgent to run its action
 * through a bound forward delegate, or through sender.ActiveAgent.Tick when none is bound. Each
 * Tick call advances at most one step, so a full pass takes at least three calls. Reset calls made
 * during a tick are deferred until Tick returns, then unwind every step through Reset0.
 */
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT3 : Tree {
	
	/// <summary>
	/// Calls Core.Init and base.Init with the agent. When reflectAgent is true, it binds the
	/// agent's own methods as forwards.
	/// </summary>
	internal BTBehaviourLibraryByrdsT3 (IAgent agent, bool reflectAgent) : base () {
		Core.Init();
		
		base.Init( agent );
		if (reflectAgent) {
			ReflectForwards( agent );
		}
	}
	/// <summary>
	/// Forwards are reflected from the agent unless the two-argument constructor says otherwise.
	/// </summary>
	internal BTBehaviourLibraryByrdsT3 (IAgent agent) : this( agent, true ) { }
	
	//Active parameters
	private float activeFloatParameter;
	/// <summary>
	/// Non-null only inside Tick or Reset, which both null it again before returning.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	
	//Last ticked data
	private int lastTicked;
	/// <summary>
	/// Holds the step number last entered: 0 for the sequence and 1 to 3 for its actions.
	/// </summary>
	private int activeComponent = -1;
	
	private int activeID = -1;
	/// <summary>
	/// Holds the string of the action being ticked or reset; TickAgent sets it back to empty when
	/// it returns.
	/// </summary>
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	
	//Runtime variables
	private bool tickActive;
	/// <summary>
	/// A pending reset that Tick carries out after Tick0 returns.
	/// </summary>
	private bool resetRequest;
#pragma warning disable 219
	/// <summary>
	/// Holds the init flag of the most recent TickAgent call, read through TickInit.
	/// </summary>
	private bool init;
#pragma warning restore 219
	
	
	/// <summary>
	/// Sets up the core only, with no agent and no forward binding.
	/// </summary>
	internal BTBehaviourLibraryByrdsT3() {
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

	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value;
			// LastTicked holds the last assigned action or decorator ID, whichever came later.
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
			return "FLYING/EagleWander";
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
			return 51;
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
		// Assignments are discarded; the getter always reports true.
		set {}
	}

	private void SetActiveComponent( int id ) {
		activeComponent = id;
		// Nothing else here assigns activeReferenceTree, so ActiveReferenceTree is null after any
		// step.
		activeReferenceTree = null;
	}
	
	public override BehaveResult Tick ( IAgent agent, Tree sender, object data ) {
		// Marks the tick as running first, so a Reset issued during Tick0 is turned into
		// resetRequest.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0( sender );
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		// Performs a reset requested mid-tick with the same arguments this tick received.
		if (resetRequest) { Reset( agent, sender, data ); }
		return result;
	}

	public override void Reset (IAgent agent, Tree sender, object data) {
		// A reset during a tick is only recorded; the Tick in progress performs it afterwards.
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		Reset0( sender );
		
		activeData = null;
		activeAgent = null;
		
		// These are cleared only by this full Reset, not by the per-step resets.
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}
	
	/// <summary>
	/// Routes an action by ID. On init, a bound init delegate runs first, and its Failure
	/// short-circuits to Failure. Otherwise the tick delegate result is used if bound, else
	/// sender.ActiveAgent.Tick(sender). Example: ID 15 with init false skips the init delegate
	/// entirely and returns whatever the tick delegate or agent returns.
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
			
			case 12: if (init && AIFStartAnimation!=null && AIFStartAnimation.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStartAnimation!=null) { result = ATFStartAnimation.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 15: if (init && AIFWait!=null && AIFWait.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFWait!=null) { result = ATFWait.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			default: 
				// IDs other than 13, 12 and 15 are logged as errors and fail.
				Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
				result = BehaveResult.Failure;
			break;
		}
		
		// Clears the per-call parameters, so they are visible only while the action runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}

	/// <summary>
	/// A bound reset delegate for the ID handles the reset and returns early. Otherwise, including
	/// for unknown IDs, sender.ActiveAgent.Reset is called.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			case 13: if (ARFStop!=null) { ARFStop.Invoke(sender); activeID = -1; return; } break;
			
			case 12: if (ARFStartAnimation!=null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; } break;
			
			case 15: if (ARFWait!=null) { ARFWait.Invoke(sender); activeID = -1; return; } break;
			
		}
		
		sender.ActiveAgent.Reset( sender );
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Assignment overwrites any earlier init delegate for the ID; unknown IDs return false with no
	/// change.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init ) {
	switch( id ) {
		case 13: AIFStop = init; break;
		
		case 12: AIFStartAnimation = init; break;
		
		case 15: AIFWait = init; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// Same ID mapping as SetInitForward, but for the tick delegates.
	/// </summary>
	public override bool SetTickForward( int id, TickForward tick ) {
	switch( id ) {
		case 13: ATFStop = tick; break;
		
		case 12: ATFStartAnimation = tick; break;
		
		case 15: ATFWait = tick; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// Same ID mapping again, for the reset delegates.
	/// </summary>
	public override bool SetResetForward( int id, ResetForward reset ) {
	switch( id ) {
		case 13: ARFStop = reset; break;
		
		case 12: ARFStartAnimation = reset; break;
		
		case 15: ARFWait = reset; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// Requests base binding for IDs 13, 12 and 15 under the names "StopAction",
	/// "StartAnimationAction" and "WaitAction"; nothing happens for a null target.
	/// </summary>
	public override void ReflectForwards( object target ) {
		if (target!=null) {
			base.ReflectForwards( target, 13, "StopAction" );
			base.ReflectForwards( target, 12, "StartAnimationAction" );
			base.ReflectForwards( target, 15, "WaitAction" );
		}
	}
	
	/// <summary>
	/// Passes all nine forward fields by reference to Resources.ClearDelegate with the given
	/// target.
	/// </summary>
	public override void ResetForwards( object target ) {
		Resources.ClearDelegate< TickForward >( ref AIFStop, target );
		Resources.ClearDelegate< TickForward >( ref ATFStop, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStop, target );
		Resources.ClearDelegate< TickForward >( ref AIFStartAnimation, target );
		Resources.ClearDelegate< TickForward >( ref ATFStartAnimation, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStartAnimation, target );
		Resources.ClearDelegate< TickForward >( ref AIFWait, target );
		Resources.ClearDelegate< TickForward >( ref ATFWait, target );
		Resources.ClearDelegate< ResetForward >( ref ARFWait, target );
	}

	/// <summary>
	/// Three delegates per action ID (init, tick, reset), all null until assigned.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;

	
	/// <summary>
	/// Each flag is true when its step's next tick is the first of a run.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	
	/// <summary>
	/// idx0 is the sequence position (0 to 2). The rst flags record which steps need unwinding on
	/// reset.
	/// </summary>
	int idx0; bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	
	/// <summary>
	/// Sequence node. Example: steps 1 and 2 succeed on two ticks, taking idx0 from 0 to 2 while
	/// returning Running. On the third tick, step 3 succeeds, idx0 becomes 3, Reset0 puts it back
	/// to 0, and Success is returned. A Running step keeps idx0 where it is.
	/// </summary>
	BehaveResult Tick0( Tree sender ) {
		rst0 = true;
		
		SetActiveComponent( 0 );
		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1( sender ); break;
			case 1: result = Tick2( sender ); break;
			case 2: result = Tick3( sender ); break;
			
			default: 
				// Only reached with idx0 outside 0 to 2; this restarts the sequence and reports
				// Success.
				Reset0( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 3) {
					Reset0( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			
			case BehaveResult.Failure:
				// Any step failing resets all steps and fails the sequence.
				Reset0( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	void Reset0( Tree sender ) {
		// Returns at once if the sequence has not been ticked since its last reset.
		if (!rst0) { return; }
		idx0 = 0; 
		Reset1( sender );
		Reset2( sender );
		Reset3( sender );
		rst0 = false;
	}
	
	BehaveResult Tick1( Tree sender ) {
		rst1 = true;
		
		SetActiveComponent( 1 );
		BehaveResult result = sender.TickAgent( 13, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		
		// init1 is false only while action 13 keeps running, so its init delegate runs once per
		// run.
		init1 = result!=BehaveResult.Running;
		// Resetting on completion restores init1 and calls ResetAgent for action 13.
		if (result==BehaveResult.Success) { Reset1( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset1( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset1( Tree sender ) {
		if (!rst1) { return; }
		init1 = true;
		// Passes the same ID, empty string and zero float that Tick1 used.
		sender.ResetAgent( 13, sender, string.Empty, 0f );
		rst1 = false;
	}
	
	BehaveResult Tick2( Tree sender ) {
		rst2 = true;
		
		SetActiveComponent( 2 );
		// The string is passed to the action as ActiveStringParameter during this call.
		BehaveResult result = sender.TickAgent( 12, init2, sender, "WLObjEagle_Gliding", 0f);
		sender.LastTickedAction = 12;
		
		init2 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset2( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset2( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset2( Tree sender ) {
		if (!rst2) { return; }
		init2 = true;
		// The reset repeats the string, so the reset delegate sees the same parameter as the tick.
		sender.ResetAgent( 12, sender, "WLObjEagle_Gliding", 0f );
		rst2 = false;
	}
	
	BehaveResult Tick3( Tree sender ) {
		rst3 = true;
		
		SetActiveComponent( 3 );
		// The float 2 reaches the action as ActiveFloatParameter.
		BehaveResult result = sender.TickAgent( 15, init3, sender, string.Empty, 2f);
		sender.LastTickedAction = 15;
		
		init3 = result!=BehaveResult.Running;
		// On Success or Failure the step is reset immediately; Running leaves init3 false for the
		// next tick.
		if (result==BehaveResult.Success) { Reset3( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset3( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset3( Tree sender ) {
		if (!rst3) { return; }
		init3 = true;
		// Uses the same ID and float as Tick3, so the reset matches the tick it undoes.
		sender.ResetAgent( 15, sender, string.Empty, 2f );
		rst3 = false;
	}
}

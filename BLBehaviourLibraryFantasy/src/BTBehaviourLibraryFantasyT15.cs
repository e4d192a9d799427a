/*
 * Runs a nested behaviour sequence for one agent. It first runs an inner sequence of action 11
 * with "walk" and then action 9 with float parameter 3. It then runs an inner sequence of action
 * 13, action 11 with "attack" and action 2. Tick and Reset wrap the private Tick0/Reset0 chain:
 * the sequence nodes Tick0, Tick1 and Tick4 keep their child index in idx fields, and the leaf
 * nodes call back through sender.TickAgent and sender.ResetAgent. Those calls dispatch each action
 * id to bound forward delegates or fall back to the agent's own Tick and Reset. rst and init flags
 * carry a running pass across ticks, and a Reset requested during a tick waits until the tick
 * ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT15 : Tree {
	
	/// <summary>
	/// Core.Init runs before base.Init; with reflectAgent set, forwards are then bound from the
	/// agent by member name.
	/// </summary>
	internal BTBehaviourLibraryFantasyT15 (IAgent agent, bool reflectAgent) : base () {
		Core.Init();
		
		base.Init( agent );
		if (reflectAgent) {
			ReflectForwards( agent );
		}
	}
	/// <summary>
	/// Defaults reflectAgent to true.
	/// </summary>
	internal BTBehaviourLibraryFantasyT15 (IAgent agent) : this( agent, true ) { }
	
	//Active parameters
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	
	//Last ticked data
	private int lastTicked;
	/// <summary>
	/// Component index set by SetActiveComponent as nodes are entered; it is -1 until the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;
	
	/// <summary>
	/// Action id being dispatched by TickAgent or ResetAgent, set back to -1 at the end of each
	/// call.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	
	//Runtime variables
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called while tickActive is true; Tick runs the reset after Tick0 returns.
	/// </summary>
	private bool resetRequest;
#pragma warning disable 219
	private bool init;
#pragma warning restore 219
	
	
	/// <summary>
	/// Only Core.Init runs here, with no base.Init and no forward reflection.
	/// </summary>
	internal BTBehaviourLibraryFantasyT15() {
		Core.Init();
	}

	public override System.Type LibraryActions {
		get {
			return typeof( BLBehaviourLibraryFantasy.ActionType );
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
			activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 5f;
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
		// Also overwrites lastTicked, which therefore follows whichever of LastTickedAction or
		// LastTickedDecorator was written last.
		set {
			lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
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
			return "FANTASY/VisitorsChase";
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
		// Writes are ignored; Plugged always reads true.
		set {}
	}

	/// <summary>
	/// Entering a component forgets any reference tree recorded for the previous one.
	/// </summary>
	private void SetActiveComponent( int id ) {
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// ActiveAgent and ActiveData are set only while Tick0 runs; a Reset requested during that time
	/// runs after tickActive is cleared.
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
		if (resetRequest) { Reset( agent, sender, data ); }
		return result;
	}

	/// <summary>
	/// During a tick this only records the request. Otherwise it rewinds every node through Reset0
	/// and returns the last-ticked action, decorator and context to Unknown, while lastTicked keeps
	/// its value.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) {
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
		
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}
	
	/// <summary>
	/// For each id, a bound init forward runs first when init is set, and only its Failure ends the
	/// call. A bound tick forward then gives the result, or else the sender's active agent ticks.
	/// Id 11 serves both the "walk" and "attack" steps with the same delegates, and the string is
	/// readable through ActiveStringParameter during the call. Unknown ids log an error and return
	/// Failure.
	/// </summary>
	public override BehaveResult TickAgent ( int id, bool init, Tree sender, string stringParameter, float floatParameter ) {
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			case 11: if (init && AIFStartAnimation!=null && AIFStartAnimation.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStartAnimation!=null) { result = ATFStartAnimation.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 9: if (init && AIFSeekTarget!=null && AIFSeekTarget.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFSeekTarget!=null) { result = ATFSeekTarget.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 13: if (init && AIFStop!=null && AIFStop.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStop!=null) { result = ATFStop.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 2: if (init && AIFAttack!=null && AIFAttack.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFAttack!=null) { result = ATFAttack.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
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
	/// A bound reset forward handles the id and returns early; otherwise, including for unknown
	/// ids, the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			case 11: if (ARFStartAnimation!=null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; } break;
			
			case 9: if (ARFSeekTarget!=null) { ARFSeekTarget.Invoke(sender); activeID = -1; return; } break;
			
			case 13: if (ARFStop!=null) { ARFStop.Invoke(sender); activeID = -1; return; } break;
			
			case 2: if (ARFAttack!=null) { ARFAttack.Invoke(sender); activeID = -1; return; } break;
			
		}
		
		sender.ActiveAgent.Reset( sender );
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Unused ids return false and change nothing; SetTickForward and SetResetForward follow the
	/// same rule.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init ) {
	switch( id ) {
		case 11: AIFStartAnimation = init; break;
		
		case 9: AIFSeekTarget = init; break;
		
		case 13: AIFStop = init; break;
		
		case 2: AIFAttack = init; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetTickForward( int id, TickForward tick ) {
	switch( id ) {
		case 11: ATFStartAnimation = tick; break;
		
		case 9: ATFSeekTarget = tick; break;
		
		case 13: ATFStop = tick; break;
		
		case 2: ATFAttack = tick; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetResetForward( int id, ResetForward reset ) {
	switch( id ) {
		case 11: ARFStartAnimation = reset; break;
		
		case 9: ARFSeekTarget = reset; break;
		
		case 13: ARFStop = reset; break;
		
		case 2: ARFAttack = reset; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// A null target binds nothing; otherwise each used id is tied to a member name on the target.
	/// </summary>
	public override void ReflectForwards( object target ) {
		if (target!=null) {
			base.ReflectForwards( target, 11, "StartAnimationAction" );
			base.ReflectForwards( target, 9, "SeekTargetAction" );
			base.ReflectForwards( target, 13, "StopAction" );
			base.ReflectForwards( target, 2, "AttackAction" );
		}
	}
	
	/// <summary>
	/// Passes all twelve delegate fields by ref so ClearDelegate can replace each stored field
	/// using target.
	/// </summary>
	public override void ResetForwards( object target ) {
		Resources.ClearDelegate< TickForward >( ref AIFStartAnimation, target );
		Resources.ClearDelegate< TickForward >( ref ATFStartAnimation, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStartAnimation, target );
		Resources.ClearDelegate< TickForward >( ref AIFSeekTarget, target );
		Resources.ClearDelegate< TickForward >( ref ATFSeekTarget, target );
		Resources.ClearDelegate< ResetForward >( ref ARFSeekTarget, target );
		Resources.ClearDelegate< TickForward >( ref AIFStop, target );
		Resources.ClearDelegate< TickForward >( ref ATFStop, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStop, target );
		Resources.ClearDelegate< TickForward >( ref AIFAttack, target );
		Resources.ClearDelegate< TickForward >( ref ATFAttack, target );
		Resources.ClearDelegate< ResetForward >( ref ARFAttack, target );
	}

	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;

	
	/// <summary>
	/// One init flag per leaf node (2, 3, 5, 6, 7): true means the next TickAgent for that leaf
	/// starts the action fresh and runs its init forward.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	
	/// <summary>
	/// The idx fields hold the current child of each sequence node (0, 1, 4); the rst flags mark
	/// nodes ticked since their last reset, so each Reset does its work at most once per pass.
	/// </summary>
	int idx0; bool rst0;
	int idx1; bool rst1;
	bool rst2;
	bool rst3;
	int idx4; bool rst4;
	bool rst5;
	bool rst6;
	bool rst7;
	
	/// <summary>
	/// Root sequence over Tick1 and then Tick4. A child's Success advances idx0 but returns
	/// Running, so the next child starts on the next Tick.
	/// </summary>
	BehaveResult Tick0( Tree sender ) {
		rst0 = true;
		
		SetActiveComponent( 0 );
		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1( sender ); break;
			case 1: result = Tick4( sender ); break;
			
			// An idx0 out of range resets the sequence and reports Success.
			default: 
				Reset0( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx0++;
				// If every action succeeds at once, a full pass takes five ticks. The walk step
				// runs first. Action 9 follows, so idx1 reaches 2, Tick1 succeeds and idx0 becomes
				// 1. Action 13 and the "attack" step come next. Action 2 runs last, so idx4
				// reaches 3, Tick4 succeeds, and idx0 reaches 2 here.
				if (idx0 >= 2) {
					Reset0( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			
			case BehaveResult.Failure:
				Reset0( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	/// <summary>
	/// Returns at once if nothing ran since the last reset; otherwise rewinds idx0 and resets both
	/// subtrees, whose own rst flags skip any that were not ticked.
	/// </summary>
	void Reset0( Tree sender ) {
		if (!rst0) { return; }
		idx0 = 0; 
		Reset1( sender );
		Reset4( sender );
		rst0 = false;
	}
	
	/// <summary>
	/// Inner sequence: action 11 with "walk", then action 9. Success of the first step advances
	/// idx1 and returns Running up through Tick0.
	/// </summary>
	BehaveResult Tick1( Tree sender ) {
		rst1 = true;
		
		SetActiveComponent( 1 );
		BehaveResult result;
		switch(idx1) {
			case 0: result = Tick2( sender ); break;
			case 1: result = Tick3( sender ); break;
			
			default: 
				Reset1( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 2) {
					Reset1( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			
			case BehaveResult.Failure:
				Reset1( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	void Reset1( Tree sender ) {
		if (!rst1) { return; }
		idx1 = 0; 
		Reset2( sender );
		Reset3( sender );
		rst1 = false;
	}
	
	BehaveResult Tick2( Tree sender ) {
		rst2 = true;
		
		SetActiveComponent( 2 );
		// sender serves both as the dispatcher and as the tree handed to the forwards.
		BehaveResult result = sender.TickAgent( 11, init2, sender, "walk", 0f);
		sender.LastTickedAction = 11;
		
		// Running clears init2, so the next tick continues the same action without its init
		// forward; Success or Failure sets it back to true.
		init2 = result!=BehaveResult.Running;
		// Resetting the finished leaf here clears rst2, so the parent's later Reset1 skips a
		// second ResetAgent call.
		if (result==BehaveResult.Success) { Reset2( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset2( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset2( Tree sender ) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent( 11, sender, "walk", 0f );
		rst2 = false;
	}
	
	BehaveResult Tick3( Tree sender ) {
		rst3 = true;
		
		SetActiveComponent( 3 );
		// The float parameter 3 is exposed through ActiveFloatParameter during the call, and
		// Reset3 passes the same value on reset.
		BehaveResult result = sender.TickAgent( 9, init3, sender, string.Empty, 3f);
		sender.LastTickedAction = 9;
		
		init3 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset3( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset3( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset3( Tree sender ) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent( 9, sender, string.Empty, 3f );
		rst3 = false;
	}
	
	/// <summary>
	/// Inner sequence of three leaves: idx4 counts the completed ones, and reaching 3 resets the
	/// sequence and returns Success.
	/// </summary>
	BehaveResult Tick4( Tree sender ) {
		rst4 = true;
		
		SetActiveComponent( 4 );
		BehaveResult result;
		switch(idx4) {
			case 0: result = Tick5( sender ); break;
			case 1: result = Tick6( sender ); break;
			case 2: result = Tick7( sender ); break;
			
			default: 
				Reset4( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 3) {
					Reset4( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			
			case BehaveResult.Failure:
				Reset4( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	/// <summary>
	/// Each child reset is skipped by its own rst flag if that leaf has not run since its last
	/// reset.
	/// </summary>
	void Reset4( Tree sender ) {
		if (!rst4) { return; }
		idx4 = 0; 
		Reset5( sender );
		Reset6( sender );
		Reset7( sender );
		rst4 = false;
	}
	
	BehaveResult Tick5( Tree sender ) {
		rst5 = true;
		
		SetActiveComponent( 5 );
		BehaveResult result = sender.TickAgent( 13, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		
		init5 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset5( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset5( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset5( Tree sender ) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent( 13, sender, string.Empty, 0f );
		rst5 = false;
	}
	
	BehaveResult Tick6( Tree sender ) {
		rst6 = true;
		
		SetActiveComponent( 6 );
		// Same action id as Tick2, told apart only by the string parameter "attack".
		BehaveResult result = sender.TickAgent( 11, init6, sender, "attack", 0f);
		sender.LastTickedAction = 11;
		
		init6 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset6( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset6( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset6( Tree sender ) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent( 11, sender, "attack", 0f );
		rst6 = false;
	}
	
	BehaveResult Tick7( Tree sender ) {
		rst7 = true;
		
		SetActiveComponent( 7 );
		// Action 2 is the last step; its Success finishes Tick4 and, through Tick0, the whole
		// pass.
		BehaveResult result = sender.TickAgent( 2, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
		
		init7 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset7( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset7( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Like the other leaf resets, this sets init7 back to true, so a later pass starts action 2
	/// with its init forward.
	/// </summary>
	void Reset7( Tree sender ) {
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent( 2, sender, string.Empty, 0f );
		rst7 = false;
	}
}

/*
 * Runs a two-step behaviour sequence for one agent: first action 11 with the string parameter
 * "walk", then action 6, advancing at most one step per Tick. Tick and Reset wrap the private
 * Tick0/Reset0 chain, which calls back through sender.TickAgent and sender.ResetAgent. Those calls
 * dispatch each action id to delegates bound by SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and fall back to the agent's own Tick and Reset. idx0, the rst flags and the
 * init flags carry a running sequence across ticks, and a Reset requested during a tick waits
 * until the tick finishes.
 */
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT14 : Tree {
	
	/// <summary>
	/// Calls Core.Init before base.Init, then, when reflectAgent is set, binds the agent's forwards
	/// by member name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryFantasyT14 (IAgent agent, bool reflectAgent) : base () {
		Core.Init();
		
		base.Init( agent );
		if (reflectAgent) {
			ReflectForwards( agent );
		}
	}
	/// <summary>
	/// Defaults reflectAgent to true.
	/// </summary>
	internal BTBehaviourLibraryFantasyT14 (IAgent agent) : this( agent, true ) { }
	
	//Active parameters
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	
	//Last ticked data
	private int lastTicked;
	/// <summary>
	/// Index of the node last entered through SetActiveComponent, or -1 before any tick.
	/// </summary>
	private int activeComponent = -1;
	
	/// <summary>
	/// Action id being dispatched by TickAgent or ResetAgent, set back to -1 when the call ends.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	
	//Runtime variables
	private bool tickActive;
	/// <summary>
	/// Set when Reset arrives while tickActive is true, so the reset runs after Tick0 returns
	/// instead of clearing state in the middle of evaluation.
	/// </summary>
	private bool resetRequest;
#pragma warning disable 219
	private bool init;
#pragma warning restore 219
	
	
	/// <summary>
	/// Only runs Core.Init; it skips base.Init and forward reflection.
	/// </summary>
	internal BTBehaviourLibraryFantasyT14() {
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
		// Also overwrites lastTicked, so LastTicked follows whichever of the action or the
		// decorator was written last.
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
			return "FANTASY/VisitorsAvade";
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
			return 46;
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
	/// Entering a component drops any reference tree recorded for the previous one.
	/// </summary>
	private void SetActiveComponent( int id ) {
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// ActiveAgent and ActiveData hold the agent and data only while Tick0 runs and are cleared
	/// afterwards.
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
		// Runs a deferred Reset now that tickActive is false; Reset clears resetRequest itself.
		if (resetRequest) { Reset( agent, sender, data ); }
		return result;
	}

	/// <summary>
	/// During a tick this only records the request. Otherwise it unwinds the sequence and returns
	/// the last-ticked action, decorator and context to Unknown, while lastTicked keeps its value.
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
	/// With init set, a bound init forward runs first, and only a Failure from it ends the call;
	/// Success or Running falls through. A bound tick forward then gives the result, or else the
	/// sender's active agent ticks. Unknown ids log an error and fail. The active id and parameters
	/// are visible to callees only for the duration of the call.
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
			
			case 6: if (init && AIFEvadeTarget!=null && AIFEvadeTarget.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFEvadeTarget!=null) { result = ATFEvadeTarget.Invoke( sender ); break; } 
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
	/// A bound reset forward handles the id and returns early; ids without one, including unknown
	/// ids, reach sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			case 11: if (ARFStartAnimation!=null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; } break;
			
			case 6: if (ARFEvadeTarget!=null) { ARFEvadeTarget.Invoke(sender); activeID = -1; return; } break;
			
		}
		
		sender.ActiveAgent.Reset( sender );
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Ids this tree does not use return false and change nothing; SetTickForward and
	/// SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init ) {
	switch( id ) {
		case 11: AIFStartAnimation = init; break;
		
		case 6: AIFEvadeTarget = init; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetTickForward( int id, TickForward tick ) {
	switch( id ) {
		case 11: ATFStartAnimation = tick; break;
		
		case 6: ATFEvadeTarget = tick; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetResetForward( int id, ResetForward reset ) {
	switch( id ) {
		case 11: ARFStartAnimation = reset; break;
		
		case 6: ARFEvadeTarget = reset; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// A null target binds nothing; otherwise each used action id is tied to a member name on the
	/// target.
	/// </summary>
	public override void ReflectForwards( object target ) {
		if (target!=null) {
			base.ReflectForwards( target, 11, "StartAnimationAction" );
			base.ReflectForwards( target, 6, "EvadeTargetAction" );
		}
	}
	
	/// <summary>
	/// Each of the six delegate fields is passed by ref so ClearDelegate can replace the stored
	/// field using target.
	/// </summary>
	public override void ResetForwards( object target ) {
		Resources.ClearDelegate< TickForward >( ref AIFStartAnimation, target );
		Resources.ClearDelegate< TickForward >( ref ATFStartAnimation, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStartAnimation, target );
		Resources.ClearDelegate< TickForward >( ref AIFEvadeTarget, target );
		Resources.ClearDelegate< TickForward >( ref ATFEvadeTarget, target );
		Resources.ClearDelegate< ResetForward >( ref ARFEvadeTarget, target );
	}

	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;

	
	/// <summary>
	/// True means the next TickAgent for that step starts the action fresh and runs its init
	/// forward; the flag stays false while the step is Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	
	/// <summary>
	/// idx0 is the current child of the sequence; each rst flag records that its node has been
	/// ticked since its last reset, which keeps its Reset from running twice.
	/// </summary>
	int idx0; bool rst0;
	bool rst1;
	bool rst2;
	
	/// <summary>
	/// Sequence node: a child's Success advances idx0 but returns Running, so the next child waits
	/// for the next Tick. If both actions succeed at once, tick 1 runs action 11 and sets idx0 to 1
	/// (Running), and tick 2 runs action 6, sets idx0 to 2, calls Reset0 and returns Success. Any
	/// Failure resets the sequence and fails it.
	/// </summary>
	BehaveResult Tick0( Tree sender ) {
		rst0 = true;
		
		SetActiveComponent( 0 );
		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1( sender ); break;
			case 1: result = Tick2( sender ); break;
			
			// An idx0 out of range resets the sequence and counts as Success.
			default: 
				Reset0( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx0++;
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
	/// children, each guarded by its own rst flag.
	/// </summary>
	void Reset0( Tree sender ) {
		if (!rst0) { return; }
		idx0 = 0; 
		Reset1( sender );
		Reset2( sender );
		rst0 = false;
	}
	
	BehaveResult Tick1( Tree sender ) {
		rst1 = true;
		
		SetActiveComponent( 1 );
		// sender acts both as the dispatcher and as the tree handed to the forwards.
		BehaveResult result = sender.TickAgent( 11, init1, sender, "walk", 0f);
		sender.LastTickedAction = 11;
		
		// Running keeps init1 false, so the next tick continues the action without its init
		// forward; Success or Failure sets it back to true.
		init1 = result!=BehaveResult.Running;
		// Resetting the finished leaf here clears rst1, so the later Reset0 does not call
		// ResetAgent a second time.
		if (result==BehaveResult.Success) { Reset1( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset1( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset1( Tree sender ) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent( 11, sender, "walk", 0f );
		rst1 = false;
	}
	
	/// <summary>
	/// Same leaf pattern as Tick1, for action 6 with an empty string parameter.
	/// </summary>
	BehaveResult Tick2( Tree sender ) {
		rst2 = true;
		
		SetActiveComponent( 2 );
		BehaveResult result = sender.TickAgent( 6, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
		
		init2 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset2( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset2( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset2( Tree sender ) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent( 6, sender, string.Empty, 0f );
		rst2 = false;
	}
}

/*
 * Picks one of two three-step sequences for one agent and runs it until it finishes. The root asks
 * sender.ActiveAgent.SelectTopPriority which branch to take and keeps that branch while it returns
 * Running. Branch 1 runs id 13 (StopAction), then id 11 with "idle", then id 15 (WaitAction) with
 * 2. Branch 5 runs id 13, then id 11 with "walk", then id 16 (WalkRandomDirAction) with 0.6
 * wrapped in the id 18 DurationDecorator with 1.5. Tick and Reset supply the agent and data for
 * each pass and hold back a Reset asked for during a tick. Every leaf and the decorator go through
 * TickAgent and ResetAgent, which dispatch to per-id delegates or fall back to the agent.
 */
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT19 : Tree {
	
	/// <summary>
	/// Core.Init runs before base.Init. With reflectAgent true, the agent is handed to
	/// ReflectForwards so the five ids can be bound by name.
	/// </summary>
	internal BTBehaviourLibraryFantasyT19 (IAgent agent, bool reflectAgent) : base () {
		Core.Init();
		
		base.Init( agent );
		if (reflectAgent) {
			ReflectForwards( agent );
		}
	}
	internal BTBehaviourLibraryFantasyT19 (IAgent agent) : this( agent, true ) { }
	
	//Active parameters
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	
	//Last ticked data
	private int lastTicked;
	private int activeComponent = -1;
	
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	
	//Runtime variables
	private bool tickActive;
	/// <summary>
	/// Raised by Reset during a running tick; Tick checks it once tickActive is false and then
	/// performs the deferred reset.
	/// </summary>
	private bool resetRequest;
#pragma warning disable 219
	private bool init;
#pragma warning restore 219
	
	
	/// <summary>
	/// Calls only Core.Init, with no base.Init and no delegates, so every id uses
	/// sender.ActiveAgent until delegates are set.
	/// </summary>
	internal BTBehaviourLibraryFantasyT19() {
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
		// Also writes lastTicked; the decorator setter below does the same, so LastTicked holds
		// whichever was set last.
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
			return "FANTASY/VisitorsWander";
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
			return 81;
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
	/// Records the node being ticked (0 to 9) and clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent( int id ) {
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// ActiveAgent and ActiveData are non-null only while Tick0 runs; lastTickTime is taken before
	/// the tree runs.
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
		// Performs a Reset that arrived during Tick0, using this tick's agent, sender and data.
		if (resetRequest) { Reset( agent, sender, data ); }
		return result;
	}

	/// <summary>
	/// Within a tick this only sets resetRequest, so the selector and branch state are not cleared
	/// under the running Tick0.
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
	/// While the delegate or agent runs, the id, init flag and parameters are readable through
	/// ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter. ActiveID goes back to
	/// -1, the string to empty and the float to 0 afterwards.
	/// </summary>
	public override BehaveResult TickAgent ( int id, bool init, Tree sender, string stringParameter, float floatParameter ) {
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			// On a fresh start, a Failure from the init delegate fails the leaf at once; any other
			// init result is dropped. The tick delegate's result is then used, or
			// sender.ActiveAgent.Tick's result when no tick delegate is stored.
			case 13: if (init && AIFStop!=null && AIFStop.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStop!=null) { result = ATFStop.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 11: if (init && AIFStartAnimation!=null && AIFStartAnimation.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStartAnimation!=null) { result = ATFStartAnimation.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 15: if (init && AIFWait!=null && AIFWait.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFWait!=null) { result = ATFWait.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			// The decorator id 18 uses the same init-then-tick path as the actions.
			case 18: if (init && DIFDuration!=null && DIFDuration.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (DTFDuration!=null) { result = DTFDuration.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 16: if (init && AIFWalkRandomDir!=null && AIFWalkRandomDir.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFWalkRandomDir!=null) { result = ATFWalkRandomDir.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			// Any id not listed above is logged as an error and fails.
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
	/// A stored reset delegate handles the id alone and returns early. Otherwise, including for
	/// unknown ids, sender.ActiveAgent.Reset is called.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			case 13: if (ARFStop!=null) { ARFStop.Invoke(sender); activeID = -1; return; } break;
			
			case 11: if (ARFStartAnimation!=null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; } break;
			
			case 15: if (ARFWait!=null) { ARFWait.Invoke(sender); activeID = -1; return; } break;
			
			case 18: if (DRFDuration!=null) { DRFDuration.Invoke(sender); activeID = -1; return; } break;
			
			case 16: if (ARFWalkRandomDir!=null) { ARFWalkRandomDir.Invoke(sender); activeID = -1; return; } break;
			
		}
		
		sender.ActiveAgent.Reset( sender );
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the delegate for one of the five ids and returns true; any other id returns false and
	/// stores nothing. The tick and reset setters below work the same way.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init ) {
	switch( id ) {
		case 13: AIFStop = init; break;
		
		case 11: AIFStartAnimation = init; break;
		
		case 15: AIFWait = init; break;
		
		case 18: DIFDuration = init; break;
		
		case 16: AIFWalkRandomDir = init; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetTickForward( int id, TickForward tick ) {
	switch( id ) {
		case 13: ATFStop = tick; break;
		
		case 11: ATFStartAnimation = tick; break;
		
		case 15: ATFWait = tick; break;
		
		case 18: DTFDuration = tick; break;
		
		case 16: ATFWalkRandomDir = tick; break;
		
		default: return false;
	}
	return true;
	}

	public override bool SetResetForward( int id, ResetForward reset ) {
	switch( id ) {
		case 13: ARFStop = reset; break;
		
		case 11: ARFStartAnimation = reset; break;
		
		case 15: ARFWait = reset; break;
		
		case 18: DRFDuration = reset; break;
		
		case 16: ARFWalkRandomDir = reset; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// Binds the five ids by name through base.ReflectForwards; a null target is skipped.
	/// </summary>
	public override void ReflectForwards( object target ) {
		if (target!=null) {
			base.ReflectForwards( target, 13, "StopAction" );
			base.ReflectForwards( target, 11, "StartAnimationAction" );
			base.ReflectForwards( target, 15, "WaitAction" );
			base.ReflectForwards( target, 18, "DurationDecorator" );
			base.ReflectForwards( target, 16, "WalkRandomDirAction" );
		}
	}
	
	/// <summary>
	/// Passes all fifteen delegate fields, three per id, to Resources.ClearDelegate by ref together
	/// with target.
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
		Resources.ClearDelegate< TickForward >( ref DIFDuration, target );
		Resources.ClearDelegate< TickForward >( ref DTFDuration, target );
		Resources.ClearDelegate< ResetForward >( ref DRFDuration, target );
		Resources.ClearDelegate< TickForward >( ref AIFWalkRandomDir, target );
		Resources.ClearDelegate< TickForward >( ref ATFWalkRandomDir, target );
		Resources.ClearDelegate< ResetForward >( ref ARFWalkRandomDir, target );
	}

	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;

	
	/// <summary>
	/// True means the next TickAgent call for that node is a fresh start. Nodes 1 and 5 are
	/// sequences that keep position in idx1 and idx5 and have no init flag.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	
	/// <summary>
	/// idx0 holds the chosen branch (1 or 5) and idx1 and idx5 hold positions inside the two
	/// sequences. Each rst flag marks a node ticked since its last reset, so Reset calls on
	/// untouched nodes do nothing.
	/// </summary>
	int idx0; bool rst0;
	int idx1; bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	int idx5; bool rst5;
	bool rst6;
	bool rst7;
	bool rst8;
	bool rst9;
	
	/// <summary>
	/// Chooses a branch only when init0 is true, then sticks with it while the branch is Running.
	/// Example: the selector returns PriorityOutput2, so idx0 becomes 5 and Tick5 returns Running,
	/// leaving init0 false. The next Tick skips selection and ticks Tick5 again. When Tick5
	/// finishes, Reset0 restores init0 and idx0, so the following Tick selects afresh.
	/// </summary>
	BehaveResult Tick0( Tree sender ) {
		rst0 = true;
		
		SetActiveComponent( 0 );
		if (init0) {
			// The int array is passed to the agent's SelectTopPriority together with sender, and
			// the returned value is cast to PriorityType.
			switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority( sender, new int[]{0,1,0,1} )) {
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: idx0 = 1; break;
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: idx0 = 5; break;
				// Any other selector value fails this tick before a branch is ticked.
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult result;
		switch(idx0) {
			case 1: result = Tick1( sender ); break;
			case 5: result = Tick5( sender ); break;
			default: 
				Reset0( sender ); 
				return BehaveResult.Failure;
		}
		switch(result) {
			case BehaveResult.Success:
				Reset0( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0( sender );
				return BehaveResult.Failure;
			// Only Running keeps the current choice, by clearing init0; Success and Failure both
			// reset the selector.
			default:
				init0 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resetting the selector resets both branches; only the ticked one gets past its rst guard.
	/// </summary>
	void Reset0( Tree sender ) {
		if (!rst0) { return; }
		init0 = true;
		idx0 = 0; 
		Reset1( sender );
		Reset5( sender );
		rst0 = false;
	}
	
	/// <summary>
	/// Runs one child per call; a child Success moves idx1 on but returns Running, so the next
	/// child starts on the next Tick.
	/// </summary>
	BehaveResult Tick1( Tree sender ) {
		rst1 = true;
		
		SetActiveComponent( 1 );
		BehaveResult result;
		switch(idx1) {
			case 0: result = Tick2( sender ); break;
			case 1: result = Tick3( sender ); break;
			case 2: result = Tick4( sender ); break;
			
			default: 
				Reset1( sender ); 
				return BehaveResult.Success;
		}
		// Example: Tick2, Tick3 and Tick4 each succeed at once. idx1 goes 0→1 and 1→2 (both
		// Running), then 2→3 on the third Tick, where the sequence resets and returns Success.
		switch(result) {
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 3) {
					Reset1( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			
			// A child Failure resets the sequence and its children, so this branch restarts at
			// Tick2 next time.
			case BehaveResult.Failure:
				Reset1( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	/// <summary>
	/// Resets children 2 to 4; each one's rst guard skips any that were not ticked.
	/// </summary>
	void Reset1( Tree sender ) {
		if (!rst1) { return; }
		idx1 = 0; 
		Reset2( sender );
		Reset3( sender );
		Reset4( sender );
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf for id 13 with no parameters. init2 stays false while the leaf is Running, so a
	/// continued tick is not treated as a fresh start.
	/// </summary>
	BehaveResult Tick2( Tree sender ) {
		rst2 = true;
		
		SetActiveComponent( 2 );
		BehaveResult result = sender.TickAgent( 13, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		
		init2 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset2( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset2( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset2( Tree sender ) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent( 13, sender, string.Empty, 0f );
		rst2 = false;
	}
	
	/// <summary>
	/// Same leaf pattern for id 11 with "idle" as the string parameter.
	/// </summary>
	BehaveResult Tick3( Tree sender ) {
		rst3 = true;
		
		SetActiveComponent( 3 );
		BehaveResult result = sender.TickAgent( 11, init3, sender, "idle", 0f);
		sender.LastTickedAction = 11;
		
		init3 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset3( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset3( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset3( Tree sender ) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent( 11, sender, "idle", 0f );
		rst3 = false;
	}
	
	/// <summary>
	/// Leaf for id 15 with float parameter 2; Reset4 passes the same 2 so the reset sees the same
	/// value.
	/// </summary>
	BehaveResult Tick4( Tree sender ) {
		rst4 = true;
		
		SetActiveComponent( 4 );
		BehaveResult result = sender.TickAgent( 15, init4, sender, string.Empty, 2f);
		sender.LastTickedAction = 15;
		
		init4 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset4( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset4( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset4( Tree sender ) {
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent( 15, sender, string.Empty, 2f );
		rst4 = false;
	}
	
	/// <summary>
	/// Second branch: the same step-per-tick sequence over Tick6, Tick7 and Tick8, with its
	/// position kept in idx5.
	/// </summary>
	BehaveResult Tick5( Tree sender ) {
		rst5 = true;
		
		SetActiveComponent( 5 );
		BehaveResult result;
		switch(idx5) {
			case 0: result = Tick6( sender ); break;
			case 1: result = Tick7( sender ); break;
			case 2: result = Tick8( sender ); break;
			
			default: 
				Reset5( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				idx5++;
				if (idx5 >= 3) {
					Reset5( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			
			case BehaveResult.Failure:
				Reset5( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	void Reset5( Tree sender ) {
		if (!rst5) { return; }
		idx5 = 0; 
		Reset6( sender );
		Reset7( sender );
		Reset8( sender );
		rst5 = false;
	}
	
	/// <summary>
	/// Leaf for id 13, the same action as Tick2 but with its own init6 and rst6 flags.
	/// </summary>
	BehaveResult Tick6( Tree sender ) {
		rst6 = true;
		
		SetActiveComponent( 6 );
		BehaveResult result = sender.TickAgent( 13, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		
		init6 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset6( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset6( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset6( Tree sender ) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent( 13, sender, string.Empty, 0f );
		rst6 = false;
	}
	
	/// <summary>
	/// Leaf for id 11 with "walk"; it shares id 11's delegates with Tick3 and differs only in the
	/// string parameter.
	/// </summary>
	BehaveResult Tick7( Tree sender ) {
		rst7 = true;
		
		SetActiveComponent( 7 );
		BehaveResult result = sender.TickAgent( 11, init7, sender, "walk", 0f);
		sender.LastTickedAction = 11;
		
		init7 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset7( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset7( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset7( Tree sender ) {
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent( 11, sender, "walk", 0f );
		rst7 = false;
	}
	
	/// <summary>
	/// Wraps Tick9 in the id 18 decorator. The decorator is ticked first, and its result decides
	/// whether and how the child is ticked; LastTickedDecorator is recorded rather than
	/// LastTickedAction.
	/// </summary>
	BehaveResult Tick8( Tree sender ) {
		rst8 = true;
		
		SetActiveComponent( 8 );
		BehaveResult result = sender.TickAgent( 18, init8, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 18;
		// On decorator Success the child is ticked once and its result is passed through. A
		// finished child resets both nodes; a Running child returns Running with init8 cleared.
		switch(result) {
			case BehaveResult.Success:
				switch(Tick9( sender )) {
					case BehaveResult.Success:
						Reset8( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset8( sender );
						return BehaveResult.Failure;
					default:
						init8 = false;
						return BehaveResult.Running;
				}
			
			// Decorator Failure resets the decorator and child through Reset8 and reports Success
			// to the sequence, so idx5 advances.
			case BehaveResult.Failure:
				Reset8( sender ); 
				return BehaveResult.Success;
			// While the decorator is Running, the child is still ticked. A child that finishes is
			// reset on its own so it starts fresh next tick while the decorator keeps going, and
			// the node returns Running whatever the child gave.
			default: BehaveResult childResult = Tick9( sender ); if (childResult==BehaveResult.Success) { Reset9( sender ); } else { if (childResult==BehaveResult.Failure) { Reset9( sender ); }  }
				init8 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator with the same 1.5 it was ticked with, then its child.
	/// </summary>
	void Reset8( Tree sender ) {
		if (!rst8) { return; }
		init8 = true;
		sender.ResetAgent( 18, sender, string.Empty, 1.5f );
		Reset9( sender );
		rst8 = false;
	}
	
	/// <summary>
	/// Leaf for id 16 with float parameter 0.6, ticked only from Tick8.
	/// </summary>
	BehaveResult Tick9( Tree sender ) {
		rst9 = true;
		
		SetActiveComponent( 9 );
		BehaveResult result = sender.TickAgent( 16, init9, sender, string.Empty, 0.6f);
		sender.LastTickedAction = 16;
		
		init9 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset9( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset9( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Passes 0.6 again so the reset sees the value the tick used.
	/// </summary>
	void Reset9( Tree sender ) {
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent( 16, sender, string.Empty, 0.6f );
		rst9 = false;
	}
}

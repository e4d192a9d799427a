/*
 * Runs a behaviour tree for a flying wren as a three-step sequence. The steps are: start a flying
 * animation, run a random-direction flight under the decorator with id 18, then stop flying under
 * the decorator with id 20. Tick walks the nested Tick0–Tick5 methods, and each leaf calls back
 * into the sender tree's TickAgent or ResetAgent with a node id. TickAgent and ResetAgent pick a
 * delegate forward registered for that id by SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and fall back to the sender's active agent when none is set. Per-node idx, init
 * and rst fields carry progress between ticks, so Reset must run whenever a pass is abandoned.
 */
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT18 : Tree {
	
	/// <summary>
	/// Core.Init runs before base.Init, and forwards are bound from the agent only when
	/// reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryByrdsT18 (IAgent agent, bool reflectAgent) : base () {
		Core.Init();
		
		base.Init( agent );
		if (reflectAgent) {
			ReflectForwards( agent );
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true, so the agent's members
	/// are always bound here.
	/// </summary>
	internal BTBehaviourLibraryByrdsT18 (IAgent agent) : this( agent, true ) { }
	
	//Active parameters
	private float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData are set only for the length of a Tick or Reset call and are null
	/// otherwise.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	
	//Last ticked data
	private int lastTicked;
	/// <summary>
	/// Starts at -1 until the first tick and is then set by SetActiveComponent to the index 0–5 of
	/// the node being evaluated.
	/// </summary>
	private int activeComponent = -1;
	
	/// <summary>
	/// Holds the node id only while TickAgent or ResetAgent runs, and is -1 at other times.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	
	//Runtime variables
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called in the middle of a Tick, so that the reset runs after the tick
	/// finishes rather than clearing state mid-evaluation.
	/// </summary>
	private bool resetRequest;
#pragma warning disable 219
	/// <summary>
	/// Holds the init flag most recently passed to TickAgent, and TickInit exposes it.
	/// </summary>
	private bool init;
#pragma warning restore 219
	
	
	/// <summary>
	/// Calls only Core.Init, so no agent is attached and no forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryByrdsT18() {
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

	/// <summary>
	/// A fixed value of 10 reported to the runtime.
	/// </summary>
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
	/// The setter also writes lastTicked, so LastTicked holds whichever of the action id or
	/// decorator id was assigned most recently.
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
			return "FLYING/WrenWanderFly";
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
			return 61;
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

	/// <summary>
	/// Always reports true, and the setter ignores the value it is given.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {}
	}
	

	/// <summary>
	/// Changing the component also clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent( int id ) {
		activeComponent = id;
		
		activeReferenceTree = null;
		
	}
	
	/// <summary>
	/// Records the agent, data and Resources.Time for the duration of one Tick0 pass, then clears
	/// the agent and data.
	/// </summary>
	public override BehaveResult Tick ( IAgent agent, Tree sender, object data ) {
		tickActive = true;
		
		//Debugging data
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0( sender );
		
		//Cleanup
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		// tickActive is already false here, so a Reset deferred during the tick now runs for real.
		if (resetRequest) { Reset( agent, sender, data ); }
		return result;
	}

	/// <summary>
	/// If called during a Tick it only raises resetRequest and returns. Otherwise it resets the
	/// whole tree through Reset0 and sets the last action, decorator and context back to Unknown.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		
		//Debugging data
		activeAgent = agent;
		activeData = data;
		
		Reset0( sender );
		
		//Debugging data
		activeData = null;
		activeAgent = null;
		
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		
	}
	
	/// <summary>
	/// Dispatches a node id to its forwards. For example, id 7 with init true first runs
	/// AIFFlyRandomDir, and a Failure there ends with Failure without ticking. Next it uses
	/// ATFFlyRandomDir if it is set, and otherwise sender.ActiveAgent.Tick.
	/// </summary>
	public override BehaveResult TickAgent ( int id, bool init, Tree sender, string stringParameter, float floatParameter ) {
		BehaveResult result = BehaveResult.Success;
		
		//Preparing agent for tick
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			//Check if grounded
			case 20: if (init && DIFIfGrounded!=null && DIFIfGrounded.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			// Each case follows the same order: the init forward runs only when init is true, the
			// tick forward wins over the agent, and the agent is the last fallback.
			if (DTFIfGrounded!=null) { result = DTFIfGrounded.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			//Stop flying for a while
			case 14: if (init && AIFStopFlying!=null && AIFStopFlying.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			//Stop flying
			if (ATFStopFlying!=null) { result = ATFStopFlying.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			//Play flying animation
			case 12: if (init && AIFStartAnimation!=null && AIFStartAnimation.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			//Start flight animation
			if (ATFStartAnimation!=null) { result = ATFStartAnimation.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			case 7: if (init && AIFFlyRandomDir!=null && AIFFlyRandomDir.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			//Fly to a random direction
			if (ATFFlyRandomDir!=null) { result = ATFFlyRandomDir.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			//Loop duration check while not flying
			case 18: if (init && DIFDuration!=null && DIFDuration.Invoke(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (DTFDuration!=null) { result = DTFDuration.Invoke( sender ); break; } 
			result = sender.ActiveAgent.Tick( sender ); break;
			
			//Fail because ID is invalid
			default: 
				// An id outside 7, 12, 14, 18 and 20 is logged and reported as Failure.
				Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
				result = BehaveResult.Failure;
			break;
		}
		
		//Clean up
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}

	/// <summary>
	/// If a reset forward is registered for the id, it runs, activeID is cleared and the method
	/// returns early. Otherwise, including for an unknown id, the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) {
		//Preparing agent for tick
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch( id ) {
			//Check if grounded
			case 20: if (DRFIfGrounded!=null) { DRFIfGrounded.Invoke(sender); activeID = -1; return; } break;
			
			//Stop flying for a while
			case 14: if (ARFStopFlying!=null) { ARFStopFlying.Invoke(sender); activeID = -1; return; } break;
			
			//Play flying animation
			case 12: if (ARFStartAnimation!=null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; } break;
			
			// Unlike the other cases, this one has no label comment, but it works the same way for
			// the random-direction flight node.
			case 7: if (ARFFlyRandomDir!=null) { ARFFlyRandomDir.Invoke(sender); activeID = -1; return; } break;
			
			//Loop duration check while not flying
			case 18: if (DRFDuration!=null) { DRFDuration.Invoke(sender); activeID = -1; return; } break;
			
		}
		
		// Reached when no reset forward matched, including for ids with no case.
		sender.ActiveAgent.Reset( sender );
		
		//Clean up
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	//Setting delegate forwards
	public override bool SetInitForward( int id, TickForward init ) {
	// Returns false for an id the tree does not contain, so a caller can tell that the forward was
	// not stored. Passing null simply clears the slot.
	switch( id ) {
		//Check if grounded
		case 20: DIFIfGrounded = init; break;
		
		//Stop flying for a while
		case 14: AIFStopFlying = init; break;
		
		//Play flying animation
		case 12: AIFStartAnimation = init; break;
		
		case 7: AIFFlyRandomDir = init; break;
		
		//Loop duration check while not flying
		case 18: DIFDuration = init; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, but it fills the tick forward slots.
	/// </summary>
	public override bool SetTickForward( int id, TickForward tick ) {
	switch( id ) {
		//Check if grounded
		case 20: DTFIfGrounded = tick; break;
		
		//Stop flying for a while
		case 14: ATFStopFlying = tick; break;
		
		//Play flying animation
		case 12: ATFStartAnimation = tick; break;
		
		case 7: ATFFlyRandomDir = tick; break;
		
		//Loop duration check while not flying
		case 18: DTFDuration = tick; break;
		
		default: return false;
	}
	return true;
	}

	/// <summary>
	/// Same id mapping again, filling the ResetForward slots used by ResetAgent.
	/// </summary>
	public override bool SetResetForward( int id, ResetForward reset ) {
	switch( id ) {
		//Check if grounded
		case 20: DRFIfGrounded = reset; break;
		
		//Stop flying for a while
		case 14: ARFStopFlying = reset; break;
		
		//Play flying animation
		case 12: ARFStartAnimation = reset; break;
		
		case 7: ARFFlyRandomDir = reset; break;
		
		//Loop duration check while not flying
		case 18: DRFDuration = reset; break;
		
		default: return false;
	}
	return true;
	}

	//Reflection
	public override void ReflectForwards( object target ) {
		// A null target is ignored. Otherwise each of the five node ids is passed to the base
		// ReflectForwards together with a member name.
		if (target!=null) {
			//Stop flying for a while
			base.ReflectForwards( target, 14, "StopFlyingAction" );
			
			//Play flying animation
			base.ReflectForwards( target, 12, "StartAnimationAction" );
			
			base.ReflectForwards( target, 7, "FlyRandomDirAction" );
			
			//Loop duration check while not flying
			base.ReflectForwards( target, 18, "DurationDecorator" );
			
			//Check if grounded
			base.ReflectForwards( target, 20, "IfGroundedDecorator" );
			
		}
	}
	/// <summary>
	/// Runs Resources.ClearDelegate with the target on each of the fifteen forward fields, covering
	/// all three forward kinds for every node.
	/// </summary>
	public override void ResetForwards( object target ) {
		
		//Stop flying for a while
		Resources.ClearDelegate< TickForward >( ref AIFStopFlying, target );
		Resources.ClearDelegate< TickForward >( ref ATFStopFlying, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStopFlying, target );
		
		//Play flying animation
		Resources.ClearDelegate< TickForward >( ref AIFStartAnimation, target );
		Resources.ClearDelegate< TickForward >( ref ATFStartAnimation, target );
		Resources.ClearDelegate< ResetForward >( ref ARFStartAnimation, target );
		
		Resources.ClearDelegate< TickForward >( ref AIFFlyRandomDir, target );
		Resources.ClearDelegate< TickForward >( ref ATFFlyRandomDir, target );
		Resources.ClearDelegate< ResetForward >( ref ARFFlyRandomDir, target );
		
		//Loop duration check while not flying
		Resources.ClearDelegate< TickForward >( ref DIFDuration, target );
		Resources.ClearDelegate< TickForward >( ref DTFDuration, target );
		Resources.ClearDelegate< ResetForward >( ref DRFDuration, target );
		
		//Check if grounded
		Resources.ClearDelegate< TickForward >( ref DIFIfGrounded, target );
		Resources.ClearDelegate< TickForward >( ref DTFIfGrounded, target );
		Resources.ClearDelegate< ResetForward >( ref DRFIfGrounded, target );
	}

	/// <summary>
	/// There are three forwards per node id: an init and a tick TickForward plus a ResetForward,
	/// all read by TickAgent and ResetAgent.
	/// </summary>
	TickForward AIFStopFlying;
	TickForward ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFFlyRandomDir;
	TickForward ATFFlyRandomDir;
	ResetForward ARFFlyRandomDir;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfGrounded;
	TickForward DTFIfGrounded;
	ResetForward DRFIfGrounded;

	
	/// <summary>
	/// Each initN flag is passed as the init argument for its node. It is true before a node's
	/// first tick, and it is set back to true whenever the node finishes or is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	
	/// <summary>
	/// idx0 is the index of the sequence's current child. Each rstN records that node N has been
	/// ticked since its last reset, so each ResetN does nothing unless the node actually ran.
	/// </summary>
	int idx0; bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;
	
	/// <summary>
	/// Sequence over three children. A Success advances idx0, a Failure resets the sequence and
	/// fails it, and Running holds idx0 so the same child resumes on the next tick.
	/// </summary>
	BehaveResult Tick0( Tree sender ) {
		rst0 = true;
		
		SetActiveComponent( 0 );
		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1( sender ); break;
			case 1: result = Tick2( sender ); break;
			case 2: result = Tick4( sender ); break;
			
			// An out-of-range idx0 resets the sequence and counts as Success.
			default: 
				Reset0( sender ); 
				return BehaveResult.Success;
		}
		switch(result) {
			case BehaveResult.Success:
				// For example, once the third child succeeds, idx0 goes from 2 to 3, the sequence
				// resets and reports Success.
				idx0++;
				if (idx0 >= 3) {
					Reset0( sender );
					return BehaveResult.Success;
				}
						// Only the step from child 0 to child 1 re-enters Tick0 immediately, so
						// the decorated flight starts in the same tick as the animation succeeds.
						// After child 1 succeeds, child 2 waits for the next tick.
						if (idx0==0+1) { return Tick0( sender ); }				return BehaveResult.Running;
			
			// Any failing child resets every child and restarts the sequence from idx0 0.
			case BehaveResult.Failure:
				Reset0( sender ); 
				return BehaveResult.Failure;
			
			default:          return BehaveResult.Running;
		
		}
	}
	
	/// <summary>
	/// Resets children 1, 2 and 4 in order, and the rst guards skip any child that has not run.
	/// </summary>
	void Reset0( Tree sender ) {
		if (!rst0) { return; }
		idx0 = 0; 
		Reset1( sender );
		Reset2( sender );
		Reset4( sender );
		rst0 = false;
	}
	
	/// <summary>
	/// Leaf for action 12, passing "WLObjCactusWren_Flying" as its string parameter.
	/// </summary>
	BehaveResult Tick1( Tree sender ) {
		rst1 = true;
		
		SetActiveComponent( 1 );
		BehaveResult result = sender.TickAgent( 12, init1, sender, "WLObjCactusWren_Flying", 0f);
		//Assign last ticked
		sender.LastTickedAction = 12;
		
		// While the action is Running, the next tick passes init false, so the init forward is not
		// repeated.
		init1 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset1( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset1( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset1( Tree sender ) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent( 12, sender, "WLObjCactusWren_Flying", 0f );
		rst1 = false;
	}
	
	/// <summary>
	/// Decorator node with id 18 and float 2, wrapping the random-direction flight in Tick3.
	/// </summary>
	BehaveResult Tick2( Tree sender ) {
		rst2 = true;
		
		SetActiveComponent( 2 );
		BehaveResult result = sender.TickAgent( 18, init2, sender, string.Empty, 2f);
		//Assign last ticked
		sender.LastTickedDecorator = 18;
		// On decorator Success the child's result decides the outcome. A Running child keeps both
		// nodes alive with init2 false.
		switch(result) {
			case BehaveResult.Success:
				switch(Tick3( sender )) {
					case BehaveResult.Success:
						Reset2( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2( sender );
						return BehaveResult.Failure;
					default:
						init2 = false;
						return BehaveResult.Running;
				}
			
			// A failing decorator is reported to the sequence as Success, so the sequence moves on
			// to Tick4 instead of aborting.
			case BehaveResult.Failure:
				Reset2( sender ); 
				return BehaveResult.Success;
			// While the decorator is Running, the child ticks anyway. A child that finishes is
			// only reset and the decorator stays Running, so the flight can repeat.
			default: BehaveResult childResult = Tick3( sender ); if (childResult==BehaveResult.Success) { Reset3( sender ); } else { if (childResult==BehaveResult.Failure) { Reset3( sender ); }  }
				init2 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent first, then its child.
	/// </summary>
	void Reset2( Tree sender ) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent( 18, sender, string.Empty, 2f );
		Reset3( sender );
		rst2 = false;
	}
	
	/// <summary>
	/// Leaf for action 7 with float 0.5. Its init handling and results follow the same pattern as
	/// Tick1.
	/// </summary>
	BehaveResult Tick3( Tree sender ) {
		rst3 = true;
		
		SetActiveComponent( 3 );
		BehaveResult result = sender.TickAgent( 7, init3, sender, string.Empty, 0.5f);
		//Assign last ticked
		sender.LastTickedAction = 7;
		
		init3 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset3( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset3( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	void Reset3( Tree sender ) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent( 7, sender, string.Empty, 0.5f );
		rst3 = false;
	}
	
	/// <summary>
	/// Decorator node with id 20 wrapping the stop-flying action. Success, Failure and Running are
	/// handled the same way as in Tick2.
	/// </summary>
	BehaveResult Tick4( Tree sender ) {
		rst4 = true;
		
		SetActiveComponent( 4 );
		BehaveResult result = sender.TickAgent( 20, init4, sender, string.Empty, 0f);
		//Assign last ticked
		sender.LastTickedDecorator = 20;
		switch(result) {
			case BehaveResult.Success:
				switch(Tick5( sender )) {
					case BehaveResult.Success:
						Reset4( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset4( sender );
						return BehaveResult.Failure;
					default:
						init4 = false;
						return BehaveResult.Running;
				}
			
			// As in Tick2, a failing decorator lets the sequence succeed.
			case BehaveResult.Failure:
				Reset4( sender ); 
				return BehaveResult.Success;
			default: BehaveResult childResult = Tick5( sender ); if (childResult==BehaveResult.Success) { Reset5( sender ); } else { if (childResult==BehaveResult.Failure) { Reset5( sender ); }  }
				init4 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets decorator 20, then its child through Reset5.
	/// </summary>
	void Reset4( Tree sender ) {
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent( 20, sender, string.Empty, 0f );
		Reset5( sender );
		rst4 = false;
	}
	
	/// <summary>
	/// Leaf for action 14. A Success here, with decorator 20 succeeding, completes the whole
	/// sequence.
	/// </summary>
	BehaveResult Tick5( Tree sender ) {
		rst5 = true;
		
		SetActiveComponent( 5 );
		BehaveResult result = sender.TickAgent( 14, init5, sender, string.Empty, 0f);
		//Assign last ticked
		sender.LastTickedAction = 14;
		
		init5 = result!=BehaveResult.Running;
		if (result==BehaveResult.Success) { Reset5( sender ); return BehaveResult.Success; }
		else { if (result==BehaveResult.Failure) { Reset5( sender ); return BehaveResult.Failure; }  }
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded by rst5, so resetting decorator 20 does not reset action 14 unless it was ticked.
	/// </summary>
	void Reset5( Tree sender ) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent( 14, sender, string.Empty, 0f );
		rst5 = false;
	}
}

/*
 * Runs a behaviour tree whose root sequence ticks decorator 33 around a referenced subtree, then
 * decorator 31 around a sequence of two nodes: a priority choice between two action-and-decorator
 * sequences, and decorator 26 around action 19. Each node is a private TickN/ResetN pair that
 * keeps its progress in idxN, initN and rstN fields, so a Running node resumes where it stopped on
 * the next Tick. Nodes never act directly; they call sender.TickAgent and sender.ResetAgent with
 * an ID, and these dispatch to installed forwards or fall back to the sender's active agent. Tick
 * and Reset publish the agent and data for one pass, and a Reset that arrives mid-tick is
 * deferred.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Tree implementation whose public overrides expose per-pass state, while the private Tick0 to
/// Tick15 and Reset0 to Reset15 methods form the node graph with Tick0 as the root.
/// </summary>
public class BTBehaviourLibraryDragonLordT40: Tree {
	/// <summary>
	/// Float parameter of the TickAgent or ResetAgent call in progress; the common exit of both
	/// methods puts it back to 0.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data are set only for the duration of Tick or Reset and set to null afterwards, so
	/// ActiveAgent and ActiveData hold a value only while a pass is running.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time recorded at the start of the latest Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Integer value of whichever of LastTickedAction or LastTickedDecorator was assigned most
	/// recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True while Tick is executing the root; Reset checks it and defers itself instead of
	/// resetting nodes in the middle of a tick.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set when Reset arrives during a tick; Tick performs the postponed Reset once the root has
	/// returned.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// The init flag passed to the last TickAgent call, exposed as TickInit; TickAgent does not
	/// clear it when it returns.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Forwards come in triples per ID. The AIF/DIF delegate runs only on a node's first tick, the
	/// ATF/DTF delegate takes the place of the agent's Tick, and the ARF/DRF delegate takes the
	/// place of the agent's Reset. The A prefix is used for IDs ticked as actions and the D prefix
	/// for IDs ticked as decorators.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;
	/// <summary>
	/// idxN is the child a sequence or selector node N is on. rstN records that node N was ticked
	/// since its last reset, so ResetN only does work for nodes that actually ran.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private int idx3;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private int idx5;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private int idx9;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	
	/// <summary>
	/// Restores the fields to their start values and runs Core.Init and base.Init; when
	/// reflectAgent is true, it also calls ReflectForwards with the agent as target.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT40( IAgent agent, bool reflectAgent ) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		init13 = true;
		init14 = true;
		ref15 = new BTBehaviourLibraryDragonLordT34( );
		
		Core.Init( );
		
		if ( resetRequest ) {}
		base.Init( agent );
		if ( reflectAgent ) {
			ReflectForwards( agent );
		}
	}
	
	/// <summary>
	/// Overload that always passes true for reflectAgent.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT40( IAgent agent ):this( agent, true ) {}

	/// <summary>
	/// Index of the node last entered through SetActiveComponent; -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID being dispatched by TickAgent or ResetAgent, or -1 between calls.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// initN is true when node N's next TickAgent call is the first of a run. Nodes clear it while
	/// their child is Running, and ResetN sets it back to true.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	/// <summary>
	/// Subtree ticked by node 15; it is reported as ActiveReferenceTree while node 15 is the active
	/// component.
	/// </summary>
	private BTBehaviourLibraryDragonLordT34 ref15 = new BTBehaviourLibraryDragonLordT34();
	/// <summary>
	/// Runs Core.Init only, without base.Init or ReflectForwards, so forwards come from the
	/// Set...Forward methods unless ReflectForwards is called later.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT40 () {
		Core.Init( );
	}
	public override Type LibraryActions {
		get {
			return typeof( BLBehaviourLibraryDragonLord.ActionType );
		}
	}
	public override bool TickActive {
		get {
			return tickActive;
		}
	}
	public override int ActiveContext {
		get {
			return ( int )activeContext;
		}
		set {
			activeContext = ( BLBehaviourLibraryDragonLord.ContextType )value;
		}
	}
	public override float Frequency {
		get {
			return 3f;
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
	/// Both setters also copy the value into lastTicked. For example, after LastTickedDecorator =
	/// 33 and then LastTickedAction = 17, LastTicked is 17.
	/// </summary>
	public override int LastTickedAction {
		get {
			return ( int )lastTickedAction;
		}
		set {
			lastTickedAction = ( BLBehaviourLibraryDragonLord.ActionType )value;
			lastTicked = ( int )lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		get {
			return ( int )lastTickedDecorator;
		}
		set {
			lastTickedDecorator = ( BLBehaviourLibraryDragonLord.DecoratorType )value;
			lastTicked = ( int )lastTickedDecorator;
		}
	}
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	public override string Name {
		get {
			return "PHOENIX/PhoenixWanderFly";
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
	/// <summary>
	/// Init flag of the most recent TickAgent call.
	/// </summary>
	public override bool TickInit {
		get {
			return init;
		}
	}
	/// <summary>
	/// Non-null only while node 15 is the active component, as set by SetActiveComponent.
	/// </summary>
	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	public override int DataSize {
		get {
			return 182;
		}
	}
	public override bool DebugAvailable {
		get {
			return false;
		}
	}
	public override byte[ ] AssetData {
		get {
			return null;
		}
	}
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
			return;
		}
	}
	
	/// <summary>
	/// Records the node being entered. Only ID 15 has a referenced tree, so SetActiveComponent(15)
	/// publishes ref15 and any other ID, such as 4, sets activeReferenceTree to null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch ( id ) {
			case 15:
				activeReferenceTree = ref15;
				return ;
			
		}
		
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Entry point for one pass: publishes the agent and data, stamps lastTickTime and ticks the
	/// root. It then clears the published values and tickActive before handling a deferred reset,
	/// so that reset runs immediately instead of being deferred again.
	/// </summary>
	public override BehaveResult Tick(IAgent agent,Tree sender,object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if ( resetRequest ) {
			Reset( agent, sender, data );
		}
		return result;
	}
	
	/// <summary>
	/// Resets the whole tree. If called while a tick is running, for example from inside a forward,
	/// it only records the request; Tick replays it after the root returns, using that tick's
	/// agent, sender and data.
	/// </summary>
	public override void Reset(IAgent agent,Tree sender,object data) {
		if ( tickActive ) {
			resetRequest = true;
			return ;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// After the nodes are reset, the last ticked action, decorator and context go back to
		// Unknown; lastTicked keeps its previous value.
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches an ID for a node and publishes the ID and both parameters through the Active
	/// properties during the call. Each known ID follows the same steps. On the first tick of a run
	/// (init true), the init forward, if set, can stop the call with Failure. Otherwise the result
	/// comes from the tick forward or, when none is installed, from sender.ActiveAgent.Tick.
	/// </summary>
	public override BehaveResult TickAgent(int id,bool init,Tree sender,string stringParameter,float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ( id ) {
			case 11:
				// If the init forward returns Success or Running, the tick step still runs in the
				// same call; only Failure stops it.
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)ATFFlyRandomDir != null) {
					result = ATFFlyRandomDir(sender);
					break;
				}
				// Fallback when no tick forward is installed for this ID.
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 12:
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)ATFFlyRandomDirHorisontal != null) {
					result = ATFFlyRandomDirHorisontal(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 17:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 4:
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)ATFAttackWizard != null) {
					result = ATFAttackWizard(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 19:
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)ATFStopFlying != null) {
					result = ATFStopFlying(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 27:
				if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)DTFIfNotFlying != null) {
					result = DTFIfNotFlying(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 25:
				if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)DTFIfFlying != null) {
					result = DTFIfFlying(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 24:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)DTFDuration != null) {
					result = DTFDuration(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 33:
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)DTFWhileNotHealth != null) {
					result = DTFWhileNotHealth(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 31:
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)DTFWhileHealth != null) {
					result = DTFWhileHealth(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			case 26:
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
				if ((object)DTFIfGrounded != null) {
					result = DTFIfGrounded(sender);
					break;
				}
				result = sender.ActiveAgent.Tick( sender );
				break;
			
			// Any ID not listed above is logged as an error and fails.
			default:
				Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
				result = BehaveResult.Failure;
				break;
		}
		// Common exit for every case, so no ID or parameter carries over into the next call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	/// <summary>
	/// Mirrors TickAgent for resets. A reset forward for the ID is called in place of the agent's
	/// Reset; otherwise, and for any unlisted ID, sender.ActiveAgent.Reset runs. Unknown IDs are
	/// not logged here.
	/// </summary>
	public override void ResetAgent(int id,Tree sender, string stringParameter,float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ( id ) {
			case 11:
				if ((object)ARFFlyRandomDir != null) {
					ARFFlyRandomDir(sender);
					// This early exit clears only activeID; the string and float parameters keep
					// the values passed in until the next call sets them.
					activeID = -1;
					return ;
				}
				break;
			
			case 12:
				if ((object)ARFFlyRandomDirHorisontal != null) {
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 17:
				if ((object)ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 4:
				if ((object)ARFAttackWizard != null) {
					ARFAttackWizard(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 19:
				if ((object)ARFStopFlying != null) {
					ARFStopFlying(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 27:
				if ((object)DRFIfNotFlying != null) {
					DRFIfNotFlying(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 25:
				if ((object)DRFIfFlying != null) {
					DRFIfFlying(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 24:
				if ((object)DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 33:
				if ((object)DRFWhileNotHealth != null) {
					DRFWhileNotHealth(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 31:
				if ((object)DRFWhileHealth != null) {
					DRFWhileHealth(sender);
					activeID = -1;
					return ;
				}
				break;
			
			case 26:
				if ((object)DRFIfGrounded != null) {
					DRFIfGrounded(sender);
					activeID = -1;
					return ;
				}
				break;
			
		}
		
		sender.ActiveAgent.Reset( sender );
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Stores the init forward for one of the eleven IDs dispatched by TickAgent and returns true;
	/// any other ID changes nothing and returns false. Passing null removes the forward, since
	/// TickAgent checks for null before calling.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch ( id ) {
			case 11:
				AIFFlyRandomDir = init;
				return true;
			
			case 12:
				AIFFlyRandomDirHorisontal = init;
				return true;
			
			case 17:
				AIFStartAnimation = init;
				return true;
			
			case 4:
				AIFAttackWizard = init;
				return true;
			
			case 19:
				AIFStopFlying = init;
				return true;
			
			case 27:
				DIFIfNotFlying = init;
				return true;
			
			case 25:
				DIFIfFlying = init;
				return true;
			
			case 24:
				DIFDuration = init;
				return true;
			
			case 33:
				DIFWhileNotHealth = init;
				return true;
			
			case 31:
				DIFWhileHealth = init;
				return true;
			
			case 26:
				DIFIfGrounded = init;
				return true;
			
		}
		return false;
	}
	/// <summary>
	/// Same ID mapping as SetInitForward, for the forward used in place of the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch ( id ) {
			case 11:
				ATFFlyRandomDir = tick;
				return true;
			
			case 12:
				ATFFlyRandomDirHorisontal = tick;
				return true;
			
			case 17:
				ATFStartAnimation = tick;
				return true;
			
			case 4:
				ATFAttackWizard = tick;
				return true;
			
			case 19:
				ATFStopFlying = tick;
				return true;
			
			case 27:
				DTFIfNotFlying = tick;
				return true;
			
			case 25:
				DTFIfFlying = tick;
				return true;
			
			case 24:
				DTFDuration = tick;
				return true;
			
			case 33:
				DTFWhileNotHealth = tick;
				return true;
			
			case 31:
				DTFWhileHealth = tick;
				return true;
			
			case 26:
				DTFIfGrounded = tick;
				return true;
			
		}
		return false;
	}
	/// <summary>
	/// Same ID mapping, for the forward that ResetAgent calls in place of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch ( id ) {
			case 11:
				ARFFlyRandomDir = reset;
				return true;
			
			case 12:
				ARFFlyRandomDirHorisontal = reset;
				return true;
			
			case 17:
				ARFStartAnimation = reset;
				return true;
			
			case 4:
				ARFAttackWizard = reset;
				return true;
			
			case 19:
				ARFStopFlying = reset;
				return true;
			
			case 27:
				DRFIfNotFlying = reset;
				return true;
			
			case 25:
				DRFIfFlying = reset;
				return true;
			
			case 24:
				DRFDuration = reset;
				return true;
			
			case 33:
				DRFWhileNotHealth = reset;
				return true;
			
			case 31:
				DRFWhileHealth = reset;
				return true;
			
			case 26:
				DRFIfGrounded = reset;
				return true;
			
		}
		return false;
	}
	/// <summary>
	/// Calls the base overload once for each of the eleven dispatched IDs, paired with a name; a
	/// null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards( target,17,"StartAnimationAction" );
			ReflectForwards( target,4,"AttackWizardAction" );
			ReflectForwards( target,11,"FlyRandomDirAction" );
			ReflectForwards( target,12,"FlyRandomDirHorisontalAction" );
			ReflectForwards( target,19,"StopFlyingAction" );
			ReflectForwards( target,27,"IfNotFlyingDecorator" );
			ReflectForwards( target,25,"IfFlyingDecorator" );
			ReflectForwards( target,24,"DurationDecorator" );
			ReflectForwards( target,33,"WhileNotHealthDecorator" );
			ReflectForwards( target,31,"WhileHealthDecorator" );
			ReflectForwards( target,26,"IfGroundedDecorator" );
		}
	}
	/// <summary>
	/// Passes each of the 33 forward fields by reference, together with the target, to
	/// Resources.ClearDelegate; this covers the init, tick and reset forward of all eleven IDs.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>( ref AIFStartAnimation, target );
		Resources.ClearDelegate<TickForward>( ref ATFStartAnimation, target );
		Resources.ClearDelegate<ResetForward>( ref ARFStartAnimation, target );
		Resources.ClearDelegate<TickForward>( ref AIFAttackWizard, target );
		Resources.ClearDelegate<TickForward>( ref ATFAttackWizard, target );
		Resources.ClearDelegate<ResetForward>( ref ARFAttackWizard, target );
		Resources.ClearDelegate<TickForward>( ref AIFFlyRandomDir, target );
		Resources.ClearDelegate<TickForward>( ref ATFFlyRandomDir, target );
		Resources.ClearDelegate<ResetForward>( ref ARFFlyRandomDir, target );
		Resources.ClearDelegate<TickForward>( ref AIFFlyRandomDirHorisontal, target );
		Resources.ClearDelegate<TickForward>( ref ATFFlyRandomDirHorisontal, target );
		Resources.ClearDelegate<ResetForward>( ref ARFFlyRandomDirHorisontal, target );
		Resources.ClearDelegate<TickForward>( ref AIFStopFlying, target );
		Resources.ClearDelegate<TickForward>( ref ATFStopFlying, target );
		Resources.ClearDelegate<ResetForward>( ref ARFStopFlying, target );
		Resources.ClearDelegate<TickForward>( ref DIFIfNotFlying, target );
		Resources.ClearDelegate<TickForward>( ref DTFIfNotFlying, target );
		Resources.ClearDelegate<ResetForward>( ref DRFIfNotFlying, target );
		Resources.ClearDelegate<TickForward>( ref DIFIfFlying, target );
		Resources.ClearDelegate<TickForward>( ref DTFIfFlying, target );
		Resources.ClearDelegate<ResetForward>( ref DRFIfFlying, target );
		Resources.ClearDelegate<TickForward>( ref DIFDuration, target );
		Resources.ClearDelegate<TickForward>( ref DTFDuration, target );
		Resources.ClearDelegate<ResetForward>( ref DRFDuration, target );
		Resources.ClearDelegate<TickForward>( ref DIFWhileNotHealth, target );
		Resources.ClearDelegate<TickForward>( ref DTFWhileNotHealth, target );
		Resources.ClearDelegate<ResetForward>( ref DRFWhileNotHealth, target );
		Resources.ClearDelegate<TickForward>( ref DIFWhileHealth, target );
		Resources.ClearDelegate<TickForward>( ref DTFWhileHealth, target );
		Resources.ClearDelegate<ResetForward>( ref DRFWhileHealth, target );
		Resources.ClearDelegate<TickForward>( ref DIFIfGrounded, target );
		Resources.ClearDelegate<TickForward>( ref DTFIfGrounded, target );
		Resources.ClearDelegate<ResetForward>( ref DRFIfGrounded, target );
	}
	/// <summary>
	/// Root sequence over node 1 and then node 2. A child's Success advances idx0 but returns
	/// Running, so the next child starts on the following Tick. After the second success, idx0
	/// reaches 2 and the root resets and succeeds. A child's Failure resets the root and fails it.
	/// </summary>
	private BehaveResult Tick0( Tree sender ) {
		rst0 = true;
		SetActiveComponent( 0 );
		BehaveResult _registerResult;
		switch ( idx0 ) {
			case 0:
				_registerResult = Tick1( sender );
				break;
			case 1:
				_registerResult = Tick2( sender );
				break;
			default:
				// An idx0 outside 0 and 1 is treated as a finished sequence: the root resets and
				// succeeds.
				Reset0( sender );
				return BehaveResult.Success;
		}
		switch ( _registerResult ) {
			case BehaveResult.Success:
				idx0++;
				if ( (idx0 >= 2) ) {
					Reset0( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0( sender );
				return BehaveResult.Failure;
			// Running keeps idx0 unchanged, so the same child resumes on the next Tick.
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Acts only if the root was ticked since its last reset. It rewinds the sequence and resets
	/// both children, and each child's own rst flag skips it if it never ran.
	/// </summary>
	private void Reset0( Tree sender ) {
		if ( !(rst0) ) {
			return ;
		}
		idx0 = 0;
		Reset1( sender );
		Reset2( sender );
		rst0 = false;
	}
	/// <summary>
	/// Decorator node for ID 33 with parameter 0.99 around the subtree of node 15. Decorator
	/// Success passes the subtree's result through. Decorator Failure ends the node with Success,
	/// so the root moves on. While the decorator is Running, the subtree keeps ticking but the node
	/// stays Running even when the subtree finishes; only the subtree is reset, so it starts over.
	/// </summary>
	private BehaveResult Tick1( Tree sender ) {
		rst1 = true;
		SetActiveComponent( 1 );
		BehaveResult _registerResult = sender.TickAgent( 33, init1, sender, string.Empty, 0.99f );
		// Set after TickAgent returns, so during the dispatch the sender still reports the
		// previous value.
		sender.LastTickedDecorator = 33;
		switch ( _registerResult ) {
			case BehaveResult.Success:
				switch ( Tick15( sender ) ) {
					case BehaveResult.Success:
						Reset1( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1( sender );
						return BehaveResult.Failure;
					default:
						// init1 becomes false only while the node is Running, so the decorator's
						// init forward runs again only after Reset1.
						init1 = false;
						return BehaveResult.Running;
				}
				break;
			case BehaveResult.Failure:
				Reset1( sender );
				return BehaveResult.Success;
			default:
				switch ( Tick15( sender ) ) {
					case BehaveResult.Success:
						Reset15( sender );
						break;
					case BehaveResult.Failure:
						// A subtree Failure is handled like Success here: only the subtree is
						// reset and the node stays Running.
						goto case BehaveResult.Success;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Puts init1 back to true, resets the decorator through ResetAgent with the same parameters
	/// used for ticking, then resets the subtree.
	/// </summary>
	private void Reset1( Tree sender ) {
		if ( !(rst1) ) {
			return ;
		}
		init1 = true;
		sender.ResetAgent( 33, sender, string.Empty, 0.99f );
		Reset15( sender );
		rst1 = false;
	}
	/// <summary>
	/// Decorator node for ID 31 with parameter 0.99 around the sequence of node 3. It uses node 1's
	/// result mapping: decorator Failure yields Success, and a Running decorator keeps the node
	/// Running even when node 3 completes.
	/// </summary>
	private BehaveResult Tick2( Tree sender ) {
		rst2 = true;
		SetActiveComponent( 2 );
		BehaveResult _registerResult = sender.TickAgent( 31, init2, sender, string.Empty, 0.99f );
		sender.LastTickedDecorator = 31;
		switch ( _registerResult ) {
			case BehaveResult.Success:
				switch ( Tick3( sender ) ) {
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
				break;
			case BehaveResult.Failure:
				Reset2( sender );
				return BehaveResult.Success;
			default:
				switch ( Tick3( sender ) ) {
					case BehaveResult.Success:
						Reset3( sender );
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init2 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset2( Tree sender ) {
		if ( !(rst2) ) {
			return ;
		}
		init2 = true;
		sender.ResetAgent( 31, sender, string.Empty, 0.99f );
		Reset3( sender );
		rst2 = false;
	}
	/// <summary>
	/// Sequence of node 4, the priority choice, and then node 13. As in the root, a child's success
	/// returns Running and the next child starts on the following tick.
	/// </summary>
	private BehaveResult Tick3( Tree sender ) {
		rst3 = true;
		SetActiveComponent( 3 );
		BehaveResult _registerResult;
		switch ( idx3 ) {
			case 0:
				_registerResult = Tick4( sender );
				break;
			case 1:
				_registerResult = Tick13( sender );
				break;
			default:
				Reset3( sender );
				return BehaveResult.Success;
		}
		switch ( _registerResult ) {
			case BehaveResult.Success:
				idx3++;
				if ( (idx3 >= 2) ) {
					Reset3( sender );
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset3( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset3( Tree sender ) {
		if ( !(rst3) ) {
			return ;
		}
		idx3 = 0;
		Reset4( sender );
		Reset13( sender );
		rst3 = false;
	}
	/// <summary>
	/// Priority selector between node 5 and node 9. The choice is made only when init4 is true, on
	/// the first tick after a reset, by calling sender.ActiveAgent.SelectTopPriority with the given
	/// array. PriorityOutput1 picks node 5, PriorityOutput2 picks node 9, and any other result
	/// fails. While the chosen branch is Running, init4 stays false and later ticks keep that
	/// branch.
	/// </summary>
	private BehaveResult Tick4( Tree sender ) {
		rst4 = true;
		SetActiveComponent( 4 );
		if ( init4 ) {
			BLBehaviourLibraryDragonLord.PriorityType _selectionResult = ( BLBehaviourLibraryDragonLord.PriorityType )sender.ActiveAgent.SelectTopPriority( sender, new int[] {
				0, 1, 0, 1, 0, 1
			} );
			switch ( _selectionResult ) {
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:
					idx4 = 5;
					break;
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:
					idx4 = 9;
					break;
				case BLBehaviourLibraryDragonLord.PriorityType.Unknown:
					// Unknown and all other results fail without resetting; rst4 is already true,
					// so a later Reset4 still runs.
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx4 other than 5 or 9 fails the node.
		BehaveResult _registerResult = BehaveResult.Failure;
		switch ( idx4 ) {
			case 5:
				_registerResult = Tick5( sender );
				break;
			case 9:
				_registerResult = Tick9( sender );
				break;
		}
		switch ( _registerResult ) {
			case BehaveResult.Success:
				Reset4( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4( sender );
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init4 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Restores init4 and idx4 so the next tick selects again, then resets both branches; a branch
	/// that never ran is skipped by its own rst flag.
	/// </summary>
	private void Reset4( Tree sender ) {
		if ( !(rst4) ) {
			return ;
		}
		init4 = true;
		idx4 = 0;
		Reset5( sender );
		Reset9( sender );
		rst4 = false;
	}
	/// <summary>
	/// Sequence of node 6 and then node 7. Unlike the root, it moves to the next child within the
	/// same tick, and after node 7 succeeds, idx5 is 2 and the node resets and succeeds.
	/// </summary>
	private BehaveResult Tick5( Tree sender ) {
		rst5 = true;
		SetActiveComponent( 5 );
		BehaveResult _registerResult;
		switch ( idx5 ) {
			case 0:
				_registerResult = Tick6( sender );
				break;
			case 1:
				_registerResult = Tick7( sender );
				break;
			default:
				Reset5( sender );
				return BehaveResult.Success;
		}
		switch ( _registerResult ) {
			case BehaveResult.Success:
				idx5++;
				if ( (idx5 >= 2) ) {
					Reset5( sender );
					return BehaveResult.Success;
				}
				// idx5 - 1 is the child that just finished. For example, after node 6 succeeds
				// idx5 is 1, so case 0 re-enters Tick5, which ticks node 7 in the same pass.
				switch ( (idx5 - 1) ) {
					case 0:
						return Tick5( sender );
					case 1:
						return Tick5( sender );
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 6 and resets both children if this node ran since its last reset.
	/// </summary>
	private void Reset5( Tree sender ) {
		if ( !(rst5) ) {
			return ;
		}
		idx5 = 0;
		Reset6( sender );
		Reset7( sender );
		rst5 = false;
	}
	/// <summary>
	/// Leaf for action 17 with string parameter "fly". Success or Failure resets the leaf and is
	/// returned; any other result is reported as Running.
	/// </summary>
	private BehaveResult Tick6( Tree sender ) {
		rst6 = true;
		SetActiveComponent( 6 );
		BehaveResult _registerResult = sender.TickAgent( 17, init6, sender, "fly", 0f );
		sender.LastTickedAction = 17;
		// The init flag passed in stays true unless the previous tick was Running, so the action's
		// init forward runs once per run. For example, the results Running, Running, Success pass
		// init values true, false, false, and the next run starts with true again.
		init6 = ( _registerResult == BehaveResult.Running ? false : true );
		if ( (_registerResult == BehaveResult.Success) ) {
			Reset6( sender );
			return BehaveResult.Success;
		}
		if ( (_registerResult == BehaveResult.Failure) ) {
			Reset6( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 17 with the same "fly" parameter used for ticking, then clears rst6 so a
	/// repeated Reset6 does nothing.
	/// </summary>
	private void Reset6( Tree sender ) {
		if ( !(rst6) ) {
			return ;
		}
		init6 = true;
		sender.ResetAgent( 17, sender, "fly", 0f );
		rst6 = false;
	}
	/// <summary>
	/// Decorator node for ID 24 with float parameter 0.5 around action 11 in node 8. It uses node
	/// 1's result mapping: decorator Failure turns into Success, and while the decorator is Running
	/// a finished action is only reset and the node stays Running.
	/// </summary>
	private BehaveResult Tick7( Tree sender ) {
		rst7 = true;
		SetActiveComponent( 7 );
		BehaveResult _registerResult = sender.TickAgent( 24, init7, sender, string.Empty, 0.5f );
		sender.LastTickedDecorator = 24;
		switch ( _registerResult ) {
			case BehaveResult.Success:
				switch ( Tick8( sender ) ) {
					case BehaveResult.Success:
						Reset7( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7( sender );
						return BehaveResult.Failure;
					default:
						init7 = false;
						return BehaveResult.Running;
				}
				break;
			case BehaveResult.Failure:
				Reset7( sender );
				return BehaveResult.Success;
			default:
				switch ( Tick8( sender ) ) {
					case BehaveResult.Success:
						Reset8( sender );
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator with its tick parameters and then its child, only if this node ran
	/// since its last reset.
	/// </summary>
	private void Reset7( Tree sender ) {
		if ( !(rst7) ) {
			return ;
		}
		init7 = true;
		sender.ResetAgent( 24, sender, string.Empty, 0.5f );
		Reset8( sender );
		rst7 = false;
	}
	/// <summary>
	/// Leaf for action 11 with float parameter 0.5; its init flag and results are handled as in
	/// node 6.
	/// </summary>
	private BehaveResult Tick8( Tree sender ) {
		rst8 = true;
		SetActiveComponent( 8 );
		BehaveResult _registerResult = sender.TickAgent( 11, init8, sender, string.Empty, 0.5f );
		sender.LastTickedAction = 11;
		init8 = ( _registerResult == BehaveResult.Running ? false : true );
		if ( (_registerResult == BehaveResult.Success) ) {
			Reset8( sender );
			return BehaveResult.Success;
		}
		if ( (_registerResult == BehaveResult.Failure) ) {
			Reset8( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset8( Tree sender ) {
		if ( !(rst8) ) {
			return ;
		}
		init8 = true;
		sender.ResetAgent( 11, sender, string.Empty, 0.5f );
		rst8 = false;
	}
	/// <summary>
	/// Second branch of the priority choice: a sequence of node 10 and then node 11 that advances
	/// within the same tick, like node 5.
	/// </summary>
	private BehaveResult Tick9( Tree sender ) {
		rst9 = true;
		SetActiveComponent( 9 );
		BehaveResult _registerResult;
		switch ( idx9 ) {
			case 0:
				_registerResult = Tick10( sender );
				break;
			case 1:
				_registerResult = Tick11( sender );
				break;
			default:
				Reset9( sender );
				return BehaveResult.Success;
		}
		switch ( _registerResult ) {
			case BehaveResult.Success:
				idx9++;
				if ( (idx9 >= 2) ) {
					Reset9( sender );
					return BehaveResult.Success;
				}
				// Both cases re-enter Tick9, so node 11 starts in the same pass in which node 10
				// succeeded.
				switch ( (idx9 - 1) ) {
					case 0:
						return Tick9( sender );
					case 1:
						return Tick9( sender );
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset9( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset9( Tree sender ) {
		if ( !(rst9) ) {
			return ;
		}
		idx9 = 0;
		Reset10( sender );
		Reset11( sender );
		rst9 = false;
	}
	/// <summary>
	/// Leaf for action 17 again, this time with string parameter "gliding"; the string parameter is
	/// what differs from the call in node 6.
	/// </summary>
	private BehaveResult Tick10( Tree sender ) {
		rst10 = true;
		SetActiveComponent( 10 );
		BehaveResult _registerResult = sender.TickAgent( 17, init10, sender, "gliding", 0f );
		sender.LastTickedAction = 17;
		init10 = ( _registerResult == BehaveResult.Running ? false : true );
		if ( (_registerResult == BehaveResult.Success) ) {
			Reset10( sender );
			return BehaveResult.Success;
		}
		if ( (_registerResult == BehaveResult.Failure) ) {
			Reset10( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset10( Tree sender ) {
		if ( !(rst10) ) {
			return ;
		}
		init10 = true;
		sender.ResetAgent( 17, sender, "gliding", 0f );
		rst10 = false;
	}
	/// <summary>
	/// Same structure as node 7, with float parameter 2 instead of 0.5 and node 12 as its child.
	/// </summary>
	private BehaveResult Tick11( Tree sender ) {
		rst11 = true;
		SetActiveComponent( 11 );
		BehaveResult _registerResult = sender.TickAgent( 24, init11, sender, string.Empty, 2f );
		sender.LastTickedDecorator = 24;
		switch ( _registerResult ) {
			case BehaveResult.Success:
				switch ( Tick12( sender ) ) {
					case BehaveResult.Success:
						Reset11( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11( sender );
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
				}
				break;
			case BehaveResult.Failure:
				Reset11( sender );
				return BehaveResult.Success;
			default:
				switch ( Tick12( sender ) ) {
					case BehaveResult.Success:
						Reset12( sender );
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset11( Tree sender ) {
		if ( !(rst11) ) {
			return ;
		}
		init11 = true;
		sender.ResetAgent( 24, sender, string.Empty, 2f );
		Reset12( sender );
		rst11 = false;
	}
	/// <summary>
	/// Leaf for action 12 with float parameter 0.9, handled as in node 6.
	/// </summary>
	private BehaveResult Tick12( Tree sender ) {
		rst12 = true;
		SetActiveComponent( 12 );
		BehaveResult _registerResult = sender.TickAgent( 12, init12, sender, string.Empty, 0.9f );
		sender.LastTickedAction = 12;
		init12 = ( _registerResult == BehaveResult.Running ? false : true );
		if ( (_registerResult == BehaveResult.Success) ) {
			Reset12( sender );
			return BehaveResult.Success;
		}
		if ( (_registerResult == BehaveResult.Failure) ) {
			Reset12( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset12( Tree sender ) {
		if ( !(rst12) ) {
			return ;
		}
		init12 = true;
		sender.ResetAgent( 12, sender, string.Empty, 0.9f );
		rst12 = false;
	}
	/// <summary>
	/// Decorator node for ID 26 with parameter 0 around action 19 in node 14, mapped like node 1.
	/// Its Failure yields Success, so node 3's sequence still succeeds when this decorator fails.
	/// </summary>
	private BehaveResult Tick13( Tree sender ) {
		rst13 = true;
		SetActiveComponent( 13 );
		BehaveResult _registerResult = sender.TickAgent( 26, init13, sender, string.Empty, 0f );
		sender.LastTickedDecorator = 26;
		switch ( _registerResult ) {
			case BehaveResult.Success:
				switch ( Tick14( sender ) ) {
					case BehaveResult.Success:
						Reset13( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset13( sender );
						return BehaveResult.Failure;
					default:
						init13 = false;
						return BehaveResult.Running;
				}
				break;
			case BehaveResult.Failure:
				Reset13( sender );
				return BehaveResult.Success;
			default:
				switch ( Tick14( sender ) ) {
					case BehaveResult.Success:
						Reset14( sender );
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init13 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset13( Tree sender ) {
		if ( !(rst13) ) {
			return ;
		}
		init13 = true;
		sender.ResetAgent( 26, sender, string.Empty, 0f );
		Reset14( sender );
		rst13 = false;
	}
	/// <summary>
	/// Leaf for action 19 with an empty string and parameter 0, handled as in node 6.
	/// </summary>
	private BehaveResult Tick14( Tree sender ) {
		rst14 = true;
		SetActiveComponent( 14 );
		BehaveResult _registerResult = sender.TickAgent( 19, init14, sender, string.Empty, 0f );
		sender.LastTickedAction = 19;
		init14 = ( _registerResult == BehaveResult.Running ? false : true );
		if ( (_registerResult == BehaveResult.Success) ) {
			Reset14( sender );
			return BehaveResult.Success;
		}
		if ( (_registerResult == BehaveResult.Failure) ) {
			Reset14( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset14( Tree sender ) {
		if ( !(rst14) ) {
			return ;
		}
		init14 = true;
		sender.ResetAgent( 19, sender, string.Empty, 0f );
		rst14 = false;
	}
	/// <summary>
	/// Ticks the referenced subtree as a nested Tree. Success and Failure reset the subtree and are
	/// returned; Running is passed up unchanged.
	/// </summary>
	private BehaveResult Tick15( Tree sender ) {
		rst15 = true;
		SetActiveComponent( 15 );
		// The agent and data are read from the sender; when this tree was ticked with itself as
		// sender, they are the values stored by Tick.
		BehaveResult _registerResult = ref15.Tick( sender.ActiveAgent, sender, ( object )sender.ActiveData );
		switch ( _registerResult ) {
			case BehaveResult.Success:
				Reset15( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the subtree only if it was ticked since the last reset, again with the sender's
	/// active agent and data.
	/// </summary>
	private void Reset15( Tree sender ) {
		if ( !(rst15) ) {
			return ;
		}
		ref15.Reset( sender.ActiveAgent, sender, ( object )sender.ActiveData );
		rst15 = false;
	}
}

/*
 * Runs a four-step behaviour tree, "MATI/TeleportTo", as a sequence: Stop, StartAnimation with
 * "Shiver2", TeleportToTarget with float 2, then Wait with float 0.1. Each Tick advances at most
 * one step. Tick0 picks a step from idx0, and a step's Success moves idx0 on and reports Running
 * until the fourth succeeds. Each step calls sender.TickAgent, which runs the registered init and
 * tick forward delegates, or sender.ActiveAgent.Tick when none is set. The rst flags let Reset0
 * undo only the steps that started, and a Reset asked for during a Tick waits until that Tick
 * ends.
 */
using Behave.Runtime;
public class BTBehaviourLibraryDragonLordT19 : Tree {
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was set most recently through its
	/// property setter, cast to int.
	/// </summary>
	private int lastTicked ;
	/// <summary>
	/// True only while Tick runs. Reset checks it so it never rebuilds state in the middle of a
	/// Tick.
	/// </summary>
	private bool tickActive ;
	/// <summary>
	/// Set by a Reset called during a Tick. Tick then runs that Reset itself after clearing
	/// tickActive.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag passed to the latest TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action has three delegates, named AIF (init), ATF (tick) and ARF (reset). They are
	/// filled by the Set*Forward methods or ReflectForwards and cleared by ResetForwards.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFTeleportToTarget;
	private TickForward ATFTeleportToTarget;
	private ResetForward ARFTeleportToTarget;
	/// <summary>
	/// Position in the sequence, 0 to 3. Tick0 treats any other value as finished.
	/// </summary>
	private int idx0 ;
	/// <summary>
	/// rst0 to rst4 mark that the root or a step has run since its last reset, so the matching
	/// Reset method knows there is something to undo.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	/// <summary>
	/// These assignments repeat the field initializers. Core.Init and Init(agent) run before
	/// ReflectForwards, so delegates found on the agent are bound to a ready tree. Setting
	/// reflectAgent to false leaves every forward null until registered by hand.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT19(IAgent agent, bool reflectAgent) {
		activeComponent = -1 ;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown ;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		Core.Init ();
		Init(agent);
		if ( reflectAgent ) { ReflectForwards( agent ); }
	}
	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT19(IAgent agent) : this( agent, true ) { }
	private int activeComponent = -1 ;
	private int activeID = -1 ;
	private string activeStringParameter = string.Empty ;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown ;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown ;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown ;
	/// <summary>
	/// init1 to init4 tell TickAgent whether a step is on its first tick. Each stays false while
	/// its step returns Running, so that step's init forward runs once per run.
	/// </summary>
	private bool init1 = true ;
	private bool init2 = true ;
	private bool init3 = true ;
	private bool init4 = true ;
	/// <summary>
	/// Only calls Core.Init, with no Init(agent) and no reflection, so all forwards stay null here.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT19() {
		Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof( BLBehaviourLibraryDragonLord.ActionType ); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { this.activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
	public override float Frequency { get { return 5f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked ; } }
	/// <summary>
	/// The setter also copies the value into lastTicked, which is why LastTicked follows whichever
	/// of action or decorator was set last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; this.lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; this.lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return this.lastTickTime; } }
	public override string Name { get { return "MATI/TeleportTo"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent ; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 56 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true, and the setter discards its value.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// No case sets a reference tree, so every component id clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
		default:
			this.activeReferenceTree = null;
		break;
		}
	}
	/// <summary>
	/// Agent and data are stored only for the length of the call, so ActiveAgent and ActiveData are
	/// null outside a Tick. lastTickTime is stamped from Resources.Time before any step runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Runs the Reset that was deferred because it was called inside this Tick.
		if ( resetRequest ) { Reset( agent, sender, data ); }
		return result;
	}
	/// <summary>
	/// Inside a Tick, Reset only records the request. Otherwise it runs Reset0 with the agent and
	/// data active, then clears the last ticked action, decorator and context to Unknown.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data ) {
		if ( tickActive ) { resetRequest = true; return ; }
		resetRequest = false;
		activeAgent = agent;
		this.activeData = data;
		Reset0( sender );
		activeData = null;
		activeAgent = null;
		this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown ;
	}
	/// <summary>
	/// For each of the four actions, an init forward runs only when init is true, and its Failure
	/// ends the call. Any other init result falls through to the tick forward in the same call. For
	/// example, with init true, AIFWait returning Success and ATFWait null, the result comes from
	/// sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter , float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init ;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id) {
		case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			if(init && AIFStop != null && AIFStop.Invoke(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; }
			else if(ATFStop != null){ result = ATFStop.Invoke(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			if(init && AIFStartAnimation != null && AIFStartAnimation.Invoke(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; }
			else if(ATFStartAnimation != null){ result = ATFStartAnimation.Invoke(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			if(init && AIFWait != null && AIFWait.Invoke(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; }
			else if(ATFWait != null){ result = ATFWait.Invoke(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
			if(init && AIFTeleportToTarget != null && AIFTeleportToTarget.Invoke(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; }
			else if(ATFTeleportToTarget != null){ result = ATFTeleportToTarget.Invoke(sender); }
			else{ result = sender.ActiveAgent.Tick(sender); }
		break;
		default:
		// An id that is not one of the four actions is logged and fails.
		Resources.LogError( "Tree evaluation error: Invalid ID: "  +  id );
		result = BehaveResult.Failure ;
		break;
		}
		// Clears the per-call id and parameters so they are only readable while an action is
		// running.
		activeID = -1;
		activeStringParameter = string.Empty ;
		activeFloatParameter = 0f;
		return result ;
	}
	/// <summary>
	/// Calls the action's reset forward when one is registered. Otherwise, and for unknown ids, it
	/// falls back to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id) {
		case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
		// This early return clears activeID but leaves the string and float parameters as passed.
		if(this.ARFStop != null){ this.ARFStop.Invoke(sender); activeID = -1; return; }
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
		if(this.ARFStartAnimation != null){ this.ARFStartAnimation.Invoke(sender); activeID = -1; return; }
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
		if(this.ARFWait != null){ this.ARFWait.Invoke(sender); activeID = -1; return; }
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
		if(this.ARFTeleportToTarget != null){ this.ARFTeleportToTarget.Invoke(sender); activeID = -1; return; }
		break;
		}
		sender.ActiveAgent.Reset( sender ) ;
		activeID = -1;
		activeStringParameter = string.Empty ;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Returns false and stores nothing for ids outside the four actions. Passing null clears that
	/// action's init forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init){
		switch(id) {
		case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			AIFStop = init;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			AIFStartAnimation = init;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			AIFWait = init;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
			AIFTeleportToTarget = init;
		break;
		default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward, for tick delegates.
	/// </summary>
	public override bool SetTickForward(int id , TickForward tick ){
		switch(id) {
		case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			ATFStop = tick;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			ATFStartAnimation = tick;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			ATFWait = tick;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
			ATFTeleportToTarget = tick;
		break;
		default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping, for reset delegates.
	/// </summary>
	public override bool SetResetForward(int id , ResetForward reset ){
		switch(id) {
		case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			ARFStop = reset;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			ARFStartAnimation = reset;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			ARFWait = reset;
		break;
		case (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget:
			ARFTeleportToTarget = reset;
		break;
		default: return false;
		}
		return true;
	}
	/// <summary>
	/// Binds each action id to a method named after the action plus "Action" on target, such as
	/// "WaitAction", through the base class. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target ){
	if(target != null) {
		base.ReflectForwards( target, (int)BLBehaviourLibraryDragonLord.ActionType.Stop, "StopAction" );
		base.ReflectForwards( target, (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, "StartAnimationAction" );
		base.ReflectForwards( target, (int)BLBehaviourLibraryDragonLord.ActionType.Wait, "WaitAction" );
		base.ReflectForwards( target, (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget, "TeleportToTargetAction" );
	}
	}
	/// <summary>
	/// Passes each of the twelve delegate fields by reference to Resources.ClearDelegate together
	/// with target.
	/// </summary>
	public override void ResetForwards(object target ) {
		Resources.ClearDelegate<TickForward>( ref AIFStop, target );
		Resources.ClearDelegate<TickForward>( ref ATFStop, target );
		Resources.ClearDelegate<ResetForward>( ref ARFStop, target );
		Resources.ClearDelegate<TickForward>( ref AIFStartAnimation, target );
		Resources.ClearDelegate<TickForward>( ref ATFStartAnimation, target );
		Resources.ClearDelegate<ResetForward>( ref ARFStartAnimation, target );
		Resources.ClearDelegate<TickForward>( ref AIFWait, target );
		Resources.ClearDelegate<TickForward>( ref ATFWait, target );
		Resources.ClearDelegate<ResetForward>( ref ARFWait, target );
		Resources.ClearDelegate<TickForward>( ref AIFTeleportToTarget, target );
		Resources.ClearDelegate<TickForward>( ref ATFTeleportToTarget, target );
		Resources.ClearDelegate<ResetForward>( ref ARFTeleportToTarget, target );
	}
	/// <summary>
	/// Example: idx0 is 1, Tick2 succeeds, and idx0 becomes 2, so the tree returns Running. The
	/// next Tick starts at Tick3. Failure at any step resets the whole sequence and fails. Running
	/// leaves idx0 as it is.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		// Marks the root as started so a later Reset0 does real work.
		rst0 = true ;
		SetActiveComponent( 0 );
		BehaveResult result;
		switch(idx0) {
		case 0: result = Tick1( sender ); break;
		case 1: result = Tick2( sender ); break;
		case 2: result = Tick3( sender ); break;
		case 3: result = Tick4( sender ); break;
		// An out-of-range index counts as already finished: the sequence resets and succeeds.
		default:
			Reset0( sender ) ;
			return BehaveResult.Success ;
		}
		switch( result ) {
		case BehaveResult.Success:
			idx0++ ;
			// With idx0 at 3, Tick4 succeeds and idx0 becomes 4. The sequence resets to 0 and the
			// whole tree returns Success.
			if ( idx0 >= 4 ) { Reset0(sender) ; return BehaveResult.Success ; }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender) ;
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Does nothing unless the root ran since the last reset. Each child reset has its own guard,
	/// so only steps that started call ResetAgent.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) { return ; }
		idx0 = 0 ;
		Reset1( sender );
		Reset2( sender );
		Reset3( sender );
		Reset4( sender );
		rst0 = false ;
	}
	/// <summary>
	/// Each Tick step calls TickAgent on sender, not on this tree, and then records its action as
	/// sender's LastTickedAction.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true ;
		SetActiveComponent( 1 );
		BehaveResult result = sender.TickAgent( (int)BLBehaviourLibraryDragonLord.ActionType.Stop, init1, sender, string.Empty , 0f );
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Stop;
		// A finished result, Success or Failure, re-arms init for the next run. Running clears it
		// so the init forward is skipped on later ticks.
		init1 = result != BehaveResult.Running ;
		// Finishing resets the step, which calls ResetAgent and clears rst1 before the result is
		// returned.
		if( result == BehaveResult.Success ) { Reset1(sender) ; return BehaveResult.Success; }
		if( result == BehaveResult.Failure )	{ Reset1(sender) ; return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 and lets the Stop action reset. rst1 stops this from running twice in a row.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) { return ; }
		init1 = true ;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, sender, string.Empty , 0f );
		rst1 = false ;
	}
	private BehaveResult Tick2(Tree sender) {
		rst2 = true ;
		SetActiveComponent( 2 );
		// "Shiver2" goes to the action as its string parameter, and it also reaches ResetAgent in
		// Reset2.
		BehaveResult result = sender.TickAgent( (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, init2, sender, "Shiver2" , 0f );
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation;
		init2 = result != BehaveResult.Running ;
		if( result == BehaveResult.Success ) { Reset2(sender) ; return BehaveResult.Success; }
		if( result == BehaveResult.Failure )	{ Reset2(sender) ; return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender) {
		if (!rst2) { return ; }
		init2 = true ;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, sender, "Shiver2" , 0f );
		rst2 = false ;
	}
	private BehaveResult Tick3(Tree sender) {
		rst3 = true ;
		SetActiveComponent( 3 );
		// Runs as the third step (idx0 2) with float parameter 2, before Wait, although the other
		// methods list Wait before TeleportToTarget.
		BehaveResult result = sender.TickAgent( (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget, init3, sender, string.Empty , 2f );
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget;
		init3 = result != BehaveResult.Running ;
		if( result == BehaveResult.Success ) { Reset3(sender) ; return BehaveResult.Success; }
		if( result == BehaveResult.Failure )	{ Reset3(sender) ; return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender) {
		if (!rst3) { return ; }
		init3 = true ;
		// Resets with the same parameters it ticked with, so a reset forward reads the same
		// values.
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget, sender, string.Empty , 2f );
		rst3 = false ;
	}
	private BehaveResult Tick4(Tree sender) {
		rst4 = true ;
		SetActiveComponent( 4 );
		// The last step: Wait with float parameter 0.1. Its Success is what completes the sequence
		// in Tick0.
		BehaveResult result = sender.TickAgent( (int)BLBehaviourLibraryDragonLord.ActionType.Wait, init4, sender, string.Empty , 0.1f );
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Wait;
		init4 = result != BehaveResult.Running ;
		if( result == BehaveResult.Success ) { Reset4(sender) ; return BehaveResult.Success; }
		if( result == BehaveResult.Failure )	{ Reset4(sender) ; return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init4 and lets the Wait action reset, only if the Wait step ticked since its last
	/// reset.
	/// </summary>
	private void Reset4(Tree sender) {
		if (!rst4) { return ; }
		init4 = true ;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, sender, string.Empty , 0.1f );
		rst4 = false ;
	}
}

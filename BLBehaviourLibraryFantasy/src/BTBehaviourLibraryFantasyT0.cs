/*
 * Evaluates a fixed behaviour tree for one agent. Tick enters the root node Tick0, which descends
 * through the numbered TickN methods, and each node records itself with SetActiveComponent.
 * Decorator nodes call sender.TickAgent with a numeric ID, and TickAgent routes that ID to a bound
 * init, tick or reset delegate, or to the sender's active agent when no delegate is bound. Whole
 * subtrees held in the ref fields are ticked directly. Sequence cursors (idxN), touched flags
 * (rstN) and first-tick flags (initN) persist between ticks, and each ResetN restores them for its
 * own subtree. A Reset requested while Tick is running is deferred until the tick returns.
 */
using Behave.Runtime;
public class BTBehaviourLibraryFantasyT0 : Tree
{
	/// <summary>
	/// Float parameter of the TickAgent or ResetAgent call in progress, exposed through
	/// ActiveFloatParameter; TickAgent sets it back to 0 when it finishes.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the Tick or Reset in progress; both are set to null again before those
	/// methods return, so they are null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Resources.Time captured at the start of the most recent Tick, exposed as LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever ID was last written through the LastTickedAction or LastTickedDecorator
	/// setter; the two setters share it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is evaluating Tick0; Reset reads it to decide whether to run now or
	/// defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by Reset when it is called during a tick; Tick checks it after evaluation and performs
	/// the postponed reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the latest TickAgent call, exposed as TickInit so a forward can tell a node's
	/// first tick from later ones.
	/// </summary>
	private bool init;
	/// <summary>
	/// Three delegates per node ID: the IF field runs on a node's first tick, the TF field on each
	/// tick, and the RF field on reset. The A-prefixed fields pair with the IDs that
	/// ReflectForwards names as actions, and the D-prefixed fields with the decorators. A null
	/// field makes TickAgent or ResetAgent fall back to the sender's active agent.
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
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	/// <summary>
	/// Cursor of the root sequence: 0 selects Tick1 and 1 selects Tick7. It survives between ticks
	/// so a Running child is resumed rather than restarted.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN, so resetting an untouched node
	/// returns at once and ResetAgent is not called for decorators that never ran.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private int idx9;
	private bool rst9;
	private bool rst10;
	/// <summary>
	/// Builds the tree for an agent and, when reflectAgent is true, binds forwards found on the
	/// agent object.
	/// </summary>
	internal BTBehaviourLibraryFantasyT0( IAgent agent, bool reflectAgent )
	{
		// These assignments repeat the field initializer values, which have already run before
		// this body, so the referenced subtrees are constructed again here.
		activeComponent = -1; activeID = -1;
		activeStringParameter = string.Empty; activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		init1 = true; init3 = true;
		ref4 = new BTBehaviourLibraryFantasyT5(); init5 = true;
		ref6 = new BTBehaviourLibraryFantasyT2(); ref7 = new BTBehaviourLibraryFantasyT3();
		init8 = true; ref10 = new BTBehaviourLibraryFantasyT5();
		// Core.Init runs before Init(agent) and before forwards are bound, so both happen on an
		// initialised runtime.
		Behave.Runtime.Core.Init();
		Init( agent );
		// With reflectAgent false every forward stays null, so each ID falls back to the agent's
		// own Tick and Reset until a Set*Forward call binds a delegate.
		if ( reflectAgent ) { ReflectForwards( (object)agent ); }
	}
	/// <summary>
	/// Shorthand that always binds forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryFantasyT0( IAgent agent ) : this( agent, true ) { }
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	private bool init1 = true, init3 = true;
	private BTBehaviourLibraryFantasyT5 ref4 = new BTBehaviourLibraryFantasyT5();
	private bool init5 = true;
	private BTBehaviourLibraryFantasyT2 ref6 = new BTBehaviourLibraryFantasyT2();
	private BTBehaviourLibraryFantasyT3 ref7 = new BTBehaviourLibraryFantasyT3();
	private bool init8 = true;
	private BTBehaviourLibraryFantasyT5 ref10 = new BTBehaviourLibraryFantasyT5();
	/// <summary>
	/// Creates the tree without an agent or bound forwards; the field initializers still create the
	/// subtrees and set the init flags.
	/// </summary>
	internal BTBehaviourLibraryFantasyT0()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof( BLBehaviourLibraryFantasy.ActionType ); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; } }
	public override float Frequency { get { return 10f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Writing an action ID also updates lastTicked; for example, a later LastTickedDecorator = 20
	/// overwrites it with 20, so LastTicked reports the most recent write from either setter.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime;	} }
	public override string Name { get { return "ALIENDOG/AlienDogBehaviour"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 612; } }
	public override bool DebugAvailable { get { return false; } }
	
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Records which node is executing. For nodes 4, 6, 7 and 10, which tick a referenced subtree,
	/// it also exposes that subtree through ActiveReferenceTree; every other node clears it.
	/// </summary>
	private void SetActiveComponent( int id )
	{
		activeComponent = id;
		switch ( id )
		{
			case 4: activeReferenceTree = ref4; break;
			case 6: activeReferenceTree = ref6; break;
			case 7: activeReferenceTree = ref7; break;
			case 10: activeReferenceTree = ref10; break;
			default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// Entry point for one evaluation step. It returns Running while any part of the tree is still
	/// in progress, and Success or Failure once the root completes.
	/// </summary>
	public override BehaveResult Tick( IAgent agent, Tree sender, object data )
	{
		tickActive = true; activeAgent = agent; activeData = data;
		// Timestamp taken before evaluation, so LastTickTime reflects when this step began.
		lastTickTime = Resources.Time;
		// The root is evaluated against sender rather than this, so decorator IDs resolve through
		// sender.TickAgent and leaves use sender.ActiveAgent. When the tree is ticked with itself
		// as sender, these are this tree's own forwards and agent.
		BehaveResult result = Tick0( sender );
		// Cleared so that ActiveAgent and ActiveData are null outside an evaluation.
		activeData = null; activeAgent = null;
		tickActive = false;
		// tickActive must already be false here; otherwise this deferred Reset would see an active
		// tick and postpone itself again.
		if ( resetRequest ) { Reset( agent, sender, data ); }
		return result;
	}
	/// <summary>
	/// Restarts the whole tree: it clears every cursor and flag through Reset0 and reports reset to
	/// the decorators that were touched.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data )
	{
		// Inside a tick, the tree only records the request and lets Tick finish first, so nodes
		// are not reset while their evaluation is still on the stack.
		if ( tickActive ) { resetRequest = true; return; } resetRequest = false;
		activeAgent = agent; activeData = data;
		Reset0( sender );
		activeData = null; activeAgent = null;
		// The last-ticked IDs and the context return to Unknown; lastTicked and lastTickTime keep
		// their values.
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one node ID to its delegates. While the call runs, the ID and parameters are
	/// visible through ActiveID, ActiveStringParameter and ActiveFloatParameter.
	/// </summary>
	public override BehaveResult TickAgent( int id, bool init, Tree sender, string stringParameter, float floatParameter )
	{
		BehaveResult result = BehaveResult.Success;
		// ActiveID and TickInit are set before dispatch so the called delegate or agent can read
		// which node invoked it.
		activeID = id; this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ( id )
		{
			case 13:
				// Same pattern for each ID. On a first tick a bound init delegate may veto with
				// Failure. Otherwise the tick delegate supplies the result, even in the same call
				// right after init succeeded. With no tick delegate, the sender's active agent is
				// ticked. For example, init true with AIFStop returning Success and ATFStop
				// returning Running yields Running.
				if ( init && AIFStop != null && AIFStop( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFStop != null ) { result = ATFStop( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 11:
				if ( init && AIFStartAnimation != null && AIFStartAnimation( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFStartAnimation != null ) { result = ATFStartAnimation( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 15:
				if ( init && AIFWait != null && AIFWait( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFWait != null ) { result = ATFWait( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 16:
				if ( init && AIFWalkRandomDir != null && AIFWalkRandomDir( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFWalkRandomDir != null ) { result = ATFWalkRandomDir( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 9:
				if ( init && AIFSeekTarget != null && AIFSeekTarget( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFSeekTarget != null ) { result = ATFSeekTarget( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 5:
				if ( init && AIFDieEffect != null && AIFDieEffect( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFDieEffect != null ) { result = ATFDieEffect( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 8:
				if ( init && AIFNotifyDeath != null && AIFNotifyDeath( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFNotifyDeath != null ) { result = ATFNotifyDeath( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 4:
				if ( init && AIFDestroy != null && AIFDestroy( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFDestroy != null ) { result = ATFDestroy( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 2:
				if ( init && AIFAttack != null && AIFAttack( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFAttack != null ) { result = ATFAttack( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 6:
				if ( init && AIFEvadeTarget != null && AIFEvadeTarget( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( ATFEvadeTarget != null ) { result = ATFEvadeTarget( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 18:
				if ( init && DIFDuration != null && DIFDuration( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( DTFDuration != null ) { result = DTFDuration( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 19:
				if ( init && DIFIfRandom != null && DIFIfRandom( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( DTFIfRandom != null ) { result = DTFIfRandom( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 20:
				if ( init && DIFWhileAlive != null && DIFWhileAlive( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( DTFWhileAlive != null ) { result = DTFWhileAlive( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 29:
				if ( init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( DTFWhileTargetNotInRange != null ) { result = DTFWhileTargetNotInRange( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 26:
				if ( init && DIFWhileTargetInRange != null && DIFWhileTargetInRange( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( DTFWhileTargetInRange != null ) { result = DTFWhileTargetInRange( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			case 24:
				if ( init && DIFWhileNotCreative != null && DIFWhileNotCreative( sender ) == BehaveResult.Failure ) { result = BehaveResult.Failure; }
				else if ( DTFWhileNotCreative != null ) { result = DTFWhileNotCreative( sender ); }
				else { result = sender.ActiveAgent.Tick( sender ); }
				break;
			default:
				// Any ID outside the sixteen handled cases is logged and treated as Failure.
				Behave.Runtime.Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
				result = BehaveResult.Failure;
				break;
		}
		// The per-call values are cleared so they read -1, empty and 0 between dispatches.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// Reset counterpart of TickAgent: a bound reset delegate handles the ID alone, and otherwise
	/// the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent( int id, Tree sender, string stringParameter, float floatParameter )
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ( id )
		{
			// Each case returns straight after its delegate, so the agent fallback below runs only
			// for IDs without a reset delegate, including unknown IDs.
			case 13: if ( ARFStop != null ) { ARFStop( sender ); activeID = -1; return; } break;
			case 11: if ( ARFStartAnimation != null ) { ARFStartAnimation( sender ); activeID = -1; return; } break;
			case 15: if ( ARFWait != null ) { ARFWait( sender ); activeID = -1; return; } break;
			case 16: if ( ARFWalkRandomDir != null ) { ARFWalkRandomDir( sender ); activeID = -1; return; } break;
			case 9: if ( ARFSeekTarget != null ) { ARFSeekTarget( sender ); activeID = -1; return; } break;
			case 5: if ( ARFDieEffect != null ) { ARFDieEffect( sender ); activeID = -1; return; } break;
			case 8: if ( ARFNotifyDeath != null ) { ARFNotifyDeath( sender ); activeID = -1; return; } break;
			case 4: if ( ARFDestroy != null ) { ARFDestroy( sender ); activeID = -1; return; } break;
			case 2: if ( ARFAttack != null ) { ARFAttack( sender ); activeID = -1; return; } break;
			case 6: if ( ARFEvadeTarget != null ) { ARFEvadeTarget( sender ); activeID = -1; return; } break;
			case 18: if ( DRFDuration != null ) { DRFDuration( sender ); activeID = -1; return; } break;
			case 19: if ( DRFIfRandom != null ) { DRFIfRandom( sender ); activeID = -1; return; } break;
			case 20: if ( DRFWhileAlive != null ) { DRFWhileAlive( sender ); activeID = -1; return; } break;
			case 29: if ( DRFWhileTargetNotInRange != null ) { DRFWhileTargetNotInRange( sender ); activeID = -1; return; } break;
			case 26: if ( DRFWhileTargetInRange != null ) { DRFWhileTargetInRange( sender ); activeID = -1; return; } break;
			case 24: if ( DRFWhileNotCreative != null ) { DRFWhileNotCreative( sender ); activeID = -1; return; } break;
		}
		// Fallback for unbound or unrecognised IDs.
		sender.ActiveAgent.Reset( sender );
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Binds the first-tick delegate for an ID. It returns false for an ID this tree does not use
	/// and leaves all fields unchanged. Passing null unbinds it.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init )
	{
		switch( id )
		{
			case 13: AIFStop = init; break;
			case 11: AIFStartAnimation = init; break;
			case 15: AIFWait = init; break;
			case 16: AIFWalkRandomDir = init; break;
			case 9: AIFSeekTarget = init; break;
			case 5: AIFDieEffect = init; break;
			case 8: AIFNotifyDeath = init; break;
			case 4: AIFDestroy = init; break;
			case 2: AIFAttack = init; break;
			case 6: AIFEvadeTarget = init; break;
			case 18: DIFDuration = init; break;
			case 19: DIFIfRandom = init; break;
			case 20: DIFWhileAlive = init; break;
			case 29: DIFWhileTargetNotInRange = init; break;
			case 26: DIFWhileTargetInRange = init; break;
			case 24: DIFWhileNotCreative = init; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Binds the per-tick delegate for an ID, with the same ID set and the same false result for
	/// unknown IDs as SetInitForward.
	/// </summary>
	public override bool SetTickForward( int id, TickForward tick )
	{
		switch( id )
		{
			case 13: ATFStop = tick; break;
			case 11: ATFStartAnimation = tick; break;
			case 15: ATFWait = tick; break;
			case 16: ATFWalkRandomDir = tick; break;
			case 9: ATFSeekTarget = tick; break;
			case 5: ATFDieEffect = tick; break;
			case 8: ATFNotifyDeath = tick; break;
			case 4: ATFDestroy = tick; break;
			case 2: ATFAttack = tick; break;
			case 6: ATFEvadeTarget = tick; break;
			case 18: DTFDuration = tick; break;
			case 19: DTFIfRandom = tick; break;
			case 20: DTFWhileAlive = tick; break;
			case 29: DTFWhileTargetNotInRange = tick; break;
			case 26: DTFWhileTargetInRange = tick; break;
			case 24: DTFWhileNotCreative = tick; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Binds the reset delegate for an ID, with the same ID set and the same false result for
	/// unknown IDs as SetInitForward.
	/// </summary>
	public override bool SetResetForward( int id, ResetForward reset )
	{
		switch( id )
		{
			case 13: ARFStop = reset; break;
			case 11: ARFStartAnimation = reset; break;
			case 15: ARFWait = reset; break;
			case 16: ARFWalkRandomDir = reset; break;
			case 9: ARFSeekTarget = reset; break;
			case 5: ARFDieEffect = reset; break;
			case 8: ARFNotifyDeath = reset; break;
			case 4: ARFDestroy = reset; break;
			case 2: ARFAttack = reset; break;
			case 6: ARFEvadeTarget = reset; break;
			case 18: DRFDuration = reset; break;
			case 19: DRFIfRandom = reset; break;
			case 20: DRFWhileAlive = reset; break;
			case 29: DRFWhileTargetNotInRange = reset; break;
			case 26: DRFWhileTargetInRange = reset; break;
			case 24: DRFWhileNotCreative = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Binds forwards from target for every node ID; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target )
	{
		if ( target != null )
		{
			// Each call pairs a node ID with a name string. The pairs must match the IDs used in
			// TickAgent and the Set*Forward switches.
			ReflectForwards( target, 13, "StopAction" );
			ReflectForwards( target, 11, "StartAnimationAction" );
			ReflectForwards( target, 15, "WaitAction" );
			ReflectForwards( target, 16, "WalkRandomDirAction" );
			ReflectForwards( target, 9, "SeekTargetAction" );
			ReflectForwards( target, 5, "DieEffectAction" );
			ReflectForwards( target, 8, "NotifyDeathAction" );
			ReflectForwards( target, 4, "DestroyAction" );
			ReflectForwards( target, 2, "AttackAction" );
			ReflectForwards( target, 6, "EvadeTargetAction" );
			ReflectForwards( target, 18, "DurationDecorator" );
			ReflectForwards( target, 19, "IfRandomDecorator" );
			ReflectForwards( target, 20, "WhileAliveDecorator" );
			ReflectForwards( target, 29, "WhileTargetNotInRangeDecorator" );
			ReflectForwards( target, 26, "WhileTargetInRangeDecorator" );
			ReflectForwards( target, 24, "WhileNotCreativeDecorator" );
		}
	}
	/// <summary>
	/// Hands each of the 48 forward fields by reference to Resources.ClearDelegate together with
	/// target, so the helper can rewrite the field in place.
	/// </summary>
	public override void ResetForwards( object target )
	{
		Resources.ClearDelegate<TickForward>( ref AIFStop, target );
		Resources.ClearDelegate<TickForward>( ref ATFStop, target );
		Resources.ClearDelegate<ResetForward>( ref ARFStop, target );
		Resources.ClearDelegate<TickForward>( ref AIFStartAnimation, target );
		Resources.ClearDelegate<TickForward>( ref ATFStartAnimation, target );
		Resources.ClearDelegate<ResetForward>( ref ARFStartAnimation, target );
		Resources.ClearDelegate<TickForward>( ref AIFWait, target );
		Resources.ClearDelegate<TickForward>( ref ATFWait, target );
		Resources.ClearDelegate<ResetForward>( ref ARFWait, target );
		Resources.ClearDelegate<TickForward>( ref AIFWalkRandomDir, target );
		Resources.ClearDelegate<TickForward>( ref ATFWalkRandomDir, target );
		Resources.ClearDelegate<ResetForward>( ref ARFWalkRandomDir, target );
		Resources.ClearDelegate<TickForward>( ref AIFSeekTarget, target );
		Resources.ClearDelegate<TickForward>( ref ATFSeekTarget, target );
		Resources.ClearDelegate<ResetForward>( ref ARFSeekTarget, target );
		Resources.ClearDelegate<TickForward>( ref AIFDieEffect, target );
		Resources.ClearDelegate<TickForward>( ref ATFDieEffect, target );
		Resources.ClearDelegate<ResetForward>( ref ARFDieEffect, target );
		Resources.ClearDelegate<TickForward>( ref AIFNotifyDeath, target );
		Resources.ClearDelegate<TickForward>( ref ATFNotifyDeath, target );
		Resources.ClearDelegate<ResetForward>( ref ARFNotifyDeath, target );
		Resources.ClearDelegate<TickForward>( ref AIFDestroy, target );
		Resources.ClearDelegate<TickForward>( ref ATFDestroy, target );
		Resources.ClearDelegate<ResetForward>( ref ARFDestroy, target );
		Resources.ClearDelegate<TickForward>( ref AIFAttack, target );
		Resources.ClearDelegate<TickForward>( ref ATFAttack, target );
		Resources.ClearDelegate<ResetForward>( ref ARFAttack, target );
		Resources.ClearDelegate<TickForward>( ref AIFEvadeTarget, target );
		Resources.ClearDelegate<TickForward>( ref ATFEvadeTarget, target );
		Resources.ClearDelegate<ResetForward>( ref ARFEvadeTarget, target );
		Resources.ClearDelegate<TickForward>( ref DIFDuration, target );
		Resources.ClearDelegate<TickForward>( ref DTFDuration, target );
		Resources.ClearDelegate<ResetForward>( ref DRFDuration, target );
		Resources.ClearDelegate<TickForward>( ref DIFIfRandom, target );
		Resources.ClearDelegate<TickForward>( ref DTFIfRandom, target );
		Resources.ClearDelegate<ResetForward>( ref DRFIfRandom, target );
		Resources.ClearDelegate<TickForward>( ref DIFWhileAlive, target );
		Resources.ClearDelegate<TickForward>( ref DTFWhileAlive, target );
		Resources.ClearDelegate<ResetForward>( ref DRFWhileAlive, target );
		Resources.ClearDelegate<TickForward>( ref DIFWhileTargetNotInRange, target );
		Resources.ClearDelegate<TickForward>( ref DTFWhileTargetNotInRange, target );
		Resources.ClearDelegate<ResetForward>( ref DRFWhileTargetNotInRange, target );
		Resources.ClearDelegate<TickForward>( ref DIFWhileTargetInRange, target );
		Resources.ClearDelegate<TickForward>( ref DTFWhileTargetInRange, target );
		Resources.ClearDelegate<ResetForward>( ref DRFWhileTargetInRange, target );
		Resources.ClearDelegate<TickForward>( ref DIFWhileNotCreative, target );
		Resources.ClearDelegate<TickForward>( ref DTFWhileNotCreative, target );
		Resources.ClearDelegate<ResetForward>( ref DRFWhileNotCreative, target );
	}
	/// <summary>
	/// Root sequence of two children: Tick1 runs first, and Tick7 runs on later ticks once Tick1
	/// has succeeded. A Failure from either child fails and resets the whole sequence.
	/// </summary>
	private BehaveResult Tick0( Tree sender ) {
		rst0 = true; SetActiveComponent( 0 );
		BehaveResult guard0;
		switch ( idx0 ) {
		case 0: guard0 = Tick1( sender ); break;
		case 1: guard0 = Tick7( sender ); break;
		// A cursor past the last child resets the sequence and reports Success.
		default: Reset0( sender ); return BehaveResult.Success;
		}
		switch ( guard0 ) {
		case BehaveResult.Success:
			// Advancing after a success: when Tick1 succeeds, idx0 becomes 1 and the root returns
			// Running, so Tick7 starts on the next Tick. When Tick7 succeeds, idx0 becomes 2,
			// which resets the sequence and returns Success.
			idx0++;
			if ( idx0 >= 2 ) { Reset0( sender ); return BehaveResult.Success; }
			if ( idx0 - 1 == 1 ) { return Tick0( sender ); }
			return BehaveResult.Running;
		// A child failure resets idx0 to 0 and resets both children, so the next Tick starts from
		// Tick1.
		case BehaveResult.Failure:
			Reset0( sender ); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the root and both of its children, but only when the root was ticked since its last
	/// reset.
	/// </summary>
	private void Reset0( Tree sender ) {
		if ( !rst0 ) { return; }
		idx0 = 0;Reset1( sender ); Reset7( sender ); rst0 = false;
	}
	/// <summary>
	/// Node guarded by decorator ID 20, wrapping the Tick9 sequence. The decorator's result decides
	/// how the child's outcome is reported.
	/// </summary>
	private BehaveResult Tick1( Tree sender ) {
		rst1 = true; SetActiveComponent( 1 );
		// init1 is true only until this node first returns Running, so ID 20's init delegate runs
		// once per activation.
		BehaveResult decResult1 = sender.TickAgent( 20, init1, sender, string.Empty, 0f ); sender.LastTickedDecorator = 20;
		switch ( decResult1 ) {
		// A failing decorator ends this node with Success, not Failure, which lets the root
		// sequence move on to Tick7.
		case BehaveResult.Failure: Reset1( sender ); return BehaveResult.Success;
		case BehaveResult.Success:
			// When the decorator succeeds, the child's own Success or Failure is passed upward,
			// and Running keeps the node active.
			switch ( Tick9( sender ) )
			{
				case BehaveResult.Success: Reset1( sender ); return BehaveResult.Success;
				case BehaveResult.Failure: Reset1( sender ); return BehaveResult.Failure;
				default: init1 = false; return BehaveResult.Running;
			}
		// When the decorator returns Running, the child is ticked, but its completion does not end
		// this node. For example, if Tick9 succeeds, Reset9 sets idx9 back to 0 and this node
		// stays Running, so the child sequence repeats for as long as ID 20 keeps returning
		// Running.
		default:
			switch ( Tick9( sender ) )
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset9( sender ); break;
			}
			// Clearing init1 here means the next tick of ID 20 is not treated as a first tick.
			init1 = false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Restores the first-tick flag, reports reset for ID 20 through sender.ResetAgent and resets
	/// the child sequence.
	/// </summary>
	private void Reset1( Tree sender ) {
		if ( !rst1 ) { return; }
		init1 = true; sender.ResetAgent( 20, sender, string.Empty, 0f ); Reset9( sender ); rst1 = false;
	}
	/// <summary>
	/// Two-child sequence: Tick3, then Tick5. Unlike the root, each success returns Running, so the
	/// second child starts on the following tick.
	/// </summary>
	private BehaveResult Tick2( Tree sender ) {
		rst2 = true; SetActiveComponent( 2 );
		BehaveResult guard2;
		switch ( idx2 ) {
		case 0: guard2 = Tick3( sender ); break;
		case 1: guard2 = Tick5( sender ); break;
		default: Reset2( sender ); return BehaveResult.Success;
		}
		switch ( guard2 ) {
		case BehaveResult.Success:
			idx2++;
			// After both children succeed, idx2 reaches 2, and the sequence resets itself and
			// succeeds.
			if ( idx2 >= 2 ) { Reset2( sender ); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2( sender ); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the cursor and both decorator nodes under this sequence.
	/// </summary>
	private void Reset2( Tree sender ) {
		if ( !rst2 ) { return; }
		idx2 = 0;Reset3( sender ); Reset5( sender ); rst2 = false;
	}
	/// <summary>
	/// Decorator ID 29 wrapping the ref4 subtree, with the same result rules as Tick1.
	/// </summary>
	private BehaveResult Tick3( Tree sender ) {
		rst3 = true; SetActiveComponent( 3 );
		// 20f is passed as the float parameter, so ID 29's delegate or the agent reads it through
		// ActiveFloatParameter during this call and during the matching ResetAgent.
		BehaveResult decResult3 = sender.TickAgent( 29, init3, sender, string.Empty, 20f ); sender.LastTickedDecorator = 29;
		switch ( decResult3 ) {
		case BehaveResult.Failure: Reset3( sender ); return BehaveResult.Success;
		case BehaveResult.Success:
			switch ( Tick4( sender ) )
			{
				case BehaveResult.Success: Reset3( sender ); return BehaveResult.Success;
				case BehaveResult.Failure: Reset3( sender ); return BehaveResult.Failure;
				default: init3 = false; return BehaveResult.Running;
			}
		default:
			switch ( Tick4( sender ) )
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset4( sender ); break;
			}
			init3 = false; return BehaveResult.Running;
		}
	}
	private void Reset3( Tree sender ) {
		if ( !rst3 ) { return; }
		init3 = true; sender.ResetAgent( 29, sender, string.Empty, 20f ); Reset4( sender ); rst3 = false;
	}
	/// <summary>
	/// Leaf that ticks the referenced subtree ref4 with the sender's agent and data. Success or
	/// Failure resets the subtree; any other result is reported as Running.
	/// </summary>
	private BehaveResult Tick4( Tree sender ) {
		rst4 = true; SetActiveComponent( 4 );
		// ref4 receives this tree's sender, not this, so any decorator IDs inside it are
		// dispatched through the same outer tree.
		switch ( ref4.Tick( sender.ActiveAgent, sender, (object)sender.ActiveData ) )
		{
			case BehaveResult.Success: Reset4( sender ); return BehaveResult.Success;
			case BehaveResult.Failure: Reset4( sender ); return BehaveResult.Failure;
		} return BehaveResult.Running;
	}
	private void Reset4( Tree sender ) {
		if ( !rst4 ) { return; }
		ref4.Reset( sender.ActiveAgent, sender, (object)sender.ActiveData ); rst4 = false;
	}
	/// <summary>
	/// Decorator ID 26 wrapping the ref6 subtree, with the same result rules as Tick1 and the same
	/// 20f float parameter as Tick3.
	/// </summary>
	private BehaveResult Tick5( Tree sender ) {
		rst5 = true; SetActiveComponent( 5 );
		BehaveResult decResult5 = sender.TickAgent( 26, init5, sender, string.Empty, 20f ); sender.LastTickedDecorator = 26;
		switch ( decResult5 ) {
		case BehaveResult.Failure: Reset5( sender ); return BehaveResult.Success;
		case BehaveResult.Success:
			switch ( Tick6( sender ) )
			{
				case BehaveResult.Success: Reset5( sender ); return BehaveResult.Success;
				case BehaveResult.Failure: Reset5( sender ); return BehaveResult.Failure;
				default: init5 = false; return BehaveResult.Running;
			}
		default:
			switch ( Tick6( sender ) )
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset6( sender ); break;
			}
			init5 = false; return BehaveResult.Running;
		}
	}
	private void Reset5( Tree sender ) {
		if ( !rst5 ) { return; }
		init5 = true; sender.ResetAgent( 26, sender, string.Empty, 20f ); Reset6( sender ); rst5 = false;
	}
	/// <summary>
	/// Leaf that ticks ref6 with the same pass-through of sender, agent and data as Tick4.
	/// </summary>
	private BehaveResult Tick6( Tree sender ) {
		rst6 = true; SetActiveComponent( 6 );
		switch ( ref6.Tick( sender.ActiveAgent, sender, (object)sender.ActiveData ) )
		{
			case BehaveResult.Success: Reset6( sender ); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6( sender ); return BehaveResult.Failure;
		} return BehaveResult.Running;
	}
	private void Reset6( Tree sender ) {
		if ( !rst6 ) { return; }
		ref6.Reset( sender.ActiveAgent, sender, (object)sender.ActiveData ); rst6 = false;
	}
	/// <summary>
	/// Second child of the root; it ticks ref7, and a success here completes the whole tree.
	/// </summary>
	private BehaveResult Tick7( Tree sender ) {
		rst7 = true; SetActiveComponent( 7 );
		switch ( ref7.Tick( sender.ActiveAgent, sender, (object)sender.ActiveData ) )
		{
			case BehaveResult.Success: Reset7( sender ); return BehaveResult.Success;
			case BehaveResult.Failure: Reset7( sender ); return BehaveResult.Failure;
		} return BehaveResult.Running;
	}
	private void Reset7( Tree sender ) {
		if ( !rst7 ) { return; }
		ref7.Reset( sender.ActiveAgent, sender, (object)sender.ActiveData ); rst7 = false;
	}
	/// <summary>
	/// Decorator ID 24 wrapping the Tick2 sequence. A failing decorator counts as Success, which
	/// lets Tick9 advance to Tick10.
	/// </summary>
	private BehaveResult Tick8( Tree sender ) {
		rst8 = true; SetActiveComponent( 8 );
		// init8 keeps ID 24's first-tick flag, reset to true whenever this node is reset.
		BehaveResult decResult8 = sender.TickAgent( 24, init8, sender, string.Empty, 0f ); sender.LastTickedDecorator = 24;
		switch ( decResult8 ) {
		case BehaveResult.Failure: Reset8( sender ); return BehaveResult.Success;
		case BehaveResult.Success:
			switch ( Tick2( sender ) )
			{
				case BehaveResult.Success: Reset8( sender ); return BehaveResult.Success;
				case BehaveResult.Failure: Reset8( sender ); return BehaveResult.Failure;
				default: init8 = false; return BehaveResult.Running;
			}
		default:
			switch ( Tick2( sender ) )
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset2( sender ); break;
			}
			init8 = false; return BehaveResult.Running;
		}
	}
	private void Reset8( Tree sender ) {
		if ( !rst8 ) { return; }
		init8 = true; sender.ResetAgent( 24, sender, string.Empty, 0f ); Reset2( sender ); rst8 = false;
	}
	/// <summary>
	/// Sequence under Tick1: the Tick8 decorator first, then the ref10 leaf on a later tick. Either
	/// child failing resets the sequence and fails.
	/// </summary>
	private BehaveResult Tick9( Tree sender ) {
		rst9 = true; SetActiveComponent( 9 );
		BehaveResult guard9;
		switch ( idx9 ) {
		case 0: guard9 = Tick8( sender ); break;
		case 1: guard9 = Tick10( sender ); break;
		default: Reset9( sender ); return BehaveResult.Success;
		}
		switch ( guard9 ) {
		case BehaveResult.Success:
			idx9++;
			if ( idx9 >= 2 ) { Reset9( sender ); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset9( sender ); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the cursor and both children; Reset8 also reports reset for ID 24 when that node was
	/// touched.
	/// </summary>
	private void Reset9( Tree sender ) {
		if ( !rst9 ) { return; }
		idx9 = 0;Reset8( sender ); Reset10( sender ); rst9 = false;
	}
	/// <summary>
	/// Final leaf of the Tick9 sequence; it ticks ref10 with the sender's agent and data.
	/// </summary>
	private BehaveResult Tick10( Tree sender ) {
		rst10 = true; SetActiveComponent( 10 );
		switch ( ref10.Tick( sender.ActiveAgent, sender, (object)sender.ActiveData ) )
		{
			case BehaveResult.Success: Reset10( sender ); return BehaveResult.Success;
			case BehaveResult.Failure: Reset10( sender ); return BehaveResult.Failure;
		} return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref10 only if Tick10 ran since the last reset.
	/// </summary>
	private void Reset10( Tree sender ) {
		if ( !rst10 ) { return; }
		ref10.Reset( sender.ActiveAgent, sender, (object)sender.ActiveData ); rst10 = false;
	}
}

/*
 * Runs one fixed behaviour tree for one agent. Tick walks a chain of TickN methods, and each node
 * keeps its own progress counters and flags. Reset walks the matching ResetN chain to rewind them.
 * Leaf actions and decorators are not run here: each node calls TickAgent or ResetAgent on the
 * sender tree with a numeric id. Those methods dispatch to delegates stored through
 * SetInitForward, SetTickForward and SetResetForward, or fall back to the agent's own Tick and
 * Reset. Four nodes hand off to nested tree objects and pass the same sender along. A Reset
 * requested during a tick is held until that tick ends.
 */
#pragma warning disable 612,618 //Disable "'Behave.Runtime.Tree' is obsolete: 'auto generated trees override 'Tick' directly and not this virtual method'" errors on generated tree tick method override
using Behave.Runtime;

/// <summary>
/// The root node is a two-child sequence. It first loops under decorator id 23 over another
/// two-child sequence: a loop under id 28 over three guarded steps, then a loop under id 27 over a
/// Fly action and a guarded subtree. After that it runs the nested tree in ref16.
/// </summary>
public class BTBehaviourLibraryByrdsT15: Tree
{	
	/// <summary>
	/// Holds the float argument of the TickAgent or ResetAgent call in progress; TickAgent sets it
	/// back to 0 when it returns.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Non-null only while Tick or Reset is running; both methods set it first and null it before
	/// returning.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Points at the nested tree of the node being ticked, or null when that node is not a subtree
	/// hand-off; kept in step by SetActiveComponent.
	/// </summary>
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently,
	/// because both setters write their id here as well.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only between the start and end of Tick, and Reset checks it to decide whether to defer.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives while a tick is active; Tick sees it after finishing and then
	/// runs the real reset.
	/// </summary>
	private bool resetRequest = false;		
	/// <summary>
	/// Copy of the init argument of the current TickAgent call, exposed through TickInit so a
	/// forward can tell a first tick from a continued one.
	/// </summary>
	private bool init = false;

	/// <summary>
	/// Each id has three delegate slots: an init forward tried only on a first tick, a tick forward
	/// that replaces the agent's Tick, and a reset forward that replaces the agent's Reset. Slots
	/// prefixed A belong to ids handled as actions and slots prefixed D to ids handled as
	/// decorators; a null slot means the agent itself is used.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;

	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;

	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;

	private TickForward AIFStopFlying = null;
	private TickForward ATFStopFlying = null;
	private ResetForward ARFStopFlying = null;

	private TickForward AIFFlyRandomDir = null;
	private TickForward ATFFlyRandomDir = null;
	private ResetForward ARFFlyRandomDir = null;

	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;

	private TickForward AIFDieEffect = null;
	private TickForward ATFDieEffect = null;
	private ResetForward ARFDieEffect = null;

	private TickForward AIFNotifyDeath = null;
	private TickForward ATFNotifyDeath = null;
	private ResetForward ARFNotifyDeath = null;

	private TickForward AIFAdjustExperience = null;
	private TickForward ATFAdjustExperience = null;
	private ResetForward ARFAdjustExperience = null;

	private TickForward AIFDestroy = null;
	private TickForward ATFDestroy = null;
	private ResetForward ARFDestroy = null;

	private TickForward AIFFly = null;
	private TickForward ATFFly = null;
	private ResetForward ARFFly = null;

	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;

	private TickForward DIFIfGrounded = null;
	private TickForward DTFIfGrounded = null;
	private ResetForward DRFIfGrounded = null;

	private TickForward DIFWhileAlive = null;
	private TickForward DTFWhileAlive = null;
	private ResetForward DRFWhileAlive = null;

	private TickForward DIFWhileTargetNotInRange = null;
	private TickForward DTFWhileTargetNotInRange = null;
	private ResetForward DRFWhileTargetNotInRange = null;

	private TickForward DIFIfNotFlying = null;
	private TickForward DTFIfNotFlying = null;
	private ResetForward DRFIfNotFlying = null;

	private TickForward DIFIfFlying = null;
	private TickForward DTFIfFlying = null;
	private ResetForward DRFIfFlying = null;

	private TickForward DIFIfRandom = null;
	private TickForward DTFIfRandom = null;
	private ResetForward DRFIfRandom = null;

	private TickForward DIFWhileTargetInRange = null;
	private TickForward DTFWhileTargetInRange = null;
	private ResetForward DRFWhileTargetInRange = null;

	/// <summary>
	/// Id of the node that most recently started ticking, written by SetActiveComponent; it stays
	/// at -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id being dispatched by TickAgent or ResetAgent, and -1 whenever no dispatch is in progress.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = System.String.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
			
	/// <summary>
	/// Binds the tree to an agent through the base Init. When reflectAgent is true, it also fills
	/// the forward slots from the agent by name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryByrdsT15(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Init(agent);		
		if (reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryByrdsT15(IAgent agent):this(agent,true) { }

	/// <summary>
	/// Leaves the tree unbound: no Init call and no forwards, so slots stay null until set by hand
	/// or by ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryByrdsT15()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryByrds.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Casts in both directions without a range check, so any int is accepted and stored as a
	/// ContextType value.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext=(BLBehaviourLibraryByrds.ContextType)value; } }
	public override float Frequency { get { return 10.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }	
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Writing the action id also overwrites lastTicked, so LastTicked reports the latest of
	/// actions and decorators together.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction=(BLBehaviourLibraryByrds.ActionType)value; lastTicked=(int)lastTickedAction; } }	
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator=(BLBehaviourLibraryByrds.DecoratorType)value; lastTicked=(int)lastTickedDecorator; } }	
	public override float LastTickTime { get { return lastTickTime; } }	
	public override string Name { get { return "FLYING/WrenBehaviour"; } }
	public override string ToString(){ return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 363; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Records the node id and, for the four nodes that delegate to a nested tree (6, 8, 15, 16),
	/// exposes that tree through ActiveReferenceTree. Any other id clears it, so a stale subtree is
	/// never reported for a plain node.
	/// </summary>
	private void SetActiveComponent(int id){
		activeComponent=id;
		switch(id){
			case 6: activeReferenceTree = (Behave.Runtime.Tree)ref6; break;
			case 8: activeReferenceTree = (Behave.Runtime.Tree)ref8; break;
			case 15: activeReferenceTree = (Behave.Runtime.Tree)ref15; break;
			case 16: activeReferenceTree = (Behave.Runtime.Tree)ref16; break;
			default: activeReferenceTree = null; break;
		}

	}


	/// <summary>
	/// Evaluates one step of the whole tree. It sets agent and data for the duration so nodes can
	/// read them through sender.ActiveAgent and ActiveData. It returns Running until the root
	/// sequence finishes or fails.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{	
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		
		// Stamps the tick start time before any node runs, so forwards reading LastTickTime see
		// this tick's time.
		lastTickTime = Behave.Runtime.Resources.Time;

		BehaveResult __result = Tick0(sender);

		// Agent and data are cleared and tickActive dropped before a pending reset runs, so Reset
		// takes its non-deferred path.
		activeData = null;
		activeAgent = null;		
		tickActive = false;
		
		// Applies a reset that a forward or nested call requested mid-tick. The result computed
		// before the reset is still returned.
		if (resetRequest) Reset(agent, sender, data);
		return __result;
	}
	/// <summary>
	/// When called during a tick it only flags the request, because rewinding node state while
	/// Tick0 is on the stack would corrupt the walk. Otherwise it rewinds every touched node with
	/// agent and data temporarily set, then clears the last-ticked and context markers.
	/// </summary>
	public override void Reset(IAgent agent,Tree sender,object data)
	{
		if (tickActive){
			resetRequest = true;
		} else {
			resetRequest = false;

			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null;
			activeAgent = null;
				
			lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		}
	}


	
	/// <summary>
	/// Runs the action or decorator with the given id and returns its result. It publishes id, init
	/// flag and parameters on this tree so the called forward or agent can read them. An unknown id
	/// logs an error and yields Failure.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Every listed case overwrites this value, and the default case sets Failure, so the
		// initial Success is never returned as is.
		BehaveResult __frm = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;		
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
			// An init forward runs only when init is true, and only its Failure result is used;
			// otherwise control falls through to the tick forward in the same call. For example,
			// with init true and an init forward returning Success, the tick forward's result is
			// returned. Without a tick forward the agent's Tick decides.
			if(init && AIFStop!=null && AIFStop(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFStop!=null) __frm = ATFStop(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 15:
			if(init && AIFWait!=null && AIFWait(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFWait!=null) __frm = ATFWait(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 12:
			if(init && AIFStartAnimation!=null && AIFStartAnimation(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFStartAnimation!=null) __frm = ATFStartAnimation(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 14:
			if(init && AIFStopFlying!=null && AIFStopFlying(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFStopFlying!=null) __frm = ATFStopFlying(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 7:
			if(init && AIFFlyRandomDir!=null && AIFFlyRandomDir(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFFlyRandomDir!=null) __frm = ATFFlyRandomDir(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 5:
			if(init && AIFEvadeTarget!=null && AIFEvadeTarget(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFEvadeTarget!=null) __frm = ATFEvadeTarget(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 4:
			if(init && AIFDieEffect!=null && AIFDieEffect(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFDieEffect!=null) __frm = ATFDieEffect(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 9:
			if(init && AIFNotifyDeath!=null && AIFNotifyDeath(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFNotifyDeath!=null) __frm = ATFNotifyDeath(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 1:
			if(init && AIFAdjustExperience!=null && AIFAdjustExperience(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFAdjustExperience!=null) __frm = ATFAdjustExperience(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 3:
			if(init && AIFDestroy!=null && AIFDestroy(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFDestroy!=null) __frm = ATFDestroy(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 6:
			if(init && AIFFly!=null && AIFFly(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(ATFFly!=null) __frm = ATFFly(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 18:
			if(init && DIFDuration!=null && DIFDuration(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFDuration!=null) __frm = DTFDuration(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 20:
			if(init && DIFIfGrounded!=null && DIFIfGrounded(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFIfGrounded!=null) __frm = DTFIfGrounded(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 23:
			if(init && DIFWhileAlive!=null && DIFWhileAlive(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFWhileAlive!=null) __frm = DTFWhileAlive(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 28:
			if(init && DIFWhileTargetNotInRange!=null && DIFWhileTargetNotInRange(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFWhileTargetNotInRange!=null) __frm = DTFWhileTargetNotInRange(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 21:
			if(init && DIFIfNotFlying!=null && DIFIfNotFlying(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFIfNotFlying!=null) __frm = DTFIfNotFlying(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 19:
			if(init && DIFIfFlying!=null && DIFIfFlying(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFIfFlying!=null) __frm = DTFIfFlying(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 22:
			if(init && DIFIfRandom!=null && DIFIfRandom(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFIfRandom!=null) __frm = DTFIfRandom(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			case 27:
			if(init && DIFWhileTargetInRange!=null && DIFWhileTargetInRange(sender)==BehaveResult.Failure) __frm=BehaveResult.Failure;
			else if(DTFWhileTargetInRange!=null) __frm = DTFWhileTargetInRange(sender); else __frm=sender.ActiveAgent.Tick(sender);
			break;
			// Ids outside the dispatch table end up here, which makes the calling node treat the
			// step as failed.
			default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);__frm=BehaveResult.Failure;break;
		}
		// Clears the published parameters so nothing outside a dispatch sees values from the last
		// call.
		activeID = -1;
		activeStringParameter = System.String.Empty;		
		activeFloatParameter = 0.0f;
		return __frm;
	}

	/// <summary>
	/// Rewinds the action or decorator with the given id. A registered reset forward takes its
	/// place and returns at once, clearing only activeID. With no forward, the agent's Reset is
	/// called and all published parameters are cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{	
		activeID = id;
		activeStringParameter = stringParameter;		
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13: if(ARFStop!=null) { ARFStop(sender); activeID = -1; return; } break;
			case 15: if(ARFWait!=null) { ARFWait(sender); activeID = -1; return; } break;
			case 12: if(ARFStartAnimation!=null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case 14: if(ARFStopFlying!=null) { ARFStopFlying(sender); activeID = -1; return; } break;
			case 7: if(ARFFlyRandomDir!=null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
			case 5: if(ARFEvadeTarget!=null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case 4: if(ARFDieEffect!=null) { ARFDieEffect(sender); activeID = -1; return; } break;
			case 9: if(ARFNotifyDeath!=null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
			case 1: if(ARFAdjustExperience!=null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
			case 3: if(ARFDestroy!=null) { ARFDestroy(sender); activeID = -1; return; } break;
			case 6: if(ARFFly!=null) { ARFFly(sender); activeID = -1; return; } break;
			case 18: if(DRFDuration!=null) { DRFDuration(sender); activeID = -1; return; } break;
			case 20: if(DRFIfGrounded!=null) { DRFIfGrounded(sender); activeID = -1; return; } break;
			case 23: if(DRFWhileAlive!=null) { DRFWhileAlive(sender); activeID = -1; return; } break;
			case 28: if(DRFWhileTargetNotInRange!=null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
			case 21: if(DRFIfNotFlying!=null) { DRFIfNotFlying(sender); activeID = -1; return; } break;
			case 19: if(DRFIfFlying!=null) { DRFIfFlying(sender); activeID = -1; return; } break;
			case 22: if(DRFIfRandom!=null) { DRFIfRandom(sender); activeID = -1; return; } break;
			case 27: if(DRFWhileTargetInRange!=null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
		}
		// Reached for ids without a reset forward and for ids outside the table, so unknown ids
		// still reach the agent's Reset instead of logging an error.
		sender.ActiveAgent.Reset(sender);		
		activeID = -1;
		activeStringParameter = System.String.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores or replaces the init forward for an id and returns false for ids this tree does not
	/// dispatch. Passing null empties the slot, which makes TickAgent skip the init check for that
	/// id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 13: AIFStop = init; break;
			case 15: AIFWait = init; break;
			case 12: AIFStartAnimation = init; break;
			case 14: AIFStopFlying = init; break;
			case 7: AIFFlyRandomDir = init; break;
			case 5: AIFEvadeTarget = init; break;
			case 4: AIFDieEffect = init; break;
			case 9: AIFNotifyDeath = init; break;
			case 1: AIFAdjustExperience = init; break;
			case 3: AIFDestroy = init; break;
			case 6: AIFFly = init; break;
			case 18: DIFDuration = init; break;
			case 20: DIFIfGrounded = init; break;
			case 23: DIFWhileAlive = init; break;
			case 28: DIFWhileTargetNotInRange = init; break;
			case 21: DIFIfNotFlying = init; break;
			case 19: DIFIfFlying = init; break;
			case 22: DIFIfRandom = init; break;
			case 27: DIFWhileTargetInRange = init; break;
			default : return false;
		}
		return true;
	}

	/// <summary>
	/// Stores or replaces the tick forward for an id, or returns false for an unknown id; a null
	/// slot makes TickAgent call the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 13: ATFStop = tick; break;
			case 15: ATFWait = tick; break;
			case 12: ATFStartAnimation = tick; break;
			case 14: ATFStopFlying = tick; break;
			case 7: ATFFlyRandomDir = tick; break;
			case 5: ATFEvadeTarget = tick; break;
			case 4: ATFDieEffect = tick; break;
			case 9: ATFNotifyDeath = tick; break;
			case 1: ATFAdjustExperience = tick; break;
			case 3: ATFDestroy = tick; break;
			case 6: ATFFly = tick; break;
			case 18: DTFDuration = tick; break;
			case 20: DTFIfGrounded = tick; break;
			case 23: DTFWhileAlive = tick; break;
			case 28: DTFWhileTargetNotInRange = tick; break;
			case 21: DTFIfNotFlying = tick; break;
			case 19: DTFIfFlying = tick; break;
			case 22: DTFIfRandom = tick; break;
			case 27: DTFWhileTargetInRange = tick; break;
			default : return false;
		}
		return true;
	}

	/// <summary>
	/// Stores or replaces the reset forward for an id, or returns false for an unknown id; a null
	/// slot makes ResetAgent call the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 13: ARFStop = reset; break;
			case 15: ARFWait = reset; break;
			case 12: ARFStartAnimation = reset; break;
			case 14: ARFStopFlying = reset; break;
			case 7: ARFFlyRandomDir = reset; break;
			case 5: ARFEvadeTarget = reset; break;
			case 4: ARFDieEffect = reset; break;
			case 9: ARFNotifyDeath = reset; break;
			case 1: ARFAdjustExperience = reset; break;
			case 3: ARFDestroy = reset; break;
			case 6: ARFFly = reset; break;
			case 18: DRFDuration = reset; break;
			case 20: DRFIfGrounded = reset; break;
			case 23: DRFWhileAlive = reset; break;
			case 28: DRFWhileTargetNotInRange = reset; break;
			case 21: DRFIfNotFlying = reset; break;
			case 19: DRFIfFlying = reset; break;
			case 22: DRFIfRandom = reset; break;
			case 27: DRFWhileTargetInRange = reset; break;
			default : return false;
		}
		return true;
	}
	
	/// <summary>
	/// Pairs each of the 19 dispatchable ids with a name string and hands each pair, with the
	/// target, to the base overload. A null target skips all of them.
	/// </summary>
	public override void ReflectForwards(object target)
	{ 
		if (target != null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 15, "WaitAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 14, "StopFlyingAction");
			ReflectForwards(target, 7, "FlyRandomDirAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 9, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
			ReflectForwards(target, 6, "FlyAction");
			ReflectForwards(target, 18, "DurationDecorator");
			ReflectForwards(target, 20, "IfGroundedDecorator");
			ReflectForwards(target, 23, "WhileAliveDecorator");
			ReflectForwards(target, 28, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 21, "IfNotFlyingDecorator");
			ReflectForwards(target, 19, "IfFlyingDecorator");
			ReflectForwards(target, 22, "IfRandomDecorator");
			ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 57 forward slots by ref, together with target, to
	/// Resources.ClearDelegate, so that call can replace the field itself.
	/// </summary>
	public override void ResetForwards(object target)
	{		
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
	}

	
	/// <summary>
	/// Root sequence, ticked one child per tick: idx0 selects Tick1 or Tick16. A child's Failure
	/// rewinds the whole sequence and fails it. Running passes straight up.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0=true;
		SetActiveComponent(0);
		// Any idx0 other than 0 selects the second child, so the counter only needs to reach 2 to
		// end the sequence.
		BehaveResult r = (idx0==0)? Tick1(sender) : Tick16(sender);				
		switch(r)
		{
			case BehaveResult.Success:
				// A child's success costs a whole tick. For example, tick one: Tick1 succeeds,
				// idx0 becomes 1 and Running is returned. Tick two: Tick16 succeeds, idx0 becomes
				// 2 and 2 >= 2, so Reset0 runs and Success is returned.
				idx0++;
				if (idx0 >= 2) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				else {
					return BehaveResult.Running;
				}
					
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;			
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds the root sequence and both children. The rst0 guard skips the work when nothing has
	/// ticked since the last reset, so agents do not get redundant ResetAgent calls.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;			
		idx0=0;
		Reset1(sender);
		Reset16(sender);
		rst0=false;
	}
	/// <summary>
	/// Index of the root sequence's current child; it moves on only on success and returns to 0 in
	/// Reset0.
	/// </summary>
	int idx0=0;
	/// <summary>
	/// Set by every Tick0 call and cleared by Reset0, marking that this subtree has state to
	/// rewind.
	/// </summary>
	bool rst0=false;
	/// <summary>
	/// Looping decorator with id 23 around Tick2. The decorator is asked first on every tick, with
	/// init1 true only until the first Running result. Its own Failure ends the loop and counts as
	/// Success for the parent.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1=true;
		SetActiveComponent(1);
		// Dispatch goes through sender, not this, so when this tree runs nested inside another,
		// the outer tree's forwards and agent handle the id.
		BehaveResult __frm = sender.TickAgent(23,init1,sender,System.String.Empty,0.0f);
		// Recorded on sender after the call, so LastTickedDecorator and LastTicked on the
		// dispatching tree name this decorator.
		sender.LastTickedDecorator = 23;		
		switch (__frm)
		{
			case BehaveResult.Success:
				switch(Tick2(sender)){
					case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
					default: init1=false; return BehaveResult.Running;}
			// A failing decorator closes the branch successfully. This lets the root sequence move
			// on to Tick16 instead of failing.
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
			// While the decorator reports Running, the child is repeated. A child Success rewinds
			// only the child and jumps to the inner Failure case, so the loop keeps returning
			// Running and restarts the child next tick.
			default:
				switch(Tick2(sender)){
					case BehaveResult.Success: Reset2(sender); goto case BehaveResult.Failure;
					case BehaveResult.Failure: init1=false; return BehaveResult.Running;
					default: init1=false; return BehaveResult.Running;}
		}
	}

	/// <summary>
	/// Sets init1 back to true so the decorator's init forward runs again on the next activation.
	/// It then resets the decorator through sender and rewinds the child; the rst1 guard skips all
	/// of it if the node is untouched.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1) return;			
		init1=true;
		sender.ResetAgent(23,sender,System.String.Empty,0.0f);
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// True on the first tick after a reset and false once the decorator or its child has returned
	/// Running.
	/// </summary>
	bool init1=true;
	bool rst1=false;
	/// <summary>
	/// Two-child sequence: the loop under id 28 (Tick3), then the loop under id 27 (Tick11). Each
	/// child's success advances idx2 and costs a tick.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2=true;
		SetActiveComponent(2);
		BehaveResult r = (idx2==0)? Tick3(sender) : Tick11(sender);				
		switch(r)
		{
			case BehaveResult.Success:
				idx2++;
				if (idx2 >= 2) {
					Reset2(sender);
					return BehaveResult.Success;
				}
				else {
					return BehaveResult.Running;
				}
					
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;			
			default:
				return BehaveResult.Running;
		}
	}

	void Reset2(Tree sender)
	{
		if (!rst2) return;			
		idx2=0;
		Reset3(sender);
		Reset11(sender);
		rst2=false;
	}
	int idx2=0;
	bool rst2=false;
	/// <summary>
	/// Looping decorator with id 28 around the three-step sequence in Tick4. It has the same
	/// Success, Failure and Running handling as Tick1, with 8.0 published as the float parameter.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3=true;
		SetActiveComponent(3);
		BehaveResult __frm = sender.TickAgent(28,init3,sender,System.String.Empty,8.0f);
		sender.LastTickedDecorator = 28;		
		switch (__frm)
		{
			case BehaveResult.Success:
				switch(Tick4(sender)){
					case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
					default: init3=false; return BehaveResult.Running;}
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
			default:
				switch(Tick4(sender)){
					case BehaveResult.Success: Reset4(sender); goto case BehaveResult.Failure;
					case BehaveResult.Failure: init3=false; return BehaveResult.Running;
					default: init3=false; return BehaveResult.Running;}
		}
	}

	void Reset3(Tree sender)
	{
		if (!rst3) return;			
		init3=true;
		// Passes the same 8.0 that ticking used, so a forward reading ActiveFloatParameter sees
		// one value in both calls.
		sender.ResetAgent(28,sender,System.String.Empty,8.0f);
		Reset4(sender);
		rst3 = false;
	}
	bool init3=true;
	bool rst3=false;
	/// <summary>
	/// Three-child sequence: idx4 of 0 picks Tick5, 1 picks Tick7 and anything else Tick9. After
	/// three successes, one per tick, it resets and succeeds. For example, idx4 goes 0, 1, 2 and
	/// the third success makes it 3 &gt;= 3.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4=true;
		SetActiveComponent(4);
		BehaveResult r = (idx4==0)? Tick5(sender) : 
				 (idx4==1)? Tick7(sender) : Tick9(sender);				
		switch(r)
		{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 3) {
					Reset4(sender);
					return BehaveResult.Success;
				}
				else {
					return BehaveResult.Running;
				}
					
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;			
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds all three children regardless of how far idx4 got; each child's own rst guard skips
	/// the ones never ticked.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4) return;			
		idx4=0;
		Reset5(sender);
		Reset7(sender);
		Reset9(sender);
		rst4=false;
	}
	int idx4=0;
	bool rst4=false;
	/// <summary>
	/// Conditional wrapper with decorator id 21 around the nested tree in Tick6. Because a
	/// decorator Failure maps to Success, a false condition skips the subtree without stopping the
	/// Tick4 sequence.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5=true;
		SetActiveComponent(5);
		BehaveResult __frm = sender.TickAgent(21,init5,sender,System.String.Empty,0.0f);
		sender.LastTickedDecorator = 21;		
		switch (__frm)
		{
			case BehaveResult.Success:
				switch(Tick6(sender)){
					case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
					default: init5=false; return BehaveResult.Running;}
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
			default:
				switch(Tick6(sender)){
					case BehaveResult.Success: Reset6(sender); goto case BehaveResult.Failure;
					case BehaveResult.Failure: init5=false; return BehaveResult.Running;
					default: init5=false; return BehaveResult.Running;}
		}
	}

	void Reset5(Tree sender)
	{
		if (!rst5) return;			
		init5=true;
		sender.ResetAgent(21,sender,System.String.Empty,0.0f);
		Reset6(sender);
		rst5 = false;
	}
	bool init5=true;
	bool rst5=false;
	/// <summary>
	/// Hands the tick to the nested tree ref6 with this tree's sender, agent and data. Success or
	/// Failure rewinds the nested tree before returning, and Running leaves it mid-run for the next
	/// tick.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6=true;
		SetActiveComponent(6);
		// Passing sender rather than this keeps the nested tree's dispatch and last-ticked
		// bookkeeping on the same outer tree.
		BehaveResult __frm = ref6.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (__frm)
		{	
			case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;	
			default: return BehaveResult.Running;
		}	
	}

	/// <summary>
	/// Forwards the reset to the nested tree using the sender's current agent and data; the rst6
	/// guard avoids resetting a subtree that never ran.
	/// </summary>
	void Reset6(Tree sender)
	{
		if (!rst6) return;			
		ref6.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst6 = false;
	}
	bool rst6=false;
	/// <summary>
	/// Conditional wrapper with decorator id 19 around the nested tree ref8 in Tick8. A decorator
	/// Failure again counts as Success so the sequence continues.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7=true;
		SetActiveComponent(7);
		BehaveResult __frm = sender.TickAgent(19,init7,sender,System.String.Empty,0.0f);
		sender.LastTickedDecorator = 19;		
		switch (__frm)
		{
			case BehaveResult.Success:
				switch(Tick8(sender)){
					case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
					default: init7=false; return BehaveResult.Running;}
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
			default:
				switch(Tick8(sender)){
					case BehaveResult.Success: Reset8(sender); goto case BehaveResult.Failure;
					case BehaveResult.Failure: init7=false; return BehaveResult.Running;
					default: init7=false; return BehaveResult.Running;}
		}
	}

	void Reset7(Tree sender)
	{
		if (!rst7) return;			
		init7=true;
		sender.ResetAgent(19,sender,System.String.Empty,0.0f);
		Reset8(sender);
		rst7 = false;
	}
	bool init7=true;
	bool rst7=false;
	/// <summary>
	/// Runs nested tree ref8 with the same pass-through rules as Tick6.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8=true;
		SetActiveComponent(8);
		BehaveResult __frm = ref8.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (__frm)
		{	
			case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;	
			default: return BehaveResult.Running;
		}	
	}

	void Reset8(Tree sender)
	{
		if (!rst8) return;			
		ref8.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst8 = false;
	}
	bool rst8=false;
	/// <summary>
	/// Conditional wrapper with decorator id 22 around the Fly action in Tick10, with 0.3 published
	/// as the float parameter for the decorator to read.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9=true;
		SetActiveComponent(9);
		BehaveResult __frm = sender.TickAgent(22,init9,sender,System.String.Empty,0.3f);
		sender.LastTickedDecorator = 22;		
		switch (__frm)
		{
			case BehaveResult.Success:
				switch(Tick10(sender)){
					case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
					default: init9=false; return BehaveResult.Running;}
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Success;
			default:
				switch(Tick10(sender)){
					case BehaveResult.Success: Reset10(sender); goto case BehaveResult.Failure;
					case BehaveResult.Failure: init9=false; return BehaveResult.Running;
					default: init9=false; return BehaveResult.Running;}
		}
	}

	void Reset9(Tree sender)
	{
		if (!rst9) return;			
		init9=true;
		sender.ResetAgent(22,sender,System.String.Empty,0.3f);
		Reset10(sender);
		rst9 = false;
	}
	bool init9=true;
	bool rst9=false;
	bool init10=true;
	bool rst10=false;
	/// <summary>
	/// Leaf node that runs action id 6 through sender. After each tick init10 records whether the
	/// next call starts fresh. For example: first tick, init true, result Running, so init10
	/// becomes false; second tick, init false, result Success, so Reset10 sets it true again and
	/// resets the action.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10=true;
		SetActiveComponent(10);
		BehaveResult __frm = sender.TickAgent(6,init10,sender,System.String.Empty,0.0f);
		sender.LastTickedAction = 6;			
		// Only a Running result keeps the action in progress; Success and Failure are followed by
		// a reset, which sets init10 to true anyway.
		init10=(__frm!=BehaveResult.Running);
		if (__frm==BehaveResult.Success){ Reset10(sender); return BehaveResult.Success;}
		if (__frm==BehaveResult.Failure){ Reset10(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;		
	}

	/// <summary>
	/// Restores init10 and resets action id 6 through sender; skipped when the action has not
	/// ticked since the last reset.
	/// </summary>
	void Reset10(Tree sender)
	{
		if (!rst10) return;			
		init10=true;
		sender.ResetAgent(6,sender,System.String.Empty,0.0f);
		rst10 = false;
	}
	/// <summary>
	/// Looping decorator with id 27 around the sequence in Tick12, with 8.0 as its float parameter.
	/// It uses the Tick1 rules: Running repeats the child, and Failure ends the loop as Success.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11=true;
		SetActiveComponent(11);
		BehaveResult __frm = sender.TickAgent(27,init11,sender,System.String.Empty,8.0f);
		sender.LastTickedDecorator = 27;		
		switch (__frm)
		{
			case BehaveResult.Success:
				switch(Tick12(sender)){
					case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
					default: init11=false; return BehaveResult.Running;}
			case BehaveResult.Failure: Reset11(sender); return BehaveResult.Success;
			default:
				switch(Tick12(sender)){
					case BehaveResult.Success: Reset12(sender); goto case BehaveResult.Failure;
					case BehaveResult.Failure: init11=false; return BehaveResult.Running;
					default: init11=false; return BehaveResult.Running;}
		}
	}

	void Reset11(Tree sender)
	{
		if (!rst11) return;			
		init11=true;
		sender.ResetAgent(27,sender,System.String.Empty,8.0f);
		Reset12(sender);
		rst11 = false;
	}
	bool init11=true;
	bool rst11=false;
	/// <summary>
	/// Two-child sequence: the Fly action in Tick13, then the guarded subtree in Tick14. It
	/// advances one child per tick and succeeds when idx12 reaches 2.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12=true;
		SetActiveComponent(12);
		BehaveResult r = (idx12==0)? Tick13(sender) : Tick14(sender);				
		switch(r)
		{
			case BehaveResult.Success:
				idx12++;
				if (idx12 >= 2) {
					Reset12(sender);
					return BehaveResult.Success;
				}
				else {
					return BehaveResult.Running;
				}
					
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;			
			default:
				return BehaveResult.Running;
		}
	}

	void Reset12(Tree sender)
	{
		if (!rst12) return;			
		idx12=0;
		Reset13(sender);
		Reset14(sender);
		rst12=false;
	}
	int idx12=0;
	bool rst12=false;
	bool init13=true;
	bool rst13=false;
	/// <summary>
	/// Second leaf for action id 6, with its own init13 and rst13 flags, so its progress is
	/// independent of Tick10 though both dispatch the same id.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13=true;
		SetActiveComponent(13);
		BehaveResult __frm = sender.TickAgent(6,init13,sender,System.String.Empty,0.0f);
		sender.LastTickedAction = 6;			
		init13=(__frm!=BehaveResult.Running);
		if (__frm==BehaveResult.Success){ Reset13(sender); return BehaveResult.Success;}
		if (__frm==BehaveResult.Failure){ Reset13(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;		
	}

	void Reset13(Tree sender)
	{
		if (!rst13) return;			
		init13=true;
		sender.ResetAgent(6,sender,System.String.Empty,0.0f);
		rst13 = false;
	}
	/// <summary>
	/// Conditional wrapper with decorator id 19 around the nested tree ref15 in Tick15. It is the
	/// same id as Tick7 but keeps separate init14 and rst14 state.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14=true;
		SetActiveComponent(14);
		BehaveResult __frm = sender.TickAgent(19,init14,sender,System.String.Empty,0.0f);
		sender.LastTickedDecorator = 19;		
		switch (__frm)
		{
			case BehaveResult.Success:
				switch(Tick15(sender)){
					case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
					default: init14=false; return BehaveResult.Running;}
			case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
			default:
				switch(Tick15(sender)){
					case BehaveResult.Success: Reset15(sender); goto case BehaveResult.Failure;
					case BehaveResult.Failure: init14=false; return BehaveResult.Running;
					default: init14=false; return BehaveResult.Running;}
		}
	}

	void Reset14(Tree sender)
	{
		if (!rst14) return;			
		init14=true;
		sender.ResetAgent(19,sender,System.String.Empty,0.0f);
		Reset15(sender);
		rst14 = false;
	}
	bool init14=true;
	bool rst14=false;
	/// <summary>
	/// Runs nested tree ref15 with the same pass-through rules as Tick6.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15=true;
		SetActiveComponent(15);
		BehaveResult __frm = ref15.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (__frm)
		{	
			case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;	
			default: return BehaveResult.Running;
		}	
	}

	void Reset15(Tree sender)
	{
		if (!rst15) return;			
		ref15.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst15 = false;
	}
	bool rst15=false;
	
	/// <summary>
	/// Second child of the root sequence, running nested tree ref16 once the id 23 loop has ended.
	/// Its Success completes the whole tree.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16=true;
		SetActiveComponent(16);
		BehaveResult __frm = ref16.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (__frm)
		{	
			case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;	
			default: return BehaveResult.Running;
		}	
	}

	void Reset16(Tree sender)
	{
		if (!rst16) return;			
		ref16.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst16 = false;
	}
	bool rst16=false;
	
	
	/// <summary>
	/// Each instance of this tree owns its four nested trees, created by their parameterless
	/// constructors when this object is built. SetActiveComponent exposes them as
	/// ActiveReferenceTree while their node ticks.
	/// </summary>
	BTBehaviourLibraryByrdsT17 ref6 = new BTBehaviourLibraryByrdsT17();
	BTBehaviourLibraryByrdsT18 ref8 = new BTBehaviourLibraryByrdsT18();
	BTBehaviourLibraryByrdsT16 ref15 = new BTBehaviourLibraryByrdsT16();
	BTBehaviourLibraryByrdsT0 ref16 = new BTBehaviourLibraryByrdsT0();
}

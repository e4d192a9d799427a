/*
 * Runs a fixed behaviour tree whose root (node 0) is a sequence of eight children: id 18, a check
 * on id 27 that guards id 17 with "die", a check on id 25 that guards a two-step sequence (id 19,
 * then id 17 with "die_air"), and then ids 6, 14, 1, 21 and 5. Each node has its own TickN/ResetN
 * pair and its own progress flags. Leaves reach the outside only through sender.TickAgent and
 * sender.ResetAgent with a numeric id. Those methods map each id to optional init, tick and reset
 * delegates, and fall back to the agent's own Tick or Reset when no delegate is set. Tick runs one
 * pass of the root with agent and data held in fields, and puts off any Reset asked for meanwhile
 * until the pass ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT31 : Tree
{
	// used to store a parameter when calling a forward, providing additional data of the action to perform, used by forwards
	private float activeFloatParameter = 0f;
	// the active agent for reference-free behaviours
	private IAgent activeAgent = null;
	// the behaviour's current data
	private object activeData = null;
	// the active reference tree
	private Tree activeReferenceTree = null;
	// the time this tree was last ticked
	private float lastTickTime = 0f;
	// the last-ticked node
	private int lastTicked = 0;
	// whether this tree is currently active (useful for preventing deadlocks when using non-lazy (reflected) forwards)
	private bool tickActive = false;
	// if init forward invokation has yet to occur
	private bool init = false;
	// if a reset call is required this tick
	private bool resetRequest = false;
	// ids
	private int activeComponent = -1;
	/// <summary>
	/// Holds the agent id only while TickAgent or ResetAgent is serving it and is -1 otherwise, so
	/// code reading ActiveID during a forward sees which id is being handled.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Per-call string argument for the id being served, such as "die" or "die_air" for id 17;
	/// TickAgent empties it again before returning.
	/// </summary>
	private string activeStringParameter = string.Empty;
	
	// type/context vars
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	
	/// <summary>
	/// Written through the LastTickedAction setter by each leaf right after its TickAgent call, and
	/// set back to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	/// <summary>
	/// Shares lastTicked with lastTickedAction, so lastTicked holds whichever of the two setters
	/// ran last.
	/// </summary>
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	
	// method/task executor/invoker modifiers
	
	private TickForward AIFStop;
	/// <summary>
	/// Each id has up to three optional delegates: the init forward (AIF/DIF) runs only on a node's
	/// first tick after a reset and can veto with Failure, the tick forward (ATF/DTF) takes the
	/// place of the agent's Tick, and the reset forward (ARF/DRF) takes the place of the agent's
	/// Reset; null means the agent handles it.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	/// <summary>
	/// Ids 27 and 25 are the two checks wrapping child nodes; their forwards carry a D prefix but
	/// follow the same init/tick/reset pattern as the actions.
	/// </summary>
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	
	// constructor using agent and reflection instructon
	internal BTBehaviourLibraryDragonLordT31(IAgent agent, bool reflectAgent)
	{
		// Puts the id, parameters, context and last-ticked state into their idle values before any
		// forward can be installed.
		activeComponent=-1; activeID=-1; activeStringParameter=string.Empty; activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown; lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		// Every leaf and check node starts in its first-tick state; nodes 0 and 5 have no init
		// flag because they are sequences that track progress with idx0 and idx5.
		init1=true; init2=true; init3=true; init4=true; init6=true; init7=true; init8=true; init9=true; init10=true; init11=true; init12=true;
		// initialize static library forwarding system
		Core.Init();
		// initialize behaviour-specific resources
		Init(agent);
		// set function pointers?
		if (reflectAgent) ReflectForwards(agent);
	}
	
	// constructor using agent
	internal BTBehaviourLibraryDragonLordT31(IAgent agent) : this(agent, true) { }
	
	// default constructor
	internal BTBehaviourLibraryDragonLordT31()
	{
		// initialize static library forwarding system
		Core.Init();
	}
	
	// get the type responding to the actions & decorators enumeration
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
	
	// query the current tick state
	public override bool TickActive { get { return tickActive; } }
	
	// get the current context enumerator as a generic number
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
	
	// get the frequency this tree is to tick in (per second)
	public override float Frequency { get { return 3.0f; } }
	
	// get the id of the active node
	public override int ActiveID { get { return activeID; } }
	
	// get active string parameter
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	
	// get active float parameter
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	
	// get the agent this tree is acting within
	public override IAgent ActiveAgent { get { return activeAgent; } }
	
	// get the data set associated with the tree node
	public override object ActiveData { get { return activeData; } }
	
	// get the last-ticked node
	public override int LastTicked { get { return lastTicked; } }
	
	// get/set last ticked from the action perspective
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; } }
	
	// get/set last tick from the decorator perspective
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	
	// get last tick time in seconds
	public override float LastTickTime { get { return lastTickTime; } }
	
	// get name
	public override string Name { get { return "PHOENIX/PhoenixDeath"; } }
	
	// STRING
	public override string ToString()
	{
		return Name;
	}
	
	// get the current active node's id
	public override int ActiveComponent { get { return activeComponent; } }
	
	// get the initialization state
	public override bool TickInit { get { return init; } }
	
	// get active Tree reference (if one exists)
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
	// get data size
	public override int DataSize { get { return 93; } }
	
	// check if debug data is available
	public override bool DebugAvailable { get { return false; } }
	
	// get debug asset data
	public override byte[] AssetData { get { return null; } }
	
	// get/set plugged state
	public override bool Plugged { get { return true; } set { } } // does nothing, always plugged
	
	// sets the active component
	private void SetActiveComponent(int id)
	{
		// Called on entry to every node, so ActiveComponent names the tree node most recently
		// entered, not the agent id.
		activeComponent = id;
		// This tree never assigns a reference tree, so the field stays null.
		activeReferenceTree = null;
	}
	
	// content -- tick
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Marks the pass as in progress so that a Reset arriving during it, for instance from a
		// forward delegate, is queued instead of tearing down nodes mid-tick.
		tickActive = true;
		// store access to agent
		activeAgent = agent;
		// store access to data
		activeData = data;
		// update last eval time
		lastTickTime = Resources.Time;
		// run root node
		BehaveResult result = Tick0(sender);
		// null out tree data access
		activeData = null;
		// null out agent access
		activeAgent = null;
		// reset lock
		tickActive = false;
		// if a reset request occured reset root node
		if (resetRequest)
		{
			// Runs only after tickActive is false again; otherwise Reset would just set the
			// request flag once more. Reset clears resetRequest itself.
			Reset(agent, sender, data);
		}
		// The result returned is the one from this pass, even when a deferred reset has since put
		// every node back to its start.
		return result;
	}
	
	// content -- reset
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// if tree is ticking, issue request
		if (tickActive)
		{
			// Queued; Tick calls Reset again once Tick0 has returned and the lock is released.
			resetRequest = true;
			return;
		}
		// Clearing here covers both a direct call and the deferred call made from Tick.
		resetRequest = false;
		// store access to agent
		activeAgent = agent;
		// store access to data
		activeData = data;
		// reset nodes
		Reset0(sender);
		// null out tree data access
		activeData = null;
		// null out agent access
		activeAgent = null;
		// reset node tick data
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		// Only the two enum fields are cleared; lastTicked keeps its value because only the
		// property setters write it.
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		// reset organizational events
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	
	/// <summary>
	/// Serves one id. When init is true and an init forward exists, a Failure from it fails the
	/// call at once; any other init result is thrown away and ticking goes on. Then the tick
	/// forward, if present, decides the result, otherwise sender.ActiveAgent.Tick does. Example: id
	/// 21 on its first tick with only ATFWait set skips the init step and returns whatever ATFWait
	/// returns.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Every branch below overwrites this, so the initial Success is never returned as is.
		BehaveResult result = BehaveResult.Success;
		// pass ticking signals to agents via method invokation
		// reset ID every time (drop down to children have access to it) -> allows for skipping invalid id's
		activeID = id;
		// update init
		this.init = init;
		// log string parameter
		activeStringParameter = stringParameter;
		// The float is 5 only when node 11 calls for id 21; every other node in this tree passes
		// 0.
		activeFloatParameter = floatParameter;
		switch (id) {
			case 14:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); break; }
				// With no tick forward the agent's own Tick handles the id, reading the id and
				// parameters through the Active* properties set above.
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 21:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFWait != null) { result = ATFWait(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFDestroy != null) { result = ATFDestroy(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 25:
				if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (DTFIfFlying != null) { result = DTFIfFlying(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 17:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFDieEffect != null) { result = ATFDieEffect(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 19:
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFStopFlying != null) { result = ATFStopFlying(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 18:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFStop != null) { result = ATFStop(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			case 27:
				if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (DTFIfNotFlying != null) { result = DTFIfNotFlying(sender); break; }
				result = sender.ActiveAgent.Tick(sender); // if not forwarded, run agent-based ticking
				break;
			default:
				// An id outside the ten mapped here is logged and reported to the caller as
				// Failure.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// reset ticking states
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
		// Only id and parameters go back to idle; this.init keeps the value passed in.
		return result;
	}
	
	/// <summary>
	/// Works like TickAgent but for resets: a reset forward for the id replaces the agent's Reset
	/// and returns early, while ids without one, and any unknown id, fall through to
	/// sender.ActiveAgent.Reset with no error logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id) {
			case 14:
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 21:
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 5:
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 25:
				if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; }
				break;
			case 17:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 6:
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 1:
				if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
				break;
			case 19:
				if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }
				break;
			case 18:
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 27:
				if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; }
				break;
		}
		// Reached for every id whose reset forward is null, including ids no case lists.
		sender.ActiveAgent.Reset(sender); // if not forwarded, run agent-based ticking
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
	}
	
	// forwarded data set/reset
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores the delegate for one of the ten known ids and returns true; an unknown id returns
		// false and changes nothing. Passing null removes the forward, and TickAgent then skips
		// the init step for that id.
		switch (id) {
			case 14:
				AIFNotifyDeath = init; break;
			case 21:
				AIFWait = init; break;
			case 5:
				AIFDestroy = init; break;
			case 25:
				DIFIfFlying = init; break;
			case 17:
				AIFStartAnimation = init; break;
			case 6:
				AIFDieEffect = init; break;
			case 1:
				AIFAdjustExperience = init; break;
			case 19:
				AIFStopFlying = init; break;
			case 18:
				AIFStop = init; break;
			case 27:
				DIFIfNotFlying = init; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id table as SetInitForward; a null tick forward makes TickAgent call
	/// sender.ActiveAgent.Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id) {
			case 14:
				ATFNotifyDeath = tick; break;
			case 21:
				ATFWait = tick; break;
			case 5:
				ATFDestroy = tick; break;
			case 25:
				DTFIfFlying = tick; break;
			case 17:
				ATFStartAnimation = tick; break;
			case 6:
				ATFDieEffect = tick; break;
			case 1:
				ATFAdjustExperience = tick; break;
			case 19:
				ATFStopFlying = tick; break;
			case 18:
				ATFStop = tick; break;
			case 27:
				DTFIfNotFlying = tick; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id table; a null reset forward makes ResetAgent call sender.ActiveAgent.Reset
	/// for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id) {
			case 14:
				ARFNotifyDeath = reset; break;
			case 21:
				ARFWait = reset; break;
			case 5:
				ARFDestroy = reset; break;
			case 25:
				DRFIfFlying = reset; break;
			case 17:
				ARFStartAnimation = reset; break;
			case 6:
				ARFDieEffect = reset; break;
			case 1:
				ARFAdjustExperience = reset; break;
			case 19:
				ARFStopFlying = reset; break;
			case 18:
				ARFStop = reset; break;
			case 27:
				DRFIfNotFlying = reset; break;
			default:
				return false;
		}
		return true;
	}
	
	// reflects forwarded Tick/Reset functions with lazy-invoking into specific forward delegate representatives
	public override void ReflectForwards(object target)
	{
		// if target exists, proceed
		if (target != null)
		{
			// updete resolve calls
			ReflectForwards(target, 18, "StopAction");
			// Each call pairs an id with a method name on target through the base overload; these
			// ids must stay in step with the switch tables in TickAgent, ResetAgent and the
			// Set...Forward methods.
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 21, "WaitAction");
			ReflectForwards(target, 19, "StopFlyingAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 14, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
			ReflectForwards(target, 27, "IfNotFlyingDecorator");
			ReflectForwards(target, 25, "IfFlyingDecorator");
		}
	}
	
	// resets any forwards targetting the given object
	public override void ResetForwards(object target)
	{
		// Passes each of the 30 forward fields by ref to Resources.ClearDelegate together with
		// target, which covers init, tick and reset for all ten ids.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);	
	}
	
	// node ticking methods/sequences/nodes
	private int idx0 = 0;
	/// <summary>
	/// idx0 is the root child to run next and survives across ticks while a child is Running; rst0
	/// records that the root has been entered since its last reset, so Reset0 can skip work
	/// otherwise.
	/// </summary>
	private bool rst0 = false;
	// node
	private BehaveResult Tick0(Tree sender)
	{
		// Set before any child runs, so a Reset0 triggered anywhere inside this pass always does
		// its work.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		// Child index to node: 0→Tick1, 1→Tick2, 2→Tick4, 3→Tick8, 4→Tick9, 5→Tick10, 6→Tick11,
		// 7→Tick12; Tick3 and Tick5 to Tick7 sit under the two checks.
		switch(idx0) {
		case 0: result = Tick1(sender); break;
		case 1: result = Tick2(sender); break;
		case 2: result = Tick4(sender); break;
		case 3: result = Tick8(sender); break;
		case 4: result = Tick9(sender); break;
		case 5: result = Tick10(sender); break;
		case 6: result = Tick11(sender); break;
		case 7: result = Tick12(sender); break;
		// An index past the last child counts as a finished sequence: everything is reset and
		// Success returned.
		default: Reset0(sender); return BehaveResult.Success; // catch success fallthroughs
		}
		switch(result) {
		// On success the index advances, and after the eighth child the sequence resets and
		// succeeds. Only after child 0 or 1 does it recurse and run the next child in the same
		// pass; otherwise it returns Running and the next child waits for the next tick. Example:
		// id 18 succeeds (idx0 1) so Tick2 runs at once; it succeeds (idx0 2) so Tick4 runs at
		// once; it succeeds (idx0 3) so Running is returned and Tick8 runs next tick.
		case BehaveResult.Success: idx0++; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } else { switch(idx0-1) {
		case 0: return Tick0(sender); 
		case 1: return Tick0(sender); 
		} return BehaveResult.Running; }
		// Any failing child resets all children and the index, so the next tick starts again at id
		// 18.
		case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		// Running keeps idx0, so the same child resumes on the next tick with its init flag
		// already false.
		default: return BehaveResult.Running;
		}
	}
	private void Reset0(Tree sender)
	{
		// Resets all eight children in order; each child's own rst flag makes the call do nothing
		// for children not ticked since their last reset.
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender); 
		Reset2(sender); 
		Reset4(sender); 
		Reset8(sender); 
		Reset9(sender); 
		Reset10(sender); 
		Reset11(sender); 
		Reset12(sender); 
		rst0 = false;
	}
	/// <summary>
	/// True means the next TickAgent call for id 18 is a first tick, so its init forward may run.
	/// </summary>
	private bool init1 = true;
	private bool rst1 = false;
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 turns false only while the action reports Running, so an init forward runs once
		// per activation and not on every tick.
		BehaveResult result = sender.TickAgent(18, init1, sender, string.Empty, 0f); sender.LastTickedAction = 18; init1 = result != BehaveResult.Running;
		// Both outcomes reset the node, which calls ResetAgent for id 18 even after a normal
		// finish.
		if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(18, sender, string.Empty, 0f);
		rst1 = false;
	}
	private bool init2 = true;
	private bool rst2 = false;
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Unlike the action nodes, the check's init flag is not derived from this result; it is
		// cleared only on the Running paths below and set again by Reset2.
		BehaveResult result = sender.TickAgent(27, init2, sender, string.Empty, 0f); sender.LastTickedDecorator = 27;
		switch(result) {
		// A passing check ticks the wrapped node 3 and returns its result, resetting the check
		// when the child finishes.
		case BehaveResult.Success:
		switch (Tick3(sender))
		{
		case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		// The child is still running, so the next tick calls the check again with init false
		// before resuming it.
		default: init2 = false; return BehaveResult.Running;
		}
		// A failing check skips the wrapped child and reports Success, so the root sequence moves
		// on to node 4 instead of failing.
		case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
		// While the check itself is Running the child is ticked anyway; if it finishes, only the
		// child is reset so it starts over, and the node keeps returning Running until the check
		// settles.
		default:
		switch (Tick3(sender))
		{
		case BehaveResult.Success: Reset3(sender); break;
		case BehaveResult.Failure: Reset3(sender); break;
		} init2 = false; return BehaveResult.Running;
		}
	}
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(27, sender, string.Empty, 0f);
		// Resetting the check also resets its child, so a restarted root never resumes a
		// half-played node 3.
		Reset3(sender);
		rst2 = false;
	}
	private bool init3 = true;
	private bool rst3 = false;
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Id 17 receives "die" as its string parameter, which its forward or agent can read during
		// the call.
		BehaveResult result = sender.TickAgent(17, init3, sender, "die", 0f); sender.LastTickedAction = 17; init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(17, sender, "die", 0f);
		rst3 = false;
	}
	private bool init4 = true;
	private bool rst4 = false;
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Same pattern as node 2, guarding the sequence in node 5 with id 25.
		BehaveResult result = sender.TickAgent(25, init4, sender, string.Empty, 0f); sender.LastTickedDecorator = 25;
		switch(result) {
		case BehaveResult.Success:
		switch (Tick5(sender))
		{
		case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		default: init4 = false; return BehaveResult.Running;
		}
		// A failing check skips node 5 and lets the root continue with id 6.
		case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
		default:
		switch (Tick5(sender))
		{
		case BehaveResult.Success: Reset5(sender); break;
		case BehaveResult.Failure: Reset5(sender); break;
		} init4 = false; return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		Reset5(sender);
		rst4 = false;
	}
	/// <summary>
	/// idx5 is the next child of the two-step sequence, node 6 then node 7, kept across ticks while
	/// one is Running.
	/// </summary>
	private int idx5 = 0;
	private bool rst5 = false;
	// node
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch(idx5) {
		case 0: result = Tick6(sender); break;
		case 1: result = Tick7(sender); break;
		default: Reset5(sender); return BehaveResult.Success; // catch success fallthroughs
		}
		switch(result) {
		// After node 6 succeeds the method re-enters at once, so id 19 and the "die_air" id 17 can
		// both finish in one pass; node 7 succeeding makes idx5 2 and ends the sequence with
		// Success.
		case BehaveResult.Success: idx5++; if (idx5 >= 2) { Reset5(sender); return BehaveResult.Success; } else { switch(idx5-1) {
		case 0: return Tick5(sender); 
		case 1: return Tick5(sender); 
		} return BehaveResult.Running; }
		// A failure in either step resets both and reports Failure, which the node 4 check passes
		// up to the root.
		case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		idx5 = 0;
		// Both steps are reset even if only the first one ran; their rst flags keep the unused one
		// from calling ResetAgent.
		Reset6(sender); 
		Reset7(sender); 
		rst5 = false;
	}
	private bool init6 = true;
	private bool rst6 = false;
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Id 19 must finish before the animation step in node 7 is ticked.
		BehaveResult result = sender.TickAgent(19, init6, sender, string.Empty, 0f); sender.LastTickedAction = 19; init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(19, sender, string.Empty, 0f);
		rst6 = false;
	}
	private bool init7 = true;
	private bool rst7 = false;
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// Same id 17 as node 3, but with "die_air" as the string parameter.
		BehaveResult result = sender.TickAgent(17, init7, sender, "die_air", 0f); sender.LastTickedAction = 17; init7 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(17, sender, "die_air", 0f);
		rst7 = false;
	}
	private bool init8 = true;
	private bool rst8 = false;
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// First child ticked after the two checks; it always starts on a fresh tick because a
		// Running return follows Tick4's success.
		BehaveResult result = sender.TickAgent(6, init8, sender, string.Empty, 0f); sender.LastTickedAction = 6; init8 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		rst8 = false;
	}
	private bool init9 = true;
	private bool rst9 = false;
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Runs only after id 6 has succeeded.
		BehaveResult result = sender.TickAgent(14, init9, sender, string.Empty, 0f); sender.LastTickedAction = 14; init9 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(14, sender, string.Empty, 0f);
		rst9 = false;
	}
	private bool init10 = true;
	private bool rst10 = false;
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// Runs only after id 14 has succeeded.
		BehaveResult result = sender.TickAgent(1, init10, sender, string.Empty, 0f); sender.LastTickedAction = 1; init10 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst10 = false;
	}
	private bool init11 = true;
	private bool rst11 = false;
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		// The 5 passed here is the only nonzero float parameter in the tree; it reaches id 21
		// through ActiveFloatParameter during the call.
		BehaveResult result = sender.TickAgent(21, init11, sender, string.Empty, 5f); sender.LastTickedAction = 21; init11 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset11(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		// The reset passes the same 5 so a reset forward for id 21 sees the same parameter as the
		// tick did.
		sender.ResetAgent(21, sender, string.Empty, 5f);
		rst11 = false;
	}
	private bool init12 = true;
	private bool rst12 = false;
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// Last root child; its Success makes idx0 reach 8, so Tick0 resets the whole tree and
		// reports Success.
		BehaveResult result = sender.TickAgent(5, init12, sender, string.Empty, 0f); sender.LastTickedAction = 5; init12 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset12(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset12(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset12(Tree sender)
	{
		if (!rst12) return;
		init12 = true;
		// After a completed pass this is the final ResetAgent call of Reset0's chain, since
		// Reset12 is called last.
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst12 = false;
	}
}

/*
 * Runs a fixed behaviour tree for one agent as a sequence of four steps: an action ticked with the
 * string "walk", a decorator with float 1 guarding a second action, then two more actions. Tick
 * wraps each pass of the root in tick state, and a Reset that arrives during a tick is held until
 * the pass ends. Each node calls TickAgent and ResetAgent on the sender tree with a numeric id.
 * Those methods route the id to a forward delegate set by SetInitForward, SetTickForward or
 * SetResetForward, or else to the sender's active agent. Node progress lives in the idx, rst and
 * init fields, so a Running result resumes at the same child on the next tick.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Reports the name PHOENIX/EvadeEnemy, an update frequency of 3 Hz and a data size of 61 through
/// its overrides, with no asset data and no debug data.
/// </summary>
public class BTBehaviourLibraryPetsT113 : Behave.Runtime.Tree
{
/// <summary>
/// Sets the active and last-ticked state to their unknown values and all init flags to true, then
/// initialises the runtime and the base tree. When reflectAgent is true the agent is also passed to
/// ReflectForwards, which ignores a null agent.
/// </summary>
internal BTBehaviourLibraryPetsT113(Behave.Runtime.IAgent agent, bool reflectAgent) {
	activeComponent = -1;
	activeID = -1;
	activeStringParameter = string.Empty;
	activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	init1 = true;
	init2 = true;
	init3 = true;
	init4 = true;
	init5 = true;
	

	Behave.Runtime.Core.Init();
	
	base.Init(agent);
		if (reflectAgent)ReflectForwards(agent);
}

/// <summary>
/// Same as the two-argument constructor with reflectAgent set to true.
/// </summary>
internal BTBehaviourLibraryPetsT113(Behave.Runtime.IAgent agent)
	: this(agent, true)
{
}
	/** active parameter and tick state */
	float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData hold the Tick or Reset arguments only while that call runs; both
	/// go back to null when it returns.
	/// </summary>
	Behave.Runtime.IAgent activeAgent;
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// lastTicked mirrors whichever of LastTickedAction or LastTickedDecorator was set most
	/// recently, as its int id.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// tickActive is true only inside Tick; Reset reads it to decide whether to defer itself
	/// through resetRequest.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	/// <summary>
	/// init holds the init argument of the latest TickAgent call and is exposed through TickInit;
	/// it is not cleared after the call.
	/// </summary>
	bool init;
	
	/** active component */
	int activeComponent = -1;
	
	/** active ID parameter */
	int activeID = -1;
	
	/** active string parameter */
	string activeStringParameter = string.Empty;
	
	/** active context implicetly passed down the tree */
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	
	/** last ticked type */
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	/** inital flags */
	bool init1 = true;
	/// <summary>
	/// Each of these flags belongs to the node with the same number. It is passed as init to
	/// TickAgent, turns false while that node returns Running, and turns true again when the node
	/// finishes or is reset.
	/// </summary>
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	
	/// <summary>
	/// Initialises only the runtime; unlike the other constructors it neither calls base.Init nor
	/// sets up forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT113()
	{
		Behave.Runtime.Core.Init();
	}
	/** Tree properties */
	/** LibraryActions type */
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	/** check if tree is actively within a tick */
	public override bool TickActive { get { return tickActive; } }
	/** active context implicitely passed down the tree */
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/** update frequency in [Hz] */
	public override float Frequency { get { return 3f; } }
	/** active agent parameter value */
	public override int ActiveID { get { return activeID; } }
	/** active agent parameter value */
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	/** active agent parameter value */
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	/** active agent parameter value */
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	/** active data parameter value */
	public override object ActiveData { get { return activeData; } }
	/** last id passed to agent tick */
	public override int LastTicked { get { return lastTicked; } }
	/** last agent library action that was ticked */
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;} }
	/** last agent library decorator that was ticked */
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	/** time of last tick in seconds  */
	public override float LastTickTime { get { return lastTickTime; } }
	/** tree attributes */
	/** name */
	public override string Name { get { return "PHOENIX/EvadeEnemy"; } }
	/** simple string representation */
	public override string ToString() { return Name; }
	/** active component */
	public override int ActiveComponent { get { return activeComponent; } }
	/** init parameter passed to tick function */
	public override bool TickInit { get { return init; } }
	/** active reference tree */
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/** Runtime data size */
	public override int DataSize { get { return 61; } }
	/** Check for debug data support */
	public override bool DebugAvailable { get { return false; } }
	/** Asset data of tree */
	public override byte[] AssetData { get { return null; } }
	/** Plugged to asset */
	public override bool Plugged { get { return true; } set {} }
	/** set active component helper */
	void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null; }
	
	/** TREE EXECUTION */
	
	public override BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks the tree as inside a tick so that a nested Reset is deferred rather than clearing
		// node state mid-pass.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		// Runs the root sequence once; a Running result leaves idx0 pointing at the unfinished
		// child for the next tick.
		Behave.Runtime.BehaveResult treeResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested during the pass runs here, after tickActive is false, so it takes
		// effect instead of being deferred again.
		if (resetRequest) Reset(agent, sender, data);
		return treeResult;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Called while a tick is active, Reset only records the request; Tick performs it when the
		// pass ends.
		if (tickActive) {
			resetRequest = true;
			return;
		} else resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing unless the root was ticked since its last reset, because of the rst0
		// guard.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one node's id to its forwards. For the five known ids, when init is true and the
	/// init forward returns Failure, the result is Failure and the tick forward is skipped; any
	/// other init result falls through. A set tick forward then gives the result, and without one
	/// the sender's active agent is ticked. Example: id 10 with init true, AIFEvadeTarget returning
	/// Running and ATFEvadeTarget null ends in sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		// The id, init and parameters are stored first, so forwards and the agent can read them
		// through the Active properties during the call.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) 
		{
			case 23: //PHOENIX/StartAnimationAction [action] (TPhoenixFlyingPet)
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; }
			result = sender.ActiveAgent.Tick(sender);
			break;
			
	
			case 10: //PHOENIX/EvadeTargetAction [action] (EvadeTarget)
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); break; }
			result = sender.ActiveAgent.Tick(sender);
			break;
			
	
			case 16: //PHOENIX/JumpAction [action] (TPhoenixFlyingPet)
			if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFJump != null) { result = ATFJump(sender); break; }
			result = sender.ActiveAgent.Tick(sender);
			break;
			
	
			case 12: //PHOENIX/FlyAction [action] (TPhoenixFlyingPet)
			if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFFly != null) { result = ATFFly(sender); break; }
			result = sender.ActiveAgent.Tick(sender);
			break;
			
	
			case 32: //PHOENIX/DurationDecorator [decorator] (TPhoenixFlyingPet)
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (DTFDuration != null) { result = DTFDuration(sender); break; }
			result = sender.ActiveAgent.Tick(sender);
			break;
			
	
			// Any id other than 23, 10, 16, 12 or 32 logs an error and fails.
			default: //missing implementation error
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		
		//reset active parameter value and IDinfo
		activeID = -1;
		// Along with activeID, the string and float parameters return to their idle values; init
		// keeps the value passed to this call.
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// Resets one node by id. If a reset forward is set, it handles the reset and the method
	/// returns at once with activeID cleared, leaving the string and float parameters as passed.
	/// Otherwise, including for unknown ids, the sender's active agent is reset and all three
	/// values are cleared.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) 
		{
			case 23: //PHOENIX/StartAnimationAction
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			break;
			
			
			case 10: //PHOENIX/EvadeTargetAction
			if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
			break;
			
			
			case 16: //PHOENIX/JumpAction
			if (ARFJump != null) { ARFJump(sender); activeID = -1; return; }
			break;
			
			
			case 12: //PHOENIX/FlyAction
			if (ARFFly != null) { ARFFly(sender); activeID = -1; return; }
			break;
			
			
			case 32: //PHOENIX/DurationDecorator
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
			break;
			
		}
		// Reached when the id has no reset forward set or is not one of the five ids.
		sender.ActiveAgent.Reset(sender);
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/** nested forwarding registration */
	
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Stores the init forward for one of the five ids and returns true; any other id returns
		// false and stores nothing. Passing null empties the slot, since TickAgent skips null
		// forwards.
		switch (id) {
			
			case 23: //PHOENIX/StartAnimationAction
			AIFStartAnimation = init; break;
	
			case 10: //PHOENIX/EvadeTargetAction
			AIFEvadeTarget = init; break;
	
			case 16: //PHOENIX/JumpAction
			AIFJump = init; break;
	
			case 12: //PHOENIX/FlyAction
			AIFFly = init; break;
	
			case 32: //PHOENIX/DurationDecorator
			DIFDuration = init; break;
	
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the forwards TickAgent uses in place of ticking the
	/// agent.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id) {
			
			case 23: //PHOENIX/StartAnimationAction
			ATFStartAnimation = tick; break;
	
			case 10: //PHOENIX/EvadeTargetAction
			ATFEvadeTarget = tick; break;
	
			case 16: //PHOENIX/JumpAction
			ATFJump = tick; break;
	
			case 12: //PHOENIX/FlyAction
			ATFFly = tick; break;
	
			case 32: //PHOENIX/DurationDecorator
			DTFDuration = tick; break;
	
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping again, for the forwards ResetAgent calls in place of resetting the agent.
	/// </summary>
	public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset)
	{
		switch (id) {
			
			case 23: //PHOENIX/StartAnimationAction
			ARFStartAnimation = reset; break;
	
			case 10: //PHOENIX/EvadeTargetAction
			ARFEvadeTarget = reset; break;
	
			case 16: //PHOENIX/JumpAction
			ARFJump = reset; break;
	
			case 12: //PHOENIX/FlyAction
			ARFFly = reset; break;
	
			case 32: //PHOENIX/DurationDecorator
			DRFDuration = reset; break;
	
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Passes each of the five ids with its node name to the base ReflectForwards overload; a null
	/// target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		ReflectForwards(target, 23, "StartAnimationAction");
		ReflectForwards(target, 10, "EvadeTargetAction");
		ReflectForwards(target, 16, "JumpAction");
		ReflectForwards(target, 12, "FlyAction");
		ReflectForwards(target, 32, "DurationDecorator");
	}
	
	/// <summary>
	/// Hands every one of the fifteen forward fields, by reference, to Resources.ClearDelegate
	/// together with target.
	/// </summary>
	public override void ResetForwards(object target)
{
	Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
	Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
	Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
	Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
	Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
	Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
}
	
	/** Components */
	Behave.Runtime.TickForward AIFStartAnimation;
	/// <summary>
	/// With AIFStartAnimation, this and the next field form the slots for id 23. Each id below has
	/// the same three: an init check and a tick forward used by TickAgent, and a reset forward used
	/// by ResetAgent.
	/// </summary>
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	
	Behave.Runtime.TickForward AIFEvadeTarget;
	Behave.Runtime.TickForward ATFEvadeTarget;
	Behave.Runtime.ResetForward ARFEvadeTarget;
	
	Behave.Runtime.TickForward AIFJump;
	Behave.Runtime.TickForward ATFJump;
	Behave.Runtime.ResetForward ARFJump;
	
	Behave.Runtime.TickForward AIFFly;
	Behave.Runtime.TickForward ATFFly;
	Behave.Runtime.ResetForward ARFFly;
	
	Behave.Runtime.TickForward DIFDuration;
	Behave.Runtime.TickForward DTFDuration;
	Behave.Runtime.ResetForward DRFDuration;
	
	/** Nodes */
	
	/** Control-flow nodes */
	
	int idx0 = 0;
	/// <summary>
	/// idx0 is the index of the root's current child; rst0 records that the root holds state Reset0
	/// must clear.
	/// </summary>
	bool rst0 = false;
	/// <summary>
	/// Root sequence over nodes 1, 2, 4 and 5, with node 3 under the decorator at node 2. A child
	/// Success advances idx0 and re-enters at once, so several children can finish in one tick;
	/// Failure resets everything and fails; Running returns and resumes at the same child next
	/// tick. Example: node 1 succeeds and node 2 returns Running, so idx0 is 1 and the next tick
	/// starts at Tick2.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (idx0) { 
		case 0: result = Tick1(sender); break;
		case 1: result = Tick2(sender); break;
		case 2: result = Tick4(sender); break;
		case 3: result = Tick5(sender); break;
		// An idx0 past the last child resets the root and counts as Success.
		default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		// Once the fourth child succeeds, idx0 reaches 4 and the whole sequence succeeds after a
		// reset; any lower index re-enters Tick0 for the next child.
		case Behave.Runtime.BehaveResult.Success: idx0++; if (idx0 >= 4) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; } else { switch (idx0) { case 0: return Tick0(sender); case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); } return Behave.Runtime.BehaveResult.Running; }
		case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Returns the root to its first child and resets every child; the rst guards make resets of
	/// untouched nodes do nothing.
	/// </summary>
	void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	/** Leaf nodes */
	
	bool rst1 = false;
	/// <summary>
	/// Leaf for action 23 with string parameter walk and float 0. It records itself as the last
	/// ticked action and keeps init1 true only when the result is not Running, so init is passed
	/// again after every finish.
	/// </summary>
	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init1, sender, "walk", 0f);
		sender.LastTickedAction = 23;
		init1 = result != BehaveResult.Running;
		
		// A finished result resets the node, which calls ResetAgent for id 23 before the result
		// goes up.
		if (result == Behave.Runtime.BehaveResult.Success) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { Reset1(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(23, sender, "walk", 0f);
		rst1 = false;
	}
	
	
	/** decorator */
	bool rst2 = false;
	/// <summary>
	/// Decorator 32 with float 1 around node 3. Decorator Success ticks node 3 and passes its
	/// finished result up after a reset. Decorator Failure resets and reports Success, so the root
	/// moves on without node 3. While the decorator is Running, node 3 is still ticked, restarted
	/// through Reset3 if it finishes, and the node reports Running.
	/// </summary>
	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult dec = sender.TickAgent(32, init2, sender, string.Empty, 1f);
		sender.LastTickedDecorator = 32;
		switch (dec) { 
		case Behave.Runtime.BehaveResult.Success:
		switch (Tick3(sender))
		{
		case Behave.Runtime.BehaveResult.Success: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
		// init2 stays false only while the decorator or its child keeps running.
		default: init2 = false; return Behave.Runtime.BehaveResult.Running;
		}
		// Example: decorator Failure on the first tick returns Success, idx0 becomes 2 and Tick4
		// runs in the same pass.
		case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		// Example: decorator Running and node 3 returning Success gives Reset3, so init3 is true
		// again and node 3 starts over on the next tick.
		default: switch (Tick3(sender)) { case Behave.Runtime.BehaveResult.Success: Reset3(sender); break; case Behave.Runtime.BehaveResult.Failure: Reset3(sender); break; } init2 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent first, then its child node 3.
	/// </summary>
	void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(32, sender, string.Empty, 1f);
		Reset3(sender);
		rst2 = false;
	}
	/** leaf node */
	bool rst3 = false;
	/// <summary>
	/// Leaf for action 10 with float 1, ticked only from Tick2, with the same init and reset
	/// handling as Tick1.
	/// </summary>
	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(10, init3, sender, string.Empty, 1f);
		sender.LastTickedAction = 10;
		init3 = result != BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { Reset3(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(10, sender, string.Empty, 1f);
		rst3 = false;
	}
	
	bool rst4 = false;
	/// <summary>
	/// Leaf for action 16 with float 0, the third child of the root.
	/// </summary>
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result = sender.TickAgent(16, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 16;
		init4 = result != BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { Reset4(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(16, sender, string.Empty, 0f);
		rst4 = false;
	}
	
	bool rst5 = false;
	/// <summary>
	/// Leaf for action 12 with float 0 and the last child of the root; its Success makes idx0 reach
	/// 4 and the root succeed.
	/// </summary>
	Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(12, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 12;
		init5 = result != BehaveResult.Running;
		
		if (result == Behave.Runtime.BehaveResult.Success) { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result == Behave.Runtime.BehaveResult.Failure) { Reset5(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(12, sender, string.Empty, 0f);
		rst5 = false;
	}
	
}

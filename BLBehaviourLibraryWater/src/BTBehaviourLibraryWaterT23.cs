/*
 * Runs one Behave behaviour tree step by step, walking a chain of hand-unrolled node methods. Tick
 * publishes the agent and data, runs the chain from Tick0 and clears them again. Reset rewinds the
 * same chain, or is put off until Tick finishes if it is called during a tick. The root is a
 * two-step sequence: a WhileAlive-decorated sequence of an out-of-range branch (ref4) and an
 * in-range branch (ref8 under WhileNotCreative, then ref9), followed by the reference tree ref10.
 * Decorator work goes by numeric ID through the sender tree's TickAgent/ResetAgent to init, tick
 * and reset delegates. The Set*Forward methods or ReflectForwards install those delegates, and
 * ResetForwards clears them.
 */
using System;
using Behave.Runtime;


/// <summary>
/// Library node reference methods file.
/// </summary>

//------------------------------------------------------------------------------
//---------------------------- [GENERATED CODE] --------------------------------
//------------------------------------------------------------------------------
/// <summary>
/// DO NOT MODIFY THIS FILE - EVER!
/// 
/// Your changes will be lost if this code is regenerated.
/// </summary>
//

/// <summary>
/// Library reference methods, conditions and actions for the WATER/WaterDinoBehaviour Tree with Context
/// </summary>
/// <title>WaterDinoBehaviourLibrary</title>
public class BTBehaviourLibraryWaterT23 : global::Behave.Runtime.Tree {
	/// <summary>
	/// Per-call scratch state. activeID and the two parameters describe the node inside TickAgent
	/// or ResetAgent. activeAgent and activeData are set only for the length of Tick or Reset and
	/// are set back to null afterwards.
	/// </summary>
	private float activeFloatParameter;
	private global::Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private global::Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of every Tick and exposed through LastTickTime.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick runs Tick0. When Reset sees it, Reset does not rewind
	/// nodes under a running tick; it sets resetRequest instead, and Tick then does the reset once
	/// it has finished.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag passed into the most recent TickAgent call, readable through TickInit.
	/// It is separate from the per-decorator init1/init3/init5/init7 flags.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Forward delegates, three per node ID. The init forward runs only when TickAgent's init flag
	/// is true. The tick forward produces the node's result. The reset forward is used by
	/// ResetAgent. A null tick or reset field makes TickAgent or ResetAgent fall back to the
	/// agent's own Tick or Reset.
	/// </summary>
	private global::Behave.Runtime.TickForward AIFStop;
	private global::Behave.Runtime.TickForward ATFStop;
	private global::Behave.Runtime.ResetForward ARFStop;
	private global::Behave.Runtime.TickForward AIFWait;
	private global::Behave.Runtime.TickForward ATFWait;
	private global::Behave.Runtime.ResetForward ARFWait;
	private global::Behave.Runtime.TickForward AIFStartAnimation;
	private global::Behave.Runtime.TickForward ATFStartAnimation;
	private global::Behave.Runtime.ResetForward ARFStartAnimation;
	private global::Behave.Runtime.TickForward AIFWalkRandomDir;
	private global::Behave.Runtime.TickForward ATFWalkRandomDir;
	private global::Behave.Runtime.ResetForward ARFWalkRandomDir;
	private global::Behave.Runtime.TickForward AIFSeekTarget;
	private global::Behave.Runtime.TickForward ATFSeekTarget;
	private global::Behave.Runtime.ResetForward ARFSeekTarget;
	private global::Behave.Runtime.TickForward AIFAttack;
	private global::Behave.Runtime.TickForward ATFAttack;
	private global::Behave.Runtime.ResetForward ARFAttack;
	private global::Behave.Runtime.TickForward AIFEvadeTarget;
	private global::Behave.Runtime.TickForward ATFEvadeTarget;
	private global::Behave.Runtime.ResetForward ARFEvadeTarget;
	private global::Behave.Runtime.TickForward AIFDieEffect;
	private global::Behave.Runtime.TickForward ATFDieEffect;
	private global::Behave.Runtime.ResetForward ARFDieEffect;
	private global::Behave.Runtime.TickForward AIFNotifyDeath;
	private global::Behave.Runtime.TickForward ATFNotifyDeath;
	private global::Behave.Runtime.ResetForward ARFNotifyDeath;
	private global::Behave.Runtime.TickForward AIFAdjustExperience;
	private global::Behave.Runtime.TickForward ATFAdjustExperience;
	private global::Behave.Runtime.ResetForward ARFAdjustExperience;
	private global::Behave.Runtime.TickForward AIFDestroy;
	private global::Behave.Runtime.TickForward ATFDestroy;
	private global::Behave.Runtime.ResetForward ARFDestroy;
	private global::Behave.Runtime.TickForward DIFDuration;
	private global::Behave.Runtime.TickForward DTFDuration;
	private global::Behave.Runtime.ResetForward DRFDuration;
	private global::Behave.Runtime.TickForward DIFWhileAlive;
	private global::Behave.Runtime.TickForward DTFWhileAlive;
	private global::Behave.Runtime.ResetForward DRFWhileAlive;
	private global::Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private global::Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private global::Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private global::Behave.Runtime.TickForward DIFWhileTargetInRange;
	private global::Behave.Runtime.TickForward DTFWhileTargetInRange;
	private global::Behave.Runtime.ResetForward DRFWhileTargetInRange;
	private global::Behave.Runtime.TickForward DIFWhileNotCreative;
	private global::Behave.Runtime.TickForward DTFWhileNotCreative;
	private global::Behave.Runtime.ResetForward DRFWhileNotCreative;

	/// <summary>
	/// Index of the TickN node most recently entered through SetActiveComponent, or -1 before the
	/// first tick. These indices (0 to 10) are a different numbering from the node IDs (1 to 20)
	/// that TickAgent switches on, so component 9 is Tick9, not StopAction.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 means no TickAgent or ResetAgent call is in progress; both methods set it back to -1
	/// before returning.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Written through the ActiveContext setter (Tick6 sets it on sender); Reset puts it back to
	/// Unknown.
	/// </summary>
	private global::BLBehaviourLibraryWater.ContextType activeContext = global::BLBehaviourLibraryWater.ContextType.Unknown;
	/// <summary>
	/// Written through the LastTickedAction setter and set back to Unknown by Reset.
	/// </summary>
	private global::BLBehaviourLibraryWater.ActionType lastTickedAction = global::BLBehaviourLibraryWater.ActionType.Unknown;
	private global::BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = global::BLBehaviourLibraryWater.DecoratorType.Unknown;
	/// <summary>
	/// Context value that Tick6 copies into sender.ActiveContext each time it runs. Reset sets it
	/// back to Unknown, and because it is public it can be assigned from outside between ticks.
	/// </summary>
	public global::BLBehaviourLibraryWater.ContextType c6p0 = global::BLBehaviourLibraryWater.ContextType.Unknown;
	/// <summary>
	/// Calls Behave.Runtime.Core.Init first, then the base Init with the agent. When reflectAgent
	/// is true it also reflects the agent for forwards; ReflectForwards does nothing if the agent
	/// is null.
	/// </summary>
	internal BTBehaviourLibraryWaterT23(global::Behave.Runtime.IAgent agent, bool reflectAgent){
		// initialize node library
		global::Behave.Runtime.Core.Init();
		// node was forced to manually reset
		if (resetRequest) { /*Empty*/ }
		// agent is not required on init, but it must be defined before first use
		Init(agent);
		// reflect for agent forwards
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
/// <summary>
/// Shortcut that always reflects the agent for forwards.
/// </summary>
internal BTBehaviourLibraryWaterT23(global::Behave.Runtime.IAgent agent)
		: this(agent, true){
	}
	
	/// <summary>
	/// Per-decorator init flags. True means the next TickAgent call for that decorator passes
	/// init=true, so its init forward runs. The TickN method sets the flag to false while the
	/// decorated branch keeps running, and the matching ResetN sets it back to true.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Reference subtrees are created with the instance and ticked by Tick4, Tick8, Tick9 and
	/// Tick10. SetActiveComponent exposes the one being ticked as ActiveReferenceTree.
	/// </summary>
	private global::BTBehaviourLibraryWaterT6 ref4 = new global::BTBehaviourLibraryWaterT6();
	private bool init5 = true;
	private bool init7 = true;
	private global::BTBehaviourLibraryWaterT8 ref8 = new global::BTBehaviourLibraryWaterT8();
	private global::BTBehaviourLibraryWaterT9 ref9 = new global::BTBehaviourLibraryWaterT9();
	private global::BTBehaviourLibraryWaterT0 ref10 = new global::BTBehaviourLibraryWaterT0();
/// <summary>
/// Only initialises the node library; there is no base Init with an agent and no forward reflection
/// on this path.
/// </summary>
internal BTBehaviourLibraryWaterT23(){
		// initialize node library
		global::Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Reports the library's ActionType enum as the type of this tree's actions.
	/// </summary>
	public override Type LibraryActions { get { return typeof(global::BLBehaviourLibraryWater.ActionType); } }
	// check if tree ticking process
	public override bool TickActive { get { return tickActive; } }
	// currently active context
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = ((global::BLBehaviourLibraryWater.ContextType)value); } }
	
	/// Evaluation frequency of the tree in seconds
	public override float Frequency { get { return 5F; } }
	
	
	// currently ticked node ID
	public override int ActiveID { get { return activeID; } } 	 
	
	// string param for ticked node
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	
	// float param for ticked node
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	
	// tick agent reference
	public override IAgent ActiveAgent { get { return activeAgent; } }

	// tick tree data
	public override object ActiveData { get { return activeData; } }

	// last ticked node for action
	public override int LastTickedAction	{ 	get { return (int)lastTickedAction; }
												// Setting the action also overwrites lastTicked, so
												// LastTicked reports whichever of action or
												// decorator was set most recently.
												set { lastTickedAction = (global::BLBehaviourLibraryWater.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	// last ticked node for decorator
	public override int LastTickedDecorator	{ 	get { return (int)lastTickedDecorator; }
												// Same pattern as the action setter. In this tree
												// Tick1, Tick3, Tick5 and Tick7 set this on sender
												// right after each decorator tick.
												set { lastTickedDecorator = (global::BLBehaviourLibraryWater.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	
	// last ticked node
	public override int LastTicked { get { return lastTicked; } }

	// last time the tree was ticked
	public override float LastTickTime { get { return lastTickTime; } }
	
	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name { get { return "WATER/WaterDinoBehaviour"; } }
	
	public override string ToString(){
		return Name;
	}

	// active component
	public override int ActiveComponent { get { return activeComponent; } }

	// init flag
	public override bool TickInit { get { return init; } }

	// active reference tree
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	// data structure size, bytes
	public override int DataSize { get { return 364; } }

	// debug info available
	public override bool DebugAvailable { get { return false; } }

	// assets, object[]
	public override byte[] AssetData { get { return null; } }

	// is it a plugin or not
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Records which TickN node is running and points activeReferenceTree at the subtree that node
	/// ticks. Every TickN calls this on entry, before its child runs, so during a reference tick
	/// the field already names that subtree.
	/// </summary>
	private void SetActiveComponent(int id){
		activeComponent = id;
		
		switch(id){
			case 4:{
				activeReferenceTree = this.ref4;
				break;
			}
			case 8:{
				activeReferenceTree = this.ref8;
				break;
			}
			case 9:{
				activeReferenceTree = this.ref9;
				break;
			}
			case 10:{
				activeReferenceTree = this.ref10;
				break;
			}
			// Components 0, 1, 2, 3, 5, 6 and 7 own no reference subtree, so ActiveReferenceTree
			// is null while one of them was entered last.
			default:{
				activeReferenceTree = null;
				break;
			}
		}
	}
	
	/// <summary>
	/// Tick the specified agent, data and state.
	/// </summary>
	/// <param name="agent">Agent.</param>
	/// <param name="sender">Sender.</param>
	/// <param name="data">Data.</param>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data){
		// Marks the tick as active so that a Reset arriving during Tick0 is put off rather than
		// rewinding nodes in the middle of the walk.
		tickActive = true;
		activeAgent = agent; // needed only for parameter-free tick actions
		activeData = data; // same as above
		// The timestamp is taken before any node runs, so forwards see the time of this tick
		// through LastTickTime.
		lastTickTime = Resources.Time;
		// Tick0 runs at most one child of the root sequence per call; Running means Tick should be
		// called again later.
		BehaveResult result = this.Tick0(sender);
		// Agent and data are dropped before any put-off Reset, which installs its own agent and
		// data from the same arguments.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Runs a reset that was requested while tickActive was true. tickActive is already false
		// here, so Reset goes ahead instead of being put off again.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}
	
	/// <summary>
	/// Resets the tree, agent, data
	/// </summary>
	/// <param name="agent">Agent.</param>
	/// <param name="sender">Sender.</param>
	/// <param name="data">Data.</param>
	public override void Reset(IAgent agent, Tree sender, object data){
		// When called during Tick, for example from a forward, the reset only sets resetRequest,
		// and Tick calls Reset again once Tick0 has returned.
		if (tickActive) {
			resetRequest = true;
			return;
		}
		
		// Cleared first so that a pending request is used up by this run.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 and the helpers below it read sender.ActiveAgent and sender.ActiveData; when
		// sender is this tree, those are the values assigned just above.
		this.Reset0(sender);
		activeData = null;
		activeAgent = null;

		// The bookkeeping goes back to Unknown after the nodes are rewound. This includes c6p0, so
		// the next Tick6 pushes Unknown as the context unless c6p0 is assigned again.
		lastTickedAction = global::BLBehaviourLibraryWater.ActionType.Unknown;
		lastTickedDecorator = global::BLBehaviourLibraryWater.DecoratorType.Unknown;
		activeContext = global::BLBehaviourLibraryWater.ContextType.Unknown;
		c6p0 = global::BLBehaviourLibraryWater.ContextType.Unknown;
	}
	
	/// <summary>
	/// Executes a leaf action node in the tree
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender,
string stringParameter, float floatParameter){
		// Success is only a starting value: every branch of the switch below assigns result before
		// the method returns.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		// Stored so forwards can read TickInit. The decorator ticks in this class pass their initN
		// flag, which is true on a node's first tick after a reset.
		this.init = init; // init request
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each case runs the init forward only when init is true. If that forward returns Failure,
		// the break leaves the switch with Failure and the tick forward is not called. Otherwise
		// the tick forward decides the result, or sender.ActiveAgent.Tick(sender) does when no
		// tick forward is set. Example: a first tick of ID 14 whose init forward returns Success
		// and that has no tick forward returns whatever the agent's Tick returns.
		switch(id){
			case 9:{ // StopAction
				if (init && AIFStop != null) { // init
					if (AIFStop(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFStop != null) {
					result = ATFStop(sender);
				} else {
					// Without a tick forward, the agent's own Tick handles the node. In the calls
					// this class makes, sender is the tree running TickAgent, so its ActiveID and
					// parameters describe this node.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 10:{ // WaitAction
				if (init && AIFWait != null) { // init
					if (AIFWait(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFWait != null) {
					result = ATFWait(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 8:{ // StartAnimationAction
				if (init && AIFStartAnimation != null) { // init
					if (AIFStartAnimation(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 11:{ // WalkRandomDirAction
				if (init && AIFWalkRandomDir != null) { // init
					if (AIFWalkRandomDir(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 7:{ // SeekTargetAction
				if (init && AIFSeekTarget != null) { // init
					if (AIFSeekTarget(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFSeekTarget != null) {
					result = ATFSeekTarget(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 2:{ // AttackAction
				if (init && AIFAttack != null) { // init
					if (AIFAttack(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFAttack != null) {
					result = ATFAttack(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 5:{ // EvadeTargetAction
				if (init && AIFEvadeTarget != null) { // init
					if (AIFEvadeTarget(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 4:{ // DieEffectAction
				if (init && AIFDieEffect != null) { // init
					if (AIFDieEffect(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 6:{ // NotifyDeathAction
				if (init && AIFNotifyDeath != null) { // init
					if (AIFNotifyDeath(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 1:{ // AdjustExperienceAction
				if (init && AIFAdjustExperience != null) { // init
					if (AIFAdjustExperience(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFAdjustExperience != null) {
					result = ATFAdjustExperience(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 3:{ // DestroyAction
				if (init && AIFDestroy != null) { // init
					if (AIFDestroy(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFDestroy != null) {
					result = ATFDestroy(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 13:{ // DurationDecorator
				if (init && DIFDuration != null) { // init
					if (DIFDuration(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (DTFDuration != null) {
					result = DTFDuration(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 14:{ // WhileAliveDecorator
				if (init && DIFWhileAlive != null) { // init
					if (DIFWhileAlive(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (DTFWhileAlive != null) {
					result = DTFWhileAlive(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 20:{ // WhileTargetNotInRangeDecorator
				if (init && DIFWhileTargetNotInRange != null) { // init
					if (DIFWhileTargetNotInRange(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (DTFWhileTargetNotInRange != null) {
					result = DTFWhileTargetNotInRange(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 18:{ // WhileTargetInRangeDecorator
				if (init && DIFWhileTargetInRange != null) { // init
					if (DIFWhileTargetInRange(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (DTFWhileTargetInRange != null) {
					result = DTFWhileTargetInRange(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 16:{ // WhileNotCreativeDecorator
				if (init && DIFWhileNotCreative != null) { // init
					if (DIFWhileNotCreative(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (DTFWhileNotCreative != null) {
					result = DTFWhileNotCreative(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// An ID outside the 16 handled ones is logged and fails the node instead of throwing.
			default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}
		// Cleared after the call, so ActiveID reads -1 and the string and float are empty and zero
		// between node calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;
		return result;
	}
	
	/// <summary>
	/// Resets the specified agent state based on node ID.
	/// </summary>
	/// <param name="id">Node ID.</param>
	/// <param name="sender">Calling tree.</param>
	/// <param name="stringParameter">Optional param.</param>
	/// <param name="floatParameter">Optional param.</param>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter){
		// Sets the active ID and parameters the same way TickAgent does. If a reset forward is
		// installed for the ID, it calls that forward and returns at once. Otherwise, and for any
		// ID not in the switch, the agent's own Reset handles it. Unlike TickAgent, an unknown ID
		// is not logged.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case 9:{ // StopAction
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 10:{ // WaitAction
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 8:{ // StartAnimationAction
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 11:{ // WalkRandomDirAction
				if (ARFWalkRandomDir != null) {
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 7:{ // SeekTargetAction
				if (ARFSeekTarget != null) {
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 2:{ // AttackAction
				if (ARFAttack != null) {
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 5:{ // EvadeTargetAction
				if (ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 4:{ // DieEffectAction
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 6:{ // NotifyDeathAction
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 1:{ // AdjustExperienceAction
				if (ARFAdjustExperience != null) {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 3:{ // DestroyAction
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 13:{ // DurationDecorator
				if (DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 14:{ // WhileAliveDecorator
				if (DRFWhileAlive != null) {
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 20:{ // WhileTargetNotInRangeDecorator
				if (DRFWhileTargetNotInRange != null) {
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 18:{ // WhileTargetInRangeDecorator
				if (DRFWhileTargetInRange != null) {
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 16:{ // WhileNotCreativeDecorator
				if (DRFWhileNotCreative != null) {
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// default agent reset
		sender.ActiveAgent.Reset(sender);
		// Reached only on the agent-reset path; the forward path above returns after setting
		// activeID alone.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;
	}
	
	/// <summary>
	/// Sets init method reference
	/// </summary>
	public override bool SetInitForward(int id, TickForward init){
		// Installs the init forward for one node ID, or removes it when given null, and returns
		// true. For an ID this tree does not use, it changes nothing and returns false. Example:
		// SetInitForward(14, f) stores f in DIFWhileAlive and returns true, while
		// SetInitForward(12, f) returns false.
		switch(id){
			case 9:{ // StopAction
				AIFStop = init;
				break;
			}
			case 10:{ // WaitAction
				AIFWait = init;
				break;
			}
			case 8:{ // StartAnimationAction
				AIFStartAnimation = init;
				break;
			}
			case 11:{ // WalkRandomDirAction
				AIFWalkRandomDir = init;
				break;
			}
			case 7:{ // SeekTargetAction
				AIFSeekTarget = init;
				break;
			}
			case 2:{ // AttackAction
				AIFAttack = init;
				break;
			}
			case 5:{ // EvadeTargetAction
				AIFEvadeTarget = init;
				break;
			}
			case 4:{ // DieEffectAction
				AIFDieEffect = init;
				break;
			}
			case 6:{ // NotifyDeathAction
				AIFNotifyDeath = init;
				break;
			}
			case 1:{ // AdjustExperienceAction
				AIFAdjustExperience = init;
				break;
			}
			case 3:{ // DestroyAction
				AIFDestroy = init;
				break;
			}
			case 13:{ // DurationDecorator
				DIFDuration = init;
				break;
			}
			case 14:{ // WhileAliveDecorator
				DIFWhileAlive = init;
				break;
			}
			case 20:{ // WhileTargetNotInRangeDecorator
				DIFWhileTargetNotInRange = init;
				break;
			}
			case 18:{ // WhileTargetInRangeDecorator
				DIFWhileTargetInRange = init;
				break;
			}
			case 16:{ // WhileNotCreativeDecorator
				DIFWhileNotCreative = init;
				break;
			}
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Sets tick method reference
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick){
		// Same ID mapping as SetInitForward, for tick forwards; a null tick forward makes
		// TickAgent fall back to the agent's Tick.
		switch(id){
			case 9:{ // StopAction
				ATFStop = tick;
				break;
			}
			case 10:{ // WaitAction
				ATFWait = tick;
				break;
			}
			case 8:{ // StartAnimationAction
				ATFStartAnimation = tick;
				break;
			}
			case 11:{ // WalkRandomDirAction
				ATFWalkRandomDir = tick;
				break;
			}
			case 7:{ // SeekTargetAction
				ATFSeekTarget = tick;
				break;
			}
			case 2:{ // AttackAction
				ATFAttack = tick;
				break;
			}
			case 5:{ // EvadeTargetAction
				ATFEvadeTarget = tick;
				break;
			}
			case 4:{ // DieEffectAction
				ATFDieEffect = tick;
				break;
			}
			case 6:{ // NotifyDeathAction
				ATFNotifyDeath = tick;
				break;
			}
			case 1:{ // AdjustExperienceAction
				ATFAdjustExperience = tick;
				break;
			}
			case 3:{ // DestroyAction
				ATFDestroy = tick;
				break;
			}
			case 13:{ // DurationDecorator
				DTFDuration = tick;
				break;
			}
			case 14:{ // WhileAliveDecorator
				DTFWhileAlive = tick;
				break;
			}
			case 20:{ // WhileTargetNotInRangeDecorator
				DTFWhileTargetNotInRange = tick;
				break;
			}
			case 18:{ // WhileTargetInRangeDecorator
				DTFWhileTargetInRange = tick;
				break;
			}
			case 16:{ // WhileNotCreativeDecorator
				DTFWhileNotCreative = tick;
				break;
			}
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Sets reset method reference
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset){
		// Same ID mapping, for reset forwards; with null, ResetAgent falls back to the agent's
		// Reset.
		switch(id){
			case 9:{ // StopAction
				ARFStop = reset;
				break;
			}
			case 10:{ // WaitAction
				ARFWait = reset;
				break;
			}
			case 8:{ // StartAnimationAction
				ARFStartAnimation = reset;
				break;
			}
			case 11:{ // WalkRandomDirAction
				ARFWalkRandomDir = reset;
				break;
			}
			case 7:{ // SeekTargetAction
				ARFSeekTarget = reset;
				break;
			}
			case 2:{ // AttackAction
				ARFAttack = reset;
				break;
			}
			case 5:{ // EvadeTargetAction
				ARFEvadeTarget = reset;
				break;
			}
			case 4:{ // DieEffectAction
				ARFDieEffect = reset;
				break;
			}
			case 6:{ // NotifyDeathAction
				ARFNotifyDeath = reset;
				break;
			}
			case 1:{ // AdjustExperienceAction
				ARFAdjustExperience = reset;
				break;
			}
			case 3:{ // DestroyAction
				ARFDestroy = reset;
				break;
			}
			case 13:{ // DurationDecorator
				DRFDuration = reset;
				break;
			}
			case 14:{ // WhileAliveDecorator
				DRFWhileAlive = reset;
				break;
			}
			case 20:{ // WhileTargetNotInRangeDecorator
				DRFWhileTargetNotInRange = reset;
				break;
			}
			case 18:{ // WhileTargetInRangeDecorator
				DRFWhileTargetInRange = reset;
				break;
			}
			case 16:{ // WhileNotCreativeDecorator
				DRFWhileNotCreative = reset;
				break;
			}
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Reflects for init, tick and reset methods
	/// </summary>
	public override void ReflectForwards(object target){
		// A null target is ignored. The ID-name pairs listed here are the same pairs used in the
		// case labels of TickAgent, ResetAgent and the Set*Forward methods.
		if (target != null) {
			base.ReflectForwards(target, 9, "StopAction");
			base.ReflectForwards(target, 10, "WaitAction");
			base.ReflectForwards(target, 8, "StartAnimationAction");
			base.ReflectForwards(target, 11, "WalkRandomDirAction");
			base.ReflectForwards(target, 7, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 5, "EvadeTargetAction");
			base.ReflectForwards(target, 4, "DieEffectAction");
			base.ReflectForwards(target, 6, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 3, "DestroyAction");
			base.ReflectForwards(target, 13, "DurationDecorator");
			base.ReflectForwards(target, 14, "WhileAliveDecorator");
			base.ReflectForwards(target, 20, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 18, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 16, "WhileNotCreativeDecorator");
		}
	}
	
	/// <summary>
	/// Clears the inits, ticks and resets from the target
	/// </summary>
	public override void ResetForwards(object target){
		// Passes each of the 48 forward fields, three per node ID, by reference to
		// Resources.ClearDelegate along with target, so the field can be changed in place. The
		// list covers every forward field declared above.
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFDestroy, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFDestroy, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFDestroy, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileAlive, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileAlive, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileAlive, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetNotInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetNotInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetNotInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DIFWhileNotCreative, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.DTFWhileNotCreative, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.DRFWhileNotCreative, target);
	}
	/// <summary>
	/// Position in the root sequence: 0 runs Tick1, 1 runs Tick10, and any other value makes Tick0
	/// reset and report Success.
	/// </summary>
	private int idx0;
	// root
	private BehaveResult Tick0(Tree sender){
		// Marked before anything else so that a Reset0 triggered during this tick actually rewinds
		// the children.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0){
			case 0: result = this.Tick1(sender); break;
			case 1: result = this.Tick10(sender); break;
			default: this.Reset0(sender); return BehaveResult.Success;
		}
		switch(result){
			// A child's success moves the index on but still reports Running unless it was the
			// last child, so the root takes one child per Tick call. Example: with idx0 at 0, a
			// successful Tick1 makes idx0 1 and returns Running. The next Tick runs Tick10, and
			// its success makes idx0 2, which resets the sequence to 0 and returns Success.
			case BehaveResult.Success: idx0++; if(idx0 >= 2){ this.Reset0(sender); return BehaveResult.Success; }else{ 
			return BehaveResult.Running; }
			// Any child failure rewinds the whole sequence and fails the root.
			case BehaveResult.Failure: this.Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// rst0 is true only between a Tick0 and the next completed Reset0. The guard means agent
	/// resets and reference-tree resets are not called for a branch that never ran since the last
	/// reset.
	/// </summary>
	private bool rst0;
	private void Reset0(Tree sender){
		if(!rst0){ return; }
		idx0 = 0;
		// Children are reset in tree order; each ResetN returns at once if its node has not run.
		this.Reset1(sender);
		this.Reset10(sender);
		rst0 = false;
	}

	private bool rst1;
	// -
	private BehaveResult Tick1(Tree sender){
		// The WhileAlive decorator (ID 14) is evaluated through sender.TickAgent on every call,
		// and its result decides how the child sequence Tick2 is run.
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(14, this.init1, sender, string.Empty, 0F); // WhileAliveDecorator
		// Recorded after the call, so LastTickedDecorator still holds the previous value while the
		// decorator's own forward runs.
		sender.LastTickedDecorator = 14; // WhileAliveDecorator
		switch(result){
			case BehaveResult.Success:
				// On decorator Success the child's result is passed up, and the whole node is
				// reset once the child finishes.
				switch(this.Tick2(sender)){
					case BehaveResult.Success: this.Reset1(sender); return BehaveResult.Success;
					case BehaveResult.Failure: this.Reset1(sender); return BehaveResult.Failure;
					// Keeping init1 false while the branch runs means the decorator's init forward
					// fires only on the first tick after a reset.
					default: init1 = false; return BehaveResult.Running;
				}
			// When the decorator reports Failure, the branch is reset and reported as Success, so
			// the root sequence moves on to Tick10 instead of failing.
			case BehaveResult.Failure: this.Reset1(sender); return BehaveResult.Success;
			// For any other decorator result, Running included, the child still runs. If the child
			// finishes, only the child is reset so that it restarts next time, and this node keeps
			// reporting Running.
			default:
				switch(this.Tick2(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure: this.Reset2(sender); break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds the decorator: restores init1, has ID 14 reset through sender.ResetAgent, and resets
	/// the child sequence.
	/// </summary>
	private void Reset1(Tree sender){
		if(!rst1){ return; }
		init1 = true;
		sender.ResetAgent(14, sender, string.Empty, 0F); // WhileAliveDecorator
		this.Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Position in the inner sequence: 0 runs Tick3 (the not-in-range branch), 1 runs Tick5 (the
	/// in-range branch).
	/// </summary>
	private int idx2;
	// --
	private BehaveResult Tick2(Tree sender){
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2){
			case 0: result = this.Tick3(sender); break;
			case 1: result = this.Tick5(sender); break;
			default: this.Reset2(sender); return BehaveResult.Success;
		}
		switch(result){
			// Same stepping as Tick0: after Tick3 succeeds, the sequence returns Running and
			// reaches Tick5 only on the next call.
			case BehaveResult.Success: idx2++; if(idx2 >= 2){ this.Reset2(sender); return BehaveResult.Success; }else{ 
			return BehaveResult.Running; }
			case BehaveResult.Failure: this.Reset2(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private bool rst2;
	private void Reset2(Tree sender){
		if(!rst2){ return; }
		idx2 = 0;
		this.Reset3(sender);
		this.Reset5(sender);
		rst2 = false;
	}

	private bool rst3;
	// ---
	private BehaveResult Tick3(Tree sender){
		// Same decorator pattern as Tick1, for WhileTargetNotInRange (ID 20) wrapping the
		// reference tree in Tick4.
		rst3 = true;
		SetActiveComponent(3);
		// 25F goes in as the float parameter, which the forward can read through
		// ActiveFloatParameter while the call lasts; Reset3 passes the same value to ResetAgent.
		BehaveResult result = sender.TickAgent(20, this.init3, sender, string.Empty, 25F); // WhileTargetNotInRangeDecorator
		sender.LastTickedDecorator = 20; // WhileTargetNotInRangeDecorator
		switch(result){
			case BehaveResult.Success:
				switch(this.Tick4(sender)){
					case BehaveResult.Success: this.Reset3(sender); return BehaveResult.Success;
					case BehaveResult.Failure: this.Reset3(sender); return BehaveResult.Failure;
					default: init3 = false; return BehaveResult.Running;
				}
			// A Failure from this decorator ends the step with Success, so Tick2 moves on to
			// Tick5.
			case BehaveResult.Failure: this.Reset3(sender); return BehaveResult.Success;
			default:
				switch(this.Tick4(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure: this.Reset4(sender); break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset3(Tree sender){
		if(!rst3){ return; }
		init3 = true;
		sender.ResetAgent(20, sender, string.Empty, 25F); // WhileTargetNotInRangeDecorator
		this.Reset4(sender);
		rst3 = false;
	}

	private bool rst4;
	// ----
	private BehaveResult Tick4(Tree sender){
		// Ticks reference tree ref4 with the sender's agent and data. A finished result resets
		// ref4 through Reset4 so its next tick starts over, while Running leaves rst4 set for a
		// later reset.
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = this.ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData); // T6
		switch(result){
			case BehaveResult.Success: this.Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: this.Reset4(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Guarded by rst4, so ref4.Reset is called only if Tick4 ran since the last reset.
	/// </summary>
	private void Reset4(Tree sender){
		if(!rst4){ return; }
		this.ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}

	private bool rst5;
	// ==
	private BehaveResult Tick5(Tree sender){
		// Decorator pattern again, for WhileTargetInRange (ID 18, float 25) wrapping the sequence
		// in Tick6. Its Failure likewise becomes Success, which makes idx2 reach 2 and ends Tick2
		// with Success.
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(18, this.init5, sender, string.Empty, 25F); // WhileTargetInRangeDecorator
		sender.LastTickedDecorator = 18; // WhileTargetInRangeDecorator
		switch(result){
			case BehaveResult.Success:
				switch(this.Tick6(sender)){
					case BehaveResult.Success: this.Reset5(sender); return BehaveResult.Success;
					case BehaveResult.Failure: this.Reset5(sender); return BehaveResult.Failure;
					default: init5 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure: this.Reset5(sender); return BehaveResult.Success;
			default:
				switch(this.Tick6(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure: this.Reset6(sender); break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Besides the decorator, it resets Tick6, which in turn reaches ref8 and ref9 through Reset7
	/// and Reset9.
	/// </summary>
	private void Reset5(Tree sender){
		if(!rst5){ return; }
		init5 = true;
		sender.ResetAgent(18, sender, string.Empty, 25F); // WhileTargetInRangeDecorator
		this.Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Position in the in-range sequence: 0 runs Tick7, 1 runs Tick9.
	/// </summary>
	private int idx6;
	// ===
	private BehaveResult Tick6(Tree sender){
		rst6 = true;
		SetActiveComponent(6);
		// The context is pushed on every Tick6 call, before either child runs, so both children
		// see c6p0 as sender.ActiveContext. Example: with c6p0 left at Unknown after Reset,
		// sender.ActiveContext becomes (int)ContextType.Unknown.
		sender.ActiveContext = (int)c6p0;
		BehaveResult result;
		switch(idx6){
			case 0: result = this.Tick7(sender); break;
			case 1: result = this.Tick9(sender); break;
			default: this.Reset6(sender); return BehaveResult.Success;
		}
		switch(result){
			case BehaveResult.Success: idx6++; if(idx6 >= 2){ this.Reset6(sender); return BehaveResult.Success; }else{ 
			return BehaveResult.Running; }
			// A failing child rewinds this sequence. Tick5 then reports Failure if its decorator
			// returned Success, and Running otherwise.
			case BehaveResult.Failure: this.Reset6(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private bool rst6;
	private void Reset6(Tree sender){
		if(!rst6){ return; }
		idx6 = 0;
		this.Reset7(sender);
		this.Reset9(sender);
		rst6 = false;
	}

	private bool rst7;
	// ====
	private BehaveResult Tick7(Tree sender){
		// Decorator pattern for WhileNotCreative (ID 16, float 0) around ref8. A Failure here
		// becomes Success, so Tick6 moves on to ref9 in Tick9.
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(16, this.init7, sender, string.Empty, 0F); // WhileNotCreativeDecorator
		sender.LastTickedDecorator = 16; // WhileNotCreativeDecorator
		switch(result){
			case BehaveResult.Success:
				switch(this.Tick8(sender)){
					case BehaveResult.Success: this.Reset7(sender); return BehaveResult.Success;
					case BehaveResult.Failure: this.Reset7(sender); return BehaveResult.Failure;
					default: init7 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure: this.Reset7(sender); return BehaveResult.Success;
			default:
				switch(this.Tick8(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure: this.Reset8(sender); break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset7(Tree sender){
		if(!rst7){ return; }
		init7 = true;
		sender.ResetAgent(16, sender, string.Empty, 0F); // WhileNotCreativeDecorator
		this.Reset8(sender);
		rst7 = false;
	}

	private bool rst8;
	// =====
	private BehaveResult Tick8(Tree sender){
		// Same reference-node pattern as Tick4, for ref8.
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData); // T8
		switch(result){
			case BehaveResult.Success: this.Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: this.Reset8(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset8(Tree sender){
		if(!rst8){ return; }
		this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

	private bool rst9;
	// =======
	private BehaveResult Tick9(Tree sender){
		// Reference node for ref9, the second step of the Tick6 sequence; its Success makes idx6
		// reach 2 and completes that sequence.
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = this.ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData); // T9
		switch(result){
			case BehaveResult.Success: this.Reset9(sender); return BehaveResult.Success;
			case BehaveResult.Failure: this.Reset9(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset9(Tree sender){
		if(!rst9){ return; }
		this.ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}

	private bool rst10;
	// --------
	private BehaveResult Tick10(Tree sender){
		// Reference node for ref10, the root's second step. It runs only after Tick1 has returned
		// Success, and its Success completes the root.
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData); // T0
		switch(result){
			case BehaveResult.Success: this.Reset10(sender); return BehaveResult.Success;
			case BehaveResult.Failure: this.Reset10(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Called from Reset0 along with Reset1; rst10 keeps ref10 from being reset when the root never
	/// reached it.
	/// </summary>
	private void Reset10(Tree sender){
		if(!rst10){ return; }
		this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

}

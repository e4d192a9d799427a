/*
 * Runs a behaviour tree of decorators, sequences and four referenced subtrees. The root sequence
 * first runs a decorator (id 14) over a two-step sequence, then ticks subtree ref10. Those two
 * steps are a decorator (id 20) over subtree ref4, and a decorator (id 18) over a sequence. That
 * sequence sets a context, then runs a decorator (id 16) over ref8 and then subtree ref9.
 * Decorators dispatch through sender.TickAgent to forward delegates or the agent; subtrees get the
 * outer sender, agent and data. Tick and Reset wrap each pass, holding back a mid-tick reset.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWaterT20 : global::Behave.Runtime.Tree {
	/// <summary>
	/// Float parameter of the current TickAgent or ResetAgent call, e.g. 25 for ids 20 and 18 here;
	/// TickAgent clears it to 0 on return.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the Tick or Reset in progress; null outside those calls, which is what
	/// ActiveAgent and ActiveData report then.
	/// </summary>
	private global::Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private global::Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Resources.Time stored at the start of every Tick; Reset does not clear it.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds the more
	/// recent of the two.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick runs; a Reset arriving then just sets resetRequest, which
	/// Tick acts on after the pass.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Init flag of the latest TickAgent call, exposed as TickInit; not cleared when TickAgent
	/// returns.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Fifteen groups of three delegates, one group per id handled by TickAgent: the first is
	/// called on init, the second on every tick, the third on reset. Each stays null until a
	/// Set*Forward method or reflection fills it, and while null the agent handles that id.
	/// </summary>
	private global::Behave.Runtime.TickForward AIFStop;
	private global::Behave.Runtime.TickForward ATFStop;
	private global::Behave.Runtime.ResetForward ARFStop;
	private global::Behave.Runtime.TickForward AIFWait;
	private global::Behave.Runtime.TickForward ATFWait;
	private global::Behave.Runtime.ResetForward ARFWait;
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
	/// Number of the node entered last; -1 until the first pass.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id of the leaf call in progress; -1 outside TickAgent and ResetAgent.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private global::BLBehaviourLibraryWater.ContextType activeContext = global::BLBehaviourLibraryWater.ContextType.Unknown;
	private global::BLBehaviourLibraryWater.ActionType lastTickedAction = global::BLBehaviourLibraryWater.ActionType.Unknown;
	private global::BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = global::BLBehaviourLibraryWater.DecoratorType.Unknown;
	/// <summary>
	/// Context written into sender.ActiveContext every time node 6 ticks. It is public, so outside
	/// code can change it; within this class only Reset writes it, back to Unknown.
	/// </summary>
	public global::BLBehaviourLibraryWater.ContextType c6p0 = global::BLBehaviourLibraryWater.ContextType.Unknown;
	/// <summary>
	/// Core.Init runs before Init(agent); with reflectAgent set, the agent is passed to
	/// ReflectForwards, which ignores a null agent.
	/// </summary>
	internal BTBehaviourLibraryWaterT20(global::Behave.Runtime.IAgent agent, bool reflectAgent){
		global::Behave.Runtime.Core.Init();
		if (resetRequest) { /*Empty*/ }
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
/// <summary>
/// Same as the two-argument constructor with reflectAgent true.
/// </summary>
internal BTBehaviourLibraryWaterT20(global::Behave.Runtime.IAgent agent)
		: this(agent, true){
	}
	
	/// <summary>
	/// Although declared after the constructors, these initializers run before any constructor
	/// body, so every instance, including one made with the parameterless constructor, has its own
	/// subtree objects and starts with all init flags true.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Subtrees built with their parameterless constructors, so nothing here calls Init or
	/// reflection on them; SetActiveComponent maps nodes 4, 8, 9 and 10 to them.
	/// </summary>
	private global::BTBehaviourLibraryWaterT22 ref4 = new global::BTBehaviourLibraryWaterT22();
	private bool init5 = true;
	private bool init7 = true;
	private global::BTBehaviourLibraryWaterT21 ref8 = new global::BTBehaviourLibraryWaterT21();
	private global::BTBehaviourLibraryWaterT14 ref9 = new global::BTBehaviourLibraryWaterT14();
	private global::BTBehaviourLibraryWaterT0 ref10 = new global::BTBehaviourLibraryWaterT0();
/// <summary>
/// Only Core.Init: no Init(agent) and no reflection, so forwards must be supplied through the
/// Set*Forward methods.
/// </summary>
internal BTBehaviourLibraryWaterT20(){
		global::Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions { get { return typeof(global::BLBehaviourLibraryWater.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType without a range check; node 6 writes c6p0 through it
	/// on the sender, and Reset sets it to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = ((global::BLBehaviourLibraryWater.ContextType)value); } }
	
	public override float Frequency { get { return 5F; } }

	public override int ActiveID { get { return activeID; } } 	 
	
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	
	public override IAgent ActiveAgent { get { return activeAgent; } }

	public override object ActiveData { get { return activeData; } }

	/// <summary>
	/// Setting this or LastTickedDecorator also overwrites lastTicked, so LastTicked reports
	/// whichever was set last.
	/// </summary>
	public override int LastTickedAction	{ 	get { return (int)lastTickedAction; }
												set { lastTickedAction = (global::BLBehaviourLibraryWater.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	public override int LastTickedDecorator	{ 	get { return (int)lastTickedDecorator; }
												set { lastTickedDecorator = (global::BLBehaviourLibraryWater.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	
	public override int LastTicked { get { return lastTicked; } }

	public override float LastTickTime { get { return lastTickTime; } }
	
	public override string Name { get { return "WATER/Tentaclon"; } }
	
	public override string ToString(){
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }

	public override bool TickInit { get { return init; } }

	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize { get { return 364; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }

	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Records the node being entered. For the four nodes that wrap a subtree, it also exposes that
	/// subtree through ActiveReferenceTree, and every other node sets it back to null. Example:
	/// Tick7 sets 7 (null), then Tick8 sets 8 (ref8); the value stays ref8 until another node is
	/// entered.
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
			default:{
				activeReferenceTree = null;
				break;
			}
		}
	}
	
	/// <summary>
	/// One pass over the tree. Agent and data are stored so nodes can reach them through sender,
	/// Tick0 runs, and both are cleared before any held-back reset. A Reset called during Tick0
	/// only set resetRequest, and it runs here after tickActive drops, with the same agent, sender
	/// and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data){
		tickActive = true;
		activeAgent = agent; // needed only for parameter-free tick actions
		activeData = data; // same as above
		lastTickTime = Resources.Time;
		BehaveResult result = this.Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}
	
	/// <summary>
	/// During a tick this only records the request, so the idx counters are not rewound under nodes
	/// still on the call stack. Otherwise it runs Reset0 with agent and data in place, because leaf
	/// resets reach the agent through sender. It then returns the last ticked action, decorator,
	/// context and c6p0 to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data){
		if (tickActive) {
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		this.Reset0(sender);
		activeData = null;
		activeAgent = null;

		lastTickedAction = global::BLBehaviourLibraryWater.ActionType.Unknown;
		lastTickedDecorator = global::BLBehaviourLibraryWater.DecoratorType.Unknown;
		activeContext = global::BLBehaviourLibraryWater.ContextType.Unknown;
		c6p0 = global::BLBehaviourLibraryWater.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one of fifteen ids, ten marked as actions and five as decorators, in the same way
	/// for each. Id, init flag and parameters are held in fields while the call runs so a forward
	/// or agent can read them from sender, and all but the init flag are cleared on return.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender,
string stringParameter, float floatParameter){
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init; // init request
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case 9:{ // StopAction
				// A Failure from the init forward breaks out before the tick forward, so the call
				// fails without a tick. Any other init result goes on to the tick in the same
				// call, e.g. AIFStop Running, then ATFStop or the agent decides the result.
				if (init && AIFStop != null) { // init
					if (AIFStop(sender)==BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				if (ATFStop != null) {
					result = ATFStop(sender);
				} else {
					// With no tick forward the agent ticks itself, receiving sender so it can read
					// ActiveID and the parameters set above.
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
			// Decorator ids use the same dispatch as actions; only the node methods below treat
			// their results differently.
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
			// An id without a case is logged and the call fails; nothing is forwarded.
			default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}
		// Id and parameters are cleared so they are only visible during the call; the init field
		// keeps its value.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;
		return result;
	}
	
	/// <summary>
	/// Resets one id: its reset forward if set, else the sender's agent Reset. An id without a case
	/// is not logged here; it goes to the agent's Reset as well.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter){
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
		// Reached when the id has no reset forward or no case: the agent resets itself with
		// sender.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;
	}
	
	/// <summary>
	/// For a known id, stores the delegate, replacing any earlier one (null clears it), and returns
	/// true; an unknown id stores nothing and returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init){
		switch(id){
			case 9:{ // StopAction
				AIFStop = init;
				break;
			}
			case 10:{ // WaitAction
				AIFWait = init;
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
	/// Same id mapping and return value as SetInitForward, for the per-tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick){
		switch(id){
			case 9:{ // StopAction
				ATFStop = tick;
				break;
			}
			case 10:{ // WaitAction
				ATFWait = tick;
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
	/// Same id mapping and return value as SetInitForward, for the reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset){
		switch(id){
			case 9:{ // StopAction
				ARFStop = reset;
				break;
			}
			case 10:{ // WaitAction
				ARFWait = reset;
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
	/// Pairs each of the fifteen ids with a name string and passes them to the base
	/// Tree.ReflectForwards overload; a null target skips all of them.
	/// </summary>
	public override void ReflectForwards(object target){
		if (target != null) {
			base.ReflectForwards(target, 9, "StopAction");
			base.ReflectForwards(target, 10, "WaitAction");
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
	/// Passes all forty-five forward fields by reference to Resources.ClearDelegate together with
	/// target, so that helper can overwrite each field itself.
	/// </summary>
	public override void ResetForwards(object target){
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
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
	/// Step of the root sequence: 0 for node 1, 1 for node 10.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Root sequence. A child's Success moves idx0 on and returns Running, so node 10 is first
	/// ticked on the pass after node 1 succeeds; nothing here continues in the same pass. Success
	/// of node 10 or Failure of either child resets the root and passes the result up.
	/// </summary>
	private BehaveResult Tick0(Tree sender){
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0){
			case 0: result = this.Tick1(sender); break;
			case 1: result = this.Tick10(sender); break;
			// idx0 past both children: the sequence counts as finished, is rewound and succeeds.
			default: this.Reset0(sender); return BehaveResult.Success;
		}
		switch(result){
			case BehaveResult.Success: idx0++; if(idx0 >= 2){ this.Reset0(sender); return BehaveResult.Success; }else{ 
			return BehaveResult.Running; }
			case BehaveResult.Failure: this.Reset0(sender); return BehaveResult.Failure;
			// Any other child result leaves idx0 as it is, so the same child runs again next pass.
			default: return BehaveResult.Running;
		}
	}
	private bool rst0;
	/// <summary>
	/// Only acts if Tick0 ran since its last reset; rewinds idx0 and resets both children, which
	/// likewise skip themselves if never ticked.
	/// </summary>
	private void Reset0(Tree sender){
		if(!rst0){ return; }
		idx0 = 0;
		this.Reset1(sender);
		this.Reset10(sender);
		rst0 = false;
	}

	private bool rst1;
	/// <summary>
	/// Decorator node for id 14 over the sequence at node 2. The decorator is ticked first, with
	/// init1, so its init forward runs only on the first tick after a reset. Its result picks what
	/// happens to the child, and LastTickedDecorator is written after the call.
	/// </summary>
	private BehaveResult Tick1(Tree sender){
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(14, this.init1, sender, string.Empty, 0F); // WhileAliveDecorator
		sender.LastTickedDecorator = 14; // WhileAliveDecorator
		switch(result){
			case BehaveResult.Success:
				switch(this.Tick2(sender)){
					case BehaveResult.Success: this.Reset1(sender); return BehaveResult.Success;
					case BehaveResult.Failure: this.Reset1(sender); return BehaveResult.Failure;
					// Child still running: init1 drops so later decorator ticks are not init
					// calls.
					default: init1 = false; return BehaveResult.Running;
				}
			// A decorator Failure closes this node with Success, not Failure. Example: id 14
			// fails, Reset1 runs, Tick0 sees Success, idx0 becomes 1 and node 10 runs next pass.
			case BehaveResult.Failure: this.Reset1(sender); return BehaveResult.Success;
			// Any other decorator result still ticks the child. If the child finishes, it is
			// rewound and this node keeps Running, so the child starts over while the decorator
			// holds. Example: decorator Running, child sequence succeeds, idx2 is back to 0, and
			// the next pass starts at node 3 again.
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
	/// Resets the decorator through sender, then its child, and re-arms init1; skipped if Tick1 did
	/// not run since its last reset.
	/// </summary>
	private void Reset1(Tree sender){
		if(!rst1){ return; }
		init1 = true;
		sender.ResetAgent(14, sender, string.Empty, 0F); // WhileAliveDecorator
		this.Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Step of the sequence at node 2: 0 for node 3, 1 for node 5.
	/// </summary>
	private int idx2;
	/// <summary>
	/// Sequence of node 3 then node 5. Success of node 3 returns Running, and node 5 starts next
	/// pass. Success of node 5 or Failure of either resets the sequence and passes the result up.
	/// </summary>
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
			case BehaveResult.Success: idx2++; if(idx2 >= 2){ this.Reset2(sender); return BehaveResult.Success; }else{ 
			return BehaveResult.Running; }
			case BehaveResult.Failure: this.Reset2(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private bool rst2;
	/// <summary>
	/// Rewinds idx2 and resets nodes 3 and 5, only if Tick2 ran since its last reset.
	/// </summary>
	private void Reset2(Tree sender){
		if(!rst2){ return; }
		idx2 = 0;
		this.Reset3(sender);
		this.Reset5(sender);
		rst2 = false;
	}

	private bool rst3;
	/// <summary>
	/// Decorator node for id 20 over subtree ref4, with the same result handling as Tick1: a
	/// decorator Failure makes the node succeed, so the sequence moves to node 5.
	/// </summary>
	private BehaveResult Tick3(Tree sender){
		rst3 = true;
		SetActiveComponent(3);
		// 25 is the float parameter, readable as ActiveFloatParameter by the forward or agent
		// during this call; Reset3 passes the same value.
		BehaveResult result = sender.TickAgent(20, this.init3, sender, string.Empty, 25F); // WhileTargetNotInRangeDecorator
		sender.LastTickedDecorator = 20; // WhileTargetNotInRangeDecorator
		switch(result){
			case BehaveResult.Success:
				switch(this.Tick4(sender)){
					case BehaveResult.Success: this.Reset3(sender); return BehaveResult.Success;
					case BehaveResult.Failure: this.Reset3(sender); return BehaveResult.Failure;
					default: init3 = false; return BehaveResult.Running;
				}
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
	/// <summary>
	/// Resets id 20 through sender, then the subtree, and re-arms init3; skipped unless Tick3 ran
	/// since its last reset.
	/// </summary>
	private void Reset3(Tree sender){
		if(!rst3){ return; }
		init3 = true;
		sender.ResetAgent(20, sender, string.Empty, 25F); // WhileTargetNotInRangeDecorator
		this.Reset4(sender);
		rst3 = false;
	}

	private bool rst4;
	/// <summary>
	/// Ticks subtree ref4 with the sender itself and the sender's current agent and data, and
	/// passes its result up; the subtree is reset once it succeeds or fails.
	/// </summary>
	private BehaveResult Tick4(Tree sender){
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = this.ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData); // T22
		switch(result){
			case BehaveResult.Success: this.Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: this.Reset4(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the subtree with the same sender, agent and data, only if Tick4 ran since its last
	/// reset.
	/// </summary>
	private void Reset4(Tree sender){
		if(!rst4){ return; }
		this.ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}

	private bool rst5;
	/// <summary>
	/// Decorator node for id 18 (parameter 25) over the sequence at node 6, handled like Tick1.
	/// Example: id 18 fails, this node succeeds, idx2 reaches 2, node 2 succeeds, Tick1 sees
	/// Success, and the root moves to node 10.
	/// </summary>
	private BehaveResult Tick5(Tree sender){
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
	/// Resets id 18 through sender, then node 6, and re-arms init5; skipped unless Tick5 ran since
	/// its last reset.
	/// </summary>
	private void Reset5(Tree sender){
		if(!rst5){ return; }
		init5 = true;
		sender.ResetAgent(18, sender, string.Empty, 25F); // WhileTargetInRangeDecorator
		this.Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Step of the sequence at node 6: 0 for node 7, 1 for node 9.
	/// </summary>
	private int idx6;
	/// <summary>
	/// Sequence of node 7 then subtree node 9, with the same stepping as Tick2.
	/// </summary>
	private BehaveResult Tick6(Tree sender){
		rst6 = true;
		SetActiveComponent(6);
		// Written on every tick of this node, before either child runs, so both children see c6p0
		// as the sender's context.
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
			case BehaveResult.Failure: this.Reset6(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private bool rst6;
	/// <summary>
	/// Rewinds idx6 and resets nodes 7 and 9, only if Tick6 ran since its last reset.
	/// </summary>
	private void Reset6(Tree sender){
		if(!rst6){ return; }
		idx6 = 0;
		this.Reset7(sender);
		this.Reset9(sender);
		rst6 = false;
	}

	private bool rst7;
	/// <summary>
	/// Decorator node for id 16 over subtree ref8, handled like Tick1: a decorator Failure makes
	/// the node succeed and lets the sequence move on to ref9.
	/// </summary>
	private BehaveResult Tick7(Tree sender){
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
	/// <summary>
	/// Resets id 16 through sender, then the subtree, and re-arms init7; skipped unless Tick7 ran
	/// since its last reset.
	/// </summary>
	private void Reset7(Tree sender){
		if(!rst7){ return; }
		init7 = true;
		sender.ResetAgent(16, sender, string.Empty, 0F); // WhileNotCreativeDecorator
		this.Reset8(sender);
		rst7 = false;
	}

	private bool rst8;
	/// <summary>
	/// Ticks subtree ref8 with the sender and its current agent and data; the subtree is reset once
	/// it succeeds or fails.
	/// </summary>
	private BehaveResult Tick8(Tree sender){
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData); // T21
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
	/// <summary>
	/// Ticks subtree ref9, the second step of node 6, with the sender and its agent and data; reset
	/// once it finishes.
	/// </summary>
	private BehaveResult Tick9(Tree sender){
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = this.ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData); // T14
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
	/// <summary>
	/// Ticks subtree ref10, the root's second step, with the sender and its agent and data; reset
	/// once it finishes.
	/// </summary>
	private BehaveResult Tick10(Tree sender){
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
	/// Resets ref10 with the same sender, agent and data, only if Tick10 ran since its last reset.
	/// </summary>
	private void Reset10(Tree sender){
		if(!rst10){ return; }
		this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

}

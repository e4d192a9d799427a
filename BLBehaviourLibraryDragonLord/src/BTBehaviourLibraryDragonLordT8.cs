/*
 * Runs one behaviour-tree branch as a three-step sequence, advancing one step per tick. The first
 * step runs the nested tree ref2 if the IfNotFlying decorator succeeds. The second runs ref4 if
 * IfFlying succeeds. The third runs Jump then Fly if IfRandom, given parameter 0.2, succeeds. Tick
 * sets the shared active agent and data, then walks Tick0 down through TickN/ResetN pairs. Each
 * leaf calls back into the sender tree's TickAgent, which dispatches by id to the delegates
 * registered through the Set*Forward methods, or else to the agent itself. Per-node idx, rst and
 * init fields carry the progress between ticks.
 */
using System;
using System.Linq;
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT8 : Behave.Runtime.Tree {
	/// <summary>
	/// Core.Init runs before base.Init. When reflectAgent is true, the agent's members are also
	/// bound as forwards right away.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT8(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent){
			ReflectForwards(agent);
		}
		
	}
	/// <summary>
	/// Defaults to binding the agent's members as forwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT8(Behave.Runtime.IAgent agent):this(agent, true){}
	/// <summary>
	/// Last node id passed to SetActiveComponent. It is -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action or decorator id being dispatched by TickAgent or ResetAgent. It is reset to -1 once
	/// each dispatch ends.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private Behave.Runtime.IAgent activeAgent;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime = 0;
	private int lastTicked = 0;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// Set for the length of Tick. Reset reads it so that a reset asked for during a tick is held
	/// in resetRequest and replayed after Tick0 returns.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Init flag of the dispatch in progress, exposed as TickInit. TickAgent sets it on each call
	/// and does not clear it afterwards.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// init1, init3, init5, init7 and init8 are the init flags passed to TickAgent for their nodes.
	/// They start true, turn false once the node has ticked while running, and go back to true in
	/// the matching ResetN.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Nested trees ticked by nodes 2 and 4. SetActiveComponent reports them as ActiveReferenceTree
	/// while those nodes run.
	/// </summary>
	private BTBehaviourLibraryDragonLordT9 ref2 = new BTBehaviourLibraryDragonLordT9();
	private bool init3 = true;
	private BTBehaviourLibraryDragonLordT10 ref4 = new BTBehaviourLibraryDragonLordT10();
	private bool init5 = true;
	private bool init7 = true;
	private bool init8 = true;
	/// <summary>
	/// Three delegates per library id: AIF/DIF run on a node's first tick, ATF/DTF on every tick,
	/// and ARF/DRF on reset. A prefix of A marks an action and D a decorator. Any of them may be
	/// null, in which case TickAgent or ResetAgent falls back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDir;
	private Behave.Runtime.TickForward ATFFlyRandomDir;
	private Behave.Runtime.ResetForward ARFFlyRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward AIFStopFlying;
	private Behave.Runtime.TickForward ATFStopFlying;
	private Behave.Runtime.ResetForward ARFStopFlying;
	private Behave.Runtime.TickForward AIFAnimateWizard;
	private Behave.Runtime.TickForward ATFAnimateWizard;
	private Behave.Runtime.ResetForward ARFAnimateWizard;
	private Behave.Runtime.TickForward AIFAttackWizard;
	private Behave.Runtime.TickForward ATFAttackWizard;
	private Behave.Runtime.ResetForward ARFAttackWizard;
	private Behave.Runtime.TickForward AIFJump;
	private Behave.Runtime.TickForward ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFFly;
	private Behave.Runtime.TickForward ATFFly;
	private Behave.Runtime.ResetForward ARFFly;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFIfGrounded;
	private Behave.Runtime.TickForward DTFIfGrounded;
	private Behave.Runtime.ResetForward DRFIfGrounded;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private Behave.Runtime.TickForward DIFIfNotFlying;
	private Behave.Runtime.TickForward DTFIfNotFlying;
	private Behave.Runtime.ResetForward DRFIfNotFlying;
	private Behave.Runtime.TickForward DIFIfFlying;
	private Behave.Runtime.TickForward DTFIfFlying;
	private Behave.Runtime.ResetForward DRFIfFlying;
	/// <summary>
	/// Only initialises the runtime. No agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT8(){
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryDragonLord.ActionType);
		}
	}
	/**
	 * True if the tree is in the middle of a tick operation
	 */
	public override bool TickActive {
		get {
			return tickActive;
		}
	}
	/**
	 * Context of the tree
	 */
	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
		}
	}
	/**
	 * Frequency of the tree multiplier (1f normal)
	 */
	public override float Frequency {
		get {
			// Constant multiplier returned to the runtime. The comment above gives 1f as the
			// normal rate.
			return 3.000000f;
		}
	}
	/**
	 * ID of the currently active Action or Condition
	 */
	public override int ActiveID {
		get {
			return activeID;
		}
	}
	/**
	 * String paramer of the currently active Action
	 */
	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}
	/**
	 * Float paramer of the currently active Action
	 */
	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}
	/**
	 * Agent component that currently ticks the tree
	 */
	public override Behave.Runtime.IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}
	/**
	 * Arbitrary data passed to the tree
	 */
	public override object ActiveData {
		get {
			return activeData;
		}
	}
	/**
	 * ID of the last ticked component
	 */
	public override int LastTicked {
		get {
			return lastTicked;
		}
	}
	/// <summary>
	/// Setting either the action or the decorator setter also overwrites lastTicked, so LastTicked
	/// holds whichever of the two was set most recently.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	/**
	 * Timestamp of the last tick to this Tree
	 */
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	public override string Name {
		get {
			return "FLYING/DragonTargetNotInRange";
		}
	}
	public override string ToString(){
		return Name;
	}
	/**
	 * ID of the active component
	 */
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	/**
	 * Indicated that the current tick is the first tick
	 */
	public override bool TickInit {
		get {
			return init;
		}
	}
	/**
	 * Active (ticked) Tree in the structure
	 */
	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	/**
	 * Required size of the memory section dedicated to this tree
	 */
	public override int DataSize {
		get {
			return 12*36;
		}
	}
	/**
	 * True if the tree contains debug data
	 */
	public override bool DebugAvailable {
		get {
			return false;
		}
	}
	public override byte[] AssetData{
		get {
			return null;
		}
	}
	/**
	 * Indicated if the tree is configured as plugged in.
	 */
	public override bool Plugged {
		// The setter discards its value, so Plugged always reads true.
		get {
			return true;
		}
		set{
		}
	}
	/// <summary>
	/// Only nodes 2 and 4 map to a nested tree. Every other id, including 3, which is listed
	/// explicitly, clears ActiveReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id){
		activeComponent = id;
		switch(id){
			case 2:
				activeReferenceTree = ref2;
				break;
			case 4:
				activeReferenceTree = ref4;
				break;
			case 3:
			default:
				activeReferenceTree = null;
				break;
		}
	}
	/**
	 * Ticks the tree
	 * @param agent The agent ticking the tree
	 * @param data Optional data passed on to the execution
	 * @return Result based on tree structure z
	 */
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data){
		// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs.
		// Both are cleared before returning.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult ret = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Replays a Reset that arrived during Tick0, using this call's agent, sender and data.
		if(resetRequest){
			Reset(agent, sender, data);
		}
		return ret;
	}
	/**
	 * Resets the tree state
	 * @param agent The agent ticking the tree
	 * @param data Optional data passed on to the execution
	 */
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data){
		// Called during a tick, Reset only records the request. The real reset happens at the end
		// of Tick.
		if(tickActive){
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// After the node resets, the last-ticked markers and the context return to Unknown.
		// lastTicked itself is left unchanged.
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/**
	 * Tick from library
	 * @param id Agent ID
	 */
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter){
		// Dispatches one leaf by its library id. If init is true and the init forward returns
		// Running, the result is Running and the tick forward is skipped for that call. An init
		// forward returning anything else falls through to the tick forward. With no tick forward,
		// the sender's active agent is ticked. Each case below follows this same pattern.
		Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			if(init && AIFStop!=null && AIFStop(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFStop!=null){
				ret = ATFStop(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			if(init && AIFStartAnimation!=null && AIFStartAnimation(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFStartAnimation!=null){
				ret = ATFStartAnimation(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			if(init && AIFWait!=null && AIFWait(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFWait!=null){
				ret = ATFWait(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath:
			if(init && AIFEnableBreath!=null && AIFEnableBreath(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFEnableBreath!=null){
				ret = ATFEnableBreath(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.WalkRandomDir:
			if(init && AIFWalkRandomDir!=null && AIFWalkRandomDir(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFWalkRandomDir!=null){
				ret = ATFWalkRandomDir(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
			if(init && AIFFlyRandomDir!=null && AIFFlyRandomDir(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFFlyRandomDir!=null){
				ret = ATFFlyRandomDir(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDirHorisontal:
			if(init && AIFFlyRandomDirHorisontal!=null && AIFFlyRandomDirHorisontal(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFFlyRandomDirHorisontal!=null){
				ret = ATFFlyRandomDirHorisontal(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StopFlying:
			if(init && AIFStopFlying!=null && AIFStopFlying(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFStopFlying!=null){
				ret = ATFStopFlying(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AnimateWizard:
			if(init && AIFAnimateWizard!=null && AIFAnimateWizard(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFAnimateWizard!=null){
				ret = ATFAnimateWizard(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
			if(init && AIFAttackWizard!=null && AIFAttackWizard(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFAttackWizard!=null){
				ret = ATFAttackWizard(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:
			if(init && AIFJump!=null && AIFJump(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFJump!=null){
				ret = ATFJump(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:
			if(init && AIFFly!=null && AIFFly(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(ATFFly!=null){
				ret = ATFFly(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
			if(init && DIFDuration!=null && DIFDuration(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(DTFDuration!=null){
				ret = DTFDuration(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotHealth:
			if(init && DIFWhileNotHealth!=null && DIFWhileNotHealth(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(DTFWhileNotHealth!=null){
				ret = DTFWhileNotHealth(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileHealth:
			if(init && DIFWhileHealth!=null && DIFWhileHealth(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(DTFWhileHealth!=null){
				ret = DTFWhileHealth(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfGrounded:
			if(init && DIFIfGrounded!=null && DIFIfGrounded(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(DTFIfGrounded!=null){
				ret = DTFIfGrounded(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:
			if(init && DIFIfRandom!=null && DIFIfRandom(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(DTFIfRandom!=null){
				ret = DTFIfRandom(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying:
			if(init && DIFIfNotFlying!=null && DIFIfNotFlying(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(DTFIfNotFlying!=null){
				ret = DTFIfNotFlying(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying:
			if(init && DIFIfFlying!=null && DIFIfFlying(sender)==Behave.Runtime.BehaveResult.Running){
				ret = Behave.Runtime.BehaveResult.Running;
			}
			else if(DTFIfFlying!=null){
				ret = DTFIfFlying(sender);
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			// An id outside the action and decorator lists logs an error and fails the node.
			default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			ret = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// Clears the parameters so that they are only readable during the dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
		return ret;
	}
	/**
	 * Reset from library
	 * @param id Agent ID
	 */
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter){
		// Runs the reset forward for the id if one is set and returns at once. Otherwise the
		// agent's own Reset is called. Ids with no case also fall through to the agent.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			if(ARFStop!=null){
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			if(ARFStartAnimation!=null){
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			if(ARFWait!=null){
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath:
			if(ARFEnableBreath!=null){
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.WalkRandomDir:
			if(ARFWalkRandomDir!=null){
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
			if(ARFFlyRandomDir!=null){
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDirHorisontal:
			if(ARFFlyRandomDirHorisontal!=null){
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StopFlying:
			if(ARFStopFlying!=null){
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AnimateWizard:
			if(ARFAnimateWizard!=null){
				ARFAnimateWizard(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
			if(ARFAttackWizard!=null){
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:
			if(ARFJump!=null){
				ARFJump(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:
			if(ARFFly!=null){
				ARFFly(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
			if(DRFDuration!=null){
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotHealth:
			if(DRFWhileNotHealth!=null){
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileHealth:
			if(DRFWhileHealth!=null){
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfGrounded:
			if(DRFIfGrounded!=null){
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:
			if(DRFIfRandom!=null){
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying:
			if(DRFIfNotFlying!=null){
				DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying:
			if(DRFIfFlying!=null){
				DRFIfFlying(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when no reset forward was registered for the id, or when the id is unknown.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
	}
	/// <summary>
	/// Stores the delegate in the init slot for the id; a null delegate empties the slot. Returns
	/// false without storing anything when the id is neither an action nor a decorator of this
	/// library. SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init){
		switch(id){
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			AIFStop = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			AIFWait = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath:
			AIFEnableBreath = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.WalkRandomDir:
			AIFWalkRandomDir = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
			AIFFlyRandomDir = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDirHorisontal:
			AIFFlyRandomDirHorisontal = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StopFlying:
			AIFStopFlying = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AnimateWizard:
			AIFAnimateWizard = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
			AIFAttackWizard = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:
			AIFJump = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:
			AIFFly = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
			DIFDuration = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotHealth:
			DIFWhileNotHealth = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileHealth:
			DIFWhileHealth = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfGrounded:
			DIFIfGrounded = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:
			DIFIfRandom = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying:
			DIFIfNotFlying = init;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying:
			DIFIfFlying = init;
			break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Fills the per-tick slot that TickAgent calls after the init step.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick){
		switch(id){
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			ATFStop = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			ATFWait = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath:
			ATFEnableBreath = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.WalkRandomDir:
			ATFWalkRandomDir = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
			ATFFlyRandomDir = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDirHorisontal:
			ATFFlyRandomDirHorisontal = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StopFlying:
			ATFStopFlying = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AnimateWizard:
			ATFAnimateWizard = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
			ATFAttackWizard = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:
			ATFJump = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:
			ATFFly = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
			DTFDuration = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotHealth:
			DTFWhileNotHealth = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileHealth:
			DTFWhileHealth = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfGrounded:
			DTFIfGrounded = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:
			DTFIfRandom = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying:
			DTFIfNotFlying = tick;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying:
			DTFIfFlying = tick;
			break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Fills the slot that ResetAgent uses in place of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset){
		switch(id){
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
			ARFStop = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
			ARFWait = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath:
			ARFEnableBreath = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.WalkRandomDir:
			ARFWalkRandomDir = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir:
			ARFFlyRandomDir = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDirHorisontal:
			ARFFlyRandomDirHorisontal = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StopFlying:
			ARFStopFlying = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AnimateWizard:
			ARFAnimateWizard = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
			ARFAttackWizard = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:
			ARFJump = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:
			ARFFly = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:
			DRFDuration = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotHealth:
			DRFWhileNotHealth = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileHealth:
			DRFWhileHealth = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfGrounded:
			DRFIfGrounded = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:
			DRFIfRandom = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying:
			DRFIfNotFlying = reset;
			break;
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying:
			DRFIfFlying = reset;
			break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Passes each library id to the base class with a member name built as the type name plus
	/// "Action" or "Decorator". A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target){
		if(target!=null){
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Wait, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath, "EnableBreathAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.WalkRandomDir, "WalkRandomDirAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDir, "FlyRandomDirAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.FlyRandomDirHorisontal, "FlyRandomDirHorisontalAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.StopFlying, "StopFlyingAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.AnimateWizard, "AnimateWizardAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, "AttackWizardAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Jump, "JumpAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Fly, "FlyAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration, "DurationDecorator");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileNotHealth, "WhileNotHealthDecorator");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.WhileHealth, "WhileHealthDecorator");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.IfGrounded, "IfGroundedDecorator");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom, "IfRandomDecorator");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying, "IfNotFlyingDecorator");
			base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying, "IfFlyingDecorator");
		}
	}
	/// <summary>
	/// Calls ClearDelegate with the target on every one of the 57 delegate slots.
	/// </summary>
	public override void ResetForwards(object target){
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAnimateWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAnimateWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAnimateWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFJump,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFJump,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFJump,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying,target);
	}
	/// <summary>
	/// Index of the next child of the root sequence, from 0 to 2. Reaching 3, or any other value,
	/// means the sequence is finished.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Each rstN flag is set when node N ticks. ResetN returns early while its flag is false, so
	/// resetting an untouched branch never calls ResetAgent or a nested Reset.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	/// <summary>
	/// Index into the Jump/Fly sequence under IfRandom, from 0 to 1.
	/// </summary>
	private int idx6 = 0;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	/// <summary>
	/// Root sequence over Tick1, Tick3 and Tick5. A child's success only advances idx0 and returns
	/// Running, so the next child waits for the next tick and a full pass takes at least three
	/// ticks. A failure resets the whole sequence and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender){
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult ret0;
		switch(idx0){
			case 0:
			ret0 = Tick1(sender);
			break;
			case 1:
			ret0 = Tick3(sender);
			break;
			case 2:
			ret0 = Tick5(sender);
			break;
			// An out-of-range index counts as a finished sequence: it is reset and reports
			// success.
			default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(ret0){
			case Behave.Runtime.BehaveResult.Success:
			// Example: with idx0 at 2, success from Tick5 makes idx0 3. That is at least 3, so the
			// root resets and succeeds.
			idx0 ++;
			if(idx0>=3){
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else {
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
			default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the three child branches in order and returns idx0 to 0, so the next tick starts
	/// again at Tick1.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender){
		if(!rst0){
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		Reset5(sender);
		rst0 = false;
	}
	/// <summary>
	/// IfNotFlying guards ref2. When the decorator succeeds, the nested tree's result ends this
	/// node. When the decorator fails, the node resets and reports Success, so the root sequence
	/// simply moves past it. When the decorator is Running, the child is still ticked but only
	/// Running is returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender){
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult ret1 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying, init1, sender, string.Empty, 0.000000f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying;
		switch(ret1){
			case Behave.Runtime.BehaveResult.Success:
			switch(Tick2(sender)){
				case Behave.Runtime.BehaveResult.Success:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
			// A failed guard is turned into success. This skips the branch without failing the
			// parent sequence.
			case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Reached when the decorator returns Running. A child that finishes here is reset on its
		// own, while the decorator keeps running.
		switch(Tick2(sender)){
			case Behave.Runtime.BehaveResult.Success:
			Reset2(sender);
			break;
			case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			break;
		}
		init1 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Sets init1 back to true and resets the decorator through the sender before the nested tree,
	/// so the next tick starts with a fresh init call.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender){
		if(!rst1){
			return;
		}
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.DecoratorType.IfNotFlying, sender, string.Empty, 0.000000f);
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// Ticks ref2 with the sender's current agent and data, and passes the sender along. Leaves
	/// inside ref2 therefore dispatch through the same sender.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender){
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult ret2 = ref2.Tick(sender.ActiveAgent, sender, (object)((Behave.Runtime.Tree)sender).ActiveData);
		switch(ret2){
			case Behave.Runtime.BehaveResult.Success:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
			default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// ref2 is only reset if node 2 ticked since the last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender){
		if(!rst2){
			return;
		}
		ref2.Reset(sender.ActiveAgent, sender, (object)((Behave.Runtime.Tree)sender).ActiveData);
		rst2 = false;
	}
	/// <summary>
	/// Same decorator pattern as Tick1, with IfFlying guarding ref4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender){
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult ret3 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying, init3, sender, string.Empty, 0.000000f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying;
		switch(ret3){
			case Behave.Runtime.BehaveResult.Success:
			switch(Tick4(sender)){
				case Behave.Runtime.BehaveResult.Success:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(Tick4(sender)){
			case Behave.Runtime.BehaveResult.Success:
			Reset4(sender);
			break;
			case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			break;
		}
		init3 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Mirrors Reset1 for the IfFlying decorator and ref4.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender){
		if(!rst3){
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.DecoratorType.IfFlying, sender, string.Empty, 0.000000f);
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Ticks ref4 the same way Tick2 ticks ref2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender){
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult ret4 = ref4.Tick(sender.ActiveAgent, sender, (object)((Behave.Runtime.Tree)sender).ActiveData);
		switch(ret4){
			case Behave.Runtime.BehaveResult.Success:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
			default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset4(Behave.Runtime.Tree sender){
		if(!rst4){
			return;
		}
		ref4.Reset(sender.ActiveAgent, sender, (object)((Behave.Runtime.Tree)sender).ActiveData);
		rst4 = false;
	}
	/// <summary>
	/// Same decorator pattern, with IfRandom receiving 0.2 as its float parameter. A failing
	/// IfRandom is again reported as success to the root.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender){
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult ret5 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom, init5, sender, string.Empty, 0.200000f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom;
		switch(ret5){
			case Behave.Runtime.BehaveResult.Success:
			switch(Tick6(sender)){
				case Behave.Runtime.BehaveResult.Success:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(Tick6(sender)){
			case Behave.Runtime.BehaveResult.Success:
			Reset6(sender);
			break;
			case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			break;
		}
		init5 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// The reset call repeats the 0.2 parameter given on the tick.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender){
		if(!rst5){
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom, sender, string.Empty, 0.200000f);
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// Sequence of Jump then Fly. Unlike the root, a successful child moves on within the same tick
	/// by calling Tick6 again. Example: Jump succeeds, idx6 becomes 1, the recursion ticks Fly, and
	/// Fly's success makes idx6 2, so the sequence resets and succeeds in that one call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender){
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult ret6;
		switch(idx6){
			case 0:
			ret6 = Tick7(sender);
			break;
			case 1:
			ret6 = Tick8(sender);
			break;
			default:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(ret6){
			case Behave.Runtime.BehaveResult.Success:
			idx6 ++;
			if(idx6 >= 2){
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// For each index below 2 this re-enters Tick6. The Running return after it is only
			// reached for other indexes.
			switch(idx6-1){
				case 0:
				return Tick6(sender);
				case 1:
				return Tick6(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
			default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Returns the Jump/Fly sequence to its first child and resets both leaves.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender){
		if(!rst6){
			return;
		}
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}
	/// <summary>
	/// Leaf action Jump. The init flag passed in is true until a tick returns Running. Success or
	/// Failure resets the leaf and is passed up.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender){
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult ret7 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Jump, init7, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Jump;
		// Stays true when the action finishes at once, so the next attempt starts with an init
		// call again.
		init7 = !(ret7==Behave.Runtime.BehaveResult.Running);
		if (ret7 == Behave.Runtime.BehaveResult.Success) {
			Reset7 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (ret7 == Behave.Runtime.BehaveResult.Failure) {
			Reset7 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Sets init7 back to true and resets the Jump action through the sender.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender){
		if(!rst7){
			return;
		}
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Jump, sender, string.Empty, 0.000000f);
		rst7 = false;
	}
	/// <summary>
	/// Leaf action Fly, handled exactly like Jump in Tick7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender){
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult ret8 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Fly, init8, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Fly;
		init8 = !(ret8==Behave.Runtime.BehaveResult.Running);
		if (ret8 == Behave.Runtime.BehaveResult.Success) {
			Reset8 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (ret8 == Behave.Runtime.BehaveResult.Failure) {
			Reset8 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Sets init8 back to true and resets the Fly action through the sender.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender){
		if(!rst8){
			return;
		}
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Fly, sender, string.Empty, 0.000000f);
		rst8 = false;
	}
}

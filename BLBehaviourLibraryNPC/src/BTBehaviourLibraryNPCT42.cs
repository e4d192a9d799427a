/*
 * Runs a two-step sequence for one agent. Action 12 runs first with the string parameter "Run",
 * then action 7; each is ticked through the sender tree's TickAgent. Tick exposes the agent and
 * data, drives Tick0, then clears them and carries out any Reset that was requested during the
 * tick. Tick0 keeps its position in idx0 between calls, so each outer Tick advances at most one
 * step, and a Running step holds the sequence where it is. Each action's init, tick and reset
 * behaviour comes from delegates bound by the Set*Forward methods or ReflectForwards; when none is
 * bound, the sender's active agent handles it.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT42 : Tree {
	
	
	/// <summary>
	/// Puts the runtime fields into their idle state before Init runs. Delegates are bound from the
	/// agent by reflection only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryNPCT42 (IAgent agent, bool reflectAgent) 
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
		init1 = true;
		init2 = true;
	
		Core.Init ();
		if (resetRequest) {}
		Init (agent);
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}
	/// <summary>
	/// Binds the agent's action handlers by default.
	/// </summary>
	internal BTBehaviourLibraryNPCT42 (IAgent agent) : this (agent, true) {}
	
	int activeComponent = -1;
	/// <summary>
	/// -1 means no action is being dispatched through TickAgent or ResetAgent.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// When true, the next tick of that step runs its init delegate first. The flag stays false
	/// while the step reports Running.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// Set only while Tick0 is on the stack, so that a Reset arriving mid-tick is deferred through
	/// resetRequest instead of unwinding nodes that are still running.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	
	
	/// <summary>
	/// Unlike the agent constructors, this one neither calls Init nor binds any delegates.
	/// </summary>
	internal BTBehaviourLibraryNPCT42 () 
	{
		Core.Init ();
	}
	
	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	public override bool TickActive {
		get {return tickActive;}
	}
	public override int ActiveContext {
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}
	public override float Frequency {
		get {return 1f;}
	}
	public override int ActiveID {
		get { return activeID; }
	}
	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}
	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}
	public override object ActiveData {
		get { return activeData; }
	}
	public override int LastTicked {
		get { return lastTicked; }
	}
	public override int LastTickedAction {
		get { return (int)lastTickedAction; }
		// Also copies the value into lastTicked, so LastTicked reports whichever of action or
		// decorator was set most recently.
		set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	public override float LastTickTime {
		get { return lastTickTime; }
	}
	public override string Name {
		get {return "NPC/MWarriorEvade";}
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	
	public override bool TickInit {
		get { return init; }
	}
	
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	
	public override int DataSize {
		get {return 46;}
	}
	public override bool DebugAvailable {
		get {return false;}
	}
	public override byte[] AssetData {
		get {return null;}
	}
	
	
	public override bool Plugged {
		get {return true;}
		set {}
	}
	
	/// <summary>
	/// Records which node is ticking: 0 for the sequence, 1 and 2 for its steps. It always clears
	/// activeReferenceTree, because no node here refers to another tree.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		}
		activeReferenceTree = null;
	}
	
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
	
		// Stamps the tick time before any step runs, so actions can read LastTickTime during their
		// own tick.
		lastTickTime = Resources.Time;
		BehaveResult tickResult = Tick0(sender);
	
		activeData = null;
		activeAgent = null;
		tickActive = false;
	
		// A Reset that arrived during Tick0 only set resetRequest. It is carried out here, once
		// tickActive is false, so Reset0 never runs underneath an active step.
		if (resetRequest) {
			Reset (agent, sender, data);
		}
	
		return tickResult;
	}
	
	
	
	/// <summary>
	/// Called inside a tick, it only flags the request. Otherwise it unwinds the sequence through
	/// Reset0 with the agent and data temporarily active, then clears the last-ticked and context
	/// markers.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
	
		activeAgent = agent;
		activeData = data;
	
		Reset0(sender);
	
		activeData = null;
		activeAgent = null;
	
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	
	/// <summary>
	/// When init is true, the init delegate runs first, and a Failure from it fails the action
	/// without ticking. After that, a bound tick delegate supplies the result; if none is bound,
	/// the sender's active agent is ticked. Ids other than 12 and 7 log an error and fail.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
	
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 12: {
				if (init) {
					if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure; break;
					}
				}
			
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender); break;
				}
				result = sender.ActiveAgent.Tick(sender); break;
			}
			case 7: {
				if (init) {
					if (AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure; break;
					}
				}
			
				if (ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender); break;
				}
				result = sender.ActiveAgent.Tick(sender); break;
			}
			default: {
				Resources.LogError (("Tree evaluation error: Invalid ID: " + id));
				result = BehaveResult.Failure; break;
			}
		}
	
		// The id and parameters matter only during dispatch, so they are returned to their idle
		// values before the result goes back.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	
	/// <summary>
	/// A bound reset delegate replaces the agent's Reset for that id. Unbound or unknown ids fall
	/// through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) 
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 12: {
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 7: {
				if (ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	
	/// <summary>
	/// Returns false for ids this tree does not use, so a caller can tell whether the delegate was
	/// stored. SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id){
			case 12: { AIFStartAnimation = init; break;}
			case 7: { AIFEvadeTarget = init; break;}
			default: { return false;}
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id){
			case 12: { ATFStartAnimation = tick; break;}
			case 7: { ATFEvadeTarget = tick; break;}
			default: { return false;}
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id){
			case 12: { ARFStartAnimation = reset; break;}
			case 7: { ARFEvadeTarget = reset; break;}
			default: { return false;}
		}
		return true;
	}
	/// <summary>
	/// Asks the base implementation to bind handlers found on the target under each action's name.
	/// A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 7, "EvadeTargetAction");
		}
	}
	/// <summary>
	/// Passes each of the six delegate fields by reference to Resources.ClearDelegate together with
	/// the target.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	}
	
	/// <summary>
	/// For each action, AIF runs on init, ATF runs on every tick and ARF runs on reset. A null
	/// field hands that phase to the sender's active agent.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	
	
	/// <summary>
	/// idx0 is the step the sequence is on. Each rst flag records that its node has run since its
	/// last reset, so the Reset methods do work only for nodes that actually ticked.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	bool rst1 = false;
	bool rst2 = false;
	/// <summary>
	/// Example: the first Tick runs step 0, which returns Success; idx0 becomes 1 and Running is
	/// returned. The second Tick runs step 1, which returns Success; idx0 reaches 2, so Reset0
	/// zeroes it and the sequence returns Success. A Failure at either step resets the sequence and
	/// fails it.
	/// </summary>
	BehaveResult Tick0(Tree sender)	{
		rst0 = true;
		var result = BehaveResult.Success;
		SetActiveComponent(0);
		switch (idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			// An out-of-range index resets the sequence and reports Success.
			default: {Reset0(sender); return BehaveResult.Success;}
		}
		switch (result) {
			case BehaveResult.Success: {
				idx0++;
				if (idx0 >= 2) {Reset0(sender); return BehaveResult.Success;}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: {Reset0(sender); return BehaveResult.Failure;}
		}
		// A Running step leaves idx0 untouched, so the next Tick resumes the same step.
		return BehaveResult.Running;
	}
	void Reset0(Tree sender)
	{
		// Repeated resets with no tick in between do nothing.
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	BehaveResult Tick1 (Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		// sender.LastTickedAction is set only after the call, so during the action it still holds
		// the previous value.
		var _result = sender.TickAgent(12, init1, sender, "Run", 0f);
		sender.LastTickedAction = 12;
		// Init runs on the first tick and again after each finished run, but never while the
		// action is Running. For Running, Running, Success, init is called only on the first of
		// the three ticks.
		init1 = _result != BehaveResult.Running;
		switch (_result)
		{
			// A finished step is reset at once, which calls ResetAgent for it and re-arms its init
			// flag.
			case BehaveResult.Success: {Reset1(sender); return BehaveResult.Success;}
			case BehaveResult.Failure: {Reset1(sender); return BehaveResult.Failure;}
		}
		return BehaveResult.Running;
	}
	
	void Reset1 (Tree sender) 
	{
		if (!rst1) return;
		init1 = true;
		// The string parameter must match the one passed to TickAgent, because action handlers may
		// read it during reset as well.
		sender.ResetAgent(12, sender, "Run", 0f);
	
		rst1 = false;
	}
	BehaveResult Tick2 (Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// Action 7 takes no string parameter. Otherwise it follows the same init and reset
		// bookkeeping as step 1.
		var _result = sender.TickAgent(7, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 7;
		init2 = _result != BehaveResult.Running;
		switch (_result)
		{
			case BehaveResult.Success: {Reset2(sender); return BehaveResult.Success;}
			case BehaveResult.Failure: {Reset2(sender); return BehaveResult.Failure;}
		}
		return BehaveResult.Running;
	}
	
	void Reset2 (Tree sender) 
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(7, sender, string.Empty, 0f);
	
		rst2 = false;
	}
}

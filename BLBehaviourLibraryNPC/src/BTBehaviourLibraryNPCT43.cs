/*
 * Runs a three-step sequence for one agent. Action 13 runs first, then action 12 with the string
 * parameter "Idle", then action 8; each is ticked through the sender tree's TickAgent. Tick0 calls
 * itself as soon as step 0 or step 1 succeeds, so steps that finish immediately chain within a
 * single Tick, and only a Running step makes the sequence wait for the next one. Tick wraps Tick0
 * with the active agent and data, and afterwards carries out any Reset requested during the tick.
 * Delegates bound by the Set*Forward methods or ReflectForwards supply each action's init, tick
 * and reset; otherwise the sender's active agent handles them.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT43 : Tree {
	
	
	/// <summary>
	/// Idle values are set before Init. reflectAgent decides whether the agent's action handlers
	/// are bound by name.
	/// </summary>
	internal BTBehaviourLibraryNPCT43 (IAgent agent, bool reflectAgent) 
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
		init1 = true;
		init2 = true;
		init3 = true;
	
		Core.Init ();
		if (resetRequest) {}
		Init (agent);
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}
	/// <summary>
	/// Binds the agent's handlers unless told otherwise.
	/// </summary>
	internal BTBehaviourLibraryNPCT43 (IAgent agent) : this (agent, true) {}
	
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// One flag per step. True means that step's next tick must start with its init delegate.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// tickActive marks Tick0 as running. resetRequest holds a Reset that arrived meanwhile until
	/// Tick finishes.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	
	
	/// <summary>
	/// Creates the tree without an agent, so neither Init nor delegate binding happens.
	/// </summary>
	internal BTBehaviourLibraryNPCT43 () 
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
		// Shares lastTicked with the decorator setter, so LastTicked reflects the most recent of
		// the two.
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
		get {return "NPC/MWarriorFacePlayer";}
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
		get {return 51;}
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
	/// Stores the node index, 0 to 3, that is ticking now. It always clears activeReferenceTree,
	/// because these nodes refer to no other tree.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		}
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs, and
	/// they are cleared before any deferred reset.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
	
		lastTickTime = Resources.Time;
		BehaveResult tickResult = Tick0(sender);
	
		activeData = null;
		activeAgent = null;
		tickActive = false;
	
		// A Reset that arrived mid-tick is performed now, once no step is still on the stack.
		if (resetRequest) {
			Reset (agent, sender, data);
		}
	
		return tickResult;
	}
	
	
	
	/// <summary>
	/// Inside a tick, this only records the request. Otherwise it unwinds every step that ran, then
	/// clears the last-ticked action, decorator and context.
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
	/// Each of ids 13, 12 and 8 first runs its init delegate when init is true, and fails
	/// immediately if that returns Failure. It then uses the tick delegate's result, or the active
	/// agent's Tick when no tick delegate is bound.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
	
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 13: {
				if (init) {
					if (AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure; break;
					}
				}
			
				if (ATFStop != null) {
					result = ATFStop(sender); break;
				}
				result = sender.ActiveAgent.Tick(sender); break;
			}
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
			case 8: {
				if (init) {
					if (AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure; break;
					}
				}
			
				if (ATFLookAtTarget != null) {
					result = ATFLookAtTarget(sender); break;
				}
				result = sender.ActiveAgent.Tick(sender); break;
			}
			// Any other id is reported through Resources.LogError and fails the action.
			default: {
				Resources.LogError (("Tree evaluation error: Invalid ID: " + id));
				result = BehaveResult.Failure; break;
			}
		}
	
		// Restores the idle id and parameters so that nothing outside a dispatch sees stale
		// values.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	
	/// <summary>
	/// A bound reset delegate handles the reset on its own and returns early. Otherwise, including
	/// for ids this tree does not know, the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) 
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 13: {
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 12: {
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 8: {
				if (ARFLookAtTarget != null) {
					ARFLookAtTarget(sender);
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
	/// Stores the init delegate for a known action id. Any other id returns false and stores
	/// nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id){
			case 13: { AIFStop = init; break;}
			case 12: { AIFStartAnimation = init; break;}
			case 8: { AIFLookAtTarget = init; break;}
			default: { return false;}
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id){
			case 13: { ATFStop = tick; break;}
			case 12: { ATFStartAnimation = tick; break;}
			case 8: { ATFLookAtTarget = tick; break;}
			default: { return false;}
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id){
			case 13: { ARFStop = reset; break;}
			case 12: { ARFStartAnimation = reset; break;}
			case 8: { ARFLookAtTarget = reset; break;}
			default: { return false;}
		}
		return true;
	}
	/// <summary>
	/// Binds handlers for the three actions, looked up on a non-null target under the names shown.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 8, "LookAtTargetAction");
		}
	}
	/// <summary>
	/// Hands each of the nine delegate fields to Resources.ClearDelegate along with the target.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
	}
	
	/// <summary>
	/// For each action there are three delegates, for init, tick and reset. When a field is null,
	/// that phase falls back to the sender's active agent.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFLookAtTarget;
	TickForward ATFLookAtTarget;
	ResetForward ARFLookAtTarget;
	
	
	/// <summary>
	/// idx0 tracks the current step. The rst flags let each Reset method skip nodes that have not
	/// ticked since their last reset.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	/// <summary>
	/// Recursion happens at most twice per call, because idx0 only grows before each recursive
	/// call, and reaching 3 ends the sequence.
	/// </summary>
	BehaveResult Tick0(Tree sender)	{
		rst0 = true;
		var result = BehaveResult.Success;
		SetActiveComponent(0);
		switch (idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			case 2: result = Tick3(sender); break;
			default: {Reset0(sender); return BehaveResult.Success;}
		}
		switch (result) {
			case BehaveResult.Success: {
				idx0++;
				if (idx0 >= 3) {Reset0(sender); return BehaveResult.Success;}
				// Example: Stop returns Success, idx0 becomes 1, and Tick0 recurses into the Idle
				// animation step. If that also succeeds, idx0 becomes 2 and Tick0 recurses into
				// LookAtTarget. If LookAtTarget returns Running, the whole Tick returns Running
				// with idx0 left at 2, so the next Tick goes straight to step 2.
				if (idx0 - 1 == 0) return Tick0(sender);
				if (idx0 - 1 == 1) return Tick0(sender);
				return BehaveResult.Running;
			}
			// A Failure from any step resets all three steps and fails the sequence, so the next
			// Tick starts again at Stop.
			case BehaveResult.Failure: {Reset0(sender); return BehaveResult.Failure;}
		}
		// A Running step keeps idx0 where it is.
		return BehaveResult.Running;
	}
	void Reset0(Tree sender)
	{
		// Skipped unless the sequence has ticked since its last reset. Steps are then reset in
		// order, 1 to 3.
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}
	BehaveResult Tick1 (Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		var _result = sender.TickAgent(13, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		// The init flag is cleared while Stop is Running and set again once it finishes, so init
		// runs once per run of the action.
		init1 = _result != BehaveResult.Running;
		switch (_result)
		{
			case BehaveResult.Success: {Reset1(sender); return BehaveResult.Success;}
			case BehaveResult.Failure: {Reset1(sender); return BehaveResult.Failure;}
		}
		return BehaveResult.Running;
	}
	
	void Reset1 (Tree sender) 
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
	
		rst1 = false;
	}
	BehaveResult Tick2 (Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// Action 12 is given "Idle" here. Reset2 passes the same string so its handler sees a
		// matching parameter.
		var _result = sender.TickAgent(12, init2, sender, "Idle", 0f);
		sender.LastTickedAction = 12;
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
		sender.ResetAgent(12, sender, "Idle", 0f);
	
		rst2 = false;
	}
	/// <summary>
	/// Ticks action 8 with no parameters. A finished result resets the step immediately, through
	/// ResetAgent.
	/// </summary>
	BehaveResult Tick3 (Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		var _result = sender.TickAgent(8, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 8;
		// As with the other steps, the init delegate is skipped on the ticks that follow a Running
		// result.
		init3 = _result != BehaveResult.Running;
		switch (_result)
		{
			case BehaveResult.Success: {Reset3(sender); return BehaveResult.Success;}
			case BehaveResult.Failure: {Reset3(sender); return BehaveResult.Failure;}
		}
		return BehaveResult.Running;
	}
	
	void Reset3 (Tree sender) 
	{
		// Does nothing unless step 3 ran. Otherwise it re-arms init3 before asking the sender to
		// reset action 8.
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(8, sender, string.Empty, 0f);
	
		rst3 = false;
	}
}

/*
 * Runs a two-step sequence for an agent: first library action 17 with the string parameter "Move",
 * then action 7, and reports Running until both succeed. Tick records per-tick state and calls
 * Tick0, which picks Tick1 or Tick2 from idx0. Each leaf calls TickAgent and ResetAgent on the
 * sender tree, which route by id to forwarded delegates or fall back to the sender's agent. The
 * delegates come from the SetInitForward, SetTickForward and SetResetForward setters, or from
 * ReflectForwards on construction. A Reset that arrives while a tick is running is deferred until
 * the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT34 : Tree {

	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
			
	/// <summary>
	/// tickActive is true only inside Tick; resetRequest holds a Reset that arrived during that
	/// time so it can be replayed afterwards.
	/// </summary>
	bool tickActive, resetRequest, init;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
			
	/// <summary>
	/// idx0 is the sequence position (0 runs Tick1, 1 runs Tick2); each rst flag is set when its
	/// node ticks and cleared by its reset, so resets skip nodes that have not run.
	/// </summary>
	int idx0;
	bool rst0, rst1, rst2;
			
	/// <summary>
	/// The field initializers below run before this body, so the assignments here repeat them; when
	/// reflectAgent is true, delegates are bound from the agent after base.Init.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT34(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = init2 = true;
				
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
		
	internal BTBehaviourLibraryPrehistoricT34(IAgent agent) : this(agent, true) { }
			
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// These are the init flags passed to TickAgent; true means the next tick of that leaf counts
	/// as a first tick and may run its init forward.
	/// </summary>
	bool init1 = true, init2 = true;
	
	internal BTBehaviourLibraryPrehistoricT34() {
		Core.Init();
	}
			
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both setters also copy the value into lastTicked, so LastTicked reports whichever of action
	/// or decorator was set last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "PREHISTORIC/BasiliskEvade"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	
	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}
		
	/// Tick function of tree.
	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
				
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
	
		// A Reset requested during Tick0 only set resetRequest, so it is carried out here with the
		// same agent and data once tickActive is false.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}
	
	/// Reset function of tree.
	public override void Reset(IAgent agent, Tree sender, object data) {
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
		// lastTicked itself is not cleared here, so LastTicked keeps its old value after a reset.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// Library value tick function.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// For ids 17 and 7, a first tick calls the init forward; only if that returns Running does
		// the tick forward get skipped. For example, with init true and the init forward returning
		// Success, the tick forward still runs in the same call. Without a tick forward, the
		// sender's agent is ticked instead. Any other id logs an error and fails.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
			
		switch(id) {
			case 17: {
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
				} else if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}	
			case 7: {
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
				} else if (ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}	
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}
		
		// Clearing these afterwards means the Active* properties only show call values while a
		// call is in progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
		
	/// Library value reset function.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
			
		// When a reset forward exists it is used in place of the agent's Reset, and the method
		// returns early, clearing only activeID.
		switch(id) {
			case 17: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case 7: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
		}
				
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	} 
			
	/// Extern action(s) initialization function.
	public override bool SetInitForward(int id, TickForward init) {
		// Ids other than 17 and 7 return false and leave every delegate as it was.
		switch(id) {
			case 17: AIFStartAnimation = init; break;
			case 7: AIFEvadeTarget = init; break;
			default: return false;
		}
		return true;
	}
			
	/// Extern action(s) tick function setter.
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
			case 17: ATFStartAnimation = tick; break;
			case 7: ATFEvadeTarget = tick; break;
			default: return false;
		}
		return true;
	}
			
	/// Extern action(s) reset function setter.
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
			case 17: ARFStartAnimation = reset; break;
			case 7: ARFEvadeTarget = reset; break;
			default: return false;
		}
		return true;
	}
			
	/// Reflect entries defaults.
	public override void ReflectForwards(object target) {
		if (target != null) {
			// Binds each action id to a method name looked for on the target.
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
		}
	}
			
	/// Reset entries to defaults.
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	}
		
	BehaveResult Tick0(Tree sender) {
		// The child result decides the step. Example: Tick1 returns Success, so idx0 becomes 1 and
		// Running is returned; on a later tick Tick2 returns Success, idx0 reaches 2, the sequence
		// resets and returns Success. Failure from either child resets and fails at once, and
		// Running passes through unchanged. An idx0 outside 0 and 1 resets and reports Success.
		rst0 = true;
		SetActiveComponent(0);
		
		BehaveResult result;
		switch(idx0) {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}
		
		switch(result) {
			case BehaveResult.Success: {
				idx0++;
				if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
		
	void Reset0(Tree sender) {
		// The rst0 guard makes repeated resets cheap; both children are reset, and their own flags
		// skip any that never ticked.
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
		
	BehaveResult Tick1(Tree sender) { // Library Action 'StartAnimationAction'
		// The call goes through sender, so routing uses the sender tree's TickAgent. init1 stays
		// false while Running so later ticks skip the init forward. A finished result resets the
		// leaf, which sets init1 back to true for the next run.
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(17, init1, sender, "Move", 0);
		sender.LastTickedAction = 17;
		init1 = (result != BehaveResult.Running);
		
		switch(result) {
			case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}
		
	void Reset1(Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		// Uses the same id and parameters as the tick so the matching reset forward or the agent's
		// Reset is reached.
		sender.ResetAgent(17, sender, "Move", 0);
		rst1 = false;
	}
		
	BehaveResult Tick2(Tree sender) { // Library Action 'EvadeTargetAction'
		// Same pattern as Tick1 for action 7, with an empty string parameter.
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(7, init2, sender, string.Empty, 0);
		sender.LastTickedAction = 7;
		init2 = (result != BehaveResult.Running);
		
		switch(result) {
			case BehaveResult.Success: { Reset2(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running; // Running
	}
		
	void Reset2(Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		// Reset2 is reached from Tick2 on completion and from Reset0, so a Running action 7 is
		// also reset when the sequence is reset.
		sender.ResetAgent(7, sender, string.Empty, 0);
		rst2 = false;
	}
}

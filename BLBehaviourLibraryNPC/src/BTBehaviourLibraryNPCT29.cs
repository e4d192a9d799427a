/*
 * Runs a three-step sequence for an agent: Stop, then StartAnimation with the string parameter
 * "idle", then LookAtTarget. The sequence succeeds after all three succeed and fails on the first
 * Failure. After each success Tick0 calls itself, so one Tick can complete all three actions if
 * none of them returns Running. Each action is dispatched through sender.TickAgent, which prefers
 * delegates registered by the Set*Forward methods or reflected from the agent and otherwise calls
 * the agent's own Tick. idx0, rst0–rst3 and init1–init3 persist across ticks. A Reset issued
 * during a tick waits in resetRequest until Tick finishes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT29 : Behave.Runtime.Tree
{

#region Fields

/// <summary>
/// The per-call context fields (agent, data, action id, string and float parameters) are set on
/// entry to Tick, Reset, TickAgent or ResetAgent and cleared before those calls return.
/// </summary>
float activeFloatParameter;
Behave.Runtime.IAgent activeAgent;
object activeData;
Behave.Runtime.Tree activeReferenceTree;
float lastTickTime;
int lastTicked;
bool tickActive, resetRequest, init;
/// <summary>
/// There are nine delegates, three per action: AIF is consulted only when init is true, ATF on each
/// tick, and ARF on reset; a null entry sends that step to the agent instead.
/// </summary>
Behave.Runtime.TickForward AIFStop; Behave.Runtime.TickForward ATFStop; Behave.Runtime.ResetForward ARFStop; Behave.Runtime.TickForward AIFStartAnimation; Behave.Runtime.TickForward ATFStartAnimation; Behave.Runtime.ResetForward ARFStartAnimation; Behave.Runtime.TickForward AIFLookAtTarget; Behave.Runtime.TickForward ATFLookAtTarget; Behave.Runtime.ResetForward ARFLookAtTarget;
int activeComponent = -1;
int activeID = -1;
string activeStringParameter = string.Empty;
BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
/// <summary>
/// One init flag per action; each is true until its action returns Running and becomes true again
/// when the action finishes or is reset.
/// </summary>
bool init1 = true, init2 = true, init3 = true;

#endregion Fields

#region Local variable declarations

		/// <summary>
		/// idx0 is the position in the sequence (0 Stop, 1 StartAnimation, 2 LookAtTarget) and is
		/// kept between ticks; each rst flag records that its node was ticked and still needs a
		/// reset.
		/// </summary>
		int 
			idx0;
		bool 
			rst0, rst1, rst2, rst3;

#endregion Local variable declarations

#region Initialization

/// <summary>
/// Puts back the defaults, initialises the runtime core and binds the agent with Init; reflectAgent
/// controls whether handlers are looked up on that agent object.
/// </summary>
internal BTBehaviourLibraryNPCT29(Behave.Runtime.IAgent agent, bool reflectAgent)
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
	
	Core.Init();

	if (resetRequest){}
	
	Init(agent);
	
	if (reflectAgent) ReflectForwards(agent);
}

internal BTBehaviourLibraryNPCT29(Behave.Runtime.IAgent agent) : this (agent, true) {}


/// <summary>
/// Initialises only the runtime core; without Init or reflection every action is handled by the
/// agent until delegates are set.
/// </summary>
internal BTBehaviourLibraryNPCT29()
{
			Behave.Runtime.Core.Init();
}

#endregion Initialization

#region Properties

public override System.Type LibraryActions{get{return typeof(BLBehaviourLibraryNPC.ActionType); }}

public override bool TickActive{get{return tickActive; }}


public override int ActiveContext{set{activeContext = (BLBehaviourLibraryNPC.ContextType)value;}get{return (int)activeContext;}}


public override float Frequency{get{return 1f; }}

public override int ActiveID{get{return activeID; }}

public override string ActiveStringParameter{get{return activeStringParameter; }}

public override float ActiveFloatParameter{get{return activeFloatParameter; }}

public override Behave.Runtime.IAgent ActiveAgent{get{return activeAgent; }}

public override object ActiveData{get{return activeData; }}

public override int LastTicked{get{return lastTicked; }}

/// <summary>
/// Assigning either last-ticked value also updates lastTicked, which therefore holds whichever was
/// assigned last.
/// </summary>
public override int LastTickedAction{get { return (int)lastTickedAction; }
								set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }}

public override int LastTickedDecorator{get { return (int)lastTickedDecorator; }
								set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }}

public override float LastTickTime{get{return lastTickTime; }}

public override string Name{get { return "NPC/GoblinFacePlayer"; }}
public override string ToString() { return Name; }

public override int ActiveComponent{get{ return activeComponent;} }

public override bool TickInit{get{ return init;} }

public override Behave.Runtime.Tree ActiveReferenceTree{get{ return activeReferenceTree; }}

public override int DataSize{get { return 51; }}

public override bool DebugAvailable{get { return false; }}

public override byte[] AssetData{get { return null; }}

public override bool Plugged{get{return true; } set{}}

#endregion Properties

#region Other methods

/// <summary>
/// Records which node is being entered (0 for the sequence, 1 to 3 for the actions);
/// activeComponent is not cleared after a tick, so it keeps showing the last node entered.
/// </summary>
void SetActiveComponent(int id)
{
	activeComponent = id;
	switch(id)
	{
	}
	activeReferenceTree = null;
}

/// <summary>
/// Raises tickActive for the duration of Tick0 so that a nested Reset is postponed; once the tick
/// is over and the per-call state is cleared, the postponed reset runs with the same agent, sender
/// and data.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	tickActive = true;
	activeAgent = agent;
	activeData = data;

	lastTickTime = Behave.Runtime.Resources.Time;
	
	Behave.Runtime.BehaveResult result = Tick0(sender);

	activeData = null;
	activeAgent = null;
	tickActive = false;
	
	if (resetRequest)
	{			
		Reset(agent, sender, data);
	}	
	return result;
}

/// <summary>
/// A call made during a tick only sets resetRequest and returns. Otherwise Reset0 runs with the
/// agent and data briefly active, and the last ticked action, the decorator and the context return
/// to Unknown.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	if (tickActive)
	{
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
/// The init flag is copied to this.init and not cleared, so TickInit reflects the latest call; the
/// id, string and float parameters are cleared on return.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender
								, string stringParameter, float floatParameter)
{
	Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
	activeID = id;
	this.init = init;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		case BLBehaviourLibraryNPC.ActionType.Stop:
		// With init set, a Failure from the init delegate ends the call at once; any other result
		// falls through to the tick delegate, or to the agent's Tick, in the same call.
		if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			result = Behave.Runtime.BehaveResult.Failure;
		}
		else if (ATFStop != null)
		{
			result = ATFStop(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick(sender);
		}
		break;
		
		case BLBehaviourLibraryNPC.ActionType.StartAnimation:
		if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			result = Behave.Runtime.BehaveResult.Failure;
		}
		else if (ATFStartAnimation != null)
		{
			result = ATFStartAnimation(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick(sender);
		}
		break;
		
		case BLBehaviourLibraryNPC.ActionType.LookAtTarget:
		if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			result = Behave.Runtime.BehaveResult.Failure;
		}
		else if (ATFLookAtTarget != null)
		{
			result = ATFLookAtTarget(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick(sender);
		}
		break;
		
		// Ids other than Stop, StartAnimation and LookAtTarget are logged and reported as Failure.
		default:
		Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		result = Behave.Runtime.BehaveResult.Failure;
		break;
	}
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0f;
	return result;
}

/// <summary>
/// When a reset delegate is present it handles the reset instead of the agent, and only activeID is
/// cleared before the early return; without one, the agent's Reset is called and all per-call
/// parameters are cleared.
/// </summary>
public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
	activeID = id;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		
		case BLBehaviourLibraryNPC.ActionType.Stop:
		if (ARFStop != null)
		{
			ARFStop(sender);
			activeID = -1;
			return;
		}
		break;
		
		case BLBehaviourLibraryNPC.ActionType.StartAnimation:
		if (ARFStartAnimation != null)
		{
			ARFStartAnimation(sender);
			activeID = -1;
			return;
		}
		break;
		
		case BLBehaviourLibraryNPC.ActionType.LookAtTarget:
		if (ARFLookAtTarget != null)
		{
			ARFLookAtTarget(sender);
			activeID = -1;
			return;
		}
		break;
		
	}
	
	// !!NO AGENT RESET CHECK AVAILABLE:
	sender.ActiveAgent.Reset(sender);
	
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0f;
}


/// <summary>
/// Stores the delegate for one of the three actions and returns true; any other id returns false
/// and changes nothing.
/// </summary>
public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
{
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		case BLBehaviourLibraryNPC.ActionType.Stop: AIFStop = init; break;
		case BLBehaviourLibraryNPC.ActionType.StartAnimation: AIFStartAnimation = init; break;
		case BLBehaviourLibraryNPC.ActionType.LookAtTarget: AIFLookAtTarget = init; break;
		
		default: return false;
	}
	return true;
}

public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
{
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		case BLBehaviourLibraryNPC.ActionType.Stop: ATFStop = tick; break;
		case BLBehaviourLibraryNPC.ActionType.StartAnimation: ATFStartAnimation = tick; break;
		case BLBehaviourLibraryNPC.ActionType.LookAtTarget: ATFLookAtTarget = tick; break;
		
		default: return false;
	}
	return true;
}

public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
{
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		case BLBehaviourLibraryNPC.ActionType.Stop: ARFStop = reset; break;
		case BLBehaviourLibraryNPC.ActionType.StartAnimation: ARFStartAnimation = reset; break;
		case BLBehaviourLibraryNPC.ActionType.LookAtTarget: ARFLookAtTarget = reset; break;
		
		default: return false;
	}
	return true;
}

/// <summary>
/// Looks up handlers on the target for each of the three actions; a null target leaves every
/// delegate as it was.
/// </summary>
public override void ReflectForwards(object target)
{
		if (target != null)
		{
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 8, "LookAtTargetAction");
			
		}
}

/// <summary>
/// Handles all nine forwarding delegates, three per action.
/// </summary>
public override void ResetForwards(object target)
{
	Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
	
	Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
	
	Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget, target);
	
}


#region Tick methods

/// <summary>
/// A Success moves idx0 forward and, while children remain, re-enters Tick0 at once. Example: Stop
/// succeeds (idx0 1) and StartAnimation is ticked in the same call; if it returns Running, Running
/// is returned and the next Tick resumes at StartAnimation without running Stop again.
/// </summary>
Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{
	// MAPPED SEQUENCE:
	rst0 = true;
	SetActiveComponent(0);
	Behave.Runtime.BehaveResult result;
	switch(idx0)
	{
		case 0: result = Tick1(sender); break;
		case 1: result = Tick2(sender); break;
		case 2: result = Tick3(sender); break;
		
		// An idx0 past the last child counts as a completed sequence: it is reset and Success is
		// returned.
		default:
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	switch(result)
	{
		case Behave.Runtime.BehaveResult.Success:
		idx0++;
		if (idx0 >= 3)
		{
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// After a success with children left, idx0 - 1 is 0 or 1, so the next child runs in this
		// same tick; the recursion goes at most three levels deep because idx0 grows on each pass.
		switch(idx0 - 1)
		{
			case 0: return Tick0(sender);
			case 1: return Tick0(sender);
		}
		return Behave.Runtime.BehaveResult.Running;

		case Behave.Runtime.BehaveResult.Failure:
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Failure;

		default:
		return Behave.Runtime.BehaveResult.Running;
		
	}
}

/// <summary>
/// Guarded by rst0, so a second reset without an intervening tick does not call ResetAgent on the
/// children again.
/// </summary>
void Reset0(Behave.Runtime.Tree sender)
{
	if (!rst0)
	{
		return;
	}
	
	idx0 = 0;
	Reset1(sender);
	Reset2(sender);
	Reset3(sender);
	rst0 = false;
}

Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{
	rst1 = true;
	SetActiveComponent(1);
	// Routed through sender, so the delegates and agent of the tree passed into Tick serve the
	// Stop action.
	Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init1, sender, string.Empty, 0f);
	sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
	// Only a Running result clears init1, which keeps the init delegate from running again while
	// Stop is in progress.
	init1 = (result != Behave.Runtime.BehaveResult.Running);
	
	switch(result)
	{
		case Behave.Runtime.BehaveResult.Success:
		Reset1(sender);
		return Behave.Runtime.BehaveResult.Success;

		case Behave.Runtime.BehaveResult.Failure:
		Reset1(sender);
		return Behave.Runtime.BehaveResult.Failure;

		default:
		return Behave.Runtime.BehaveResult.Running;
	}
}

/// <summary>
/// Acts only if Tick1 ran since the last reset, then re-arms init1 so the next Stop tick counts as
/// a fresh start.
/// </summary>
void Reset1(Behave.Runtime.Tree sender)
{
	if (!rst1)
	{
		return;
	}
	init1 = true;
	sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0f);
	rst1 = false;
}

Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{
	rst2 = true;
	SetActiveComponent(2);
	// StartAnimation is given "idle" as its string parameter, and Reset2 passes the same value to
	// ResetAgent.
	Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init2, sender, "idle", 0f);
	sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
	init2 = (result != Behave.Runtime.BehaveResult.Running);
	
	switch(result)
	{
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

void Reset2(Behave.Runtime.Tree sender)
{
	if (!rst2)
	{
		return;
	}
	init2 = true;
	sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idle", 0f);
	rst2 = false;
}

Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
{
	rst3 = true;
	SetActiveComponent(3);
	// LookAtTarget receives an empty string parameter and 0 as its float parameter.
	Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, init3, sender, string.Empty, 0f);
	sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget;
	init3 = (result != Behave.Runtime.BehaveResult.Running);
	
	switch(result)
	{
		case Behave.Runtime.BehaveResult.Success:
		Reset3(sender);
		return Behave.Runtime.BehaveResult.Success;

		case Behave.Runtime.BehaveResult.Failure:
		Reset3(sender);
		return Behave.Runtime.BehaveResult.Failure;

		default:
		return Behave.Runtime.BehaveResult.Running;
	}
}

/// <summary>
/// Resets LookAtTarget only when Tick3 ran since the previous reset, and re-arms init3 for its next
/// start.
/// </summary>
void Reset3(Behave.Runtime.Tree sender)
{
	if (!rst3)
	{
		return;
	}
	init3 = true;
	sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, sender, string.Empty, 0f);
	rst3 = false;
}

#endregion Tick methods


#endregion Other methods
}

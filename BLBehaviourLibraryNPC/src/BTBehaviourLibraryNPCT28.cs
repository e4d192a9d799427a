/*
 * Runs a two-step sequence for an agent: first the StartAnimation action with the string parameter
 * "walk", then EvadeTarget. The sequence succeeds once both actions succeed and fails as soon as
 * either one fails. Tick sets the per-call agent and data, then enters Tick0, which hands control
 * to Tick1 or Tick2. Each of those routes its action through sender.TickAgent, which uses
 * delegates stored by the Set*Forward methods or falls back to the agent's own Tick. idx0, the rst
 * flags and the init flags persist between ticks, so a Running action resumes on the next Tick. A
 * Reset issued during a tick is held until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT28 : Behave.Runtime.Tree
{

#region Fields

/// <summary>
/// activeAgent, activeData, activeID and the string and float parameters only carry meaning during
/// a Tick, Reset, TickAgent or ResetAgent call, and those calls clear them again before returning.
/// </summary>
float activeFloatParameter;
Behave.Runtime.IAgent activeAgent;
object activeData;
Behave.Runtime.Tree activeReferenceTree;
float lastTickTime;
int lastTicked;
bool tickActive, resetRequest, init;
/// <summary>
/// For each action there are three delegates: AIF is called only when TickAgent gets init set, ATF
/// on every tick, and ARF on reset; any left null makes TickAgent or ResetAgent fall back to the
/// agent.
/// </summary>
Behave.Runtime.TickForward AIFStartAnimation; Behave.Runtime.TickForward ATFStartAnimation; Behave.Runtime.ResetForward ARFStartAnimation; Behave.Runtime.TickForward AIFEvadeTarget; Behave.Runtime.TickForward ATFEvadeTarget; Behave.Runtime.ResetForward ARFEvadeTarget;
int activeComponent = -1;
int activeID = -1;
string activeStringParameter = string.Empty;
BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
/// <summary>
/// Tells TickAgent whether the next tick of each action is its first; the flag stays false while
/// that action keeps returning Running.
/// </summary>
bool init1 = true, init2 = true;

#endregion Fields

#region Local variable declarations

		/// <summary>
		/// idx0 selects the sequence child to tick (0 StartAnimation, 1 EvadeTarget) and survives
		/// between ticks; rst0 to rst2 mark nodes ticked since their last reset, so each reset does
		/// its work once.
		/// </summary>
		int 
			idx0;
		bool 
			rst0, rst1, rst2;

#endregion Local variable declarations

#region Initialization

/// <summary>
/// Restores the defaults, initialises the runtime core and binds the agent through Init; when
/// reflectAgent is true it also looks up forwarding handlers on the agent object.
/// </summary>
internal BTBehaviourLibraryNPCT28(Behave.Runtime.IAgent agent, bool reflectAgent)
{
	activeComponent = -1;
	activeID = -1;
	activeStringParameter = string.Empty;
	activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
			lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
	
	Core.Init();

	if (resetRequest){}
	
	Init(agent);
	
	if (reflectAgent) ReflectForwards(agent);
}

internal BTBehaviourLibraryNPCT28(Behave.Runtime.IAgent agent) : this (agent, true) {}


/// <summary>
/// Only initialises the runtime core: no agent is bound and nothing is reflected, so actions use
/// the agent's Tick and Reset until delegates are registered.
/// </summary>
internal BTBehaviourLibraryNPCT28()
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
/// Either setter also overwrites lastTicked, so LastTicked reports whichever action or decorator
/// was assigned most recently, as a plain int.
/// </summary>
public override int LastTickedAction{get { return (int)lastTickedAction; }
								set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }}

public override int LastTickedDecorator{get { return (int)lastTickedDecorator; }
								set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }}

public override float LastTickTime{get{return lastTickTime; }}

public override string Name{get { return "NPC/GoblinEvade"; }}
public override string ToString() { return Name; }

public override int ActiveComponent{get{ return activeComponent;} }

public override bool TickInit{get{ return init;} }

public override Behave.Runtime.Tree ActiveReferenceTree{get{ return activeReferenceTree; }}

public override int DataSize{get { return 46; }}

public override bool DebugAvailable{get { return false; }}

public override byte[] AssetData{get { return null; }}

public override bool Plugged{get{return true; } set{}}

#endregion Properties

#region Other methods

void SetActiveComponent(int id)
{
	activeComponent = id;
	switch(id)
	{
	}
	activeReferenceTree = null;
}

/// <summary>
/// tickActive makes a Reset that arrives from inside an action only set resetRequest; the postponed
/// reset then runs here with the original arguments, after the per-call agent and data have been
/// cleared.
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
/// During a tick the reset is only recorded. Otherwise it resets the sequence with the agent and
/// data temporarily active, then forgets the last ticked action, the decorator and the context.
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
/// this.init is left set after the call, so TickInit keeps reporting the init flag of the most
/// recent TickAgent.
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
		case BLBehaviourLibraryNPC.ActionType.StartAnimation:
		// A failing init delegate skips the tick step; any other result lets the tick delegate, or
		// the agent's Tick, run in the same call and supply the returned result.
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
		
		case BLBehaviourLibraryNPC.ActionType.EvadeTarget:
		if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			result = Behave.Runtime.BehaveResult.Failure;
		}
		else if (ATFEvadeTarget != null)
		{
			result = ATFEvadeTarget(sender);
		}
		else
		{
			result = sender.ActiveAgent.Tick(sender);
		}
		break;
		
		// Ids other than this tree's two actions are logged and reported as Failure.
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
/// A registered reset delegate replaces the agent's Reset; on that path only activeID is cleared
/// before returning, so the string and float parameters keep the values passed in.
/// </summary>
public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
	activeID = id;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		
		case BLBehaviourLibraryNPC.ActionType.StartAnimation:
		if (ARFStartAnimation != null)
		{
			ARFStartAnimation(sender);
			activeID = -1;
			return;
		}
		break;
		
		case BLBehaviourLibraryNPC.ActionType.EvadeTarget:
		if (ARFEvadeTarget != null)
		{
			ARFEvadeTarget(sender);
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
/// Returns false for an id this tree does not use and leaves every stored delegate unchanged;
/// SetTickForward and SetResetForward follow the same rule.
/// </summary>
public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
{
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		case BLBehaviourLibraryNPC.ActionType.StartAnimation: AIFStartAnimation = init; break;
		case BLBehaviourLibraryNPC.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
		
		default: return false;
	}
	return true;
}

public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
{
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		case BLBehaviourLibraryNPC.ActionType.StartAnimation: ATFStartAnimation = tick; break;
		case BLBehaviourLibraryNPC.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
		
		default: return false;
	}
	return true;
}

public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
{
	switch((BLBehaviourLibraryNPC.ActionType)id)
	{
		case BLBehaviourLibraryNPC.ActionType.StartAnimation: ARFStartAnimation = reset; break;
		case BLBehaviourLibraryNPC.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
		
		default: return false;
	}
	return true;
}

public override void ReflectForwards(object target)
{
		if (target != null)
		{
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 7, "EvadeTargetAction");
			
		}
}

/// <summary>
/// Covers all six forwarding delegates: init, tick and reset for each of the two actions.
/// </summary>
public override void ResetForwards(object target)
{
	Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
	
	Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
	Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
	Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
	
}


#region Tick methods

/// <summary>
/// Advances one child per tick, because a Success on StartAnimation moves idx0 to 1 and returns
/// Running. Example: walk succeeds (idx0 0→1, Running), evade returns Running (Running), then evade
/// succeeds (idx0 2, reset, Success).
/// </summary>
Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{
	rst0 = true;
	SetActiveComponent(0);
	Behave.Runtime.BehaveResult result;
	switch(idx0)
	{
		case 0: result = Tick1(sender); break;
		case 1: result = Tick2(sender); break;
		
		// An idx0 outside 0..1 counts as a finished sequence: it is reset and reported as Success.
		default:
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}

	switch(result)
	{
		case Behave.Runtime.BehaveResult.Success:
		idx0++;
		if (idx0 >= 2)
		{
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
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
/// The rst0 guard stops the child ResetAgent calls from firing when nothing has been ticked since
/// the last reset.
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
	rst0 = false;
}

Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{
	rst1 = true;
	SetActiveComponent(1);
	// The call goes through sender, so the delegates and agent of the tree passed into Tick are
	// the ones used.
	Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init1, sender, "walk", 0f);
	sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
	// Running keeps init1 false, so the init delegate does not run again mid-action; any finished
	// result makes the next tick a fresh start.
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
/// Does nothing unless Tick1 ran since the last reset; otherwise it re-arms init1 and gives
/// ResetAgent the same "walk" parameter the tick used.
/// </summary>
void Reset1(Behave.Runtime.Tree sender)
{
	if (!rst1)
	{
		return;
	}
	init1 = true;
	sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "walk", 0f);
	rst1 = false;
}

Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{
	rst2 = true;
	SetActiveComponent(2);
	// EvadeTarget receives an empty string parameter and 0 as its float parameter.
	Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, init2, sender, string.Empty, 0f);
	sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget;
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
	sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, sender, string.Empty, 0f);
	rst2 = false;
}

#endregion Tick methods


#endregion Other methods
}

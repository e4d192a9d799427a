/*
 * Runs a fixed seven-step sequence of actions for an agent: Stop, StartAnimation with "Dying"
 * (under a State decorator), DieEffect, NotifyDeath, AdjustExperience, Wait and Destroy. Tick
 * stores the agent, data and time for the call, then drives the Sequence in Tick0, which picks one
 * child by idx0. Each leaf calls sender.TickAgent with its action id. TickAgent dispatches by id
 * to delegates set through SetInitForward, SetTickForward and SetResetForward, or found by
 * ReflectForwards, and falls back to the agent's own Tick or Reset. A Reset requested while a tick
 * is running is deferred until Tick finishes, and every node's Reset is guarded by an rst flag so
 * only nodes ticked since their last reset are reset.
 */
using Behave.Runtime;
using System;

///<summary>A Behaviour Tree named NPC/WizardDeath.</summary> 
public class BTBehaviourLibraryNPCT91: Tree
{
	#region Generated Code
	
	#region Library Specific
	
	/// <summary>
	/// Fields are set back to their start values before Core.Init and Init(agent). When
	/// reflectAgent is true, the agent is also searched by ReflectForwards, so forwards found there
	/// are in place before the first tick.
	/// </summary>
	internal BTBehaviourLibraryNPCT91(IAgent agent,bool reflectAgent) : base()
	{	
		activeComponent=-1;
		activeID=-1;
		activeStringParameter=string.Empty;

		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
		
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		
		Core.Init();
		
		if(resetRequest)
		{
		}
		
		Init(agent);
		
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as passing reflectAgent true, so forwards are reflected from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT91(IAgent agent) : this(agent,true){}
	/// <summary>
	/// Only calls Core.Init: no agent is bound and no forwards are reflected. Until forwards are
	/// set, TickAgent and ResetAgent fall back to sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryNPCT91() : base()
	{
		Core.Init();
	}
	public override Type LibraryActions 
	{
		get
		{
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	/// <summary>
	/// True only while Tick is inside Tick0; Reset reads it to decide whether to defer.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	/// <summary>
	/// Stored as a ContextType and returned as its int value; Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext=(BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			return 1.0f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	/// <summary>
	/// TickAgent and ResetAgent fill this and the float parameter for the action being dispatched;
	/// TickAgent clears them back to empty and 0 before returning.
	/// </summary>
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	
	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	/// <summary>
	/// Setting this also copies the value into lastTicked, so LastTicked reports whichever of
	/// action or decorator was set most recently; each leaf sets it right after its TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction=(BLBehaviourLibraryNPC.ActionType)value;
			lastTicked=(int)lastTickedAction;
		}
		get
		{
			return (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Like LastTickedAction, this also overwrites lastTicked with the decorator value.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator=(BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked=(int)lastTickedDecorator;
		}
		get
		{
			return (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	public override string Name
	{
		get
		{
			return "NPC/WizardDeath";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	
	#endregion
	#region Internal Library Implementation
	
	/// <summary>
	/// -1 and Unknown mean no component, action or context is active; the constructor sets these
	/// again.
	/// </summary>
	private int activeComponent=-1;
	
	private int activeID=-1;
	
	private string activeStringParameter=string.Empty;
	
	private BLBehaviourLibraryNPC.ContextType activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;

	private BLBehaviourLibraryNPC.ActionType lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
	
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	public override int DataSize
	{
		get
		{
			return 72;
		}
	}
	
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}
	
	/// <summary>
	/// Records which node is being ticked: 0 for the Sequence, 1 to 8 for the nodes below it. Each
	/// node Tick calls it on entry and it is not cleared afterwards, so ActiveComponent shows the
	/// last node entered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent=id;
		int variable=id;
		activeReferenceTree=null;
	}
	
	/// <summary>Ticks the tree as if it is the root tree.</summary> 
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Agent, data and time are set before Tick0 so leaves and forwards can read them through
		// ActiveAgent, ActiveData and LastTickTime. They are cleared afterwards so this tree holds
		// no reference to them between ticks.
		tickActive=true;
		activeAgent=agent;
		activeData=data;
		lastTickTime=Resources.Time;
		BehaveResult result=Tick0(sender);
		activeData=null;
		activeAgent=null;
		tickActive=false;
		
		// A Reset that arrived during Tick0 only set resetRequest. It runs here, now that
		// tickActive is false, with the same agent, sender and data.
		if(resetRequest)
		{
			Reset(agent,sender,data);
		}
		
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest=true; // reset cannot be done right now as this tree is ticking - do it later
			return;
		}
		
		// Clearing the request first means a deferred reset is carried out only once.
		resetRequest=false;
		
		activeAgent=agent;
		activeData=data;
		
		// Reset0 returns at once if the Sequence was not ticked since its last reset; the
		// last-ticked and context values are cleared either way.
		Reset0(sender);
		
		activeData=null;
		activeAgent=null;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	#endregion

	#region Forwards
	
	/// <summary>
	/// Dispatches one action by id. With init true and an init forward set, a Failure from that
	/// forward fails the action at once. Otherwise the tick forward runs, or
	/// sender.ActiveAgent.Tick when none is set. For example, id 12 on a first tick with
	/// AIFStartAnimation returning Success calls ATFStartAnimation in the same call and returns its
	/// result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result=BehaveResult.Success;
		
		// The id and parameters are exposed through ActiveID, ActiveStringParameter,
		// ActiveFloatParameter and TickInit for the length of this call.
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		
		int variable=id;
		
switch(variable)
{

case 5:

// Destroy
if(init && AIFDestroy!=null && AIFDestroy(sender)==BehaveResult.Failure)
{
result=BehaveResult.Failure;
}
else
{
if(ATFDestroy!=null)
{
result=ATFDestroy(sender);
}
else
{
result=sender.ActiveAgent.Tick(sender);
}
}
break;
case 6:

// DieEffect
if(init && AIFDieEffect!=null && AIFDieEffect(sender)==BehaveResult.Failure)
{
result=BehaveResult.Failure;
}
else
{
if(ATFDieEffect!=null)
{
result=ATFDieEffect(sender);
}
else
{
result=sender.ActiveAgent.Tick(sender);
}
}
break;
case 9:

// NotifyDeath
if(init && AIFNotifyDeath!=null && AIFNotifyDeath(sender)==BehaveResult.Failure)
{
result=BehaveResult.Failure;
}
else
{
if(ATFNotifyDeath!=null)
{
result=ATFNotifyDeath(sender);
}
else
{
result=sender.ActiveAgent.Tick(sender);
}
}
break;
case 1:

// AdjustExperience
if(init && AIFAdjustExperience!=null && AIFAdjustExperience(sender)==BehaveResult.Failure)
{
result=BehaveResult.Failure;
}
else
{
if(ATFAdjustExperience!=null)
{
result=ATFAdjustExperience(sender);
}
else
{
result=sender.ActiveAgent.Tick(sender);
}
}
break;
case 12:

// StartAnimationAction
if(init && AIFStartAnimation!=null && AIFStartAnimation(sender)==BehaveResult.Failure)
{
result=BehaveResult.Failure;
}
else
{
if(ATFStartAnimation!=null)
{
result=ATFStartAnimation(sender);
}
else
{
result=sender.ActiveAgent.Tick(sender);
}
}
break;
case 13:

// StopAction
if(init && AIFStop!=null && AIFStop(sender)==BehaveResult.Failure)
{
result=BehaveResult.Failure;
}
else
{
if(ATFStop!=null)
{
result=ATFStop(sender);
}
else
{
result=sender.ActiveAgent.Tick(sender);
}
}
break;
case 16:

// WaitAction
if(init && AIFWait!=null && AIFWait(sender)==BehaveResult.Failure)
{
result=BehaveResult.Failure;
}
else
{
if(ATFWait!=null)
{
result=ATFWait(sender);
}
else
{
result=sender.ActiveAgent.Tick(sender);
}
}
break;

// Ids not in the action list are logged and fail the action instead of reaching the agent.
default:
Resources.LogError("Tree evaluation error: Invalid ID: "+id);
result=BehaveResult.Failure;
break;
}

		// Cleared so this action's parameters are not seen outside the call.
		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0.0f;

		return result;
	}
	
	/// <summary>
	/// A registered reset forward replaces the agent's Reset for that id and returns early,
	/// clearing only activeID. Without one, or for an id not listed, control falls through to
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		int variable=id;
		
switch(variable)
{

case 5:

// Destroy
if(ARFDestroy!=null)
{
ARFDestroy(sender);
activeID=-1;
return;
}
break;
case 6:

// DieEffect
if(ARFDieEffect!=null)
{
ARFDieEffect(sender);
activeID=-1;
return;
}
break;
case 9:

// NotifyDeath
if(ARFNotifyDeath!=null)
{
ARFNotifyDeath(sender);
activeID=-1;
return;
}
break;
case 1:

// AdjustExperience
if(ARFAdjustExperience!=null)
{
ARFAdjustExperience(sender);
activeID=-1;
return;
}
break;
case 12:

// StartAnimationAction
if(ARFStartAnimation!=null)
{
ARFStartAnimation(sender);
activeID=-1;
return;
}
break;
case 13:

// StopAction
if(ARFStop!=null)
{
ARFStop(sender);
activeID=-1;
return;
}
break;
case 16:

// WaitAction
if(ARFWait!=null)
{
ARFWait(sender);
activeID=-1;
return;
}
break;

}

		sender.ActiveAgent.Reset(sender);
		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0.0f;
	}
	
	/// <summary>
	/// Stores the delegate TickAgent calls when init is true. Returns false and stores nothing for
	/// an unknown id. Passing null removes the forward, and a later call replaces an earlier one.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int variable=id;
		
switch(variable)
{

case 5:
AIFDestroy=init;
break;
case 6:
AIFDieEffect=init;
break;
case 9:
AIFNotifyDeath=init;
break;
case 1:
AIFAdjustExperience=init;
break;
case 12:
AIFStartAnimation=init;
break;
case 13:
AIFStop=init;
break;
case 16:
AIFWait=init;
break;

default:
return false;
}

		return true;
	}
	
	/// <summary>
	/// Stores the delegate used on every tick of that action in place of the agent's Tick; the same
	/// id rules as SetInitForward apply.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		int variable=id;
		
switch(variable)
{

case 5:
ATFDestroy=tick;
break;
case 6:
ATFDieEffect=tick;
break;
case 9:
ATFNotifyDeath=tick;
break;
case 1:
ATFAdjustExperience=tick;
break;
case 12:
ATFStartAnimation=tick;
break;
case 13:
ATFStop=tick;
break;
case 16:
ATFWait=tick;
break;

default:
return false;
}

		return true;
	}
	
	/// <summary>
	/// Stores the delegate ResetAgent uses in place of the agent's Reset; the same id rules apply.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int variable=id;
		
switch(variable)
{

case 5:
ARFDestroy=reset;
break;
case 6:
ARFDieEffect=reset;
break;
case 9:
ARFNotifyDeath=reset;
break;
case 1:
ARFAdjustExperience=reset;
break;
case 12:
ARFStartAnimation=reset;
break;
case 13:
ARFStop=reset;
break;
case 16:
ARFWait=reset;
break;

default:
return false;
}

		return true;
	}
	
	/// <summary>
	/// Each action id is paired with the name looked up on target. A null target skips all seven,
	/// and the constructor skips this call when reflectAgent is false.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target!=null)
		{
			
ReflectForwards(target,13,"StopAction");
ReflectForwards(target,12,"StartAnimationAction");
ReflectForwards(target,16,"WaitAction");
ReflectForwards(target,6,"DieEffectAction");
ReflectForwards(target,9,"NotifyDeathAction");
ReflectForwards(target,1,"AdjustExperienceAction");
ReflectForwards(target,5,"DestroyAction");
		}
	}

	/// <summary>
	/// Passes each of the 21 forward fields by reference, together with target, to
	/// Resources.ClearDelegate, so that helper can replace the stored delegate in place.
	/// </summary>
	public override void ResetForwards(object target)
	{
		
Resources.ClearDelegate<TickForward>(ref AIFStop,target);
Resources.ClearDelegate<TickForward>(ref ATFStop,target);
Resources.ClearDelegate<ResetForward>(ref ARFStop,target);
Resources.ClearDelegate<TickForward>(ref AIFStartAnimation,target);
Resources.ClearDelegate<TickForward>(ref ATFStartAnimation,target);
Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation,target);
Resources.ClearDelegate<TickForward>(ref AIFWait,target);
Resources.ClearDelegate<TickForward>(ref ATFWait,target);
Resources.ClearDelegate<ResetForward>(ref ARFWait,target);
Resources.ClearDelegate<TickForward>(ref AIFDieEffect,target);
Resources.ClearDelegate<TickForward>(ref ATFDieEffect,target);
Resources.ClearDelegate<ResetForward>(ref ARFDieEffect,target);
Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath,target);
Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath,target);
Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath,target);
Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience,target);
Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience,target);
Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience,target);
Resources.ClearDelegate<TickForward>(ref AIFDestroy,target);
Resources.ClearDelegate<TickForward>(ref ATFDestroy,target);
Resources.ClearDelegate<ResetForward>(ref ARFDestroy,target);
	}

	#endregion

	#region Instance Variables

	private float activeFloatParameter;
	
	private IAgent activeAgent;

	private object activeData;
	
	private Tree activeReferenceTree;

	private float lastTickTime;
	
	private int lastTicked=0;

	/// <summary>
	/// Set only for the length of Tick; while it is true, Reset only records resetRequest.
	/// </summary>
	private bool tickActive;
	
	private bool resetRequest;

	/// <summary>
	/// The init flag of the action currently inside TickAgent, exposed through TickInit.
	/// </summary>
	private bool init;
	
/// <summary>
/// Per-leaf first-tick flags, numbered after their node and passed as init to TickAgent. Each stays
/// true until the leaf returns Running, then false until the leaf finishes or is reset.
/// </summary>
private bool init1=true;
private bool init3=true;
private bool init4=true;
private bool init5=true;
private bool init6=true;
private bool init7=true;
private bool init8=true;

	private TickForward AIFStop;
	
	private TickForward ATFStop;
	
	private ResetForward ARFStop;
	
	private TickForward AIFStartAnimation;
	
	private TickForward ATFStartAnimation;
	
	private ResetForward ARFStartAnimation;
	
	private TickForward AIFWait;
	
	private TickForward ATFWait;
	
	private ResetForward ARFWait;
	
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
	
	#endregion

	#region Nodes

	#region Root(Sequence)
	#region Sequence(Composite)
	
	/// <summary>
	/// Index of the Sequence child to tick next, 0 to 6. It survives between ticks, so a Running
	/// child is resumed rather than the sequence restarting from its first child.
	/// </summary>
	private int idx0=0;
	
	/// <summary>
	/// Set by Tick0 so Reset0 can skip its work when the Sequence was not ticked since it last
	/// reset.
	/// </summary>
	private bool rst0;
	
	/// <summary>Ticks the Sequence node.</summary> 
	private BehaveResult Tick0(Tree sender)
	{
		rst0=true;
		SetActiveComponent(0);
		
	BehaveResult result;
	
	// idx0 maps to Tick1, Tick2, Tick4, Tick5, Tick6, Tick7 and Tick8 in that order; Tick3 is
	// reached only through the State decorator in Tick2. An idx0 outside 0 to 6 resets the
	// Sequence and counts as Success.
	switch(idx0)
	{
	case 0:
	result=Tick1(sender);
	break;
	case 1:
	result=Tick2(sender);
	break;
	case 2:
	result=Tick4(sender);
	break;
	case 3:
	result=Tick5(sender);
	break;
	case 4:
	result=Tick6(sender);
	break;
	case 5:
	result=Tick7(sender);
	break;
	case 6:
	result=Tick8(sender);
	break;
	default:
	Reset0(sender);
	return BehaveResult.Success;
	}
	
	// A child Success moves to the next child but returns Running, so at most one child finishes
	// per Tick. If all seven succeed at once, ticks one to six return Running and the seventh
	// returns Success and resets idx0 to 0. Any Failure resets the whole Sequence and fails it.
	switch(result)
	{
	case BehaveResult.Success:
	idx0++;
	if(idx0>=7)
	{
	Reset0(sender);
	return BehaveResult.Success;
	}
	return BehaveResult.Running;
	
	case BehaveResult.Failure:
	Reset0(sender);
	return BehaveResult.Failure;
	}
	
	return BehaveResult.Running;
	}
	
	/// <summary>Resets the Sequence node.</summary> 
	private void Reset0(Tree sender)
	{
		// Resets every child, but each child Reset returns early unless that child was ticked, so
		// only touched leaves reach ResetAgent.
		if(!rst0)
		{
			return;
		}
		idx0=0;
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst0=false;
	}
	#endregion
	
	#region StopAction(Leaf)
	
	private bool rst1;
	
	/// <summary>Ticks the StopAction node.</summary> 
	private BehaveResult Tick1(Tree sender)
	{
		rst1=true;
		SetActiveComponent(1);
		
		// The action is dispatched by calling TickAgent on sender, not on this tree.
		BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop,init1,sender,string.Empty,0);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.Stop;

		// init1 goes false only after Running, so TickAgent sees init true on the first tick of
		// each run. For example, Running, Running, Success gives init true, false, false, then
		// true again for the next run.
		init1=result==BehaveResult.Running ? false : true;
		
		if(result==BehaveResult.Success)
		{
			// Resetting on finish clears rst1 and calls ResetAgent, so a later Reset0 does not
			// reset this leaf a second time.
			Reset1(sender);
			
			return BehaveResult.Success;
		}
		else
		{
			if(result==BehaveResult.Failure)
			{
				Reset1(sender);
				
				return BehaveResult.Failure;
			}
			else  // Running
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>Resets the StopAction node.</summary> 
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		// init1 is restored before ResetAgent, so the next tick starts the action afresh even if
		// it was interrupted while Running.
		init1=true;
		
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop,sender,string.Empty,0);
		
		rst1=false;
	}
	#endregion
	
	#region State(Decorator)
	
	private bool rst2;
	
	/// <summary>Ticks the State node.</summary> 
	private BehaveResult Tick2(Tree sender)
	{
		rst2=true;
		SetActiveComponent(2);
		
		// The State decorator passes its child's result through unchanged.
		return Tick3(sender);
	}
	
	/// <summary>Resets the State node.</summary> 
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		// Resetting the decorator resets its StartAnimation child.
		Reset3(sender);
		
		rst2=false;
	}
	#endregion
	
	#region StartAnimationAction(Leaf)
	
	private bool rst3;
	
	/// <summary>Ticks the StartAnimationAction node.</summary> 
	private BehaveResult Tick3(Tree sender)
	{
		rst3=true;
		SetActiveComponent(3);
		
		// "Dying" goes to both TickAgent and ResetAgent, where forwards can read it as
		// ActiveStringParameter.
		BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation,init3,sender,"Dying",0);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.StartAnimation;

		init3=result==BehaveResult.Running ? false : true;
		
		if(result==BehaveResult.Success)
		{
			Reset3(sender);
			
			return BehaveResult.Success;
		}
		else
		{
			if(result==BehaveResult.Failure)
			{
				Reset3(sender);
				
				return BehaveResult.Failure;
			}
			else  // Running
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>Resets the StartAnimationAction node.</summary> 
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3=true;
		
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation,sender,"Dying",0);
		
		rst3=false;
	}
	#endregion
	
	#region DieEffectAction(Leaf)
	
	private bool rst4;
	
	/// <summary>Ticks the DieEffectAction node.</summary> 
	private BehaveResult Tick4(Tree sender)
	{
		rst4=true;
		SetActiveComponent(4);
		
		// Same leaf pattern as Tick1, using the DieEffect action and init4.
		BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.DieEffect,init4,sender,string.Empty,0);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.DieEffect;

		init4=result==BehaveResult.Running ? false : true;
		
		if(result==BehaveResult.Success)
		{
			Reset4(sender);
			
			return BehaveResult.Success;
		}
		else
		{
			if(result==BehaveResult.Failure)
			{
				Reset4(sender);
				
				return BehaveResult.Failure;
			}
			else  // Running
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>Resets the DieEffectAction node.</summary> 
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		init4=true;
		
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.DieEffect,sender,string.Empty,0);
		
		rst4=false;
	}
	#endregion
	
	#region NotifyDeathAction(Leaf)
	
	private bool rst5;
	
	/// <summary>Ticks the NotifyDeathAction node.</summary> 
	private BehaveResult Tick5(Tree sender)
	{
		rst5=true;
		SetActiveComponent(5);
		
		// Same leaf pattern, using the NotifyDeath action and init5.
		BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.NotifyDeath,init5,sender,string.Empty,0);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.NotifyDeath;

		init5=result==BehaveResult.Running ? false : true;
		
		if(result==BehaveResult.Success)
		{
			Reset5(sender);
			
			return BehaveResult.Success;
		}
		else
		{
			if(result==BehaveResult.Failure)
			{
				Reset5(sender);
				
				return BehaveResult.Failure;
			}
			else  // Running
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>Resets the NotifyDeathAction node.</summary> 
	private void Reset5(Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5=true;
		
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.NotifyDeath,sender,string.Empty,0);
		
		rst5=false;
	}
	#endregion
	
	#region AdjustExperienceAction(Leaf)
	
	private bool rst6;
	
	/// <summary>Ticks the AdjustExperienceAction node.</summary> 
	private BehaveResult Tick6(Tree sender)
	{
		rst6=true;
		SetActiveComponent(6);
		
		// Same leaf pattern, using the AdjustExperience action and init6.
		BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.AdjustExperience,init6,sender,string.Empty,0);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.AdjustExperience;

		init6=result==BehaveResult.Running ? false : true;
		
		if(result==BehaveResult.Success)
		{
			Reset6(sender);
			
			return BehaveResult.Success;
		}
		else
		{
			if(result==BehaveResult.Failure)
			{
				Reset6(sender);
				
				return BehaveResult.Failure;
			}
			else  // Running
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>Resets the AdjustExperienceAction node.</summary> 
	private void Reset6(Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		init6=true;
		
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.AdjustExperience,sender,string.Empty,0);
		
		rst6=false;
	}
	#endregion
	
	#region WaitAction(Leaf)
	
	private bool rst7;
	
	/// <summary>Ticks the WaitAction node.</summary> 
	private BehaveResult Tick7(Tree sender)
	{
		rst7=true;
		SetActiveComponent(7);
		
		// The float parameter 3 reaches TickAgent and can be read as ActiveFloatParameter during
		// the call.
		BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Wait,init7,sender,string.Empty,3);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.Wait;

		init7=result==BehaveResult.Running ? false : true;
		
		if(result==BehaveResult.Success)
		{
			Reset7(sender);
			
			return BehaveResult.Success;
		}
		else
		{
			if(result==BehaveResult.Failure)
			{
				Reset7(sender);
				
				return BehaveResult.Failure;
			}
			else  // Running
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>Resets the WaitAction node.</summary> 
	private void Reset7(Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7=true;
		
		// Reset passes the same 3, so a reset forward sees the same parameters as the tick.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Wait,sender,string.Empty,3);
		
		rst7=false;
	}
	#endregion
	
	#region Destroy(Leaf)
	
	private bool rst8;
	
	/// <summary>Ticks the Destroy node.</summary> 
	private BehaveResult Tick8(Tree sender)
	{
		rst8=true;
		SetActiveComponent(8);
		
		// Last child of the Sequence; its Success makes Tick0 return Success for the whole tree
		// and start over at idx0 0.
		BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Destroy,init8,sender,string.Empty,0);
		sender.LastTickedAction=(int)BLBehaviourLibraryNPC.ActionType.Destroy;

		init8=result==BehaveResult.Running ? false : true;
		
		if(result==BehaveResult.Success)
		{
			Reset8(sender);
			
			return BehaveResult.Success;
		}
		else
		{
			if(result==BehaveResult.Failure)
			{
				Reset8(sender);
				
				return BehaveResult.Failure;
			}
			else  // Running
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>Resets the Destroy node.</summary> 
	private void Reset8(Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		init8=true;
		
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Destroy,sender,string.Empty,0);
		
		rst8=false;
	}
	#endregion
	#endregion
	#endregion
	
	#endregion
}

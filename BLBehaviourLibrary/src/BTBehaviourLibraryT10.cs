// System
using System;
// Chains
using Behave.Runtime;

public class BTBehaviourLibraryT10 : global::Behave.Runtime.Tree
{
	const int ActionAttack = 3;
	const int ActionSeekTarget = 24;
	const int ActionStartAnimation = 27;
	const int ActionStop = 29;
	const int ActionWait = 34;

	/// <summary>
	/// Index of the tree node being evaluated, from 0 to 8; it stays -1 until the first node ticks
	/// and keeps the last node's index afterwards, because nothing sets it back.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Action ID of the TickAgent or ResetAgent call in progress; each of those calls sets it back
	/// to -1 before returning.
	/// </summary>
	int activeID = -1;
	float activeFloatParameter;
	string activeStringParameter = string.Empty;
	global::Behave.Runtime.IAgent activeAgent;
	object activeData;
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	global::Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick is running Tick0, so that a Reset arriving in that window is deferred
	/// through resetRequest rather than clearing node state mid-evaluation.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Each action has three optional delegates: an init forward (AIF), a tick forward (ATF) and a
	/// reset forward (ARF); while one is null, TickAgent and ResetAgent fall back to calling the
	/// agent directly.
	/// </summary>
	global::Behave.Runtime.TickForward AIFStop;
	global::Behave.Runtime.TickForward ATFStop;
	global::Behave.Runtime.ResetForward ARFStop;
	global::Behave.Runtime.TickForward AIFWait;
	global::Behave.Runtime.TickForward ATFWait;
	global::Behave.Runtime.ResetForward ARFWait;
	global::Behave.Runtime.TickForward AIFStartAnimation;
	global::Behave.Runtime.TickForward ATFStartAnimation;
	global::Behave.Runtime.ResetForward ARFStartAnimation;
	global::Behave.Runtime.TickForward AIFSeekTarget;
	global::Behave.Runtime.TickForward ATFSeekTarget;
	global::Behave.Runtime.ResetForward ARFSeekTarget;
	global::Behave.Runtime.TickForward AIFAttack;
	global::Behave.Runtime.TickForward ATFAttack;
	global::Behave.Runtime.ResetForward ARFAttack;
	/// <summary>
	/// Core.Init runs before base.Init so the runtime is ready before the agent is bound; with
	/// reflectAgent set, the forward delegates are also filled from the agent's members by name.
	/// </summary>
	internal BTBehaviourLibraryT10(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		global::Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryT10(global::Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// This overload passes false for reflectAgent, so no delegates are bound; TickAgent and
	/// ResetAgent still reach this agent type through its typed Init, Tick and Reset action
	/// methods.
	/// </summary>
	internal BTBehaviourLibraryT10(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{
	}
	/// <summary>
	/// Unlike the other constructors, this one never calls base.Init, so no agent is bound and no
	/// forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryT10()
	{
		global::Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive; 
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibrary.ContextType)value;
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

	public override global::Behave.Runtime.IAgent ActiveAgent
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

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		// lastTicked is shared with LastTickedDecorator, so it holds the value from whichever of
		// the two setters ran last.
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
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
			return "MOB/GoblinChase";
		}
	}

	public override string ToString()
	{
		return Name;
	}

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
			return 73;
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

	/// <summary>
	/// Always reports true; values assigned to it are discarded.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Each node calls this on entry, so ActiveComponent names the node being evaluated; moving to
	/// a new node also clears activeReferenceTree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs and are
	/// cleared afterwards; the root sequence is evaluated against sender, not necessarily this
	/// tree.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		lastTickTime = Resources.Time;
		var result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		tickActive = false;
		// If Reset was called while the tick was in progress, it only set resetRequest; tickActive
		// is now false, so this call performs the full reset. For example, an action that resets
		// the tree during its own tick causes the reset to run here, after Tick0 has returned.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset requested during Tick is postponed rather than run, and Tick carries it out once
		// the tick finishes.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset0 only does work if the root node has ticked since the last reset; the last-ticked
		// and context fields below are cleared in every case.
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// The action ID, init flag and parameters are stored in the active fields so the agent code
	/// can read them through ActiveID, ActiveStringParameter and ActiveFloatParameter while the
	/// call runs. Each action case follows the same steps: on init, call the init forward, or else
	/// the typed Init method if the agent is a BABehaviourLibrary_BehaviourImpl. Running from init
	/// ends the call at once. Otherwise, in the same call, the tick forward, the typed Tick method
	/// or the generic agent Tick supplies the result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// The result starts as Success; when init returns anything other than Running, it is
		// overwritten by the tick step that follows.
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case ActionStop:
			if(init)
			{
				// A non-null init forward takes priority, so the typed InitStopAction is skipped
				// even when the agent is of the implementing type.
				if(AIFStop != null)
				{
					if(AIFStop(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
					break;
				}
			}
			if(ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			}
			else
			{
				// An agent that is neither forwarded nor of the implementing type gets a generic
				// Tick; the action ID is only visible to it through ActiveID.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionWait:
			if(init)
			{
				if(AIFWait != null)
				{
					if(AIFWait(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
					break;
				}
			}
			if(ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionStartAnimation:
			if(init)
			{
				if(AIFStartAnimation != null)
				{
					if(AIFStartAnimation(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
					break;
				}
			}
			if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionSeekTarget:
			if(init)
			{
				if(AIFSeekTarget != null)
				{
					if(AIFSeekTarget(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
					break;
				}
			}
			if(ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionAttack:
			if(init)
			{
				if(AIFAttack != null)
				{
					if(AIFAttack(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
					break;
				}
			}
			if(ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			// An ID that has no action case is logged and fails the node.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Active call state is cleared even after an early break from init, so the values never
		// leak into the next call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Sets the same active fields as TickAgent. When a reset forward is bound, it is the only
	/// reset performed, and the method returns straight away. In that case activeID is cleared, but
	/// the string and float parameters keep the values passed in.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case ActionStop:
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
		case ActionWait:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
		case ActionStartAnimation:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
		case ActionSeekTarget:
			if(ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
			}
			break;
		case ActionAttack:
			if(ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
			}
			break;
		}
		// Reached when no reset forward is bound or the ID has no case; the agent's generic Reset
		// runs after any typed ResetXAction call.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// The three Set*Forward methods store a delegate for a known action ID and return true; an
	/// unknown ID returns false and leaves every field unchanged.
	/// </summary>
	public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case ActionStop:
			AIFStop = init;
			break;
		case ActionWait:
			AIFWait = init;
			break;
		case ActionStartAnimation:
			AIFStartAnimation = init;
			break;
		case ActionSeekTarget:
			AIFSeekTarget = init;
			break;
		case ActionAttack:
			AIFAttack = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case ActionStop:
			ATFStop = tick;
			break;
		case ActionWait:
			ATFWait = tick;
			break;
		case ActionStartAnimation:
			ATFStartAnimation = tick;
			break;
		case ActionSeekTarget:
			ATFSeekTarget = tick;
			break;
		case ActionAttack:
			ATFAttack = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case ActionStop:
			ARFStop = reset;
			break;
		case ActionWait:
			ARFWait = reset;
			break;
		case ActionStartAnimation:
			ARFStartAnimation = reset;
			break;
		case ActionSeekTarget:
			ARFSeekTarget = reset;
			break;
		case ActionAttack:
			ARFAttack = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Binds the init, tick and reset forwards for each action from members of target, matched on
	/// the given action-name suffix; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, ActionStop, "StopAction");
			base.ReflectForwards(target, ActionWait, "WaitAction");
			base.ReflectForwards(target, ActionStartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, ActionSeekTarget, "SeekTargetAction");
			base.ReflectForwards(target, ActionAttack, "AttackAction");
		}
	}

	public override void ResetForwards(object target)
	{
		// Each delegate is passed by ref so ClearDelegate can update the field itself; this is
		// done for all fifteen forwards.
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
	}

	#region Tree Nodes Implementation

	/// <summary>
	/// idx0 is the position of the root sequence's current child; rst0 records that the node ticked
	/// since its last reset, so Reset0 does its work at most once per run.
	/// </summary>
	int idx0;
	bool rst0;
	/// <summary>
	/// Root sequence: child 0 (Tick1) runs, then child 1 (Tick4). Running from the current child is
	/// passed up unchanged, and idx0 keeps its place for the next Tick.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		/// Node 0 - Sequence
		SetActiveComponent(0);
		BehaveResult tick0;
		switch(idx0)
		{
		case 0: tick0 = Tick1(sender); break;
		case 1: tick0 = Tick4(sender); break;
		default:
			// An out-of-range index resets the subtree and reports Success.
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(tick0)
		{
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			else
			{
				// When child 0 succeeds, idx0 becomes 1 and idx0 - 1 is 0, which has no case, so
				// Running is returned and Tick4 first ticks on the next Tick call.
				switch(idx0 - 1)
				{
				case 1: return Tick0(sender);
				}
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// A failing child resets the whole subtree, so the next Tick restarts the sequence at
			// child 0.
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// The children are reset in order, and each one calls ResetAgent only if its own rst flag
	/// shows it ran since its last reset.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	int idx1;
	bool rst1;
	/// <summary>
	/// Two-step sequence: the StartAnimation action with "walk", then the SeekTarget action. Unlike
	/// Tick0 and Tick4, it never re-enters itself on success, so after the first step succeeds it
	/// returns Running and SeekTarget starts on the following tick.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		/// Node 1 - Sequence
		SetActiveComponent(1);
		BehaveResult tick1;
		switch(idx1)
		{
		case 0: tick1 = Tick2(sender); break;
		case 1: tick1 = Tick3(sender); break;
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch(tick1)
		{
		case BehaveResult.Success:
			idx1++;
			if(idx1 >= 2)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	bool init2 = true;
	bool rst2;
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		/// Node 2 - Action(StartAnimationAction)
		SetActiveComponent(2);
		// The tick goes through sender.TickAgent, and "walk" and 0 reach the agent as its string
		// and float parameters.
		var result2 = sender.TickAgent(ActionStartAnimation, init2, sender, @"walk", 0);
		sender.LastTickedAction = ActionStartAnimation;
		// init2 stays false while the action keeps returning Running, so the init step runs only
		// on the first tick of each run; Reset2 sets it true again.
		init2 = result2 != BehaveResult.Running;
		if(result2 == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if(result2 == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// The rst2 guard stops a second ResetAgent call when both the node's own completion and a
	/// parent reset reach this method.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(ActionStartAnimation, sender, @"walk", 0);
		rst2 = false;
	}

	bool init3 = true;
	bool rst3;
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		/// Node 3 - Action(SeekTargetAction)
		SetActiveComponent(3);
		// The float parameter for SeekTarget is 3, exposed to the agent through
		// ActiveFloatParameter.
		var result3 = sender.TickAgent(ActionSeekTarget, init3, sender, string.Empty, 3);
		sender.LastTickedAction = ActionSeekTarget;
		init3 = result3 != BehaveResult.Running;
		if(result3 == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if(result3 == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(ActionSeekTarget, sender, string.Empty, 3);
		rst3 = false;
	}

	int idx4;
	bool rst4;
	/// <summary>
	/// Four-step sequence: Stop, StartAnimation with "attack01", Attack, then Wait.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		/// Node 4 - Sequence
		SetActiveComponent(4);
		BehaveResult tick4;
		switch(idx4)
		{
		case 0: tick4 = Tick5(sender); break;
		case 1: tick4 = Tick6(sender); break;
		case 2: tick4 = Tick7(sender); break;
		case 3: tick4 = Tick8(sender); break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch(tick4)
		{
		case BehaveResult.Success:
			// When step k succeeds, idx4 - 1 equals k for k from 0 to 2, and Tick4 calls itself so
			// the next step runs in the same tick. For example, Stop succeeding makes idx4 1 and
			// ticks the attack animation at once. When step 3 (Wait) succeeds, idx4 reaches 4, and
			// the node resets and reports Success.
			idx4++;
			if(idx4 >= 4)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			else
			{
				switch(idx4 - 1)
				{
				case 0: return Tick4(sender);
				case 1: return Tick4(sender);
				case 2: return Tick4(sender);
				case 3: return Tick4(sender);
				}
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets all four steps in order; each guarded step skips itself if it has not ticked since
	/// its last reset.
	/// </summary>
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst4 = false;
	}

	bool init5 = true;
	bool rst5;
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		/// Node 5 - Action(StopAction)
		SetActiveComponent(5);
		// Stop is ticked with an empty string parameter and a float parameter of 0.
		var result5 = sender.TickAgent(ActionStop, init5, sender, string.Empty, 0);
		sender.LastTickedAction = ActionStop;
		init5 = result5 != BehaveResult.Running;
		if(result5 == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else if(result5 == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(ActionStop, sender, string.Empty, 0);
		rst5 = false;
	}

	bool init6 = true;
	bool rst6;
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		/// Node 6 - Action(StartAnimationAction)
		SetActiveComponent(6);
		// The same StartAnimation action ID as node 2 is used here, told apart only by the
		// "attack01" string parameter.
		var result6 = sender.TickAgent(ActionStartAnimation, init6, sender, @"attack01", 0);
		sender.LastTickedAction = ActionStartAnimation;
		init6 = result6 != BehaveResult.Running;
		if(result6 == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else if(result6 == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent(ActionStartAnimation, sender, @"attack01", 0);
		rst6 = false;
	}

	bool init7 = true;
	bool rst7;
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		/// Node 7 - Action(AttackAction)
		SetActiveComponent(7);
		var result7 = sender.TickAgent(ActionAttack, init7, sender, string.Empty, 0);
		sender.LastTickedAction = ActionAttack;
		init7 = result7 != BehaveResult.Running;
		if(result7 == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		else if(result7 == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(ActionAttack, sender, string.Empty, 0);
		rst7 = false;
	}

	bool init8 = true;
	bool rst8;
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		/// Node 8 - Action(WaitAction)
		SetActiveComponent(8);
		// The Wait action receives 0.1 as its float parameter through ActiveFloatParameter.
		var result8 = sender.TickAgent(ActionWait, init8, sender, string.Empty, 0.1f);
		sender.LastTickedAction = ActionWait;
		init8 = result8 != BehaveResult.Running;
		if(result8 == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else if(result8 == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// ResetAgent is given the same ID and parameters as the tick, so a bound reset forward or the
	/// typed ResetWaitAction sees matching values.
	/// </summary>
	void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		sender.ResetAgent(ActionWait, sender, string.Empty, 0.1f);
		rst8 = false;
	}

	#endregion
}

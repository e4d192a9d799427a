// System
using System;
// Chains
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT3 : global::Behave.Runtime.Tree
{
	/// <summary>
	/// Node IDs used by every switch in TickAgent, ResetAgent and the Set*Forward methods.
	/// TickAgent logs and fails any other ID.
	/// </summary>
	const int ActionEvadeTarget = 5;
	const int ActionStartAnimation = 10;

	int activeComponent = -1;
	/// <summary>
	/// Set for the length of a TickAgent or ResetAgent call and put back to -1 afterwards, so
	/// ActiveID is -1 between calls.
	/// </summary>
	int activeID = -1;
	float activeFloatParameter;
	string activeStringParameter = string.Empty;
	global::Behave.Runtime.IAgent activeAgent;
	object activeData;
	BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	global::Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// tickActive and resetRequest cooperate to delay a Reset received during Tick until Tick is
	/// done.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	/// <summary>
	/// The most recent init flag passed to TickAgent, exposed as TickInit. It is left in place
	/// after the call.
	/// </summary>
	bool init;
	/// <summary>
	/// AIFStartAnimation is called only when TickAgent gets init true, ATFStartAnimation on each
	/// tick, and ARFStartAnimation from ResetAgent. The EvadeTarget fields follow the same pattern.
	/// A null slot sends the call to sender.ActiveAgent instead.
	/// </summary>
	global::Behave.Runtime.TickForward AIFStartAnimation;
	global::Behave.Runtime.TickForward ATFStartAnimation;
	global::Behave.Runtime.ResetForward ARFStartAnimation;
	global::Behave.Runtime.TickForward AIFEvadeTarget;
	global::Behave.Runtime.TickForward ATFEvadeTarget;
	global::Behave.Runtime.ResetForward ARFEvadeTarget;
	/// <summary>
	/// Calls Core.Init, binds the agent through base.Init, and passes the agent to ReflectForwards
	/// when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT3(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		global::Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryWildAngryT3(global::Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// Calls only Core.Init. No agent is bound, and all delegates remain null until a Set*Forward
	/// call fills them.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT3()
	{
		global::Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
	public override float Frequency { get { return 1.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Each setter also writes lastTicked, so LastTicked shows whichever of the action or decorator
	/// was set last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "WILD/BearEvade"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Reports true no matter what, and the setter ignores its value.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// ActiveAgent and ActiveData carry the given agent and data only while Tick0 runs.
	/// LastTickTime is taken from Resources.Time first.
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
		// Performs a Reset that was requested during Tick0, now that tickActive is false, with the
		// same arguments.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Postponing a mid-tick reset keeps idx0 and the init flags from being rewound while Tick0
		// still relies on them.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		// Reset0 can reach sender.ActiveAgent.Reset through ResetAgent, so agent and data are
		// exposed for its duration.
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}

	/// <summary>
	/// With init true, a non-null init delegate returning Failure ends the call with Failure and
	/// the tick delegate is not run. Otherwise the tick delegate's result is returned, or
	/// sender.ActiveAgent.Tick(sender) when it is null.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case ActionStartAnimation:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				// If sender is this tree, its ActiveAgent is only set during Tick and Reset, so
				// this fallback has an agent only inside those calls.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionEvadeTarget:
			if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// If the ID has a non-null reset delegate, that delegate runs instead of the agent reset and
	/// the method returns early. Any other case, including unlisted IDs, calls
	/// sender.ActiveAgent.Reset(sender).
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case ActionStartAnimation:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionEvadeTarget:
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Assigns the delegate for a known ID and returns true. Unknown IDs return false and change
	/// nothing. Null removes the init step from TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case ActionStartAnimation: AIFStartAnimation = init; break;
		case ActionEvadeTarget: AIFEvadeTarget = init; break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case ActionStartAnimation: ATFStartAnimation = tick; break;
		case ActionEvadeTarget: ATFEvadeTarget = tick; break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case ActionStartAnimation: ARFStartAnimation = reset; break;
		case ActionEvadeTarget: ARFEvadeTarget = reset; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Skips a null target. Otherwise it hands both action IDs to base.ReflectForwards with their
	/// names.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, ActionStartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, ActionEvadeTarget, "EvadeTargetAction");
		}
	}

	public override void ResetForwards(object target)
	{
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}

	#region Tree Nodes Implementation

	/// <summary>
	/// idx0 is the sequence position (0 runs Tick1, 1 runs Tick2) and persists between ticks. rst0
	/// shows the node has run since its last reset; when it is false, Reset0 does nothing.
	/// </summary>
	int idx0;
	bool rst0;
	/// <summary>
	/// Each child Success moves idx0 on and returns Running, so one child runs per tick. For
	/// example: tick 1, StartAnimation succeeds and idx0 becomes 1; tick 2, EvadeTarget is Running;
	/// tick 3, it succeeds, idx0 = 2, and the sequence resets and returns Success. A Failure from
	/// either child resets the sequence and fails it.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult tick0;
		switch(idx0)
		{
		case 0: tick0 = Tick1(sender); break;
		case 1: tick0 = Tick2(sender); break;
		// An idx0 past the last child counts as a completed sequence.
		default:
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
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	bool init1 = true;
	bool rst1;
	/// <summary>
	/// Ticks StartAnimation with "walk" and 0. init1 stays false only after Running, so a finished
	/// action is initialised afresh when the leaf next runs.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		var result1 = sender.TickAgent(ActionStartAnimation, init1, sender, @"walk", 0);
		sender.LastTickedAction = ActionStartAnimation;
		init1 = result1 != BehaveResult.Running;
		if(result1 == BehaveResult.Success)
		{
			// Reset1 calls ResetAgent with the same parameters before Success or Failure is passed
			// up.
			Reset1(sender);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(ActionStartAnimation, sender, @"walk", 0);
		rst1 = false;
	}

	bool init2 = true;
	bool rst2;
	/// <summary>
	/// Ticks EvadeTarget with an empty string and 0, following the same init and reset rules as
	/// Tick1.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		var result2 = sender.TickAgent(ActionEvadeTarget, init2, sender, string.Empty, 0);
		sender.LastTickedAction = ActionEvadeTarget;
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
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(ActionEvadeTarget, sender, string.Empty, 0);
		rst2 = false;
	}

	#endregion
}

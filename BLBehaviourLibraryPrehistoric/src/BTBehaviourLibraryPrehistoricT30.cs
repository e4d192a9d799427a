/*
 * Runs a behaviour tree whose only work is to tick one referenced subtree, ref2, through a
 * three-level chain Tick0 → Tick1 → Tick2, and reset that chain once a tick ends in Success or
 * Failure. Tick and Reset fill in the active agent and data around each pass, and a Reset that
 * arrives during a tick is held back until the tick finishes. Action ids 18, 17, 20 and 6 reach
 * TickAgent and ResetAgent. Those methods call delegates registered by id through the Set*Forward
 * methods or ReflectForwards, and fall back to sender.ActiveAgent when no delegate is set.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPrehistoricT30 : Tree
{
	float activeFloatParameter
		;
	IAgent activeAgent
		;
	object activeData
		;
	Tree activeReferenceTree
		;
	float lastTickTime
		;
	int lastTicked
		;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to decide whether to defer.
	/// </summary>
	bool tickActive
		;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick reads it after clearing tickActive and then
	/// runs the held-back Reset.
	/// </summary>
	bool resetRequest
		;
	/// <summary>
	/// Init flag from the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	bool init
		;
	/// <summary>
	/// Each action id owns three delegates: the AIF one runs only on init, the ATF one ticks, and
	/// the ARF one resets. Id 18 uses the *Stop set, 17 *StartAnimation, 20 *Wait and 6
	/// *EnableBreath. A null delegate makes TickAgent or ResetAgent fall back to
	/// sender.ActiveAgent.
	/// </summary>
	TickForward
		AIFStop;
	TickForward
		ATFStop;
	ResetForward
		ARFStop;
	TickForward
		AIFStartAnimation;
	TickForward
		ATFStartAnimation;
	ResetForward
		ARFStartAnimation;
	TickForward
		AIFWait;
	TickForward
		ATFWait;
	ResetForward
		ARFWait;
	TickForward
		AIFEnableBreath;
	TickForward
		ATFEnableBreath;
	ResetForward
		ARFEnableBreath;
	/// <summary>
	/// One flag per chain level: Tick sets it and the matching Reset clears it, so resetting a
	/// level that has not ticked since its last reset does nothing.
	/// </summary>
	bool rst0;
	bool rst1;
	bool rst2;
	/// <summary>
	/// Creates a fresh ref2 and initialises the base tree with the agent; when reflectAgent is
	/// true, the agent is also searched for action delegates.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT30(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

		ref2 = new BTBehaviourLibraryPrehistoricT19();
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT30(IAgent agent)
		:
		this(agent, true)
	{ }

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	BTBehaviourLibraryPrehistoricT19 ref2 = new BTBehaviourLibraryPrehistoricT19();
	/// <summary>
	/// Only calls Core.Init; it neither calls base.Init nor binds any delegates.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT30()
	{
		Core.Init();
	}
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
	}
	public override bool TickActive
	{
		get { return tickActive; }
	}
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
	}
	public override float Frequency
	{
		get { return 3f; }
	}

	public override int ActiveID
	{
		get { return activeID; }
	}
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	public override object ActiveData
	{
		get { return activeData; }
	}
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set
		{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			// lastTicked is shared with LastTickedDecorator, so it holds whichever of the two was
			// set most recently.
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	public override string Name
	{
		get	{ return "FLYING/EldriarWanderTest"; }
	}
	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	public override bool TickInit
	{
		get { return init; }
	}
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	public override int DataSize
	{
		get { return 111; }
	}
	public override bool DebugAvailable
	{
		get { return false; }
	}
	public override byte[] AssetData
	{
		get { return null; }
	}
	public override bool Plugged
	{
		get { return true; }
		set { }
	}

	/// <summary>
	/// Only component 2 has a reference tree, ref2; components 0 and 1 and any other id clear
	/// ActiveReferenceTree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 2: activeReferenceTree = ref2; break;
			default: activeReferenceTree = null; break;
		}
	}

	/// <summary>
	/// tickActive is cleared before resetRequest is checked, so the deferred Reset actually runs
	/// instead of being deferred again. For example, if a delegate calls Reset inside Tick0, that
	/// call only sets resetRequest, and the real reset happens just before Tick returns.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender); ;
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
			Reset(agent, sender, data);
		return result;
	}
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		// After a reset, the last ticked action, the last ticked decorator and the context all
		// return to Unknown.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	/// <summary>
	/// If init is true and the init delegate returns Failure, the result is Failure. Otherwise any
	/// other return from the init delegate is ignored, and the tick delegate runs or else the agent
	/// ticks. Example: id 20, init true, AIFWait returns Success, ATFWait is null, so the result
	/// comes from sender.ActiveAgent.Tick(sender). An unknown id logs an error and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 18:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFStop != null)
					result = ATFStop(sender);
				else
					result = sender.ActiveAgent.Tick(sender); break;
			case 17:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender); break;
			case 20:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFWait != null)
					result = ATFWait(sender);
				else
					result = sender.ActiveAgent.Tick(sender); break;
			case 6:
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFEnableBreath != null)
					result = ATFEnableBreath(sender);
				else
					result = sender.ActiveAgent.Tick(sender); break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// The active id and parameters are visible only for the length of one TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// A registered reset delegate handles the reset alone and returns early; without one, and for
	/// any unrecognised id, the reset goes to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 18:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 17:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 6:
				if (ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// The three Set*Forward methods return false and change nothing for ids other than 18, 17, 20
	/// and 6.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 18: AIFStop = init; break;
			case 17: AIFStartAnimation = init; break;
			case 20: AIFWait = init; break;
			case 6: AIFEnableBreath = init; break;
			default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 18: ATFStop = tick; break;
			case 17: ATFStartAnimation = tick; break;
			case 20: ATFWait = tick; break;
			case 6: ATFEnableBreath = tick; break;
			default: return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 18: ARFStop = reset; break;
			case 17: ARFStartAnimation = reset; break;
			case 20: ARFWait = reset; break;
			case 6: ARFEnableBreath = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// A null target is ignored; otherwise each action id is paired with the name handed to
	/// base.ReflectForwards.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		base.ReflectForwards(target, 18, "StopAction");
		base.ReflectForwards(target, 17, "StartAnimationAction");
		base.ReflectForwards(target, 20, "WaitAction");
		base.ReflectForwards(target, 6, "EnableBreathAction");
	}
	/// <summary>
	/// Passes all twelve delegate fields and the target to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
	}

	// 0
	BehaveResult Tick0(Tree sender)
	{
		// A Running result leaves every rst flag set, so the chain keeps its state until a later
		// Success, Failure or external Reset.
		rst0 = true;
		SetActiveComponent(0);
		switch (Tick1(sender))
		{
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		Reset1(sender);
		rst0 = false;
	}
	// 1
	BehaveResult Tick1(Tree sender)
	{
		// Tick1 passes Tick2's result straight up and resets nothing itself; Tick0 handles the
		// reset once the result is final.
		rst1 = true;
		SetActiveComponent(1);
		return Tick2(sender);
	}
	void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		Reset2(sender);
		rst1 = false;
	}
	// 2
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// ref2 is ticked with the sender's agent and data, not with this tree's activeAgent and
		// activeData.
		BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset2(Tree sender)
	{
		// rst2 prevents ref2 from being reset twice: Tick2 resets it once on a final result, and
		// the outer Reset1 call then finds the flag cleared.
		if (!rst2)
			return;
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}
}

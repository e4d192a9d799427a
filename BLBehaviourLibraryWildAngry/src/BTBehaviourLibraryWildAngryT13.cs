// System
using System;
// Chains
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT13 : global::Behave.Runtime.Tree
{
	/// <summary>
	/// Numeric ids for the seven actions this tree uses. TickAgent, ResetAgent and the Set*Forward
	/// switches all key on these values. Any other id is logged as an error by TickAgent and
	/// rejected by the Set*Forward methods.
	/// </summary>
	const int ActionAdjustExperience = 1;
	const int ActionDestroy = 3;
	const int ActionDieEffect = 4;
	const int ActionNotifyDeath = 6;
	const int ActionStartAnimation = 10;
	const int ActionStop = 11;
	const int ActionWait = 13;

	/// <summary>
	/// These fields are per-call state read through the overriding properties below. activeID is
	/// set for the length of a TickAgent or ResetAgent call and put back to -1 afterwards.
	/// activeAgent and activeData are set only while Tick or Reset runs.
	/// </summary>
	int activeComponent = -1;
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
	/// tickActive is true only while Tick is running Tick0. resetRequest records a Reset that
	/// arrived in that window, so Tick can carry it out once the pass has finished.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	bool init;
	/// <summary>
	/// Each action has three delegates: AIF runs on an init tick, ATF runs on every tick and ARF
	/// runs on reset. A null AIF is skipped. A null ATF or ARF makes TickAgent or ResetAgent use
	/// the sender's ActiveAgent.Tick or Reset instead.
	/// </summary>
	global::Behave.Runtime.TickForward AIFStop;
	global::Behave.Runtime.TickForward ATFStop;
	global::Behave.Runtime.ResetForward ARFStop;
	global::Behave.Runtime.TickForward AIFStartAnimation;
	global::Behave.Runtime.TickForward ATFStartAnimation;
	global::Behave.Runtime.ResetForward ARFStartAnimation;
	global::Behave.Runtime.TickForward AIFDieEffect;
	global::Behave.Runtime.TickForward ATFDieEffect;
	global::Behave.Runtime.ResetForward ARFDieEffect;
	global::Behave.Runtime.TickForward AIFNotifyDeath;
	global::Behave.Runtime.TickForward ATFNotifyDeath;
	global::Behave.Runtime.ResetForward ARFNotifyDeath;
	global::Behave.Runtime.TickForward AIFAdjustExperience;
	global::Behave.Runtime.TickForward ATFAdjustExperience;
	global::Behave.Runtime.ResetForward ARFAdjustExperience;
	global::Behave.Runtime.TickForward AIFWait;
	global::Behave.Runtime.TickForward ATFWait;
	global::Behave.Runtime.ResetForward ARFWait;
	global::Behave.Runtime.TickForward AIFDestroy;
	global::Behave.Runtime.TickForward ATFDestroy;
	global::Behave.Runtime.ResetForward ARFDestroy;
	/// <summary>
	/// Calls Core.Init before base.Init. When reflectAgent is true, ReflectForwards is run against
	/// the agent to fill the forward delegates by name. Otherwise they stay null until the
	/// Set*Forward methods assign them.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT13(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		global::Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Shorthand for the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT13(global::Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// Only runs Core.Init. It neither calls base.Init with an agent nor binds any forwards.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT13()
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
	/// Both setters also copy the cast value into lastTicked, so LastTicked reports whichever of
	/// action or decorator was assigned most recently. Each leaf sets LastTickedAction on the
	/// sender right after ticking its action.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "WILD/PantherDeath"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 71; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records which node is running: 0 for the root sequence, 1 to 7 for its leaves. It also
	/// clears activeReferenceTree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Runs one pass of the root sequence, with the agent and data visible through ActiveAgent and
	/// ActiveData only while Tick0 runs. Each pass advances at most one child, so the whole
	/// sequence needs at least seven calls.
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
		// A Reset called from inside Tick0, for example by an action delegate, was deferred. It is
		// carried out here, after tickActive is false, so node state is not torn down in the
		// middle of the pass.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Rewinds the sequence to its first child and resets any leaf ticked since its last reset. It
	/// then clears the last-ticked and context markers.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Re-entrant call during Tick: only set the flag, and Tick performs the reset when it
		// finishes.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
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
	/// Runs one action for a leaf and returns its result. On an init tick the action's init
	/// delegate runs first, and a Failure from it ends the call with Failure without running the
	/// tick delegate. Otherwise the result comes from the tick delegate, or from
	/// sender.ActiveAgent.Tick(sender) if none is bound.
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
		case ActionStop:
			// init is true only when the leaf starts fresh, on its first tick or after a Success
			// or Failure. So the init delegate runs once per activation, not on every Running
			// tick.
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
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
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionDieEffect:
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionNotifyDeath:
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionAdjustExperience:
			if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionWait:
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionDestroy:
			if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFDestroy != null)
			{
				result = ATFDestroy(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An unknown id is logged and treated as Failure. That fails the calling leaf and so the
		// whole sequence.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears the per-call state so ActiveID and the parameters only hold values during a
		// TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Resets one action. If its reset delegate is bound, the delegate is called and the method
	/// returns at once. Otherwise, including for an unknown id, the sender's active agent is reset.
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
			break;
		case ActionStartAnimation:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionDieEffect:
			if(ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionNotifyDeath:
			if(ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionAdjustExperience:
			if(ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionWait:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionDestroy:
			if(ARFDestroy != null)
			{
				ARFDestroy(sender);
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
	/// Each Set*Forward method replaces the delegate for one action id and returns true. An id this
	/// tree does not use returns false and changes nothing. Passing null removes the binding, so
	/// TickAgent and ResetAgent take their default path.
	/// </summary>
	public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case ActionStop: AIFStop = init; break;
		case ActionStartAnimation: AIFStartAnimation = init; break;
		case ActionDieEffect: AIFDieEffect = init; break;
		case ActionNotifyDeath: AIFNotifyDeath = init; break;
		case ActionAdjustExperience: AIFAdjustExperience = init; break;
		case ActionWait: AIFWait = init; break;
		case ActionDestroy: AIFDestroy = init; break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case ActionStop: ATFStop = tick; break;
		case ActionStartAnimation: ATFStartAnimation = tick; break;
		case ActionDieEffect: ATFDieEffect = tick; break;
		case ActionNotifyDeath: ATFNotifyDeath = tick; break;
		case ActionAdjustExperience: ATFAdjustExperience = tick; break;
		case ActionWait: ATFWait = tick; break;
		case ActionDestroy: ATFDestroy = tick; break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case ActionStop: ARFStop = reset; break;
		case ActionStartAnimation: ARFStartAnimation = reset; break;
		case ActionDieEffect: ARFDieEffect = reset; break;
		case ActionNotifyDeath: ARFNotifyDeath = reset; break;
		case ActionAdjustExperience: ARFAdjustExperience = reset; break;
		case ActionWait: ARFWait = reset; break;
		case ActionDestroy: ARFDestroy = reset; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Does nothing for a null target. Otherwise it asks the base class to bind each action's
	/// delegates on target under the given method name.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, ActionStop, "StopAction");
			base.ReflectForwards(target, ActionStartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, ActionDieEffect, "DieEffectAction");
			base.ReflectForwards(target, ActionNotifyDeath, "NotifyDeathAction");
			base.ReflectForwards(target, ActionAdjustExperience, "AdjustExperienceAction");
			base.ReflectForwards(target, ActionWait, "WaitAction");
			base.ReflectForwards(target, ActionDestroy, "DestroyAction");
		}
	}

	/// <summary>
	/// Passes each of the 21 forward fields by reference, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
	}

	#region Tree Nodes Implementation

	/// <summary>
	/// idx0 is the index of the current child of the root sequence, from 0 to 6. rst0 is set
	/// whenever Tick0 runs, so Reset0 only does work if something was ticked since the last reset.
	/// </summary>
	int idx0;
	bool rst0;
	/// <summary>
	/// Sequence node that ticks only the child at idx0. On a fresh tree idx0 = 0: Stop succeeds,
	/// idx0 becomes 1 and Running is returned. Six more successful passes take idx0 to 7, which
	/// resets the sequence and returns Success. A Running child keeps idx0, so the same child is
	/// ticked next time.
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
		case 2: tick0 = Tick3(sender); break;
		case 3: tick0 = Tick4(sender); break;
		case 4: tick0 = Tick5(sender); break;
		case 5: tick0 = Tick6(sender); break;
		case 6: tick0 = Tick7(sender); break;
		// An index outside 0 to 6 rewinds the sequence and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(tick0)
		{
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 7)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		// Any child failure rewinds to the first child and fails the whole sequence, so the
		// remaining actions are not run.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Guarded by rst0, so repeated resets with no tick in between do nothing. Each leaf reset has
	/// its own guard. Leaves that finished have already reset themselves, so only a leaf left
	/// Running reaches ResetAgent here.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst0 = false;
	}

	/// <summary>
	/// init1 tells the action whether it is starting. It begins true and Reset1 restores it to
	/// true. rst1 marks that Tick1 ran since its last reset.
	/// </summary>
	bool init1 = true;
	bool rst1;
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		var result1 = sender.TickAgent(ActionStop, init1, sender, string.Empty, 0);
		sender.LastTickedAction = ActionStop;
		// If Stop returns Running, init1 becomes false and the next tick passes init = false, so
		// the init delegate is not called again. Success or Failure sets init1 back to true.
		init1 = result1 != BehaveResult.Running;
		// A finished leaf resets itself at once, so ResetAgent runs for every completed action
		// before the sequence moves on.
		if(result1 == BehaveResult.Success)
		{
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
	/// <summary>
	/// Every leaf reset follows this pattern. It is skipped if the leaf was not ticked since its
	/// last reset. Otherwise it marks the next tick as an init tick and hands the reset to the
	/// sender with the same parameters the tick used.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(ActionStop, sender, string.Empty, 0);
		rst1 = false;
	}

	bool init2 = true;
	bool rst2;
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The string parameter "die" is passed both here and in Reset2, and reaches TickAgent as
		// stringParameter.
		var result2 = sender.TickAgent(ActionStartAnimation, init2, sender, @"die", 0);
		sender.LastTickedAction = ActionStartAnimation;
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
		sender.ResetAgent(ActionStartAnimation, sender, @"die", 0);
		rst2 = false;
	}

	bool init3 = true;
	bool rst3;
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		var result3 = sender.TickAgent(ActionDieEffect, init3, sender, string.Empty, 0);
		sender.LastTickedAction = ActionDieEffect;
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
		sender.ResetAgent(ActionDieEffect, sender, string.Empty, 0);
		rst3 = false;
	}

	bool init4 = true;
	bool rst4;
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		var result4 = sender.TickAgent(ActionNotifyDeath, init4, sender, string.Empty, 0);
		sender.LastTickedAction = ActionNotifyDeath;
		init4 = result4 != BehaveResult.Running;
		if(result4 == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else if(result4 == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(ActionNotifyDeath, sender, string.Empty, 0);
		rst4 = false;
	}

	bool init5 = true;
	bool rst5;
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		var result5 = sender.TickAgent(ActionAdjustExperience, init5, sender, string.Empty, 0);
		sender.LastTickedAction = ActionAdjustExperience;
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
		sender.ResetAgent(ActionAdjustExperience, sender, string.Empty, 0);
		rst5 = false;
	}

	bool init6 = true;
	bool rst6;
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// The float parameter 4 is passed here and in Reset6, and reaches TickAgent as
		// floatParameter. The other leaves pass 0.
		var result6 = sender.TickAgent(ActionWait, init6, sender, string.Empty, 4);
		sender.LastTickedAction = ActionWait;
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
		sender.ResetAgent(ActionWait, sender, string.Empty, 4);
		rst6 = false;
	}

	bool init7 = true;
	bool rst7;
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// Last child: its Success takes idx0 to 7 in Tick0 and completes the sequence.
		var result7 = sender.TickAgent(ActionDestroy, init7, sender, string.Empty, 0);
		sender.LastTickedAction = ActionDestroy;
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
		sender.ResetAgent(ActionDestroy, sender, string.Empty, 0);
		rst7 = false;
	}

	#endregion
}

/*
 * Runs one fixed sequence of four agent actions as a behaviour tree: Stop, then StartAnimation
 * with "Twist", then AttackWizard with "MagicBlast", then Wait with float parameter 1. Tick stores
 * the agent and data, then calls Tick0, which walks the children by index; each leaf calls
 * sender.TickAgent, and that method dispatches by action id. The dispatch goes to delegates
 * registered through the Set*Forward methods or ReflectForwards, and falls back to the agent's own
 * Tick or Reset when none is registered. A Reset that arrives while a tick is in progress is held
 * in a flag and runs only after that tick has finished.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryDragonLordT16 : Tree
{
	BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// Both activeComponent and activeID use -1 to mean that no component or action is currently
	/// being processed.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private bool tickActive;
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Holds the int value of whichever action or decorator was assigned most recently through
	/// LastTickedAction or LastTickedDecorator.
	/// </summary>
	private int lastTicked;
	private float lastTickTime;
	/// <summary>
	/// Set when Reset is called during a tick, so that the reset is carried out at the end of Tick
	/// rather than in the middle of it.
	/// </summary>
	private bool resetRequest;
	private Tree activeReferenceTree;
	/// <summary>
	/// init is the flag passed to the TickAgent call in progress. Each of init1 to init4 belongs to
	/// one leaf and is true while that leaf's next tick counts as its first.
	/// </summary>
	private bool init = false;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	/// <summary>
	/// Each action has three delegate slots: AIF for init, ATF for tick and ARF for reset. A null
	/// slot makes TickAgent or ResetAgent fall back to the agent itself.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	/// <summary>
	/// Core.Init runs before Init(agent). When reflectAgent is true, the forward delegates are then
	/// bound from the agent's own methods.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT16(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		Init(agent);

		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryDragonLordT16(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// With this constructor no agent is given and no forwards are bound, so they must be set later
	/// through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT16()
	{
		Core.Init();

	}

	#region INTERFACE
	#region PROPERTIES
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType) value; } }
	public override float Frequency { get { return 1.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// The setter also overwrites lastTicked, so LastTicked reports whichever of LastTickedAction
	/// or LastTickedDecorator was written last.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType) value;
			lastTicked = (int) lastTickedAction;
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
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "MATI/Blast"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 56; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }
	#endregion
	/// <summary>
	/// Clears the reference tree every time the active component changes.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Because Frequency is a constant 1, lastTickTime always takes Resources.Time. Agent and data
	/// are cleared again after Tick0, so they are only available while the tick runs. tickActive is
	/// cleared before the deferred reset runs, so that Reset does not simply defer itself a second
	/// time.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
			tickActive = true;
			activeAgent = agent;
			activeData = data;
			lastTickTime = Frequency > 0 ? Resources.Time : 0;
			var result = Tick0(sender);
			activeData = null;
			activeAgent = null;
			tickActive = false;
			if (resetRequest) Reset(agent, sender, data);
			return result;
	}

	/// <summary>
	/// If called during a tick, it only records the request and returns; Tick then calls it again
	/// once Tick0 has returned.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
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
			lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}

	/// <summary>
	/// When init is true and an init forward exists and returns Failure, the tick forward is
	/// skipped and Failure is returned. Otherwise the tick forward runs in the same call. For
	/// example, an init forward that returns Success is followed at once by ATF, and ATF's result
	/// is what the method returns. Any unknown id is logged and gives Failure.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFAttackWizard != null) result = ATFAttackWizard(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
                	break;
		}

		// The active id and parameters are cleared after the call, so they hold meaningful values
		// only while an action is being dispatched.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// A registered reset forward takes over the whole reset and returns early. Otherwise, and also
	/// for ids that match none of the four actions, the agent's own Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
				if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; }
				else break;
                }
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false for any id other than the four actions. Passing null clears the slot, which
	/// restores the fallback to the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
				AIFStop = init;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
				AIFWait = init;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
				AIFAttackWizard = init;
				break;
			default:
				return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
				ATFStop = tick;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
				ATFWait = tick;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
				ATFAttackWizard = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:
				ARFStop = reset;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.Wait:
				ARFWait = reset;
				break;
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:
				ARFAttackWizard = reset;
				break;
			default:
				return false;
		}
		return true;
	}

 	/// <summary>
 	/// Binds each action to the target by the method name "&lt;Action&gt;Action"; a null target is
 	/// ignored.
 	/// </summary>
 	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Stop, "StopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Wait, "WaitAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, "AttackWizardAction");
	}
	/// <summary>
	/// Clears all twelve delegate slots of the three kinds, passing the target to each clear.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
	}

	#endregion
	#region TICK
	/// <summary>
	/// idx0 is the index of the child the sequence is on, from 0 to 3. Each rst flag records that
	/// its component has been ticked since its last reset, so that reset methods do nothing
	/// otherwise.
	/// </summary>
	int idx0;
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	/// <summary>
	/// A child's Success advances idx0 and recurses within the same tick, so children that finish
	/// at once run back to back. For example, if Stop succeeds, idx0 becomes 1 and StartAnimation
	/// is ticked right away; if it returns Running, Running is returned and the next Tick resumes
	/// at idx0 = 1. After the fourth success the sequence resets and reports Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		var bhvrs = BehaveResult.Failure;
		switch (idx0)
		{
			case 0: bhvrs = Tick1(sender); break;
			case 1: bhvrs = Tick2(sender); break;
			case 2: bhvrs = Tick3(sender); break;
			case 3: bhvrs = Tick4(sender); break;
			// An index outside 0 to 3 resets the sequence and counts as success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (bhvrs)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 4) { Reset0(sender); return BehaveResult.Success; }
				switch (idx0 - 1)
				{
					case 0: return Tick0(sender);
					case 1: return Tick0(sender);
					case 2: return Tick0(sender);
					case 3: return Tick0(sender);
				}
				break;
			// The failure of any child resets the whole sequence, so the next Tick starts again
			// with Stop.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the children in order; each child's own rst flag limits the agent reset to children
	/// that were actually ticked.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}
	/// <summary>
	/// On the first tick init1 is true. While the action returns Running, init1 is false, so later
	/// ticks are not treated as init. On Success or Failure the leaf resets, which makes init1 true
	/// again and resets the agent's action.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult __result = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, init1, sender, string.Empty, 0f);
		// The action is recorded on sender after the call, which also updates sender's LastTicked.
		sender.LastTickedAction = (int) BLBehaviourLibraryDragonLord.ActionType.Stop;
		init1 = !(__result == BehaveResult.Running);
		if (__result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, sender, string.Empty, 0f);
		rst1 = false;
	}
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Same leaf pattern as Tick1, with string parameter "Twist" and float 0.
		BehaveResult __result = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, init2, sender, "Twist", 0f);
		sender.LastTickedAction = (int) BLBehaviourLibraryDragonLord.ActionType.StartAnimation;
		init2 = !(__result == BehaveResult.Running);
		if (__result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		// The reset passes the same parameters as the tick, so a reset forward receives the values
		// the action ran with.
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, sender, "Twist", 0f);
		rst2 = false;
	}
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// AttackWizard is the third step, with "MagicBlast", even though the ids are listed in a
		// different order elsewhere in the class.
		BehaveResult __result = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, init3, sender, "MagicBlast", 0f);
		sender.LastTickedAction = (int) BLBehaviourLibraryDragonLord.ActionType.AttackWizard;
		init3 = !(__result == BehaveResult.Running);
		if (__result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, sender, "MagicBlast", 0f);
		rst3 = false;
	}
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// The final step passes an empty string and float 1 to Wait; its Success completes the
		// whole sequence.
		BehaveResult __result = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, init4, sender, string.Empty, 1f);
		sender.LastTickedAction = (int) BLBehaviourLibraryDragonLord.ActionType.Wait;
		init4 = !(__result == BehaveResult.Running);
		if (__result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (__result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		// Like the other leaf resets, this runs only if the leaf was ticked since its last reset,
		// and it passes the same parameters as the tick.
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, sender, string.Empty, 1f);
		rst4 = false;
	}
	#endregion
}

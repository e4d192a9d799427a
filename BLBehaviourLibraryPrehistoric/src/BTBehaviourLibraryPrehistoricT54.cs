/*
 * Runs one fixed behaviour tree, named "PREHISTORIC/TRexChase", as a set of private Tick/Reset
 * method pairs, one pair per node number from 0 to 10. The root is a three-step sequence: play
 * "Walk" then seek the target; stop then run the tree held in ref6; play "Run" then evade under a
 * Duration decorator. Leaf nodes call sender.TickAgent and sender.ResetAgent, which pick an action
 * by id and call the delegate registered for it, or else the agent's own Tick or Reset. Each node
 * keeps its own state fields: idxN is the next child to run, rstN marks that the node has ticked
 * since its last reset, and initN marks the next leaf call as a first call. The public Tick sets
 * the active agent and data around a single pass from the root, and a Reset that arrives during
 * that pass is held until the pass ends.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPrehistoricT54 : Behave.Runtime.Tree
{
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while the public Tick is running Tick0; Reset reads it to decide whether it must
	/// wait.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick, so that the public Tick can perform the reset once
	/// Tick0 has returned.
	/// </summary>
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Each action has three optional delegates: AIF is called on a first tick, ATF on every tick
	/// and ARF on reset. The D-prefixed fields do the same for the Duration decorator. A null field
	/// makes TickAgent and ResetAgent fall back to the agent itself.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	/// <summary>
	/// Holds -1 until SetActiveComponent first runs during a tick; after that it keeps the number
	/// of the node entered most recently.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Initialises the runtime core and the base tree with the agent. When reflectAgent is true,
	/// the agent is also passed to ReflectForwards so its methods can be bound as the forward
	/// delegates.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT54(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT54(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Only initialises the runtime core and skips base.Init and reflection; the agent is supplied
	/// on each call to Tick instead. ref6 is built in this same parameterless way.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT54()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return this.tickActive;
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)this.activeContext;
		}

		set
		{
			this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return this.activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}

	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	public override int LastTicked
	{
		get
		{
			return this.lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)this.lastTickedAction;
		}

		// lastTicked is shared with the LastTickedDecorator setter, so it holds whichever of the
		// two was set most recently.
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)this.lastTickedDecorator;
		}

		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return this.lastTickTime;
		}
	}

	public override string Name
	{
		get
		{
			return "PREHISTORIC/TRexChase";
		}
	}

	public override string ToString()
	{
		return this.Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return this.init;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}

	public override int DataSize
	{
		get
		{
			return 484;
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

		// Values assigned here are discarded; the getter returns true in every case.
		set
		{
		}
	}

	/// <summary>
	/// Records the node that is running now. Only node 6, which hands control to another tree, sets
	/// a reference tree; every other id sets ActiveReferenceTree back to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch (id)
		{
		case 6:
			this.activeReferenceTree = this.ref6;
			break;
		default:
			this.activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Wraps a single pass from the root. The agent, the data and the start time are visible to
	/// delegates only while Tick0 runs, and they are cleared again before the result is returned.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// tickActive is already false at this point, so a Reset that was held during the pass now
		// runs in full instead of being held again.
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// When called from inside a tick, for example by an action delegate, this only sets
	/// resetRequest. That keeps node state from being cleared halfway through the pass that is
	/// using it.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Clears the last-ticked action, decorator and context back to Unknown after the node
		// state has been reset.
		this.lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Looks up the forward delegates for the given action or decorator id and returns their
	/// result. The id, init flag and parameters are exposed through the Active* properties only
	/// while the call runs, and are reset to -1, empty and 0 before it returns.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			// Example with init true: if AIFStartAnimation returns Failure, the result is Failure
			// and the tick delegate is not called. If it returns Success or Running,
			// ATFStartAnimation runs in the same call. When init is false, the init delegate is
			// skipped.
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
				// When no tick delegate is registered, the agent of the sender does the work.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack:
			if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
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
		case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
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
		// Decorator ids share this switch with action ids. C# rejects duplicate case labels, so
		// the values of the two enums cannot collide here.
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id that no case handles is logged and treated as Failure, so the calling node fails
		// instead of waiting forever.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Calls the reset delegate for the id when one is set, and otherwise falls back to the Reset
	/// of the sender's agent. Both paths set activeID back to -1.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			if (this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack:
			if (this.ARFAttack != null)
			{
				this.ARFAttack(sender);
				this.activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			if (this.ARFStop != null)
			{
				this.ARFStop(sender);
				this.activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
			if (this.ARFSeekTarget != null)
			{
				this.ARFSeekTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
			if (this.ARFEvadeTarget != null)
			{
				this.ARFEvadeTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			if (this.DRFDuration != null)
			{
				this.DRFDuration(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		// Reached when the id has no reset delegate, or when it matches no case, because the
		// switch has no default.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}

	/// <summary>
	/// Registers the first-tick delegate for an id. It returns false for any id that this tree does
	/// not use and leaves every field unchanged in that case.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			this.AIFStartAnimation = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack:
			this.AIFAttack = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			this.AIFStop = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
			this.AIFSeekTarget = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
			this.AIFEvadeTarget = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			this.DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same scheme as SetInitForward, applied to the delegates that are called on every tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			this.ATFStartAnimation = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack:
			this.ATFAttack = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			this.ATFStop = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
			this.ATFSeekTarget = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
			this.ATFEvadeTarget = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			this.DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same scheme again, applied to the delegates that ResetAgent calls.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			this.ARFStartAnimation = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack:
			this.ARFAttack = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			this.ARFStop = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
			this.ARFSeekTarget = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
			this.ARFEvadeTarget = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
			this.DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// A null target is ignored. Otherwise the target is passed to the base overload six times,
	/// each time with one id and its name: five actions and the Duration decorator.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Attack, "AttackAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, "SeekTargetAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes all 18 forward fields by reference, along with target, to Resources.ClearDelegate.
	/// Passing them by reference lets the helper overwrite the stored field itself.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
	}

	/// <summary>
	/// Index of the next child of the root sequence: 0, 1 or 2.
	/// </summary>
	private int idx0;

	/// <summary>
	/// True once the root has ticked, and false again after Reset0. Every rstN field in the file
	/// follows this pattern, so a reset of a subtree that has not run does no work.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// Root sequence over nodes 1, 4 and 7. A child that succeeds moves idx0 forward but returns
	/// Running, so the next child starts on the following Tick. Example: Tick1 succeeds, idx0
	/// becomes 1 and the result is Running; on the next tick Tick4 runs; when Tick7 succeeds, idx0
	/// reaches 3, the node resets and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (this.idx0)
		{
		case 0:
			result = this.Tick1(sender);
			break;
		case 1:
			result = this.Tick4(sender);
			break;
		case 2:
			result = this.Tick7(sender);
			break;
		// An index that is already past the end is treated as a finished sequence: the node resets
		// and reports Success.
		default:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult result2 = result;
		switch (result2)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx0++;
			if (this.idx0 >= 3)
			{
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		// Any child failure resets the whole sequence, so the next Tick starts again from node 1.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Sets idx0 to 0 and resets all three children. Each child checks its own rst flag, so
	/// children that never ran do nothing.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset4(sender);
		this.Reset7(sender);
		this.rst0 = false;
	}

	private int idx1;

	private bool rst1;

	/// <summary>
	/// Sequence of the "Walk" animation (node 2) and the target seek (node 3). Like the root, it
	/// returns Running after the first child succeeds, so node 3 starts on the next Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		Behave.Runtime.BehaveResult result;
		switch (this.idx1)
		{
		case 0:
			result = this.Tick2(sender);
			break;
		case 1:
			result = this.Tick3(sender);
			break;
		default:
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult result2 = result;
		switch (result2)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx1++;
			if (this.idx1 >= 2)
			{
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!this.rst1)
		{
			return;
		}
		this.idx1 = 0;
		this.Reset2(sender);
		this.Reset3(sender);
		this.rst1 = false;
	}

	/// <summary>
	/// rst2 marks that node 2 has ticked since its last reset, in the same way as every rst flag in
	/// this file.
	/// </summary>
	private bool rst2;

	/// <summary>
	/// Starts as true so the first TickAgent call for this leaf is sent as a first call and the
	/// init delegate can run.
	/// </summary>
	private bool init2 = true;

	/// <summary>
	/// Leaf node for StartAnimation with the string "Walk". It records the action on the sender,
	/// and on either Success or Failure it resets itself before passing the result up.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, this.init2, sender, "Walk", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		// Running sets the flag to false, so the following ticks of the same run are not first
		// calls; any finished result makes the next run start fresh.
		this.init2 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Restores init2 and asks the sender to reset the action, passing the same parameters that the
	/// tick used.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Walk", 0f);
		this.rst2 = false;
	}

	private bool rst3;

	private bool init3 = true;

	/// <summary>
	/// Leaf node for SeekTarget, called with the float parameter 3 and an empty string parameter;
	/// otherwise it follows the same pattern as node 2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, this.init3, sender, string.Empty, 3f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget;
		this.init3 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!this.rst3)
		{
			return;
		}
		this.init3 = true;
		// The reset is sent with the same parameters as the tick, so a reset delegate reading
		// ActiveFloatParameter sees 3.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, sender, string.Empty, 3f);
		this.rst3 = false;
	}

	private int idx4;

	private bool rst4;

	/// <summary>
	/// Sequence of Stop (node 5) and the referenced tree (node 6). Unlike nodes 0 and 1, when Stop
	/// succeeds it calls itself again, so node 6 starts in the same pass.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		Behave.Runtime.BehaveResult result;
		switch (this.idx4)
		{
		case 0:
			result = this.Tick5(sender);
			break;
		case 1:
			result = this.Tick6(sender);
			break;
		default:
			this.Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult result2 = result;
		switch (result2)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx4++;
			if (this.idx4 >= 2)
			{
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// idx4 is 1 here, so the recursive call takes the branch for node 6 at once instead of
			// waiting for the next Tick.
			if (this.idx4 - 1 == 0)
			{
				return this.Tick4(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!this.rst4)
		{
			return;
		}
		this.idx4 = 0;
		this.Reset5(sender);
		this.Reset6(sender);
		this.rst4 = false;
	}

	private bool rst5;

	private bool init5 = true;

	/// <summary>
	/// Leaf node for the Stop action, called with an empty string and the float 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, this.init5, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		this.init5 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!this.rst5)
		{
			return;
		}
		this.init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		this.rst5 = false;
	}

	private bool rst6;

	/// <summary>
	/// Child tree that node 6 runs. It is built once, together with this tree, and keeps its own
	/// state between ticks.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT55 ref6 = new BTBehaviourLibraryPrehistoricT55();

	/// <summary>
	/// Ticks the child tree with the agent and data of the sender and passes its result up. Success
	/// or Failure also resets the child tree, so its next run starts at the beginning.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		Behave.Runtime.BehaveResult result2 = result;
		switch (result2)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets the child tree only if node 6 has ticked since its last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!this.rst6)
		{
			return;
		}
		this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst6 = false;
	}

	private int idx7;

	private bool rst7;

	/// <summary>
	/// Sequence of the "Run" animation (node 8) and the Duration-wrapped evade (node 9). When node
	/// 8 succeeds, the node calls itself again so node 9 starts in the same pass.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent(7);
		Behave.Runtime.BehaveResult result;
		switch (this.idx7)
		{
		case 0:
			result = this.Tick8(sender);
			break;
		case 1:
			result = this.Tick9(sender);
			break;
		default:
			this.Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult result2 = result;
		switch (result2)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx7++;
			if (this.idx7 >= 2)
			{
				this.Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// idx7 is 1 at this point because the value 2 has already returned above, so the
			// recursive call runs node 9.
			switch (this.idx7 - 1)
			{
			case 0:
				return this.Tick7(sender);
			case 1:
				return this.Tick7(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!this.rst7)
		{
			return;
		}
		this.idx7 = 0;
		this.Reset8(sender);
		this.Reset9(sender);
		this.rst7 = false;
	}

	private bool rst8;

	private bool init8 = true;

	/// <summary>
	/// Leaf node for StartAnimation with the string "Run".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, this.init8, sender, "Run", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		this.init8 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!this.rst8)
		{
			return;
		}
		this.init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Run", 0f);
		this.rst8 = false;
	}

	private bool rst9;

	private bool init9 = true;

	/// <summary>
	/// Duration decorator with the float parameter 1 around node 10, the EvadeTarget leaf. While
	/// the decorator returns Running, the child is still ticked, but the node stays Running
	/// whatever the child returns. When the decorator returns Success, the child's result decides
	/// the node's result. A decorator Failure ends the node with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, this.init9, sender, string.Empty, 1f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
		Behave.Runtime.BehaveResult result2 = result;
		switch (result2)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (this.Tick10(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset9(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// init9 is set to false only on paths that keep the node running, so later decorator
			// ticks of the same run are not first calls.
			this.init9 = false;
			return Behave.Runtime.BehaveResult.Running;
		// A decorator Failure resets this node and its child, and then reports Success to the
		// parent sequence, which lets node 7 finish.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Reached when the decorator returns Running. A child that finishes is reset so it can
		// start again while the decorator is still running.
		switch (this.Tick10(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset10(sender);
			break;
		}
		this.init9 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator through the sender with its own parameters, and then resets the wrapped
	/// evade leaf.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!this.rst9)
		{
			return;
		}
		this.init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1f);
		this.Reset10(sender);
		this.rst9 = false;
	}

	private bool rst10;

	private bool init10 = true;

	/// <summary>
	/// Leaf node for EvadeTarget, with an empty string and the float 0. Only node 9 reaches it,
	/// under the Duration decorator.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		this.rst10 = true;
		this.SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, this.init10, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget;
		this.init10 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!this.rst10)
		{
			return;
		}
		this.init10 = true;
		// The reset uses the same parameters as the tick.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, sender, string.Empty, 0f);
		this.rst10 = false;
	}
}

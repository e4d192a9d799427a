/*
 * Runs a fixed behaviour tree named "PHOENIX/CollectLoot" for one agent. The tree is a three-step
 * sequence: a start-animation action with "walk", then a dragon seek-target action, then a
 * jump-then-fly sequence guarded by a target-high decorator. Tick enters Tick0, which walks the
 * nested TickN methods. Each leaf calls TickAgent on the sender tree, which dispatches by numeric
 * id either to forward delegates installed through the Set*Forward methods or ReflectForwards, or
 * else to the sender's active agent. The idx, rst and init fields keep each node's progress
 * between calls, so a Running node resumes where it stopped on the next Tick, and the ResetN
 * methods clear that state.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPetsT110 : Tree
{
	#region Constructors
	/// <summary>
	/// Sets every node's init flag so that each node's first tick passes init=true. It then
	/// initializes the core and the agent and, when reflectAgent is true, binds forward delegates
	/// from the agent by reflection.
	/// </summary>
	internal BTBehaviourLibraryPetsT110(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init5 = true;
		init6 = true;
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Convenience overload that always binds forwards from the agent by reflection.
	/// </summary>
	internal BTBehaviourLibraryPetsT110(IAgent agent): this(agent, true)
	{
		
	}
	#endregion

	#region Internals
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// One flag per ticked agent node (1, 2, 3, 5, 6). When true, the node's next TickAgent call is
	/// an init tick, so its init forward runs before the tick forward.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0. Reset reads it and defers itself through resetRequest
	/// instead of tearing down state mid-walk.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// The AIF and DIF fields are consulted by TickAgent on init ticks, the ATF and DTF fields on
	/// every tick, and the ARF and DRF fields by ResetAgent. A null slot makes those methods fall
	/// back to the sender's active agent.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	/// <summary>
	/// idx0 is the current child of the top sequence (0 to 2) and idx4 the current child of the
	/// inner sequence (0 to 1). Each rst flag is true once its node has been ticked since its last
	/// reset, which lets its ResetN do work; otherwise ResetN is a no-op.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	#endregion

	#region BTBehaviourLibraryPetsT110
	/// <summary>
	/// Runs only Core.Init. It does not call Init(agent) or bind forwards, so all delegate slots
	/// stay null until set through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT110()
	{
		Core.Init();
	}
	#endregion

	#region Properties

	#region LibraryActions
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	#endregion

	#region TickActive
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	#endregion

	#region ActiveContext
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	#endregion

	#region Frequency
	public override float Frequency
	{
		get
		{
			return 3.0f;
		}
	}
	#endregion

	#region ActiveID
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	#endregion

	#region ActiveStringParameter
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	#endregion

	#region ActiveFloatParameter
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	#endregion

	#region ActiveAgent
	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	#endregion

	#region ActiveData
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	#endregion

	#region LastTicked
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	#endregion

	#region LastTickedAction
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		// Also copies the value into lastTicked, as the decorator setter does. LastTicked
		// therefore reports whichever was set last: after Tick3 sets decorator 39 and Tick5 then
		// sets action 16 in the same tick, LastTicked is 16.
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	#endregion

	#region LastTickedDecorator
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	#endregion

	#region LastTickTime
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	#endregion

	#region Name
	public override string Name
	{
		get
		{
			return "PHOENIX/CollectLoot";
		}
	}
	#endregion

	#region ToString
	public override string ToString()
	{
		return Name;
	}
	#endregion

	#region ActiveComponent
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	#endregion

	#region TickInit
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	#endregion

	#region ActiveReferenceTree
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	#endregion

	#region DataSize
	public override int DataSize
	{
		get
		{
			return 66;
		}
	}
	#endregion

	#region DebugAvailable
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	#endregion

	#region AssetData
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	#endregion

	#region Plugged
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
	#endregion

	#endregion

	#region Methods

	#region SetActiveComponent
	/// <summary>
	/// Records which node (0 to 6, numbered in tick order) is executing and drops any active
	/// reference tree. Each TickN calls this before doing its work.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		activeReferenceTree = null;
	}
	#endregion

	#region Tick
	/// <summary>
	/// Exposes agent and data through ActiveAgent and ActiveData only for the duration of Tick0,
	/// and stamps LastTickTime from Resources.Time. A Reset issued during the walk only sets
	/// resetRequest. It is carried out here, after tickActive is cleared and the result is
	/// computed, so the result of this tick is still returned.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	#endregion

	#region Reset
	/// <summary>
	/// During a tick this only records the request. Otherwise it resets the whole tree through
	/// Reset0 with agent and data exposed, then returns the last ticked action, the last ticked
	/// decorator and the context to Unknown.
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	#endregion

	#region TickAgent
	/// <summary>
	/// Handles ids 23, 16, 12, 8 and 39 the same way. On an init tick, a non-null init forward runs
	/// first; if it returns Failure the node fails without being ticked, and any other result is
	/// discarded. Next, the tick forward decides the result, or sender.ActiveAgent.Tick does when
	/// that forward is null. Any other id logs an error and returns Failure. ActiveID and both
	/// parameters hold this call's values only until it returns.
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
			case 23:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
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
			case 16:
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 12:
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8:
				if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDragonSeekTarget != null)
				{
					result = ATFDragonSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 39:
				if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfTargetHigh != null)
				{
					result = DTFIfTargetHigh(sender);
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
	#endregion

	#region ResetAgent
	/// <summary>
	/// For each listed id, a set reset forward is called and the method returns early. Otherwise,
	/// including for any id not listed, it falls back to sender.ActiveAgent.Reset(sender).
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 23:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 16:
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			case 12:
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			case 8:
				if (ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 39:
				if (DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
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
	#endregion

	#region SetInitForward
	/// <summary>
	/// Stores the delegate in the slot for a known id and returns true; any other id changes
	/// nothing and returns false. Passing null empties the slot, so TickAgent then skips the init
	/// step for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 23:
				AIFStartAnimation = init;
				break;
			case 16:
				AIFJump = init;
				break;
			case 12:
				AIFFly = init;
				break;
			case 8:
				AIFDragonSeekTarget = init;
				break;
			case 39:
				DIFIfTargetHigh = init;
				break;
			default:
				return false;
		}
		return true;
	}
	#endregion

	#region SetTickForward
	/// <summary>
	/// Same id mapping as SetInitForward. A null tick forward makes TickAgent use
	/// sender.ActiveAgent.Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 23:
				ATFStartAnimation = tick;
				break;
			case 16:
				ATFJump = tick;
				break;
			case 12:
				ATFFly = tick;
				break;
			case 8:
				ATFDragonSeekTarget = tick;
				break;
			case 39:
				DTFIfTargetHigh = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	#endregion

	#region SetResetForward
	/// <summary>
	/// Same id mapping. A null reset forward makes ResetAgent use sender.ActiveAgent.Reset for that
	/// id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 23:
				ARFStartAnimation = reset;
				break;
			case 16:
				ARFJump = reset;
				break;
			case 12:
				ARFFly = reset;
				break;
			case 8:
				ARFDragonSeekTarget = reset;
				break;
			case 39:
				DRFIfTargetHigh = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	#endregion

	#region ReflectForwards
	/// <summary>
	/// Asks the base Tree to bind forwards from target for each node id by its member name; a null
	/// target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			 return;
		}
		base.ReflectForwards(target, 23, "StartAnimationAction");
		base.ReflectForwards(target, 16, "JumpAction");
		base.ReflectForwards(target, 12, "FlyAction");
		base.ReflectForwards(target, 8, "DragonSeekTargetAction");
		base.ReflectForwards(target, 39, "IfTargetHighDecorator");
	}
	#endregion

	#region ResetForwards
	/// <summary>
	/// Passes each of the fifteen delegate slots by reference to Resources.ClearDelegate together
	/// with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
	}
	#endregion

	#region Tick0
	/// <summary>
	/// Sequence over StartAnimation, DragonSeekTarget and the decorator branch. A Failure from any
	/// child resets the sequence and fails it, and Success after the third child resets it and
	/// succeeds. While a child is Running, idx0 is unchanged, so the same child resumes on the next
	/// Tick.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0)
		{
			case 0:
				switch (Tick1(sender))
				{
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 3)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						// Worked example: StartAnimation succeeds, idx0 becomes 1, 1-1==0, so
						// Tick0 recurses and DragonSeekTarget starts in the same tick. When
						// DragonSeekTarget later succeeds, idx0 becomes 2, so the method returns
						// Running and the decorator branch starts on the next Tick.
						if (idx0 - 1 == 0)
						{
							return Tick0(sender);
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				break;
			case 1:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 3)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0)
						{
							return Tick0(sender);
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				break;
			case 2:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 3)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						if (idx0 - 1 == 0)
						{
							return Tick0(sender);
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
				}
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	#endregion

	#region Reset0
	/// <summary>
	/// Resets the index and all three children. The children's own rst guards make resetting a
	/// child that never ran a no-op.
	/// </summary>
	private void Reset0(Tree sender)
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
	#endregion

	#region Tick1
	/// <summary>
	/// Leaf for action 23 with string parameter "walk". A Success or Failure resets the leaf at
	/// once through ResetAgent before being passed up.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(23, init1, sender, "walk", 0.0f);
		sender.LastTickedAction =  23;
		// init1 stays false only while the action keeps returning Running, so after any completion
		// the next call is an init tick again.
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	#endregion

	#region Reset1
	/// <summary>
	/// Acts only if the leaf ran since its last reset. It restores the init flag and calls
	/// sender.ResetAgent with the same parameters the tick used.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(23, sender, "walk", 0.0f);
		rst1 = false;
	}
	#endregion

	#region Tick2
	/// <summary>
	/// Leaf for action 8, ticked with float parameter 1.0 and an empty string; otherwise it follows
	/// the same init and reset rules as Tick1.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(8, init2, sender, string.Empty, 1.0f);
		sender.LastTickedAction =  8;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	#endregion

	#region Reset2
	/// <summary>
	/// Reset counterpart of Tick2, passing the same float parameter 1.0.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(8, sender, string.Empty, 1.0f);
		rst2 = false;
	}
	#endregion

	#region Tick3
	/// <summary>
	/// Decorator 39 wrapping the jump-then-fly sequence. If the decorator returns Success, the
	/// child's Success or Failure is passed up after a full reset. If it returns Failure, the child
	/// is skipped and the node reports Success, so the top sequence still completes. Any other
	/// result still ticks the child, but a finished child only resets the inner sequence and the
	/// node stays Running.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(39, init3, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator =  39;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick4(sender))
				{
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
				}
				break;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			default:
				switch (Tick4(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				break;
		}
		// Reached only on Running paths, so init3 stays true until the decorator has been ticked
		// without finishing. Reset3 sets it back to true.
		init3 = false;
		return BehaveResult.Running;
	}
	#endregion

	#region Reset3
	/// <summary>
	/// Resets the decorator's agent and then the inner sequence, so a later run starts again with
	/// Jump.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(39, sender, string.Empty, 0.0f);
		Reset4(sender);
		rst3 = false;
	}
	#endregion

	#region Tick4
	/// <summary>
	/// Two-child sequence of Jump and Fly. When Jump succeeds, idx4 becomes 1, 1-1==0, so the
	/// method recurses and Fly starts in the same tick. When Fly succeeds, idx4 reaches 2, so the
	/// sequence resets and returns Success. A Failure from either child resets it and fails.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		switch (idx4)
		{
			case 0:
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
						idx4++;
						if (idx4 >= 2)
						{
							Reset4(sender);
							return BehaveResult.Success;
						}
						if (idx4 - 1 == 0)
						{
							return Tick4(sender);
						}
						if (idx4 - 1 == 1)
						{
							return Tick4(sender);
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
				}
				break;
			case 1:
				switch (Tick6(sender))
				{
					case BehaveResult.Success:
						idx4++;
						if (idx4 >= 2)
						{
							Reset4(sender);
							return BehaveResult.Success;
						}
						if (idx4 - 1 == 0)
						{
							return Tick4(sender);
						}
						if (idx4 - 1 == 1)
						{
							return Tick4(sender);
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
				}
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	#endregion

	#region Reset4
	/// <summary>
	/// Returns the index to Jump and resets both leaves. Tick3 calls this alone when a finished
	/// child must restart while the decorator is still Running.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}
	#endregion

	#region Tick5
	/// <summary>
	/// Leaf for action 16 with no parameters; it keeps the same init and reset rules as the other
	/// leaves.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(16, init5, sender, string.Empty, 0.0f);
		sender.LastTickedAction =  16;
		init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	#endregion

	#region Reset5
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.0f);
		rst5 = false;
	}
	#endregion

	#region Tick6
	/// <summary>
	/// Leaf for action 12 with no parameters. Its Success completes the inner sequence and, through
	/// the decorator, the whole tree.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(12, init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction =  12;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	#endregion

	#region Reset6
	/// <summary>
	/// Reset counterpart of Tick6. Reset4 also calls it when the inner sequence restarts.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(12, sender, string.Empty, 0.0f);
		rst6 = false;
	}
	#endregion

	#endregion

}

/*
 * Runs one fixed behaviour tree as a set of hand-written node methods, one Tick/Reset pair per
 * numbered node. Tick stores the agent and data, then walks the tree from Tick0. Tick0 runs Tick1,
 * which picks one of two branches (Tick2 or Tick6), and then Tick10. Each branch is a sequence of
 * StartAnimation followed by a Duration decorator around a fly action. Tick10 is an IfGrounded
 * decorator around StopFlying. Leaf nodes call sender.TickAgent, which dispatches by action or
 * decorator id to a delegate if one is bound and otherwise to the agent. Per-node rst, idx and
 * init fields carry progress between ticks, and the ResetN methods clear them recursively.
 */
using Behave.Runtime;

/// <summary>
/// Node numbers 0 to 11 passed to SetActiveComponent match the TickN/ResetN method pairs below, so
/// ActiveComponent tells a caller which node is currently executing.
/// </summary>
public class BTBehaviourLibraryPetsT78 : Tree
{
	/// <summary>
	/// Core.Init runs before base.Init. When reflectAgent is true, the agent itself becomes the
	/// target for binding action and decorator delegates.
	/// </summary>
	internal BTBehaviourLibraryPetsT78(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
			this.ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true, so the agent's handlers
	/// are always reflected.
	/// </summary>
	internal BTBehaviourLibraryPetsT78(IAgent agent) : this (agent, true) { }
	/// <summary>
	/// Only Core.Init runs here; no agent is passed to base.Init and no delegates are bound.
	/// </summary>
	internal BTBehaviourLibraryPetsT78()
	{
		Core.Init();
	}

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return this.tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType without checking it, and Reset puts the value back
	/// to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/// <summary>
	/// A fixed value of 3 is reported for every instance of this tree.
	/// </summary>
	public override float Frequency { get { return 3; } }
	/// <summary>
	/// Stays -1 until the first node calls SetActiveComponent. After that it keeps the number of
	/// the last node entered, even between ticks.
	/// </summary>
	private int	activeComponent = -1;					public override int ActiveComponent { get { return activeComponent; } }
	public override int ActiveID { get { return this.activeID; } }
	public override bool TickInit { get { return this.init; } }
	public override string ActiveStringParameter { get { return this.activeStringParameter; } }
	public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return this.activeAgent; } }
	public override object ActiveData { get { return this.activeData; } }
	public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
	public override int LastTicked { get { return this.lastTicked; } }
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		/// <summary>
		/// Setting this also overwrites lastTicked, so LastTicked reports whichever was assigned
		/// most recently, an action or a decorator.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = (int)lastTickedAction;	} }
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		/// <summary>
		/// Mirrors LastTickedAction: lastTicked receives the decorator id, replacing any action id
		/// stored before.
		/// </summary>
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return this.lastTickTime; } }
	public override string Name { get { return "FLYING/DragonWanderFly"; } }
	public override string ToString() { return Name; }
	public override int DataSize{ get { return 86; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; the setter discards the assigned value.
	/// </summary>
	public override bool Plugged { get { return true; } set { ; }}

	private float						activeFloatParameter;
	private IAgent						activeAgent;
	private object						activeData;
	private Tree						activeReferenceTree;
	private float						lastTickTime;
	private int							lastTicked;
	private bool						tickActive;
	/// <summary>
	/// Set when Reset is called while a tick is in progress, so that the reset runs only after the
	/// tree walk has unwound.
	/// </summary>
	private bool						resetRequest;
	private bool						init;
	/// <summary>
	/// A value of -1 means no TickAgent or ResetAgent dispatch is in progress; both methods put it
	/// back to -1 when they finish.
	/// </summary>
	private int							activeID = -1;
	private string						activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	/// <summary>
	/// Clearing activeReferenceTree each time a node is entered keeps ActiveReferenceTree from
	/// pointing to a tree set by an earlier node.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// activeAgent and activeData are visible through ActiveAgent and ActiveData only while Tick0
	/// runs. They are nulled before any deferred reset, and that reset sets them again itself.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive					= true;
		activeAgent					= agent;
		activeData					= data;
		lastTickTime				= Resources.Time;
		BehaveResult result			= Tick0(sender);
		activeData					= null;
		activeAgent					= null;
		tickActive					= false;
		// tickActive is already false here, so this Reset call runs fully instead of deferring
		// again.
		if (resetRequest)	Reset(agent, sender, data);
		return result;
	}
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset requested while Tick0 is still executing would clear node state under the
		// running walk, so it is only recorded and then performed at the end of Tick.
		if (tickActive)		{ resetRequest = true;	return; }
		resetRequest		= false;
		activeAgent			= agent;
		activeData			= data;
		Reset0(sender);
		activeData								= null;
		activeAgent								= null;
		// These enum fields are assigned directly rather than through their properties, so
		// lastTicked is not touched here.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext							= BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Each init flag is true while its node has not yet returned Running. Leaf nodes pass theirs
	/// to TickAgent, and Tick1 uses init1 to decide whether to choose a branch again.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	/// <summary>
	/// Dispatches one action or decorator tick by id. The id, string and float parameters are
	/// stored so a handler can read them through ActiveID, ActiveStringParameter and
	/// ActiveFloatParameter during the call, and they are cleared afterwards.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result		= BehaveResult.Failure;
		activeID				= id;
		this.init				= init;
		activeStringParameter	= stringParameter;
		activeFloatParameter	= floatParameter;
		// Cases mix ActionType and DecoratorType values cast to int; C# rejects duplicate case
		// labels, so these ids must all be distinct for the switch to compile.
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			{
				// On a node's first tick, an init delegate that returns Running ends the call with
				// Running and skips the tick delegate. Any other result falls through to the tick
				// delegate or the agent.
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; }
				if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; }
				// With no tick delegate bound, the sender's active agent handles the tick itself.
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying:
			{
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; }
				if (ATFStopFlying != null) { result = ATFStopFlying(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			{
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; }
				if (DTFDuration != null) { result = DTFDuration(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded:
			{
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; }
				if (DTFIfGrounded != null) { result = DTFIfGrounded(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:
			{
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; }
				if (ATFFlyRandomDir != null) { result = ATFFlyRandomDir(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
			{
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; }
				if (ATFFlyRandomDirHorisontal != null) { result = ATFFlyRandomDirHorisontal(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Any id not used by this tree is logged and fails the node that called it.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Runs after every case, including the error case, so no stale id or parameters stay
		// visible after the call.
		activeID				= -1;
		activeStringParameter	= string.Empty;
		activeFloatParameter	= 0;
		return result;
	}
	/// <summary>
	/// Dispatches a reset for one action or decorator. A bound reset delegate takes the call;
	/// otherwise the sender's active agent resets.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID					= id;
		activeStringParameter		= stringParameter;
		activeFloatParameter		= floatParameter;
		switch (id)
		{
			// When a reset delegate exists, the method returns early after clearing activeID only,
			// so the stored string and float parameters keep their values.
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:					if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }																				break;
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying:						if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }																						break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:					if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }																							break;
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded:					if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; }																						break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:					if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; }																					break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:			if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; }																break;
		}
		// Reached for ids with no bound reset delegate and for ids this tree does not use.
		sender.ActiveAgent.Reset(sender);
		activeID					= -1;
		activeStringParameter		= string.Empty;
		activeFloatParameter		= 0;
	}

	#region Forwards
	/// <summary>
	/// Each action and decorator has three delegates: one set by SetInitForward, one by
	/// SetTickForward and one by SetResetForward. A null slot makes TickAgent or ResetAgent fall
	/// back to the agent.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;

	/// <summary>
	/// Returns false and stores nothing when the id is not one of the six actions and decorators
	/// this tree dispatches.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:				AIFStartAnimation = init;				break;
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying:					AIFStopFlying = init;					break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:				DIFDuration = init;						break;
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded:				DIFIfGrounded = init;					break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:				AIFFlyRandomDir = init;					break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:		AIFFlyRandomDirHorisontal = init;		break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, but it fills the tick delegate slot.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:				ATFStartAnimation = tick;				break;
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying:					ATFStopFlying = tick;					break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:				DTFDuration = tick;						break;
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded:				DTFIfGrounded = tick;					break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:				ATFFlyRandomDir = tick;					break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:		ATFFlyRandomDirHorisontal = tick;		break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping again, filling the reset delegate slot that ResetAgent checks first.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:				ARFStartAnimation = reset;				break;
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying:					ARFStopFlying = reset;					break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:				DRFDuration = reset;					break;
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded:				DRFIfGrounded = reset;					break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:				ARFFlyRandomDir = reset;				break;
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:		ARFFlyRandomDirHorisontal = reset;		break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each of the six ids, with a name string, to the base overload; the null check means a
	/// missing target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir, "FlyRandomDirAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal, "FlyRandomDirHorisontalAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StopFlying, "StopFlyingAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, "IfGroundedDecorator");
	}

	/// <summary>
	/// Hands each of the eighteen delegate fields, by reference, to Resources.ClearDelegate
	/// together with the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
	}
	#endregion Forwards

	/// <summary>
	/// rstN is set when node N is entered and cleared by ResetN, so a reset only goes down into
	/// nodes that ran since the last reset. idxN holds the current child position of the composite
	/// nodes 0, 1, 2 and 6.
	/// </summary>
	private bool rst0;
	private int idx0;
	private bool rst1;
	private int idx1;
	private bool rst2;
	private int idx2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private int idx6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;

	// Deterministic sequence
	private BehaveResult Tick0(Tree sender)
	{
		// rst0 is set before the child runs, so a Reset issued while this tick is still in
		// progress still reaches every node below.
		rst0 = true;
		SetActiveComponent(0);
		// idx0 keeps its value across ticks, so a Running child is resumed on the next Tick
		// instead of the sequence starting over.
		switch (idx0)
		{
			case 0:
			{
				switch (Tick1(sender))
				{
					case BehaveResult.Running:	return BehaveResult.Running;
					case BehaveResult.Failure:	Reset0(sender); return BehaveResult.Failure;
					default:
						// Unlike Tick2 and Tick6, this returns Running instead of recursing.
						// Trace: idx0 is 0, Tick1 succeeds, idx0 becomes 1 and the result is
						// Running; the next Tick runs Tick10, and if it succeeds idx0 becomes 2,
						// Reset0 runs and the result is Success.
						idx0++;
						if (idx0 >= 2)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
				}
			}
			case 1:
			{
				switch (Tick10(sender))
				{
					case BehaveResult.Running:	return BehaveResult.Running;
					case BehaveResult.Failure:	Reset0(sender); return BehaveResult.Failure;
					default:
						idx0++;
						if (idx0 >= 2)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
				}
			}
			// An index of 2 or more counts as already finished, so the node resets and reports
			// Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
	}
	/// <summary>
	/// The rst0 guard stops repeated resets from re-sending ResetAgent calls to leaves that were
	/// not ticked since the last reset.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}

	// Non deterministic Priority2
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// A branch is chosen only while init1 is true, which means on the first tick or after
		// Reset1. A Running branch is kept on later ticks without choosing again.
		if (init1)
		{
			// Mapping: PriorityOutput1 runs node 2 (idx1 = 2) and PriorityOutput2 runs node 6
			// (idx1 = 6). The int array is passed to the agent unchanged.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx1 = 2; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx1 = 6; break;
				// Failing here does not call Reset1, so rst1 stays set and init1 stays true; the
				// next tick chooses again.
				case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx1)
		{
			case 2: result = Tick2(sender); break;
			case 6: result = Tick6(sender); break;
		}
		switch (result)
		{
			case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			// Clearing init1 locks in the chosen idx1 until the branch finishes or Reset1 runs.
			case BehaveResult.Running: init1 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		// Setting init1 back to true makes the next entry into Tick1 ask the agent for a new
		// branch.
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset6(sender);
		rst1 = false;
	}

	// Sequence
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		switch (idx2)
		{
			case 0:
			{
				switch (Tick3(sender))
				{
					case BehaveResult.Running:	return BehaveResult.Running;
					case BehaveResult.Failure:	Reset2(sender); return BehaveResult.Failure;
					default:
						// The recursive call starts the next child in the same tick. Trace: idx2
						// is 0, Tick3 succeeds, idx2 becomes 1, and Tick2 immediately runs Tick4.
						// idx2 only reaches 2, so the recursion is at most one level deep.
						idx2++;
						if (idx2 >= 2)
						{
							Reset2(sender);
							return BehaveResult.Success;
						}
						else return Tick2(sender);
				}
			}
			case 1:
			{
				switch (Tick4(sender))
				{
					case BehaveResult.Running:	return BehaveResult.Running;
					case BehaveResult.Failure:	Reset2(sender); return BehaveResult.Failure;
					default:
						idx2++;
						if (idx2 >= 2)
						{
							Reset2(sender);
							return BehaveResult.Success;
						}
						else return Tick2(sender);
				}
			}
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
	}
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}

	// Action StartAnimation
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The "Fly" string parameter reaches the StartAnimation handler through
		// ActiveStringParameter. init3 is true only on the first tick of this run.
		BehaveResult result		= sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init3, sender, "Fly", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		// After Success or Failure init3 becomes true again, so a later run starts with an init
		// call. Only Running clears it.
		init3					= result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		// The same id and parameters as the tick call are sent, so a reset handler sees the values
		// it was started with.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f);
		rst3 = false;
	}

	// Decorator Duration
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// The Duration decorator gets 0.3 as its float parameter. Its result decides whether the
		// FlyRandomDir child is ticked.
		BehaveResult result			= sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init4, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick5(sender))
				{
					case BehaveResult.Success:	Reset4(sender); return BehaveResult.Success;
					case BehaveResult.Failure:	Reset4(sender); return BehaveResult.Failure;
					default:
						init4 = false;
						return BehaveResult.Running;
				}
			// A failing decorator resets itself and its child, and it reports Success, not
			// Failure, so the sequence in Tick2 still completes.
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
			default:
				// While the decorator reports Running, a child that finishes is reset on its own
				// and the decorator stays Running. The child then starts again on the next tick.
				switch (Tick5(sender))
				{
					case BehaveResult.Success:	Reset5(sender); break;
					case BehaveResult.Failure:	Reset5(sender); break;
				}
				init4 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		// Reset4 resets the decorator first and then its child Tick5, so both handlers see a reset
		// whenever the decorator's run ends.
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty, 0.3f);
		Reset5(sender);
		rst4 = false;
	}

	// Action FlyRandomDir
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// FlyRandomDir gets 0.5 as its float parameter; Reset5 sends the same value.
		BehaveResult result		= sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDir, init5, sender, string.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir;
		init5					= result != BehaveResult.Running;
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
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDir, sender, string.Empty, 0.5f);
		rst5 = false;
	}

	// Sequence
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		switch (idx6)
		{
			case 0:
			{
				// Same sequence pattern as Tick2: StartAnimation first, then the Duration
				// decorator in Tick8, with recursion starting the second child in the same tick.
				switch (Tick7(sender))
				{
					case BehaveResult.Running:	return BehaveResult.Running;
					case BehaveResult.Failure:	Reset6(sender); return BehaveResult.Failure;
					default:
						idx6++;
						if (idx6 >= 2)
						{
							Reset6(sender);
							return BehaveResult.Success;
						}
						else return Tick6(sender);
				}
			}
			case 1:
			{
				switch (Tick8(sender))
				{
					case BehaveResult.Running:	return BehaveResult.Running;
					case BehaveResult.Failure:	Reset6(sender); return BehaveResult.Failure;
					default:
						idx6++;
						if (idx6 >= 2)
						{
							Reset6(sender);
							return BehaveResult.Success;
						}
						else return Tick6(sender);
				}
			}
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}
	}
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}

	// Action StartAnimation
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// This is a separate StartAnimation node from Tick3, with its own init7 and rst7, so the
		// two branches track their progress independently.
		BehaveResult result		= sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init7, sender, "Fly", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init7					= result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f);
		rst7 = false;
	}

	// Decorator Duration
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Same decorator pattern as Tick4, but with 3 as its float parameter and
		// FlyRandomDirHorisontal as the child.
		BehaveResult result			= sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init8, sender, string.Empty, 3f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:	Reset8(sender); return BehaveResult.Success;
					case BehaveResult.Failure:	Reset8(sender); return BehaveResult.Failure;
					default:
						init8 = false;
						return BehaveResult.Running;
				}
			// As in Tick4, decorator failure is turned into Success for the parent sequence after
			// resetting node 8 and node 9.
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
			default:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:	Reset9(sender); break;
					case BehaveResult.Failure:	Reset9(sender); break;
				}
				init8 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty, 3f);
		Reset9(sender);
		rst8 = false;
	}

	// Action FlyRandomDirHorisontal
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// FlyRandomDirHorisontal gets 0.9 as its float parameter, matching the value Reset9 passes
		// to ResetAgent.
		BehaveResult result		= sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal, init9, sender, string.Empty, 0.9f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal;
		init9					= result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal, sender, string.Empty, 0.9f);
		rst9 = false;
	}

	// Decorator IfGrounded
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// The IfGrounded decorator guards StopFlying. Because Tick0 runs it only after Tick1
		// succeeds, it runs on a later Tick call than the branch.
		BehaveResult result			= sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, init10, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick11(sender))
				{
					case BehaveResult.Success:	Reset10(sender); return BehaveResult.Success;
					case BehaveResult.Failure:	Reset10(sender); return BehaveResult.Failure;
					default:
						init10 = false;
						return BehaveResult.Running;
				}
			// If the decorator fails, StopFlying is skipped, yet Tick0 still receives Success and
			// finishes the whole sequence.
			case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
			default:
				switch (Tick11(sender))
				{
					case BehaveResult.Success:	Reset11(sender); break;
					case BehaveResult.Failure:	Reset11(sender); break;
				}
				init10 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, sender, string.Empty, 0f);
		Reset11(sender);
		rst10 = false;
	}

	// Action StopFlying
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		// StopFlying receives an empty string and 0, and the same values are sent on reset.
		BehaveResult result		= sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopFlying;
		init11					= result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		// Sent only if node 11 was entered since its last reset, because of the rst11 guard above.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, sender, string.Empty, 0f);
		rst11 = false;
	}
}

/*
 * Runs a fixed behaviour tree, written out as code, in which each private TickN/ResetN pair is one
 * node and its progress lives in the idxN, initN and rstN fields. Tick and Reset wrap the root
 * sequence Tick0. That sequence first runs a priority selector choosing between two sequences,
 * each made of an id-23 step followed by a duration decorator (id 32) around id 13 or 14. It then
 * runs decorator 34 around id 26. Leaves call back through sender.TickAgent and sender.ResetAgent,
 * which route each id to forward delegates registered through the Set*Forward methods or
 * ReflectForwards, falling back to the sender's active agent, and a Reset requested mid-tick is
 * deferred until the tick returns.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPetsT125 : Tree
{
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was assigned most recently.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to decide whether to defer.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set by a Reset call that arrives during a tick; Tick checks it after the tree returns and
	/// performs the reset then.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// The init flag of the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;

	/// <summary>
	/// Id of the node whose TickN ran last, set through SetActiveComponent; -1 before the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Holds the id being dispatched only for the duration of TickAgent or ResetAgent and is put
	/// back to -1 afterwards.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// SetInitForward assigns the AIF and DIF fields, SetTickForward the ATF and DTF fields, and
	/// SetResetForward the ARF and DRF fields. Any of them may stay null, in which case the agent
	/// handles that id.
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
	/// True means the next TickAgent call for that node passes init=true. It is cleared while the
	/// node returns Running and set again when the node finishes or is reset.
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
	/// idxN is the current child or branch of node N. rstN records that node N was ticked since its
	/// last reset, so ResetN only does work, and only calls ResetAgent, for nodes that actually
	/// ran.
	/// </summary>
	private int idx0;

	private bool rst0;

	private int idx1;

	private bool rst1;

	private int idx2;

	private bool rst2;

	private bool rst3;

	private bool rst4;

	private bool rst5;

	private int idx6;

	private bool rst6;

	private bool rst7;

	private bool rst8;

	private bool rst9;

	private bool rst10;

	private bool rst11;

	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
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

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			// Mirrors the action id into lastTicked, so LastTicked reports it until a decorator id
			// is assigned.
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
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			// Mirrors the decorator id into lastTicked, overwriting any action id stored there.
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
			return "PHOENIX/WanderFly";
		}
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
			return 86;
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
		// The setter discards the value; the getter always returns true.
		set
		{
		}
	}

	/// <summary>
	/// Initialises Core before base.Init; with reflectAgent set, forwards are wired from the agent
	/// object by ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT125(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryPetsT125(IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Calls only Core.Init; base.Init is not called here.
	/// </summary>
	internal BTBehaviourLibraryPetsT125()
	{
		Core.Init();
	}

	public override string ToString()
	{
		return Name;
	}

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		// Cleared on every node change; no node in this tree assigns it again.
		activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs, then
	/// cleared. The result is captured before any deferred reset, so a reset requested during the
	/// tick does not change what is returned.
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

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset arriving while a tick is in progress only sets the request flag; Tick performs
		// it after unwinding, so node state is never reset underneath a running TickN.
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
		// After Reset0 rewinds the nodes, the last-ticked action, decorator and context go back to
		// Unknown. lastTicked itself keeps its value.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches a leaf id to its forwards. When init is true and an init forward exists, a
	/// Failure from it ends the call. Any other init result is discarded and the tick forward runs,
	/// or sender.ActiveAgent.Tick when none is set. For example, id 13 with init true, an init
	/// forward returning Success and a tick forward returning Running yields Running.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int num = id;
		switch (num)
		{
		// Ids 23, 26, 32 and 34 are matched here and ids 13 and 14 in the nested switch below;
		// both switches together cover the same six ids that ReflectForwards wires.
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
		case 26:
			if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStopFlying != null)
			{
				result = ATFStopFlying(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 32:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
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
		case 34:
			if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFIfGrounded != null)
			{
				result = DTFIfGrounded(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			switch (num)
			{
			case 13:
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 14:
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					result = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				// An id outside the six known ones logs an error and yields Failure instead of
				// throwing.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
			break;
		}
		// Per-call values are cleared, so the Active* getters report them only during dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Calls the reset forward when one is registered and returns right away. Otherwise it falls
	/// through to sender.ActiveAgent.Reset, which also covers ids with no case here.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int num = id;
		switch (num)
		{
		case 23:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if (ARFStopFlying != null)
			{
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 32:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 34:
			if (DRFIfGrounded != null)
			{
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		default:
			switch (num)
			{
			case 13:
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 14:
				if (ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				break;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false and stores nothing for an id this tree does not use; the same holds for
	/// SetTickForward and SetResetForward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int num = id;
		switch (num)
		{
		case 23:
			AIFStartAnimation = init;
			break;
		case 26:
			AIFStopFlying = init;
			break;
		case 32:
			DIFDuration = init;
			break;
		case 34:
			DIFIfGrounded = init;
			break;
		default:
			switch (num)
			{
			case 13:
				AIFFlyRandomDir = init;
				break;
			case 14:
				AIFFlyRandomDirHorisontal = init;
				break;
			default:
				return false;
			}
			break;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		int num = id;
		switch (num)
		{
		case 23:
			ATFStartAnimation = tick;
			break;
		case 26:
			ATFStopFlying = tick;
			break;
		case 32:
			DTFDuration = tick;
			break;
		case 34:
			DTFIfGrounded = tick;
			break;
		default:
			switch (num)
			{
			case 13:
				ATFFlyRandomDir = tick;
				break;
			case 14:
				ATFFlyRandomDirHorisontal = tick;
				break;
			default:
				return false;
			}
			break;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		int num = id;
		switch (num)
		{
		case 23:
			ARFStartAnimation = reset;
			break;
		case 26:
			ARFStopFlying = reset;
			break;
		case 32:
			DRFDuration = reset;
			break;
		case 34:
			DRFIfGrounded = reset;
			break;
		default:
			switch (num)
			{
			case 13:
				ARFFlyRandomDir = reset;
				break;
			case 14:
				ARFFlyRandomDirHorisontal = reset;
				break;
			default:
				return false;
			}
			break;
		}
		return true;
	}

	/// <summary>
	/// Hands each of the six node ids with its name to the base ReflectForwards overload; a null
	/// target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 13, "FlyRandomDirAction");
			ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 26, "StopFlyingAction");
			ReflectForwards(target, 32, "DurationDecorator");
			ReflectForwards(target, 34, "IfGroundedDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 18 forward delegate fields by reference to Resources.ClearDelegate
	/// together with target.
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

	/// <summary>
	/// Root sequence: the selector (Tick1), then decorator 34 (Tick10). A child's Success advances
	/// idx0 but returns Running, so the next child starts on the following tick. For example, Tick1
	/// succeeding gives idx0 1 and Running; Tick10 succeeding next tick gives idx0 2, which resets
	/// and returns Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult behaveResult;
		switch (idx0)
		{
		case 0:
			behaveResult = Tick1(sender);
			break;
		case 1:
			behaveResult = Tick10(sender);
			break;
		// An index past the last child is treated as a finished sequence: reset and report
		// Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		// Any child failure aborts the sequence and rewinds it to the first child.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds idx0 and resets both children. The rst0 guard makes repeated calls do nothing until
	/// Tick0 runs again.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset10(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Priority selector: the branch is chosen only when init1 is true, by passing the fixed int
	/// array to SelectTopPriority and casting the answer to PriorityType. While the chosen branch
	/// returns Running, init1 stays false so the same branch keeps running on later ticks.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if (init1)
		{
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[8] { 0, 1, 0, 1, 0, 1, 0, 1 }))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
				idx1 = 2;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
				idx1 = 6;
				break;
			// Unknown or any unlisted priority fails the selector without ticking either branch.
			case BLBehaviourLibraryPets.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// Starts as Failure so an idx1 that is neither 2 nor 6 fails.
		BehaveResult behaveResult = BehaveResult.Failure;
		switch (idx1)
		{
		case 2:
			behaveResult = Tick2(sender);
			break;
		case 6:
			behaveResult = Tick6(sender);
			break;
		}
		switch (behaveResult)
		{
		// Success and Failure both reset the selector, which sets init1 back to true so the next
		// tick picks a branch afresh.
		case BehaveResult.Success:
			Reset1(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init1 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			init1 = true;
			idx1 = 0;
			Reset2(sender);
			Reset6(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Sequence of the id-23 step "fly" (Tick3) and the 0.5 duration decorator (Tick4). Unlike the
	/// root, a child's Success re-enters Tick2 at once, so the next child runs within the same
	/// tick. For example, Tick3 succeeding gives idx2 1, so idx2-1 is 0 and Tick4 runs immediately.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult;
		switch (idx2)
		{
		case 0:
			behaveResult = Tick3(sender);
			break;
		case 1:
			behaveResult = Tick4(sender);
			break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			switch (idx2 - 1)
			{
			case 0:
			case 1:
				return Tick2(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset4(sender);
			rst2 = false;
		}
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(23, init3, sender, "fly", 0f);
		sender.LastTickedAction = 23;
		// init3 stays true after the step finishes, so its next run starts with init again; it is
		// false only while the step is running.
		init3 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(23, sender, "fly", 0f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Decorator 32 with float 0.5 wraps id 13. Decorator Success passes the child's result
	/// through. Decorator Failure ends the node as Success, so the wrapper never fails on its own
	/// result. While the decorator runs, the child is ticked too, and a child that finishes is
	/// reset so it restarts next tick.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult = sender.TickAgent(32, init4, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 32;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick5(sender))
			{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				// Keeps the decorator from receiving init=true again while its child is still
				// running.
				init4 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Success;
		default:
			switch (Tick5(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				// Only the child is reset here; the decorator continues, so the child restarts
				// under the same running decorator.
				Reset5(sender);
				break;
			}
			init4 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent with the same arguments it was ticked with, then
	/// resets its child.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (rst4)
		{
			init4 = true;
			sender.ResetAgent(32, sender, string.Empty, 0.5f);
			Reset5(sender);
			rst4 = false;
		}
	}

	/// <summary>
	/// Leaf for id 13 with float 0.5. Success and Failure reset it, and Running passes up to the
	/// decorator.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(13, init5, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 13;
		init5 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (rst5)
		{
			init5 = true;
			sender.ResetAgent(13, sender, string.Empty, 0.5f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Same shape as Tick2, used for the other selector branch: the id-23 step "gliding" (Tick7),
	/// then the 2-second duration decorator (Tick8). A child's Success re-enters Tick6 at once.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult;
		switch (idx6)
		{
		case 0:
			behaveResult = Tick7(sender);
			break;
		case 1:
			behaveResult = Tick8(sender);
			break;
		default:
			Reset6(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx6++;
			if (idx6 >= 2)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			switch (idx6 - 1)
			{
			case 0:
			case 1:
				return Tick6(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset6(Tree sender)
	{
		if (rst6)
		{
			idx6 = 0;
			Reset7(sender);
			Reset8(sender);
			rst6 = false;
		}
	}

	/// <summary>
	/// Uses the same id 23 as Tick3, differing only in the string parameter "gliding".
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(23, init7, sender, "gliding", 0f);
		sender.LastTickedAction = 23;
		init7 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (rst7)
		{
			init7 = true;
			sender.ResetAgent(23, sender, "gliding", 0f);
			rst7 = false;
		}
	}

	/// <summary>
	/// Same pattern as Tick4 but with float 2 and id 14 as the child. Decorator Failure again ends
	/// the node as Success.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = sender.TickAgent(32, init8, sender, string.Empty, 2f);
		sender.LastTickedDecorator = 32;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick9(sender))
			{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			default:
				init8 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Success;
		default:
			switch (Tick9(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset9(sender);
				break;
			}
			init8 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset8(Tree sender)
	{
		if (rst8)
		{
			init8 = true;
			sender.ResetAgent(32, sender, string.Empty, 2f);
			Reset9(sender);
			rst8 = false;
		}
	}

	/// <summary>
	/// Leaf for id 14 with float 0.9. Success or Failure resets it, and Running is passed upward.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = sender.TickAgent(14, init9, sender, string.Empty, 0.9f);
		sender.LastTickedAction = 14;
		init9 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if (rst9)
		{
			init9 = true;
			sender.ResetAgent(14, sender, string.Empty, 0.9f);
			rst9 = false;
		}
	}

	/// <summary>
	/// Decorator 34 wraps id 26. Its Failure returns Success, so the root sequence still completes
	/// when this decorator fails. While it runs, the child is ticked and restarted when it
	/// finishes, as in Tick4.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult behaveResult = sender.TickAgent(34, init10, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 34;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick11(sender))
			{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
			default:
				init10 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Success;
		default:
			switch (Tick11(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset11(sender);
				break;
			}
			init10 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets decorator 34 and then its child.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if (rst10)
		{
			init10 = true;
			sender.ResetAgent(34, sender, string.Empty, 0f);
			Reset11(sender);
			rst10 = false;
		}
	}

	/// <summary>
	/// Leaf for id 26 with no parameters. Its result decides the decorator's outcome only when
	/// decorator 34 reports Success.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult behaveResult = sender.TickAgent(26, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = 26;
		init11 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// init11 is set back to true so the next run passes init to the agent again.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if (rst11)
		{
			init11 = true;
			sender.ResetAgent(26, sender, string.Empty, 0f);
			rst11 = false;
		}
	}
}

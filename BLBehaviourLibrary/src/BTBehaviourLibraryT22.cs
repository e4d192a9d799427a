/*
 * Runs one fixed behaviour tree for an agent. A root priority selector picks one of two sequences.
 * The first starts action 27 with "idle", then waits. The second starts action 27 with "walk",
 * runs random-direction walking under a Duration decorator, then stops. Each public Tick enters at
 * Tick0 and walks down the numbered TickN methods, which keep their progress between ticks in the
 * idxN, initN and rstN fields, so a Running node resumes where it stopped. Leaf nodes go back
 * through sender.TickAgent and sender.ResetAgent, which dispatch by ID to registered forward
 * delegates, else to typed methods on BABehaviourLibrary_BehaviourImpl, else to the agent's
 * generic Tick and Reset.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryT22 : Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the node being ticked, written by SetActiveComponent at the start of every TickN;
	/// -1 until the first node runs.
	/// </summary>
	private int activeComponent = -1;

	private float activeFloatParameter;

	/// <summary>
	/// ID being dispatched inside TickAgent or ResetAgent; set back to -1 once the dispatch
	/// finishes.
	/// </summary>
	private int activeID = -1;

	private IAgent activeAgent;

	private object activeData;

	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private string activeStringParameter = string.Empty;

	private Tree activeReferenceTree;

	/// <summary>
	/// Stamped from Resources.Time at the start of each public Tick, before any node runs.
	/// </summary>
	private float lastTickTime;

	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// ID was assigned most recently.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// True only while the public Tick is inside Tick0; Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set by a Reset that arrives mid-tick; Tick performs that reset once Tick0 has returned.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// initN is true when node N must run its init step on its next tick. Leaves set it back to
	/// true whenever they finish, and the ResetN methods restore it. The two sequences (nodes 1 and
	/// 4) have no init step and so no flag.
	/// </summary>
	private bool init0 = true;

	private bool init2 = true;

	private bool init3 = true;

	private bool init5 = true;

	private bool init6 = true;

	private bool init7 = true;

	private bool init8 = true;

	/// <summary>
	/// Init flag of the TickAgent call in progress, exposed as TickInit.
	/// </summary>
	private bool init;

	/// <summary>
	/// Per-ID delegates in trios, filled by SetInitForward, SetTickForward and SetResetForward in
	/// that order. A null field makes TickAgent and ResetAgent fall back to the agent's own
	/// methods.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;

	/// <summary>
	/// Branch the selector chose: 1 runs Tick1, 4 runs Tick4, and 0 after Reset0, when neither
	/// runs.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is set whenever node N ticks and cleared by ResetN, so a reset only touches nodes that
	/// ran since their last reset.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// Child position in the Tick1 sequence: 0 for Tick2, 1 for Tick3, 2 or more means finished.
	/// </summary>
	private int idx1;
	private bool rst1;

	private bool rst2;
	private bool rst3;

	/// <summary>
	/// Child position in the Tick4 sequence: 0 for Tick5, 1 for Tick6, 2 for Tick8.
	/// </summary>
	private int idx4;
	private bool rst4;

	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;

	public override Type LibraryActions => typeof(BLBehaviourLibrary.ActionType);

	public override bool TickActive => tickActive;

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

	public override float Frequency => 3f;

	public override int ActiveID => activeID;

	public override string ActiveStringParameter => activeStringParameter;

	public override float ActiveFloatParameter => activeFloatParameter;

	public override IAgent ActiveAgent => activeAgent;

	public override object ActiveData => activeData;

	public override int LastTicked => lastTicked;

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		// Also copies the value into lastTicked, which the getter of LastTicked reports.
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

	public override float LastTickTime => lastTickTime;

	public override string Name => "MOB/HugoWander";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 74;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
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

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Core.Init runs before Init(agent). ReflectForwards then receives the agent only when
	/// reflectAgent is set.
	/// </summary>
	internal BTBehaviourLibraryT22(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT22(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Reflection is skipped for BABehaviourLibrary_BehaviourImpl because, with no forward set,
	/// TickAgent and ResetAgent call its typed Init, Tick and Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT22(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	/// <summary>
	/// Only runs Core.Init: no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryT22()
	{
		Core.Init();
	}

	/// <summary>
	/// Publishes agent and data for the duration of one pass from the root, then clears them so
	/// they are only visible while nodes run.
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
		// A Reset requested by a node during Tick0 was only recorded; it is carried out here,
		// after tickActive is false again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Resets every ticked node from the root, then returns the last-ticked IDs and the context to
	/// Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting while Tick0 is on the stack would clear state that the running nodes still
		// use, so the request is deferred to the end of Tick.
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
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator by ID. On an init call it first runs the init step, and a
	/// Failure there ends the call without ticking. The tick step then picks the first available
	/// handler: the tick forward, the typed BABehaviourLibrary_BehaviourImpl method, or the agent's
	/// generic Tick.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Every case has the same shape and differs only in which forwards and typed methods it
		// uses.
		switch (id)
		{
		case 34:
			if (init)
			{
				if (AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 35:
			if (init)
			{
				if (AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 37:
			if (init)
			{
				if (DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29:
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27:
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// IDs this tree does not own are logged and fail.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears the per-call values so ActiveID and the parameters read as empty outside a
		// dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator by ID. A registered reset forward replaces all other handling
	/// and returns early, so the agent's generic Reset is not called in that case.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 34:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
		case 35:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
			}
			break;
		case 37:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
			}
			break;
		case 29:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
		case 27:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
		}
		// Reached for IDs without a reset forward and for unknown IDs. The generic Reset runs
		// after any typed reset.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// The same five IDs as TickAgent are accepted; any other ID leaves the fields unchanged and
	/// returns false. The next two methods follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 34:
			AIFWait = init;
			break;
		case 35:
			AIFWalkRandomDir = init;
			break;
		case 37:
			DIFDuration = init;
			break;
		case 29:
			AIFStop = init;
			break;
		case 27:
			AIFStartAnimation = init;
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
		case 34:
			ATFWait = tick;
			break;
		case 35:
			ATFWalkRandomDir = tick;
			break;
		case 37:
			DTFDuration = tick;
			break;
		case 29:
			ATFStop = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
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
		case 34:
			ARFWait = reset;
			break;
		case 35:
			ARFWalkRandomDir = reset;
			break;
		case 37:
			DRFDuration = reset;
			break;
		case 29:
			ARFStop = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Passes the target to the three-argument ReflectForwards overload once per ID, along with the
	/// name used for that ID. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 34, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 35, "WalkRandomDirAction");
			ReflectForwards(target, 37, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes each of the fifteen forward fields by reference to Resources.ClearDelegate along with
	/// the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Root priority selector. The branch is chosen only while init0 is true, so a Running branch
	/// keeps being ticked on later calls without choosing again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			// Outputs other than PriorityOutput1 and PriorityOutput2 fail at once, without ticking
			// a branch or calling Reset0.
			switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[4] { 0, 1, 0, 2 }))
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx0 = 4;
				break;
			case BLBehaviourLibrary.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		BehaveResult behaveResult = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			behaveResult = Tick1(sender);
			break;
		case 4:
			behaveResult = Tick4(sender);
			break;
		}
		// When the branch finishes either way, Reset0 sets init0 back to true, so the next Tick
		// chooses a branch again.
		switch (behaveResult)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init0 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets both branches. The guards in Reset1 and Reset4 turn the branch that did not run into
	/// a no-op.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			init0 = true;
			idx0 = 0;
			Reset1(sender);
			Reset4(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Sequence of Tick2 then Tick3; the first child that fails fails the whole sequence.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		switch (idx1)
		{
		case 0:
		{
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 2)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				// Recursing lets the second child start in the same tick. For example, Tick2
				// succeeds, idx1 becomes 1, and Tick3 runs at once with init3 true.
				return Tick1(sender);
			case BehaveResult.Running:
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			}
			break;
		}
		case 1:
		{
			switch (Tick3(sender))
			{
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 2)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Running:
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			}
			break;
		}
		// Reached only when idx1 is already past the last child; the sequence resets and counts as
		// finished.
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			idx1 = 0;
			Reset2(sender);
			Reset3(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Leaf for action 27 with "idle". It goes through sender.TickAgent, which for this tree is the
	/// TickAgent above.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(27, init2, sender, "idle", 0f);
		sender.LastTickedAction = 27;
		// Init stays false only while the action is Running, so a finished action re-inits on its
		// next run.
		init2 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (behaveResult != BehaveResult.Running)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			init2 = true;
			sender.ResetAgent(27, sender, "idle", 0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Leaf for action 34 with float parameter 1; same leaf pattern as Tick2.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(34, init3, sender, string.Empty, 1f);
		sender.LastTickedAction = 34;
		init3 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (behaveResult != BehaveResult.Running)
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
			sender.ResetAgent(34, sender, string.Empty, 1f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Sequence of Tick5, Tick6, Tick8. Unlike Tick1, a child's success returns Running, so each
	/// child starts on a later tick. For example, Tick5 succeeds on the first tick (idx4 becomes
	/// 1), Tick6 starts on the second, and Tick8 starts after Tick6 succeeds.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		switch (idx4)
		{
		case 0:
		{
			switch (Tick5(sender))
			{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 3)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Running:
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			}
			break;
		}
		case 1:
		{
			switch (Tick6(sender))
			{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 3)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Running:
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			}
			break;
		}
		// Third child is node 8 because node 7 is the child of the decorator in node 6.
		case 2:
		{
			switch (Tick8(sender))
			{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 3)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Running:
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			}
			break;
		}
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Also resets node 7 indirectly, through Reset6.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset6(sender);
			Reset8(sender);
			rst4 = false;
		}
	}

	/// <summary>
	/// Leaf for action 27 with "walk"; same pattern as Tick2.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(27, init5, sender, "walk", 0f);
		sender.LastTickedAction = 27;
		init5 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (behaveResult != BehaveResult.Running)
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
			sender.ResetAgent(27, sender, "walk", 0f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Duration decorator (ID 37, float parameter 1.5) wrapping Tick7. The decorator's own result
	/// decides when this node ends.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult = sender.TickAgent(37, init6, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 37;
		switch (behaveResult)
		{
		// Decorator succeeded: the child's outcome becomes this node's outcome, and a Running
		// child keeps the node Running.
		case BehaveResult.Success:
			switch (Tick7(sender))
			{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				init6 = false;
				return BehaveResult.Running;
			}
		// A decorator Failure ends the node as Success, whatever state the child is in; Reset6
		// also resets the child.
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Success;
		// Decorator still Running: a finished child does not end the node. It starts over from
		// init on a later tick while this node reports Running.
		default:
			switch (Tick7(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset7(sender);
				break;
			}
			init6 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the child as well, so a child that was interrupted mid-run re-inits next time.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (rst6)
		{
			init6 = true;
			sender.ResetAgent(37, sender, string.Empty, 1.5f);
			Reset7(sender);
			rst6 = false;
		}
	}

	/// <summary>
	/// Leaf for action 35 with float parameter 1, run under the decorator in Tick6.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(35, init7, sender, string.Empty, 1f);
		sender.LastTickedAction = 35;
		init7 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (behaveResult != BehaveResult.Running)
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
			sender.ResetAgent(35, sender, string.Empty, 1f);
			rst7 = false;
		}
	}

	/// <summary>
	/// Leaf for action 29, ending the walk sequence; same leaf pattern as Tick2.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = sender.TickAgent(29, init8, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init8 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (behaveResult != BehaveResult.Running)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Like every leaf reset, this runs only if the node ticked since its last reset, so ResetAgent
	/// is not called for a node that never started.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (rst8)
		{
			init8 = true;
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst8 = false;
		}
	}
}

/*
 * Runs a fixed behaviour tree, reported by Name as "WATER/FishAgressiveWander", against the
 * agent's action and decorator handlers. Tick enters Tick0, which asks the agent to choose one of
 * two branches. The first branch starts the "swim" animation and then repeatedly ticks
 * WalkRandomDir (parameter 0.2) under a Duration decorator (parameter 3). The second branch runs
 * Stop, then the "eat" animation, then Wait (parameter 2). Each node's TickN/ResetN pair shares
 * that node's init, idx and rst fields, and every leaf goes through TickAgent and ResetAgent,
 * which call the registered forward delegates or fall back to sender.ActiveAgent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWaterT6 : Tree {
	
	/// <summary>
	/// Stays -1 until the first tick, then holds the index (0 to 8) of the node most recently
	/// entered through SetActiveComponent.
	/// </summary>
	private int activeComponent = -1;
	private float activeFloatParameter;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
	private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
	/// <summary>
	/// True only while Tick is running, so that Reset calls made from inside a handler are deferred
	/// through resetRequest instead of tearing down nodes mid-evaluation.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Each initN flag is true when node N's next tick is its first since it finished or was reset,
	/// and is passed on to the handler as TickAgent's init argument.
	/// </summary>
	private bool init0 = true;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private bool init2 = true;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private bool init3 = true;
	private bool init4 = true;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	/// <summary>
	/// The idx fields hold the chosen branch (idx0) or the position reached in a sequence (idx1,
	/// idx5), so a Running node resumes where it stopped on the next tick.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN flag is set when node N is ticked and cleared by ResetN, which makes ResetN a
	/// no-op for nodes not touched since their last reset.
	/// </summary>
	private bool rst0;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private int idx5;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;

	/// <summary>
	/// Initialises the runtime core and the base tree for the agent, then binds the agent's handler
	/// methods as forwards when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryWaterT6(
		IAgent agent,
		bool reflectAgent
		)
	{
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryWaterT6(
		IAgent agent
		)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Only initialises the runtime core; no agent is bound and no forwards are set, so handlers
	/// must be registered through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryWaterT6()
	{
		Core.Init();
	}

	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryWater.ActionType);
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
			activeContext = (BLBehaviourLibraryWater.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 1f;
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
			// Keeps lastTicked equal to this id; the decorator setter below overwrites the same
			// field, so lastTicked holds whichever kind was set last.
			lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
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
			return "WATER/FishAgressiveWander";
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
			return 0x4a;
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
		set
		{
		}
	}

	/// <summary>
	/// Clearing activeReferenceTree means no node in this tree reports a referenced subtree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Publishes the agent, data and time for the duration of one evaluation, and clears agent and
	/// data again before any deferred reset runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult _result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested during the tick was only flagged, so it is carried out here once
		// tickActive is false.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return _result;
	}

	/// <summary>
	/// Reset0 only descends into nodes whose rst flag is set, after which the last-ticked ids and
	/// the context go back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
		}
		else
		{
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
		}
	}

	/// <summary>
	/// Dispatches a leaf or decorator id to its forwards; the init forward runs only when init is
	/// true and a Failure from it skips the tick forward, while any other result lets the tick
	/// forward, or the agent's own Tick when none is set, produce the result.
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
		case (int)BLBehaviourLibraryWater.ActionType.Stop:
			// For example, with init true, an init forward returning Running and a tick forward
			// returning Success, the call returns Success.
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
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
		case (int)BLBehaviourLibraryWater.ActionType.Wait:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryWater.ActionType.StartAnimation:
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
		case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (int)BLBehaviourLibraryWater.DecoratorType.Duration:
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
		// An id this tree does not handle is logged and reported as Failure rather than passed to
		// the agent.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// The active id and parameters are only valid during the handler call, so handlers must
		// read them synchronously.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// A registered reset forward replaces the agent's default reset for that id; ids without one,
	/// including ids this tree does not handle, fall through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibraryWater.ActionType.Stop:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryWater.ActionType.Wait:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryWater.ActionType.StartAnimation:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryWater.DecoratorType.Duration:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when no reset forward matched, so the agent's general reset handles the node.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false and stores nothing for ids this tree does not handle; passing null for a
	/// handled id clears the slot, making TickAgent fall back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryWater.ActionType.Stop:
			AIFStop = init;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.Wait:
			AIFWait = init;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir:
			AIFWalkRandomDir = init;
			break;
		case (int)BLBehaviourLibraryWater.DecoratorType.Duration:
			DIFDuration = init;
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
		case (int)BLBehaviourLibraryWater.ActionType.Stop:
			ATFStop = tick;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.Wait:
			ATFWait = tick;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir:
			ATFWalkRandomDir = tick;
			break;
		case (int)BLBehaviourLibraryWater.DecoratorType.Duration:
			DTFDuration = tick;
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
		case (int)BLBehaviourLibraryWater.ActionType.Stop:
			ARFStop = reset;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.Wait:
			ARFWait = reset;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
		case (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir:
			ARFWalkRandomDir = reset;
			break;
		case (int)BLBehaviourLibraryWater.DecoratorType.Duration:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Each handled id is passed to the base method together with its node name suffixed with
	/// Action or Decorator.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.Stop, "StopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.Wait, "WaitAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir, "WalkRandomDirAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryWater.DecoratorType.Duration, "DurationDecorator");
	}

	/// <summary>
	/// Hands every one of the fifteen forward fields by reference, together with target, to
	/// Resources.ClearDelegate.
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
	/// Priority selector at the root; the branch is chosen only when init0 is true, so a Running
	/// branch keeps control on later ticks without being re-evaluated.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			// The integer array is passed to the agent as is; only the two PriorityOutput results
			// map to a branch.
			switch ((BLBehaviourLibraryWater.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]
			{
				0,
				1,
				0,
				1,
				0,
				1
			}))
			{
			case BLBehaviourLibraryWater.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibraryWater.PriorityType.PriorityOutput2:
				idx0 = 5;
				break;
			// An Unknown priority, or any other value, fails the root without ticking either
			// branch.
			case BLBehaviourLibraryWater.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			result = Tick1(sender);
			break;
		case 5:
			result = Tick5(sender);
			break;
		}
		switch (result)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		// Clearing init0 makes the next tick resume the same idx0 branch.
		case BehaveResult.Running:
			init0 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets both branches; the one never ticked is skipped by its own rst check, and idx0 returns
	/// to 0 so the next tick must select again.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of Tick2 then Tick3, advancing at most one child per tick.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
		// Reached only if idx1 is outside 0 and 1, which counts as a completed sequence.
		default:
			Reset1(sender);
			return BehaveResult.Success;
		case 0:
			result = Tick2(sender);
			break;
		case 1:
			result = Tick3(sender);
			break;
		}
		switch (result)
		{
		case BehaveResult.Success:
			// With idx1 at 0 and Tick2 succeeding, idx1 becomes 1 and Running is returned, so
			// Tick3 first runs on the following tick; Tick3 succeeding makes idx1 2 and ends the
			// sequence with Success.
			idx1++;
			if (idx1 >= 2)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Leaf starting the "swim" animation through the StartAnimation handler.
		BehaveResult _result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, init2, sender, "swim", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.StartAnimation;
		// The handler sees init true again after any finished result, and false only while it
		// keeps returning Running.
		init2 = (_result != BehaveResult.Running);
		if (_result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (_result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, sender, "swim", 0f);
		rst2 = false;
	}

	/// <summary>
	/// Duration decorator around Tick4: Success ticks the child once and passes on its result,
	/// Failure ends the decorator with Success, and Running keeps ticking the child.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult _result = sender.TickAgent((int)BLBehaviourLibraryWater.DecoratorType.Duration, init3, sender, string.Empty, 3f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryWater.DecoratorType.Duration;
		BehaveResult _childResult;
		switch (_result)
		{
		case BehaveResult.Success:
			_childResult = Tick4(sender);
			if (_childResult == BehaveResult.Success)
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			if (_childResult == BehaveResult.Failure)
			{
				Reset3(sender);
				return BehaveResult.Failure;
			}
			init3 = false;
			return BehaveResult.Running;
		// A Failure from Duration is turned into Success so that the enclosing sequence completes
		// instead of failing.
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		// While Duration is Running, a child that finishes is reset at once, so the next tick
		// restarts WalkRandomDir with init true; the walk repeats until Duration stops returning
		// Running.
		default:
			_childResult = Tick4(sender);
			if (_childResult == BehaveResult.Success || _childResult == BehaveResult.Failure)
			{
				Reset4(sender);
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator handler before its child, with the same id and parameters used when
	/// ticking.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWater.DecoratorType.Duration, sender, string.Empty, 3f);
		Reset4(sender);
		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Leaf that calls the WalkRandomDir handler with float parameter 0.2.
		BehaveResult _result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.WalkRandomDir, init4, sender, string.Empty, 0.2f);
		sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.WalkRandomDir;
		init4 = (_result != BehaveResult.Running);
		if (_result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (_result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.WalkRandomDir, sender, string.Empty, 0.2f);
		rst4 = false;
	}

	/// <summary>
	/// Sequence of Stop, the "eat" animation and Wait, advancing at most one child per tick.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch (idx5)
		{
		default:
			Reset5(sender);
			return BehaveResult.Success;
		case 0:
			result = Tick6(sender);
			break;
		case 1:
			result = Tick7(sender);
			break;
		case 2:
			result = Tick8(sender);
			break;
		}
		switch (result)
		{
		case BehaveResult.Success:
			// Each child success bumps idx5 and returns Running until the third, when idx5 reaches
			// 3 and the sequence resets itself and succeeds; any Failure resets the sequence and
			// fails it.
			idx5++;
			if (idx5 >= 3)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst5 = false;
	}

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Leaf that calls the Stop handler with no parameters.
		BehaveResult _result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.Stop, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.Stop;
		init6 = (_result != BehaveResult.Running);
		if (_result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (_result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.Stop, sender, string.Empty, 0f);
		rst6 = false;
	}

	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// Leaf that calls the StartAnimation handler with "eat"; it shares that id with Tick2 and
		// differs only in the string parameter.
		BehaveResult _result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, init7, sender, "eat", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.StartAnimation;
		init7 = (_result != BehaveResult.Running);
		if (_result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (_result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.StartAnimation, sender, "eat", 0f);
		rst7 = false;
	}

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Leaf that calls the Wait handler with float parameter 2.
		BehaveResult _result = sender.TickAgent((int)BLBehaviourLibraryWater.ActionType.Wait, init8, sender, string.Empty, 2f);
		sender.LastTickedAction = (int)BLBehaviourLibraryWater.ActionType.Wait;
		init8 = (_result != BehaveResult.Running);
		if (_result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (_result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the Wait handler with the same parameters used when ticking, so a reset forward sees
	/// the same values as the tick.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWater.ActionType.Wait, sender, string.Empty, 2f);
		rst8 = false;
	}
}

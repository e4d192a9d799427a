/*
 * Runs a two-step sequence for an agent: action 23 with string "run" and float 0 first, then
 * action 21 with an empty string and float 15, each ticked until it stops running. Tick and Reset
 * enter through Tick0, whose children call back into the sender's TickAgent and ResetAgent. There
 * the id selects a registered delegate, or the agent's own Tick or Reset runs instead. Progress
 * between ticks lives in idx0 and the rst and init flags, which Reset0 clears.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT142 : Tree
{
	/// <summary>
	/// Ids of the two actions, used both for calls to the sender and for choosing delegates in
	/// TickAgent, ResetAgent and the setters.
	/// </summary>
	private const int StartAnimationId = 23;
	private const int SeekPlayerId = 21;

	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Holds the value most recently given to LastTickedAction or LastTickedDecorator.
	/// </summary>
	private int lastTicked;
	private bool tickActive;
	/// <summary>
	/// Raised when Reset is called mid-tick; Tick performs that Reset after Tick0 finishes.
	/// </summary>
	private bool resetRequest;
	private bool init;

	/// <summary>
	/// AIF delegates run only on init ticks, ATF delegates stand in for the agent's Tick and ARF
	/// delegates for its Reset; null means the agent does that step.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFSeekPlayer;
	private TickForward ATFSeekPlayer;
	private ResetForward ARFSeekPlayer;

	/// <summary>
	/// Which child Tick0 runs next: 0 for the animation, 1 for following the player.
	/// </summary>
	private int idx0;
	/// <summary>
	/// A node's rst flag is true from its tick until its reset, so resets skip nodes that were not
	/// ticked since the last one.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Stays true until the action returns Running, so the init forward is called only when an
	/// action starts.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;

	/// <summary>
	/// When reflectAgent is true, forwards are reflected from the agent itself.
	/// </summary>
	internal BTBehaviourLibraryPetsT142(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT142(IAgent agent) : this(agent, true)
	{
	}

	internal BTBehaviourLibraryPetsT142()
	{
		Core.Init();
	}

	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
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
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		get { return "SPIDER/SpiderFollowPlayer"; }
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
		get { return 46; }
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
	/// Sets the node being evaluated, 0 to 2, and clears activeReferenceTree, which this class
	/// never sets to anything else.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// ActiveAgent and ActiveData are set only for the length of Tick0. A Reset asked for inside
	/// the tick runs here afterwards, so state is not cleared under Tick0.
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

	/// <summary>
	/// Mid-tick this only records the request; otherwise Reset0 runs with agent and data visible,
	/// and the last-ticked and context values go back to Unknown.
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

	/// <summary>
	/// A Failure from the init forward, on an init tick, stops the step; any other init result is
	/// ignored and the tick forward, or else the agent's Tick, runs in the same call.
	/// </summary>
	private static BehaveResult TickForwarded(bool isInit, TickForward initForward, TickForward tickForward, Tree sender)
	{
		if (isInit && initForward != null && initForward(sender) == BehaveResult.Failure)
		{
			return BehaveResult.Failure;
		}
		if (tickForward != null)
		{
			return tickForward(sender);
		}
		return sender.ActiveAgent.Tick(sender);
	}

	/// <summary>
	/// Id and parameters are exposed through ActiveID and the parameter properties only during the
	/// call, then cleared regardless of the result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		BehaveResult result;
		if (id == StartAnimationId)
		{
			result = TickForwarded(init, AIFStartAnimation, ATFStartAnimation, sender);
		}
		else if (id == SeekPlayerId)
		{
			result = TickForwarded(init, AIFSeekPlayer, ATFSeekPlayer, sender);
		}
		else
		{
			// An unknown id is logged and reported as Failure, which makes the sequence fail and
			// reset.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = BehaveResult.Failure;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Without a reset forward for the id, including an unknown id, the sender's active agent is
	/// reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		ResetForward forward = null;
		if (id == StartAnimationId)
		{
			forward = ARFStartAnimation;
		}
		else if (id == SeekPlayerId)
		{
			forward = ARFSeekPlayer;
		}

		if (forward != null)
		{
			forward(sender);
			activeID = -1;
			return;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// The setters accept only ids 23 and 21, returning true after storing the delegate; other ids
	/// are ignored with false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		if (id == StartAnimationId)
		{
			AIFStartAnimation = init;
			return true;
		}
		if (id == SeekPlayerId)
		{
			AIFSeekPlayer = init;
			return true;
		}
		return false;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		if (id == StartAnimationId)
		{
			ATFStartAnimation = tick;
			return true;
		}
		if (id == SeekPlayerId)
		{
			ATFSeekPlayer = tick;
			return true;
		}
		return false;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		if (id == StartAnimationId)
		{
			ARFStartAnimation = reset;
			return true;
		}
		if (id == SeekPlayerId)
		{
			ARFSeekPlayer = reset;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Nothing happens for a null target; each id is otherwise handed to the base class with its
	/// action name.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, StartAnimationId, "StartAnimationAction");
			base.ReflectForwards(target, SeekPlayerId, "SeekPlayerAction");
		}
	}

	/// <summary>
	/// Hands all six forward fields by reference to Resources.ClearDelegate with the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
	}

	// Sequence: start the run animation, then follow the player.
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult childResult;
		if (idx0 == 0)
		{
			childResult = Tick1(sender);
		}
		else if (idx0 == 1)
		{
			childResult = Tick2(sender);
		}
		else
		{
			// idx0 outside 0 and 1 counts as a completed sequence.
			Reset0(sender);
			return BehaveResult.Success;
		}

		// If either child fails the sequence fails, and the next tick starts from the animation
		// again.
		if (childResult == BehaveResult.Failure)
		{
			Reset0(sender);
			return BehaveResult.Failure;
		}
		// On Running idx0 stays put and the same child is resumed next tick.
		if (childResult != BehaveResult.Success)
		{
			return BehaveResult.Running;
		}

		// Example: with idx0 at 0 the animation succeeds, idx0 becomes 1 and the recursion ticks
		// the follow step straight away; once that succeeds idx0 reaches 2, Reset0 puts it back to
		// 0 and Success is returned.
		idx0++;
		if (idx0 >= 2)
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		// Starting the follow step in the same call spends no idle tick between the steps.
		if (idx0 == 1)
		{
			return Tick0(sender);
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Each child reset acts only if its child was ticked since it was last reset.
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
		rst0 = false;
	}

	/// <summary>
	/// The action is ticked through the sender's TickAgent, and action 23 becomes the sender's last
	/// ticked action.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(StartAnimationId, init1, sender, "run", 0f);
		sender.LastTickedAction = StartAnimationId;
		// Only a Running result clears init1, so the next run of this step begins with init.
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Running)
		{
			return BehaveResult.Running;
		}
		// The action is reset as soon as it finishes, whether it succeeded or failed.
		Reset1(sender);
		return result == BehaveResult.Success ? BehaveResult.Success : BehaveResult.Failure;
	}

	/// <summary>
	/// Sets init1 back to true and resets action 23 through the sender using the tick's parameters.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(StartAnimationId, sender, "run", 0f);
		rst1 = false;
	}

	/// <summary>
	/// Follows Tick1's pattern for action 21 with float 15, using init2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(SeekPlayerId, init2, sender, string.Empty, 15f);
		sender.LastTickedAction = SeekPlayerId;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Running)
		{
			return BehaveResult.Running;
		}
		Reset2(sender);
		return result == BehaveResult.Success ? BehaveResult.Success : BehaveResult.Failure;
	}

	/// <summary>
	/// Sets init2 back to true and resets action 21 through the sender with float 15.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(SeekPlayerId, sender, string.Empty, 15f);
		rst2 = false;
	}
}

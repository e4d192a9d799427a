/*
 * Two behaviour trees, each a two-step sequence: first the StartAnimation action with string
 * parameter "Fly", then a second action, which is EvadeTarget with float 1 in the first class and
 * SeekPlayer with float 15 in the second. Tick stores the agent and data and calls Tick0, which
 * uses idx0 to choose Tick1 or Tick2; these call TickAgent on the sender tree. TickAgent sends an
 * action id to its init and tick forward delegates, or falls back to sender.ActiveAgent.Tick.
 * Reset follows the same chain through Reset0, Reset1 and Reset2 into ResetAgent, and a Reset that
 * arrives while Tick is running waits until Tick ends.
 */
using Behave;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT86 : Tree
{
	/// <summary>
	/// Per-call state: Tick or TickAgent sets these at the start and clears them before returning,
	/// so the property getters report non-default values only while a call is in progress.
	/// </summary>
	private float					activeFloatParameter;
	private IAgent					activeAgent;
	private object					activeData;
	private Tree					activeReferenceTree;

	private float					lastTickTime;
	private int						lastTicked;

	/// <summary>
	/// tickActive is true only inside Tick. Reset checks it to put itself off until the tick ends,
	/// and records the delay in resetRequest.
	/// </summary>
	private bool					tickActive;
	private bool					resetRequest;
	/// <summary>
	/// Holds the init flag of the action most recently passed to TickAgent and is read through
	/// TickInit; TickAgent never clears it.
	/// </summary>
	private bool					init;

	/// <summary>
	/// Optional delegates for each action: AIF runs on the first tick of a run, ATF takes the place
	/// of the agent's Tick, and ARF takes the place of the agent's Reset. Any slot left null falls
	/// back to sender.ActiveAgent.
	/// </summary>
	private TickForward				AIFStartAnimation;
	private TickForward				ATFStartAnimation;
	private ResetForward			ARFStartAnimation;
	private TickForward				AIFEvadeTarget;
	private TickForward				ATFEvadeTarget;
	private ResetForward			ARFEvadeTarget;

	/// <summary>
	/// Sets both children's init flags before base.Init. When reflectAgent is true, it passes the
	/// agent to ReflectForwards, which pairs each action id with a method-name string.
	/// </summary>
	internal BTBehaviourLibraryPetsT86(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

		init1 = true;
		init2 = true;

		Core.Init();

		if (resetRequest)
		{
		}

		base.Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Defaults reflectAgent to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT86(IAgent agent) : this(agent, true) { }

	private int						activeComponent = -1;

	private int						activeID = -1;
	private string					activeStringParameter = string.Empty;

	private BLBehaviourLibraryPets.ContextType		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// init1 and init2 tell each step whether its next TickAgent call starts a new run. They become
	/// false while the step returns Running and true again once it finishes or is reset.
	/// </summary>
	private bool					init1 = true;

	private bool					init2 = true;

	/// <summary>
	/// Runs only Core.Init, without base.Init or ReflectForwards; the field initializers supply
	/// every other default.
	/// </summary>
	internal BTBehaviourLibraryPetsT86()
	{
		Core.Init();
	}

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 10f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Writing an action id also copies it into lastTicked, so LastTicked reports whichever of
	/// action or decorator was set last. Tick1 and Tick2 write this on sender after every tick.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "MATI/EvadeEnemy"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Exposes agent and data through ActiveAgent and ActiveData only while Tick0 runs, and stamps
	/// LastTickTime. Once tickActive is false, it runs any Reset requested during the tick, using
	/// the same arguments.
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
		// Example: if an action calls Reset during Tick0, that call only sets resetRequest.
		// tickActive is false by this point, so the delayed Reset now runs Reset0 and clears
		// resetRequest.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// Rewinds the sequence through Reset0 and returns the action, decorator and context markers to
	/// Unknown. While a tick is in progress, it only records the request.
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
	/// Runs one action by id. With init true, a failing init forward ends the call with Failure
	/// without ticking. Otherwise the tick forward gives the result, or sender.ActiveAgent.Tick
	/// does if no forward is set. Ids other than the two handled here log an error and return
	/// Failure.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation:
				// The init forward's result is dropped unless it is Failure; Success or Running
				// still goes on to the tick step.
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
			case BLBehaviourLibraryPets.ActionType.EvadeTarget:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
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
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		// Cleared after dispatch so that ActiveID reads -1 outside an action call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return result;
	}

	/// <summary>
	/// A reset forward, when set, takes the place of the agent's Reset and returns early.
	/// activeStringParameter and activeFloatParameter then keep the passed values. Without a
	/// forward, sender.ActiveAgent.Reset runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryPets.ActionType.EvadeTarget:
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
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
	/// Each Set*Forward accepts only the two action ids this tree uses. It returns false for any
	/// other id and leaves every slot unchanged; passing null empties the slot.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case BLBehaviourLibraryPets.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case BLBehaviourLibraryPets.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case BLBehaviourLibraryPets.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Does nothing for a null target. Otherwise it passes each action id, with its method-name
	/// string, to the base overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
		}
	}

	/// <summary>
	/// Passes all six delegate slots by ref, together with target, to Resources.ClearDelegate; this
	/// covers the three forward kinds for both actions.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	}

	/// <summary>
	/// idx0 is the index of the sequence child to tick next (0 or 1). rst0, rst1 and rst2 mark
	/// parts ticked since their last reset, and Reset0, Reset1 and Reset2 do nothing while their
	/// flag is false.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;

	/// <summary>
	/// Sequence: a child's Success moves idx0 on, Failure resets everything, and Running keeps idx0
	/// for the next tick. Example: idx0 is 0 and Tick1 succeeds, so idx0 becomes 1 and Tick2 runs
	/// in the same call. If Tick2 also succeeds, idx0 reaches 2, Reset0 runs and the result is
	/// Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			// An idx0 outside 0 to 1 counts as a finished sequence: it is reset and returns
			// Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				// The sequence re-enters itself only when the first child has just succeeded, so
				// the second child starts in the same tick instead of the next one.
				switch (idx0 - 1)
				{
					case 0: return Tick0(sender);
				}
				return BehaveResult.Running;
			// A failing child resets the whole sequence, so the next tick starts again at the
			// first child.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets idx0 back to 0 and resets both children; each child's reset is guarded by its own flag.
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
	/// Ticks StartAnimation with "Fly" and 0 through sender.TickAgent and records it as sender's
	/// last ticked action. On Success or Failure it resets itself, so the next run starts with
	/// init1 true.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Fly", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		// Example: the first call passes init1 true. A Running result sets it false, so later
		// ticks skip the init forward, and Success or Failure sets it true again.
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

	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		// Passes the same parameters as Tick1, so a reset forward or the agent's Reset sees the
		// values the action was ticked with.
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		// EvadeTarget gets an empty string and float 1, and Reset2 passes the same pair.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTarget, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.EvadeTarget;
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

	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTarget, sender, string.Empty, 1f);
		rst2 = false;
	}
}

/// <summary>
/// Follows the same two-step sequence and dispatch as the tree above. Only the second action
/// differs, SeekPlayer with float 15, and Name returns "MATI/FollowPlayer".
/// </summary>
public class BTBehaviourLibraryPetsT87 : Tree
{
	private float					activeFloatParameter;
	private IAgent					activeAgent;
	private object					activeData;
	private Tree					activeReferenceTree;

	private float					lastTickTime;
	private int						lastTicked;

	private bool					tickActive;
	private bool					resetRequest;
	private bool					init;

	private TickForward				AIFStartAnimation;
	private TickForward				ATFStartAnimation;
	private ResetForward			ARFStartAnimation;
	private TickForward				AIFSeekPlayer;
	private TickForward				ATFSeekPlayer;
	private ResetForward			ARFSeekPlayer;

	internal BTBehaviourLibraryPetsT87(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

		init1 = true;
		init2 = true;

		Core.Init();

		if (resetRequest)
		{
		}

		base.Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT87(IAgent agent) : this(agent, true) { }

	private int						activeComponent = -1;

	private int						activeID = -1;
	private string					activeStringParameter = string.Empty;

	private BLBehaviourLibraryPets.ContextType		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	private bool					init1 = true;

	private bool					init2 = true;

	internal BTBehaviourLibraryPetsT87()
	{
		Core.Init();
	}

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 10f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "MATI/FollowPlayer"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			default:
				activeReferenceTree = null;
				break;
		}
	}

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
	/// Only StartAnimation and SeekPlayer are handled here. EvadeTarget, which the other tree
	/// handles, reaches the default branch and fails with a logged error.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation:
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
			case BLBehaviourLibraryPets.ActionType.SeekPlayer:
				if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFSeekPlayer != null)
				{
					result = ATFSeekPlayer(sender);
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
		activeFloatParameter = 0f;

		return result;
	}

	/// <summary>
	/// An id missing from the switch skips it and falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryPets.ActionType.SeekPlayer:
				if (ARFSeekPlayer != null)
				{
					ARFSeekPlayer(sender);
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

	public override bool SetInitForward(int id, TickForward init)
	{
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case BLBehaviourLibraryPets.ActionType.SeekPlayer: AIFSeekPlayer = init; break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case BLBehaviourLibraryPets.ActionType.SeekPlayer: ATFSeekPlayer = tick; break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch ((BLBehaviourLibraryPets.ActionType)id)
		{
			case BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case BLBehaviourLibraryPets.ActionType.SeekPlayer: ARFSeekPlayer = reset; break;
			default:
				return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekPlayer, "SeekPlayerAction");
		}
	}

	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
	}

	/// <summary>
	/// Sequence state is kept per instance, so each tree object tracks its own progress.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;

	/// <summary>
	/// Trace: StartAnimation succeeds and SeekPlayer returns Running, so the tick ends with idx0 at
	/// 1 and the result Running. The next tick goes straight to SeekPlayer without running the
	/// animation again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				switch (idx0 - 1)
				{
					case 0: return Tick0(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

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

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Fly", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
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

	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		// SeekPlayer gets an empty string and float 15, and Reset2 passes the same pair to
		// ResetAgent.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, init2, sender, string.Empty, 15f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekPlayer;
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

	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, sender, string.Empty, 15f);
		rst2 = false;
	}
}

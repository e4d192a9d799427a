/*
 * Runs a two-step sequence for an agent: a StartAnimation action with the string parameter "run",
 * then an EvadeTarget action, with at most one step ticked per Tick call. Tick records the agent,
 * data and time, then drives Tick0, which picks the current step by idx0. Each step calls back
 * into sender.TickAgent, which dispatches the action id to a bound init or tick forward or,
 * failing that, to sender.ActiveAgent.Tick. Reset walks the same chain through Reset0, Reset1 and
 * Reset2, and is deferred until the running Tick finishes if it is called during one. Per-step rst
 * and init flags limit resets and init forwards to the components that need them.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT77 : Tree
{
	// General
	float activeFloatParameter;
	/// <summary>
	/// Agent and data are set only for the length of a Tick or Reset call and are put back to null
	/// afterwards, so ActiveAgent and ActiveData read null outside those calls.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Holds whichever id was last written through LastTickedAction or LastTickedDecorator, so it
	/// can carry a value from either enum.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// tickActive is true only inside Tick, and Reset reads it to decide whether to defer;
	/// resetRequest carries a deferred reset to the end of Tick; init is the init flag of the
	/// action TickAgent is dispatching, exposed through TickInit.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;

	// Forwards
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;

	// State
	int idx0;
	bool rst0;
	bool rst1;
	bool rst2;

	/// <summary>
	/// Puts the general variables back to their starting values, loads templates through Core.Init
	/// and runs the base Init for the agent. When reflectAgent is true, it then binds forwards
	/// found on the agent object itself.
	/// </summary>
	internal BTBehaviourLibraryNPCT77(IAgent agent, bool reflectAgent)
	{
		// Initialise variables
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;

		// Check if registered templates are loaded
		Core.Init();

		if (resetRequest)
		{
		}

		Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Defaults to binding forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT77(IAgent agent) : this(agent, true) {}


	// Variables
	int activeComponent = -1;

	int activeID = -1;

	string activeStringParameter = string.Empty;

	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	/// <summary>
	/// Say whether the next tick of StartAnimation or EvadeTarget starts a new run; they start true
	/// so the first tick of each action calls its init forward.
	/// </summary>
	bool init1 = true;
	bool init2 = true;

	/// <summary>
	/// Builds the tree without an agent: only the field initialisers and Core.Init run, with no
	/// Init call and no forward binding.
	/// </summary>
	internal BTBehaviourLibraryNPCT77()
	{
		Core.Init();
	}

	// Interface

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}

	public override float Frequency { get { return 1.0f; } }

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

	/// <summary>
	/// Writing an action id also overwrites lastTicked, so LastTicked follows whichever of this and
	/// LastTickedDecorator was set most recently.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name { get { return "NPC/ThiefEvade"; } }

	public override string ToString ()
	{
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }

	public override bool TickInit { get { return init; } }

	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize { get { return 46; } }

	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }

	public override bool Plugged { get { return true; } set {} }

	// Methods

	void SetActiveComponent(int id)
	{
		// Records which component is ticking (0 = sequence, 1 and 2 = the two actions). The switch
		// has only a default case, so activeReferenceTree is always cleared to null.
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
		// Marks the tick as active so that a Reset called from within an action is only recorded,
		// not run in the middle of the traversal.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A reset requested during Tick0 is carried out here, after tickActive is cleared, with
		// the same agent, sender and data.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Deferred: Tick calls Reset again once Tick0 has returned.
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

		// No longer relevant
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;

		// Exposes the id, init flag and parameters of this call through ActiveID, TickInit,
		// ActiveStringParameter and ActiveFloatParameter while the forward or agent runs; they are
		// cleared again after the switch.
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			default:
						
				// Any id other than StartAnimation or EvadeTarget logs an error and fails.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;

			case BLBehaviourLibraryNPC.ActionType.StartAnimation:

				// The init forward runs only when init is true, and its Failure skips the tick
				// step. A Success or Running from it falls through to the tick forward or the
				// agent.
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure; break;
				}

				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender); break;
				}

				// With no tick forward bound, the action is handed to the sender's active agent.
				result = sender.ActiveAgent.Tick(sender); break;

			case BLBehaviourLibraryNPC.ActionType.EvadeTarget:

				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure; break;
				}

				if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender); break;
				}

				result = sender.ActiveAgent.Tick(sender); break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return result;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// If a reset forward is bound for the id, only that forward runs and the method returns
		// early. Otherwise, including for unknown ids, the sender's active agent is reset.
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case BLBehaviourLibraryNPC.ActionType.EvadeTarget:
				if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	public override bool SetInitForward(int id, TickForward init)
	{
		// Returns false for any id this tree does not use and leaves every forward unchanged; the
		// tick and reset setters below follow the same pattern.
		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case BLBehaviourLibraryNPC.ActionType.EvadeTarget:
				AIFEvadeTarget = init;
				break;
			default:
				return false;
		}

		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case BLBehaviourLibraryNPC.ActionType.EvadeTarget:
				ATFEvadeTarget = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case BLBehaviourLibraryNPC.ActionType.EvadeTarget:
				ARFEvadeTarget = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	public override void ReflectForwards(object target)
	{
		// A null target is ignored; otherwise each action id is passed with its name to the base
		// overload.
		if (target != null)
		{
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, "EvadeTargetAction");
		}
	}

	public override void ResetForwards(object target)
	{
		// Passes each of the six forward fields by ref to Resources.ClearDelegate together with
		// the target.
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}

	BehaveResult Tick0(Tree sender)
	{
		// Sets rst0 before ticking so that Reset0 knows this sequence has state to undo.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		// Tick 1 runs StartAnimation; on Success idx0 becomes 1 and Running is returned. Tick 2
		// runs EvadeTarget; on Success idx0 becomes 2, Reset0 puts it back to 0 and the sequence
		// returns Success. A Failure at either step resets the sequence and fails at once.
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			// An idx0 outside 0..1 counts as a finished sequence: state is reset and Success is
			// returned.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		// Running from the current step leaves idx0 unchanged, so the same step ticks again next
		// time.
		return BehaveResult.Running;
	}

	void Reset0(Tree sender)
	{
		// Does nothing when nothing has ticked since the last reset; otherwise it rewinds to the
		// first step and resets both actions.
		if (rst0 == false)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The sender's TickAgent does the dispatch, and init1 tells it whether to run the init
		// forward.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init1, sender, "run", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		// Parses as (result == Running) == false, so init1 stays false only while the action keeps
		// running and the init forward fires once per run. Example: Running, Running, Success
		// gives init1 = false, false, true.
		init1 = result == BehaveResult.Running == false;
		if (result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		else
		if(result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset1(Tree sender)
	{
		if(rst1 == false)
		{
			return;
		}
		init1 = true;
		// Resets the action through the sender with the same id and parameters used to tick it.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "run", 0f);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Follows the same pattern as Tick1, with an empty string parameter.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.EvadeTarget;
		init2 = result == BehaveResult.Running == false;
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else
		if(result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if(rst2 == false)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTarget, sender, string.Empty, 0f);
		rst2 = false;
	}

}

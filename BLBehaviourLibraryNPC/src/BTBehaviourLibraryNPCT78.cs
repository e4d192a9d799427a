/*
 * Runs a three-step sequence for an agent: a Stop action, then a priority choice between
 * StartAnimation with "idle_1" and StartAnimation with "idle_2" made through the agent's
 * SelectTopPriority, then a LookAtTarget action. Tick records the agent, data and time and drives
 * Tick0, which picks the step by idx0; the priority step Tick2 picks a branch by idx2 and ticks
 * Tick3 or Tick4. Every action goes through sender.TickAgent, which calls a bound init or tick
 * forward or else sender.ActiveAgent.Tick. Reset follows the same tree from Reset0 down to Reset5
 * and is deferred to the end of Tick if it is called during one. When Stop succeeds, the priority
 * step runs in the same tick.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT78 : Tree
{
	// General
	float activeFloatParameter;
	/// <summary>
	/// Set only while Tick or Reset is running and put back to null at the end of either call.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Takes the latest id written through either the action or the decorator setter.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// tickActive guards against a reset in the middle of a tick; resetRequest remembers such a
	/// reset so Tick can run it on exit; init mirrors the init argument of the current TickAgent
	/// call for TickInit.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;

	// Forwards
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFLookAtTarget;
	TickForward ATFLookAtTarget;
	ResetForward ARFLookAtTarget;

	// State
	int idx0;
	bool rst0;
	bool rst1;
	int idx2;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;

	/// <summary>
	/// Puts the general variables back to their starting values, calls Core.Init and the base Init
	/// for the agent, then binds forwards from the agent when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryNPCT78(IAgent agent, bool reflectAgent)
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
		init3 = true;
		init4 = true;
		init5 = true;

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
	/// Binds forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryNPCT78(IAgent agent) : this(agent, true) {}


	// Variables
	int activeComponent = -1;

	int activeID = -1;

	string activeStringParameter = string.Empty;

	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	/// <summary>
	/// One flag per component 1 to 5. Each is true when that component's next tick starts a fresh
	/// run: for the actions this triggers the init forward, and for the priority step (init2) it
	/// triggers a new branch choice.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;

	/// <summary>
	/// Builds the tree with no agent, so only the field initialisers and Core.Init take effect.
	/// </summary>
	internal BTBehaviourLibraryNPCT78()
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
	/// Setting an action also moves lastTicked to the same id.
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

	public override string Name { get { return "NPC/ThiefFacePlayer"; } }

	public override string ToString ()
	{
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }

	public override bool TickInit { get { return init; } }

	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize { get { return 59; } }

	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }

	public override bool Plugged { get { return true; } set {} }

	// Methods

	void SetActiveComponent(int id)
	{
		// Component ids 0 to 5 match Tick0 to Tick5. The only case is default, so
		// activeReferenceTree is always null afterwards.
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
		// While tickActive is true, any Reset call is only recorded instead of run.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// Runs a reset requested during Tick0 now that the traversal is over, with the same
		// arguments.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called during a tick: remember the request and let Tick perform it on exit.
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

		// These fields describe the current call to the forward or agent and are cleared after the
		// switch, so they hold meaningful values only while TickAgent is running.
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			default:
						
				// Only Stop, StartAnimation and LookAtTarget are handled; any other id is logged
				// and fails.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;

			case BLBehaviourLibraryNPC.ActionType.Stop:

				// The init forward is consulted only on the first tick of a run, and only its
				// Failure stops the action before the tick step.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure; break;
				}

				if (ATFStop != null)
				{
					result = ATFStop(sender); break;
				}

				// No tick forward is bound, so the sender's active agent ticks the action.
				result = sender.ActiveAgent.Tick(sender); break;

			case BLBehaviourLibraryNPC.ActionType.StartAnimation:

				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure; break;
				}

				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender); break;
				}

				result = sender.ActiveAgent.Tick(sender); break;

			case BLBehaviourLibraryNPC.ActionType.LookAtTarget:

				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure; break;
				}

				if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender); break;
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
		// A bound reset forward for the id handles the reset by itself and returns early. Any
		// other case, including an unknown id, falls through to resetting the sender's active
		// agent.
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			case BLBehaviourLibraryNPC.ActionType.Stop:
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case BLBehaviourLibraryNPC.ActionType.LookAtTarget:
				if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
				break;
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	public override bool SetInitForward(int id, TickForward init)
	{
		// Unknown ids return false and change nothing, as in the two setters that follow.
		switch ((BLBehaviourLibraryNPC.ActionType)id)
		{
			case BLBehaviourLibraryNPC.ActionType.Stop:
				AIFStop = init;
				break;
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case BLBehaviourLibraryNPC.ActionType.LookAtTarget:
				AIFLookAtTarget = init;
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
			case BLBehaviourLibraryNPC.ActionType.Stop:
				ATFStop = tick;
				break;
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case BLBehaviourLibraryNPC.ActionType.LookAtTarget:
				ATFLookAtTarget = tick;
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
			case BLBehaviourLibraryNPC.ActionType.Stop:
				ARFStop = reset;
				break;
			case BLBehaviourLibraryNPC.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case BLBehaviourLibraryNPC.ActionType.LookAtTarget:
				ARFLookAtTarget = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	public override void ReflectForwards(object target)
	{
		// Does nothing for a null target; otherwise passes each of the three action ids with its
		// name to the base overload.
		if (target != null)
		{
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, "LookAtTargetAction");
		}
	}

	public override void ResetForwards(object target)
	{
		// Calls Resources.ClearDelegate on all nine forward fields with the target.
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);
	}

	BehaveResult Tick0(Tree sender)
	{
		// Marks the sequence as having state for Reset0 to undo.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		// Tick 1: Stop succeeds, idx0 becomes 1 and Tick0 recurses into the priority step; if the
		// chosen idle branch succeeds, idx0 becomes 2 and Running is returned. Tick 2:
		// LookAtTarget succeeds, idx0 becomes 3, Reset0 rewinds to 0 and Success is returned. A
		// Failure anywhere resets and fails.
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			case 2: result = Tick5(sender); break;
			// An idx0 outside 0..2 counts as a finished sequence: reset and succeed.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 3)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				//Loop next with Tick0
				if(idx0 == 1)
				{
					// Only the Stop-to-priority transition recurses, so the priority step starts
					// in the same tick as a successful Stop; any other success waits for the next
					// tick. Tick0 sets rst0 and the active component again on re-entry.
					return Tick0(sender);
				}
				// Reached after the priority step succeeds; LookAtTarget runs on the next tick.
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset0(Tree sender)
	{
		// Does nothing if the sequence has not ticked since its last reset. Otherwise it rewinds
		// idx0 and resets the three steps, each of which skips itself if it did not run.
		if (rst0 == false)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		rst0 = false;
	}

	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Dispatches Stop through the sender, passing init1 to say whether this is the first tick
		// of the run.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		// Parses as (result == Running) == false. init1 becomes false only while Stop keeps
		// running, so the init forward is not called again until the run ends.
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
		// Resets through the sender with the same id and parameters used to tick Stop.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0f);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The branch is chosen only when init2 is true. While the chosen branch keeps running,
		// idx2 is kept, so the choice is not re-evaluated on later ticks.
		if(init2)
		{
			// Passes the int array to the agent's SelectTopPriority as it stands. PriorityOutput1
			// selects Tick3 and PriorityOutput2 selects Tick4. Unknown, or any other result, fails
			// at once without ticking either branch, and Tick0 then resets the whole sequence.
			switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 1}))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx2 = 3; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx2 = 4; break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// Stays Failure if idx2 names neither branch.
		BehaveResult result = BehaveResult.Failure;
		switch (idx2)
		{
			case 3: result = Tick3(sender); break;
			case 4: result = Tick4(sender); break;
		}
		switch (result)
		{
			// When the branch succeeds or fails, the priority step is reset, so the next run makes
			// a new choice.
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Keeps the current choice for the following ticks.
				init2 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}

	void Reset2(Tree sender)
	{
		if(rst2 == false)
		{
			return;
		}
		// Clears the choice and resets both branches; the rst flag of the branch that did not run
		// makes its reset a no-op.
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Ticks StartAnimation with "idle_1". init3 decides whether the init forward runs, as in
		// Tick1.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init3, sender, "idle_1", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init3 = result == BehaveResult.Running == false;
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else
		if(result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset3(Tree sender)
	{
		if(rst3 == false)
		{
			return;
		}
		init3 = true;
		// Resets with the same "idle_1" parameter used to tick this branch.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idle_1", 0f);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Ticks StartAnimation with "idle_2". Its own init4 and rst4 flags keep it independent of
		// Tick3, even though both use the same action id.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init4, sender, "idle_2", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init4 = result == BehaveResult.Running == false;
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else
		if(result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset4(Tree sender)
	{
		if(rst4 == false)
		{
			return;
		}
		init4 = true;
		// Resets with the "idle_2" parameter that matches Tick4.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idle_2", 0f);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Ticks the last step of the sequence; its Success makes Tick0 reset everything and return
		// Success.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget;
		init5 = result == BehaveResult.Running == false;
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else
		if(result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset5(Tree sender)
	{
		if(rst5 == false)
		{
			return;
		}
		init5 = true;
		// Resets LookAtTarget through the sender with the empty string parameter used to tick it.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, sender, string.Empty, 0f);
		rst5 = false;
	}

}

/// <summary>
/// Runs a fixed four-step sequence for one agent: action 25, then 23 with the string "Shiver2",
/// then 28 with the float 2, then 29 with the float 0.1f. Tick enters Tick0, which uses idx0 to
/// pick the current step, moves on by at most one step per tick, returns Running between steps and
/// Success after the fourth, and resets everything on any Failure. Each step calls
/// sender.TickAgent, which routes by action id to an init forward, a tick forward or the agent's
/// own Tick; resets reach ResetAgent the same way. Forwards are bound through the Set*Forward
/// methods or ReflectForwards and cleared by ResetForwards. A Reset asked for during a tick is held
/// back until that tick ends.
/// </summary>
public class BTBehaviourLibraryPetsT90 : global::Behave.Runtime.Tree
{
	/// <summary>
	/// Stays Unknown until something assigns LastTickedAction, which the step methods do on sender
	/// after each action tick; Reset puts it back to Unknown.
	/// </summary>
	private global::BLBehaviourLibraryPets.ActionType lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;

	private global::BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;

	private global::BLBehaviourLibraryPets.ContextType activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;

	public override int ActiveContext 
	{ 
		get { return (int)activeContext; }
		// The int is cast straight to ContextType with no range check, so any int is accepted.
		set { activeContext = ( global::BLBehaviourLibraryPets.ContextType)value;}
	}

	/// <summary>
	/// Constant rate reported to the runtime; nothing in this class reads it.
	/// </summary>
	public override float Frequency { get { return 5f; }}

	/// <summary>
	/// Only runs the runtime init. Unlike the agent constructor it binds no agent and sets no
	/// forwards, so TickAgent falls back to sender.ActiveAgent for every action.
	/// </summary>
	internal BTBehaviourLibraryPetsT90()
	{
		global::Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions
	{
		get { return typeof(global::BLBehaviourLibraryPets.ActionType); }
	}
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	/// <summary>
	/// Set by SetActiveComponent to the index of the node being ticked: 0 for the sequence, 1 to 4
	/// for its steps. It is not reset after a tick, so it keeps the last node reached.
	/// </summary>
	private int activeComponent = -1;

	private int activeID = -1;

	/// <summary>
	/// activeID and this field, together with activeFloatParameter, are valid only inside TickAgent
	/// or ResetAgent. They are cleared afterwards, so readers outside such a call see -1, empty and
	/// 0.
	/// </summary>
	private string activeStringParameter = string.Empty;

	private float activeFloatParameter = 0;

	public override int ActiveID { get { return activeID;}}

	public override string ActiveStringParameter { get { return activeStringParameter;}}
	public override float ActiveFloatParameter { get { return activeFloatParameter;}}

	private global::Behave.Runtime.IAgent activeAgent = null;

	public override global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent;}}

	private object activeData = null;

	public override object ActiveData { get { return activeData;}}

	public override int LastTicked { get { return lastTicked; }}
	/// <summary>
	/// Both setters also write lastTicked. LastTicked therefore holds whichever action or decorator
	/// id was assigned most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (global::BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;}}
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (global::BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}}

	private float lastTickTime = 0;

	public override float LastTickTime { get { return lastTickTime;}}

	public override string Name { get { return "MATI/TeleportTo"; }}

	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; }}

	public override bool TickInit { get { return init; }}

	private global::Behave.Runtime.Tree activeReferenceTree = null;

	public override global::Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; }}

	public override int DataSize { get { return 56; }}


	/// <summary>
	/// Entering a new node also drops any reference tree, so ActiveReferenceTree is always null in
	/// this class.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs, then
	/// cleared. tickActive marks the span in which Reset must be deferred.
	/// </summary>
	public override global::Behave.Runtime.BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = global::Behave.Runtime.Resources.Time;
		var result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called during Tick0, for example from inside a forward, only set resetRequest.
		// It is carried out here once tickActive is false, using the same agent, sender and data.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Reset0 resets only the nodes whose rst flag is set. Afterwards the last-ticked values and
	/// the context go back to Unknown.
	/// </summary>
	public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
	{
		// Resetting in the middle of a tick would change idx0 and the init flags while Tick0 is
		// still using them, so the reset is only recorded here.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		else
		{
			resetRequest = false;
		}
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// For each known id, when init is true, the init forward runs first. Only its Failure stops
	/// the call; any other result falls through to the tick forward, or to the agent's Tick if no
	/// tick forward is bound. So on the first tick both forwards may run in one call.
	/// </summary>
	public override global::Behave.Runtime.BehaveResult TickAgent(int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		var result = global::Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 25:
			{
				// The init forward is consulted only when init is true, that is, on the first tick
				// of a new run of this action.
				if (init && AIFStop != null && AIFStop( sender) == global::Behave.Runtime.BehaveResult.Failure)
				{
					result = global::Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// With no tick forward bound, the action is handed to the sender's agent, so
					// the agent must be set before ticking.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 23:
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation( sender) == global::Behave.Runtime.BehaveResult.Failure)
				{
					result = global::Behave.Runtime.BehaveResult.Failure;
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
			}
			case 29:
			{
				if (init && AIFWait != null && AIFWait( sender) == global::Behave.Runtime.BehaveResult.Failure)
				{
					result = global::Behave.Runtime.BehaveResult.Failure;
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
			}
			case 28:
			{
				if (init && AIFTeleportToTarget != null && AIFTeleportToTarget( sender) == global::Behave.Runtime.BehaveResult.Failure)
				{
					result = global::Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFTeleportToTarget != null)
				{
					result = ATFTeleportToTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// Only ids 23, 25, 28 and 29 are known here. Any other id logs an error and fails,
			// which fails the whole sequence.
			default:
			{
				global::Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = global::Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}

		// Parameters are cleared so they are only visible while the action is running.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// A bound reset forward replaces the agent's Reset for that id. With no forward, or for an
	/// unknown id, the call falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 25:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 23:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 29:
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 28:
			{
				if (ARFTeleportToTarget != null)
				{
					ARFTeleportToTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// The three setters accept only the four action ids and return false for any other. A null
	/// delegate is stored as given, which makes TickAgent fall back to the next option.
	/// </summary>
	public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 25: { AIFStop = init; break; }
			case 23: { AIFStartAnimation = init; break; }
			case 29: { AIFWait = init; break; }
			case 28: { AIFTeleportToTarget = init; break; }
			default: { return false; }
		}
		return true;
	}
	public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 25: { ATFStop = tick; break; }
			case 23: { ATFStartAnimation = tick; break; }
			case 29: { ATFWait = tick; break; }
			case 28: { ATFTeleportToTarget = tick; break; }
			default: { return false; }
		}
		return true;
	}
	public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 25: { ARFStop = reset; break; }
			case 23: { ARFStartAnimation = reset; break; }
			case 29: { ARFWait = reset; break; }
			case 28: { ARFTeleportToTarget = reset; break; }
			default: { return false; }
		}
		return true;
	}
	/// <summary>
	/// A null target binds nothing. Otherwise the base helper is called once per action id with the
	/// name paired to that id, such as 28 with "TeleportToTargetAction".
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 25, "StopAction");
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 29, "WaitAction");
			ReflectForwards(target, 28, "TeleportToTargetAction");
		}
	}

	/// <summary>
	/// Passes each of the twelve forward fields by reference, with the target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToTarget, target);
	}
	public override bool DebugAvailable { get { return false; }}

	public override byte[] AssetData { get { return null; }}

	/// <summary>
	/// Always reports true; any value assigned is ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Three delegates per action: AIF is the init forward, ATF the tick forward and ARF the reset
	/// forward, each filled by the matching Set*Forward method.
	/// </summary>
	private global::Behave.Runtime.TickForward AIFStop = null;
	private global::Behave.Runtime.TickForward ATFStop = null;
	private global::Behave.Runtime.ResetForward ARFStop = null;
	private global::Behave.Runtime.TickForward AIFStartAnimation = null;
	private global::Behave.Runtime.TickForward ATFStartAnimation = null;
	private global::Behave.Runtime.ResetForward ARFStartAnimation = null;
	private global::Behave.Runtime.TickForward AIFWait = null;
	private global::Behave.Runtime.TickForward ATFWait = null;
	private global::Behave.Runtime.ResetForward ARFWait = null;
	private global::Behave.Runtime.TickForward AIFTeleportToTarget = null;
	private global::Behave.Runtime.TickForward ATFTeleportToTarget = null;
	private global::Behave.Runtime.ResetForward ARFTeleportToTarget = null;

	private int lastTicked;
	private bool tickActive;
	/// <summary>
	/// Set by Reset while a tick is active; Tick checks it and performs the held-back reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the action call now in progress, copied in by TickAgent and exposed as
	/// TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// All four step init flags start true so that each action's first tick passes init. The agent
	/// is bound by Init before ReflectForwards so that forwards can be looked up on it.
	/// </summary>
	internal BTBehaviourLibraryPetsT90(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		global::Behave.Runtime.Core.Init();
		
		//Sets agent
		this.Init(agent);
		if(reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Shorthand that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT90(global::Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Index of the current step, 0 to 3. It survives across ticks, so a Running step is resumed on
	/// the next tick rather than restarted.
	/// </summary>
	private int idx0 = 0;

	/// <summary>
	/// Marks that the sequence ran since its last reset, so Reset0 does nothing when it never
	/// started.
	/// </summary>
	private bool rst0 = false;
	private global::Behave.Runtime.BehaveResult Tick0(global::Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		var result = global::Behave.Runtime.BehaveResult.Failure;
		// Example: with idx0 at 2, Tick3 runs action 28 with the float 2.
		switch (idx0)
		{
			case 0:
			{
				result = Tick1(sender);
				break;
			}
			case 1:
			{
				result = Tick2(sender);
				break;
			}
			case 2:
			{
				result = Tick3(sender);
				break;
			}
			case 3:
			{
				result = Tick4(sender);
				break;
			}
			// An index outside 0 to 3 is treated as a finished sequence: it resets and succeeds.
			default:
			{
				Reset0(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
		}
		switch (result)
		{
			case global::Behave.Runtime.BehaveResult.Success:
			{
				// Only one step runs per tick. When step 0 succeeds, idx0 becomes 1 and Running is
				// returned; Success comes only when idx0 reaches 4, after Tick4 succeeds.
				++idx0;
				if (idx0 >= 4)
				{
					Reset0(sender);
					return global::Behave.Runtime.BehaveResult.Success;
				}
				return global::Behave.Runtime.BehaveResult.Running;
			}
			// One failed step fails the whole sequence and restarts it from step 0 on the next
			// tick.
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				Reset0(sender);
				return global::Behave.Runtime.BehaveResult.Failure;
			}
			default: break;
		}
		// A Running step leaves idx0 unchanged, so the same step runs again next tick.
		return global::Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset0(global::Behave.Runtime.Tree sender)
	{
		// All four children are passed to reset, but each one skips itself unless its own rst flag
		// is set.
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}
	
	private bool init1 = true;

	/// <summary>
	/// Set when this step starts and cleared by Reset1, so ResetAgent(25) is sent only for a step
	/// that actually ran.
	/// </summary>
	private bool rst1 = false;
	private global::Behave.Runtime.BehaveResult Tick1(global::Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Action 25 gets an empty string and 0. init1 is true only on the first tick of a new run.
		var result = sender.TickAgent(25, init1, sender , string.Empty , 0);
		sender.LastTickedAction = 25;
		// Running clears the flag so later ticks pass init false. Success or Failure sets it
		// again, and Reset1 also sets it.
		init1 = result != global::Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
			case global::Behave.Runtime.BehaveResult.Success:
			{
				Reset1(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				Reset1(sender);
				return global::Behave.Runtime.BehaveResult.Failure;
			}
			default: break;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// ResetAgent receives the same parameters as TickAgent so a reset forward sees the values it
	/// was ticked with.
	/// </summary>
	private void Reset1(global::Behave.Runtime.Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(25, sender , string.Empty , 0);
		rst1 = false;
	}
	
	private bool init2 = true;

	private bool rst2 = false;
	private global::Behave.Runtime.BehaveResult Tick2(global::Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Action 23 gets the string "Shiver2" through ActiveStringParameter.
		var result = sender.TickAgent(23, init2, sender , "Shiver2" , 0);
		sender.LastTickedAction = 23;
		init2 = result != global::Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
			case global::Behave.Runtime.BehaveResult.Success:
			{
				Reset2(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				Reset2(sender);
				return global::Behave.Runtime.BehaveResult.Failure;
			}
			default: break;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset2(global::Behave.Runtime.Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(23, sender , "Shiver2" , 0);
		rst2 = false;
	}
	
	private bool init3 = true;

	private bool rst3 = false;
	private global::Behave.Runtime.BehaveResult Tick3(global::Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Action 28 gets the float 2 through ActiveFloatParameter.
		var result = sender.TickAgent(28, init3, sender , string.Empty , 2);
		sender.LastTickedAction = 28;
		init3 = result != global::Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
			case global::Behave.Runtime.BehaveResult.Success:
			{
				Reset3(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				Reset3(sender);
				return global::Behave.Runtime.BehaveResult.Failure;
			}
			default: break;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset3(global::Behave.Runtime.Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(28, sender , string.Empty , 2);
		rst3 = false;
	}
	
	private bool init4 = true;

	private bool rst4 = false;
	private global::Behave.Runtime.BehaveResult Tick4(global::Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Final step: action 29 with 0.1f. Its Success makes idx0 reach 4, and the sequence then
		// reports Success.
		var result = sender.TickAgent(29, init4, sender , string.Empty , 0.1f);
		sender.LastTickedAction = 29;
		init4 = result != global::Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
			case global::Behave.Runtime.BehaveResult.Success:
			{
				Reset4(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				Reset4(sender);
				return global::Behave.Runtime.BehaveResult.Failure;
			}
			default: break;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Same pattern as the other step resets: it runs only if rst4 is set, sets init4 again and
	/// sends ResetAgent(29) with 0.1f.
	/// </summary>
	private void Reset4(global::Behave.Runtime.Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(29, sender , string.Empty , 0.1f);
		rst4 = false;
	}
}

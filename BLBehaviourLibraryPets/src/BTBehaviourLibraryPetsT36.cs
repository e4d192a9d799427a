/*
 * Runs four actions in a fixed sequence (Stop, StartAnimation with "Attack2", Attack, then Wait
 * with 1) and returns Running until the sequence ends. Each step calls TickAgent with an action
 * id. TickAgent uses a forward delegate registered for that id, or falls back to the sender's
 * active agent. Tick exposes the agent and data only while Tick0 runs, and defers any Reset
 * requested during that call. Progress is kept in idx0 and per-step rst/init flags. Forwards come
 * from the SetXxxForward methods or from ReflectForwards, and ResetForwards removes them.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT36 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running. Reset checks it and, if set, records resetRequest instead
	/// of resetting mid-tick.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;

	/// <summary>
	/// Each action has three optional delegates. AIF runs on the action's first tick and can veto
	/// it with Failure. ATF replaces the agent's tick. ARF replaces the agent's reset. A null
	/// delegate means the action falls back to sender.ActiveAgent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;

	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;

	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;

	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;

	/// <summary>
	/// -1 means nothing is in progress. TickAgent and ResetAgent set activeID back to -1 when they
	/// finish.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	internal BTBehaviourLibraryPetsT36()
	{
		Core.Init();
	}

	/// <summary>
	/// Init(agent) comes from the base Tree. When reflectAgent is true, forwards are also bound by
	/// name from the agent's methods through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT36(IAgent agent, bool reflectAgent) : this()
	{
		Init(agent);

		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT36(IAgent agent) : this(agent, true)
	{
	}

	public override System.Type LibraryActions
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

		// lastTicked is shared with the LastTickedDecorator setter, so it holds whichever of the
		// two was set most recently.
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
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
			return "ELDRIAR/Attack2";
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
			return 56;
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

	/// <summary>
	/// The setter ignores its value, so Plugged stays true.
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

	/// <summary>
	/// Steps here are plain actions, so no reference tree stays active once a step is selected.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		
		activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only during Tick0, and are
	/// cleared before a deferred reset runs. That reset then receives the same agent and data again
	/// as arguments.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		var r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return r;
	}

	/// <summary>
	/// A call made while a tick is running only sets resetRequest, and Tick performs the reset
	/// afterwards. Otherwise the sequence is reset and the last-ticked and context markers return
	/// to Unknown.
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
	/// Example: with id 25, init true and AIFStop returning Failure, the result is Failure and
	/// neither ATFStop nor the agent is ticked. An unknown id logs an error and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var r = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 23:
				// StartAnimation
				if (init && AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						r = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null)
				{
					r = ATFStartAnimation(sender);
				}
				else
				{
					// This fallback uses the agent that Tick stored in activeAgent, so it relies
					// on being called inside Tick.
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 25:
				// Stop
				if (init && AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						r = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStop != null)
				{
					r = ATFStop(sender);
				}
				else
				{
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29:
				// Wait
				if (init && AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Failure)
					{
						r = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null)
				{
					r = ATFWait(sender);
				}
				else
				{
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1:
				// Attack
				if (init && AIFAttack != null)
				{
					if (AIFAttack(sender) == BehaveResult.Failure)
					{
						r = BehaveResult.Failure;
						break;
					}
				}
				if (ATFAttack != null)
				{
					r = ATFAttack(sender);
				}
				else
				{
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				r = BehaveResult.Failure;
				break;
		}
		// These are cleared so the Active* properties read as idle outside a TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return r;
	}

	/// <summary>
	/// A registered reset forward replaces the agent reset and returns early. Ids without a
	/// forward, including unknown ids, reset the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 23:
				// StartAnimation
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 25:
				// Stop
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 29:
				// Wait
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 1:
				// Attack
				if (ARFAttack != null)
				{
					ARFAttack(sender);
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
	/// Returns false for ids this tree does not use, so the caller can tell the delegate was not
	/// stored. The same holds for SetTickForward and SetResetForward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 23:
				// StartAnimation
				AIFStartAnimation = init;
				break;
			case 25:
				// Stop
				AIFStop = init;
				break;
			case 29:
				// Wait
				AIFWait = init;
				break;
			case 1:
				// Attack
				AIFAttack = init;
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
			case 23:
				// StartAnimation
				ATFStartAnimation = tick;
				break;
			case 25:
				// Stop
				ATFStop = tick;
				break;
			case 29:
				// Wait
				ATFWait = tick;
				break;
			case 1:
				// Attack
				ATFAttack = tick;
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
			case 23:
				// StartAnimation
				ARFStartAnimation = reset;
				break;
			case 25:
				// Stop
				ARFStop = reset;
				break;
			case 29:
				// Wait
				ARFWait = reset;
				break;
			case 1:
				// Attack
				ARFAttack = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Binds each action id to a method on the target with the matching name, for example id 25 to
	/// StopAction.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 25, "StopAction");
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 29, "WaitAction");
			ReflectForwards(target, 1, "AttackAction");
		}
	}

	/// <summary>
	/// Removes from all twelve forward fields the delegates that belong to target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
	}

	/// <summary>
	/// idx0 is the index of the current step in the sequence, from 0 to 3. Each rstN marks that
	/// step N has run since its last reset. Each initN is true when the next tick of that step is
	/// its first.
	/// </summary>
	int idx0;
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;

	/// <summary>
	/// A Success from steps 0 to 2 advances idx0 and recurses, so several steps can finish in the
	/// same Tick. Example: Stop and StartAnimation succeed and Attack returns Running. The result
	/// is Running with idx0 = 2, and the next Tick resumes at Attack. When Wait succeeds, idx0
	/// reaches 4, the sequence resets and Success is returned.
	/// </summary>
	BehaveResult Tick0 (Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult funcResult;
		switch (idx0)
		{
			case 0: funcResult = Tick1(sender); break;
			case 1: funcResult = Tick2(sender); break;
			case 2: funcResult = Tick3(sender); break;
			case 3: funcResult = Tick4(sender); break;
			// An idx0 outside 0 to 3 resets the sequence and reports Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch (funcResult)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0>=4) { Reset0(sender); return BehaveResult.Success; }
				return idx0-1==0?Tick0(sender):(idx0-1==1?Tick0(sender):(idx0-1==2?Tick0(sender):BehaveResult.Running));
			case BehaveResult.Failure:
				// A failure in any step resets the whole sequence, so the next tick starts again
				// from Stop.
				Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	void Reset0 (Tree sender)
	{
		// The rst0 guard makes a second Reset without an intervening Tick do nothing, so children
		// are not reset twice.
		if(!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}

	BehaveResult Tick1 (Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 tells TickAgent whether to run the init forward. It stays false while the step is
		// Running, so AIFStop fires only when the step starts.
		var result = sender.TickAgent(25, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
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


	void Reset1(Tree sender)
	{
		// This only runs if Tick1 has run since the last reset, so a step that was never reached
		// is never reset on the agent.
		if (!rst1) { return; }
		init1 = true;
	
		sender.ResetAgent(25, sender, string.Empty, 0f);
	
		rst1 = false;
	}


	BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// StartAnimation receives "Attack2" as its string parameter, readable through
		// ActiveStringParameter during the call.
		var result = sender.TickAgent(23, init2, sender, "Attack2", 0f);
		sender.LastTickedAction = 23;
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


	void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
	
		sender.ResetAgent(23, sender, "Attack2", 0f);
	
		rst2 = false;
	}


	BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		var result = sender.TickAgent(1, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init3 = result != BehaveResult.Running;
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


	void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
	
		sender.ResetAgent(1, sender, string.Empty, 0f);
	
		rst3 = false;
	}


	BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Wait receives 1 as its float parameter, readable through ActiveFloatParameter. The
		// matching reset passes the same value.
		var result = sender.TickAgent(29, init4, sender, string.Empty, 1f);
		sender.LastTickedAction = 29;
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}


	void Reset4(Tree sender)
	{
		if (!rst4) { return; }
		init4 = true;
	
		sender.ResetAgent(29, sender, string.Empty, 1f);
	
		rst4 = false;
	}

}

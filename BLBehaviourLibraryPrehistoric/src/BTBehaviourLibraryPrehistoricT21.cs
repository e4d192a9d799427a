/*
 * Runs one fixed behaviour tree whose root is a sequence of four steps: start an animation with
 * the parameter "Run", run the target-seeking action with 2, run a jump-then-fly sequence guarded
 * by the target-height decorator, and hand control to a nested BTBehaviourLibraryPrehistoricT16
 * instance. Tick stores the agent, data and time, then drives Tick0, which calls the numbered Tick
 * methods; progress is kept between calls in the idx, init and rst fields. Each leaf goes through
 * sender.TickAgent and sender.ResetAgent, which dispatch on a component ID to delegates set
 * through the SetForward methods or reflection, or else fall back to the agent. A Reset requested
 * during a tick is deferred until the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT21 : Tree
	{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private System.Object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// There are three forward delegates per component. The AIF or DIF field runs when TickAgent is
	/// called with init true, the ATF or DTF field replaces the agent's tick, and the ARF or DRF
	/// field replaces the agent's reset. A null field means the agent itself is used.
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
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	/// <summary>
	/// Index of the root sequence child that the next tick resumes at, from 0 to 3; Reset0 puts it
	/// back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst flag is set when its Tick method runs and cleared by its Reset method, so a Reset
	/// only calls down into components that were ticked since the last reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	/// <summary>
	/// Child index of the inner jump-then-fly sequence, 0 or 1; Reset4 puts it back to 0.
	/// </summary>
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	/// <summary>
	/// Core.Init runs before Init(agent); with reflectAgent true, ReflectForwards(agent) then looks
	/// for forwards on the agent for every component.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT21(IAgent agent, bool reflectAgent)
		{
		Core.Init();
		Init(agent);
		if (reflectAgent)
			{
			ReflectForwards(agent);
			}
		}

	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT21(IAgent agent)
		: this(agent, true)
		{
		}

	/// <summary>
	/// Stays -1 until the first tick; after that it holds the number of the Tick method most
	/// recently entered, set by SetActiveComponent.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Component ID currently being dispatched by TickAgent or ResetAgent, so forwards can read it
	/// through ActiveID; it returns to -1 after each call.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;

	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	/// <summary>
	/// Each init flag tells TickAgent whether its leaf is starting fresh. It stays true until the
	/// leaf returns Running and becomes true again when the leaf finishes or is reset.
	/// </summary>
	private bool init1 = true;

	private bool init2 = true;

	private bool init3 = true;

	private bool init5 = true;

	private bool init6 = true;

	/// <summary>
	/// Nested tree ticked as the root's last child; it is created with this instance and exposed
	/// through ActiveReferenceTree while component 7 is active.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT16 ref7 = new BTBehaviourLibraryPrehistoricT16();

	/// <summary>
	/// Only initializes the runtime. No agent is bound and no forwards are reflected, so every leaf
	/// falls back to sender.ActiveAgent until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT21()
		{
		Core.Init();
		}

	public override System.Type LibraryActions
		{
		get
			{
			return typeof (BLBehaviourLibraryPrehistoric.ActionType);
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
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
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

	public override System.Object ActiveData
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
			// Setting the last ticked action also overwrites lastTicked, so LastTicked reports
			// whichever of action or decorator was set most recently; setting 17 here makes
			// LastTicked 17.
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			// Shares lastTicked with the action setter above; setting 28 here makes LastTicked 28.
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
			return "FLYING/EldriarChase";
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
			return 278;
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
		// The assigned value is ignored, so Plugged stays true.
		set
			{
			}
		}

	/// <summary>
	/// Only component 7 has a reference tree, so ActiveReferenceTree is ref7 while the root's last
	/// child is entered and null once any other number is set.
	/// </summary>
	private void SetActiveComponent(int id)
		{
		activeComponent = id;
		switch (id)
			{
			case 7:
				activeReferenceTree = (Tree)ref7;
				break;
			default:
				activeReferenceTree = null;
				break;
			}
		}

	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
		{
		// Agent and data are published before Tick0 so forwards and the nested tree can read them;
		// they are cleared again before the deferred reset check.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		// tickActive must be false before the check below, or Reset would only set resetRequest
		// again instead of running.
		tickActive = false;
		// A Reset called while Tick0 was running only set resetRequest; it runs here after the
		// result is computed, so the returned result still reflects this tick.
		if (resetRequest)
			{
			Reset(agent, sender, data);
			}
		return result;
		}

	/// <summary>
	/// While a tick is in progress the reset is only flagged and Tick carries it out afterwards.
	/// Otherwise Reset0 rewinds the whole tree, and the last ticked action, decorator and context
	/// return to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, System.Object data)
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
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		}

	/// <summary>
	/// Dispatches a leaf by component ID. For a known ID, an init forward that returns Failure on
	/// an init call gives Failure without ticking. Otherwise a set tick forward gives the result,
	/// and with none set the sender's agent is ticked. An init forward that does not fail lets the
	/// tick go ahead in the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
		{
		BehaveResult result = BehaveResult.Success;
		// Parameters are stored before dispatch so the forward or agent can read them through
		// ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
			{
			// Every case below follows this same pattern with its own fields; for ID 18, if
			// AIFStop returns Success and ATFStop is null, the agent's Tick(sender) decides the
			// result.
			case 18:
				// Tick StopAction */
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFStop != null)
					{
					result = ATFStop(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 17:
				// Tick StartAnimationAction */
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFStartAnimation != null)
					{
					result = ATFStartAnimation(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 20:
				// Tick WaitAction */
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFWait != null)
					{
					result = ATFWait(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 2:
				// Tick AttackAction */
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFAttack != null)
					{
					result = ATFAttack(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 6:
				// Tick EnableBreathAction */
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFEnableBreath != null)
					{
					result = ATFEnableBreath(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 8:
				// Tick FlyAction */
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFFly != null)
					{
					result = ATFFly(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 7:
				// Tick EvadeTargetAction */
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFEvadeTarget != null)
					{
					result = ATFEvadeTarget(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 11:
				// Tick JumpAction */
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFJump != null)
					{
					result = ATFJump(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 5:
				// Tick DragonSeekTargetAction */
				if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (ATFDragonSeekTarget != null)
					{
					result = ATFDragonSeekTarget(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 23:
				// Tick DurationDecorator */
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (DTFDuration != null)
					{
					result = DTFDuration(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 27:
				// Tick IfRandomDecorator */
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (DTFIfRandom != null)
					{
					result = DTFIfRandom(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 28:
				// Tick IfTargetHighDecorator */
				if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
					{
					result = BehaveResult.Failure;
					break;
					}
				if (DTFIfTargetHigh != null)
					{
					result = DTFIfTargetHigh(sender);
					break;
					}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// An ID outside the twelve known components is logged and reported as Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		// These run on every path, since each case only breaks; init is left as passed in.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
		}

	/// <summary>
	/// A set reset forward replaces the agent's reset and returns at once, clearing only activeID.
	/// Otherwise, including for IDs not listed, the sender's agent is reset and all three active
	/// parameters are cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
		{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
			{
			case 18:
				// Reset StopAction */
				if (ARFStop != null)
					{
					ARFStop(sender);
					activeID = -1;
					return;
					}
				break;
			case 17:
				// Reset StartAnimationAction */
				if (ARFStartAnimation != null)
					{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
					}
				break;
			case 20:
				// Reset WaitAction */
				if (ARFWait != null)
					{
					ARFWait(sender);
					activeID = -1;
					return;
					}
				break;
			case 2:
				// Reset AttackAction */
				if (ARFAttack != null)
					{
					ARFAttack(sender);
					activeID = -1;
					return;
					}
				break;
			case 6:
				// Reset EnableBreathAction */
				if (ARFEnableBreath != null)
					{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
					}
				break;
			case 8:
				// Reset FlyAction */
				if (ARFFly != null)
					{
					ARFFly(sender);
					activeID = -1;
					return;
					}
				break;
			case 7:
				// Reset EvadeTargetAction */
				if (ARFEvadeTarget != null)
					{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
					}
				break;
			case 11:
				// Reset JumpAction */
				if (ARFJump != null)
					{
					ARFJump(sender);
					activeID = -1;
					return;
					}
				break;
			case 5:
				// Reset DragonSeekTargetAction */
				if (ARFDragonSeekTarget != null)
					{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
					}
				break;
			case 23:
				// Reset DurationDecorator */
				if (DRFDuration != null)
					{
					DRFDuration(sender);
					activeID = -1;
					return;
					}
				break;
			case 27:
				// Reset IfRandomDecorator */
				if (DRFIfRandom != null)
					{
					DRFIfRandom(sender);
					activeID = -1;
					return;
					}
				break;
			case 28:
				// Reset IfTargetHighDecorator */
				if (DRFIfTargetHigh != null)
					{
					DRFIfTargetHigh(sender);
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
	/// Stores the delegate for a known ID and returns true; storing null makes TickAgent skip the
	/// init step. An unknown ID changes nothing and returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
		{
		switch (id)
			{
			case 18:
				// Set StopAction Init Forward */
				AIFStop = init;
				break;
			case 17:
				// Set StartAnimationAction Init Forward */
				AIFStartAnimation = init;
				break;
			case 20:
				// Set WaitAction Init Forward */
				AIFWait = init;
				break;
			case 2:
				// Set AttackAction Init Forward */
				AIFAttack = init;
				break;
			case 6:
				// Set EnableBreathAction Init Forward */
				AIFEnableBreath = init;
				break;
			case 8:
				// Set FlyAction Init Forward */
				AIFFly = init;
				break;
			case 7:
				// Set EvadeTargetAction Init Forward */
				AIFEvadeTarget = init;
				break;
			case 11:
				// Set JumpAction Init Forward */
				AIFJump = init;
				break;
			case 5:
				// Set DragonSeekTargetAction Init Forward */
				AIFDragonSeekTarget = init;
				break;
			case 23:
				// Set DurationDecorator Init Forward */
				DIFDuration = init;
				break;
			case 27:
				// Set IfRandomDecorator Init Forward */
				DIFIfRandom = init;
				break;
			case 28:
				// Set IfTargetHighDecorator Init Forward */
				DIFIfTargetHigh = init;
				break;
			default:
				return false;
			}
		return true;
		}

	/// <summary>
	/// Uses the same ID table as SetInitForward; the stored delegate is what TickAgent calls
	/// instead of the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
		{
		switch (id)
			{
			case 18:
				// Set StopAction Tick Forward */
				ATFStop = tick;
				break;
			case 17:
				// Set StartAnimationAction Tick Forward */
				ATFStartAnimation = tick;
				break;
			case 20:
				// Set WaitAction Tick Forward */
				ATFWait = tick;
				break;
			case 2:
				// Set AttackAction Tick Forward */
				ATFAttack = tick;
				break;
			case 6:
				// Set EnableBreathAction Tick Forward */
				ATFEnableBreath = tick;
				break;
			case 8:
				// Set FlyAction Tick Forward */
				ATFFly = tick;
				break;
			case 7:
				// Set EvadeTargetAction Tick Forward */
				ATFEvadeTarget = tick;
				break;
			case 11:
				// Set JumpAction Tick Forward */
				ATFJump = tick;
				break;
			case 5:
				// Set DragonSeekTargetAction Tick Forward */
				ATFDragonSeekTarget = tick;
				break;
			case 23:
				// Set DurationDecorator Tick Forward */
				DTFDuration = tick;
				break;
			case 27:
				// Set IfRandomDecorator Tick Forward */
				DTFIfRandom = tick;
				break;
			case 28:
				// Set IfTargetHighDecorator Tick Forward */
				DTFIfTargetHigh = tick;
				break;
			default:
				return false;
			}
		return true;
		}

	/// <summary>
	/// Uses the same ID table; the stored delegate is what ResetAgent calls instead of the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
		{
		switch (id)
			{
			case 18:
				// Set StopAction Reset Forward */
				ARFStop = reset;
				break;
			case 17:
				// Set StartAnimationAction Reset Forward */
				ARFStartAnimation = reset;
				break;
			case 20:
				// Set WaitAction Reset Forward */
				ARFWait = reset;
				break;
			case 2:
				// Set AttackAction Reset Forward */
				ARFAttack = reset;
				break;
			case 6:
				// Set EnableBreathAction Reset Forward */
				ARFEnableBreath = reset;
				break;
			case 8:
				// Set FlyAction Reset Forward */
				ARFFly = reset;
				break;
			case 7:
				// Set EvadeTargetAction Reset Forward */
				ARFEvadeTarget = reset;
				break;
			case 11:
				// Set JumpAction Reset Forward */
				ARFJump = reset;
				break;
			case 5:
				// Set DragonSeekTargetAction Reset Forward */
				ARFDragonSeekTarget = reset;
				break;
			case 23:
				// Set DurationDecorator Reset Forward */
				DRFDuration = reset;
				break;
			case 27:
				// Set IfRandomDecorator Reset Forward */
				DRFIfRandom = reset;
				break;
			case 28:
				// Set IfTargetHighDecorator Reset Forward */
				DRFIfTargetHigh = reset;
				break;
			default:
				return false;
			}
		return true;
		}

	/// <summary>
	/// Calls the base overload once for each of the twelve component IDs with its matching name; a
	/// null target does nothing.
	/// </summary>
	public override void ReflectForwards(System.Object target)
		{
		if (target != null)
			{
			ReflectForwards(target, 18, "StopAction");
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 20, "WaitAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 6, "EnableBreathAction");
			ReflectForwards(target, 8, "FlyAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
			ReflectForwards(target, 11, "JumpAction");
			ReflectForwards(target, 5, "DragonSeekTargetAction");
			ReflectForwards(target, 23, "DurationDecorator");
			ReflectForwards(target, 27, "IfRandomDecorator");
			ReflectForwards(target, 28, "IfTargetHighDecorator");
			}
		}

	/// <summary>
	/// Passes each of the 36 forward fields by reference, together with target, to
	/// Resources.ClearDelegate, three for each of the twelve components.
	/// </summary>
	public override void ResetForwards(System.Object target)
		{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate(ref DRFIfTargetHigh, target);
		}

	/// <summary>
	/// Runs the root sequence with idx0 keeping its position between ticks. A success of child 0
	/// moves straight to child 1 in the same tick, and a success of child 1 or 2 returns Running so
	/// the next tick starts at the following child. Any Failure resets everything and fails, and
	/// the fourth success resets and succeeds.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
		{
		BehaveResult result;
		rst0 = true;
		SetActiveComponent(0);
		for (; ; )
			{
			switch (idx0)
				{
				case 0:
					result = Tick1(sender);
					break;
				case 1:
					result = Tick2(sender);
					break;
				case 2:
					result = Tick3(sender);
					break;
				case 3:
					result = Tick7(sender);
					break;
				// If idx0 is outside 0 to 3, the sequence is rewound and reported as finished.
				default:
					Reset0(sender);
					return BehaveResult.Success;
				}
			switch (result)
				{
				case BehaveResult.Success:
					{
					idx0++;
					if (idx0 >= 4)
						{
						Reset0(sender);
						return BehaveResult.Success;
						}
					// For example, Tick1 succeeds, idx0 becomes 1 and 1-1 is 0, so the loop goes
					// on into Tick2; when Tick2 succeeds idx0 becomes 2, the test fails, and
					// Running is returned.
					if (idx0 - 1 == 0)
						{
						continue;
						}
					return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					{
					Reset0(sender);
					return BehaveResult.Failure;
					}
				// A Running child leaves idx0 unchanged, so the same child is ticked again next
				// time.
				default:
					{
					return BehaveResult.Running;
					}
				}
			}
		}

	/// <summary>
	/// Does nothing unless something was ticked since the last reset. Otherwise it rewinds idx0 and
	/// resets every child, and each child again skips itself unless it was ticked.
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
		Reset3(sender);
		Reset7(sender);
		rst0 = false;
		}

	/// <summary>
	/// Leaf for component 17 with the string "Run". LastTickedAction is set on sender after the
	/// call, and a finished leaf resets itself so the next entry starts with init true.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
		{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(17, init1, sender, "Run", 0f);
		sender.LastTickedAction = 17;
		// A Running result makes init1 false, so the next tick continues the action instead of
		// starting it again; Success or Failure makes it true.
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

	/// <summary>
	/// ResetAgent gets the same ID and parameters that the tick used.
	/// </summary>
	private void Reset1(Tree sender)
		{
		if (!rst1)
			{
			return;
			}
		init1 = true;
		sender.ResetAgent(17, sender, "Run", 0f);
		rst1 = false;
		}

	/// <summary>
	/// Same leaf pattern as Tick1, for component 5 with the float 2 and an empty string.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
		{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 2f);
		sender.LastTickedAction = 5;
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
		sender.ResetAgent(5, sender, string.Empty, 2f);
		rst2 = false;
		}

	/// <summary>
	/// Decorator 28 wraps the inner sequence. If the decorator succeeds, the child's result passes
	/// through. If it fails, the branch resets and reports Success, so the root moves on past the
	/// jump and fly. While the decorator is running the child is still ticked, and a finished child
	/// is reset while Running is returned.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
		{
		BehaveResult result2;
		rst3 = true;
		SetActiveComponent(3);
		// init3 stays true until a Running result sets it false, and only Reset3 sets it back to
		// true.
		BehaveResult result = sender.TickAgent(28, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 28;
		switch (result)
			{
			case BehaveResult.Success:
				switch (Tick4(sender))
					{
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
					default:
						init3 = false;
						return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			default:
				result2 = Tick4(sender);
				switch (result2)
					{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset4(sender);
						break;
					}
				init3 = false;
				return BehaveResult.Running;
			}
		}

	/// <summary>
	/// Resets the decorator first and then its child sequence.
	/// </summary>
	private void Reset3(Tree sender)
		{
		if (!rst3)
			{
			return;
			}
		init3 = true;
		sender.ResetAgent(28, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
		}

	/// <summary>
	/// Inner sequence of jump (Tick5) then fly (Tick6). A successful jump moves on to fly in the
	/// same tick, and fly's success completes the sequence; a Failure from either resets it and
	/// fails.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
		{
		BehaveResult result;
		rst4 = true;
		SetActiveComponent(4);
		for (; ; )
			{
			switch (idx4)
				{
				case 0:
					result = Tick5(sender);
					break;
				case 1:
					result = Tick6(sender);
					break;
				default:
					Reset4(sender);
					return BehaveResult.Success;
				}
			switch (result)
				{
				case BehaveResult.Success:
					{
					idx4++;
					if (idx4 >= 2)
						{
						Reset4(sender);
						return BehaveResult.Success;
						}
					// For example, Tick5 succeeds, idx4 becomes 1 and 1-1 is 0, so Tick6 runs in
					// the same tick.
					if (idx4 - 1 == 0)
						{
						continue;
						}
					if (idx4 - 1 == 1)
						{
						continue;
						}
					return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					{
					Reset4(sender);
					return BehaveResult.Failure;
					}
				default:
					{
					return BehaveResult.Running;
					}
				}
			}
		}

	/// <summary>
	/// Skips when untouched; otherwise rewinds idx4 and resets both leaves.
	/// </summary>
	private void Reset4(Tree sender)
		{
		if (!rst4)
			{
			return;
			}
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
		}

	/// <summary>
	/// Leaf for component 11, with the same init handling as Tick1.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
		{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(11, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		init5 = result != BehaveResult.Running;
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
		if (!rst5)
			{
			return;
			}
		init5 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		rst5 = false;
		}

	/// <summary>
	/// Leaf for component 8, with the same init handling as Tick1.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
		{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(8, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 8;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
			{
			Reset6(sender);
			return BehaveResult.Success;
			}
		if (result == BehaveResult.Failure)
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
		sender.ResetAgent(8, sender, string.Empty, 0f);
		rst6 = false;
		}

	/// <summary>
	/// Ticks the nested tree with the sender's agent and data. A Running result leaves rst7 set, so
	/// a later Reset7 resets the nested tree.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
		{
		BehaveResult result;
		rst7 = true;
		SetActiveComponent(7);
		result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
			{
			case BehaveResult.Success:
				{
				Reset7(sender);
				return BehaveResult.Success;
				}
			case BehaveResult.Failure:
				{
				Reset7(sender);
				return BehaveResult.Failure;
				}
			default:
				{
				return BehaveResult.Running;
				}
			}
		}

	/// <summary>
	/// Resets the nested tree only if it was ticked since the last reset, using the sender's
	/// current agent and data.
	/// </summary>
	private void Reset7(Tree sender)
		{
		if (!rst7)
			{
			return;
			}
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
		}
	}

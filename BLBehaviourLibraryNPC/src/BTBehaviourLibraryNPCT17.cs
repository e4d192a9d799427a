/*
 * Runs one fixed behaviour tree for an agent: a two-step sequence whose first step wraps subtree
 * T23 in decorator 30, and whose second step wraps, in decorator 27, a further sequence of subtree
 * T19 under decorator 23 and subtree T21 under decorator 26. Tick and Reset are the outer entry
 * points; they bind the agent and data, then walk the private Tick0..Tick8 and Reset0..Reset8
 * chain, where each numbered node keeps its own rst, init or idx state between calls. Decorator
 * calls go out through the sender tree's TickAgent and ResetAgent, which dispatch by ID to
 * delegates installed by the Set*Forward methods or ReflectForwards, falling back to the agent's
 * own Tick or Reset. A reset asked for during a tick is held back and runs once the tick unwinds.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT17 : Behave.Runtime.Tree
{
	/// <summary>
	/// Stores starting values that match the field initializers, then runs Behave.Runtime.Core.Init
	/// and the base Init with the agent. When reflectAgent is true it also binds forwards from the
	/// agent object; the one-argument overload passes true.
	/// </summary>
	internal BTBehaviourLibraryNPCT17(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init5 = true;
		init7 = true;
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
		
	}
	internal BTBehaviourLibraryNPCT17(Behave.Runtime.IAgent agent) : this(agent, true) { }

	/// <summary>
	/// Runs only Core.Init: no agent is given to Init and no forwards are bound, so every ID falls
	/// back to sender.ActiveAgent until delegates are installed through the Set*Forward methods or
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT17() : base()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Index of the tree node last entered by a TickN method, written through SetActiveComponent;
	/// it is -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID being dispatched by TickAgent or ResetAgent, or -1 between those calls.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// String and float parameters of the current TickAgent or ResetAgent call; TickAgent blanks
	/// them again before it returns.
	/// </summary>
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// activeAgent and activeData hold the Tick or Reset arguments only while that call runs and
	/// are null otherwise, so ActiveAgent and ActiveData read null outside a tick.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set most
	/// recently; Reset clears those two but leaves this value.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick runs Tick0; resetRequest records a Reset that arrived in
	/// that window so Tick can run it afterwards.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Last init flag handed to TickAgent, exposed as TickInit; it is not cleared after the call.
	/// </summary>
	private bool init = false;
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType with no range check.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	/// <summary>
	/// Constant reported to the runtime; nothing in this class reads it.
	/// </summary>
	public override float Frequency { get { return 5.00f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both setters also copy the value into lastTicked. Example: after Tick1 sets
	/// LastTickedDecorator to 30, LastTicked reads 30 until another of these setters runs.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "NPC/FWarriorAgressive"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// Fixed values reported to the runtime: a data size, no debug support and no asset bytes.
	/// </summary>
	public override int DataSize{ get { return 303; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reads true; the setter ignores its value.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Records which node is running. Only nodes 2, 6 and 8 are subtree references, so
	/// ActiveReferenceTree points at the matching subtree for them and is null for every other
	/// index. The value stays until the next node calls this, so after Tick2 returns it still names
	/// ref2.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
			case 2:
				activeReferenceTree = ref2;
				break;
			case 6:
				activeReferenceTree = ref6;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}
	/// <summary>
	/// Entry point for one frame: binds agent and data for the duration of Tick0, stamps
	/// lastTickTime from Resources.Time, then clears the bindings. Any Reset made from inside Tick0
	/// only sets resetRequest, so the deferred reset runs here with the same arguments after
	/// tickActive drops, and the tick's result is still returned.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
			Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// While a tick is in progress this only sets resetRequest and returns, so nodes are never
	/// rewound under a running Tick0. Otherwise it binds agent and data for Reset0, which rewinds
	/// only nodes whose rst flag shows they ran, then clears the last-ticked action, decorator and
	/// context.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one decorator or action ID. When init is true, an installed init forward runs
	/// first, and only a Failure from it counts: it ends the call with Failure and skips the tick
	/// forward, while any other result is dropped. Then the tick forward's result is returned or,
	/// with no tick forward, sender.ActiveAgent.Tick(sender). Example: ID 30 with init true first
	/// calls DIFWhileTargetNotInRange, and if that returns Failure, DTFWhileTargetNotInRange is
	/// never called.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 13: // Stop
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (ATFStop != null)
					result = ATFStop(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 12: // StartAnimation
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 16: // Wait
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (ATFWait != null)
					result = ATFWait(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 17: // WalkRandomDir
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (ATFWalkRandomDir != null)
					result = ATFWalkRandomDir(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 10: // SeekTarget
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (ATFSeekTarget != null)
					result = ATFSeekTarget(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 7: // EvadeTarget
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (ATFEvadeTarget != null)
					result = ATFEvadeTarget(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 19: // Duration
				if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (DTFDuration != null)
					result = DTFDuration(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 30: // WhileTargetNotInRange
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (DTFWhileTargetNotInRange != null)
					result = DTFWhileTargetNotInRange(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 26: // WhileNotHealth
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (DTFWhileNotHealth != null)
					result = DTFWhileNotHealth(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 23: // WhileHealth
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (DTFWhileHealth != null)
					result = DTFWhileHealth(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 27: // WhileTargetInRange
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (DTFWhileTargetInRange != null)
					result = DTFWhileTargetInRange(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 3: // Attack
				if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;

				}
				if (ATFAttack != null)
					result = ATFAttack(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			// IDs with no case here, such as 5, are logged and fail.
			default:
				Behave.Runtime.Resources.LogError(string.Concat("Tree evaluation error: Invalid ID: ", id));
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// Runs on every path, including the Failure breaks, so ActiveID reads -1 outside a
		// dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// Rewinds one decorator or action. An installed reset forward replaces the agent's own Reset
	/// for that ID and returns early; IDs with no forward, and IDs with no case here, reach
	/// sender.ActiveAgent.Reset(sender).
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 13: // Stop
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 12: // StartAnimation
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 16: // Wait
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 17: // WalkRandomDir
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 10: // SeekTarget
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 7: // EvadeTarget
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 19: // Duration
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			case 30: // WhileTargetNotInRange
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 26: // WhileNotHealth
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 23: // WhileHealth
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 27: // WhileTargetInRange
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 3: // Attack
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
	/// Installs or replaces the init forward for an ID; passing null removes it, since TickAgent
	/// checks each forward for null. Returns false and stores nothing for IDs outside this tree's
	/// twelve.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 13: // Stop
				AIFStop = init;
				break;
			case 12: // StartAnimation
				AIFStartAnimation = init;
				break;
			case 16: // Wait
				AIFWait = init;
				break;
			case 17: // WalkRandomDir
				AIFWalkRandomDir = init;
				break;
			case 10: // SeekTarget
				AIFSeekTarget = init;
				break;
			case 7: // EvadeTarget
				AIFEvadeTarget = init;
				break;
			case 19: // Duration
				DIFDuration = init;
				break;
			case 30: // WhileTargetNotInRange
				DIFWhileTargetNotInRange = init;
				break;
			case 26: // WhileNotHealth
				DIFWhileNotHealth = init;
				break;
			case 23: // WhileHealth
				DIFWhileHealth = init;
				break;
			case 27: // WhileTargetInRange
				DIFWhileTargetInRange = init;
				break;
			case 3: // Attack
				AIFAttack = init;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping as SetInitForward, for the forwards TickAgent runs on every tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 13: // Stop
				ATFStop = tick;
				break;
			case 12: // StartAnimation
				ATFStartAnimation = tick;
				break;
			case 16: // Wait
				ATFWait = tick;
				break;
			case 17: // WalkRandomDir
				ATFWalkRandomDir = tick;
				break;
			case 10: // SeekTarget
				ATFSeekTarget = tick;
				break;
			case 7: // EvadeTarget
				ATFEvadeTarget = tick;
				break;
			case 19: // Duration
				DTFDuration = tick;
				break;
			case 30: // WhileTargetNotInRange
				DTFWhileTargetNotInRange = tick;
				break;
			case 26: // WhileNotHealth
				DTFWhileNotHealth = tick;
				break;
			case 23: // WhileHealth
				DTFWhileHealth = tick;
				break;
			case 27: // WhileTargetInRange
				DTFWhileTargetInRange = tick;
				break;
			case 3: // Attack
				ATFAttack = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping, for the forwards ResetAgent calls instead of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 13: // Stop
				ARFStop = reset;
				break;
			case 12: // StartAnimation
				ARFStartAnimation = reset;
				break;
			case 16: // Wait
				ARFWait = reset;
				break;
			case 17: // WalkRandomDir
				ARFWalkRandomDir = reset;
				break;
			case 10: // SeekTarget
				ARFSeekTarget = reset;
				break;
			case 7: // EvadeTarget
				ARFEvadeTarget = reset;
				break;
			case 19: // Duration
				DRFDuration = reset;
				break;
			case 30: // WhileTargetNotInRange
				DRFWhileTargetNotInRange = reset;
				break;
			case 26: // WhileNotHealth
				DRFWhileNotHealth = reset;
				break;
			case 23: // WhileHealth
				DRFWhileHealth = reset;
				break;
			case 27: // WhileTargetInRange
				DRFWhileTargetInRange = reset;
				break;
			case 3: // Attack
				ARFAttack = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// For a non-null target, passes each of the twelve IDs to the base overload with a name made
	/// of the node name plus Action or Decorator; a null target leaves every forward as it is.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 17, "WalkRandomDirAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 10, "SeekTargetAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
			ReflectForwards(target, 19, "DurationDecorator");
			ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 26, "WhileNotHealthDecorator");
			ReflectForwards(target, 23, "WhileHealthDecorator");
			ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		}
	}
	/// <summary>
	/// Hands all 36 forward fields, three per ID, by reference to Resources.ClearDelegate together
	/// with the target, so that call can overwrite any of them; this list must grow with the field
	/// list when an ID is added.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// Subtree nodes are created once with the tree and reused; their own state carries across
	/// ticks until Reset2, Reset6 or Reset8 rewinds them.
	/// </summary>
	private BTBehaviourLibraryNPCT23 ref2 = new BTBehaviourLibraryNPCT23();
	/// <summary>
	/// Fields starting AIF or DIF are the init forwards set by SetInitForward, ATF or DTF the tick
	/// forwards set by SetTickForward, and ARF or DRF the reset forwards set by SetResetForward.
	/// Null in any slot makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	/// <summary>
	/// Root sequence position: 0 runs Tick1, 1 runs Tick3. rst0 marks that the root ran since its
	/// last reset, so Reset0 can skip work otherwise.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	/// <summary>
	/// Sequence over Tick1 then Tick3, ticking at most one child per call. A child's Success
	/// advances idx0 and returns Running, so the next child starts on the next Tick; Success from
	/// the last child, or any Failure, rewinds the whole sequence and ends it. Example: on frame
	/// one Tick1 succeeds, idx0 goes from 0 to 1 and Running is returned; on frame two Tick3
	/// succeeds, idx0 reaches 2, Reset0 runs and Success is returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0)
		{
			case 0:
				switch (Tick1(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						idx0++;
						if (idx0 >= 2)
						{
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				return Behave.Runtime.BehaveResult.Running;
			case 1:
				switch (Tick3(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						idx0++;
						if (idx0 >= 2)
						{
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				return Behave.Runtime.BehaveResult.Running;
		}
		// Reached only when idx0 is neither 0 nor 1; that counts as a completed sequence and
		// rewinds.
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	/// <summary>
	/// Rewinds the sequence and both children, but only after Tick0 ran since the last reset; the
	/// flag is cleared last, after the children have been reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}

	private bool init1 = true;
	private bool rst1 = false;
	/// <summary>
	/// Decorator 30 wrapping subtree node 2, and the decorator's result picks the branch. Success
	/// ticks the child once and passes its Success or Failure up. Failure skips the child and
	/// reports Success, so the enclosing sequence moves on. Running ticks the child and keeps the
	/// node Running. init1 drops to false once the node stays Running, so the init forward runs
	/// only on the first tick after Reset1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(30, init1, sender, string.Empty, 10f);
		// Set on the sender after dispatch; a child ticked below may overwrite it.
		sender.LastTickedDecorator = 30;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				// Example: if the decorator fails on its first tick, the subtree never runs, Tick1
				// returns Success and Tick0 moves to Tick3 on the next frame.
				return Behave.Runtime.BehaveResult.Success;
			default:
				// Decorator still Running: a finished child has already rewound itself inside
				// Tick2, so this Reset2 is skipped by its rst2 guard. The decorator itself is not
				// reset, so it keeps its state while the subtree starts over on the next tick.
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets init1 back so the next Tick1 passes init true, resets decorator 30 with the same
	/// parameters it was ticked with, then resets the subtree.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent(30, sender, string.Empty, 10f);
		Reset2(sender);
		rst1 = false;
	}

	private bool rst2 = false;
	/// <summary>
	/// Runs subtree T23 with the sender's agent and data, and rewinds it on Success or Failure so
	/// its next run starts fresh; Running leaves it mid-run.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		switch (ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Skipped when node 2 has not ticked since its last rewind, so repeated resets reach T23 once.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
			return;
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}

	private bool init3 = true;
	private bool rst3 = false;
	/// <summary>
	/// Same decorator scheme as Tick1, for decorator 27 wrapping sequence node 4. A decorator
	/// Failure here also reports Success, which moves idx0 to 2 and finishes the root sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(27, init3, sender, string.Empty, 10f);
		sender.LastTickedDecorator = 27;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Mirrors Reset1 for decorator 27 and sequence node 4.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent(27, sender, string.Empty, 10f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Inner sequence position, using the same scheme as idx0: 0 runs Tick5, 1 runs Tick7.
	/// </summary>
	private int idx4;
	private bool rst4 = false;
	/// <summary>
	/// Success of Tick5 moves on to Tick7 at the next call; Failure of either child, or Success of
	/// Tick7, rewinds through Reset4. Either way idx4 is already back at 0 when Tick3 sees the
	/// result, so under a Running decorator 27 the sequence starts again from Tick5 on the next
	/// call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		switch(idx4)
		{
			case 0:
				switch (Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						idx4++;
						if (idx4 >= 2)
						{
							Reset4(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				return Behave.Runtime.BehaveResult.Running;
			case 1:
				switch (Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						idx4++;
						if (idx4 >= 2)
						{
							Reset4(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				return Behave.Runtime.BehaveResult.Running;
		}
		Reset4(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
			return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	private bool init5 = true;
	private bool rst5 = false;
	/// <summary>
	/// Decorator 23 wrapping subtree node 6, ticked with float parameter 0.1f; the branches match
	/// Tick1, so a decorator Failure lets the inner sequence move on to Tick7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init5, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 23;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds decorator 23 with the same 0.1f parameter used when ticking, then subtree node 6.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.1f);
		Reset6(sender);
		rst5 = false;
	}

	private BTBehaviourLibraryNPCT19 ref6 = new BTBehaviourLibraryNPCT19();
	private bool rst6 = false;
	/// <summary>
	/// Runs subtree T19 in the same way as Tick2, rewinding it when it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		switch (ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Skipped when node 6 has not ticked since its last rewind.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
			return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	private bool init7 = true;
	private bool rst7 = false;
	/// <summary>
	/// Decorator 26 wrapping subtree node 8, with the same branches as Tick1. A decorator Failure
	/// returns Success, which ends the inner sequence with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(26, init7, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 26;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Mirrors Reset5 for decorator 26 and subtree node 8.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
			return;
		init7 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.1f);
		Reset8(sender);
		rst7 = false;
	}

	private BTBehaviourLibraryNPCT21 ref8 = new BTBehaviourLibraryNPCT21();
	private bool rst8 = false;
	/// <summary>
	/// Runs subtree T21 in the same way as Tick2, rewinding it when it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		switch (ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Skipped when node 8 has not ticked since its last rewind, so a repeated Reset7 does not
	/// reset T21 twice.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
			return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

}

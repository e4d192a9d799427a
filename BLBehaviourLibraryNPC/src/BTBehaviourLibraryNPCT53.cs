/*
 * Runs a fixed behaviour tree for an agent and dispatches its action and decorator ids to
 * delegates that callers can plug in. Tick stores the agent and data, walks the nodes from Tick0
 * down, then clears that state and runs any reset asked for during the tick. The root is a
 * two-step sequence. The first step is decorator 30 over subtree ref2. The second is decorator 27
 * over a sequence of decorator 23, wrapping another sequence (decorator 30 over ref8, then
 * decorator 27 over ref10), and decorator 26 over ref12. Each TickN/ResetN pair shares idx, rst
 * and init fields, so a node resumes where it left off until its reset runs.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT53 : Tree
{
	/// <summary>
	/// Float parameter of the id currently in TickAgent or ResetAgent; it is zeroed when those
	/// calls finish through their shared exit path.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data are set only for the length of a Tick or Reset call and are null between
	/// calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was set most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running; Reset checks it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick reads it after finishing and runs the deferred
	/// reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag passed to the most recent TickAgent and is not cleared afterwards.
	/// </summary>
	private bool init;

	/// <summary>
	/// Each id has three delegate slots: an init forward, consulted only when TickAgent receives
	/// init true; a tick forward, which replaces the default agent tick; and a reset forward, which
	/// replaces the default agent reset. All are null until assigned through SetInitForward,
	/// SetTickForward or SetResetForward.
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
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAnimateWizard;
	private TickForward ATFAnimateWizard;
	private ResetForward ARFAnimateWizard;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;

	/// <summary>
	/// Sets the active fields back to their "none" values, calls the base Init with the agent, and
	/// optionally binds forwards from the agent by name.
	/// </summary>
	internal BTBehaviourLibraryNPCT53(IAgent agent, bool reflectAgent )
	{
		Core.Init();

		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		if (resetRequest) { }
		Init(agent);
		// With reflectAgent true, ReflectForwards passes the agent together with each id and its
		// name to the base lookup.
		if ( reflectAgent )
		ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryNPCT53(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// The value -1 marks no component or id as active; TickAgent and ResetAgent return activeID to
	/// -1 when they finish.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	// Components
	private bool init1 = true;
	/// <summary>
	/// Each initN flag starts true so that the decorator at node N gets init true on its first
	/// TickAgent. It goes false after a Running tick and back to true in ResetN. The refN fields
	/// are the child trees ticked as nodes 2, 8, 10 and 12.
	/// </summary>
	private BTBehaviourLibraryNPCT58 ref2 = new BTBehaviourLibraryNPCT58();
	private bool init3 = true;
	private bool init5 = true;
	private bool init7 = true;
	private BTBehaviourLibraryNPCT57 ref8 = new BTBehaviourLibraryNPCT57();
	private bool init9 = true;
	private BTBehaviourLibraryNPCT56 ref10 = new BTBehaviourLibraryNPCT56();
	private bool init11 = true;
	private BTBehaviourLibraryNPCT49 ref12 = new BTBehaviourLibraryNPCT49();

	/// <summary>
	/// Unlike the other constructors, this one neither calls Init nor binds any forwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT53()
	{
		Core.Init();
	}

	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}

	/// <summary>
	/// Lets callers tell whether they are inside this tree's Tick.
	/// </summary>
	public override bool TickActive
	{
		get { return tickActive; }
	}

	/// <summary>
	/// The setter casts the int straight to ContextType without any range check; Reset sets the
	/// context back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}

	public override float Frequency
	{
		get { return 5; }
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

	/// <summary>
	/// Setting this also overwrites lastTicked with the same numeric value.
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

	/// <summary>
	/// The decorator nodes below set this on sender after every TickAgent call, which also
	/// overwrites lastTicked.
	/// </summary>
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

	public override string Name
	{
		get { return "NPC/ShipVikingAgressive"; }
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Holds the node number passed to SetActiveComponent most recently; it is not cleared when
	/// Tick ends.
	/// </summary>
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	public override bool TickInit
	{
		get { return init; }
	}

	/// <summary>
	/// Non-null only while the last node entered was one of the subtree nodes 2, 8, 10 or 12.
	/// </summary>
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	public override int DataSize
	{
		get { return 436; }
	}

	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// Always reports true; the setter discards whatever value it is given.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { }
	}


	/// <summary>
	/// Every TickN calls this with its own N. For example, entering Tick8 makes ActiveReferenceTree
	/// ref8, while entering Tick9 sets it back to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 2:
				activeReferenceTree = ref2;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			case 10:
				activeReferenceTree = ref10;
				break;
			case 12:
				activeReferenceTree = ref12;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Publishes the agent, data and time, then evaluates the tree from Tick0. It clears the agent
	/// and data and drops tickActive before any deferred reset runs, so Reset takes its immediate
	/// path.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		var tickResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset issued from inside Tick0, for example by a delegate, only sets resetRequest; the
		// reset is carried out here with the same agent, sender and data.
		if (resetRequest)
			Reset(agent, sender, data);
		return tickResult;
	}

	/// <summary>
	/// Outside a tick, this resets all nodes via Reset0 and sets the last-ticked action, decorator
	/// and context to Unknown. During a tick it only records the request.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
		}
		else
		{
			resetRequest = false ;
			// Reset0 and its children read the agent and data through the ActiveAgent and
			// ActiveData properties, so these must be set before it runs and cleared after.
			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		}
	}

	/// <summary>
	/// Records the id, init flag and parameters so delegates can read them through the Active
	/// properties, runs the forwards for that id, then clears the id and parameters. Only the ids
	/// listed in the switch are accepted.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
				// The same pattern is used for every id. On an init tick, an init forward that
				// returns Failure ends the call with Failure; any other result falls through to
				// the tick forward. If no tick forward is set, the call goes to
				// sender.ActiveAgent.Tick.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFStop != null)
					result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 12:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 16:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFWait != null)
					result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 17:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFWalkRandomDir != null)
					result = ATFWalkRandomDir(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 4:
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFAttackWizard != null)
					result = ATFAttackWizard(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 8:
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFLookAtTarget != null)
					result = ATFLookAtTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 10:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFSeekTarget != null)
					result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 2:
				if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFAnimateWizard != null)
					result = ATFAnimateWizard(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 7:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFEvadeTarget != null)
					result = ATFEvadeTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 3:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFAttack != null)
					result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 19:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (DTFDuration != null)
					result = DTFDuration(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 30:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (DTFWhileTargetNotInRange != null)
					result = DTFWhileTargetNotInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 26:
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (DTFWhileNotHealth != null)
					result = DTFWhileNotHealth(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 23:
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (DTFWhileHealth != null)
					result = DTFWhileHealth(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 27:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (DTFWhileTargetInRange != null)
					result = DTFWhileTargetInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			// An unknown id is logged and treated as Failure, so the calling decorator node takes
			// its Failure branch.
			default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Runs for every id, including the error path, so the Active properties show no id once
		// the call returns.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// For an id with a reset forward, the forward is called and the method returns after setting
	/// only activeID to -1. Every other id, including unknown ones, falls through to
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
				// This early return skips the clearing of the string and float parameters that
				// happens at the end of the method.
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 12:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 16:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 17:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 4:
				if (ARFAttackWizard != null)
				{
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				}
				break;
			case 8:
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 10:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 2:
				if (ARFAnimateWizard != null)
				{
					ARFAnimateWizard(sender);
					activeID = -1;
					return;
				}
				break;
			case 7:
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 3:
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			case 19:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			case 30:
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 26:
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 23:
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 27:
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
		}
		// Default reset, used when no reset forward handled the id.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the delegate in the init slot for the id and returns true. An unknown id stores
	/// nothing and returns false. Passing null clears the slot, which makes TickAgent skip the init
	/// check.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 13:
				AIFStop = init;
				break;
			case 12:
				AIFStartAnimation = init;
				break;
			case 16:
				AIFWait = init;
				break;
			case 17:
				AIFWalkRandomDir = init;
				break;
			case 4:
				AIFAttackWizard = init;
				break;
			case 8:
				AIFLookAtTarget = init;
				break;
			case 10:
				AIFSeekTarget = init;
				break;
			case 2:
				AIFAnimateWizard = init;
				break;
			case 7:
				AIFEvadeTarget = init;
				break;
			case 3:
				AIFAttack = init;
				break;
			case 19:
				DIFDuration = init;
				break;
			case 30:
				DIFWhileTargetNotInRange = init;
				break;
			case 26:
				DIFWhileNotHealth = init;
				break;
			case 23:
				DIFWhileHealth = init;
				break;
			case 27:
				DIFWhileTargetInRange = init;
				break;
			default: {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Stores the delegate in the tick slot for the id; an unknown id returns false. A null slot
	/// makes TickAgent fall back to the agent's own Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 13:
				ATFStop = tick;
				break;
			case 12:
				ATFStartAnimation = tick;
				break;
			case 16:
				ATFWait = tick;
				break;
			case 17:
				ATFWalkRandomDir = tick;
				break;
			case 4:
				ATFAttackWizard = tick;
				break;
			case 8:
				ATFLookAtTarget = tick;
				break;
			case 10:
				ATFSeekTarget = tick;
				break;
			case 2:
				ATFAnimateWizard = tick;
				break;
			case 7:
				ATFEvadeTarget = tick;
				break;
			case 3:
				ATFAttack = tick;
				break;
			case 19:
				DTFDuration = tick;
				break;
			case 30:
				DTFWhileTargetNotInRange = tick;
				break;
			case 26:
				DTFWhileNotHealth = tick;
				break;
			case 23:
				DTFWhileHealth = tick;
				break;
			case 27:
				DTFWhileTargetInRange = tick;
				break;
			default: {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Stores the delegate in the reset slot for the id; an unknown id returns false. A null slot
	/// makes ResetAgent fall back to the agent's own Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 13:
				ARFStop = reset;
				break;
			case 12:
				ARFStartAnimation = reset;
				break;
			case 16:
				ARFWait = reset;
				break;
			case 17:
				ARFWalkRandomDir = reset;
				break;
			case 4:
				ARFAttackWizard = reset;
				break;
			case 8:
				ARFLookAtTarget = reset;
				break;
			case 10:
				ARFSeekTarget = reset;
				break;
			case 2:
				ARFAnimateWizard = reset;
				break;
			case 7:
				ARFEvadeTarget = reset;
				break;
			case 3:
				ARFAttack = reset;
				break;
			case 19:
				DRFDuration = reset;
				break;
			case 30:
				DRFWhileTargetNotInRange = reset;
				break;
			case 26:
				DRFWhileNotHealth = reset;
				break;
			case 23:
				DRFWhileHealth = reset;
				break;
			case 27:
				DRFWhileTargetInRange = reset;
				break;
			default: {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Passes each id handled by TickAgent, paired with a name, to the base ReflectForwards
	/// overload. The pairing is how an id is tied to a member name on the target.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target returns straight away, without touching any forward slot.
		if (target == null) return;
		ReflectForwards(target, 13, "StopAction");
		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 16, "WaitAction");
		ReflectForwards(target, 17, "WalkRandomDirAction");
		ReflectForwards(target, 4, "AttackWizardAction");
		ReflectForwards(target, 8, "LookAtTargetAction");
		ReflectForwards(target, 10, "SeekTargetAction");
		ReflectForwards(target, 2, "AnimateWizardAction");
		ReflectForwards(target, 7, "EvadeTargetAction");
		ReflectForwards(target, 3, "AttackAction");
		ReflectForwards(target, 19, "DurationDecorator");
		ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 26, "WhileNotHealthDecorator");
		ReflectForwards(target, 23, "WhileHealthDecorator");
		ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
	}

	/// <summary>
	/// Hands every one of the delegate slots, by reference, to Resources.ClearDelegate together
	/// with the target.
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
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAnimateWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// The idxN fields are child positions inside the sequence nodes 0, 4 and 6. Each rstN is set
	/// when node N is ticked and cleared by ResetN, so a reset only touches nodes that ran since
	/// their last reset.
	/// </summary>
	private int idx0 = 0;
	private bool rst0;

	private bool rst1;
	private bool rst2;
	private bool rst3;

	private int idx4 = 0;
	private bool rst4;

	private bool rst5;
	private int idx6 = 0;
	private bool rst6;

	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;

	/// <summary>
	/// Sequence over Tick1 and Tick3. A child that succeeds moves idx0 forward, but the next child
	/// waits for the following tick. Example: tick one, Tick1 succeeds, idx0 becomes 1, Running.
	/// Tick two, Tick3 succeeds, idx0 becomes 2, Reset0 runs and Success is returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0) ;
		switch (idx0)
		{
			case 0: 
				var result19 = Tick1(sender);
				switch (result19)
				{
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 2)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
					// A failed child ends the whole sequence; Reset0 puts idx0 back to 0 so the
					// next tick starts again at Tick1.
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 1: 
				var result51 = Tick3(sender);
				switch (result51)
				{
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 2)
						{
							Reset0(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			// Reached only if idx0 is outside 0 and 1; it resets and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Resets both children, even if only one of them ran, since each child's own rst flag makes
	/// its reset a no-op when it did not run.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node over subtree node 2. It calls sender.TickAgent with id 30 (the
	/// WhileTargetNotInRange slots in this class's TickAgent) and float parameter 12.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		var component = sender.TickAgent(30, init1, sender, string.Empty, 12);
		// Recorded on sender after every call, whatever the decorator returned.
		sender.LastTickedDecorator = 30;
		// If the decorator succeeds, the child runs once and its result is passed up; a Running
		// child keeps the node Running and clears init1.
		switch (component)
		{
			case BehaveResult.Success:
				var result5 = Tick2(sender);
				switch (result5)
				{
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
					default:
						init1 = false;
						return BehaveResult.Running;
				}
			// A failing decorator resets this branch and reports Success, so the parent sequence
			// moves on rather than failing.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// While the decorator reports Running, the child is ticked every time. A child that
			// finishes, with either result, is reset on its own so that it starts over on the next
			// tick, and the node stays Running.
			default:
				var result14 = Tick2(sender);
				switch (result14)
				{
					case BehaveResult.Success:
						Reset2(sender);
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				// Clearing init1 means later TickAgent calls for this node pass init false, so the
				// init forward is skipped until Reset1.
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sends the matching ResetAgent with the same id and parameters as the tick, restores init1,
	/// and resets the child.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(30,sender, string.Empty, 12);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Ticks subtree ref2 with the sender's current agent and data and records node 2 as active,
	/// which makes ActiveReferenceTree point at ref2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2) ;
		var result = ref2.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		// A finished subtree is reset straight away so its next tick starts from the beginning;
		// any other result is reported as Running.
		switch (result)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Only resets ref2 if Tick2 ran since its last reset.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		ref2.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst2 = false;
	}

	/// <summary>
	/// Decorator node over the sequence at node 4, using id 27 (the WhileTargetInRange slots) with
	/// float parameter 12. It follows the same rules as Tick1: a decorator Failure becomes Success,
	/// and while the decorator is Running, a finished child is reset and the node stays Running.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		var component = sender.TickAgent(27, init3, sender, string.Empty, 12);
		sender.LastTickedDecorator = 27;
		switch (component)
		{
			case BehaveResult.Success:
				var result19 = Tick4(sender);
				switch (result19)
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
				var result53 = Tick4(sender);
				switch (result53)
				{
					case BehaveResult.Success:
						Reset4(sender);
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sends ResetAgent for id 27 with the same parameters as the tick, restores init3 and resets
	/// the whole node-4 sequence.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(27,sender, string.Empty, 12);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence over Tick5 and then Tick11, tracked by idx4. It works like Tick0: one step forward
	/// per successful tick, and Success only once idx4 reaches 2.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4) ;
		switch (idx4)
		{
			case 0: 
				var result23 = Tick5(sender);
				switch (result23)
				{
					case BehaveResult.Success:
						idx4++;
						if (idx4 >= 2)
						{
							Reset4(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 1: 
				var result65 = Tick11(sender);
				switch (result65)
				{
					case BehaveResult.Success:
						idx4++;
						if (idx4 >= 2)
						{
							Reset4(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Resets both child branches, so idx4 returns to 0 and the decorators at nodes 5 and 11 are
	/// sent their ResetAgent calls if they ran.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset11(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator node over the sequence at node 6, using id 23 (the WhileHealth slots) with float
	/// parameter 0.1.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		var component = sender.TickAgent(23, init5, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 23;
		switch (component)
		{
			case BehaveResult.Success:
				var result10 = Tick6(sender);
				switch (result10)
				{
					case BehaveResult.Success:
						Reset5(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset5(sender);
						return BehaveResult.Failure;
					default:
						init5 = false;
						return BehaveResult.Running;
				}
			// As in the other decorator nodes, a failing decorator resets this branch and lets the
			// parent sequence go on to Tick11.
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
			default:
				var result27 = Tick6(sender);
				switch (result27)
				{
					case BehaveResult.Success:
						Reset6(sender);
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sends ResetAgent for id 23 with parameter 0.1 to match the tick, then resets the node-6
	/// sequence.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(23,sender, string.Empty, 0.1f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Sequence over Tick7 and then Tick9, tracked by idx6. It follows the same step-per-tick rule
	/// as Tick0 and Tick4.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6) ;
		switch (idx6)
		{
			case 0: 
				var result36 = Tick7(sender);
				switch (result36)
				{
					case BehaveResult.Success:
						idx6++;
						if (idx6 >= 2)
						{
							Reset6(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset6(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			case 1: 
				var result59 = Tick9(sender);
				switch (result59)
				{
					case BehaveResult.Success:
						idx6++;
						if (idx6 >= 2)
						{
							Reset6(sender);
							return BehaveResult.Success;
						}
						else return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset6(sender);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Puts idx6 back to 0 and resets the two decorator branches under it.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset9(sender);
		rst6 = false;
	}

	/// <summary>
	/// Decorator node over subtree ref8, using id 30 again but with float parameter 4 instead of
	/// the 12 used at node 1. Delegates can tell the two uses apart through ActiveFloatParameter.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		var component = sender.TickAgent(30, init7, sender, string.Empty, 4);
		sender.LastTickedDecorator = 30;
		switch (component)
		{
			case BehaveResult.Success:
				var result5 = Tick8(sender);
				switch (result5)
				{
					case BehaveResult.Success:
						Reset7(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7(sender);
						return BehaveResult.Failure;
					default:
						init7 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
			default:
				var result14 = Tick8(sender);
				switch (result14)
				{
					case BehaveResult.Success:
						Reset8(sender);
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Uses parameter 4 to match Tick7 rather than the 12 used by Reset1.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(30,sender, string.Empty, 4);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks ref8 as node 8; a finished result resets the subtree straight away, and anything else
	/// is reported as Running.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8) ;
		var result = ref8.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst8 = false;
	}

	/// <summary>
	/// Decorator node over subtree ref10, using id 27 with float parameter 4. The rules are the
	/// same as in Tick3.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		var component = sender.TickAgent(27, init9, sender, string.Empty, 4);
		sender.LastTickedDecorator = 27;
		switch (component)
		{
			case BehaveResult.Success:
				var result19 = Tick10(sender);
				switch (result19)
				{
					case BehaveResult.Success:
						Reset9(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset9(sender);
						return BehaveResult.Failure;
					default:
						init9 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
			default:
				var result53 = Tick10(sender);
				switch (result53)
				{
					case BehaveResult.Success:
						Reset10(sender);
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sends ResetAgent for id 27 with parameter 4, restores init9, then resets ref10 if it ran.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(27,sender, string.Empty, 4);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Ticks ref10 as node 10 with the sender's agent and data, passing Success or Failure up after
	/// resetting it.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10) ;
		var result = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst10 = false;
	}

	/// <summary>
	/// Decorator node over subtree ref12, using id 26 (the WhileNotHealth slots) with float
	/// parameter 0.1. It is the second step of the node-4 sequence and runs only after Tick5 has
	/// succeeded.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		var component = sender.TickAgent(26, init11, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 26;
		switch (component)
		{
			case BehaveResult.Success:
				var result10 = Tick12(sender);
				switch (result10)
				{
					case BehaveResult.Success:
						Reset11(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11(sender);
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			default:
				var result27 = Tick12(sender);
				switch (result27)
				{
					case BehaveResult.Success:
						Reset12(sender);
						break;
					case BehaveResult.Failure:
						goto case BehaveResult.Success;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sends ResetAgent for id 26 with parameter 0.1, restores init11, then resets ref12 if it ran.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(26,sender, string.Empty, 0.1f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Ticks ref12 as node 12; a finished subtree is reset at once so that a Running decorator can
	/// start it again on the next tick.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12) ;
		var result = ref12.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Only resets ref12 if Tick12 ran since its last reset, which keeps repeated resets from the
	/// parents from reaching the subtree more than once.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (!rst12) return;
		ref12.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst12 = false;
	}
}

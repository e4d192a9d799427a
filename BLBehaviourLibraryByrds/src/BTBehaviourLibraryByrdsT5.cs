/*
 * Runs a fixed behaviour tree on the Behave runtime. Tick enters the node chain Tick0 through
 * Tick10, whose sequence and decorator nodes keep their progress in the idxN, rstN and initN
 * fields, so a node that returned Running resumes on the next tick. Leaf actions and decorators
 * are not run here directly: nodes call the sender's TickAgent and ResetAgent with a numeric id.
 * In this class those methods dispatch to delegates stored by SetInitForward, SetTickForward and
 * SetResetForward, usually filled by ReflectForwards, or else to the sender's active agent. Nodes
 * 7, 9 and 10 tick nested trees, and a Reset requested mid-tick is deferred until Tick finishes.
 */
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT5 : Tree
{
	/// <summary>
	/// activeFloatParameter and activeStringParameter hold the arguments of the TickAgent or
	/// ResetAgent call in progress. TickAgent puts them back to 0 and empty when it ends.
	/// </summary>
	private float activeFloatParameter = 0;
	/// <summary>
	/// Set only for the duration of Tick or Reset, and null between those calls.
	/// </summary>
	private IAgent activeAgent = null;
	
	private object activeData = null;
	
	private Tree activeReferenceTree = null;
	
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	
	/// <summary>
	/// Holds, as an int, whichever of LastTickedAction or LastTickedDecorator was written most
	/// recently.
	/// </summary>
	private int lastTicked = 0;

	/// <summary>
	/// True while Tick is running. Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive = false;

	/// <summary>
	/// Set when Reset is called during a tick. Tick then performs the reset after Tick0 returns.
	/// </summary>
	private bool resetRequest = false;


	/// <summary>
	/// Node number (0 to 10) of the node last entered, set by SetActiveComponent. This numbering
	/// differs from the action and decorator ids used by TickAgent: component 7 is node Tick7,
	/// while TickAgent id 7 is the FlyRandomDir action.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id passed to the TickAgent or ResetAgent call in progress, and -1 otherwise.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	/// <summary>
	/// Init flag of the TickAgent call in progress. It is exposed through TickInit, so a fallback
	/// agent can tell a node's first tick from a resumed one.
	/// </summary>
	private bool init = true;
	/// <summary>
	/// Forward delegates come in threes for each action or decorator: an init forward (AIF/DIF) for
	/// a node's first tick, a tick forward (ATF/DTF) and a reset forward (ARF/DRF). A null field
	/// makes TickAgent or ResetAgent fall back to the sender's active agent.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFFlyRandomDir = null;
	private TickForward ATFFlyRandomDir = null;
	private ResetForward ARFFlyRandomDir = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	private TickForward AIFStopFlying = null;
	private TickForward ATFStopFlying = null;
	private ResetForward ARFStopFlying = null;
	private TickForward AIFDieEffect = null;
	private TickForward ATFDieEffect = null;
	private ResetForward ARFDieEffect = null;
	private TickForward AIFNotifyDeath = null;
	private TickForward ATFNotifyDeath = null;
	private ResetForward ARFNotifyDeath = null;
	private TickForward AIFAdjustExperience = null;
	private TickForward ATFAdjustExperience = null;
	private ResetForward ARFAdjustExperience = null;
	private TickForward AIFDestroy = null;
	private TickForward ATFDestroy = null;
	private ResetForward ARFDestroy = null;
	private TickForward AIFFly = null;
	private TickForward ATFFly = null;
	private ResetForward ARFFly = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFWhileAlive = null;
	private TickForward DTFWhileAlive = null;
	private ResetForward DRFWhileAlive = null;
	private TickForward DIFWhileTargetNotInRange = null;
	private TickForward DTFWhileTargetNotInRange = null;
	private ResetForward DRFWhileTargetNotInRange = null;
	private TickForward DIFIfNotFlying = null;
	private TickForward DTFIfNotFlying = null;
	private ResetForward DRFIfNotFlying = null;
	private TickForward DIFWhileTargetInRange = null;
	private TickForward DTFWhileTargetInRange = null;
	private ResetForward DRFWhileTargetInRange = null;
	
	/// <summary>
	/// Per-node state. idxN is the current child of sequence node N. rstN records that node N was
	/// ticked since its last reset, so ResetN has work to do. initN marks that a decorator's or
	/// action's next tick is its first since reset.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	
	private bool rst1 = false;
	private bool init1 = true;
	
	private int idx2 = 0;
	private bool rst2 = false;
	
	private bool rst3 = false;
	private bool init3 = true;
	
	private bool rst4 = false;
	private bool init4 = true;
	
	private int idx5 = 0;
	private bool rst5 = false;
	
	private bool rst6 = false;
	private bool init6 = true;
	
	private bool rst7 = false;
	/// <summary>
	/// Nested trees are created once with the field and reused across ticks. They are ticked with
	/// the sender's active agent and data.
	/// </summary>
	private BTBehaviourLibraryByrdsT7 ref7 = new BTBehaviourLibraryByrdsT7();
	
	private bool rst8 = false;
	private bool init8 = true;
	
	private bool rst9 = false;
	private BTBehaviourLibraryByrdsT6 ref9 = new BTBehaviourLibraryByrdsT6();
	
	private bool rst10 = false;
	private BTBehaviourLibraryByrdsT0 ref10 = new BTBehaviourLibraryByrdsT0();

	/// <summary>
	/// Core.Init runs before Init(agent). With reflectAgent false, ReflectForwards is skipped, so
	/// forwards must come through the Set...Forward methods or be left to the agent fallback.
	/// </summary>
	internal BTBehaviourLibraryByrdsT5(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
		
	}

	internal BTBehaviourLibraryByrdsT5(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Skips Init and ReflectForwards, leaving every forward field null.
	/// </summary>
	internal BTBehaviourLibraryByrdsT5()
	{
		Core.Init();
	}
	
	#region Properties
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryByrds.ActionType);
		}
	}
	
	public override System.Boolean TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	/// <summary>
	/// Stored as the library's context enum. Any int passes through the cast, and Reset returns the
	/// value to Unknown.
	/// </summary>
	public override System.Int32 ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryByrds.ContextType)value;
		}
	}
	
	public override System.Single Frequency
	{
		get
		{
			return 10.0f;
		}
	}
	
	public override System.Int32 ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	public override System.String ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	public override System.Single ActiveFloatParameter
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
	
	public override System.Int32 LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	
	/// <summary>
	/// The setter also copies the value into lastTicked, so LastTicked reports whichever action or
	/// decorator id was set last. Nodes set this right after each TickAgent call.
	/// </summary>
	public override System.Int32 LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override System.Int32 LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override System.Single LastTickTime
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
			return "FLYING/JellyfishBehaviour";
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
	
	/// <summary>
	/// Non-null only while the last node entered is 7, 9 or 10.
	/// </summary>
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	public override System.Int32 DataSize
	{
		get
		{
			return 288;
		}
	}
	
	public override System.Boolean DebugAvailable
	{
		get
		{
			return false;
		}
	}
	
	public override System.Byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	
	/// <summary>
	/// The setter ignores its value, and the getter always returns true.
	/// </summary>
	public override System.Boolean Plugged
	{
		get
		{
			return true;
		}
		set
		{
			
		}
	}
	#endregion
	
	/// <summary>
	/// Records the node number. For the three nodes that wrap nested trees (7, 9, 10) it exposes
	/// that tree through ActiveReferenceTree, and every other node clears it. Each TickN calls this
	/// on entry, so after a tick it names the last node entered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 7:
			activeReferenceTree = ref7;
			break;
		case 9:
			activeReferenceTree = ref9;
			break;
		case 10:
			activeReferenceTree = ref10;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Order matters here. Agent and data are published before Tick0 so nested nodes can read them
	/// through ActiveAgent and ActiveData. They are cleared before the deferred reset runs, and
	/// Reset republishes its own agent and data.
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

		
		// A Reset called while Tick0 was running only set resetRequest. Because tickActive is now
		// false, this call performs the reset for real.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}

	/// <summary>
	/// Rewinds node state through Reset0, which only touches nodes whose rst flag is set, then
	/// clears the action, decorator and context enums.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Deferred while ticking so node state is not rewound under a running Tick0. Tick calls
		// Reset again once it finishes.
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

		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}

	/// <summary>
	/// Every known id follows the same pattern. When init is true and the init forward returns
	/// Running, the call returns Running without the tick forward. Otherwise the tick forward runs,
	/// or sender.ActiveAgent.Tick(sender) if none is bound. The arguments are visible through
	/// ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter during the call. Of these
	/// ids, this class's own nodes request only 23, 21, 6, 28 and 27.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		case 13:
		{
			// An init forward result other than Running is discarded and lets the tick forward run
			// in the same call. For example, if the init forward returns Success, the tick
			// forward's result is what comes back.
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 15:
		{
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 12:
		{
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 7:
		{
			if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 5:
		{
			if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 14:
		{
			if(init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFStopFlying != null)
				{
					result = ATFStopFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 4:
		{
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 9:
		{
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 1:
		{
			if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFAdjustExperience != null)
				{
					result = ATFAdjustExperience(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 3:
		{
			if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFDestroy != null)
				{
					result = ATFDestroy(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 6:
		{
			if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 18:
		{
			if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 23:
		{
			if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(DTFWhileAlive != null)
				{
					result = DTFWhileAlive(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 28:
		{
			if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 21:
		{
			if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(DTFIfNotFlying != null)
				{
					result = DTFIfNotFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		case 27:
		{
			if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else
			{
				if(DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}
		// An id with no case is logged and returns Failure; it never reaches the agent fallback.
		default:
		{
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		}
		
		// Cleared so the properties show no active call once this one ends.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		
		return result;
	}
	
	/// <summary>
	/// For a known id with a bound reset forward, that forward is called and the method returns
	/// early. Otherwise, including for unknown ids, it falls through to
	/// sender.ActiveAgent.Reset(sender). Unlike TickAgent, an unknown id is not logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		case 13:
		{
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 15:
		{
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 12:
		{
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 7:
		{
			if(ARFFlyRandomDir != null)
			{
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 5:
		{
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 14:
		{
			if(ARFStopFlying != null)
			{
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 4:
		{
			if(ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 9:
		{
			if(ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 1:
		{
			if(ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 3:
		{
			if(ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 6:
		{
			if(ARFFly != null)
			{
				ARFFly(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 18:
		{
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 23:
		{
			if(DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 28:
		{
			if(DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 21:
		{
			if(DRFIfNotFlying != null)
			{
				DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 27:
		{
			if(DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		}
		default:
			break;
		}
		
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// Stores the delegate and returns true for the sixteen handled ids. Any other id stores
	/// nothing and returns false. Passing null empties the slot, which restores the agent fallback
	/// in TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 13:
		{
			AIFStop = init;
			break;
		}
		case 15:
		{
			AIFWait = init;
			break;
		}
		case 12:
		{
			AIFStartAnimation = init;
			break;
		}
		case 7:
		{
			AIFFlyRandomDir = init;
			break;
		}
		case 5:
		{
			AIFEvadeTarget = init;
			break;
		}
		case 14:
		{
			AIFStopFlying = init;
			break;
		}
		case 4:
		{
			AIFDieEffect = init;
			break;
		}
		case 9:
		{
			AIFNotifyDeath = init;
			break;
		}
		case 1:
		{
			AIFAdjustExperience = init;
			break;
		}
		case 3:
		{
			AIFDestroy = init;
			break;
		}
		case 6:
		{
			AIFFly = init;
			break;
		}
		case 18:
		{
			DIFDuration = init;
			break;
		}
		case 23:
		{
			DIFWhileAlive = init;
			break;
		}
		case 28:
		{
			DIFWhileTargetNotInRange = init;
			break;
		}
		case 21:
		{
			DIFIfNotFlying = init;
			break;
		}
		case 27:
		{
			DIFWhileTargetInRange = init;
			break;
		}
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Uses the same id table as SetInitForward. A stored delegate replaces the agent fallback for
	/// that id's tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 13:
		{
			ATFStop = tick;
			break;
		}
		case 15:
		{
			ATFWait = tick;
			break;
		}
		case 12:
		{
			ATFStartAnimation = tick;
			break;
		}
		case 7:
		{
			ATFFlyRandomDir = tick;
			break;
		}
		case 5:
		{
			ATFEvadeTarget = tick;
			break;
		}
		case 14:
		{
			ATFStopFlying = tick;
			break;
		}
		case 4:
		{
			ATFDieEffect = tick;
			break;
		}
		case 9:
		{
			ATFNotifyDeath = tick;
			break;
		}
		case 1:
		{
			ATFAdjustExperience = tick;
			break;
		}
		case 3:
		{
			ATFDestroy = tick;
			break;
		}
		case 6:
		{
			ATFFly = tick;
			break;
		}
		case 18:
		{
			DTFDuration = tick;
			break;
		}
		case 23:
		{
			DTFWhileAlive = tick;
			break;
		}
		case 28:
		{
			DTFWhileTargetNotInRange = tick;
			break;
		}
		case 21:
		{
			DTFIfNotFlying = tick;
			break;
		}
		case 27:
		{
			DTFWhileTargetInRange = tick;
			break;
		}
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Uses the same id table. A stored reset forward makes ResetAgent skip
	/// sender.ActiveAgent.Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 13:
		{
			ARFStop = reset;
			break;
		}
		case 15:
		{
			ARFWait = reset;
			break;
		}
		case 12:
		{
			ARFStartAnimation = reset;
			break;
		}
		case 7:
		{
			ARFFlyRandomDir = reset;
			break;
		}
		case 5:
		{
			ARFEvadeTarget = reset;
			break;
		}
		case 14:
		{
			ARFStopFlying = reset;
			break;
		}
		case 4:
		{
			ARFDieEffect = reset;
			break;
		}
		case 9:
		{
			ARFNotifyDeath = reset;
			break;
		}
		case 1:
		{
			ARFAdjustExperience = reset;
			break;
		}
		case 3:
		{
			ARFDestroy = reset;
			break;
		}
		case 6:
		{
			ARFFly = reset;
			break;
		}
		case 18:
		{
			DRFDuration = reset;
			break;
		}
		case 23:
		{
			DRFWhileAlive = reset;
			break;
		}
		case 28:
		{
			DRFWhileTargetNotInRange = reset;
			break;
		}
		case 21:
		{
			DRFIfNotFlying = reset;
			break;
		}
		case 27:
		{
			DRFWhileTargetInRange = reset;
			break;
		}
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Binds forwards by pairing each id with a name on the target through the base class; a null
	/// target is ignored. This table is where this class ties the numeric ids in TickAgent to
	/// action and decorator names.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
		base.ReflectForwards(target, 13, "StopAction");
		base.ReflectForwards(target, 15, "WaitAction");
		base.ReflectForwards(target, 12, "StartAnimationAction");
		base.ReflectForwards(target, 7, "FlyRandomDirAction");
		base.ReflectForwards(target, 5, "EvadeTargetAction");
		base.ReflectForwards(target, 14, "StopFlyingAction");
		base.ReflectForwards(target, 4, "DieEffectAction");
		base.ReflectForwards(target, 9, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 3, "DestroyAction");
		base.ReflectForwards(target, 6, "FlyAction");
		base.ReflectForwards(target, 18, "DurationDecorator");
		base.ReflectForwards(target, 23, "WhileAliveDecorator");
		base.ReflectForwards(target, 28, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target, 21, "IfNotFlyingDecorator");
		base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
	}
	
	/// <summary>
	/// Passes every forward field, all forty-eight, by reference together with target to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
	}
	
	#region Node Ticks
	/// <summary>
	/// Root sequence of node 1 then node 10. A child's Success advances idx0 but returns Running,
	/// so the next child starts on the following tick. For example: Tick1 succeeds (idx0 goes 0 to
	/// 1, Running), then later Tick10 succeeds (idx0 goes 1 to 2, the sequence resets, Success).
	/// Any Failure resets the sequence and fails.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		// Marks the node as ticked so Reset0 knows it has state to rewind.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
		case 0:
		{
			result = Tick1(sender);
			break;
		}
		case 1:
		{
			result = Tick10(sender);
			break;
		}
		// An idx0 outside 0 to 1 is treated as finished: the node resets and returns Success.
		default:
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		}
		
		switch(result)
		{
		case BehaveResult.Success:
		{
			idx0++;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset0(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	
	/// <summary>
	/// Resets both children regardless of idx0. The rst guard in each child skips any child not
	/// ticked since its last reset.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0)
			return;
		
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Decorator node over node 2 using decorator id 23. On decorator Success, the child runs and
	/// its result is returned. On decorator Failure, the node returns Success rather than Failure,
	/// so the root sequence moves on to node 10. On decorator Running, the child runs, is reset if
	/// it finished, and the node stays Running, repeating the child while the decorator reports
	/// Running.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true only on the first tick after a reset, which is what lets TickAgent run the
		// init forward exactly then.
		BehaveResult result = sender.TickAgent(23, init1, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 23;
		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick2(sender))
			{
				case BehaveResult.Success:
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				{
					Reset1(sender);
					return BehaveResult.Failure;
				}
				default:
				{
					init1 = false;
					return BehaveResult.Running;
				}
			}
		}
		case BehaveResult.Failure:
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick2(sender))
			{
			// A finished child is reset here instead of this node, so the decorator keeps its
			// state and init1 stays false.
			case BehaveResult.Success:
			{
				Reset2(sender);
				break;
			}
			case BehaveResult.Failure:
			{
				Reset2(sender);
				break;
			}
			}
			init1 = false;
			return BehaveResult.Running;
		}
		}
		
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent before its child. init1 goes back to true so the
	/// next tick counts as a first tick again.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1)
			return;
		
		init1 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.0f);
		Reset2(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Sequence of node 3 then node 5, stepping like Tick0. Each child completion takes its own
	/// tick, any Failure resets and fails, and finishing both gives Success.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2)
		{
		case 0:
		{
			result = Tick3(sender);
			break;
		}
		case 1:
		{
			result = Tick5(sender);
			break;
		}
		default:
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		}
		
		switch(result)
		{
		case BehaveResult.Success:
		{
			idx2++;
			if(idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	
	void Reset2(Tree sender)
	{
		if(!rst2)
			return;
		
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	
	/// <summary>
	/// Decorator id 21 over the single action node 4, with branch handling that matches Tick1. A
	/// decorator Failure again yields Success, letting the sequence in Tick2 advance to node 5.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(21, init3, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 21;
		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick4(sender))
			{
				case BehaveResult.Success:
				{
					Reset3(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				{
					Reset3(sender);
					return BehaveResult.Failure;
				}
				default:
				{
					init3 = false;
					return BehaveResult.Running;
				}
			}
		}
		case BehaveResult.Failure:
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick4(sender))
			{
			case BehaveResult.Success:
			{
				Reset4(sender);
				break;
			}
			case BehaveResult.Failure:
			{
				Reset4(sender);
				break;
			}
			}
			init3 = false;
			return BehaveResult.Running;
		}
		}
		
	}
	
	void Reset3(Tree sender)
	{
		if(!rst3)
			return;
		
		init3 = true;
		sender.ResetAgent(21, sender, string.Empty, 0.0f);
		Reset4(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Action leaf for id 6. init4 is cleared while the action reports Running and set again on any
	/// finish, so the next TickAgent call after a completion is a first tick.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(6, init4, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 6;
		init4 = result != BehaveResult.Running;
		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset4(sender);
			return BehaveResult.Success;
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
	
	/// <summary>
	/// Skipped unless the action was ticked since its last reset. Otherwise it asks the sender to
	/// reset id 6.
	/// </summary>
	void Reset4(Tree sender)
	{
		if(!rst4)
			return;
		
		init4 = true;
		sender.ResetAgent(6, sender, string.Empty, 0.0f);
		rst4 = false;
	}
	
	/// <summary>
	/// Sequence of node 6 then node 8, stepping like Tick0.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch(idx5)
		{
		case 0:
		{
			result = Tick6(sender);
			break;
		}
		case 1:
		{
			result = Tick8(sender);
			break;
		}
		default:
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		}
		
		switch(result)
		{
		case BehaveResult.Success:
		{
			idx5++;
			if(idx5 >= 2)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	
	void Reset5(Tree sender)
	{
		if(!rst5)
			return;
		
		idx5 = 0;
		Reset6(sender);
		Reset8(sender);
		rst5 = false;
	}
	
	/// <summary>
	/// Decorator id 28 over nested-tree node 7, with float parameter 10.0f readable through
	/// ActiveFloatParameter during the call. Reset6 passes the same value on reset. Otherwise it is
	/// handled like Tick1.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(28, init6, sender, string.Empty, 10.0f);
		sender.LastTickedDecorator = 28;
		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick7(sender))
			{
				case BehaveResult.Success:
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				{
					Reset6(sender);
					return BehaveResult.Failure;
				}
				default:
				{
					init6 = false;
					return BehaveResult.Running;
				}
			}
		}
		case BehaveResult.Failure:
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick7(sender))
			{
			case BehaveResult.Success:
			{
				Reset7(sender);
				break;
			}
			case BehaveResult.Failure:
			{
				Reset7(sender);
				break;
			}
			}
			init6 = false;
			return BehaveResult.Running;
		}
		}
		
	}
	
	void Reset6(Tree sender)
	{
		if(!rst6)
			return;
		
		init6 = true;
		sender.ResetAgent(28, sender, string.Empty, 10.0f);
		Reset7(sender);
		rst6 = false;
	}
	
	/// <summary>
	/// Runs the nested tree ref7 with the sender's active agent and data, passing the sender on as
	/// the nested tree's sender. Success or Failure resets ref7 so it starts from its root next
	/// time.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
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
	/// Rewinds ref7 only if it was ticked since its last reset.
	/// </summary>
	void Reset7(Tree sender)
	{
		if(!rst7)
			return;
		
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}
	
	/// <summary>
	/// Decorator id 27 over nested-tree node 9, also with float 10.0f; otherwise it matches Tick6.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(27, init8, sender, string.Empty, 10.0f);
		sender.LastTickedDecorator = 27;
		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick9(sender))
			{
				case BehaveResult.Success:
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure:
				{
					Reset8(sender);
					return BehaveResult.Failure;
				}
				default:
				{
					init8 = false;
					return BehaveResult.Running;
				}
			}
		}
		case BehaveResult.Failure:
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick9(sender))
			{
			case BehaveResult.Success:
			{
				Reset9(sender);
				break;
			}
			case BehaveResult.Failure:
			{
				Reset9(sender);
				break;
			}
			}
			init8 = false;
			return BehaveResult.Running;
		}
		}
		
	}
	
	/// <summary>
	/// Same order as Reset1: decorator 27 is reset with 10.0f, then the nested tree.
	/// </summary>
	void Reset8(Tree sender)
	{
		if(!rst8)
			return;
		
		init8 = true;
		sender.ResetAgent(27, sender, string.Empty, 10.0f);
		Reset9(sender);
		rst8 = false;
	}
	
	/// <summary>
	/// Same handling as Tick7, applied to ref9.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	
	void Reset9(Tree sender)
	{
		if(!rst9)
			return;
		
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}
	
	/// <summary>
	/// Second child of the root. It runs ref10 only after the node-1 branch has succeeded, with the
	/// same handling as Tick7.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
		case BehaveResult.Success:
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	
	/// <summary>
	/// Rewinds ref10 only if it was ticked since its last reset.
	/// </summary>
	void Reset10(Tree sender)
	{
		if(!rst10)
			return;
		
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	#endregion
}

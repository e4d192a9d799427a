/*
 * Runs a fixed behaviour tree, named by Name, over one agent. Tick stores the agent and data,
 * walks nested node methods from Tick0 down, then clears them again. Tick0 is a two-step sequence,
 * and each step is a decorator gate (ids 27 and 25) over a further two-step sequence. Those inner
 * sequences mix another decorator (id 28) with calls into four sub-tree objects. Decorators reach
 * game code through TickAgent and ResetAgent on the sender tree, which dispatch by id to delegates
 * set by the Set*Forward methods or by ReflectForwards. Per-node index and rst flags carry
 * progress between ticks until a Reset path clears them.
 */
using Behave;
using Behave.Runtime;

/// <summary>
/// Progress is held in instance fields, so an instance carries the position of one traversal from
/// one tick to the next.
/// </summary>
public class BTBehaviourLibraryDragonLordT37 : Behave.Runtime.Tree 
{
	// VARIABLE DEFINATIONS
	private int activeComponent = -1;
	/// <summary>
	/// Id of the action or decorator that TickAgent or ResetAgent is dispatching at the moment; it
	/// is -1 outside those calls.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// String and float arguments of the current TickAgent or ResetAgent call, readable through the
	/// Active*Parameter properties while a handler runs. TickAgent sets them back to empty and 0 on
	/// the way out.
	/// </summary>
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	/// <summary>
	/// Cast to and from int by ActiveContext; Reset returns it to Unknown.
	/// </summary>
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	/// <summary>
	/// activeAgent and activeData are non-null only during Tick or Reset. Sub-tree and decorator
	/// calls read them back through the sender's ActiveAgent and ActiveData.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Written through the LastTickedAction and LastTickedDecorator setters, which also copy the
	/// value into lastTicked. Reset sets both back to Unknown without touching lastTicked.
	/// </summary>
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// Set by SetActiveComponent to the sub-tree object of the node being ticked, or to null for
	/// any other node.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is on the stack; Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset arrives during a tick; Tick then performs that reset after its walk is
	/// finished.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument from the latest TickAgent call, exposed as TickInit. It keeps its
	/// value after the call returns.
	/// </summary>
	private bool init;
	/// <summary>
	/// Init flag for the decorator node in Tick1. It stays true until that node first returns
	/// Running, and Reset1 sets it true again.
	/// </summary>
	private bool init1 = true;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: StopAction stype: Action type: 18
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: StartAnimationAction stype: Action type: 17
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: WaitAction stype: Action type: 21
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: JumpAction stype: ImmediateAction type: 13
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: FlyAction stype: ImmediateAction type: 10
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: AttackWizardAction stype: Action type: 4
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: DragonSeekTargetAction stype: Action type: 7
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: StopFlyingAction stype: Action type: 19
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: SeekTargetAction stype: Action type: 15
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: AttackAction stype: Action type: 3
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: EvadeTargetAction stype: Action type: 9
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: FlyRandomDirAction stype: Action type: 11
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree action: FlyRandomDirHorisontalAction stype: Action type: 12
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree decorator: IfTargetHighDecorator dtype: Decorator type: 29
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree decorator: IfGroundedDecorator dtype: Decorator type: 26
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree decorator: DurationDecorator dtype: Decorator type: 24
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree decorator: IfRandomDecorator dtype: Decorator type: 28
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree decorator: IfNotFlyingDecorator dtype: Decorator type: 27
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	// lib: BehaviourLibraryDragonLord ref: ReferenceTree decorator: IfFlyingDecorator dtype: Decorator type: 25
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	// SUB TREE REFERENCES
	private bool init3 = true;
	/// <summary>
	/// Sub-tree objects owned by this instance and ticked from nodes 4, 5, 9 and 10. They are built
	/// with no-argument construction and receive agent, sender and data only when ticked.
	/// </summary>
	private BTBehaviourLibraryDragonLordT32 ref4 = new BTBehaviourLibraryDragonLordT32();
	private BTBehaviourLibraryDragonLordT29 ref5 = new BTBehaviourLibraryDragonLordT29();
	/// <summary>
	/// Index of the next child to run in the Tick0 sequence: 0 for Tick1, 1 for Tick6. Any other
	/// value makes Tick0 reset and report Success.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN records that node N has been ticked since its last reset. ResetN returns at once
	/// while it is false, so a reset walks only touched nodes and calls ResetAgent or a sub-tree
	/// Reset once per touch.
	/// </summary>
	private bool rst0;
	private bool rst1;
	/// <summary>
	/// Child index for the Tick2 sequence: 0 for Tick3, 1 for Tick5.
	/// </summary>
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	/// <summary>
	/// Init flag for the decorator node in Tick6; Reset6 sets it back to true.
	/// </summary>
	private bool init6 = true;
	private bool rst6;
	/// <summary>
	/// Child index for the Tick7 sequence: 0 for Tick8, 1 for Tick9.
	/// </summary>
	private int idx7;
	private bool rst7;
	private bool rst8;
	/// <summary>
	/// Init flag for the decorator node in Tick8; Reset8 sets it back to true.
	/// </summary>
	private bool init8 = true;
	private BTBehaviourLibraryDragonLordT30 ref9 = new BTBehaviourLibraryDragonLordT30();
	private BTBehaviourLibraryDragonLordT33 ref10 = new BTBehaviourLibraryDragonLordT33();
	private bool rst9;
	private bool rst10;
	/// <summary>
	/// Calls Core.Init before anything else, then Init with the agent. When reflectAgent is true it
	/// also passes the agent to ReflectForwards, which hands it to the base class together with
	/// each id and its action or decorator name.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT37(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Shorthand for the constructor above that always reflects the agent.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT37(Behave.Runtime.IAgent agent) 
        : this(agent, true) 
    { 
    }
	/// <summary>
	/// Only Core.Init runs here: no Init call and no reflection. Every forward slot stays null
	/// until a Set*Forward call fills it, so TickAgent falls back to sender.ActiveAgent.Tick for
	/// all ids.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT37()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions
    {
        get {
            return typeof(BLBehaviourLibraryDragonLord.ActionType);
        }
    }
	public override bool TickActive 
    { 
        get { 
            return tickActive; 
        } 
    }
	/// <summary>
	/// Values pass through as int casts in both directions.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
		}
	}
	public override float Frequency { get { return 3f; } }
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	public override string ActiveStringParameter 
    { 
        get { 
            return activeStringParameter; 
        } 
    }
	public override float ActiveFloatParameter 
    { 
        get { 
            return activeFloatParameter; 
        } 
    }
	public override Behave.Runtime.IAgent ActiveAgent 
    { 
        get { 
            return activeAgent; 
        } 
    }
	public override object ActiveData 
    { 
        get { 
            return activeData; 
        } 
    }
	public override int LastTicked 
    { 
        get { 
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
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			// Setting the action also overwrites lastTicked, so LastTicked reports whichever of
			// action or decorator was set most recently.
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
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime 
    { 
        get { 
            return lastTickTime; 
        } 
    }
	public override string Name	{ get { return "PHOENIX/PhoenixTargetInRange"; } }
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
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	////////////////////////////////////////////////////////
	// ASSET
	////////////////////////////////////////////////////////
	public override int DataSize { get { return 2741; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData
	{
		get 
		{ 
			return null;
		}
	}
	/// <summary>
	/// The setter discards its value, so Plugged reads true whatever is assigned.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	////////////////////////////////////////////////////////
	// SET ACTIVE COMPONENT
	////////////////////////////////////////////////////////
	private void SetActiveComponent(int id)
	{
		// Records the node number first, then maps only the sub-tree nodes 4, 5, 9 and 10 to their
		// objects. For example, SetActiveComponent(3) leaves activeComponent at 3 and
		// activeReferenceTree null, while SetActiveComponent(9) selects ref9.
		activeComponent = id;
		switch (id)
		{
		case 4: activeReferenceTree = ref4; break;
		case 5: activeReferenceTree = ref5; break;
		case 9: activeReferenceTree = ref9; break;
		case 10: activeReferenceTree = ref10; break;
		default: activeReferenceTree = null; break;
		}
	}
	
	////////////////////////////////////////////////////////
	// TICKING
	////////////////////////////////////////////////////////
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Publishes agent, data and time for the length of the walk. Handlers and sub-trees read
		// them through ActiveAgent and ActiveData on this tree when it is the sender.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		// The caller's sender, not this, is passed down, so the decorator ids in the nodes are
		// dispatched through the sender's TickAgent and ResetAgent. When this tree is ticked as a
		// sub-tree, the outer tree's delegates handle them.
		Behave.Runtime.BehaveResult result = Tick0(sender);
		// Cleared before the deferred reset, so the tree holds no agent or data between ticks;
		// Reset sets them again itself.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested from inside the walk was only flagged. It runs here, with the same
		// agent, sender and data, once tickActive is false.
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Deferring keeps the idx and rst state intact while Tick0 is still reading it; the call
		// returns with nothing reset yet.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades down only through nodes whose rst flag is set.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// After the node state, the last-ticked and context values go back to Unknown.
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Result starts as Success, but every listed id overwrites it and the default branch sets
		// Failure, so this first value is never returned.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		// this.init is needed because the parameter has the same name as the field.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each case first tries the handler's init delegate when init is true. A Running reply
		// ends the call with Running and skips the tick delegate, while any other reply falls
		// through to the tick delegate in the same call. With no tick delegate, the sender's agent
		// ticks instead.
		switch (id)
		{
		case 18: 
			{
				// Example: with init true, AIFStop returns Success, so ATFStop runs and its result
				// is returned. With init false, AIFStop is not called at all.
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// Fallback when no tick forward is bound. It reads the sender's ActiveAgent,
					// which this class sets only during Tick or Reset.
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 17: 
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 21: 
			{
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 13: 
			{
				if (init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 10: 
			{
				if (init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 4: 
			{
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFAttackWizard != null)
				{
					result = ATFAttackWizard(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 7: 
			{
				if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFDragonSeekTarget != null)
				{
					result = ATFDragonSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 19: 
			{
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFStopFlying != null)
				{
					result = ATFStopFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 15: 
			{
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 3: 
			{
				if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 9: 
			{
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 11: 
			{
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 12: 
			{
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					result = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		// Decorator ids use the same three-step dispatch with the D-prefixed slots.
		case 29: 
			{
				if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (DTFIfTargetHigh != null)
				{
					result = DTFIfTargetHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 26: 
			{
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (DTFIfGrounded != null)
				{
					result = DTFIfGrounded(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 24: 
			{
				if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 28: 
			{
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 27: 
			{
				if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (DTFIfNotFlying != null)
				{
					result = DTFIfNotFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case 25: 
			{
				if (init && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Running)
				{
					result = Behave.Runtime.BehaveResult.Running;
				}
				else if (DTFIfFlying != null)
				{
					result = DTFIfFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		// An id with no case logs an error and fails the node instead of throwing.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		
		// Cleanup runs after every branch, so the active id and parameters are visible to the
		// handler only during the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// A bound reset delegate replaces the agent's own Reset for that id: the case calls it and
		// returns early. Ids without a bound delegate, and ids with no case, break out to
		// sender.ActiveAgent.Reset.
		switch (id)
		{
		case 18: 
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 17: 
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 21: 
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 13: 
			{
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 10: 
			{
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 4: 
			{
				if (ARFAttackWizard != null)
				{
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 7: 
			{
				if (ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 19: 
			{
				if (ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 15: 
			{
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 3: 
			{
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 9: 
			{
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 11: 
			{
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 12: 
			{
				if (ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 29: 
			{
				if (DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 26: 
			{
				if (DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 24: 
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 28: 
			{
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 27: 
			{
				if (DRFIfNotFlying != null)
				{
					DRFIfNotFlying(sender);
					activeID = -1;
					return;
				}
			}
			break;
		case 25: 
			{
				if (DRFIfFlying != null)
				{
					DRFIfFlying(sender);
					activeID = -1;
					return;
				}
			}
			break;
		}
		// Example: id 28 with DRFIfRandom null reaches this line, and the sender's agent resets
		// itself.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 18: AIFStop = init; break;
		case 17: AIFStartAnimation = init; break;
		case 21: AIFWait = init; break;
		case 13: AIFJump = init; break;
		case 10: AIFFly = init; break;
		case 4: AIFAttackWizard = init; break;
		case 7: AIFDragonSeekTarget = init; break;
		case 19: AIFStopFlying = init; break;
		case 15: AIFSeekTarget = init; break;
		case 3: AIFAttack = init; break;
		case 9: AIFEvadeTarget = init; break;
		case 11: AIFFlyRandomDir = init; break;
		case 12: AIFFlyRandomDirHorisontal = init; break;
		case 29: DIFIfTargetHigh = init; break;
		case 26: DIFIfGrounded = init; break;
		case 24: DIFDuration = init; break;
		case 28: DIFIfRandom = init; break;
		case 27: DIFIfNotFlying = init; break;
		case 25: DIFIfFlying = init; break;
		default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Same contract as SetInitForward, but it fills the T slot that TickAgent calls on every
		// tick.
		switch (id)
		{
		case 18: ATFStop = tick; break;
		case 17: ATFStartAnimation = tick; break;
		case 21: ATFWait = tick; break;
		case 13: ATFJump = tick; break;
		case 10: ATFFly = tick; break;
		case 4: ATFAttackWizard = tick; break;
		case 7: ATFDragonSeekTarget = tick; break;
		case 19: ATFStopFlying = tick; break;
		case 15: ATFSeekTarget = tick; break;
		case 3: ATFAttack = tick; break;
		case 9: ATFEvadeTarget = tick; break;
		case 11: ATFFlyRandomDir = tick; break;
		case 12: ATFFlyRandomDirHorisontal = tick; break;
		case 29: DTFIfTargetHigh = tick; break;
		case 26: DTFIfGrounded = tick; break;
		case 24: DTFDuration = tick; break;
		case 28: DTFIfRandom = tick; break;
		case 27: DTFIfNotFlying = tick; break;
		case 25: DTFIfFlying = tick; break;
		default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Same contract again for the R slot that ResetAgent calls in place of the agent's own
		// Reset.
		switch (id)
		{
		case 18: ARFStop = reset; break;
		case 17: ARFStartAnimation = reset; break;
		case 21: ARFWait = reset; break;
		case 13: ARFJump = reset; break;
		case 10: ARFFly = reset; break;
		case 4: ARFAttackWizard = reset; break;
		case 7: ARFDragonSeekTarget = reset; break;
		case 19: ARFStopFlying = reset; break;
		case 15: ARFSeekTarget = reset; break;
		case 3: ARFAttack = reset; break;
		case 9: ARFEvadeTarget = reset; break;
		case 11: ARFFlyRandomDir = reset; break;
		case 12: ARFFlyRandomDirHorisontal = reset; break;
		case 29: DRFIfTargetHigh = reset; break;
		case 26: DRFIfGrounded = reset; break;
		case 24: DRFDuration = reset; break;
		case 28: DRFIfRandom = reset; break;
		case 27: DRFIfNotFlying = reset; break;
		case 25: DRFIfFlying = reset; break;
		default: return false;
		}
		return true;
	}
	
    public override void ReflectForwards(object target)
    {
        // A null target does nothing. Otherwise each of the 19 ids that TickAgent dispatches is
        // passed once, with its action or decorator name, to the base overload.
        if (target != null)
        {
            base.ReflectForwards(target, 18, "StopAction");
            base.ReflectForwards(target, 17, "StartAnimationAction");
            base.ReflectForwards(target, 21, "WaitAction");
            base.ReflectForwards(target, 13, "JumpAction");
            base.ReflectForwards(target, 10, "FlyAction");
            base.ReflectForwards(target, 4, "AttackWizardAction");
            base.ReflectForwards(target, 7, "DragonSeekTargetAction");
            base.ReflectForwards(target, 19, "StopFlyingAction");
            base.ReflectForwards(target, 15, "SeekTargetAction");
            base.ReflectForwards(target, 3, "AttackAction");
            base.ReflectForwards(target, 9, "EvadeTargetAction");
            base.ReflectForwards(target, 11, "FlyRandomDirAction");
            base.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
            base.ReflectForwards(target, 29, "IfTargetHighDecorator");
            base.ReflectForwards(target, 26, "IfGroundedDecorator");
            base.ReflectForwards(target, 24, "DurationDecorator");
            base.ReflectForwards(target, 28, "IfRandomDecorator");
            base.ReflectForwards(target, 27, "IfNotFlyingDecorator");
            base.ReflectForwards(target, 25, "IfFlyingDecorator");
        }
    }

    public override void ResetForwards(object target)
    {
        // Each of the 57 slots goes through Resources.ClearDelegate with the target, covering I, T
        // and R for all 19 ids.
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
    }

	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Marks the root as touched before anything else, so a later Reset0 is not skipped even
		// when a child fails on its first tick.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		// Sequence over Tick1 then Tick6, resuming at idx0 on each tick.
		switch (idx0)
		{
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick6(sender);
			break;
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			// A child success advances the index but returns Running, so the next child waits for
			// the next tick. Trace: idx0 0 and Tick1 Success gives idx0 1 and Running; on the next
			// tick Tick6 Success gives idx0 2, then Reset0 and Success.
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			// Any failing child fails the whole sequence and rewinds it to Tick1.
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running from the child is passed up unchanged, with idx0 kept for the next tick.
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) return;
		// Both children are reset whichever one ran; their own rst guards turn the untouched one
		// into a no-op.
		idx0 = 0;
		Reset1(sender);
		Reset6(sender);
		rst0 = false;
	}


	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Dispatches decorator 27 through the sender with init1, so its init delegate is offered
		// only on the first tick after Reset1.
		Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(27, init1, sender, string.Empty, 0.0f);
		// Set after the call, so the decorator's handler still sees the previous
		// LastTickedDecorator value while it runs.
		sender.LastTickedDecorator = 27;
		switch (decoratorResult)
		{
			// On Success the child sequence Tick2 runs, and a finished child result becomes this
			// node's result after a reset.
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
				// The child is still running, so the decorator is ticked again next time, now with
				// init false.
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			// A failing decorator skips the child and reports Success, so Tick0 moves on to Tick6
			// rather than failing.
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		// Any other decorator result, such as Running, still ticks the child. A finished child is
		// reset, and the node stays Running whatever the child returned.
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

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		// Reset order: the init flag goes back to true, then the decorator is reset through the
		// sender, then the child sequence.
		init1 = true;
		sender.ResetAgent(27, sender, string.Empty, 0.0f);
		Reset2(sender);
		rst1 = false;
	}
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		// Sequence over Tick3 then Tick5 with the same stepping as Tick0: one child per tick, with
		// idx2 advancing on Success.
		switch (idx2)
		{
		case 0:
			result = Tick3(sender);
			break;
		case 1:
			result = Tick5(sender);
			break;
		default:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx2++;
			if (idx2 >= 2)
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}


	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Decorator 28 with float parameter 0.2. Reset3 passes the same 0.2, so the handler gets
		// matching arguments on tick and on reset.
		Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(28, init3, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 28;
		switch (decoratorResult)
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
			// Failure here yields Success, so Tick2 advances to ref5 without having run ref4.
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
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

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(28, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{

		rst4 = true;
		SetActiveComponent(4);
		// Ticks sub-tree ref4 with the sender's current agent and data, and with the sender itself
		// as its sender.
		Behave.Runtime.BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		// A finished sub-tree is reset straight away, so its next entry starts fresh.
		case Behave.Runtime.BehaveResult.Success:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		// Reset passes the same three values, read from the sender at reset time.
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}

	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{

		rst5 = true;
		SetActiveComponent(5);
		// Second step of Tick2; its success completes that sequence on the following tick check.
		Behave.Runtime.BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}

	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Decorator 25 gates the second half of Tick0 in the same way that 27 gates the first.
		Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(25, init6, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 25;
		switch (decoratorResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick7(sender))
				{
				case Behave.Runtime.BehaveResult.Success:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
			// Failure lets Tick0 finish with Success, given that Tick1 had already succeeded.
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (Tick7(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		case Behave.Runtime.BehaveResult.Failure:
			Reset7(sender);
			break;
		}
		init6 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(25, sender, string.Empty, 0.0f);
		Reset7(sender);
		rst6 = false;
	}
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		// Here the decorated node comes first: Tick8 (decorator 28 over ref10), then Tick9 (ref9).
		switch (idx7)
		{
		case 0:
			result = Tick8(sender);
			break;
		case 1:
			result = Tick9(sender);
			break;
		default:
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx7++;
			if (idx7 >= 2)
			{
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) return;
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		rst7 = false;
	}


	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Same decorator id and 0.2 parameter as Tick3, so both nodes use the same delegate slots;
		// only init8 and rst8 keep the two nodes apart.
		Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(28, init8, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 28;
		switch (decoratorResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick10(sender))
				{
				case Behave.Runtime.BehaveResult.Success:
					Reset8(sender);
					return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure:
					Reset8(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
				init8 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		// As in Tick1, a non-Success, non-Failure decorator result still ticks the child and keeps
		// this node Running.
		switch (Tick10(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		case Behave.Runtime.BehaveResult.Failure:
			Reset10(sender);
			break;
		}
		init8 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(28, sender, string.Empty, 0.2f);
		Reset10(sender);
		rst8 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{

		rst9 = true;
		SetActiveComponent(9);
		// Last step of Tick7; ref9 only runs after the Tick8 node has succeeded or its decorator
		// has failed.
		Behave.Runtime.BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9) return;
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}

	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{

		rst10 = true;
		SetActiveComponent(10);
		// Child of the Tick8 decorator; Reset8 reaches Reset10 directly.
		Behave.Runtime.BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10) return;
		// Like the other sub-tree resets, this reads agent and data from the sender, which are
		// non-null only while the sender is inside Tick or Reset.
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

}

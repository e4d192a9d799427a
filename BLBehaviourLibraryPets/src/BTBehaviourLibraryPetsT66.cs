/*
 * Drives one agent through a fixed behaviour tree. A root sequence ticks action 23
 * (StartAnimationAction, given "Run"), then action 8 (DragonSeekTargetAction, given 2), then
 * decorator 39 (IfTargetHighDecorator) guarding a Jump (16) then Fly (12) sequence, and last the
 * sub-tree held in ref7. Tick publishes the agent and data, then Tick0 walks the private node
 * methods, and each leaf or decorator calls sender.TickAgent with its id. TickAgent and ResetAgent
 * route each id to a delegate stored through SetInitForward, SetTickForward or SetResetForward, or
 * else to sender.ActiveAgent's own Tick or Reset. The idx, init and rst fields keep the position
 * between calls, so a Running result resumes on the next Tick; Reset clears them, and if it is
 * called during a Tick it waits until that Tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT66 : Tree
{
	/// <summary>
	/// The active* fields hold per-call context. Tick fills activeAgent and activeData for the
	/// whole walk and nulls them afterwards. TickAgent fills activeID and the two parameters for
	/// one dispatch and restores them to -1, empty and 0 on return.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private System.Object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick, before any node runs, and exposed as
	/// LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds the
	/// integer of whichever was assigned most recently; the node methods assign these on sender.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only between the start and the end of Tick; Reset reads it to decide whether to run now
	/// or to set resetRequest and wait.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by Reset when it is called while tickActive is true; Tick checks it after Tick0 returns
	/// and performs the reset then, so Reset0 does not run in the middle of Tick0.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Mirrors the init argument of the latest TickAgent call and is exposed as TickInit; the
	/// parameter of the same name shadows it, hence the this.init assignment there.
	/// </summary>
	private bool init;
	// cached TickForward & ResetForward delegates
	private TickForward AIFStop;
	/// <summary>
	/// Each node id owns three slots: an init forward (AIF/DIF) consulted only when TickAgent gets
	/// init true, a tick forward (ATF/DTF), and a reset forward (ARF/DRF) used by ResetAgent. A
	/// null slot makes TickAgent or ResetAgent fall back to sender.ActiveAgent.
	/// </summary>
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
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	/// <summary>
	/// Index of the node method most recently entered, set by SetActiveComponent; it is -1 until
	/// the first Tick. These indices (0 to 7) are this tree's node numbers, not the ids passed to
	/// TickAgent.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Inside TickAgent this holds the id being dispatched; TickAgent puts it back to -1 before
	/// returning.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Unknown is also the value Reset restores here and in the two last-ticked fields below.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	// Local state variables for BehaviourTrees
	private bool init1 = true;
	/// <summary>
	/// Together with init1 above, these are per-node init flags for nodes 1, 2, 3, 5 and 6. Each
	/// starts true, so the first TickAgent call for a node passes init true. A pass that returns
	/// Running sets the flag false, and finishing or resetting the node sets it back to true.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	// Sub-BehaviourTrees
	private BTBehaviourLibraryPetsT63 ref7 = new BTBehaviourLibraryPetsT63();
    // Index and running state for Composites
	private int idx0;
	/// <summary>
	/// rstN is set when node N is ticked and cleared when ResetN runs. Each ResetN returns at once
	/// while its flag is false, so cascading resets only call ResetAgent for nodes used since their
	/// last reset. idx0, just above, is the root sequence position: 0 Tick1, 1 Tick2, 2 Tick3, 3
	/// Tick7.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	/// <summary>
	/// Child index for the inner sequence Tick4: 0 for the Jump leaf (Tick5), 1 for the Fly leaf
	/// (Tick6).
	/// </summary>
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;

	/// <summary>
	/// Only Core.Init runs here, so no agent is passed to Init and every forward slot stays null
	/// until the Set*Forward methods or ReflectForwards fill them.
	/// </summary>
	internal BTBehaviourLibraryPetsT66 ()
	{
		Core.Init ();
	}

	internal BTBehaviourLibraryPetsT66 (IAgent agent, bool reflectAgent)
	{
		Core.Init ();
		// Init(agent) runs before ReflectForwards. When reflectAgent is false the forward slots
		// stay null, and TickAgent and ResetAgent fall back to the agent's own Tick and Reset.
		Init (agent);
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}

	/// <summary>
	/// Same as passing reflectAgent true, so ReflectForwards(agent) runs during construction.
	/// </summary>
	internal BTBehaviourLibraryPetsT66 (IAgent agent) : this(agent, true)
	{
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override string ToString () { return Name; }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Stored as the library's ContextType enum; the int assigned here is cast as is (an enum cast
	/// does no range check), and Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3.0f; } }
	public override int ActiveComponent { get { return activeComponent; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override bool TickInit { get { return init; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either last-ticked property also overwrites lastTicked. For example, setting action
	/// 16 and then decorator 39 leaves LastTicked at 39.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override int DataSize { get { return 276; } }
	public override bool DebugAvailable { get { return false; } }
	public override string Name { get { return "FLYING/DragonChaseEnemy"; } }
	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always reports true; any assigned value is discarded.
	/// </summary>
	public override bool Plugged { get { return true; } set { return; } }

	// update active component on SubTree traversal
	private void SetActiveComponent (int id)
	{
		// Node 7 is the only reference node, so ActiveReferenceTree points at ref7 while it is
		// entered and is null for every other node. Nothing resets activeComponent after the walk,
		// so it keeps the last node entered.
		activeComponent = id;
		switch (id) {
		case 7:
			activeReferenceTree = ref7;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}


	public override BehaveResult Tick (IAgent agent, Tree sender, System.Object data)
	{
		// Publish the agent and data first so ActiveAgent and ActiveData are set for everything
		// Tick0 reaches.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// A Running result means the walk stopped partway; the idx, init and rst fields hold the
		// position for the next Tick.
		BehaveResult ret = Tick0 (sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called during Tick0 only set resetRequest. It runs here, after tickActive is
		// cleared so it is not deferred again, and after ret was captured so the returned result
		// still reflects the walk.
		if (resetRequest) {
			Reset (agent, sender, data);
		}
		return ret;
	}

	public override void Reset (IAgent agent, Tree sender, System.Object data)
	{
		// Deferral: resetting inside a tick would zero idx and init fields that node methods
		// further up the stack are still using.
		if (tickActive) {
			resetRequest = true;
			return;
		} else {
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			// Reset0 cascades through every ticked node, calling ResetAgent for leaves and
			// decorators and ref7.Reset for the sub-tree, with activeAgent and activeData set for
			// the duration.
			Reset0 (sender);
			activeData = null;
			activeAgent = null;
			// After a reset, LastTickedAction, LastTickedDecorator and ActiveContext report
			// Unknown; lastTicked itself is left unchanged.
			lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		}
	}

	/// <summary>
	/// Dispatches one node's tick by id. For the duration of the call, the caller's init flag,
	/// string and float are stored so the forward or agent can read them through TickInit,
	/// ActiveStringParameter and ActiveFloatParameter.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
	BehaveResult ret = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.'Pet AI'.StopAction
		case 25:
			// Every case follows one pattern. With init true and an init forward present, a
			// Failure from it ends the call with Failure and the tick forward is skipped. Any
			// other init result falls through to the tick forward, or to the agent's Tick when no
			// tick forward is set. With init false, the init forward is not called.
			if (init && AIFStop != null && AIFStop (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFStop != null) {
					ret = ATFStop (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 0.'Pet AI'.StartAnimationAction
		case 23:
			if (init && AIFStartAnimation != null && AIFStartAnimation (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFStartAnimation != null) {
					ret = ATFStartAnimation (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 0.'Pet AI'.WaitAction
		case 29:
			if (init && AIFWait != null && AIFWait (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFWait != null) {
					ret = ATFWait (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 1.'Pet AI'.AttackAction
		case 1:
			if (init && AIFAttack != null && AIFAttack (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFAttack != null) {
					ret = ATFAttack (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 1.'Pet AI'.EnableBreathAction
		case 9:
			if (init && AIFEnableBreath != null && AIFEnableBreath (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFEnableBreath != null) {
					ret = ATFEnableBreath (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Sequence 0.'Pet AI'.EvadeTargetAction
		case 10:
			if (init && AIFEvadeTarget != null && AIFEvadeTarget (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFEvadeTarget != null) {
					ret = ATFEvadeTarget (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 1.JumpAction
		case 16:
			if (init && AIFJump != null && AIFJump (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFJump != null) {
					ret = ATFJump (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 0.FlyAction
		case 12:
			if (init && AIFFly != null && AIFFly (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFFly != null) {
					ret = ATFFly (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 0.'Pet AI'.DragonSeekTargetAction
		case 8:
			if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (ATFDragonSeekTarget != null) {
					ret = ATFDragonSeekTarget (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.IfRandomDecorator
		case 38:
			if (init && DIFIfRandom != null && DIFIfRandom (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (DTFIfRandom != null) {
					ret = DTFIfRandom (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.DurationDecorator
		case 32:
			if (init && DIFDuration != null && DIFDuration (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (DTFDuration != null) {
					ret = DTFDuration (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.IfTargetHighDecorator
		case 39:
			if (init && DIFIfTargetHigh != null && DIFIfTargetHigh (sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			} else {if (DTFIfTargetHigh != null) {
					ret = DTFIfTargetHigh (sender);
					} else {
					ret = sender.ActiveAgent.Tick(sender);
					}
			}
			break;
			
		default:
			// An unknown id logs an error and fails. A leaf treats this like any Failure: it
			// resets, and the enclosing sequence fails.
			Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
			ret = BehaveResult.Failure;
			break;
		}
		// Restored even after a Failure, so ActiveID reads -1 between dispatches; init keeps the
		// value from this call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return ret;
	}

	/// <summary>
	/// Dispatches a node reset by id. Unlike TickAgent, an id without a case is not logged; it goes
	/// to the agent's Reset, the same as a known id with no reset forward.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 0.'Pet AI'.WaitAction
		case 29:
			// With a reset forward set, only activeID is cleared afterwards, so
			// ActiveStringParameter and ActiveFloatParameter keep the values passed here until the
			// next call. The agent fallback clears all three.
			if (ARFWait != null) {
				ARFWait (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 0.'Pet AI'.StartAnimationAction
		case 23:
			if (ARFStartAnimation != null) {
				ARFStartAnimation (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 1.'Pet AI'.AttackAction
		case 1:
			if (ARFAttack != null) {
				ARFAttack (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 1.'Pet AI'.EnableBreathAction
		case 9:
			if (ARFEnableBreath != null) {
				ARFEnableBreath (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Sequence 0.'Pet AI'.EvadeTargetAction
		case 10:
			if (ARFEvadeTarget != null) {
				ARFEvadeTarget (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 1.JumpAction
		case 16:
			if (ARFJump != null) {
				ARFJump (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 0.FlyAction
		case 12:
			if (ARFFly != null) {
				ARFFly (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 0.'Pet AI'.DragonSeekTargetAction
		case 8:
			if (ARFDragonSeekTarget != null) {
				ARFDragonSeekTarget (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.IfRandomDecorator
		case 38:
			if (DRFIfRandom != null) {
				DRFIfRandom (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.DurationDecorator
		case 32:
			if (DRFDuration != null) {
				DRFDuration (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.IfTargetHighDecorator
		case 39:
			if (DRFIfTargetHigh != null) {
				DRFIfTargetHigh (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.'Pet AI'.StopAction
		case 25:
			if (ARFStop != null) {
				ARFStop (sender);
				activeID = -1;
			}
			else {
				sender.ActiveAgent.Reset (sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
			}
			break;

		default:
			sender.ActiveAgent.Reset (sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			break;
		}
	}

	/// <summary>
	/// Stores the delegate for a known id and returns true; any other id leaves every slot
	/// untouched and returns false. Passing null empties the slot, so that id falls back to the
	/// agent again.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch (id) {
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.'Pet AI'.StopAction
		case 25:
			AIFStop = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 0.'Pet AI'.StartAnimationAction
		case 23:
			AIFStartAnimation = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 0.'Pet AI'.WaitAction
		case 29:
			AIFWait = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 1.'Pet AI'.AttackAction
		case 1:
			AIFAttack = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 1.'Pet AI'.EnableBreathAction
		case 9:
			AIFEnableBreath = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Sequence 0.'Pet AI'.EvadeTargetAction
		case 10:
			AIFEvadeTarget = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 1.JumpAction
		case 16:
			AIFJump = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 0.FlyAction
		case 12:
			AIFFly = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 0.'Pet AI'.DragonSeekTargetAction
		case 8:
			AIFDragonSeekTarget = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.IfRandomDecorator
		case 38:
			DIFIfRandom = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.DurationDecorator
		case 32:
			DIFDuration = init;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.IfTargetHighDecorator
		case 39:
			DIFIfTargetHigh = init;
			break;
		
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id table as SetInitForward; a stored tick forward replaces the agent's Tick
	/// for that id in TickAgent.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id) {
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.'Pet AI'.StopAction
		case 25:
			ATFStop = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 0.'Pet AI'.StartAnimationAction
		case 23:
			ATFStartAnimation = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 0.'Pet AI'.WaitAction
		case 29:
			ATFWait = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 1.'Pet AI'.AttackAction
		case 1:
			ATFAttack = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 1.'Pet AI'.EnableBreathAction
		case 9:
			ATFEnableBreath = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Sequence 0.'Pet AI'.EvadeTargetAction
		case 10:
			ATFEvadeTarget = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 1.JumpAction
		case 16:
			ATFJump = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 0.FlyAction
		case 12:
			ATFFly = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 0.'Pet AI'.DragonSeekTargetAction
		case 8:
			ATFDragonSeekTarget = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.IfRandomDecorator
		case 38:
			DTFIfRandom = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.DurationDecorator
		case 32:
			DTFDuration = tick;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.IfTargetHighDecorator
		case 39:
			DTFIfTargetHigh = tick;
			break;
		
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id table; a stored reset forward replaces the agent's Reset for that id in
	/// ResetAgent.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id) {
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.'Pet AI'.StopAction
		case 25:
			ARFStop = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 0.'Pet AI'.StartAnimationAction
		case 23:
			ARFStartAnimation = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 0.'Pet AI'.WaitAction
		case 29:
			ARFWait = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 1.'Pet AI'.AttackAction
		case 1:
			ARFAttack = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.Sequence 1.'Pet AI'.EnableBreathAction
		case 9:
			ARFEnableBreath = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Sequence 0.'Pet AI'.EvadeTargetAction
		case 10:
			ARFEvadeTarget = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 1.JumpAction
		case 16:
			ARFJump = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.2.Any 1.Sequence 0.FlyAction
		case 12:
			ARFFly = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.Sequence 0.'Pet AI'.DragonSeekTargetAction
		case 8:
			ARFDragonSeekTarget = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Repeater 5.1.IfRandomDecorator
		case 38:
			DRFIfRandom = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.Decorator 3.DurationDecorator
		case 32:
			DRFDuration = reset;
			break;
		
		// For BehaviourTree 'FLYING/DragonChaseEnemy'.Sub 0.Sequence 2.IfTargetHighDecorator
		case 39:
			DRFIfTargetHigh = reset;
			break;
		
		default:
			return false;
		}
		return true;
	}

	public override void ReflectForwards (object target)
	{
		// A null target does nothing; otherwise each of the twelve ids is paired with its name
		// string and handed to the base ReflectForwards overload.
		if (target != null) {
			ReflectForwards (target, 25, "StopAction"); // stop
			ReflectForwards (target, 23, "StartAnimationAction"); // startAnimation
			ReflectForwards (target, 29, "WaitAction"); // wait
			ReflectForwards (target, 1, "AttackAction"); // attack
			ReflectForwards (target, 9, "EnableBreathAction"); // enableBreath
			ReflectForwards (target, 10, "EvadeTargetAction"); // evadeTarget
			ReflectForwards (target, 16, "JumpAction"); // jump
			ReflectForwards (target, 12, "FlyAction"); // fly
			ReflectForwards (target, 8, "DragonSeekTargetAction"); // dragonSeekTarget
			ReflectForwards (target, 38, "IfRandomDecorator"); // ifRandom
			ReflectForwards (target, 32, "DurationDecorator"); // duration
			ReflectForwards (target, 39, "IfTargetHighDecorator"); // ifTargetHigh
		}
	}

	public override void ResetForwards (object target)
	{
		// Each of the 36 forward slots (three for each of the twelve ids) is passed by ref,
		// together with target, to Resources.ClearDelegate.
		Resources.ClearDelegate<TickForward> (ref AIFStop, target); // stop
		Resources.ClearDelegate<TickForward> (ref ATFStop, target);
		Resources.ClearDelegate<ResetForward> (ref ARFStop, target);
		Resources.ClearDelegate<TickForward> (ref AIFStartAnimation, target); // startAnimation
		Resources.ClearDelegate<TickForward> (ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward> (ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward> (ref AIFWait, target); // wait
		Resources.ClearDelegate<TickForward> (ref ATFWait, target);
		Resources.ClearDelegate<ResetForward> (ref ARFWait, target);
		Resources.ClearDelegate<TickForward> (ref AIFAttack, target); // attack
		Resources.ClearDelegate<TickForward> (ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward> (ref ARFAttack, target);
		Resources.ClearDelegate<TickForward> (ref AIFEnableBreath, target); // enableBreath
		Resources.ClearDelegate<TickForward> (ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward> (ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward> (ref AIFEvadeTarget, target); // evadeTarget
		Resources.ClearDelegate<TickForward> (ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward> (ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward> (ref AIFJump, target); // jump
		Resources.ClearDelegate<TickForward> (ref ATFJump, target);
		Resources.ClearDelegate<ResetForward> (ref ARFJump, target);
		Resources.ClearDelegate<TickForward> (ref AIFFly, target); // fly
		Resources.ClearDelegate<TickForward> (ref ATFFly, target);
		Resources.ClearDelegate<ResetForward> (ref ARFFly, target);
		Resources.ClearDelegate<TickForward> (ref AIFDragonSeekTarget, target); // dragonSeekTarget
		Resources.ClearDelegate<TickForward> (ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward> (ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward> (ref DIFIfRandom, target); // ifRandom
		Resources.ClearDelegate<TickForward> (ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward> (ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward> (ref DIFDuration, target); // duration
		Resources.ClearDelegate<TickForward> (ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward> (ref DRFDuration, target);
		Resources.ClearDelegate<TickForward> (ref DIFIfTargetHigh, target); // ifTargetHigh
		Resources.ClearDelegate<TickForward> (ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward> (ref DRFIfTargetHigh, target);
	}

  	#region Tick functions

	// Private Composite - Tick
	// Sequence
	private BehaveResult Tick0 (
		Tree sender)
	{
		// Root sequence over Tick1, Tick2, Tick3 and Tick7 at idx0 0 to 3. A child's Success
		// advances idx0, a Failure resets the whole sequence and fails, and a Running result
		// returns Running with idx0 kept.
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0) {
		case 0:
			switch (Tick1 (sender)) {
			case BehaveResult.Success:
				// The leaf already reset itself on Success, so this call returns at once on the
				// cleared rst1 flag; the same holds for the later children.
				Reset1(sender);
				
				break;
			case BehaveResult.Failure:
				// Reset0 also reaches the child that just failed; that child reset itself already,
				// so its rst flag makes the second reset do nothing.
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 1:
			switch (Tick2 (sender)) {
			case BehaveResult.Success:
				Reset2(sender);
				
				break;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 2:
			switch (Tick3 (sender)) {
			case BehaveResult.Success:
				Reset3(sender);
				
				break;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 3:
			switch (Tick7 (sender)) {
			case BehaveResult.Success:
				Reset7(sender);
				
				break;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		default:
			// Error state, should never enter this
			Reset0(sender);
			return BehaveResult.Success;
		}
		// Sequence
		++idx0;
		// After the fourth child succeeds, idx0 reaches 4: the sequence resets and reports
		// Success, so the next Tick starts again at child 0.
		if (idx0 >= 4) {
			Reset0(sender);
			return BehaveResult.Success;
		}
		// Only the step from child 0 to child 1 continues in the same call. Example: Tick1
		// succeeds, idx0 becomes 1, and the recursive call runs Tick2; if that succeeds, idx0
		// becomes 2 and Running is returned, so Tick3 waits for the next Tick.
		if (idx0 == 1) {
			return Tick0(sender);
		}
		// Later steps stop here, so Tick3 and Tick7 each begin on a fresh Tick.
		return BehaveResult.Running;
	}

	private void Reset0 (
		Tree sender)
	{
		// Skip when nothing in this sequence has been ticked since the last reset.
		if (!rst0) {
			return;
		}
		// Rewind to child 0 and reset every child; each child's own rst flag limits the real work
		// to those that were ticked.
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset7(sender);
		rst0 = false;
	}

	// Leaf Node  - Tick
	// StartAnimationAction: BehaviourLibraryPets.BTAction_Base(BehaviourLibraryPets.BTAction_Base)
	private BehaveResult Tick1 (
		Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Action id 23 with string "Run" and float 0. init1 is true on the first call and after
		// any finish, and false while the action is mid-run.
		BehaveResult result = sender.TickAgent(23, init1, sender, "Run", 0f);
		sender.LastTickedAction = 23;
		// Running keeps init false so the next tick continues the action rather than restarting
		// it; any finished result makes the next call an init call again.
		init1 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success) {
			// Success
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			// Failure
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset1 (
		Tree sender)
	{
		if (!rst1) {
			return;
		}
		init1 = true;
		// ResetAgent is called even when the leaf just finished on its own, so the agent's reset
		// follows every Success and Failure as well as every outside reset.
		sender.ResetAgent(23, sender, "Run", 0f);
		rst1 = false;
	}

	// Leaf Node  - Tick
	// DragonSeekTargetAction: BehaviourLibraryPets.BTAction_Base(BehaviourLibraryPets.BTAction_Base)
	private BehaveResult Tick2 (
		Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Action id 8 with an empty string and float 2, following the same leaf pattern as Tick1.
		BehaveResult result = sender.TickAgent(8, init2, sender, string.Empty, 2f);
		sender.LastTickedAction = 8;
		init2 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success) {
			// Success
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			// Failure
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2 (
		Tree sender)
	{
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(8, sender, string.Empty, 2f);
		rst2 = false;
	}

	// Decorator Node - Tick
	// DecoratorNode: Behave.Runtime.Decorator(BehaviourLibraryPets.BTDecorator_IfTargetHigh)
	private BehaveResult Tick3 (
		Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The decorator (id 39) is ticked on every pass, before its child. init3 stays true until
		// a pass returns Running and stays false until Reset3.
		var result = sender.TickAgent(39, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 39;
		switch (result) {
		// On decorator Success, tick the child sequence Tick4 and pass its result up. Success or
		// Failure resets the decorator and child, while Running keeps them.
		case BehaveResult.Success: {
			switch (Tick4(sender)) {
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
		}
		// Decorator Failure skips the child entirely and reports Success, so the root sequence
		// advances past this node instead of failing.
		case BehaveResult.Failure: {
			Reset3(sender);
			return BehaveResult.Success;
		}
		// On decorator Running, the child still runs, and when it finishes it is reset to start
		// over next pass; Running is returned until the decorator itself reports Success or
		// Failure. Example: the decorator is Running and Jump then Fly both succeed; Tick4 returns
		// Success, Reset4 rewinds idx4 to 0, and Running is returned.
		default: {
			switch (Tick4(sender)) {
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
		}
	}

	private void Reset3 (
		Tree sender)
	{
		if (!rst3) {
			return;
		}
		// Reset the decorator through ResetAgent(39), then cascade into the child sequence.
		init3 = true;
		sender.ResetAgent(39, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}

	// Private Composite - Tick
	// Sequence
	private BehaveResult Tick4 (
		Tree sender)
	{
		// Two-child sequence, Tick5 then Tick6, following the same rules as Tick0.
		rst4 = true;
		SetActiveComponent(4);
		switch (idx4) {
		case 0:
			switch (Tick5 (sender)) {
			case BehaveResult.Success:
				Reset5(sender);
				
				break;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 1:
			switch (Tick6 (sender)) {
			case BehaveResult.Success:
				Reset6(sender);
				
				break;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		default:
			// Error state, should never enter this
			Reset4(sender);
			return BehaveResult.Success;
		}
		// Sequence
		++idx4;
		// After both children succeed, idx4 is 2: the sequence resets and reports Success.
		if (idx4 >= 2) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		// Jump succeeding moves straight on to Fly in the same pass, so both can finish in one
		// call. If Fly then succeeds, idx4 becomes 2 and the recursive call returns Success
		// through the check above.
		if (idx4 == 1) {
			return Tick4(sender);
		}
		return BehaveResult.Running;
	}

	private void Reset4 (
		Tree sender)
	{
		if (!rst4) {
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}

	// Leaf Node  - Tick
	// JumpAction: BehaviourLibraryPets.BTAction_Base(BehaviourLibraryPets.BTAction_Base)
	private BehaveResult Tick5 (
		Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Action id 16 with an empty string and float 0, following the same leaf pattern as Tick1.
		BehaveResult result = sender.TickAgent(16, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 16;
		init5 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success) {
			// Success
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			// Failure
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5 (
		Tree sender)
	{
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(16, sender, string.Empty, 0f);
		rst5 = false;
	}

	// Leaf Node  - Tick
	// FlyAction: BehaviourLibraryPets.BTAction_Base(BehaviourLibraryPets.BTAction_Base)
	private BehaveResult Tick6 (
		Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Action id 12 with an empty string and float 0, following the same leaf pattern as Tick1.
		BehaveResult result = sender.TickAgent(12, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 12;
		init6 = (result == BehaveResult.Running ? false : true);
		if (result == BehaveResult.Success) {
			// Success
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			// Failure
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6 (
		Tree sender)
	{
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(12, sender, string.Empty, 0f);
		rst6 = false;
	}

	// Ref Node - sub-tree BTBehaviourLibraryPetsT63
	private BehaveResult Tick7 (
		Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// Ticks the sub-tree with sender's agent and data, passing sender on as its sender.
		BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			// A finished sub-tree is reset through Reset7 before returning; Running leaves ref7 as
			// it is for the next Tick.
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset7 (
		Tree sender)
	{
		if (!rst7) {
			return;
		}
		// Hand sender's agent and data to ref7.Reset; the rst7 guard above means this only happens
		// if ref7 was ticked since the last reset.
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}

	#endregion
}

/*
 * Runs a fixed behaviour tree for an agent: Tick enters a root sequence whose children are
 * decorators guarding references to three other tree classes. Each leaf or decorator evaluation
 * goes out through sender.TickAgent and sender.ResetAgent. Those dispatch on the numeric id to
 * stored delegates or, when a slot is null, to the agent's own Tick and Reset. Progress is kept in
 * private fields: an index per sequence, an init flag per decorator and an rst flag marking each
 * node ticked since its last reset. During a call the active id, parameters, agent and data are
 * exposed through properties, then cleared.
 */
using ActionType = BLBehaviourLibraryNPC.ActionType;
using DecoratorType = BLBehaviourLibraryNPC.DecoratorType;

using System;
using Behave.Runtime;

/// <summary>
/// Node layout by component number: 0 is the root sequence over 1 and 3. Node 1 is a
/// WhileTargetNotInRange decorator with parameter 40 over subtree 2 (ref2). Node 3 is a
/// WhileTargetInRange decorator with parameter 40 over sequence 4. Node 4 runs 6 then 5, both with
/// parameter 5: 6 is WhileTargetNotInRange over subtree 7 (ref7) and 5 is WhileTargetInRange over
/// subtree 8 (ref8). Each node N has a TickN and ResetN pair below.
/// </summary>
public class BTBehaviourLibraryNPCT0 : Behave.Runtime.Tree
{
	/// <summary>
	/// Assigns the same starting values as the field initializers, then initializes the runtime
	/// core and the base tree with the agent. With reflectAgent true the agent object itself is
	/// handed to ReflectForwards; with false, forwards have to be supplied through SetInitForward,
	/// SetTickForward and SetResetForward.
	/// </summary>
	internal BTBehaviourLibraryNPCT0(Behave.Runtime.IAgent agent, bool reflectAgent)
	: base()
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		ref2 = new BTBehaviourLibraryNPCT16();
		init3 = true;
		init5 = true;
		init6 = true;
		ref7 = new BTBehaviourLibraryNPCT1();
		ref8 = new BTBehaviourLibraryNPCT2();
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards((object)agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryNPCT0(Behave.Runtime.IAgent agent)
	: this(agent, true)
	{
		
	}
	
	/// <summary>
	/// Number of the node most recently entered, set by SetActiveComponent; -1 until the first
	/// tick, and it is not put back afterwards.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Leaf or decorator id during a TickAgent or ResetAgent call, read by forwards through
	/// ActiveID; set back to -1 when the call ends.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// True while decorator 1 has not yet returned Running since its last reset. It is passed as
	/// the init argument to TickAgent, so the init forward is consulted only on the first tick of a
	/// run; init3, init5 and init6 play the same role for decorators 3, 5 and 6.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Subtree instances for reference nodes 2, 7 and 8, created once and reused; ResetN calls
	/// their Reset when the node finishes or its parent resets.
	/// </summary>
	private BTBehaviourLibraryNPCT16 ref2 = new BTBehaviourLibraryNPCT16();
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private BTBehaviourLibraryNPCT1 ref7 = new BTBehaviourLibraryNPCT1();
	private BTBehaviourLibraryNPCT2 ref8 = new BTBehaviourLibraryNPCT2();
	
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick and kept after it returns.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever id was last written through LastTickedAction or LastTickedDecorator, so it
	/// can be either kind.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only inside Tick; Reset checks it to defer itself until the tick has unwound.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during Tick; Tick performs the reset after Tick0 returns.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init argument of the TickAgent call in progress, exposed as TickInit; it keeps its last
	/// value after the call.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Three delegate slots per id: the first is consulted only when TickAgent is called with init
	/// true, the second on every tick, the third by ResetAgent. A null slot makes TickAgent fall
	/// back to the agent's Tick and ResetAgent to the agent's Reset.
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
	private Behave.Runtime.TickForward AIFLookAtTarget;
	private Behave.Runtime.TickForward ATFLookAtTarget;
	private Behave.Runtime.ResetForward ARFLookAtTarget;
	private Behave.Runtime.TickForward AIFAttackWizard;
	private Behave.Runtime.TickForward ATFAttackWizard;
	private Behave.Runtime.ResetForward ARFAttackWizard;
	private Behave.Runtime.TickForward AIFThrowSword;
	private Behave.Runtime.TickForward ATFThrowSword;
	private Behave.Runtime.ResetForward ARFThrowSword;
	private Behave.Runtime.TickForward AIFTeleportToTarget;
	private Behave.Runtime.TickForward ATFTeleportToTarget;
	private Behave.Runtime.ResetForward ARFTeleportToTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	
	/// <summary>
	/// Only initializes the runtime core; it does not call base.Init or ReflectForwards, and the
	/// fields keep their initializer values.
	/// </summary>
	internal BTBehaviourLibraryNPCT0()
	: base()
	{
		Behave.Runtime.Core.Init();
	}
	/// <summary>
	/// Reports ActionType as the enum that names this tree's action ids.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(ActionType);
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
		// Casts the int straight to ContextType; since only Unknown is defined, any other value is
		// stored as an unnamed enum value.
		set
		{
				activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			return 5f;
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
	public override Behave.Runtime.IAgent ActiveAgent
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
		// Also copies the id into lastTicked, so LastTicked reflects whichever of this and
		// LastTickedDecorator was set most recently; setting action 3 after decorator 27 leaves
		// LastTicked at 3.
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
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
			return "NPC/AngelGoblinAgressive";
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
	public override Behave.Runtime.Tree ActiveReferenceTree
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
			return 888;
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
	/// The getter always reports true and the setter discards the value it is given.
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
	
	//
	// Active Index Setting
	//
	private void SetActiveComponent(int id)
	{
		// Records the node number and, for the three reference nodes 2, 7 and 8, points
		// ActiveReferenceTree at the matching subtree; for every other node it is null. On a path
		// into subtree 7, Tick4 and Tick6 each clear the reference before Tick7 sets it to ref7.
		activeComponent = id;
		switch (id)
		{
		case 7: // Tree: Tree
			activeReferenceTree = ref7;
			break;
		case 8: // Tree: Tree
			activeReferenceTree = ref8;
			break;
		case 2: // Tree: Tree
			activeReferenceTree = ref2;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	
	// Tick
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// One evaluation: publish the agent, data and time, run the root through Tick0, then clear
		// the agent and data. tickActive is left false before acting on a reset requested
		// mid-tick, so that Reset runs fully instead of deferring again.
		tickActive = true;
		// Descendant nodes read the agent and data back through sender.ActiveAgent and
		// sender.ActiveData, so when this tree is its own sender they see these values for the
		// length of the tick.
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		Behave.Runtime.BehaveResult result = Tick0(sender);
		
		// Cleared before the deferred reset check; Reset sets them again for its own duration.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A Reset call made while the tick was running only set resetRequest; it is honoured here
		// with the same agent, sender and data.
		if (resetRequest)
			Reset(agent, sender, data);
		
		return result;
	}
	
	// Reset
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Inside a tick a reset would clear the index and flags that Tick0 is still working
		// through, so it is only recorded and Tick performs it afterwards.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 walks down the whole tree; nodes whose rst flag is false return at once, so only
		// nodes ticked since their last reset call ResetAgent or reset their subtree.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// The last-ticked ids and the context go back to Unknown once the nodes are reset.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	//
	// Agent Forward functions
	//
	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Called by the nodes through sender for each leaf or decorator. The id, init flag and
		// parameters are exposed through ActiveID, TickInit, ActiveStringParameter and
		// ActiveFloatParameter for the duration of the call. The slots for that id are chosen by
		// the switch, and the id and parameters are reset afterwards. The Success default is
		// overwritten by every case.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 13: // Leaf: Stop
			// Every case follows this pattern: on an init tick a set init forward can fail the
			// node outright. If it returns anything else, the same call goes on to the tick
			// forward, or to the agent's own Tick when no tick forward is set. So with only an
			// init forward set, a first tick calls both it and the agent's Tick.
			if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFStop != null)
				result = ATFStop(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 12: // Leaf: StartAnim
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFStartAnimation != null)
				result = ATFStartAnimation(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 16: // Leaf: Wait
			if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFWait != null)
				result = ATFWait(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 17: // Leaf: WalkRandomDir
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFWalkRandomDir != null)
				result = ATFWalkRandomDir(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 8: // Leaf: LookAtTarget
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFLookAtTarget != null)
				result = ATFLookAtTarget(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 4: // Leaf: AttackWizard
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFAttackWizard != null)
				result = ATFAttackWizard(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 15: // Leaf: ThrowSword
			if (init && AIFThrowSword != null && AIFThrowSword(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFThrowSword != null)
				result = ATFThrowSword(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 14: // Leaf: TeleportToTarget
			if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFTeleportToTarget != null)
				result = ATFTeleportToTarget(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 3: // Leaf: Attack
			if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFAttack != null)
				result = ATFAttack(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 10: // Leaf: FindTarget
			// FindTarget is served by the slots named SeekTarget; id 10 is what links them.
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (ATFSeekTarget != null)
				result = ATFSeekTarget(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 19: // Decorator: Duration
			if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (DTFDuration != null)
				result = DTFDuration(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 26: // Decorator: WhileNotHealth
			if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (DTFWhileNotHealth != null)
				result = DTFWhileNotHealth(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 23: // Decorator: WhileHealth
			if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (DTFWhileHealth != null)
				result = DTFWhileHealth(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 20: // Decorator: IfRandom
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (DTFIfRandom != null)
				result = DTFIfRandom(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 30: // Decorator: WhileTargetNotInRange
			if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (DTFWhileTargetNotInRange != null)
				result = DTFWhileTargetNotInRange(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 27: // Decorator: WhileTargetInRange
			if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				result = Behave.Runtime.BehaveResult.Failure;
			else if (DTFWhileTargetInRange != null)
				result = DTFWhileTargetInRange(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		default:
			// An id outside the sixteen handled here logs an error and fails the node without
			// reaching the agent.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// Cleared so that forwards reading ActiveID outside a call see -1.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Reset counterpart of TickAgent: a set reset forward replaces the agent's Reset,
		// otherwise sender.ActiveAgent.Reset runs. There is no default case, so an unknown id also
		// reaches the agent's Reset without any error being logged.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		case 13: // Leaf: Stop
			if (ARFStop != null)
			{
				// This path returns right away, clearing only activeID; the string and float
				// parameters keep the values given until the next call.
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 12: // Leaf: StartAnim
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 16: // Leaf: Wait
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 17: // Leaf: WalkRandomDir
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 8: // Leaf: LookAtTarget
			if (ARFLookAtTarget != null)
			{
				ARFLookAtTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 4: // Leaf: AttackWizard
			if (ARFAttackWizard != null)
			{
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
		case 15: // Leaf: ThrowSword
			if (ARFThrowSword != null)
			{
				ARFThrowSword(sender);
				activeID = -1;
				return;
			}
			break;
		case 14: // Leaf: TeleportToTarget
			if (ARFTeleportToTarget != null)
			{
				ARFTeleportToTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 3: // Leaf: Attack
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 10: // Leaf: FindTarget
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 19: // Decorator: Duration
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 26: // Decorator: WhileNotHealth
			if (DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 23: // Decorator: WhileHealth
			if (DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 20: // Decorator: IfRandom
			if (DRFIfRandom != null)
			{
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		case 30: // Decorator: WhileTargetNotInRange
			if (DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 27: // Decorator: WhileTargetInRange
			if (DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when the id has no reset forward or is not one of the handled ids.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	
	// Set Init Forwards
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Stores the delegate in the init slot for a known id and returns true, or returns false
		// for any other id. Passing null empties the slot, after which TickAgent skips the init
		// check for that id.
		switch (id)
		{
		case 13: // Leaf: Stop
			AIFStop = init;
			break;
		case 12: // Leaf: StartAnim
			AIFStartAnimation = init;
			break;
		case 16: // Leaf: Wait
			AIFWait = init;
			break;
		case 17: // Leaf: WalkRandomDir
			AIFWalkRandomDir = init;
			break;
		case 8: // Leaf: LookAtTarget
			AIFLookAtTarget = init;
			break;
		case 4: // Leaf: AttackWizard
			AIFAttackWizard = init;
			break;
		case 15: // Leaf: ThrowSword
			AIFThrowSword = init;
			break;
		case 14: // Leaf: TeleportToTarget
			AIFTeleportToTarget = init;
			break;
		case 3: // Leaf: Attack
			AIFAttack = init;
			break;
		case 10: // Leaf: FindTarget
			AIFSeekTarget = init;
			break;
		case 19: // Decorator: Duration
			DIFDuration = init;
			break;
		case 26: // Decorator: WhileNotHealth
			DIFWhileNotHealth = init;
			break;
		case 23: // Decorator: WhileHealth
			DIFWhileHealth = init;
			break;
		case 20: // Decorator: IfRandom
			DIFIfRandom = init;
			break;
		case 30: // Decorator: WhileTargetNotInRange
			DIFWhileTargetNotInRange = init;
			break;
		case 27: // Decorator: WhileTargetInRange
			DIFWhileTargetInRange = init;
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	// Set Tick Forwards
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Same id mapping as SetInitForward; a null delegate makes TickAgent call the agent's Tick
		// for that id.
		switch (id)
		{
		case 13: // Leaf: Stop
			ATFStop = tick;
			break;
		case 12: // Leaf: StartAnim
			ATFStartAnimation = tick;
			break;
		case 16: // Leaf: Wait
			ATFWait = tick;
			break;
		case 17: // Leaf: WalkRandomDir
			ATFWalkRandomDir = tick;
			break;
		case 8: // Leaf: LookAtTarget
			ATFLookAtTarget = tick;
			break;
		case 4: // Leaf: AttackWizard
			ATFAttackWizard = tick;
			break;
		case 15: // Leaf: ThrowSword
			ATFThrowSword = tick;
			break;
		case 14: // Leaf: TeleportToTarget
			ATFTeleportToTarget = tick;
			break;
		case 3: // Leaf: Attack
			ATFAttack = tick;
			break;
		case 10: // Leaf: FindTarget
			ATFSeekTarget = tick;
			break;
		case 19: // Decorator: Duration
			DTFDuration = tick;
			break;
		case 26: // Decorator: WhileNotHealth
			DTFWhileNotHealth = tick;
			break;
		case 23: // Decorator: WhileHealth
			DTFWhileHealth = tick;
			break;
		case 20: // Decorator: IfRandom
			DTFIfRandom = tick;
			break;
		case 30: // Decorator: WhileTargetNotInRange
			DTFWhileTargetNotInRange = tick;
			break;
		case 27: // Decorator: WhileTargetInRange
			DTFWhileTargetInRange = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	// Set Reset Forwards
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Same id mapping again; a null delegate makes ResetAgent call the agent's Reset for that
		// id.
		switch (id)
		{
		case 13: // Leaf: Stop
			ARFStop = reset;
			break;
		case 12: // Leaf: StartAnim
			ARFStartAnimation = reset;
			break;
		case 16: // Leaf: Wait
			ARFWait = reset;
			break;
		case 17: // Leaf: WalkRandomDir
			ARFWalkRandomDir = reset;
			break;
		case 8: // Leaf: LookAtTarget
			ARFLookAtTarget = reset;
			break;
		case 4: // Leaf: AttackWizard
			ARFAttackWizard = reset;
			break;
		case 15: // Leaf: ThrowSword
			ARFThrowSword = reset;
			break;
		case 14: // Leaf: TeleportToTarget
			ARFTeleportToTarget = reset;
			break;
		case 3: // Leaf: Attack
			ARFAttack = reset;
			break;
		case 10: // Leaf: FindTarget
			ARFSeekTarget = reset;
			break;
		case 19: // Decorator: Duration
			DRFDuration = reset;
			break;
		case 26: // Decorator: WhileNotHealth
			DRFWhileNotHealth = reset;
			break;
		case 23: // Decorator: WhileHealth
			DRFWhileHealth = reset;
			break;
		case 20: // Decorator: IfRandom
			DRFIfRandom = reset;
			break;
		case 30: // Decorator: WhileTargetNotInRange
			DRFWhileTargetNotInRange = reset;
			break;
		case 27: // Decorator: WhileTargetInRange
			DRFWhileTargetInRange = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	//
	// Forward Reflection functions, for runtime behavior generation support.
	//
	
	public override void ReflectForwards(object target)
	{
		// A null target is ignored; otherwise the base class receives each of the sixteen ids
		// paired with a member name ending in Action or Decorator. Id 10 is paired with
		// SeekTargetAction, matching the SeekTarget slots above.
		if (target == null)
			return;
		base.ReflectForwards(target, 13, "StopAction"); // Leaf: Stop
		base.ReflectForwards(target, 12, "StartAnimationAction"); // Leaf: StartAnim
		base.ReflectForwards(target, 16, "WaitAction"); // Leaf: Wait
		base.ReflectForwards(target, 17, "WalkRandomDirAction"); // Leaf: WalkRandomDir
		base.ReflectForwards(target, 8, "LookAtTargetAction"); // Leaf: LookAtTarget
		base.ReflectForwards(target, 4, "AttackWizardAction"); // Leaf: AttackWizard
		base.ReflectForwards(target, 15, "ThrowSwordAction"); // Leaf: ThrowSword
		base.ReflectForwards(target, 14, "TeleportToTargetAction"); // Leaf: TeleportToTarget
		base.ReflectForwards(target, 3, "AttackAction"); // Leaf: Attack
		base.ReflectForwards(target, 10, "SeekTargetAction"); // Leaf: FindTarget
		base.ReflectForwards(target, 19, "DurationDecorator"); // Decorator: Duration
		base.ReflectForwards(target, 26, "WhileNotHealthDecorator"); // Decorator: WhileNotHealth
		base.ReflectForwards(target, 23, "WhileHealthDecorator"); // Decorator: WhileHealth
		base.ReflectForwards(target, 20, "IfRandomDecorator"); // Decorator: IfRandom
		base.ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator"); // Decorator: WhileTargetNotInRange
		base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator"); // Decorator: WhileTargetInRange
	}
	
	
	//
	// Resets all tick and reset forwards, if they were reflected, so the
	// agent can be safely released by the garbage collector.
	//
	public override void ResetForwards(object target)
	{
		// All 48 slots, three per id, are passed with the target to Resources.ClearDelegate.
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target); // Leaf: Stop
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target); // Leaf: Stop
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target); // Leaf: Stop
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target); // Leaf: StartAnim
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target); // Leaf: StartAnim
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target); // Leaf: StartAnim
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target); // Leaf: Wait
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target); // Leaf: Wait
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target); // Leaf: Wait
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target); // Leaf: WalkRandomDir
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target); // Leaf: WalkRandomDir
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target); // Leaf: WalkRandomDir
		Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget, target); // Leaf: LookAtTarget
		Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget, target); // Leaf: LookAtTarget
		Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget, target); // Leaf: LookAtTarget
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target); // Leaf: AttackWizard
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target); // Leaf: AttackWizard
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target); // Leaf: AttackWizard
		Behave.Runtime.Resources.ClearDelegate(ref AIFThrowSword, target); // Leaf: ThrowSword
		Behave.Runtime.Resources.ClearDelegate(ref ATFThrowSword, target); // Leaf: ThrowSword
		Behave.Runtime.Resources.ClearDelegate(ref ARFThrowSword, target); // Leaf: ThrowSword
		Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToTarget, target); // Leaf: TeleportToTarget
		Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToTarget, target); // Leaf: TeleportToTarget
		Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToTarget, target); // Leaf: TeleportToTarget
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target); // Leaf: Attack
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target); // Leaf: Attack
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target); // Leaf: Attack
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target); // Leaf: FindTarget
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target); // Leaf: FindTarget
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target); // Leaf: FindTarget
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target); // Decorator: Duration
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target); // Decorator: Duration
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target); // Decorator: Duration
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target); // Decorator: WhileNotHealth
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target); // Decorator: WhileNotHealth
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target); // Decorator: WhileNotHealth
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target); // Decorator: WhileHealth
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target); // Decorator: WhileHealth
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target); // Decorator: WhileHealth
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target); // Decorator: IfRandom
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target); // Decorator: IfRandom
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target); // Decorator: IfRandom
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target); // Decorator: WhileTargetNotInRange
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target); // Decorator: WhileTargetNotInRange
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target); // Decorator: WhileTargetNotInRange
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target); // Decorator: WhileTargetInRange
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target); // Decorator: WhileTargetInRange
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target); // Decorator: WhileTargetInRange
	}
	
	
	//
	// Tick and Reset Implementation
	//
	
	// Root: Sequence
	private int idx0;
	/// <summary>
	/// Set on each tick and cleared by Reset0, so resetting an untouched root does nothing; idx0
	/// above selects the child, 0 for node 1 and 1 for node 3.
	/// </summary>
	private bool rst0;
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Only the current child is ticked per call. A success advances idx0 and returns Running,
		// so the next child starts on the next tick. With both children succeeding, tick one
		// leaves idx0 at 1 and returns Running; tick two reaches 2, resets the sequence and
		// returns Success. A failure resets the sequence and fails it.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick3(sender);
			break;
		// An index past the last child is treated as a finished sequence: reset and succeed.
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		// Running keeps idx0, so the same child is ticked next time.
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Returns early unless the root was ticked since the last reset; otherwise it rewinds idx0
		// and resets both children, whose own rst flags decide whether they do anything.
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}
	
	// Decorator: WhileTargetNotInRange
	private bool rst1;
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		// Decorator node 1: the agent's answer decides the branch. Success ticks the child once
		// and passes on a finished child's result, Failure ends the node with Success, and
		// anything else keeps the child going. On the first tick init1 is true; if the decorator
		// and subtree 2 both return Running, init1 becomes false and Running is returned. A later
		// Failure from the decorator resets node 1 and subtree 2 and reports Success.
		rst1 = true;
		SetActiveComponent(1);
		// 40 travels as the float parameter, visible to forwards as ActiveFloatParameter, with an
		// empty string parameter. The call goes to sender rather than this, so sender's forwards
		// and agent do the work.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)DecoratorType.WhileTargetNotInRange, init1, sender, string.Empty, 40f);
		// Recorded on sender only after the call, so during the call LastTickedDecorator still
		// holds the previous id.
		sender.LastTickedDecorator = (int)DecoratorType.WhileTargetNotInRange;
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick2(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Success:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				// init1 is cleared only on Running; every finish goes through Reset1, which sets
				// it back to true, so the init forward is consulted again on the next run.
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		// The decorator's Failure is not passed upward: the node reports Success, which lets the
		// root sequence advance to node 3.
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		// Running from the decorator still ticks the child, but a finished child is reset rather
		// than reported, so it restarts while the condition holds.
		default:
			switch (Tick2(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				break;
			}
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset1(Behave.Runtime.Tree sender)
	{
		// Puts init1 back to true, lets sender reset the decorator with the same parameters used
		// for ticking, then resets subtree 2; the rst1 guard makes repeated calls do nothing.
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent((int)DecoratorType.WhileTargetNotInRange, sender, string.Empty, 40f);
		Reset2(sender);
		rst1 = false;
	}
	
	// Tree: Tree
	private bool rst2;
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		// Ticks subtree ref2 with sender's agent and data, passing sender on as its sender. A
		// finished subtree is reset at once, so it begins fresh the next time node 1 reaches it.
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		// Resets ref2 only if node 2 was ticked since its last reset.
		if (!rst2)
			return;
		ref2.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst2 = false;
	}
	
	// Decorator: WhileTargetInRange
	private bool rst3;
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		// Decorator node 3, the second root child, with the same logic as Tick1 and parameter 40,
		// but its child is sequence 4. Its Failure also becomes Success, which completes the root
		// sequence.
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)DecoratorType.WhileTargetInRange, init3, sender, string.Empty, 40f);
		sender.LastTickedDecorator = (int)DecoratorType.WhileTargetInRange;
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick4(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Success:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		case Behave.Runtime.BehaveResult.Failure:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		// Here the reset of a finished child rewinds sequence 4, so its first child runs again on
		// the next tick while the decorator stays Running.
		default:
			switch (Tick4(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
			case Behave.Runtime.BehaveResult.Success:
				Reset4(sender);
				break;
			}
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		// Same steps as Reset1, cascading into sequence 4 and from there into nodes 6, 5, 7 and 8.
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int)DecoratorType.WhileTargetInRange, sender, string.Empty, 40f);
		Reset4(sender);
		rst3 = false;
	}
	
	// Sequence
	private int idx4;
	private bool rst4;
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		// Sequence node 4 with the same one-child-per-tick rule as Tick0. Index 0 selects node 6
		// and index 1 selects node 5, so the WhileTargetNotInRange branch runs before the
		// WhileTargetInRange one despite the numbering.
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result;
		switch (idx4)
		{
		case 0:
			result = Tick6(sender);
			break;
		case 1:
			result = Tick5(sender);
			break;
		default:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx4++;
			if (idx4 >= 2)
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		// Rewinds idx4 and resets node 6 before node 5, matching the tick order.
		if (!rst4)
			return;
		idx4 = 0;
		Reset6(sender);
		Reset5(sender);
		rst4 = false;
	}
	
	// Decorator: WhileTargetInRange
	private bool rst5;
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		// Decorator node 5, second child of sequence 4, like Tick1 but with parameter 5 and
		// subtree ref8 as its child.
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)DecoratorType.WhileTargetInRange, init5, sender, string.Empty, 5f);
		sender.LastTickedDecorator = (int)DecoratorType.WhileTargetInRange;
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick8(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Success:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		case Behave.Runtime.BehaveResult.Failure:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
			switch (Tick8(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
			case Behave.Runtime.BehaveResult.Success:
				Reset8(sender);
				break;
			}
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		// Restores init5, resets the decorator through sender with the same parameter 5, then
		// subtree 8.
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent((int)DecoratorType.WhileTargetInRange, sender, string.Empty, 5f);
		Reset8(sender);
		rst5 = false;
	}
	
	// Decorator: WhileTargetNotInRange
	private bool rst6;
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		// Decorator node 6, first child of sequence 4, like Tick1 with parameter 5 and subtree
		// ref7 as its child; its Failure becomes Success, so sequence 4 moves on to node 5 on the
		// next tick.
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)DecoratorType.WhileTargetNotInRange, init6, sender, string.Empty, 5f);
		sender.LastTickedDecorator = (int)DecoratorType.WhileTargetNotInRange;
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick7(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Success:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
			switch (Tick7(sender))
			{
			case Behave.Runtime.BehaveResult.Failure:
			case Behave.Runtime.BehaveResult.Success:
				Reset7(sender);
				break;
			}
			init6 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		// Restores init6, resets the decorator with parameter 5, then subtree 7.
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent((int)DecoratorType.WhileTargetNotInRange, sender, string.Empty, 5f);
		Reset7(sender);
		rst6 = false;
	}
	
	// Tree: Tree
	private bool rst7;
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		// Runs subtree ref7 as Tick2 runs ref2, resetting it as soon as it finishes.
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		// Resets ref7 only when node 7 was ticked since its last reset.
		if (!rst7)
			return;
		ref7.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst7 = false;
	}
	
	// Tree: Tree
	private bool rst8;
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		// Runs subtree ref8 the same way, under decorator node 5.
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		// Resets ref8 only when node 8 was ticked since its last reset.
		if (!rst8)
			return;
		ref8.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst8 = false;
	}
}

/*
 * Runs a fixed behaviour tree for one agent on Behave.Runtime. Tick drives a root sequence of two
 * steps: a branch guarded by WhileAlive, then an embedded subtree. Reset unwinds the tree. Each
 * decorator node calls sender.TickAgent or sender.ResetAgent with a decorator ID. Those calls map
 * the ID to init, tick and reset delegates registered through the SetXForward methods or
 * ReflectForwards, and fall back to the sender's active agent when no delegate is set. Nodes keep
 * their progress in idx fields and flag themselves in rst fields, so a reset only unwinds nodes
 * ticked since the last reset; a Reset requested during a tick waits until Tick returns.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT31 : Tree
{
	/// <summary>
	/// These active fields are filled at the start of Tick or TickAgent and cleared again before
	/// they return, so the matching properties only carry values while a tick or dispatch is in
	/// progress.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick, before any node runs, so handlers
	/// see the time of the current pass.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the integer of whichever LastTickedAction or LastTickedDecorator setter ran most
	/// recently, so it can hold either an action ID or a decorator ID.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive is true only between the start and end of Tick. While it is set, Reset just
	/// raises resetRequest, and Tick performs the real reset once the pass has unwound.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;

	/// <summary>
	/// The init flag of the TickAgent call in progress, exposed through TickInit, so a handler can
	/// tell a node's first tick from a repeated one.
	/// </summary>
	private bool init;

	/// <summary>
	/// For each of the 19 action and decorator IDs there are three slots: an init forward run on a
	/// node's first tick, a tick forward run on every tick, and a reset forward. A null slot makes
	/// TickAgent or ResetAgent fall back to the sender's active agent.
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
	private TickForward AIFRandomRotate;
	private TickForward ATFRandomRotate;
	private ResetForward ARFRandomRotate;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;

	/// <summary>
	/// Sets up a tree for one agent. When reflectAgent is true it also binds the agent's handler
	/// methods through ReflectForwards, so the agent needs no explicit SetXForward calls.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT31(IAgent agent, bool reflectAgent)
	{
		// These assignments repeat the field initializers below and create fresh embedded trees,
		// so every instance starts with unknown context and action, all init flags raised and no
		// active ID.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init5 = true;
		ref6 = new BTBehaviourLibraryPrehistoricT35();
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryPrehistoricT32();
		init11 = true;
		ref12 = new BTBehaviourLibraryPrehistoricT34();
		ref13 = new BTBehaviourLibraryPrehistoricT35();
		ref14 = new BTBehaviourLibraryPrehistoricT33();
		// Core.Init runs before base.Init(agent), so core setup is done before the base tree is
		// initialised with the agent.
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Shorthand constructor that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT31(IAgent agent)
		:this(agent, true)
	{
	}

	/// <summary>
	/// -1 marks that no component or ID is active. SetActiveComponent and TickAgent overwrite these
	/// during a pass, and TickAgent resets activeID to -1 when it finishes.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// An initN flag is true until decorator node N has been ticked once and returned Running.
	/// ResetN raises it again, so the next TickAgent for that decorator passes init = true.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	/// <summary>
	/// Each refN field is an embedded tree owned by this instance and ticked as node N. ref6 and
	/// ref13 are separate instances of the same type, so each keeps its own progress.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT35 ref6 = new BTBehaviourLibraryPrehistoricT35();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryPrehistoricT32 ref10 = new BTBehaviourLibraryPrehistoricT32();
	private bool init11 = true;
	private BTBehaviourLibraryPrehistoricT34 ref12 = new BTBehaviourLibraryPrehistoricT34();
	private BTBehaviourLibraryPrehistoricT35 ref13 = new BTBehaviourLibraryPrehistoricT35();
	private BTBehaviourLibraryPrehistoricT33 ref14 = new BTBehaviourLibraryPrehistoricT33();

	/// <summary>
	/// Runs only Core.Init. It skips base.Init and ReflectForwards, so every forward stays null
	/// until it is set through SetInitForward, SetTickForward, SetResetForward or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT31()
	{
		Core.Init();
	}

	/// <summary>
	/// Reports the action enum type, so callers can map the integer IDs used in TickAgent back to
	/// action names.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	/// <summary>
	/// The setter casts any integer into ContextType without checking the range, and Reset returns
	/// the context to Unknown.
	/// </summary>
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
			return 3;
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

	/// <summary>
	/// Setting an action also overwrites lastTicked, and so does setting a decorator, so LastTicked
	/// reflects whichever setter was called last.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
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
			return "PREHISTORIC/BasiliskBehaviour";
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

	/// <summary>
	/// Returns the init flag of the TickAgent call in progress, which is true on a node's first
	/// tick after a reset.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}

	/// <summary>
	/// Non-null only while an embedded-tree node (6, 10, 12, 13 or 14) is the latest component
	/// entered, as SetActiveComponent chooses.
	/// </summary>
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
			return 552;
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
	/// Always reports true, and the setter discards whatever value it is given.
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
	/// Called at the start of every TickN, so activeComponent names the deepest node entered on the
	/// latest pass. IDs 6, 10, 12, 13 and 14 also expose their embedded tree through
	/// ActiveReferenceTree. For example, entering node 9 clears the reference tree and entering
	/// node 10 sets it to ref10.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 6: activeReferenceTree = ref6; break;
			case 10: activeReferenceTree = ref10; break;
			case 12: activeReferenceTree = ref12; break;
			case 13: activeReferenceTree = ref13; break;
			case 14: activeReferenceTree = ref14; break;
			default: activeReferenceTree = null; break;
		}
	}

	/// <summary>
	/// Runs one pass from the root. It publishes agent and data through ActiveAgent and ActiveData
	/// for the duration of the pass and clears them before returning. The returned result is the
	/// root sequence's Success, Failure or Running.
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
		// A Reset made during the pass only raised resetRequest. It runs here, after tickActive is
		// cleared, so nodes are not unwound while their own tick calls are still on the stack.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Unwinds every node that was ticked since the last reset, then returns context and
	/// last-ticked action and decorator to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// When called from inside a tick this only records the request, and Tick carries it out
		// afterwards with the same agent, sender and data.
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// These fields are cleared directly, bypassing the property setters, so lastTicked keeps
		// its previous value.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator tick for the given ID and exposes init, stringParameter
	/// and floatParameter through TickInit, ActiveStringParameter and ActiveFloatParameter while
	/// the handler runs. The result is Failure for an unknown ID. Otherwise it comes from the
	/// handler chain described below.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Action and decorator IDs share one switch, and C# rejects duplicate case labels, so the
		// two enums cannot share any integer value.
		switch (id)
		{
			// Each case follows the same chain. When init is true and an init forward is set, a
			// Failure from it ends the call with Failure. A Success or Running from it is
			// discarded, and the tick forward runs next. With no tick forward,
			// sender.ActiveAgent.Tick(sender) supplies the result. For example, init = false skips
			// the init forward entirely.
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: if(init && AIFRandomRotate != null && AIFRandomRotate(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFRandomRotate != null) result = ATFRandomRotate(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFAdjustExperience != null) result = ATFAdjustExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth: if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(DTFWhileHealth != null) result = DTFWhileHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth: if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure ) result = BehaveResult.Failure; else if(DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// Any ID outside the 19 known ones is logged through Resources.LogError and treated as
			// Failure.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}
		// The per-call parameters are cleared after the handler returns, so they are visible only
		// during this dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator. It exposes the ID and parameters while the reset forward or
	/// the agent's Reset runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// When a reset forward exists, the case calls it and returns at once with activeID
			// back at -1. That path does not clear the string and float parameters, which stay set
			// until the next TickAgent or ResetAgent.
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: if(ARFRandomRotate != null) { ARFRandomRotate(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: if(ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: if(ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: if(ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: if(ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: if(ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: if(DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: if(DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: if(DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: if(DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth: if(DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth: if(DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
		}
		// Reached for IDs without a reset forward and for unknown IDs alike, so an unknown ID is
		// passed on to the agent's Reset instead of being logged.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the first-tick handler for an ID. Passing null clears the slot. It returns false
	/// without storing anything when the ID is not one of the 19 handled here.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: AIFWait = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: AIFWalkRandomDir = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: AIFRandomRotate = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: AIFSeekTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: AIFAttack = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: AIFDieEffect = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: AIFNotifyDeath = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: AIFAdjustExperience = init; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: AIFDestroy = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DIFDuration = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: DIFWhileAlive = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: DIFWhileNotCreative = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: DIFWhileTargetNotInRange = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: DIFWhileTargetInRange = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth: DIFWhileHealth = init; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth: DIFWhileNotHealth = init; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the per-tick handler for an ID, with the same null and unknown-ID rules as
	/// SetInitForward.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ATFWait = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ATFWalkRandomDir = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: ATFRandomRotate = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: ATFSeekTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ATFAttack = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: ATFDieEffect = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: ATFNotifyDeath = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: ATFAdjustExperience = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: ATFDestroy = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DTFDuration = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: DTFWhileAlive = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: DTFWhileNotCreative = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: DTFWhileTargetNotInRange = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: DTFWhileTargetInRange = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth: DTFWhileHealth = tick; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth: DTFWhileNotHealth = tick; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the reset handler that ResetAgent calls in place of the agent's Reset, with the same
	/// null and unknown-ID rules.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ARFWait = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ARFWalkRandomDir = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: ARFRandomRotate = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget: ARFSeekTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Attack: ARFAttack = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect: ARFDieEffect = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath: ARFNotifyDeath = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience: ARFAdjustExperience = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy: ARFDestroy = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DRFDuration = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive: DRFWhileAlive = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative: DRFWhileNotCreative = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange: DRFWhileTargetNotInRange = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange: DRFWhileTargetInRange = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth: DRFWhileHealth = reset; break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth: DRFWhileNotHealth = reset; break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each of the 19 IDs to the base ReflectForwards with a handler name built from the
	/// enum member name plus Action or Decorator. A null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// Renaming an enum member changes the name this lookup expects, so the handler on the
			// target would have to be renamed with it.
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, "WalkRandomDirAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, "RandomRotateAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, "SeekTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Attack, "AttackAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, "DieEffectAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, "NotifyDeathAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, "AdjustExperienceAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, "DestroyAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, "WhileAliveDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, "WhileHealthDecorator");
			ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, "WhileNotHealthDecorator");
		}
	}

	/// <summary>
	/// Hands all 57 delegate fields (19 IDs times init, tick and reset) by reference to
	/// Resources.ClearDelegate along with target. A field added above must be listed here too.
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
		Resources.ClearDelegate<TickForward>(ref AIFRandomRotate, target);
		Resources.ClearDelegate<TickForward>(ref ATFRandomRotate, target);
		Resources.ClearDelegate<ResetForward>(ref ARFRandomRotate, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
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
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
	}

	/// <summary>
	/// idxN is the position of sequence node N among its two children. rstN is raised when node N
	/// is ticked and lowered when ResetN has run, so resets skip nodes that were never entered.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;

	/// <summary>
	/// The root is a two-step sequence: the WhileAlive branch (node 1), then embedded tree ref14
	/// (node 14). Any Failure from a child resets the whole tree and fails the pass.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the root as entered so Reset0 does real work. SetActiveComponent(0) also clears
		// ActiveReferenceTree.
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0)
		{
			case 0: switch(Tick1(sender))
			{
				// A child's Success returns Running and leaves the next child for the next pass.
				// For example, node 1 succeeds, idx0 becomes 1, and the pass returns Running. On
				// the next pass node 14 succeeds, idx0 becomes 2, Reset0 runs and the pass returns
				// Success.
				case BehaveResult.Success: idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else if(idx0 - 1 == 1) return Tick0(sender); else return BehaveResult.Running;
				case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			case 1: switch(Tick14(sender))
			{
				case BehaveResult.Success: idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else if(idx0 - 1 == 1) return Tick0(sender); else return BehaveResult.Running;
				case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			// An idx0 outside 0 and 1 is treated as a finished sequence, reset and reported as
			// Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Rewinds the sequence and both children. Because every ResetN returns at once when its rst
	/// flag is false, a reset after a pass that never reached node 14 leaves ref14 untouched.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node guarded by WhileAlive around sequence node 2. A decorator Success ties the
	/// result to the child. A decorator Failure ends the node with Success. A decorator Running
	/// keeps ticking the child and restarts it whenever it finishes. The Tick3, Tick5, Tick7, Tick9
	/// and Tick11 decorator nodes follow the same pattern.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Dispatches through sender, not necessarily this instance. init1 stays true until the
		// node first returns Running, so TickAgent runs the init forward only on that first tick.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, init1, sender, string.Empty, 0);
		// Recorded on the sender after the dispatch, so the sender's LastTickedDecorator and
		// LastTicked point at this decorator.
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive;
		switch(result)
		{
			case BehaveResult.Success: switch(Tick2(sender))
			{
				case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
				default: init1 = false; return BehaveResult.Running;
			}
			// A failing guard resets the branch and reports Success. The root then advances to
			// node 14 instead of failing. For example, a WhileAlive Failure leads to Reset1, the
			// root returns Running with idx0 at 1, and ref14 runs on the next pass.
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
			// While the decorator reports Running, a finished child only has Reset2 run on it, so
			// the child sequence starts over on a later pass while this node stays Running.
			default: switch(Tick2(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset2(sender); break;
			}
			init1 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Raises init1 again, resets the decorator through the sender and then rewinds the child
	/// sequence.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Two-step sequence: the WhileNotCreative branch (node 3), then embedded tree ref13 (node 13).
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		switch(idx2)
		{
			case 0: switch(Tick3(sender))
			{
				// As at the root, finishing step 0 returns Running, so node 13 starts on the
				// following pass. For example, idx2 goes from 0 to 1 and the pass returns Running,
				// then from 1 to 2, at which point Reset2 runs and the node returns Success.
				case BehaveResult.Success: idx2++; if(idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } else return BehaveResult.Running;
				case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			case 1: switch(Tick13(sender))
			{
				case BehaveResult.Success: idx2++; if(idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } else return BehaveResult.Running;
				case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			default: Reset2(sender); return BehaveResult.Success;
		}
	}

	private void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator node guarded by WhileNotCreative around sequence node 4. A decorator Failure
	/// returns Success, which lets the parent sequence move on to ref13.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative;
		switch(result)
		{
			case BehaveResult.Success: switch(Tick4(sender))
			{
				case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
				default: init3 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
			default: switch(Tick4(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset4(sender); break;
			}
			init3 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Raises init3, resets the WhileNotCreative decorator through the sender and rewinds node 4.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, sender, string.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Two-step sequence: the WhileTargetNotInRange branch (node 5), then the WhileTargetInRange
	/// branch (node 7).
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		switch(idx4)
		{
			case 0: switch(Tick5(sender))
			{
				case BehaveResult.Success: idx4++; if(idx4 >= 2) { Reset4(sender); return BehaveResult.Success; } else return BehaveResult.Running;
				case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			case 1: switch(Tick7(sender))
			{
				case BehaveResult.Success: idx4++; if(idx4 >= 2) { Reset4(sender); return BehaveResult.Success; } else return BehaveResult.Running;
				case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			default: Reset4(sender); return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Rewinds idx4 and resets both branches that were entered.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator node guarded by WhileTargetNotInRange around embedded tree ref6. Its Failure
	/// returns Success, so node 4 proceeds to node 7.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// The float parameter 9 reaches the handler through ActiveFloatParameter. The same value
		// is passed again in Reset5, so tick and reset see the same parameter.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, init5, sender, string.Empty, 9);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange;
		switch(result)
		{
			case BehaveResult.Success: switch(Tick6(sender))
			{
				case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
				default: init5 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
			default: switch(Tick6(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset6(sender); break;
			}
			init5 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Raises init5 and resets the decorator with the same parameter 9 before resetting ref6.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 9);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Runs embedded tree ref6 as node 6 and passes Success or Failure straight through after
	/// resetting it.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// The embedded tree gets the sender's active agent and data, not this instance's fields,
		// with sender as its own sender.
		switch(ref6.Tick(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData))
		{
			case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Only runs when ref6 was ticked since the last reset, and passes it the same agent and data
	/// source as Tick6.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6)
			return;
		ref6.Reset(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator node guarded by WhileTargetInRange with parameter 9 around sequence node 8.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, init7, sender, string.Empty, 9);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange;
		switch(result)
		{
			case BehaveResult.Success: switch(Tick8(sender))
			{
				case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
				default: init7 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
			default: switch(Tick8(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset8(sender); break;
			}
			init7 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Raises init7 and resets the decorator with parameter 9, then rewinds node 8.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7)
			return;
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, sender, string.Empty, 9);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Two-step sequence: the WhileHealth branch (node 9), then the WhileNotHealth branch (node
	/// 11).
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		switch(idx8)
		{
			case 0: switch(Tick9(sender))
			{
				// Finishing the WhileHealth branch returns Running, so the WhileNotHealth branch
				// waits for the next pass.
				case BehaveResult.Success: idx8++; if(idx8 >= 2) { Reset8(sender); return BehaveResult.Success; } else return BehaveResult.Running;
				case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			case 1: switch(Tick11(sender))
			{
				case BehaveResult.Success: idx8++; if(idx8 >= 2) { Reset8(sender); return BehaveResult.Success; } else return BehaveResult.Running;
				case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			default: Reset8(sender); return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Rewinds idx8 and resets both health branches that were entered.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8)
			return;
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}

	/// <summary>
	/// Decorator node guarded by WhileHealth with parameter 0.22 around embedded tree ref10. The
	/// same value is passed again in Reset9.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, init9, sender, string.Empty, .22f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth;
		switch(result)
		{
			case BehaveResult.Success: switch(Tick10(sender))
			{
				case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
				default: init9 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Success;
			default: switch(Tick10(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset10(sender); break;
			}
			init9 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Raises init9 and resets the decorator with parameter 0.22, then ref10.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (!rst9)
			return;
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, sender, string.Empty, .22f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Runs embedded tree ref10 as node 10 with the sender's agent and data, resetting it once it
	/// finishes.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		switch(ref10.Tick(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData))
		{
			case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Only runs when ref10 was ticked since the last reset.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if (!rst10)
			return;
		ref10.Reset(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData);
		rst10 = false;
	}

	/// <summary>
	/// Decorator node guarded by WhileNotHealth with parameter 0.22 around embedded tree ref12. Its
	/// Failure returns Success, which completes sequence node 8.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, init11, sender, string.Empty, .22f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth;
		switch(result)
		{
			case BehaveResult.Success: switch(Tick12(sender))
			{
				case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
				default: init11 = false; return BehaveResult.Running;
			}
			case BehaveResult.Failure: Reset11(sender); return BehaveResult.Success;
			default: switch(Tick12(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset12(sender); break;
			}
			init11 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Raises init11 and resets the decorator with parameter 0.22, then ref12.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if (!rst11)
			return;
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, sender, string.Empty, .22f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Runs embedded tree ref12 as node 12 with the sender's agent and data, resetting it once it
	/// finishes.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		switch(ref12.Tick(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData))
		{
			case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Only runs when ref12 was ticked since the last reset.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (!rst12)
			return;
		ref12.Reset(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Runs embedded tree ref13 as node 13, the step after the WhileNotCreative branch, resetting
	/// it once it finishes.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		switch(ref13.Tick(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData))
		{
			case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Only runs when ref13 was ticked since the last reset. ref13 keeps state apart from ref6 even
	/// though both have the same type.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if (!rst13)
			return;
		ref13.Reset(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// Runs embedded tree ref14, the root's final step. Its Success completes the root sequence,
	/// and its Failure fails the whole pass.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		switch(ref14.Tick(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData))
		{
			case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Only runs when ref14 was ticked since the last reset, so rewinding the root before node 14
	/// was reached leaves ref14 alone.
	/// </summary>
	private void Reset14(Tree sender)
	{
		if (!rst14)
			return;
		ref14.Reset(((Tree)sender).ActiveAgent,sender,((Tree)sender).ActiveData);
		rst14 = false;
	}
}

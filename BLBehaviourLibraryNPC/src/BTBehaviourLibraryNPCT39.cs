/*
 * Runs one fixed behaviour tree for an agent, written out as one method per node. Tick and Reset
 * wrap the root sequence Tick0/Reset0, and each TickN/ResetN pair is one node that keeps its own
 * progress fields. Decorator and action nodes never run game logic directly; they call
 * sender.TickAgent or sender.ResetAgent with a numeric ID. This class's TickAgent and ResetAgent
 * send those IDs to delegates set through the Set*Forward methods or ReflectForwards, and fall
 * back to the sender's ActiveAgent when no delegate is set. A Reset that arrives while a tick is
 * running waits until that tick ends.
 */
using Behave.Runtime;

/**
 * Automatically generated behaviour tree implementation.
 * Tree is named NPC/MWarriorBehaviour.
 */
public class BTBehaviourLibraryNPCT39: Tree
{
/// <summary>
/// Index of the node method entered most recently, set by SetActiveComponent; -1 before the first
/// tick. Node indices 0 to 19 are a separate numbering from the agent IDs passed to TickAgent.
/// </summary>
private int activeComponent = -1;
/// <summary>
/// Agent ID of the TickAgent or ResetAgent call in progress, exposed through ActiveID, and -1
/// outside such a call.
/// </summary>
private int activeID = -1;
/// <summary>
/// The string and float parameters of the agent call in progress; TickAgent sets them back to empty
/// and 0 when it finishes.
/// </summary>
private string activeStringParameter = string.Empty;
private float activeFloatParameter;
/// <summary>
/// The agent and data passed to the running Tick or Reset; both are null again once that call
/// returns.
/// </summary>
private IAgent activeAgent;
private object activeData;
/// <summary>
/// The nested tree owned by the current node when that node is a reference node, and null
/// otherwise; only SetActiveComponent assigns it.
/// </summary>
private Tree activeReferenceTree;
/// <summary>
/// Stored by the ActiveContext setter with no range check and set back to Unknown by Reset; ticking
/// never changes it.
/// </summary>
private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
private float lastTickTime;
/// <summary>
/// Integer value of whichever of LastTickedAction or LastTickedDecorator was assigned last.
/// </summary>
private int lastTicked;
private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
/// <summary>
/// True only while Tick is running Tick0; Reset reads it to decide whether to run now or to leave
/// the work to Tick.
/// </summary>
private bool tickActive;
/// <summary>
/// Set when Reset is called during a tick, so that Tick performs the reset once the traversal has
/// unwound.
/// </summary>
private bool resetRequest;
/// <summary>
/// Init flag of the most recent TickAgent call, exposed as TickInit; it keeps that value after the
/// call returns.
/// </summary>
private bool init;

/// <summary>
/// Calls Core.Init, then the base Init with the agent. When reflectAgent is true, it also passes
/// the agent to ReflectForwards, which pairs each agent ID with a method name.
/// </summary>
internal BTBehaviourLibraryNPCT39(IAgent agent, bool reflectAgent)
{
	Core.Init();

	Init(agent);
	if(reflectAgent) ReflectForwards(agent);
}

/// <summary>
/// Same as the two-argument constructor, with reflection turned on.
/// </summary>
internal BTBehaviourLibraryNPCT39(IAgent agent): this(agent, true)
{
}

/// <summary>
/// Three delegates per agent ID. The AIF/DIF delegates run only on an init call of an action or
/// decorator, the ATF/DTF delegates run on every tick, and the ARF/DRF delegates run on reset. Each
/// stays null until assigned, and a null delegate makes TickAgent or ResetAgent use the sender's
/// ActiveAgent instead.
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
private TickForward AIFLookAtTarget;
private TickForward ATFLookAtTarget;
private ResetForward ARFLookAtTarget;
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
private TickForward AIFAttack;
private TickForward ATFAttack;
private ResetForward ARFAttack;
private TickForward AIFSeekTarget;
private TickForward ATFSeekTarget;
private ResetForward ARFSeekTarget;
private TickForward AIFEvadeTarget;
private TickForward ATFEvadeTarget;
private ResetForward ARFEvadeTarget;
private TickForward AIFSendMessage;
private TickForward ATFSendMessage;
private ResetForward ARFSendMessage;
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
private TickForward DIFWhileAlive;
private TickForward DTFWhileAlive;
private ResetForward DRFWhileAlive;
private TickForward DIFWhileNotCreative;
private TickForward DTFWhileNotCreative;
private ResetForward DRFWhileNotCreative;
private TickForward DIFWhileTargetIsPlayer;
private TickForward DTFWhileTargetIsPlayer;
private ResetForward DRFWhileTargetIsPlayer;
private TickForward DIFWhileNotAngry;
private TickForward DTFWhileNotAngry;
private ResetForward DRFWhileNotAngry;
private TickForward DIFWhileAngry;
private TickForward DTFWhileAngry;
private ResetForward DRFWhileAngry;
private TickForward DIFWhileTargetIsMob;
private TickForward DTFWhileTargetIsMob;
private ResetForward DRFWhileTargetIsMob;

/// <summary>
/// Calls only Core.Init, so every forward field stays null. The reference fields further down
/// create their nested trees through parameterless constructors in the same way.
/// </summary>
internal BTBehaviourLibraryNPCT39()
{
	Core.Init();
}

public override System.Type LibraryActions 
{
	get { return typeof(BLBehaviourLibraryNPC.ActionType);}
}

public override bool TickActive
{
	get { return tickActive;}
}

/// <summary>
/// The setter casts any integer to ContextType without checking it.
/// </summary>
public override int ActiveContext
{
	get { return (int)activeContext;}
	set { activeContext = (BLBehaviourLibraryNPC.ContextType)value;}
}


public override float Frequency
{
	get { return 3f;}
}

public override int ActiveID 
{
	get { return activeID;}
}

public override string ActiveStringParameter
{
	get { return activeStringParameter;}
}

public override float ActiveFloatParameter
{
	get { return activeFloatParameter;}
}

public override IAgent ActiveAgent
{
	get { return activeAgent;}
}

public override object ActiveData
{
	get { return activeData;}
}

public override int LastTicked
{
	get { return lastTicked;}
}

/// <summary>
/// Assigning this also overwrites lastTicked, so LastTicked reports whichever of action or
/// decorator was recorded last. Node methods assign it on the sender right after each TickAgent
/// call.
/// </summary>
public override int LastTickedAction
{
	get { return (int)lastTickedAction;}
	set
	{
		lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
		lastTicked = (int)lastTickedAction;
	}
}

/// <summary>
/// Mirrors LastTickedAction for decorator IDs and also updates lastTicked.
/// </summary>
public override int LastTickedDecorator
{
	get { return (int)lastTickedDecorator;}
	set
	{
		lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
		lastTicked = (int)lastTickedDecorator;
	}
}

public override float LastTickTime
{
	get { return lastTickTime;}
}

public override string Name
{
	get { return "NPC/MWarriorBehaviour";}
}

public override string ToString()
{
	return Name;
}

public override int ActiveComponent
{
	get { return activeComponent;}
}

public override bool TickInit
{
	get { return init;}
}

public override Tree ActiveReferenceTree
{
	get { return activeReferenceTree;}
}

public override int DataSize
{
	get { return 1062;}
}

public override bool DebugAvailable
{
	get { return false;}
}

public override byte[] AssetData
{
	get { return null;}
}

/// <summary>
/// Always reports true, and assignments are ignored.
/// </summary>
public override bool Plugged
{
	get { return true;}
	set {}
}

/// <summary>
/// Records which node method is running. For the six reference nodes (9, 11, 13, 15, 16, 17) it
/// also records the nested tree that node owns, and any other index clears ActiveReferenceTree.
/// Every TickN calls this first, so after a tick it names the last node entered.
/// </summary>
private void SetActiveComponent(int id)
{
	activeComponent = id;
	switch(id)
	{
	case 9: activeReferenceTree = ref9; break;
	case 11: activeReferenceTree = ref11; break;
	case 13: activeReferenceTree = ref13; break;
	case 15: activeReferenceTree = ref15; break;
	case 16: activeReferenceTree = ref16; break;
	case 17: activeReferenceTree = ref17; break;
	default: activeReferenceTree = null; break;
	}
}

/// <summary>
/// Publishes the agent and data for the length of the root tick, then clears them. When this tree
/// is its own sender, node methods read these values back through sender.ActiveAgent and
/// sender.ActiveData. The result is captured before any deferred reset runs.
/// </summary>
public override BehaveResult Tick(IAgent agent, Tree sender, object data)
{
	tickActive = true;
	activeAgent = agent;
	activeData = data;
	// Resources.Time taken at the start of the root tick, reported by LastTickTime.
	lastTickTime = Resources.Time;
	BehaveResult result = Tick0(sender);
	activeData = null;
	activeAgent = null;
	tickActive = false;
	// Only a Reset that arrived during Tick0 sets resetRequest. It runs here because tickActive is
	// now false, so Reset does the work instead of deferring again.
	if(resetRequest) Reset(agent, sender, data);
	return result;
}

/// <summary>
/// While a tick is running, Reset only marks the request and returns. Otherwise it clears the
/// request and resets the root sequence, which cascades only through nodes that have ticked since
/// their last reset. It then returns the last-ticked action, decorator and context to Unknown.
/// </summary>
public override void Reset(IAgent agent, Tree sender, object data)
{
	if(tickActive)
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
/// Sends an agent ID from a node method to its delegates. With init true, the init delegate runs
/// first, and only a Failure from it is returned at once. Any other result falls through to the
/// tick delegate in the same call. Without a tick delegate, the sender's ActiveAgent.Tick decides
/// the result. Example: id 11, init true, AIFSendMessage returns Running and ATFSendMessage returns
/// Success, so the call returns Success.
/// </summary>
public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
{
	BehaveResult result = BehaveResult.Success;
	// ID, init flag and parameters are readable through this tree's properties while the delegates
	// run.
	activeID = id;
	this.init = init;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	switch(id)
	{
	// Every case below follows the same three steps, using that ID's own init and tick delegate
	// fields.
	case 13:
		if(init && AIFStop != null  && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFStop != null) result = ATFStop(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 12:
		if(init && AIFStartAnimation != null  && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFStartAnimation != null) result = ATFStartAnimation(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 16:
		if(init && AIFWait != null  && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFWait != null) result = ATFWait(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 17:
		if(init && AIFWalkRandomDir != null  && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 8:
		if(init && AIFLookAtTarget != null  && AIFLookAtTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFLookAtTarget != null) result = ATFLookAtTarget(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 6:
		if(init && AIFDieEffect != null  && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFDieEffect != null) result = ATFDieEffect(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 9:
		if(init && AIFNotifyDeath != null  && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 1:
		if(init && AIFAdjustExperience != null  && AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFAdjustExperience != null) result = ATFAdjustExperience(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 5:
		if(init && AIFDestroy != null  && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFDestroy != null) result = ATFDestroy(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 3:
		if(init && AIFAttack != null  && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFAttack != null) result = ATFAttack(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 10:
		if(init && AIFSeekTarget != null  && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFSeekTarget != null) result = ATFSeekTarget(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 7:
		if(init && AIFEvadeTarget != null  && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 11:
		if(init && AIFSendMessage != null  && AIFSendMessage(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(ATFSendMessage != null) result = ATFSendMessage(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 19:
		if(init && DIFDuration != null  && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFDuration != null) result = DTFDuration(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 30:
		if(init && DIFWhileTargetNotInRange != null  && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 26:
		if(init && DIFWhileNotHealth != null  && DIFWhileNotHealth(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 23:
		if(init && DIFWhileHealth != null  && DIFWhileHealth(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileHealth != null) result = DTFWhileHealth(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 27:
		if(init && DIFWhileTargetInRange != null  && DIFWhileTargetInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 21:
		if(init && DIFWhileAlive != null  && DIFWhileAlive(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileAlive != null) result = DTFWhileAlive(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 25:
		if(init && DIFWhileNotCreative != null  && DIFWhileNotCreative(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 29:
		if(init && DIFWhileTargetIsPlayer != null  && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileTargetIsPlayer != null) result = DTFWhileTargetIsPlayer(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 24:
		if(init && DIFWhileNotAngry != null  && DIFWhileNotAngry(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileNotAngry != null) result = DTFWhileNotAngry(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 22:
		if(init && DIFWhileAngry != null  && DIFWhileAngry(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileAngry != null) result = DTFWhileAngry(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	case 28:
		if(init && DIFWhileTargetIsMob != null  && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
		else if(DTFWhileTargetIsMob != null) result = DTFWhileTargetIsMob(sender);
		else result = sender.ActiveAgent.Tick(sender);
		break;
	// An ID with no case is logged and reported as Failure, which makes the calling node take its
	// Failure branch.
	default:
		Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		result = BehaveResult.Failure;
		break;
	}
	// Cleared on every path, including the error path, so the properties read as idle between
	// agent calls.
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0f;
	return result;
}

/// <summary>
/// Calls the reset delegate for the ID if one is set, clears activeID and returns at once.
/// Otherwise, including for an ID with no case, it resets through the sender's ActiveAgent. Unlike
/// TickAgent, an unknown ID is not logged.
/// </summary>
public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
{
	activeID = id;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	switch(id)
	{
	case 13:
		if(ARFStop != null){ ARFStop(sender); activeID = -1; return;}
		break;
	case 12:
		if(ARFStartAnimation != null){ ARFStartAnimation(sender); activeID = -1; return;}
		break;
	case 16:
		if(ARFWait != null){ ARFWait(sender); activeID = -1; return;}
		break;
	case 17:
		if(ARFWalkRandomDir != null){ ARFWalkRandomDir(sender); activeID = -1; return;}
		break;
	case 8:
		if(ARFLookAtTarget != null){ ARFLookAtTarget(sender); activeID = -1; return;}
		break;
	case 6:
		if(ARFDieEffect != null){ ARFDieEffect(sender); activeID = -1; return;}
		break;
	case 9:
		if(ARFNotifyDeath != null){ ARFNotifyDeath(sender); activeID = -1; return;}
		break;
	case 1:
		if(ARFAdjustExperience != null){ ARFAdjustExperience(sender); activeID = -1; return;}
		break;
	case 5:
		if(ARFDestroy != null){ ARFDestroy(sender); activeID = -1; return;}
		break;
	case 3:
		if(ARFAttack != null){ ARFAttack(sender); activeID = -1; return;}
		break;
	case 10:
		if(ARFSeekTarget != null){ ARFSeekTarget(sender); activeID = -1; return;}
		break;
	case 7:
		if(ARFEvadeTarget != null){ ARFEvadeTarget(sender); activeID = -1; return;}
		break;
	case 11:
		if(ARFSendMessage != null){ ARFSendMessage(sender); activeID = -1; return;}
		break;
	case 19:
		if(DRFDuration != null){ DRFDuration(sender); activeID = -1; return;}
		break;
	case 30:
		if(DRFWhileTargetNotInRange != null){ DRFWhileTargetNotInRange(sender); activeID = -1; return;}
		break;
	case 26:
		if(DRFWhileNotHealth != null){ DRFWhileNotHealth(sender); activeID = -1; return;}
		break;
	case 23:
		if(DRFWhileHealth != null){ DRFWhileHealth(sender); activeID = -1; return;}
		break;
	case 27:
		if(DRFWhileTargetInRange != null){ DRFWhileTargetInRange(sender); activeID = -1; return;}
		break;
	case 21:
		if(DRFWhileAlive != null){ DRFWhileAlive(sender); activeID = -1; return;}
		break;
	case 25:
		if(DRFWhileNotCreative != null){ DRFWhileNotCreative(sender); activeID = -1; return;}
		break;
	case 29:
		if(DRFWhileTargetIsPlayer != null){ DRFWhileTargetIsPlayer(sender); activeID = -1; return;}
		break;
	case 24:
		if(DRFWhileNotAngry != null){ DRFWhileNotAngry(sender); activeID = -1; return;}
		break;
	case 22:
		if(DRFWhileAngry != null){ DRFWhileAngry(sender); activeID = -1; return;}
		break;
	case 28:
		if(DRFWhileTargetIsMob != null){ DRFWhileTargetIsMob(sender); activeID = -1; return;}
		break;
	}
	// Runs when the ID has no reset delegate or no case at all.
	sender.ActiveAgent.Reset(sender);
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0f;
}

/// <summary>
/// Stores the delegate in the init slot for the ID and returns true. For any ID outside the 24
/// handled here it stores nothing and returns false. Passing null empties the slot, so TickAgent
/// skips the init step for that ID.
/// </summary>
public override bool SetInitForward(int id, TickForward init)
{
	switch(id)
	{
	case 13: AIFStop = init; break;
	case 12: AIFStartAnimation = init; break;
	case 16: AIFWait = init; break;
	case 17: AIFWalkRandomDir = init; break;
	case 8: AIFLookAtTarget = init; break;
	case 6: AIFDieEffect = init; break;
	case 9: AIFNotifyDeath = init; break;
	case 1: AIFAdjustExperience = init; break;
	case 5: AIFDestroy = init; break;
	case 3: AIFAttack = init; break;
	case 10: AIFSeekTarget = init; break;
	case 7: AIFEvadeTarget = init; break;
	case 11: AIFSendMessage = init; break;
	case 19: DIFDuration = init; break;
	case 30: DIFWhileTargetNotInRange = init; break;
	case 26: DIFWhileNotHealth = init; break;
	case 23: DIFWhileHealth = init; break;
	case 27: DIFWhileTargetInRange = init; break;
	case 21: DIFWhileAlive = init; break;
	case 25: DIFWhileNotCreative = init; break;
	case 29: DIFWhileTargetIsPlayer = init; break;
	case 24: DIFWhileNotAngry = init; break;
	case 22: DIFWhileAngry = init; break;
	case 28: DIFWhileTargetIsMob = init; break;
	default: return false;
	}
	return true;
}

/// <summary>
/// Same ID set as SetInitForward. A null tick delegate makes TickAgent fall back to
/// sender.ActiveAgent.Tick for that ID.
/// </summary>
public override bool SetTickForward(int id, TickForward tick)
{
	switch(id)
	{
	case 13: ATFStop = tick; break;
	case 12: ATFStartAnimation = tick; break;
	case 16: ATFWait = tick; break;
	case 17: ATFWalkRandomDir = tick; break;
	case 8: ATFLookAtTarget = tick; break;
	case 6: ATFDieEffect = tick; break;
	case 9: ATFNotifyDeath = tick; break;
	case 1: ATFAdjustExperience = tick; break;
	case 5: ATFDestroy = tick; break;
	case 3: ATFAttack = tick; break;
	case 10: ATFSeekTarget = tick; break;
	case 7: ATFEvadeTarget = tick; break;
	case 11: ATFSendMessage = tick; break;
	case 19: DTFDuration = tick; break;
	case 30: DTFWhileTargetNotInRange = tick; break;
	case 26: DTFWhileNotHealth = tick; break;
	case 23: DTFWhileHealth = tick; break;
	case 27: DTFWhileTargetInRange = tick; break;
	case 21: DTFWhileAlive = tick; break;
	case 25: DTFWhileNotCreative = tick; break;
	case 29: DTFWhileTargetIsPlayer = tick; break;
	case 24: DTFWhileNotAngry = tick; break;
	case 22: DTFWhileAngry = tick; break;
	case 28: DTFWhileTargetIsMob = tick; break;
	default: return false;
	}
	return true;
}

/// <summary>
/// Same ID set again. A null reset delegate makes ResetAgent fall back to sender.ActiveAgent.Reset
/// for that ID.
/// </summary>
public override bool SetResetForward(int id, ResetForward reset)
{
	switch(id)
	{
	case 13: ARFStop = reset; break;
	case 12: ARFStartAnimation = reset; break;
	case 16: ARFWait = reset; break;
	case 17: ARFWalkRandomDir = reset; break;
	case 8: ARFLookAtTarget = reset; break;
	case 6: ARFDieEffect = reset; break;
	case 9: ARFNotifyDeath = reset; break;
	case 1: ARFAdjustExperience = reset; break;
	case 5: ARFDestroy = reset; break;
	case 3: ARFAttack = reset; break;
	case 10: ARFSeekTarget = reset; break;
	case 7: ARFEvadeTarget = reset; break;
	case 11: ARFSendMessage = reset; break;
	case 19: DRFDuration = reset; break;
	case 30: DRFWhileTargetNotInRange = reset; break;
	case 26: DRFWhileNotHealth = reset; break;
	case 23: DRFWhileHealth = reset; break;
	case 27: DRFWhileTargetInRange = reset; break;
	case 21: DRFWhileAlive = reset; break;
	case 25: DRFWhileNotCreative = reset; break;
	case 29: DRFWhileTargetIsPlayer = reset; break;
	case 24: DRFWhileNotAngry = reset; break;
	case 22: DRFWhileAngry = reset; break;
	case 28: DRFWhileTargetIsMob = reset; break;
	default: return false;
	}
	return true;
}

/// <summary>
/// Does nothing for null. Otherwise it hands the base three-argument overload each of the 24 IDs
/// with a name: 13 names end in Action and 11 in Decorator. These are the same IDs that the
/// Set*Forward switches accept.
/// </summary>
public override void ReflectForwards(object target)
{
	if(target != null)
	{
		ReflectForwards(target, 13, "StopAction");
		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 16, "WaitAction");
		ReflectForwards(target, 17, "WalkRandomDirAction");
		ReflectForwards(target, 8, "LookAtTargetAction");
		ReflectForwards(target, 6, "DieEffectAction");
		ReflectForwards(target, 9, "NotifyDeathAction");
		ReflectForwards(target, 1, "AdjustExperienceAction");
		ReflectForwards(target, 5, "DestroyAction");
		ReflectForwards(target, 3, "AttackAction");
		ReflectForwards(target, 10, "SeekTargetAction");
		ReflectForwards(target, 7, "EvadeTargetAction");
		ReflectForwards(target, 11, "SendMessageAction");
		ReflectForwards(target, 19, "DurationDecorator");
		ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 26, "WhileNotHealthDecorator");
		ReflectForwards(target, 23, "WhileHealthDecorator");
		ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		ReflectForwards(target, 21, "WhileAliveDecorator");
		ReflectForwards(target, 25, "WhileNotCreativeDecorator");
		ReflectForwards(target, 29, "WhileTargetIsPlayerDecorator");
		ReflectForwards(target, 24, "WhileNotAngryDecorator");
		ReflectForwards(target, 22, "WhileAngryDecorator");
		ReflectForwards(target, 28, "WhileTargetIsMobDecorator");
	}
}

/// <summary>
/// Passes each of the 72 forward fields (three per ID) by reference, together with target, to
/// Resources.ClearDelegate.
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
	Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
	Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
	Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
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
	Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
	Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
	Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
	Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
	Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
	Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
	Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
	Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
	Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	Resources.ClearDelegate<TickForward>(ref AIFSendMessage, target);
	Resources.ClearDelegate<TickForward>(ref ATFSendMessage, target);
	Resources.ClearDelegate<ResetForward>(ref ARFSendMessage, target);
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
	Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
	Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
	Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
	Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
	Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
	Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
	Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsPlayer, target);
	Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsPlayer, target);
	Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsPlayer, target);
	Resources.ClearDelegate<TickForward>(ref DIFWhileNotAngry, target);
	Resources.ClearDelegate<TickForward>(ref DTFWhileNotAngry, target);
	Resources.ClearDelegate<ResetForward>(ref DRFWhileNotAngry, target);
	Resources.ClearDelegate<TickForward>(ref DIFWhileAngry, target);
	Resources.ClearDelegate<TickForward>(ref DTFWhileAngry, target);
	Resources.ClearDelegate<ResetForward>(ref DRFWhileAngry, target);
	Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
	Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
	Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
}
/// <summary>
/// idx0 is the root child to tick next. rst0 records that the root has ticked since its last reset,
/// so Reset0 does work only once per run.
/// </summary>
private int idx0;
private bool rst0;

/// <summary>
/// Root sequence: decorator node Tick18 (ID 21, the WhileAlive slot), then reference node Tick17. A
/// child's Success advances idx0 but returns Running, so the next child starts on the next root
/// tick. Example: idx0 is 0, Tick18 succeeds, idx0 becomes 1 and Running is returned. On the next
/// tick Tick17 succeeds, idx0 reaches 2, and the sequence resets and succeeds. Any Failure resets
/// the sequence and fails it.
/// </summary>
private BehaveResult Tick0(Tree sender)
{
	rst0 = true;
	SetActiveComponent(0);
	BehaveResult result;
	switch(idx0)
	{
	case 0: result = Tick18(sender); break;
	case 1: result = Tick17(sender); break;
	// Only Tick0 and Reset0 change idx0, and reaching 2 resets it to 0. This branch therefore only
	// guards against an index the code never produces.
	default: Reset0(sender); return BehaveResult.Success;
	}
	switch(result)
	{
	case BehaveResult.Success: idx0++;
	if(idx0 >= 2){ Reset0(sender); return BehaveResult.Success;}
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}

/// <summary>
/// Rewinds idx0 and resets both children. Each child checks its own rst flag, so only subtrees that
/// actually ran do any work.
/// </summary>
private void Reset0(Tree sender)
{
	if(!rst0) return;
	idx0 = 0;
	Reset18(sender);
	Reset17(sender);
	rst0 = false;
}
private int idx1;
private bool rst1;

/// <summary>
/// Sequence of decorator node Tick2 (ID 25) then reference node Tick16, stepping to the next child
/// only on the following tick, as Tick0 does.
/// </summary>
private BehaveResult Tick1(Tree sender)
{
	rst1 = true;
	SetActiveComponent(1);
	BehaveResult result;
	switch(idx1)
	{
	case 0: result = Tick2(sender); break;
	case 1: result = Tick16(sender); break;
	default: Reset1(sender); return BehaveResult.Success;
	}
	switch(result)
	{
	case BehaveResult.Success: idx1++;
	if(idx1 >= 2){ Reset1(sender); return BehaveResult.Success;}
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}

private void Reset1(Tree sender)
{
	if(!rst1) return;
	idx1 = 0;
	Reset2(sender);
	Reset16(sender);
	rst1 = false;
}
/// <summary>
/// init2 is true until this decorator has returned Running once after a reset. It becomes the init
/// argument of TickAgent, so the init delegate runs only on the first tick of each run.
/// </summary>
private bool rst2;
private bool init2 = true;

/// <summary>
/// Decorator node for ID 25 around sequence Tick3; the decorator's result picks the path. Success
/// ticks the child once, and a finished child result is passed on after a reset. Failure resets the
/// node and reports Success without ticking the child. Any other result, such as Running, ticks the
/// child anyway and reports Running.
/// </summary>
private BehaveResult Tick2(Tree sender)
{
	rst2 = true;
	SetActiveComponent(2);
	BehaveResult result = sender.TickAgent(25, init2, sender, string.Empty, 0f);
	// Recorded on the sender, where LastTicked and LastTickedDecorator report it.
	sender.LastTickedDecorator = 25;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick3(sender))
	{
	case BehaveResult.Success: Reset2(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset2(sender);
	return BehaveResult.Failure;
	}
	init2 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset2(sender);
	// A decorator Failure ends this node with Success, so the enclosing sequence advances instead
	// of failing.
	return BehaveResult.Success;
	}
	// While the decorator keeps running, a child that finishes is rewound through Reset3, so it
	// starts over on the next tick and its result is discarded.
	switch(Tick3(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset3(sender); break;
	}
	init2 = false;
	return BehaveResult.Running;
}

/// <summary>
/// Restores init2, resets the decorator through sender.ResetAgent with the same ID and parameters
/// used to tick it, then resets the child.
/// </summary>
private void Reset2(Tree sender)
{
	if(!rst2) return;
	init2 = true;
	sender.ResetAgent(25, sender, string.Empty, 0f);
	Reset3(sender);
	rst2 = false;
}
private int idx3;
private bool rst3;

/// <summary>
/// Sequence of Tick4 then Tick14. Unlike the root, it calls itself again after a child's Success,
/// so the next child runs in the same tick. Example: idx3 is 0, Tick4 succeeds, idx3 becomes 1, and
/// Tick3 runs Tick14 at once. With two children the recursion is at most one level deep.
/// </summary>
private BehaveResult Tick3(Tree sender)
{
	rst3 = true;
	SetActiveComponent(3);
	BehaveResult result;
	switch(idx3)
	{
	case 0: result = Tick4(sender); break;
	case 1: result = Tick14(sender); break;
	default: Reset3(sender); return BehaveResult.Success;
	}
	switch(result)
	{
	case BehaveResult.Success: idx3++;
	if(idx3 >= 2){ Reset3(sender); return BehaveResult.Success;}
	return Tick3(sender);
	case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}

private void Reset3(Tree sender)
{
	if(!rst3) return;
	idx3 = 0;
	Reset4(sender);
	Reset14(sender);
	rst3 = false;
}
private bool rst4;
private bool init4 = true;

/// <summary>
/// Decorator node for ID 29 around sequence Tick5, with the same result mapping as Tick2.
/// </summary>
private BehaveResult Tick4(Tree sender)
{
	rst4 = true;
	SetActiveComponent(4);
	BehaveResult result = sender.TickAgent(29, init4, sender, string.Empty, 0f);
	sender.LastTickedDecorator = 29;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick5(sender))
	{
	case BehaveResult.Success: Reset4(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset4(sender);
	return BehaveResult.Failure;
	}
	init4 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset4(sender);
	return BehaveResult.Success;
	}
	switch(Tick5(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset5(sender); break;
	}
	init4 = false;
	return BehaveResult.Running;
}

private void Reset4(Tree sender)
{
	if(!rst4) return;
	init4 = true;
	sender.ResetAgent(29, sender, string.Empty, 0f);
	Reset5(sender);
	rst4 = false;
}
private int idx5;
private bool rst5;

/// <summary>
/// Three-child sequence of Tick6, Tick12 and Tick19, one child per tick. It succeeds only when idx5
/// reaches 3; example: success on three consecutive ticks moves idx5 0 to 1 to 2 to 3, then it
/// resets.
/// </summary>
private BehaveResult Tick5(Tree sender)
{
	rst5 = true;
	SetActiveComponent(5);
	BehaveResult result;
	switch(idx5)
	{
	case 0: result = Tick6(sender); break;
	case 1: result = Tick12(sender); break;
	case 2: result = Tick19(sender); break;
	default: Reset5(sender); return BehaveResult.Success;
	}
	switch(result)
	{
	case BehaveResult.Success: idx5++;
	if(idx5 >= 3){ Reset5(sender); return BehaveResult.Success;}
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}

private void Reset5(Tree sender)
{
	if(!rst5) return;
	idx5 = 0;
	Reset6(sender);
	Reset12(sender);
	Reset19(sender);
	rst5 = false;
}
private bool rst6;
private bool init6 = true;

/// <summary>
/// Decorator node for ID 24 around sequence Tick7. Its Failure reports Success, so Tick5 moves on
/// to the ID 11 action.
/// </summary>
private BehaveResult Tick6(Tree sender)
{
	rst6 = true;
	SetActiveComponent(6);
	BehaveResult result = sender.TickAgent(24, init6, sender, string.Empty, 0f);
	sender.LastTickedDecorator = 24;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick7(sender))
	{
	case BehaveResult.Success: Reset6(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset6(sender);
	return BehaveResult.Failure;
	}
	init6 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset6(sender);
	return BehaveResult.Success;
	}
	switch(Tick7(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset7(sender); break;
	}
	init6 = false;
	return BehaveResult.Running;
}

private void Reset6(Tree sender)
{
	if(!rst6) return;
	init6 = true;
	sender.ResetAgent(24, sender, string.Empty, 0f);
	Reset7(sender);
	rst6 = false;
}
private int idx7;
private bool rst7;

/// <summary>
/// Sequence of decorator node Tick8 (ID 30) then decorator node Tick10 (ID 27), one child per tick.
/// </summary>
private BehaveResult Tick7(Tree sender)
{
	rst7 = true;
	SetActiveComponent(7);
	BehaveResult result;
	switch(idx7)
	{
	case 0: result = Tick8(sender); break;
	case 1: result = Tick10(sender); break;
	default: Reset7(sender); return BehaveResult.Success;
	}
	switch(result)
	{
	case BehaveResult.Success: idx7++;
	if(idx7 >= 2){ Reset7(sender); return BehaveResult.Success;}
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}

private void Reset7(Tree sender)
{
	if(!rst7) return;
	idx7 = 0;
	Reset8(sender);
	Reset10(sender);
	rst7 = false;
}
private bool rst8;
private bool init8 = true;

/// <summary>
/// Decorator node for ID 30 around reference node Tick9. It is ticked and reset with the float
/// parameter 3, which this class's TickAgent exposes as ActiveFloatParameter during the call.
/// </summary>
private BehaveResult Tick8(Tree sender)
{
	rst8 = true;
	SetActiveComponent(8);
	BehaveResult result = sender.TickAgent(30, init8, sender, string.Empty, 3f);
	sender.LastTickedDecorator = 30;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick9(sender))
	{
	case BehaveResult.Success: Reset8(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset8(sender);
	return BehaveResult.Failure;
	}
	init8 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset8(sender);
	return BehaveResult.Success;
	}
	switch(Tick9(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset9(sender); break;
	}
	init8 = false;
	return BehaveResult.Running;
}

private void Reset8(Tree sender)
{
	if(!rst8) return;
	init8 = true;
	sender.ResetAgent(30, sender, string.Empty, 3f);
	Reset9(sender);
	rst8 = false;
}
private bool rst9;
/// <summary>
/// Instance of the nested tree owned by this node alone. ref16 is a separate instance of the same
/// class, so the two keep separate progress.
/// </summary>
private BTBehaviourLibraryNPCT44 ref9 = new BTBehaviourLibraryNPCT44();


/// <summary>
/// Reference node that ticks its nested tree with the sender's current agent and data, and passes
/// this node's sender on as the nested tree's sender. A final result resets the nested tree before
/// being returned, while Running keeps its state for the next tick.
/// </summary>
private BehaveResult Tick9(Tree sender)
{
	rst9 = true;
	SetActiveComponent(9);
	switch(ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData))
	{
	case BehaveResult.Success: Reset9(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset9(sender);
	return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

/// <summary>
/// Resets the nested tree only if this node has ticked since its last reset, again using the
/// sender's agent and data.
/// </summary>
private void Reset9(Tree sender)
{
	if(!rst9) return;
	ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	rst9 = false;
}
private bool rst10;
private bool init10 = true;

/// <summary>
/// Decorator node for ID 27 around reference node Tick11, also ticked and reset with float
/// parameter 3.
/// </summary>
private BehaveResult Tick10(Tree sender)
{
	rst10 = true;
	SetActiveComponent(10);
	BehaveResult result = sender.TickAgent(27, init10, sender, string.Empty, 3f);
	sender.LastTickedDecorator = 27;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick11(sender))
	{
	case BehaveResult.Success: Reset10(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset10(sender);
	return BehaveResult.Failure;
	}
	init10 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset10(sender);
	return BehaveResult.Success;
	}
	switch(Tick11(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset11(sender); break;
	}
	init10 = false;
	return BehaveResult.Running;
}

private void Reset10(Tree sender)
{
	if(!rst10) return;
	init10 = true;
	sender.ResetAgent(27, sender, string.Empty, 3f);
	Reset11(sender);
	rst10 = false;
}
private bool rst11;
/// <summary>
/// Nested tree instance used only by reference node 11.
/// </summary>
private BTBehaviourLibraryNPCT43 ref11 = new BTBehaviourLibraryNPCT43();


private BehaveResult Tick11(Tree sender)
{
	rst11 = true;
	SetActiveComponent(11);
	switch(ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData))
	{
	case BehaveResult.Success: Reset11(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset11(sender);
	return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset11(Tree sender)
{
	if(!rst11) return;
	ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	rst11 = false;
}
private bool rst12;
private bool init12 = true;

/// <summary>
/// Action node for agent ID 11 with string parameter ChangeNameColor. init12 follows the last
/// result: Running clears it so later ticks pass init false, while Success or Failure also resets
/// the action, which sets init12 back to true for the next run.
/// </summary>
private BehaveResult Tick12(Tree sender)
{
	rst12 = true;
	SetActiveComponent(12);
	BehaveResult result = sender.TickAgent(11, init12, sender, "ChangeNameColor", 0f);
	sender.LastTickedAction = 11;
	init12 = result != BehaveResult.Running;
	switch(result)
	{
	case BehaveResult.Success: Reset12(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset12(sender);
	return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset12(Tree sender)
{
	if(!rst12) return;
	init12 = true;
	sender.ResetAgent(11, sender, "ChangeNameColor", 0f);
	rst12 = false;
}
private bool rst13;
/// <summary>
/// ref13 and ref15 are separate instances of the same nested tree class, one under decorator 22 and
/// one under decorator 28, so their progress never mixes.
/// </summary>
private BTBehaviourLibraryNPCT38 ref13 = new BTBehaviourLibraryNPCT38();


/// <summary>
/// Reference node under decorator node Tick19 (ID 22); same tick and reset handling as Tick9.
/// </summary>
private BehaveResult Tick13(Tree sender)
{
	rst13 = true;
	SetActiveComponent(13);
	switch(ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData))
	{
	case BehaveResult.Success: Reset13(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset13(sender);
	return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset13(Tree sender)
{
	if(!rst13) return;
	ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	rst13 = false;
}
private bool rst14;
private bool init14 = true;

/// <summary>
/// Decorator node for ID 28 around reference node Tick15. It is the second child of Tick3, which
/// reaches it in the same tick as Tick4 succeeds.
/// </summary>
private BehaveResult Tick14(Tree sender)
{
	rst14 = true;
	SetActiveComponent(14);
	BehaveResult result = sender.TickAgent(28, init14, sender, string.Empty, 0f);
	sender.LastTickedDecorator = 28;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick15(sender))
	{
	case BehaveResult.Success: Reset14(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset14(sender);
	return BehaveResult.Failure;
	}
	init14 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset14(sender);
	return BehaveResult.Success;
	}
	switch(Tick15(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset15(sender); break;
	}
	init14 = false;
	return BehaveResult.Running;
}

private void Reset14(Tree sender)
{
	if(!rst14) return;
	init14 = true;
	sender.ResetAgent(28, sender, string.Empty, 0f);
	Reset15(sender);
	rst14 = false;
}
private bool rst15;
private BTBehaviourLibraryNPCT38 ref15 = new BTBehaviourLibraryNPCT38();


private BehaveResult Tick15(Tree sender)
{
	rst15 = true;
	SetActiveComponent(15);
	switch(ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData))
	{
	case BehaveResult.Success: Reset15(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset15(sender);
	return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset15(Tree sender)
{
	if(!rst15) return;
	ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	rst15 = false;
}
private bool rst16;
private BTBehaviourLibraryNPCT44 ref16 = new BTBehaviourLibraryNPCT44();


/// <summary>
/// Reference node that is the second child of Tick1, reached on the tick after Tick2 succeeds.
/// </summary>
private BehaveResult Tick16(Tree sender)
{
	rst16 = true;
	SetActiveComponent(16);
	switch(ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData))
	{
	case BehaveResult.Success: Reset16(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset16(sender);
	return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset16(Tree sender)
{
	if(!rst16) return;
	ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	rst16 = false;
}
private bool rst17;
private BTBehaviourLibraryNPCT41 ref17 = new BTBehaviourLibraryNPCT41();


/// <summary>
/// Reference node that is the second child of the root, reached on the tick after Tick18 succeeds.
/// </summary>
private BehaveResult Tick17(Tree sender)
{
	rst17 = true;
	SetActiveComponent(17);
	switch(ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData))
	{
	case BehaveResult.Success: Reset17(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset17(sender);
	return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

private void Reset17(Tree sender)
{
	if(!rst17) return;
	ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	rst17 = false;
}
private bool rst18;
private bool init18 = true;

/// <summary>
/// Decorator node for ID 21 around sequence Tick1 and first child of the root. Its Failure reports
/// Success, so the root starts Tick17 on the next tick.
/// </summary>
private BehaveResult Tick18(Tree sender)
{
	rst18 = true;
	SetActiveComponent(18);
	BehaveResult result = sender.TickAgent(21, init18, sender, string.Empty, 0f);
	sender.LastTickedDecorator = 21;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick1(sender))
	{
	case BehaveResult.Success: Reset18(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset18(sender);
	return BehaveResult.Failure;
	}
	init18 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset18(sender);
	return BehaveResult.Success;
	}
	switch(Tick1(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset1(sender); break;
	}
	init18 = false;
	return BehaveResult.Running;
}

private void Reset18(Tree sender)
{
	if(!rst18) return;
	init18 = true;
	sender.ResetAgent(21, sender, string.Empty, 0f);
	Reset1(sender);
	rst18 = false;
}
private bool rst19;
private bool init19 = true;

/// <summary>
/// Decorator node for ID 22 around reference node Tick13, and the last child of Tick5. Its Failure
/// still reports Success, so Tick5 completes.
/// </summary>
private BehaveResult Tick19(Tree sender)
{
	rst19 = true;
	SetActiveComponent(19);
	BehaveResult result = sender.TickAgent(22, init19, sender, string.Empty, 0f);
	sender.LastTickedDecorator = 22;
	switch(result)
	{
	case BehaveResult.Success:
	switch(Tick13(sender))
	{
	case BehaveResult.Success: Reset19(sender);
	return BehaveResult.Success;
	case BehaveResult.Failure: Reset19(sender);
	return BehaveResult.Failure;
	}
	init19 = false;
	return BehaveResult.Running;
	case BehaveResult.Failure: Reset19(sender);
	return BehaveResult.Success;
	}
	switch(Tick13(sender))
	{
	case BehaveResult.Success:
	case BehaveResult.Failure: Reset13(sender); break;
	}
	init19 = false;
	return BehaveResult.Running;
}

/// <summary>
/// Restores init19, resets decorator 22 through the sender, then resets the nested tree of
/// reference node 13.
/// </summary>
private void Reset19(Tree sender)
{
	if(!rst19) return;
	init19 = true;
	sender.ResetAgent(22, sender, string.Empty, 0f);
	Reset13(sender);
	rst19 = false;
}
}

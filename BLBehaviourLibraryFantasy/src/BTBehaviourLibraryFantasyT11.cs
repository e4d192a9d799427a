/*
 * Runs a fixed behaviour tree for one agent. Tick walks a chain of numbered private TickN methods,
 * and each node keeps its own progress in its idxN, initN and rstN fields. Every leaf action or
 * condition goes back through sender.TickAgent with a numeric id. TickAgent and ResetAgent turn
 * each id into a call on a delegate stored by SetInitForward, SetTickForward or SetResetForward
 * (or found by ReflectForwards), or else into a call on the agent. Five nodes hand off to separate
 * nested Tree instances held in refN fields. Reset walks the matching ResetN methods, and a Reset
 * that arrives during a Tick is held until that Tick ends.
 */
using Behave.Runtime;
using ActionType = BLBehaviourLibraryFantasy.ActionType;
using DecoratorType = BLBehaviourLibraryFantasy.DecoratorType;
using ContextType = BLBehaviourLibraryFantasy.ContextType;
/// <summary>
/// The node layout is fixed in the TickN/ResetN pairs below. Each TickN returns Success, Failure or
/// Running to its parent, and each ResetN puts node N and its children back to their starting
/// state.
/// </summary>
public class BTBehaviourLibraryFantasyT11 : Tree
{
/// <summary>
/// Number of the node most recently entered, set by SetActiveComponent. It starts at -1 before any
/// tick and is not cleared when a tick ends, so after a Tick it names the last node visited.
/// </summary>
protected int activeComponent = -1;
/// <summary>
/// Holds the id passed to TickAgent or ResetAgent only for the length of that call, and is -1
/// outside it.
/// </summary>
protected int activeID = -1;
protected string activeStringParameter = string.Empty;
protected float activeFloatParameter = 0;
/// <summary>
/// Agent and data passed to Tick or Reset. Both are set just before the tree walk and set back to
/// null right after, so they are non-null only while a Tick or Reset is running.
/// </summary>
protected IAgent activeAgent = null;
protected object activeData = null;
protected Tree activeReferenceTree = null;
protected float lastTickTime = 0;
/// <summary>
/// Shared slot written by both the LastTickedAction and LastTickedDecorator setters, so it holds
/// whichever of the two was assigned last.
/// </summary>
protected int lastTicked = -1;
/// <summary>
/// Stored as the enum but exposed as an int through ActiveContext. Reset puts it back to Unknown.
/// </summary>
protected ContextType activeContext= ContextType.Unknown;
/// <summary>
/// True only while Tick is walking the tree. Reset reads it to decide whether to run now or to
/// defer.
/// </summary>
protected bool tickActive = false;
/// <summary>
/// Set by a Reset that arrives while tickActive is true. Tick checks it after the walk and then
/// runs the real reset.
/// </summary>
protected bool resetRequest = false;
protected ActionType lastTickedAction = ActionType.Unknown;
protected DecoratorType lastTickedDecorator = DecoratorType.Unknown;
/// <summary>
/// The init flag passed to the current TickAgent call. It is not cleared when the call ends, so
/// TickInit reports the last value seen.
/// </summary>
protected bool init = false;
/// <summary>
/// Forward delegates come in threes for each action id. TickAgent calls the first of each three
/// only when its init argument is true, and calls the second on every tick. ResetAgent calls the
/// third. A null delegate makes the call fall through to the agent instead.
/// </summary>
TickForward AIFStop = null;
TickForward ATFStop = null;
ResetForward ARFStop = null;
TickForward AIFStartAnimation = null;
TickForward ATFStartAnimation = null;
ResetForward ARFStartAnimation = null;
TickForward AIFWait = null;
TickForward ATFWait = null;
ResetForward ARFWait = null;
TickForward AIFWalkRandomDir = null;
TickForward ATFWalkRandomDir = null;
ResetForward ARFWalkRandomDir = null;
TickForward AIFDieEffect = null;
TickForward ATFDieEffect = null;
ResetForward ARFDieEffect = null;
TickForward AIFNotifyDeath = null;
TickForward ATFNotifyDeath = null;
ResetForward ARFNotifyDeath = null;
TickForward AIFDestroy = null;
TickForward ATFDestroy = null;
ResetForward ARFDestroy = null;
TickForward AIFAdjustExperience = null;
TickForward ATFAdjustExperience = null;
ResetForward ARFAdjustExperience = null;
TickForward AIFSeekTarget = null;
TickForward ATFSeekTarget = null;
ResetForward ARFSeekTarget = null;
TickForward AIFAttack = null;
TickForward ATFAttack = null;
ResetForward ARFAttack = null;
TickForward AIFEvadeTarget = null;
TickForward ATFEvadeTarget = null;
ResetForward ARFEvadeTarget = null;
TickForward AIFSendMessage = null;
TickForward ATFSendMessage = null;
ResetForward ARFSendMessage = null;
/// <summary>
/// Decorator forwards, using the same three-delegate scheme as the action forwards above.
/// </summary>
TickForward DIFDuration = null;
TickForward DTFDuration = null;
ResetForward DRFDuration = null;
TickForward DIFWhileTargetNotInRange = null;
TickForward DTFWhileTargetNotInRange = null;
ResetForward DRFWhileTargetNotInRange = null;
TickForward DIFWhileTargetInRange = null;
TickForward DTFWhileTargetInRange = null;
ResetForward DRFWhileTargetInRange = null;
TickForward DIFWhileHealth = null;
TickForward DTFWhileHealth = null;
ResetForward DRFWhileHealth = null;
TickForward DIFWhileNotHealth = null;
TickForward DTFWhileNotHealth = null;
ResetForward DRFWhileNotHealth = null;
TickForward DIFWhileAlive = null;
TickForward DTFWhileAlive = null;
ResetForward DRFWhileAlive = null;
TickForward DIFWhileNotCreative = null;
TickForward DTFWhileNotCreative = null;
ResetForward DRFWhileNotCreative = null;
TickForward DIFWhileTargetIsPlayer = null;
TickForward DTFWhileTargetIsPlayer = null;
ResetForward DRFWhileTargetIsPlayer = null;
TickForward DIFWhileNotAngry = null;
TickForward DTFWhileNotAngry = null;
ResetForward DRFWhileNotAngry = null;
TickForward DIFWhileTargetIsMob = null;
TickForward DTFWhileTargetIsMob = null;
ResetForward DRFWhileTargetIsMob = null;
TickForward DIFWhileAngry = null;
TickForward DTFWhileAngry = null;
ResetForward DRFWhileAngry = null;
/// <summary>
/// Per-node state. idxN is the position of the child that sequence N is running. initN stays true
/// until condition node N first returns Running. rstN records that node N has been ticked since its
/// last reset, so ResetN does nothing when it is false.
/// </summary>
int idx0=0;
bool rst0=false;
bool init1=true;
bool rst1=false;
int idx2=0;
bool rst2=false;
bool init3=true;
bool rst3=false;
int idx4=0;
bool rst4=false;
bool init5=true;
bool rst5=false;
int idx6=0;
bool rst6=false;
bool init7=true;
bool rst7=false;
/// <summary>
/// Each nested subtree node owns its own instance, so ref8 and ref13 keep separate progress even
/// though they share a type. The same holds for ref10 and ref12.
/// </summary>
BTBehaviourLibraryFantasyT10 ref8 = new BTBehaviourLibraryFantasyT10();
bool rst8 = false;
bool init9=true;
bool rst9=false;
BTBehaviourLibraryFantasyT6 ref10 = new BTBehaviourLibraryFantasyT6();
bool rst10 = false;
bool init11=true;
bool rst11=false;
BTBehaviourLibraryFantasyT6 ref12 = new BTBehaviourLibraryFantasyT6();
bool rst12 = false;
BTBehaviourLibraryFantasyT10 ref13 = new BTBehaviourLibraryFantasyT10();
bool rst13 = false;
BTBehaviourLibraryFantasyT8 ref14 = new BTBehaviourLibraryFantasyT8();
bool rst14 = false;
bool init15=true;
bool rst15=false;
	/// <summary>
	/// Builds a tree bound to an agent. When reflectAgent is true, the forward delegates are looked
	/// up on the agent object straight away.
	/// </summary>
	internal BTBehaviourLibraryFantasyT11(IAgent agent, bool reflectAgent)
	{
		// Core.Init is called before base.Init, in the same order in both constructors that take
		// part in setup.
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
	}
	/// <summary>
	/// Shorthand for the agent constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryFantasyT11(IAgent agent):
		this(agent, true)
	{
	}
	/// <summary>
	/// Builds an unbound tree. This is the form used for the refN fields. Forwards can then only be
	/// set through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryFantasyT11()
	{
		Core.Init();
	}
	public override System.Type LibraryActions  { get { return typeof(ActionType); } }
	public override bool TickActive  { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType without a range check.
	/// </summary>
	public override int ActiveContext   { get { return (int) activeContext; } set { activeContext = (ContextType) value; } }
	public override float Frequency  { get { return 3f; } }
	public override int ActiveID  { get { return activeID; } }
	public override string ActiveStringParameter  { get { return activeStringParameter; } }
	public override float ActiveFloatParameter  { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent  { get { return activeAgent; } }
	public override object ActiveData  { get { return activeData; } }
	public override int LastTicked  { get { return lastTicked; } }
	/// <summary>
	/// Both setters also copy the value into lastTicked. The action ids used here (1 to 16) and the
	/// decorator ids (18 to 29) do not overlap, so LastTicked still tells which kind was set last.
	/// </summary>
	public override int LastTickedAction   { get { return (int) lastTickedAction; } set { lastTickedAction = (ActionType) value; lastTicked = (int) lastTickedAction; } }
	public override int LastTickedDecorator   { get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }
	public override float LastTickTime  { get { return lastTickTime; } }
	public override string Name  { get { return "FANTASY/GoblinWarriorBehaviour"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent  { get { return activeComponent; } }
	public override bool TickInit  { get { return init; } }
	public override Tree ActiveReferenceTree  { get { return activeReferenceTree; } }
	public override int DataSize  { get { return 1091; } }
	public override bool DebugAvailable  { get { return false; } }
	public override byte[] AssetData  { get { return null; } }
	/// <summary>
	/// Always reports true, and assignments to it are ignored.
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
	/// Records node id and points ActiveReferenceTree at the nested tree that node delegates to:
	/// ref8, ref10, ref12, ref13 or ref14 for ids 8, 10, 12, 13 and 14. Every other id gives null,
	/// so the property is non-null only while a subtree node is the latest one entered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 8: activeReferenceTree = ref8; break;
		case 10: activeReferenceTree = ref10; break;
		case 12: activeReferenceTree = ref12; break;
		case 13: activeReferenceTree = ref13; break;
		case 14: activeReferenceTree = ref14; break;
		default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// Entry point for one tick. It publishes agent and data for the walk, runs the root sequence
	/// once, clears them again, and returns the root's result.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Taken from Resources.Time at the start of the tick, before any node runs.
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by a node or forward during Tick0 was deferred. It runs here, once the
		// walk has left all node state consistent.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Puts every node back to its start. If this is called during a Tick, it only sets
	/// resetRequest and returns, and Tick performs the reset after the walk.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		// Cleared before Reset0 so a request already honoured is not repeated.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing unless the root was ticked since the last reset, because of its rst0
		// guard.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Only the enum fields go back to Unknown; lastTicked keeps its last value.
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
	}
	/// <summary>
	/// Runs the leaf action or decorator named by id. The id, init flag and parameters are stored
	/// on this instance for the duration of the call. Every case follows the same rule: on an init
	/// call the init forward runs first, and a Running result from it is returned. Otherwise the
	/// tick forward runs if one is set, or else the agent is ticked with sender.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 13: //Stop
			// If the init forward returns Success or Failure, that result is dropped and control
			// falls to the tick forward in the same call. For example, with init true, AIFStop
			// returning Success and ATFStop set, the result is whatever ATFStop returns.
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				// With no tick forward, the agent of sender decides the result. It can read the id
				// and parameters stored above while it runs.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// StartAnimation, and every case below, repeats the Stop pattern with its own pair of
		// delegates.
		case 11: //StartAnimation
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 15: //Wait
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16: //WalkRandomDir
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 5: //DieEffect
			if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8: //NotifyDeath
			if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 4: //Destroy
			if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFDestroy != null)
			{
				result = ATFDestroy(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1: //AdjustExperience
			if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9: //SeekTarget
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 2: //Attack
			if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 6: //EvadeTarget
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 10: //SendMessage
			if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFSendMessage != null)
			{
				result = ATFSendMessage(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 18: //Duration
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29: //WhileTargetNotInRange
			if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileTargetNotInRange != null)
			{
				result = DTFWhileTargetNotInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26: //WhileTargetInRange
			if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileTargetInRange != null)
			{
				result = DTFWhileTargetInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 22: //WhileHealth
			if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileHealth != null)
			{
				result = DTFWhileHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25: //WhileNotHealth
			if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20: //WhileAlive
			if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileAlive != null)
			{
				result = DTFWhileAlive(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24: //WhileNotCreative
			if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileNotCreative != null)
			{
				result = DTFWhileNotCreative(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28: //WhileTargetIsPlayer
			if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileTargetIsPlayer != null)
			{
				result = DTFWhileTargetIsPlayer(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 23: //WhileNotAngry
			if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileNotAngry != null)
			{
				result = DTFWhileNotAngry(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27: //WhileTargetIsMob
			if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileTargetIsMob != null)
			{
				result = DTFWhileTargetIsMob(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 21: //WhileAngry
			if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFWhileAngry != null)
			{
				result = DTFWhileAngry(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Any id not listed is logged through Resources.LogError and reported as Failure, so its
		// node fails instead of hanging.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears the per-call values so they hold only during a TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// Undoes the state of the leaf named by id. A registered reset forward handles the reset and
	/// ends the call early. Without one, the agent of sender is reset. Ids that are not listed also
	/// reach the agent reset, with no error logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 13: //Stop
			if (ARFStop != null)
			{
				// activeID is cleared before the early return so it does not outlive the call.
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 11: //StartAnimation
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 15: //Wait
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 16: //WalkRandomDir
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 5: //DieEffect
			if (ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case 8: //NotifyDeath
			if (ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case 4: //Destroy
			if (ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		case 1: //AdjustExperience
			if (ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case 9: //SeekTarget
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 2: //Attack
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 6: //EvadeTarget
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 10: //SendMessage
			if (ARFSendMessage != null)
			{
				ARFSendMessage(sender);
				activeID = -1;
				return;
			}
			break;
		case 18: //Duration
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 29: //WhileTargetNotInRange
			if (DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 26: //WhileTargetInRange
			if (DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 22: //WhileHealth
			if (DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 25: //WhileNotHealth
			if (DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 20: //WhileAlive
			if (DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		case 24: //WhileNotCreative
			if (DRFWhileNotCreative != null)
			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			break;
		case 28: //WhileTargetIsPlayer
			if (DRFWhileTargetIsPlayer != null)
			{
				DRFWhileTargetIsPlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 23: //WhileNotAngry
			if (DRFWhileNotAngry != null)
			{
				DRFWhileNotAngry(sender);
				activeID = -1;
				return;
			}
			break;
		case 27: //WhileTargetIsMob
			if (DRFWhileTargetIsMob != null)
			{
				DRFWhileTargetIsMob(sender);
				activeID = -1;
				return;
			}
			break;
		case 21: //WhileAngry
			if (DRFWhileAngry != null)
			{
				DRFWhileAngry(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when the id has no reset forward or is not listed in the switch.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Stores or replaces the init delegate for one id. Passing null removes it, so TickAgent skips
	/// the init step for that id. Returns false, storing nothing, for ids not used by this tree.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 13: //Stop
			AIFStop = init;
			break;
		case 11: //StartAnimation
			AIFStartAnimation = init;
			break;
		case 15: //Wait
			AIFWait = init;
			break;
		case 16: //WalkRandomDir
			AIFWalkRandomDir = init;
			break;
		case 5: //DieEffect
			AIFDieEffect = init;
			break;
		case 8: //NotifyDeath
			AIFNotifyDeath = init;
			break;
		case 4: //Destroy
			AIFDestroy = init;
			break;
		case 1: //AdjustExperience
			AIFAdjustExperience = init;
			break;
		case 9: //SeekTarget
			AIFSeekTarget = init;
			break;
		case 2: //Attack
			AIFAttack = init;
			break;
		case 6: //EvadeTarget
			AIFEvadeTarget = init;
			break;
		case 10: //SendMessage
			AIFSendMessage = init;
			break;
		case 18: //Duration
			DIFDuration = init;
			break;
		case 29: //WhileTargetNotInRange
			DIFWhileTargetNotInRange = init;
			break;
		case 26: //WhileTargetInRange
			DIFWhileTargetInRange = init;
			break;
		case 22: //WhileHealth
			DIFWhileHealth = init;
			break;
		case 25: //WhileNotHealth
			DIFWhileNotHealth = init;
			break;
		case 20: //WhileAlive
			DIFWhileAlive = init;
			break;
		case 24: //WhileNotCreative
			DIFWhileNotCreative = init;
			break;
		case 28: //WhileTargetIsPlayer
			DIFWhileTargetIsPlayer = init;
			break;
		case 23: //WhileNotAngry
			DIFWhileNotAngry = init;
			break;
		case 27: //WhileTargetIsMob
			DIFWhileTargetIsMob = init;
			break;
		case 21: //WhileAngry
			DIFWhileAngry = init;
			break;
		default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same contract as SetInitForward, but for the delegate TickAgent calls on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 13: //Stop
			ATFStop = tick;
			break;
		case 11: //StartAnimation
			ATFStartAnimation = tick;
			break;
		case 15: //Wait
			ATFWait = tick;
			break;
		case 16: //WalkRandomDir
			ATFWalkRandomDir = tick;
			break;
		case 5: //DieEffect
			ATFDieEffect = tick;
			break;
		case 8: //NotifyDeath
			ATFNotifyDeath = tick;
			break;
		case 4: //Destroy
			ATFDestroy = tick;
			break;
		case 1: //AdjustExperience
			ATFAdjustExperience = tick;
			break;
		case 9: //SeekTarget
			ATFSeekTarget = tick;
			break;
		case 2: //Attack
			ATFAttack = tick;
			break;
		case 6: //EvadeTarget
			ATFEvadeTarget = tick;
			break;
		case 10: //SendMessage
			ATFSendMessage = tick;
			break;
		case 18: //Duration
			DTFDuration = tick;
			break;
		case 29: //WhileTargetNotInRange
			DTFWhileTargetNotInRange = tick;
			break;
		case 26: //WhileTargetInRange
			DTFWhileTargetInRange = tick;
			break;
		case 22: //WhileHealth
			DTFWhileHealth = tick;
			break;
		case 25: //WhileNotHealth
			DTFWhileNotHealth = tick;
			break;
		case 20: //WhileAlive
			DTFWhileAlive = tick;
			break;
		case 24: //WhileNotCreative
			DTFWhileNotCreative = tick;
			break;
		case 28: //WhileTargetIsPlayer
			DTFWhileTargetIsPlayer = tick;
			break;
		case 23: //WhileNotAngry
			DTFWhileNotAngry = tick;
			break;
		case 27: //WhileTargetIsMob
			DTFWhileTargetIsMob = tick;
			break;
		case 21: //WhileAngry
			DTFWhileAngry = tick;
			break;
		default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same contract for the delegate ResetAgent calls in place of the agent reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 13: //Stop
			ARFStop = reset;
			break;
		case 11: //StartAnimation
			ARFStartAnimation = reset;
			break;
		case 15: //Wait
			ARFWait = reset;
			break;
		case 16: //WalkRandomDir
			ARFWalkRandomDir = reset;
			break;
		case 5: //DieEffect
			ARFDieEffect = reset;
			break;
		case 8: //NotifyDeath
			ARFNotifyDeath = reset;
			break;
		case 4: //Destroy
			ARFDestroy = reset;
			break;
		case 1: //AdjustExperience
			ARFAdjustExperience = reset;
			break;
		case 9: //SeekTarget
			ARFSeekTarget = reset;
			break;
		case 2: //Attack
			ARFAttack = reset;
			break;
		case 6: //EvadeTarget
			ARFEvadeTarget = reset;
			break;
		case 10: //SendMessage
			ARFSendMessage = reset;
			break;
		case 18: //Duration
			DRFDuration = reset;
			break;
		case 29: //WhileTargetNotInRange
			DRFWhileTargetNotInRange = reset;
			break;
		case 26: //WhileTargetInRange
			DRFWhileTargetInRange = reset;
			break;
		case 22: //WhileHealth
			DRFWhileHealth = reset;
			break;
		case 25: //WhileNotHealth
			DRFWhileNotHealth = reset;
			break;
		case 20: //WhileAlive
			DRFWhileAlive = reset;
			break;
		case 24: //WhileNotCreative
			DRFWhileNotCreative = reset;
			break;
		case 28: //WhileTargetIsPlayer
			DRFWhileTargetIsPlayer = reset;
			break;
		case 23: //WhileNotAngry
			DRFWhileNotAngry = reset;
			break;
		case 27: //WhileTargetIsMob
			DRFWhileTargetIsMob = reset;
			break;
		case 21: //WhileAngry
			DRFWhileAngry = reset;
			break;
		default: return false;
		}
		return true;
	}
	/// <summary>
	/// For a non-null target, asks the base-class overload to bind forwards for each id from
	/// target, using the name paired with that id. Nothing happens for null.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// Each id must match the id the same action or decorator uses in TickAgent. Otherwise
			// the bound delegate would be stored against the wrong node.
			ReflectForwards(target, 13, "StopAction"); //Stop
			ReflectForwards(target, 11, "StartAnimationAction"); //StartAnimation
			ReflectForwards(target, 15, "WaitAction"); //Wait
			ReflectForwards(target, 16, "WalkRandomDirAction"); //WalkRandomDir
			ReflectForwards(target, 5, "DieEffectAction"); //DieEffect
			ReflectForwards(target, 8, "NotifyDeathAction"); //NotifyDeath
			ReflectForwards(target, 4, "DestroyAction"); //Destroy
			ReflectForwards(target, 1, "AdjustExperienceAction"); //AdjustExperience
			ReflectForwards(target, 9, "SeekTargetAction"); //SeekTarget
			ReflectForwards(target, 2, "AttackAction"); //Attack
			ReflectForwards(target, 6, "EvadeTargetAction"); //EvadeTarget
			ReflectForwards(target, 10, "SendMessageAction"); //SendMessage
			ReflectForwards(target, 18, "DurationDecorator"); //Duration
			ReflectForwards(target, 29, "WhileTargetNotInRangeDecorator"); //WhileTargetNotInRange
			ReflectForwards(target, 26, "WhileTargetInRangeDecorator"); //WhileTargetInRange
			ReflectForwards(target, 22, "WhileHealthDecorator"); //WhileHealth
			ReflectForwards(target, 25, "WhileNotHealthDecorator"); //WhileNotHealth
			ReflectForwards(target, 20, "WhileAliveDecorator"); //WhileAlive
			ReflectForwards(target, 24, "WhileNotCreativeDecorator"); //WhileNotCreative
			ReflectForwards(target, 28, "WhileTargetIsPlayerDecorator"); //WhileTargetIsPlayer
			ReflectForwards(target, 23, "WhileNotAngryDecorator"); //WhileNotAngry
			ReflectForwards(target, 27, "WhileTargetIsMobDecorator"); //WhileTargetIsMob
			ReflectForwards(target, 21, "WhileAngryDecorator"); //WhileAngry
		}
	}
	/// <summary>
	/// Passes every forward field by reference to Resources.ClearDelegate together with target, so
	/// the helper can replace the stored delegate. It covers all three delegates of each id in the
	/// same order as the field declarations.
	/// </summary>
	public override void ResetForwards(object target)
	{
		//Stop
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		//StartAnimation
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		//Wait
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		//WalkRandomDir
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		//DieEffect
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		//NotifyDeath
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		//Destroy
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		//AdjustExperience
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		//SeekTarget
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		//Attack
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		//EvadeTarget
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		//SendMessage
		Resources.ClearDelegate<TickForward>(ref AIFSendMessage, target);
		Resources.ClearDelegate<TickForward>(ref ATFSendMessage, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSendMessage, target);
		//Duration
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		//WhileTargetNotInRange
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		//WhileTargetInRange
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		//WhileHealth
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		//WhileNotHealth
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		//WhileAlive
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		//WhileNotCreative
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		//WhileTargetIsPlayer
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsPlayer, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsPlayer, target);
		//WhileNotAngry
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotAngry, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotAngry, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotAngry, target);
		//WhileTargetIsMob
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
		//WhileAngry
		Resources.ClearDelegate<TickForward>(ref DIFWhileAngry, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAngry, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAngry, target);
	}
	/// <summary>
	/// Root sequence with two children: the Tick1 branch, then the ref14 subtree. Finishing one
	/// child takes up the rest of the current tick, so the next child starts on the following Tick.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the root as touched, so the next Reset0 actually clears it.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
			case 0:
				result = Tick1(sender); //Sequence
				break;
			case 1:
				result = Tick14(sender); //RootNode
				break;
			// An out-of-range idx0 is treated as finished: the node resets and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				// Example: Tick1 succeeds with idx0 at 0, so idx0 becomes 1 and the root returns
				// Running. On the next Tick, Tick14 runs. If it succeeds, idx0 becomes 2, the root
				// resets and returns Success.
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets the child position back to 0 and resets both children. Their own rst guards skip any
	/// child that was never ticked.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}
	/// <summary>
	/// While node: the WhileAlive decorator (id 20) guards the Tick2 sequence. The decorator is
	/// asked first on each tick. While it allows running, the child runs; when it fails, the loop
	/// ends with Success.
	/// </summary>
	private BehaveResult Tick1(Tree sender) //Sequence(Sequence)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true on the first tick after a reset, so TickAgent runs the init forward only
		// on that tick.
		BehaveResult task0 = sender.TickAgent(20, init1, sender, string.Empty, 0f); //While(WhileAlive)
		// Recorded on sender after the decorator has answered, so LastTickedDecorator names the
		// decorator just evaluated.
		sender.LastTickedDecorator = 20; //While(WhileAlive)
		switch(task0)
		{
			// Decorator Success means the child runs this tick, and the child's Success or Failure
			// ends the whole While node.
			case BehaveResult.Success: //While(WhileAlive)
				switch (Tick2(sender)) //Struct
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
			// A decorator Failure stops the loop. The node resets itself and reports Success, not
			// Failure, to its parent.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// While the decorator reports Running, the child is ticked again and again. When it
			// finishes, only the child is reset, so it starts over on the next tick and the While
			// node stays Running.
			default:
				switch (Tick2(sender)) //Struct
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets init1 back to true, tells sender to reset decorator 20, then resets the child. The rst1
	/// guard skips all of this if the node was not ticked.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(20, sender, string.Empty, 0f); //While(WhileAlive)
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// Two-child sequence: the Tick3 While node, then the ref13 subtree. Like the root, it moves to
	/// the next child only on a later tick.
	/// </summary>
	private BehaveResult Tick2(Tree sender) //NotAngryTree(UnRootNode)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2)
		{
			case 0:
				result = Tick3(sender); //WhileNotCreative(While)
				break;
			case 1:
				result = Tick13(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx2++;
				if (idx2 >= 2)
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}
	/// <summary>
	/// While node guarded by the WhileNotCreative decorator (id 24) around the Tick4 sequence. Its
	/// Success, Failure and Running handling is the same as in Tick1.
	/// </summary>
	private BehaveResult Tick3(Tree sender) //While(WhileNotCreative)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult task0 = sender.TickAgent(24, init3, sender, string.Empty, 0f); //While(WhileNotCreative)
		sender.LastTickedDecorator = 24; //While(WhileNotCreative)
		switch(task0)
		{
			case BehaveResult.Success: //While(WhileNotCreative)
				switch (Tick4(sender)) //Struct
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
				switch (Tick4(sender)) //Struct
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
	/// Resets decorator 24 through sender before resetting the Tick4 sequence.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(24, sender, string.Empty, 0f); //While(WhileNotCreative)
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Two-child sequence (Tick5, then Tick11). Unlike the other sequences, it goes on to the next
	/// child within the same tick.
	/// </summary>
	private BehaveResult Tick4(Tree sender) //MainBehaviourTree(UnRootNode)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch(idx4)
		{
			case 0:
				result = Tick5(sender); //WhileTargetIsPlayer(While)
				break;
			case 1:
				result = Tick11(sender); //WhileTargetIsMob(While)
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 2)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				// After a child succeeds, Tick4 calls itself to run the child now at idx4.
				// Example: Tick5 succeeds at idx4 0, idx4 becomes 1, and the recursive call runs
				// Tick11 in the same tick. If Tick11 also succeeds, idx4 reaches 2, the node
				// resets, and Success travels back up.
				switch(idx4-1)
				{
					case 0: return Tick4(sender); //WhileTargetIsPlayer(While)
					case 1: return Tick4(sender); //WhileTargetIsMob(While)
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset11(sender);
		rst4 = false;
	}
	/// <summary>
	/// While node guarded by the WhileTargetIsPlayer decorator (id 28) around the three-child Tick6
	/// sequence.
	/// </summary>
	private BehaveResult Tick5(Tree sender) //While(WhileTargetIsPlayer)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult task0 = sender.TickAgent(28, init5, sender, string.Empty, 0f); //While(WhileTargetIsPlayer)
		sender.LastTickedDecorator = 28; //While(WhileTargetIsPlayer)
		switch(task0)
		{
			case BehaveResult.Success: //While(WhileTargetIsPlayer)
				switch (Tick6(sender)) //Struct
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
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
			default:
				switch (Tick6(sender)) //Struct
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets decorator 28 through sender, then the Tick6 sequence.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(28, sender, string.Empty, 0f); //While(WhileTargetIsPlayer)
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// Three-child sequence: the WhileNotAngry loop, the ChangeNameColor action, then the
	/// WhileAngry loop. It moves one child per tick.
	/// </summary>
	private BehaveResult Tick6(Tree sender) //WhileTargetIsPlayerTree(UnRootNode)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result;
		switch(idx6)
		{
			case 0:
				result = Tick7(sender); //WhileNotAngry(While)
				break;
			case 1:
				result = Tick9(sender); //ChangeNameColor(ExpressionAction)
				break;
			case 2:
				result = Tick15(sender); //WhileAngry(While)
				break;
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx6++;
				// Example: children succeed in turn as idx6 goes 0, 1, 2, with the node returning
				// Running after each of the first two. The third success brings idx6 to 3, and the
				// node resets and returns Success.
				if (idx6 >= 3)
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets all three children. Each one's rst guard keeps an untouched child from sending a
	/// reset to sender.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset9(sender);
		Reset15(sender);
		rst6 = false;
	}
	/// <summary>
	/// While node guarded by the WhileNotAngry decorator (id 23) around the ref8 subtree node
	/// Tick8.
	/// </summary>
	private BehaveResult Tick7(Tree sender) //While(WhileNotAngry)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult task0 = sender.TickAgent(23, init7, sender, string.Empty, 0f); //While(WhileNotAngry)
		sender.LastTickedDecorator = 23; //While(WhileNotAngry)
		switch(task0)
		{
			case BehaveResult.Success: //While(WhileNotAngry)
				switch (Tick8(sender)) //Struct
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
				switch (Tick8(sender)) //Struct
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets decorator 23 through sender, then the ref8 subtree.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f); //While(WhileNotAngry)
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// Runs the nested ref8 tree one tick, passing the agent and data of sender and sender itself.
	/// This means leaf calls inside ref8 also go through sender's TickAgent. A finished result
	/// resets ref8 and is passed up unchanged.
	/// </summary>
	private BehaveResult Tick8(Tree sender) //NotAngryTree(UnRootNode)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			Reset8(sender);
			return result;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref8 only if it was ticked, using the same agent, sender and data as Tick8.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	/// <summary>
	/// Action node that ticks id 10, the SendMessage action, with "ChangeNameColor" as its string
	/// parameter and 0 as its float parameter.
	/// </summary>
	private BehaveResult Tick9(Tree sender) //ChangeNameColor(ExpressionAction)
	{
		rst9 = true;
		SetActiveComponent(9);
		// init9 is true on the first tick after a reset or after the previous run finished, so the
		// init forward for id 10 runs again at the start of each run.
		BehaveResult result = sender.TickAgent(10, init9, sender, "ChangeNameColor", 0f);
		sender.LastTickedAction = 10; //ChangeNameColor
		// Stays false only while the action reports Running, so the next tick is a continuation
		// rather than a fresh start.
		init9 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sends the same id and string parameter to ResetAgent that the tick used.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(10, sender, "ChangeNameColor", 0f);
		rst9 = false;
	}
	/// <summary>
	/// Subtree node for ref10, run only as the child of the WhileAngry loop in Tick15. Finished
	/// results reset ref10 and pass upward.
	/// </summary>
	private BehaveResult Tick10(Tree sender) //MainBehaviourTree(UnRootNode)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			Reset10(sender);
			return result;
		default:
			return BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	/// <summary>
	/// While node guarded by the WhileTargetIsMob decorator (id 27) around the ref12 subtree node
	/// Tick12. It is the second child of the Tick4 sequence.
	/// </summary>
	private BehaveResult Tick11(Tree sender) //While(WhileTargetIsMob)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult task0 = sender.TickAgent(27, init11, sender, string.Empty, 0f); //While(WhileTargetIsMob)
		sender.LastTickedDecorator = 27; //While(WhileTargetIsMob)
		switch(task0)
		{
			case BehaveResult.Success: //While(WhileTargetIsMob)
				switch (Tick12(sender)) //Struct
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
				switch (Tick12(sender)) //Struct
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset12(sender);
						break;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets decorator 27 through sender, then the ref12 subtree.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(27, sender, string.Empty, 0f); //While(WhileTargetIsMob)
		Reset12(sender);
		rst11 = false;
	}
	/// <summary>
	/// Runs ref12, a separate instance of the same type as ref10, so the two nodes never share
	/// progress.
	/// </summary>
	private BehaveResult Tick12(Tree sender) //WhileTargetIsMobTree(UnRootNode)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			Reset12(sender);
			return result;
		default:
			return BehaveResult.Running;
		}
	}
	private void Reset12(Tree sender)
	{
		if (!rst12) return;
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}
	/// <summary>
	/// Subtree node for ref13, the second child of the Tick2 sequence. It starts only after the
	/// WhileNotCreative loop has succeeded.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			Reset13(sender);
			return result;
		default:
			return BehaveResult.Running;
		}
	}
	private void Reset13(Tree sender)
	{
		if (!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}
	/// <summary>
	/// Subtree node for ref14, the second child of the root sequence. It runs on the tick after the
	/// WhileAlive loop ends with Success.
	/// </summary>
	private BehaveResult Tick14(Tree sender) //RootNode(RootNode)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			Reset14(sender);
			return result;
		default:
			return BehaveResult.Running;
		}
	}
	private void Reset14(Tree sender)
	{
		if (!rst14) return;
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}
	/// <summary>
	/// While node guarded by the WhileAngry decorator (id 21) around the ref10 subtree node Tick10.
	/// It is the last child of the Tick6 sequence.
	/// </summary>
	private BehaveResult Tick15(Tree sender) //While(WhileAngry)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult task0 = sender.TickAgent(21, init15, sender, string.Empty, 0f); //While(WhileAngry)
		sender.LastTickedDecorator = 21; //While(WhileAngry)
		switch(task0)
		{
			case BehaveResult.Success: //While(WhileAngry)
				switch (Tick10(sender)) //Struct
				{
					case BehaveResult.Success:
						Reset15(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset15(sender);
						return BehaveResult.Failure;
					default:
						init15 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Success;
			default:
				// The decorator is still Running, so a finished ref10 run is reset and started
				// again on the next tick while this node stays Running.
				switch (Tick10(sender)) //Struct
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init15 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets decorator 21 through sender, then ref10.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if (!rst15) return;
		init15 = true;
		sender.ResetAgent(21, sender, string.Empty, 0f); //While(WhileAngry)
		Reset10(sender);
		rst15 = false;
	}
}

// System
using System;
// Chains
using Behave.Runtime;

/// <summary>
/// Runs the "WILD/PantherBehaviour" behaviour tree. Tick walks a fixed hierarchy of sequence,
/// decorator and subtree nodes (Tick0 to Tick14); each sequence resumes at the child it stopped on,
/// and Reset unwinds that progress. Decorator nodes call sender.TickAgent with a decorator id.
/// TickAgent dispatches to init, tick and reset delegates registered through SetInitForward,
/// SetTickForward, SetResetForward or ReflectForwards, and falls back to the agent's own Tick or
/// Reset when none is set. Five nodes tick the subtree instances held in ref6 to ref14. The active
/// agent, data, id and parameters are stored in fields for the length of one call, and a Reset
/// requested during a tick is deferred until Tick finishes.
/// </summary>
public class BTBehaviourLibraryWildAngryT11 : global::Behave.Runtime.Tree
{
	/// <summary>
	/// Ids of the actions and decorators this tree can dispatch. TickAgent, ResetAgent, the three
	/// Set*Forward methods and ReflectForwards all switch on these same values, so a new id must be
	/// added to every one of those switches.
	/// </summary>
	const int ActionAdjustExperience = 1;
	const int ActionAttack = 2;
	const int ActionDestroy = 3;
	const int ActionDieEffect = 4;
	const int ActionEvadeTarget = 5;
	const int ActionNotifyDeath = 6;
	const int ActionSeekTarget = 8;
	const int ActionStartAnimation = 10;
	const int ActionStop = 11;
	const int ActionWait = 13;
	const int ActionWalkRandomDir = 14;
	const int DecoratorDuration = 16;
	const int DecoratorWhileAlive = 17;
	const int DecoratorWhileHealth = 19;
	const int DecoratorWhileNotCreative = 21;
	const int DecoratorWhileNotHealth = 22;
	const int DecoratorWhileTargetInRange = 23;
	const int DecoratorWhileTargetNotInRange = 26;

	/// <summary>
	/// Index of the node currently executing, set by SetActiveComponent as each TickN runs; starts
	/// at -1 before any tick.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Id being dispatched by TickAgent or ResetAgent. It is -1 outside those calls, because both
	/// reset it before returning.
	/// </summary>
	int activeID = -1;
	float activeFloatParameter;
	string activeStringParameter = string.Empty;
	global::Behave.Runtime.IAgent activeAgent;
	/// <summary>
	/// Holds the data passed to Tick or Reset only while that call runs; it is nulled afterwards.
	/// </summary>
	object activeData;
	BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	/// <summary>
	/// Both setters below also copy the new value into lastTicked, so LastTicked reports whichever
	/// of action or decorator was assigned most recently.
	/// </summary>
	BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	/// <summary>
	/// The subtree behind the current node when that node is one of ref6 to ref14, otherwise null;
	/// kept in step with activeComponent by SetActiveComponent.
	/// </summary>
	global::Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0. Reset checks it to avoid unwinding node state in the
	/// middle of a traversal.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick performs the reset once the traversal has
	/// returned.
	/// </summary>
	bool resetRequest;
	bool init;
	/// <summary>
	/// Delegate slots, three per id: init (xIF), tick (xTF) and reset (xRF). A null slot makes
	/// TickAgent or ResetAgent fall back to the agent's own Tick or Reset for that id.
	/// </summary>
	global::Behave.Runtime.TickForward DIFWhileAlive;
	global::Behave.Runtime.TickForward DTFWhileAlive;
	global::Behave.Runtime.ResetForward DRFWhileAlive;
	global::Behave.Runtime.TickForward DIFWhileNotCreative;
	global::Behave.Runtime.TickForward DTFWhileNotCreative;
	global::Behave.Runtime.ResetForward DRFWhileNotCreative;
	global::Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	global::Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	global::Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	global::Behave.Runtime.TickForward AIFStartAnimation;
	global::Behave.Runtime.TickForward ATFStartAnimation;
	global::Behave.Runtime.ResetForward ARFStartAnimation;
	global::Behave.Runtime.TickForward AIFWait;
	global::Behave.Runtime.TickForward ATFWait;
	global::Behave.Runtime.ResetForward ARFWait;
	global::Behave.Runtime.TickForward DIFDuration;
	global::Behave.Runtime.TickForward DTFDuration;
	global::Behave.Runtime.ResetForward DRFDuration;
	global::Behave.Runtime.TickForward AIFWalkRandomDir;
	global::Behave.Runtime.TickForward ATFWalkRandomDir;
	global::Behave.Runtime.ResetForward ARFWalkRandomDir;
	global::Behave.Runtime.TickForward AIFStop;
	global::Behave.Runtime.TickForward ATFStop;
	global::Behave.Runtime.ResetForward ARFStop;
	global::Behave.Runtime.TickForward DIFWhileTargetInRange;
	global::Behave.Runtime.TickForward DTFWhileTargetInRange;
	global::Behave.Runtime.ResetForward DRFWhileTargetInRange;
	global::Behave.Runtime.TickForward DIFWhileHealth;
	global::Behave.Runtime.TickForward DTFWhileHealth;
	global::Behave.Runtime.ResetForward DRFWhileHealth;
	global::Behave.Runtime.TickForward AIFSeekTarget;
	global::Behave.Runtime.TickForward ATFSeekTarget;
	global::Behave.Runtime.ResetForward ARFSeekTarget;
	global::Behave.Runtime.TickForward AIFAttack;
	global::Behave.Runtime.TickForward ATFAttack;
	global::Behave.Runtime.ResetForward ARFAttack;
	global::Behave.Runtime.TickForward DIFWhileNotHealth;
	global::Behave.Runtime.TickForward DTFWhileNotHealth;
	global::Behave.Runtime.ResetForward DRFWhileNotHealth;
	global::Behave.Runtime.TickForward AIFEvadeTarget;
	global::Behave.Runtime.TickForward ATFEvadeTarget;
	global::Behave.Runtime.ResetForward ARFEvadeTarget;
	global::Behave.Runtime.TickForward AIFDieEffect;
	global::Behave.Runtime.TickForward ATFDieEffect;
	global::Behave.Runtime.ResetForward ARFDieEffect;
	global::Behave.Runtime.TickForward AIFNotifyDeath;
	global::Behave.Runtime.TickForward ATFNotifyDeath;
	global::Behave.Runtime.ResetForward ARFNotifyDeath;
	global::Behave.Runtime.TickForward AIFAdjustExperience;
	global::Behave.Runtime.TickForward ATFAdjustExperience;
	global::Behave.Runtime.ResetForward ARFAdjustExperience;
	global::Behave.Runtime.TickForward AIFDestroy;
	global::Behave.Runtime.TickForward ATFDestroy;
	global::Behave.Runtime.ResetForward ARFDestroy;
	/// <summary>
	/// Subtrees created together with this tree and ticked by nodes 6, 10, 12, 13 and 14. ref6 and
	/// ref13 are separate instances of the same class, so their progress is kept apart.
	/// </summary>
	BTBehaviourLibraryWildAngryT15 ref6 = new BTBehaviourLibraryWildAngryT15();
	BTBehaviourLibraryWildAngryT12 ref10 = new BTBehaviourLibraryWildAngryT12();
	BTBehaviourLibraryWildAngryT14 ref12 = new BTBehaviourLibraryWildAngryT14();
	BTBehaviourLibraryWildAngryT15 ref13 = new BTBehaviourLibraryWildAngryT15();
	BTBehaviourLibraryWildAngryT13 ref14 = new BTBehaviourLibraryWildAngryT13();
	/// <summary>
	/// Initialises the runtime core, then the base tree with the agent. When reflectAgent is true
	/// it also binds forwards from the agent via ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT11(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		global::Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT11(global::Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// Only initialises the runtime core. base.Init is not called here, so no agent is attached.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT11()
	{
		global::Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Stores the context as the library's ContextType enum; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
	public override float Frequency { get { return 5.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "WILD/PantherBehaviour"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 539; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; assigned values are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records the executing node and exposes its subtree. Ids 6, 10, 12, 13 and 14 map to the
	/// matching ref field; every other id, including the plain nodes 0 to 5 and 7 to 9, clears
	/// activeReferenceTree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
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
	/// Runs one traversal from the root and returns its result. Agent and data are stored only for
	/// the duration of Tick0, and any Reset asked for during the traversal runs afterwards with the
	/// same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// Stamps the start time of this tick so LastTickTime reflects the latest call.
		lastTickTime = Resources.Time;
		var result = Tick0(sender);
		// Cleared before the deferred reset check, so state from this tick does not leak into
		// later property reads.
		this.activeData = null;
		this.activeAgent = null;
		tickActive = false;
		// Done after tickActive is false, so the Reset call below actually runs instead of
		// deferring again.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Unwinds all node progress from the root and clears last-ticked and context state. When
	/// called while a tick is running it only records the request, and Tick calls this again when
	/// it finishes.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		// The request is cleared before unwinding, so a reset triggered from inside Reset0 does
		// not cause a second pass.
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// These are cleared only on a real reset, not on the deferred path that returns early
		// above.
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator step by id and returns its BehaveResult. The parameters
	/// are stored in fields during the call so the delegates can read them through the tree
	/// properties.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case DecoratorWhileAlive:
			// When init is true (the node's first tick since reset), the init delegate runs first.
			// A Failure there ends the step at once and the tick delegate is not called. Success
			// or Running from init continue into the tick below.
			if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			// Tick delegate if registered, otherwise the sender's active agent is ticked directly.
			// The same pattern repeats for every id below.
			if(DTFWhileAlive != null)
			{
				result = DTFWhileAlive(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case DecoratorWhileNotCreative:
			if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(DTFWhileNotCreative != null)
			{
				result = DTFWhileNotCreative(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case DecoratorWhileTargetNotInRange:
			if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(DTFWhileTargetNotInRange != null)
			{
				result = DTFWhileTargetNotInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionStartAnimation:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionWait:
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case DecoratorDuration:
			if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionWalkRandomDir:
			if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionStop:
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case DecoratorWhileTargetInRange:
			if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(DTFWhileTargetInRange != null)
			{
				result = DTFWhileTargetInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case DecoratorWhileHealth:
			if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(DTFWhileHealth != null)
			{
				result = DTFWhileHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionSeekTarget:
			if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionAttack:
			if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case DecoratorWhileNotHealth:
			if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionEvadeTarget:
			if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionDieEffect:
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionNotifyDeath:
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionAdjustExperience:
			if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionDestroy:
			if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFDestroy != null)
			{
				result = ATFDestroy(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Ids outside the known set are logged and fail the node instead of throwing.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Per-call fields are reset so properties read between calls show no stale id or
		// parameters.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator by id. A registered reset delegate handles it and returns
	/// early; otherwise, including for unknown ids, which are not logged here, the sender's active
	/// agent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case DecoratorWhileAlive:
			// The early return clears only activeID. The string and float parameter fields keep
			// their values until the next call sets them.
			if(DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		case DecoratorWhileNotCreative:
			if(DRFWhileNotCreative != null)
			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			break;
		case DecoratorWhileTargetNotInRange:
			if(DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionStartAnimation:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionWait:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case DecoratorDuration:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionWalkRandomDir:
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionStop:
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case DecoratorWhileTargetInRange:
			if(DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case DecoratorWhileHealth:
			if(DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionSeekTarget:
			if(ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionAttack:
			if(ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case DecoratorWhileNotHealth:
			if(DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionEvadeTarget:
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionDieEffect:
			if(ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionNotifyDeath:
			if(ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionAdjustExperience:
			if(ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionDestroy:
			if(ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Fallback reached when the id had no reset delegate or was not one of the known ids.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores the init delegate for an id, replacing any previous one; passing null removes it.
	/// Returns false and changes nothing for an unknown id.
	/// </summary>
	public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case DecoratorWhileAlive: DIFWhileAlive = init; break;
		case DecoratorWhileNotCreative: DIFWhileNotCreative = init; break;
		case DecoratorWhileTargetNotInRange: DIFWhileTargetNotInRange = init; break;
		case ActionStartAnimation: AIFStartAnimation = init; break;
		case ActionWait: AIFWait = init; break;
		case DecoratorDuration: DIFDuration = init; break;
		case ActionWalkRandomDir: AIFWalkRandomDir = init; break;
		case ActionStop: AIFStop = init; break;
		case DecoratorWhileTargetInRange: DIFWhileTargetInRange = init; break;
		case DecoratorWhileHealth: DIFWhileHealth = init; break;
		case ActionSeekTarget: AIFSeekTarget = init; break;
		case ActionAttack: AIFAttack = init; break;
		case DecoratorWhileNotHealth: DIFWhileNotHealth = init; break;
		case ActionEvadeTarget: AIFEvadeTarget = init; break;
		case ActionDieEffect: AIFDieEffect = init; break;
		case ActionNotifyDeath: AIFNotifyDeath = init; break;
		case ActionAdjustExperience: AIFAdjustExperience = init; break;
		case ActionDestroy: AIFDestroy = init; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the tick delegate for an id, replacing any previous one; passing null makes TickAgent
	/// fall back to the agent's Tick. Returns false for an unknown id.
	/// </summary>
	public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case DecoratorWhileAlive: DTFWhileAlive = tick; break;
		case DecoratorWhileNotCreative: DTFWhileNotCreative = tick; break;
		case DecoratorWhileTargetNotInRange: DTFWhileTargetNotInRange = tick; break;
		case ActionStartAnimation: ATFStartAnimation = tick; break;
		case ActionWait: ATFWait = tick; break;
		case DecoratorDuration: DTFDuration = tick; break;
		case ActionWalkRandomDir: ATFWalkRandomDir = tick; break;
		case ActionStop: ATFStop = tick; break;
		case DecoratorWhileTargetInRange: DTFWhileTargetInRange = tick; break;
		case DecoratorWhileHealth: DTFWhileHealth = tick; break;
		case ActionSeekTarget: ATFSeekTarget = tick; break;
		case ActionAttack: ATFAttack = tick; break;
		case DecoratorWhileNotHealth: DTFWhileNotHealth = tick; break;
		case ActionEvadeTarget: ATFEvadeTarget = tick; break;
		case ActionDieEffect: ATFDieEffect = tick; break;
		case ActionNotifyDeath: ATFNotifyDeath = tick; break;
		case ActionAdjustExperience: ATFAdjustExperience = tick; break;
		case ActionDestroy: ATFDestroy = tick; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the reset delegate for an id, replacing any previous one; passing null makes
	/// ResetAgent fall back to the agent's Reset. Returns false for an unknown id.
	/// </summary>
	public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case DecoratorWhileAlive: DRFWhileAlive = reset; break;
		case DecoratorWhileNotCreative: DRFWhileNotCreative = reset; break;
		case DecoratorWhileTargetNotInRange: DRFWhileTargetNotInRange = reset; break;
		case ActionStartAnimation: ARFStartAnimation = reset; break;
		case ActionWait: ARFWait = reset; break;
		case DecoratorDuration: DRFDuration = reset; break;
		case ActionWalkRandomDir: ARFWalkRandomDir = reset; break;
		case ActionStop: ARFStop = reset; break;
		case DecoratorWhileTargetInRange: DRFWhileTargetInRange = reset; break;
		case DecoratorWhileHealth: DRFWhileHealth = reset; break;
		case ActionSeekTarget: ARFSeekTarget = reset; break;
		case ActionAttack: ARFAttack = reset; break;
		case DecoratorWhileNotHealth: DRFWhileNotHealth = reset; break;
		case ActionEvadeTarget: ARFEvadeTarget = reset; break;
		case ActionDieEffect: ARFDieEffect = reset; break;
		case ActionNotifyDeath: ARFNotifyDeath = reset; break;
		case ActionAdjustExperience: ARFAdjustExperience = reset; break;
		case ActionDestroy: ARFDestroy = reset; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Hands each of the 18 ids to the base class together with a name string, so the base class
	/// can look the forwards up on target. A null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, DecoratorWhileAlive, "WhileAliveDecorator");
			base.ReflectForwards(target, DecoratorWhileNotCreative, "WhileNotCreativeDecorator");
			base.ReflectForwards(target, DecoratorWhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, ActionStartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, ActionWait, "WaitAction");
			base.ReflectForwards(target, DecoratorDuration, "DurationDecorator");
			base.ReflectForwards(target, ActionWalkRandomDir, "WalkRandomDirAction");
			base.ReflectForwards(target, ActionStop, "StopAction");
			base.ReflectForwards(target, DecoratorWhileTargetInRange, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, DecoratorWhileHealth, "WhileHealthDecorator");
			base.ReflectForwards(target, ActionSeekTarget, "SeekTargetAction");
			base.ReflectForwards(target, ActionAttack, "AttackAction");
			base.ReflectForwards(target, DecoratorWhileNotHealth, "WhileNotHealthDecorator");
			base.ReflectForwards(target, ActionEvadeTarget, "EvadeTargetAction");
			base.ReflectForwards(target, ActionDieEffect, "DieEffectAction");
			base.ReflectForwards(target, ActionNotifyDeath, "NotifyDeathAction");
			base.ReflectForwards(target, ActionAdjustExperience, "AdjustExperienceAction");
			base.ReflectForwards(target, ActionDestroy, "DestroyAction");
		}
	}

	/// <summary>
	/// Passes each of the 54 delegate slots by reference to Resources.ClearDelegate with target,
	/// covering init, tick and reset slots for all 18 ids.
	/// </summary>
	public override void ResetForwards(object target)
	{
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
	}

	#region Tree Nodes Implementation

	/// <summary>
	/// Index of the root sequence's current child (0 or 1). It survives between ticks so the
	/// sequence resumes where it left off.
	/// </summary>
	int idx0;
	bool rst0;
	/// <summary>
	/// Root sequence over Tick1 and Tick14. It runs one child per tick. For example, with idx0 = 0,
	/// Tick1 succeeding moves idx0 to 1 and returns Running; on a later tick Tick14 succeeding
	/// moves idx0 to 2, which resets the sequence and returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		// Marks this node as touched, so Reset0 knows it has state to clear.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult tick0;
		switch(idx0)
		{
		case 0: tick0 = Tick1(sender); break;
		case 1: tick0 = Tick14(sender); break;
		// An index past the last child should not persist, but if it does the sequence resets and
		// reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(tick0)
		{
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		// Running, or any other result, keeps idx0 so the same child is ticked again next time.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets this sequence and both children. The rst0 guard skips the work when nothing has
	/// ticked since the last reset, which also keeps ResetAgent calls from reaching decorators that
	/// never started.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	/// <summary>
	/// True until the decorator's first tick that leaves the node running. TickAgent uses it to run
	/// the init delegate only once per activation; Reset1 sets it back to true.
	/// </summary>
	bool init1 = true;
	bool rst1;
	/// <summary>
	/// Decorator node for DecoratorWhileAlive over sequence Tick2. The decorator's result decides
	/// the outcome: Success ticks the child and passes on its finished result; Failure ends the
	/// node with Success; Running ticks the child and restarts it whenever it finishes, so the
	/// child repeats while the decorator stays running.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Float parameter 0 and an empty string are passed through TickAgent to the decorator's
		// delegates.
		var result1 = sender.TickAgent(DecoratorWhileAlive, init1, sender, string.Empty, 0);
		// Recorded after the call so LastTickedDecorator names the decorator just evaluated, even
		// when it failed.
		sender.LastTickedDecorator = DecoratorWhileAlive;
		switch(result1)
		{
		case BehaveResult.Success:
			switch(Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			}
			// The child is still running, so the init step is skipped from now until a reset.
			init1 = false;
			return BehaveResult.Running;
		// A failing decorator is reported upward as Success, so an enclosing sequence moves on to
		// its next child rather than failing.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		// The decorator returned Running. The child is reset after it completes so it starts fresh
		// on the next tick, and this node stays Running.
		default:
			switch(Tick2(sender))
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
	/// Clears the init flag and asks the sender to reset the decorator with the same parameters
	/// used to tick it, then resets the child sequence.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(DecoratorWhileAlive, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence Tick3 then Tick13, with the same one-child-per-tick stepping as Tick0; idx2 holds
	/// the resume point.
	/// </summary>
	int idx2;
	bool rst2;
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult tick2;
		switch(idx2)
		{
		case 0: tick2 = Tick3(sender); break;
		case 1: tick2 = Tick13(sender); break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch(tick2)
		{
		case BehaveResult.Success:
			idx2++;
			if(idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}

	/// <summary>
	/// Init flag for the DecoratorWhileNotCreative node, with the same lifecycle as init1.
	/// </summary>
	bool init3 = true;
	bool rst3;
	/// <summary>
	/// Decorator node for DecoratorWhileNotCreative over sequence Tick4, with the same result
	/// mapping as Tick1; its Failure becomes Success, letting Tick2 advance to Tick13.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		var result3 = sender.TickAgent(DecoratorWhileNotCreative, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = DecoratorWhileNotCreative;
		switch(result3)
		{
		case BehaveResult.Success:
			switch(Tick4(sender))
			{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			}
			init3 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		default:
			switch(Tick4(sender))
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
	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(DecoratorWhileNotCreative, sender, string.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence Tick5 then Tick7. Because each decorator child turns its own Failure into Success,
	/// this sequence fails only when a child subtree fails.
	/// </summary>
	int idx4;
	bool rst4;
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult tick4;
		switch(idx4)
		{
		case 0: tick4 = Tick5(sender); break;
		case 1: tick4 = Tick7(sender); break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch(tick4)
		{
		case BehaveResult.Success:
			idx4++;
			if(idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Init flag for the DecoratorWhileTargetNotInRange node, reset to true by Reset5.
	/// </summary>
	bool init5 = true;
	bool rst5;
	/// <summary>
	/// Decorator node for DecoratorWhileTargetNotInRange over subtree node Tick6, with the same
	/// result mapping as Tick1.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Float parameter 10 goes to the decorator through TickAgent; Reset5 passes the same value
		// when resetting it.
		var result5 = sender.TickAgent(DecoratorWhileTargetNotInRange, init5, sender, string.Empty, 10);
		sender.LastTickedDecorator = DecoratorWhileTargetNotInRange;
		switch(result5)
		{
		case BehaveResult.Success:
			switch(Tick6(sender))
			{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			}
			init5 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;
		default:
			switch(Tick6(sender))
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
	void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(DecoratorWhileTargetNotInRange, sender, string.Empty, 10);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Set while the ref6 subtree has been ticked since its last reset, so Reset6 resets it only
	/// when needed.
	/// </summary>
	bool rst6;
	/// <summary>
	/// Ticks the ref6 subtree with the sender's active agent and data. A finished result resets the
	/// subtree before being passed up; Running is passed up unchanged.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		var result6 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result6)
		{
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref6 with the sender's agent and data. It is reached from Reset5 and from the
	/// running-decorator branch of Tick5.
	/// </summary>
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Init flag for the DecoratorWhileTargetInRange node, reset to true by Reset7.
	/// </summary>
	bool init7 = true;
	bool rst7;
	/// <summary>
	/// Decorator node for DecoratorWhileTargetInRange (float parameter 10) over sequence Tick8,
	/// with the same result mapping as Tick1.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		var result7 = sender.TickAgent(DecoratorWhileTargetInRange, init7, sender, string.Empty, 10);
		sender.LastTickedDecorator = DecoratorWhileTargetInRange;
		switch(result7)
		{
		case BehaveResult.Success:
			switch(Tick8(sender))
			{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			}
			init7 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Success;
		default:
			switch(Tick8(sender))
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
	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(DecoratorWhileTargetInRange, sender, string.Empty, 10);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Sequence Tick9 then Tick11, resumed from idx8. Both children are decorator nodes, so a
	/// failing decorator just moves it on to the next child.
	/// </summary>
	int idx8;
	bool rst8;
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult tick8;
		switch(idx8)
		{
		case 0: tick8 = Tick9(sender); break;
		case 1: tick8 = Tick11(sender); break;
		default:
			Reset8(sender);
			return BehaveResult.Success;
		}
		switch(tick8)
		{
		case BehaveResult.Success:
			idx8++;
			if(idx8 >= 2)
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8(Tree sender)
	{
		if(!rst8) return;
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}

	/// <summary>
	/// Init flag for the DecoratorWhileHealth node, reset to true by Reset9.
	/// </summary>
	bool init9 = true;
	bool rst9;
	/// <summary>
	/// Decorator node for DecoratorWhileHealth over subtree node Tick10, with the same result
	/// mapping as Tick1.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Float parameter 0.33 goes to the decorator's delegates; Tick11 passes the same value to
		// DecoratorWhileNotHealth.
		var result9 = sender.TickAgent(DecoratorWhileHealth, init9, sender, string.Empty, 0.33f);
		sender.LastTickedDecorator = DecoratorWhileHealth;
		switch(result9)
		{
		case BehaveResult.Success:
			switch(Tick10(sender))
			{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			}
			init9 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Success;
		default:
			switch(Tick10(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset10(sender);
				break;
			}
			init9 = false;
			return BehaveResult.Running;
		}
	}
	void Reset9(Tree sender)
	{
		if(!rst9) return;
		init9 = true;
		sender.ResetAgent(DecoratorWhileHealth, sender, string.Empty, 0.33f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Ticks the ref10 subtree the same way Tick6 ticks ref6, resetting it once it finishes.
	/// </summary>
	bool rst10;
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		var result10 = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result10)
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
	void Reset10(Tree sender)
	{
		if(!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

	/// <summary>
	/// Init flag and node for DecoratorWhileNotHealth (float parameter 0.33) over subtree node
	/// Tick12, with the same result mapping as Tick1.
	/// </summary>
	bool init11 = true;
	bool rst11;
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		var result11 = sender.TickAgent(DecoratorWhileNotHealth, init11, sender, string.Empty, 0.33f);
		sender.LastTickedDecorator = DecoratorWhileNotHealth;
		switch(result11)
		{
		case BehaveResult.Success:
			switch(Tick12(sender))
			{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			}
			init11 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Success;
		default:
			switch(Tick12(sender))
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
	void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(DecoratorWhileNotHealth, sender, string.Empty, 0.33f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Ticks the ref12 subtree the same way Tick6 ticks ref6, resetting it once it finishes.
	/// </summary>
	bool rst12;
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		var result12 = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result12)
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
	void Reset12(Tree sender)
	{
		if(!rst12) return;
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Ticks ref13, the second child of sequence Tick2. It is an instance separate from ref6 even
	/// though both have the same type.
	/// </summary>
	bool rst13;
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		var result13 = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result13)
		{
		case BehaveResult.Success:
			Reset13(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset13(Tree sender)
	{
		if(!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// Ticks ref14, the second child of the root sequence. It is reached only after Tick1 has
	/// reported Success on an earlier tick.
	/// </summary>
	bool rst14;
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		var result14 = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result14)
		{
		case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref14 only if it was ticked since its last reset; reached from Reset0 or after ref14
	/// finishes.
	/// </summary>
	void Reset14(Tree sender)
	{
		if(!rst14) return;
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}

	#endregion
}

/*
 * Runs a fixed behaviour tree for one agent under the Behave runtime, one step per call to Tick.
 * Tick hands control to a chain of private node methods (Tick0 to Tick10). Sequence nodes step
 * through their children. Decorator nodes ask the sender tree's TickAgent whether to run their
 * child. Leaf nodes delegate to four nested sub-trees. Agent callbacks reach the tree as init,
 * tick and reset delegates, keyed by integer id and installed through the SetXForward methods or
 * by reflection on the agent. While a step runs, the tree keeps the current agent, data, id and
 * parameters in fields so that callbacks can read them through the Active properties; it clears
 * them again afterwards.
 */
using Behave.Runtime;

public class BTBehaviourLibraryT14 : Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the node method currently running (0 to 10), or -1 before any tick; set only by
	/// SetActiveComponent.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id of the action or decorator being dispatched; it is -1 whenever TickAgent or ResetAgent is
	/// not running.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Parameters of the call being dispatched; TickAgent resets them to empty and 0 when it
	/// returns, so callbacks must read them during the call.
	/// </summary>
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0;
	/// <summary>
	/// These are non-null only while Tick or Reset is running; both clear them before returning.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// The sub-tree behind the active node for components 6, 8, 9 and 10, otherwise null.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	private System.Single lastTickTime;
	/// <summary>
	/// Holds whichever of the last ticked action or decorator was assigned most recently, since
	/// both setters overwrite it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive marks that Tick is running; a Reset that arrives during that time only sets
	/// resetRequest, and Tick performs the reset once the step has finished.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// The init flag passed to the TickAgent call currently in progress, exposed as TickInit.
	/// </summary>
	private bool init = false;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Per-decorator first-tick flags: true after a reset, false once the decorator's node has
	/// returned Running, so the init forward fires only on a node's first tick.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	/// <summary>
	/// Sub-trees for leaf components 6, 8, 9 and 10; ref6 and ref9 are separate instances of the
	/// same type, so their progress is tracked independently.
	/// </summary>
	private BTBehaviourLibraryT16 ref6 = new BTBehaviourLibraryT16();
	private bool init7 = true;
	private BTBehaviourLibraryT15 ref8 = new BTBehaviourLibraryT15();
	private BTBehaviourLibraryT16 ref9 = new BTBehaviourLibraryT16();
	private BTBehaviourLibraryT30 ref10 = new BTBehaviourLibraryT30();
	
	/// <summary>
	/// Three delegates per id, one each for init, tick and reset; all start null, and a null tick
	/// or reset delegate makes TickAgent or ResetAgent fall back to the sender's active agent.
	/// </summary>
	Behave.Runtime.TickForward AIFStop;
	Behave.Runtime.TickForward ATFStop;
	Behave.Runtime.ResetForward ARFStop;
	Behave.Runtime.TickForward AIFWait;
	Behave.Runtime.TickForward ATFWait;
	Behave.Runtime.ResetForward ARFWait;
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.TickForward AIFWalkRandomDir;
	Behave.Runtime.TickForward ATFWalkRandomDir;
	Behave.Runtime.ResetForward ARFWalkRandomDir;
	Behave.Runtime.TickForward AIFSeekTarget;
	Behave.Runtime.TickForward ATFSeekTarget;
	Behave.Runtime.ResetForward ARFSeekTarget;
	Behave.Runtime.TickForward AIFAttack;
	Behave.Runtime.TickForward ATFAttack;
	Behave.Runtime.ResetForward ARFAttack;
	Behave.Runtime.TickForward AIFDieEffect;
	Behave.Runtime.TickForward ATFDieEffect;
	Behave.Runtime.ResetForward ARFDieEffect;
	Behave.Runtime.TickForward AIFNotifyDeath;
	Behave.Runtime.TickForward ATFNotifyDeath;
	Behave.Runtime.ResetForward ARFNotifyDeath;
	Behave.Runtime.TickForward AIFAdjustExperience;
	Behave.Runtime.TickForward ATFAdjustExperience;
	Behave.Runtime.ResetForward ARFAdjustExperience;
	Behave.Runtime.TickForward AIFDestroy;
	Behave.Runtime.TickForward ATFDestroy;
	Behave.Runtime.ResetForward ARFDestroy;
	Behave.Runtime.TickForward DIFDuration;
	Behave.Runtime.TickForward DTFDuration;
	Behave.Runtime.ResetForward DRFDuration;
	Behave.Runtime.TickForward DIFWhileAlive;
	Behave.Runtime.TickForward DTFWhileAlive;
	Behave.Runtime.ResetForward DRFWhileAlive;
	Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	Behave.Runtime.TickForward DIFWhileTargetInRange;
	Behave.Runtime.TickForward DTFWhileTargetInRange;
	Behave.Runtime.ResetForward DRFWhileTargetInRange;
	Behave.Runtime.TickForward DIFWhileNotCreative;
	Behave.Runtime.TickForward DTFWhileNotCreative;
	Behave.Runtime.ResetForward DRFWhileNotCreative;
	/// <summary>
	/// Puts all per-run state back to its starting values and builds fresh sub-trees. It binds the
	/// agent through base.Init and, when reflectAgent is true, looks up forward methods on the
	/// agent by name.
	/// </summary>
	internal BTBehaviourLibraryT14(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init5 = true;
		ref6 = new BTBehaviourLibraryT16();
		init7 = true;
		ref8 = new BTBehaviourLibraryT15();
		ref9 = new BTBehaviourLibraryT16();
		ref10 = new BTBehaviourLibraryT30();
		// The runtime core is initialised before base.Init, which every constructor here repeats.
		Behave.Runtime.Core.Init();
		if(resetRequest)
		{
		}
		base.Init(agent);
		if(reflectAgent)
		{
			// Reflection takes place after base.Init, so the delegates found on the agent are
			// installed on a tree that is already initialised.
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Binds the agent and always reflects its forward methods.
	/// </summary>
	internal BTBehaviourLibraryT14(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Only initialises the runtime core; no agent is bound and no forwards are installed, so every
	/// dispatch falls back to sender.ActiveAgent until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryT14()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}
	/// <summary>
	/// True only while Tick is inside its call to Tick0; Reset checks this flag to decide whether
	/// to postpone itself.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	/// <summary>
	/// The integer is cast to ContextType without any check, so values outside the enum are stored
	/// as they are.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{ 
			activeContext = (BLBehaviourLibrary.ContextType)(value);
		}
	}
	/// <summary>
	/// A constant tick frequency of 5 that no caller can change.
	/// </summary>
	public override System.Single Frequency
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
	/// <summary>
	/// The setter also copies the value into lastTicked, so LastTicked follows whichever of action
	/// or decorator was set last.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = ((BLBehaviourLibrary.ActionType)(value));
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Node methods assign this after each decorator dispatch, for example 43 after Tick1's call,
	/// which also overwrites lastTicked.
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = ((BLBehaviourLibrary.DecoratorType)(value));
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
	/// <summary>
	/// ToString returns this same fixed name.
	/// </summary>
	public override string Name
	{
		get
		{
			return "MOB/GolemBehaviour";
		}
	}
	public override string ToString()
	{
		return this.Name;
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
			return 432;
		}
	}
	/// <summary>
	/// Debug data is reported unavailable and AssetData is null, so this tree has no serialized
	/// asset behind it.
	/// </summary>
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
	/// Always reports true; assigning to it has no effect.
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
	/// Records the node that is running and, for the four leaf nodes, exposes their sub-tree as
	/// ActiveReferenceTree; any other id, including 0 to 5 and 7, clears it to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 6:
			activeReferenceTree = ref6;
			break;
		case 8:
			activeReferenceTree = ref8;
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
	/// Runs one step of the whole tree. It stores agent, data and time for callbacks, calls Tick0,
	/// clears the stored values and then performs any reset that was requested during the step. It
	/// returns Running until the root sequence finishes; after that, Success or Failure.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Records the runtime's current time as the start time of this step, exposed as
		// LastTickTime.
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult tickResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that was called from a callback during Tick0 was only recorded; it runs here,
		// after tickActive has been cleared, so the node state is not torn down halfway through a
		// step.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return tickResult;
	}
	/// <summary>
	/// Returns every node to its first child and first tick. The root reset cascades through all
	/// reset flags, and the last-ticked and context values are set back to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Called during a tick, the reset is postponed and Tick runs it once the step is finished.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		// The request is cleared first, so a deferred reset runs only once.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one action or decorator by id. The init delegate runs first when init is true; if
	/// it returns Running, the call stops there. Otherwise the tick delegate runs, or
	/// sender.ActiveAgent.Tick when no tick delegate is set. Ids 43, 49, 59 and 54 are the only
	/// ones the node methods in this class pass in.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult returnResult = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		// Every case follows the same pattern. Any init result other than Running is ignored and
		// execution continues to the tick delegate in the same call; for example, init returning
		// Success followed by tick returning Running gives Running.
		case 29:
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFStop != null) 
			{
				returnResult = ATFStop(sender);
			}
			else
			{
				// Without a tick delegate, the agent of the sender tree handles the call; it can
				// read the id and parameters through ActiveID and the parameter properties of that
				// tree.
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 34:
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFWait != null) 
			{
				returnResult = ATFWait(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFStartAnimation != null) 
			{
				returnResult = ATFStartAnimation(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 35:
			if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFWalkRandomDir != null) 
			{
				returnResult = ATFWalkRandomDir(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFSeekTarget != null) 
			{
				returnResult = ATFSeekTarget(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 3:
			if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFAttack != null) 
			{
				returnResult = ATFAttack(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFDieEffect != null) 
			{
				returnResult = ATFDieEffect(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1:
			if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFAdjustExperience != null) 
			{
				returnResult = ATFAdjustExperience(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 7:
			if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFDestroy != null) 
			{
				returnResult = ATFDestroy(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 37:
			if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(DTFDuration != null) 
			{
				returnResult = DTFDuration(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19:
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(ATFNotifyDeath != null) 
			{
				returnResult = ATFNotifyDeath(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 43:
			if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(DTFWhileAlive != null) 
			{
				returnResult = DTFWhileAlive(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 59:
			if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(DTFWhileTargetNotInRange != null) 
			{
				returnResult = DTFWhileTargetNotInRange(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 54:
			if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(DTFWhileTargetInRange != null) 
			{
				returnResult = DTFWhileTargetInRange(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 49:
			if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Running)
			{
				returnResult = BehaveResult.Running;
				break;
			}
			if(DTFWhileNotCreative != null) 
			{
				returnResult = DTFWhileNotCreative(sender);
			}
			else
			{
				returnResult = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id with no case is logged and treated as Failure; for a decorator node, Failure leads
		// to a reset and a Success result.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			returnResult = BehaveResult.Failure;
			break;
		}
		// Clearing after dispatch keeps ActiveID at -1 between calls, so a callback that reads it
		// outside TickAgent sees no id.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return returnResult;
	}
	/// <summary>
	/// Resets one action or decorator by id. A registered reset delegate handles the call on its
	/// own; otherwise, and for any unknown id, sender.ActiveAgent.Reset does.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 29:
			// In this branch the method returns early. Only activeID is set back to -1; the string
			// and float parameters keep their values until the next dispatch.
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 34:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 27:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 35:
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 24:
			if(ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 3:
			if(ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 8:
			if(ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if(ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case 1:
			if(ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case 7:
			if(ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		case 37:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 43:
			if(DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		case 59:
			if(DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 54:
			if(DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 49:
			if(DRFWhileNotCreative != null)
			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached for ids without a reset delegate and for unknown ids, so an unknown id still
		// causes an agent reset rather than an error.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Installs the init delegate for an id. Passing null removes it. The return value is false for
	/// ids this tree does not know, and in that case no field changes.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 29:
			AIFStop = init;
			break;
		case 34:
			AIFWait = init;
			break;
		case 27:
			AIFStartAnimation = init;
			break;
		case 35:
			AIFWalkRandomDir = init;
			break;
		case 24:
			AIFSeekTarget = init;
			break;
		case 3:
			AIFAttack = init;
			break;
		case 8:
			AIFDieEffect = init;
			break;
		case 19:
			AIFNotifyDeath = init;
			break;
		case 1:
			AIFAdjustExperience = init;
			break;
		case 7:
			AIFDestroy = init;
			break;
		case 37:
			DIFDuration = init;
			break;
		case 43:
			DIFWhileAlive = init;
			break;
		case 59:
			DIFWhileTargetNotInRange = init;
			break;
		case 54:
			DIFWhileTargetInRange = init;
			break;
		case 49:
			DIFWhileNotCreative = init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same id table as SetInitForward, for the delegates that TickAgent calls on every dispatch.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 29:
			ATFStop = tick;
			break;
		case 34:
			ATFWait = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 35:
			ATFWalkRandomDir = tick;
			break;
		case 24:
			ATFSeekTarget = tick;
			break;
		case 3:
			ATFAttack = tick;
			break;
		case 8:
			ATFDieEffect = tick;
			break;
		case 19:
			ATFNotifyDeath = tick;
			break;
		case 1:
			ATFAdjustExperience = tick;
			break;
		case 7:
			ATFDestroy = tick;
			break;
		case 37:
			DTFDuration = tick;
			break;
		case 43:
			DTFWhileAlive = tick;
			break;
		case 59:
			DTFWhileTargetNotInRange = tick;
			break;
		case 54:
			DTFWhileTargetInRange = tick;
			break;
		case 49:
			DTFWhileNotCreative = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same id table again, for the delegates that ResetAgent calls in place of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 29:
			ARFStop = reset;
			break;
		case 34:
			ARFWait = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 35:
			ARFWalkRandomDir = reset;
			break;
		case 24:
			ARFSeekTarget = reset;
			break;
		case 3:
			ARFAttack = reset;
			break;
		case 8:
			ARFDieEffect = reset;
			break;
		case 19:
			ARFNotifyDeath = reset;
			break;
		case 1:
			ARFAdjustExperience = reset;
			break;
		case 7:
			ARFDestroy = reset;
			break;
		case 37:
			DRFDuration = reset;
			break;
		case 43:
			DRFWhileAlive = reset;
			break;
		case 59:
			DRFWhileTargetNotInRange = reset;
			break;
		case 54:
			DRFWhileTargetInRange = reset;
			break;
		case 49:
			DRFWhileNotCreative = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// For a non-null target, asks the base class to bind forwards for each of the fifteen ids by
	/// the given method name; a null target leaves every delegate unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			this.ReflectForwards(target, 29, "StopAction");
			this.ReflectForwards(target, 34, "WaitAction");
			this.ReflectForwards(target, 27, "StartAnimationAction");
			this.ReflectForwards(target, 35, "WalkRandomDirAction");
			this.ReflectForwards(target, 24, "SeekTargetAction");
			this.ReflectForwards(target, 3, "AttackAction");
			this.ReflectForwards(target, 8, "DieEffectAction");
			this.ReflectForwards(target, 19, "NotifyDeathAction");
			this.ReflectForwards(target, 1, "AdjustExperienceAction");
			this.ReflectForwards(target, 7, "DestroyAction");
			this.ReflectForwards(target, 37, "DurationDecorator");
			this.ReflectForwards(target, 43, "WhileAliveDecorator");
			this.ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
			this.ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
			this.ReflectForwards(target, 49, "WhileNotCreativeDecorator");
		}
	}
	/// <summary>
	/// Passes each of the 45 forward fields, three for each of the fifteen ids, by reference to
	/// Resources.ClearDelegate together with the target. It covers the same ids that
	/// ReflectForwards binds.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
	}
	/// <summary>
	/// Position of the root sequence: 0 runs Tick1, 1 runs Tick10. rst0 records that the node has
	/// run since its last reset, which gates Reset0.
	/// </summary>
	private int idx0 = 0;
	bool rst0 = false;
	/// <summary>
	/// Root sequence. A child's Success moves to the next child but returns Running, so the next
	/// child starts on the following step. Trace: step 1, Tick1 succeeds, idx0 becomes 1, Running;
	/// step 2, Tick10 succeeds, idx0 becomes 2, Reset0 runs and Success is returned. Any child
	/// Failure resets the node and fails it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult childResult;
		switch(idx0)
		{
		case (0): 
			childResult = Tick1(sender);
			break;
		case (1): 
			childResult = Tick10(sender);
			break;
		// An index out of range is treated as a finished sequence: the node resets and reports
		// Success.
		default: 
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(childResult)
		{
		case (BehaveResult.Success):
			idx0++;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case (BehaveResult.Failure):
			Reset0(sender);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// This reset does nothing unless the node has ticked since its last reset, so repeated resets
	/// do not repeat the children's reset work. When it does run, the node rewinds and resets both
	/// children.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}
	bool rst1 = false;
	/// <summary>
	/// Decorator node for id 43 around the sequence in Tick2. Decorator Success: the child runs and
	/// its result is passed on. Decorator Failure: the node resets and reports Success. Decorator
	/// Running: the child still runs, but the node stays Running and resets only the child when the
	/// child finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The dispatch goes through the sender tree, so the forwards and agent consulted belong to
		// the sender; init1 is true only on the node's first tick after a reset.
		BehaveResult treeResult = sender.TickAgent(43, init1, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 43;
		switch(treeResult)
		{
		case (BehaveResult.Success): 
			switch(Tick2(sender))
			{
			case (BehaveResult.Success): 
				Reset1(sender);
				return BehaveResult.Success;
			case (BehaveResult.Failure): 
				Reset1(sender);
				return BehaveResult.Failure;
			default: 
				init1 = false;
				return BehaveResult.Running;
			}
		// A failing decorator does not fail its parent. The parent sequence sees Success and moves
		// on to its next child.
		case (BehaveResult.Failure): 
			Reset1(sender);
			return BehaveResult.Success;
		// Running, or any other result, keeps the decorator in charge: a finished child is rewound
		// with Reset2 so it can start over on the next step, and the node reports Running.
		default: 
			switch(Tick2(sender))
			{
			case (BehaveResult.Success): 
			case (BehaveResult.Failure): 
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets the init flag back so the next tick counts as a first tick again, resets decorator 43
	/// through the sender, then resets the child sequence.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(43, sender, string.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}
	private int idx2 = 0;
	bool rst2 = false;
	/// <summary>
	/// Sequence of Tick3 followed by Tick9, with the same one-child-per-step behaviour as Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult childResult;
		switch(idx2)
		{
		case (0): 
			childResult = Tick3(sender);
			break;
		case (1): 
			childResult = Tick9(sender);
			break;
		default: 
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch(childResult)
		{
		case (BehaveResult.Success):
			idx2++;
			if(idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case (BehaveResult.Failure):
			Reset2(sender);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset9(sender);
		rst2 = false;
	}
	bool rst3 = false;
	/// <summary>
	/// Decorator node for id 49 around the sequence in Tick4, following the same result rules as
	/// Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult treeResult = sender.TickAgent(49, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 49;
		switch(treeResult)
		{
		case (BehaveResult.Success): 
			switch(Tick4(sender))
			{
			case (BehaveResult.Success): 
				Reset3(sender);
				return BehaveResult.Success;
			case (BehaveResult.Failure): 
				Reset3(sender);
				return BehaveResult.Failure;
			default: 
				init3 = false;
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure): 
			Reset3(sender);
			return BehaveResult.Success;
		default: 
			switch(Tick4(sender))
			{
			case (BehaveResult.Success): 
			case (BehaveResult.Failure): 
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(49, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}
	private int idx4 = 0;
	bool rst4 = false;
	/// <summary>
	/// Sequence of Tick5 followed by Tick7. If the decorator in Tick5 fails, Tick5 reports Success,
	/// so Tick7 still runs on the next step.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult childResult;
		switch(idx4)
		{
		case (0): 
			childResult = Tick5(sender);
			break;
		case (1): 
			childResult = Tick7(sender);
			break;
		default: 
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch(childResult)
		{
		case (BehaveResult.Success):
			idx4++;
			if(idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case (BehaveResult.Failure):
			Reset4(sender);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}
	bool rst5 = false;
	/// <summary>
	/// Decorator node for id 59, with float parameter 50, around the sub-tree node Tick6. The same
	/// value is passed again when Reset5 resets the decorator.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult treeResult = sender.TickAgent(59, init5, sender, string.Empty, 50f);
		sender.LastTickedDecorator = 59;
		switch(treeResult)
		{
		case (BehaveResult.Success): 
			switch(Tick6(sender))
			{
			case (BehaveResult.Success): 
				Reset5(sender);
				return BehaveResult.Success;
			case (BehaveResult.Failure): 
				Reset5(sender);
				return BehaveResult.Failure;
			default: 
				init5 = false;
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure): 
			Reset5(sender);
			return BehaveResult.Success;
		default: 
			switch(Tick6(sender))
			{
			case (BehaveResult.Success): 
			case (BehaveResult.Failure): 
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(59, sender, string.Empty, 50f);
		Reset6(sender);
		rst5 = false;
	}
	bool rst6 = false;
	/// <summary>
	/// Leaf node that runs sub-tree ref6 for one step, passing on the sender's agent and data; it
	/// resets the sub-tree when the sub-tree finishes, so the next run starts at its beginning.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// The sub-tree receives the same sender, so any dispatch it makes through sender reaches
		// the same TickAgent and forwards as this tree's decorators.
		BehaveResult path6Result = ref6.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(path6Result)
		{
		case (BehaveResult.Success): 
			Reset6(sender);
			return BehaveResult.Success;
		case (BehaveResult.Failure): 
			Reset6(sender);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// The sub-tree is reset only if this node has ticked since its last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst6 = false;
	}
	bool rst7 = false;
	/// <summary>
	/// Decorator node for id 54, with float parameter 50, around the sub-tree node Tick8, following
	/// the same result rules as Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult treeResult = sender.TickAgent(54, init7, sender, string.Empty, 50f);
		sender.LastTickedDecorator = 54;
		switch(treeResult)
		{
		case (BehaveResult.Success): 
			switch(Tick8(sender))
			{
			case (BehaveResult.Success): 
				Reset7(sender);
				return BehaveResult.Success;
			case (BehaveResult.Failure): 
				Reset7(sender);
				return BehaveResult.Failure;
			default: 
				init7 = false;
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure): 
			Reset7(sender);
			return BehaveResult.Success;
		default: 
			switch(Tick8(sender))
			{
			case (BehaveResult.Success): 
			case (BehaveResult.Failure): 
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(54, sender, string.Empty, 50f);
		Reset8(sender);
		rst7 = false;
	}
	bool rst8 = false;
	/// <summary>
	/// Leaf node for sub-tree ref8, handled like Tick6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult path8Result = ref8.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(path8Result)
		{
		case (BehaveResult.Success): 
			Reset8(sender);
			return BehaveResult.Success;
		case (BehaveResult.Failure): 
			Reset8(sender);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		ref8.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst8 = false;
	}
	bool rst9 = false;
	/// <summary>
	/// Leaf node for ref9, the second child of the Tick2 sequence; it is a separate instance from
	/// ref6 even though both share a type.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult path9Result = ref9.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(path9Result)
		{
		case (BehaveResult.Success): 
			Reset9(sender);
			return BehaveResult.Success;
		case (BehaveResult.Failure): 
			Reset9(sender);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		ref9.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst9 = false;
	}
	bool rst10 = false;
	/// <summary>
	/// Leaf node for ref10, the second child of the root sequence; it is reached only after Tick1
	/// has reported Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult path10Result = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(path10Result)
		{
		case (BehaveResult.Success): 
			Reset10(sender);
			return BehaveResult.Success;
		case (BehaveResult.Failure): 
			Reset10(sender);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref10 only if Tick10 has run since its last reset, for example when Reset0 runs
	/// before the root sequence has reached its second child.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst10 = false;
	}
}

/*
 * Runs one fixed behaviour tree for an agent. Tick stores the agent and data, ticks the root
 * sequence through Tick0, then clears them and carries out any Reset that arrived mid-tick. The
 * root runs two decorated branches in turn. Each decorator (ids 29, 26, 22, 25) and each animation
 * action (id 11 with a string parameter) is dispatched through TickAgent on the sender, while the
 * nested trees ref4, ref10 and ref14 are ticked directly. TickAgent and ResetAgent route each
 * listed id to the init, tick and reset delegates stored by the SetXForward methods, and fall back
 * to the sender's active agent when none is set. Every node keeps its progress in idxN, initN and
 * rstN fields across ticks, and the matching ResetN clears them only if that node ran since the
 * last reset.
 */
using System;

using Behave.Runtime;


/// <summary>
/// The tree is stateful: node positions and init flags live in instance fields. One instance
/// therefore tracks the progress of one run at a time, and it must be reset before it is reused
/// from the start.
/// </summary>
public class BTBehaviourLibraryFantasyT6 : Tree
{

	/// <summary>
	/// Set by TickAgent and ResetAgent from the caller's argument for the length of one dispatch,
	/// then set back to 0 on the normal exit paths.
	/// </summary>
	private float activeFloatParameter;
	
	/// <summary>
	/// Holds the agent only between the start and end of Tick or Reset; outside those calls it is
	/// null.
	/// </summary>
	private IAgent activeAgent;
	
	/// <summary>
	/// The custom object passed to Tick or Reset, held only while that call runs so that nested
	/// trees can receive it through ActiveData.
	/// </summary>
	private object activeData;
	
	/// <summary>
	/// Chosen by SetActiveComponent. It is non-null only while the active component is one of the
	/// nested-tree nodes 4, 10 or 14.
	/// </summary>
	private Tree activeReferenceTree;
	
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
	/// </summary>
	private int lastTicked;
	
	/// <summary>
	/// True while Tick0 runs. Reset checks it so that it does not tear down node state in the
	/// middle of a tick.
	/// </summary>
	private bool tickActive;
	
	/// <summary>
	/// Set when Reset is called during a tick. Tick then runs the reset once the tick has finished.
	/// </summary>
	private bool resetRequest;
	
	/// <summary>
	/// The init argument of the current TickAgent call, exposed through TickInit so a forward can
	/// tell its first tick from later ones.
	/// </summary>
	private bool init;
	
	
	
	/// <summary>
	/// For each action there are three optional delegates: an init forward, a tick forward and a
	/// reset forward. They are filled by SetInitForward, SetTickForward and SetResetForward under
	/// the action's id, and ResetForwards clears them.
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
	
	
	
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	
	
	
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	
	
	
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	
	
	/// <summary>
	/// The decorator delegates follow the same init, tick and reset pattern as the actions above
	/// and are keyed by the decorator ids 18, 29, 26, 22 and 25.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	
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
	/// Builds a tree ready to tick for the given agent. The assignments here match the field
	/// initializers, so every node starts with its init flag true, its position at 0 and its nested
	/// tree created.
	/// </summary>
	internal BTBehaviourLibraryFantasyT6(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		ref4 = new BTBehaviourLibraryFantasyT10();
		init5 = true;
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryFantasyT7();
		init11 = true;
		init13 = true;
		ref14 = new BTBehaviourLibraryFantasyT9();
		// Core.Init runs before Init(agent) and before forwards are reflected, so the core is
		// prepared before anything is bound to the agent.
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			// When reflectAgent is false, no delegates are bound. TickAgent then sends every
			// listed id to sender.ActiveAgent.Tick unless forwards are set later through the
			// SetXForward methods.
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// The one-argument form always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryFantasyT6(IAgent agent) : this(agent, true)
	{
	}
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	/// <summary>
	/// An initN flag is true when the node's next TickAgent call should count as a first tick. A
	/// node sets it false while it keeps running, and ResetN sets it true again.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Nested trees are created once per instance and reused. Their own state is cleared through
	/// Reset4, Reset10 and Reset14, not by creating new ones.
	/// </summary>
	private BTBehaviourLibraryFantasyT10 ref4 = new BTBehaviourLibraryFantasyT10();
	private bool init5 = true;
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryFantasyT7 ref10 = new BTBehaviourLibraryFantasyT7();
	private bool init11 = true;
	private bool init13 = true;
	private BTBehaviourLibraryFantasyT9 ref14 = new BTBehaviourLibraryFantasyT9();
	/// <summary>
	/// Calls only Core.Init. No agent is passed to Init and no forwards are bound, so any delegates
	/// must be supplied through the SetXForward methods.
	/// </summary>
	internal BTBehaviourLibraryFantasyT6()
	{
		Core.Init();
	}

	#region Properties
	/// <summary>
	/// Gets Type of library actions.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryFantasy.ActionType);
		}
	}

	/// <summary>
	/// True only inside Tick, between the assignments before and after Tick0.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return this.tickActive;
		}
	}

	/// <summary>
	/// Gets or sets active context.
	/// </summary>
	/// <value>Active context as integer.</value>
	public override int ActiveContext
	{
		get
		{
			// Stored as the library's ContextType enum and exposed as its integer value. The
			// setter casts any int without checking range.
			return (int)this.activeContext;
		}
		set
		{
			this.activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
		}
	}

	/// <summary>
	/// A constant 5 that does not depend on the agent or the state of the tree.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5f;
		}
	}

	/// <summary>
	/// Gets active action, decorator or condition id.
	/// </summary>
	/// <value>Active id.</value>
	public override int ActiveID
	{
		get
		{
			return this.activeID;
		}
	}

	/// <summary>
	/// Gets string parameter from parent task.
	/// </summary>
	/// <value>String parameter from parent task.</value>
	public override string ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}

	/// <summary>
	/// Gets float parameter from parent task.
	/// </summary>
	/// <value>Float parameter from parent task.</value>
	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}

	/// <summary>
	/// Gets current active agent.
	/// </summary>
	/// <value>The active agent.</value>
	public override IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}

	/// <summary>
	/// Custom object passed via Tick.
	/// </summary>
	/// <value>The data.</value>
	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	/// <summary>
	/// Gets id of last ticked component.
	/// </summary>
	/// <value>Id of last ticked component.</value>
	public override int LastTicked
	{
		get
		{
			return this.lastTicked;
		}
	}

	/// <summary>
	/// Gets or sets id of last ticked action.
	/// </summary>
	/// <value>Id of last ticked action.</value>
	public override int LastTickedAction
	{
		get
		{
			return (int)this.lastTickedAction;
		}
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
			// Assigning an action id also overwrites lastTicked, so LastTicked reports this action
			// until a decorator is assigned.
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	/// <summary>
	/// Gets or sets id of last ticked decorator.
	/// </summary>
	/// <value>Id of last ticked decorator.</value>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)this.lastTickedDecorator;
		}
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
			// Same rule as for actions: the decorator id becomes lastTicked as well.
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	/// <summary>
	/// Gets last tick time.
	/// </summary>
	/// <value>Last tick time.</value>
	public override float LastTickTime
	{
		get
		{
			return this.lastTickTime;
		}
	}

	/// <summary>
	/// Gets the name.
	/// </summary>
	/// <value>The name.</value>
	public override string Name
	{
		get
		{
			return "FANTASY/GoblinAgressive";
		}
	}
	public override string ToString()
	{
		return this.Name;
	}

	/// <summary>
	/// Gets id of component which is currently ticked.
	/// </summary>
	/// <value>The active component.</value>
	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}

	/// <summary>
	/// Gets a value indicating whether this tick is the initial tick.
	/// </summary>
	/// <value><c>true</c> if tick init; otherwise, <c>false</c>.</value>
	public override bool TickInit
	{
		get
		{
			return this.init;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}


	public override int DataSize
	{
		get
		{
			return 340;
		}
	}

	/// <summary>
	/// Gets if debug is available.
	/// </summary>
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// There is no asset data. Callers get null, not an empty array.
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	
	/// <summary>
	/// Always reports true, and any value assigned to it is ignored.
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
	/// Records the node being ticked. It also selects the matching nested tree for ids 4, 10 and 14
	/// and clears the selection for every other id, so ActiveReferenceTree never points to a tree
	/// that is no longer running.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch (id)
		{
			case 4:
				this.activeReferenceTree = this.ref4;
				break;
			case 10:
				this.activeReferenceTree = this.ref10;
				break;
			case 14:
				this.activeReferenceTree = this.ref14;
				break;
			default:
				this.activeReferenceTree = null;
				break;
		}
	}
	#endregion
	#region Actions

	#endregion
	#region Plugged reflection methods

	#endregion
	#region Forwards

	#endregion
	#region Public methods
	/// <summary>
	/// Tick the specified agent and sender.
	/// </summary>
	/// <param name="agent">Agent to be ticked.</param>
	/// <param name="sender">Tree that instantiated tick.</param>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Sets tickActive first, so that any Reset call made during Tick0, for example from a
		// forward delegate, is postponed rather than clearing node fields that Tick0 is still
		// using.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// Records the time before the tree runs, so every node in this tick sees the same
		// LastTickTime.
		this.lastTickTime = Resources.Time;
		BehaveResult __result = this.Tick0(sender);
		// The agent and data are cleared before any deferred reset runs. Reset then receives them
		// again as arguments.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// A postponed reset happens here, after the tick has fully finished. The result computed
		// by Tick0 is still returned unchanged.
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return __result;
	}

	/// <summary>
	/// Reset the specified agent.
	/// </summary>
	/// <param name="agent">Agent to be reseted.</param>
	/// <param name="sender">Who want's to reset agent.</param>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A Reset that arrives during a tick only sets a flag and returns. Tick calls Reset again
		// after Tick0 with the same agent, sender and data.
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		// Clears the request first, so a deferred reset runs only once.
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset0 only changes state if the root ran since its last reset, because of the rst0
		// guard. It then resets both branches and every node below them.
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// The last-ticked ids and the context return to Unknown, but lastTicked keeps its old
		// value.
		this.lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator by id. It stores the id, init flag and parameters so a
	/// forward can read them through ActiveID, TickInit, ActiveStringParameter and
	/// ActiveFloatParameter while it runs.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
				// On a first tick, the init forward runs before the tick forward. If it returns
				// Failure, the tick forward is skipped and the call fails. A missing init forward
				// counts as a pass.
				if (init)
				{
					if (AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				// Without a tick forward, the call goes to sender.ActiveAgent.Tick(sender). Any
				// other result of the init forward, including Running, still leads on to the tick
				// step.
				if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 11:
				if (init)
				{
					if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 15:
				if (init)
				{
					if (AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 16:
				if (init)
				{
					if (AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 9:
				if (init)
				{
					if (AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 6:
				if (init)
				{
					if (AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 2:
				if (init)
				{
					if (AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 18:
				if (init)
				{
					if (DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29:
				if (init)
				{
					if (DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 26:
				if (init)
				{
					if (DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 22:
				if (init)
				{
					if (DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 25:
				if (init)
				{
					if (DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Ids outside the twelve listed ones are logged as an error and fail the call instead
			// of throwing.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// The id and parameters are cleared after the dispatch, so ActiveID reads -1 and the
		// parameters read empty between calls.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Reset agent with specific id.
	/// </summary>
	/// <param name="id">Id.</param>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Resets one action or decorator by id. It uses the stored reset forward if one exists;
		// otherwise, and for any unlisted id, it calls sender.ActiveAgent.Reset(sender).
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
				if (ARFStop != null)
				{
					ARFStop(sender);
					// This early return clears only activeID. The string and float parameters keep
					// the values set above until the next TickAgent or ResetAgent call replaces
					// them.
					this.activeID = -1;
					return;
				}
				break;
			case 11:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 15:
				if (ARFWait != null)
				{
					ARFWait(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 16:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 9:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 2:
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 6:
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 18:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 29:
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 26:
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 22:
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					this.activeID = -1;
					return;
				}
				break;
			case 25:
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					this.activeID = -1;
					return;
				}
				break;
		}
		// Reached when no reset forward is set for the id, and for any id the switch does not
		// list.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores or replaces the init delegate for a known id, and returns false, storing nothing, for
	/// any other id. Passing null removes the forward, which makes TickAgent skip the init step.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 13:
				AIFStop = init;
				break;
			case 11:
				AIFStartAnimation = init;
				break;
			case 15:
				AIFWait = init;
				break;
			case 16:
				AIFWalkRandomDir = init;
				break;
			case 9:
				AIFSeekTarget = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 6:
				AIFEvadeTarget = init;
				break;
			case 18:
				DIFDuration = init;
				break;
			case 29:
				DIFWhileTargetNotInRange = init;
				break;
			case 26:
				DIFWhileTargetInRange = init;
				break;
			case 22:
				DIFWhileHealth = init;
				break;
			case 25:
				DIFWhileNotHealth = init;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward. A null tick delegate makes TickAgent fall back to the
	/// agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 13:
				ATFStop = tick;
				break;
			case 11:
				ATFStartAnimation = tick;
				break;
			case 15:
				ATFWait = tick;
				break;
			case 16:
				ATFWalkRandomDir = tick;
				break;
			case 9:
				ATFSeekTarget = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 6:
				ATFEvadeTarget = tick;
				break;
			case 18:
				DTFDuration = tick;
				break;
			case 29:
				DTFWhileTargetNotInRange = tick;
				break;
			case 26:
				DTFWhileTargetInRange = tick;
				break;
			case 22:
				DTFWhileHealth = tick;
				break;
			case 25:
				DTFWhileNotHealth = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping. A null reset delegate makes ResetAgent fall back to the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 13:
				ARFStop = reset;
				break;
			case 11:
				ARFStartAnimation = reset;
				break;
			case 15:
				ARFWait = reset;
				break;
			case 16:
				ARFWalkRandomDir = reset;
				break;
			case 9:
				ARFSeekTarget = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 6:
				ARFEvadeTarget = reset;
				break;
			case 18:
				DRFDuration = reset;
				break;
			case 29:
				DRFWhileTargetNotInRange = reset;
				break;
			case 26:
				DRFWhileTargetInRange = reset;
				break;
			case 22:
				DRFWhileHealth = reset;
				break;
			case 25:
				DRFWhileNotHealth = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// A null target binds nothing. Otherwise each id is passed to the base ReflectForwards with a
	/// name; these are the same twelve ids that TickAgent and ResetAgent dispatch on.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 11, "StartAnimationAction");
			base.ReflectForwards(target, 15, "WaitAction");
			base.ReflectForwards(target, 16, "WalkRandomDirAction");
			base.ReflectForwards(target, 9, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 6, "EvadeTargetAction");
			base.ReflectForwards(target, 18, "DurationDecorator");
			base.ReflectForwards(target, 29, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 26, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 22, "WhileHealthDecorator");
			base.ReflectForwards(target, 25, "WhileNotHealthDecorator");
		}
	}
	/// <summary>
	/// Passes each of the 36 delegate fields by reference, together with target, to
	/// Resources.ClearDelegate, covering the init, tick and reset forward of all twelve ids.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
	}
	#endregion
	#region Protected and private methods
	/// <summary>
	/// idx0 is the index of the root child that runs next. rst0 records that the root has ticked
	/// since its last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	/// <summary>
	/// Tick from tree 0.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the root as needing a reset before anything else, so that Reset0 works even if a
		// child throws or returns early.
		this.rst0 = true;
		this.SetActiveComponent(0);
		BehaveResult n0 = BehaveResult.Failure;
		// idx0 resumes the sequence at the child that was running on the previous tick. Index 0 is
		// the branch under decorator 29, and index 1 is the branch under decorator 26.
		switch (this.idx0)
		{
			// Sequence
			case 0:
				n0 = this.Tick1(sender);
				break;
			// Sequence
			case 1:
				n0 = this.Tick5(sender);
				break;
			default:
				this.Reset0(sender);
				return BehaveResult.Success;
		}
		// Example: on the first tick the branch under decorator 29 succeeds, so idx0 becomes 1 and
		// the root returns Running. On the next tick the branch under decorator 26 runs. When it
		// succeeds, idx0 reaches 2, the root resets itself and returns Success.
		switch (n0)
		{
			case BehaveResult.Success:
				this.idx0++;
				if(this.idx0 >= 2)
				{
					this.Reset0(sender);
					return BehaveResult.Success;
				}
				else
				{
					return BehaveResult.Running;
				}
			// A failed child ends the whole sequence and resets it, so the next tick starts again
			// from child 0.
			case BehaveResult.Failure:
				this.Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset0(Tree sender)
	{
		// Skips the work when the root has not ticked since the last reset. This prevents repeated
		// ResetAgent calls for nodes that are already idle.
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset5(sender);
		this.rst0 = false;
	}
    
	/// <summary>
	/// Decorator node: it ticks decorator 29 with float parameter 10, then decides from its result
	/// whether to run the sequence in Tick2.
	/// </summary>
	private bool rst1;
	/// <summary>
	/// Tick from tree 1.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		// The init flag is true only on the decorator's first tick after a reset. It is cleared
		// below whenever the decorator keeps running.
		BehaveResult n1 = sender.TickAgent(29, this.init1, sender, string.Empty, 10);
		sender.LastTickedDecorator = 29;
		// Decorator results: Success runs the child once, and the child's outcome decides this
		// node. Failure skips the child and reports Success to the parent. Running still ticks the
		// child.
		switch (n1)
		{
			case BehaveResult.Success:
				switch (this.Tick2(sender))
				{
					case BehaveResult.Success:
						this.Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset1(sender);
						return BehaveResult.Failure;
				}
				// The child is still Running, so the decorator also stays Running and its next
				// tick is not a first tick.
				this.init1 = false;
				return BehaveResult.Running;
			// A failing decorator makes the branch count as done, not failed, so the root sequence
			// moves on to its next child.
			case BehaveResult.Failure:
				this.Reset1(sender);
				return BehaveResult.Success;
			// While the decorator reports Running, the child is ticked anyway. If the child
			// finishes, only the child is reset, so it starts over on the next tick while the
			// decorator keeps running.
			default:
				switch (this.Tick2(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						this.Reset2(sender);
						break;
				}
				this.init1 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset1(Tree sender)
	{
		// Resets this node only if it ran since its last reset. The decorator's init flag is
		// restored, decorator 29 is reset with the same parameters it was ticked with, and then
		// the child sequence is reset.
		if (!this.rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(29, sender, string.Empty, 10);
		this.Reset2(sender);
		this.rst1 = false;
	}
	/// <summary>
	/// idx2 is the child index of the sequence under decorator 29.
	/// </summary>
	private int idx2;
	private bool rst2;
	/// <summary>
	/// Tick from tree 2.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		BehaveResult n2 = BehaveResult.Failure;
		// Child 0 plays the animation action with "weapon_back"; child 1 ticks the nested tree
		// ref4.
		switch (this.idx2)
		{
			// Sequence
			case 0:
				n2 = this.Tick3(sender);
				break;
			// Sequence
			case 1:
				n2 = this.Tick4(sender);
				break;
			default:
				this.Reset2(sender);
				return BehaveResult.Success;
		}
		switch (n2)
		{
			case BehaveResult.Success:
				this.idx2++;
				if(this.idx2 >= 2)
				{
					this.Reset2(sender);
					return BehaveResult.Success;
				}
				else
				{
					// When child 0 succeeds, this sequence calls itself again at once, so child 1
					// starts in the same tick rather than the next one. Tick0 and Tick6 do not do
					// this.
					if(this.idx2 - 1 == 0)
					{
						return this.Tick2(sender);
					}
					else
					{
						return BehaveResult.Running;
					}
				}
			// Any child failure fails the sequence and sets its index back to 0.
			case BehaveResult.Failure:
				this.Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset2(Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.idx2 = 0;
		this.Reset3(sender);
		this.Reset4(sender);
		this.rst2 = false;
	}
    
	private bool rst3;
	/// <summary>
	/// Tick from tree 3.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick3(Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		// Dispatches action 11 with the string parameter "weapon_back" and float 0.
		BehaveResult n3 = sender.TickAgent(11, this.init3, sender, "weapon_back", 0);
		sender.LastTickedAction = 11;
		// The next tick counts as a first tick unless this one is still Running. An action that
		// finishes and is reached again starts fresh.
		this.init3 = n3 != BehaveResult.Running;
		switch (n3)
		{
			case BehaveResult.Success:
				this.Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset3(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset3(Tree sender)
	{
		// Restores the init flag and resets action 11 with the same "weapon_back" parameter used
		// when ticking it.
		if (!this.rst3)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent(11, sender, "weapon_back", 0);
		this.rst3 = false;
	}
	
	private bool rst4;
	/// <summary>
	/// Tick from tree 4.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		// The nested tree receives the sender's current agent and data, so it runs against the
		// same agent as this tree.
		BehaveResult n4 = this.ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (n4)
		{
			case BehaveResult.Success:
				this.Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset4(Tree sender)
	{
		if (!this.rst4)
		{
			return;
		}
		// The nested tree is reset only if this node ticked it since the last reset. Its own Reset
		// postpones the work if that tree is in the middle of a tick.
		this.ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst4 = false;
	}
    
	private bool rst5;
	/// <summary>
	/// Tick from tree 5.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		// Second root branch: decorator 26 with float parameter 10 guards the sequence in Tick6,
		// with the same Success, Failure and Running rules as Tick1.
		BehaveResult n5 = sender.TickAgent(26, this.init5, sender, string.Empty, 10);
		sender.LastTickedDecorator = 26;
		switch (n5)
		{
			case BehaveResult.Success:
				switch (this.Tick6(sender))
				{
					case BehaveResult.Success:
						this.Reset5(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset5(sender);
						return BehaveResult.Failure;
				}
				this.init5 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				this.Reset5(sender);
				// As with decorator 29, a failing decorator 26 reports Success, so the root
				// sequence completes instead of failing.
				return BehaveResult.Success;
			default:
				switch (this.Tick6(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						this.Reset6(sender);
						break;
				}
				this.init5 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset5(Tree sender)
	{
		if (!this.rst5)
		{
			return;
		}
		// Restores the init flag, resets decorator 26 with the parameters it was ticked with, then
		// resets the whole sequence under it.
		this.init5 = true;
		sender.ResetAgent(26, sender, string.Empty, 10);
		this.Reset6(sender);
		this.rst5 = false;
	}
	private int idx6;
	private bool rst6;
	/// <summary>
	/// Tick from tree 6.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);
		BehaveResult n6 = BehaveResult.Failure;
		// Child 0 is the branch under decorator 22; child 1 is the branch under decorator 25.
		switch (this.idx6)
		{
			// Sequence
			case 0:
				n6 = this.Tick7(sender);
				break;
			// Sequence
			case 1:
				n6 = this.Tick11(sender);
				break;
			default:
				this.Reset6(sender);
				return BehaveResult.Success;
		}
		switch (n6)
		{
			case BehaveResult.Success:
				this.idx6++;
				if(this.idx6 >= 2)
				{
					this.Reset6(sender);
					return BehaveResult.Success;
				}
				else
				{
					// Unlike Tick2, a successful first child returns Running here, so the second
					// child starts on the next tick.
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				this.Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset6(Tree sender)
	{
		if (!this.rst6)
		{
			return;
		}
		this.idx6 = 0;
		this.Reset7(sender);
		this.Reset11(sender);
		this.rst6 = false;
	}
    
	private bool rst7;
	/// <summary>
	/// Tick from tree 7.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick7(Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent(7);
		// Decorator 22 is ticked with float parameter 0.1 and guards the sequence that plays
		// "weapon_out" and then runs ref10.
		BehaveResult n7 = sender.TickAgent(22, this.init7, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 22;
		switch (n7)
		{
			case BehaveResult.Success:
				switch (this.Tick8(sender))
				{
					case BehaveResult.Success:
						this.Reset7(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset7(sender);
						return BehaveResult.Failure;
				}
				this.init7 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				this.Reset7(sender);
				// A failing decorator 22 skips its branch and reports Success, so Tick6 goes on to
				// the branch under decorator 25.
				return BehaveResult.Success;
			default:
				switch (this.Tick8(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						this.Reset8(sender);
						break;
				}
				this.init7 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset7(Tree sender)
	{
		if (!this.rst7)
		{
			return;
		}
		this.init7 = true;
		// The reset uses the same id and the 0.1 parameter used when ticking.
		sender.ResetAgent(22, sender, string.Empty, 0.1f);
		this.Reset8(sender);
		this.rst7 = false;
	}
	private int idx8;
	private bool rst8;
	/// <summary>
	/// Tick from tree 8.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick8(Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent(8);
		BehaveResult n8 = BehaveResult.Failure;
		// Child 0 plays "weapon_out"; child 1 ticks the nested tree ref10.
		switch (this.idx8)
		{
			// Sequence
			case 0:
				n8 = this.Tick9(sender);
				break;
			// Sequence
			case 1:
				n8 = this.Tick10(sender);
				break;
			default:
				this.Reset8(sender);
				return BehaveResult.Success;
		}
		switch (n8)
		{
			case BehaveResult.Success:
				this.idx8++;
				if(this.idx8 >= 2)
				{
					this.Reset8(sender);
					return BehaveResult.Success;
				}
				else
				{
					// As in Tick2, the recursive call starts ref10 in the same tick in which the
					// animation succeeds.
					if(this.idx8 - 1 == 0)
					{
						return this.Tick8(sender);
					}
					else
					{
						return BehaveResult.Running;
					}
				}
			case BehaveResult.Failure:
				this.Reset8(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset8(Tree sender)
	{
		if (!this.rst8)
		{
			return;
		}
		this.idx8 = 0;
		this.Reset9(sender);
		this.Reset10(sender);
		this.rst8 = false;
	}
    
	private bool rst9;
	/// <summary>
	/// Tick from tree 9.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick9(Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent(9);
		// The same action id 11 as Tick3, but with the string parameter "weapon_out". Each node
		// keeps its own init flag, so the two uses do not share first-tick state.
		BehaveResult n9 = sender.TickAgent(11, this.init9, sender, "weapon_out", 0);
		sender.LastTickedAction = 11;
		this.init9 = n9 != BehaveResult.Running;
		switch (n9)
		{
			case BehaveResult.Success:
				this.Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset9(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset9(Tree sender)
	{
		if (!this.rst9)
		{
			return;
		}
		this.init9 = true;
		sender.ResetAgent(11, sender, "weapon_out", 0);
		this.rst9 = false;
	}
	
	private bool rst10;
	/// <summary>
	/// Tick from tree 10.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick10(Tree sender)
	{
		this.rst10 = true;
		this.SetActiveComponent(10);
		// Nested tree ref10 is ticked with the sender's agent and data. While it runs,
		// ActiveReferenceTree points to it.
		BehaveResult n10 = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (n10)
		{
			case BehaveResult.Success:
				this.Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset10(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset10(Tree sender)
	{
		if (!this.rst10)
		{
			return;
		}
		this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst10 = false;
	}
    
	private bool rst11;
	/// <summary>
	/// Tick from tree 11.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick11(Tree sender)
	{
		this.rst11 = true;
		this.SetActiveComponent(11);
		// Decorator 25 is ticked with float parameter 0.1 and guards the sequence that plays
		// "weapon_back" and then runs ref14.
		BehaveResult n11 = sender.TickAgent(25, this.init11, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 25;
		switch (n11)
		{
			case BehaveResult.Success:
				switch (this.Tick12(sender))
				{
					case BehaveResult.Success:
						this.Reset11(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset11(sender);
						return BehaveResult.Failure;
				}
				this.init11 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				this.Reset11(sender);
				// A failing decorator 25 reports Success, which completes the sequence under
				// decorator 26.
				return BehaveResult.Success;
			default:
				switch (this.Tick12(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						this.Reset12(sender);
						break;
				}
				this.init11 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset11(Tree sender)
	{
		if (!this.rst11)
		{
			return;
		}
		this.init11 = true;
		// Restores the init flag and resets decorator 25 with float 0.1, then resets the sequence
		// under it.
		sender.ResetAgent(25, sender, string.Empty, 0.1f);
		this.Reset12(sender);
		this.rst11 = false;
	}
	private int idx12;
	private bool rst12;
	/// <summary>
	/// Tick from tree 12.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick12(Tree sender)
	{
		this.rst12 = true;
		this.SetActiveComponent(12);
		BehaveResult n12 = BehaveResult.Failure;
		// Child 0 plays "weapon_back"; child 1 ticks the nested tree ref14.
		switch (this.idx12)
		{
			// Sequence
			case 0:
				n12 = this.Tick13(sender);
				break;
			// Sequence
			case 1:
				n12 = this.Tick14(sender);
				break;
			default:
				this.Reset12(sender);
				return BehaveResult.Success;
		}
		switch (n12)
		{
			case BehaveResult.Success:
				this.idx12++;
				if(this.idx12 >= 2)
				{
					this.Reset12(sender);
					return BehaveResult.Success;
				}
				else
				{
					// As in Tick2 and Tick8, ref14 starts in the same tick in which the animation
					// succeeds.
					if(this.idx12 - 1 == 0)
					{
						return this.Tick12(sender);
					}
					else
					{
						return BehaveResult.Running;
					}
				}
			case BehaveResult.Failure:
				this.Reset12(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset12(Tree sender)
	{
		if (!this.rst12)
		{
			return;
		}
		this.idx12 = 0;
		this.Reset13(sender);
		this.Reset14(sender);
		this.rst12 = false;
	}
    
	private bool rst13;
	/// <summary>
	/// Tick from tree 13.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick13(Tree sender)
	{
		this.rst13 = true;
		this.SetActiveComponent(13);
		// This is the second use of "weapon_back" in the tree, after Tick3, and it has its own
		// init flag init13.
		BehaveResult n13 = sender.TickAgent(11, this.init13, sender, "weapon_back", 0);
		sender.LastTickedAction = 11;
		// The init flag stays false only while the action keeps returning Running.
		this.init13 = n13 != BehaveResult.Running;
		switch (n13)
		{
			case BehaveResult.Success:
				this.Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset13(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset13(Tree sender)
	{
		if (!this.rst13)
		{
			return;
		}
		this.init13 = true;
		sender.ResetAgent(11, sender, "weapon_back", 0);
		this.rst13 = false;
	}
	
	private bool rst14;
	/// <summary>
	/// Tick from tree 14.
	/// </summary>
	/// <param name="sender">Who want's to prosecutes tick.</param>
	private BehaveResult Tick14(Tree sender)
	{
		this.rst14 = true;
		this.SetActiveComponent(14);
		// The nested tree ref14 gets the sender's agent and data. A Running result keeps this
		// node, and every sequence above it, on the same index for the next tick.
		BehaveResult n14 = this.ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (n14)
		{
			case BehaveResult.Success:
				this.Reset14(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset14(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the specified sender.
	/// </summary>
	/// <param name="sender">Sender.</param>
	private void Reset14(Tree sender)
	{
		if (!this.rst14)
		{
			return;
		}
		// Resets ref14 with the sender's current agent and data, only if this node ticked it since
		// its last reset.
		this.ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst14 = false;
	}
	#endregion
}

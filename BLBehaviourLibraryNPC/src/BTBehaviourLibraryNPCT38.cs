/*
 * Drives an NPC through a behaviour tree: the root is a two-step sequence, and each step is a
 * decorator wrapping a child. The first step is decorator 30 over the subtree ref2. The second is
 * decorator 27 over an inner sequence of decorator 23 over ref6, then decorator 26 over ref8. Tick
 * stores the agent and data, walks the nodes through Tick0..Tick8 and clears that state
 * afterwards, while Reset unwinds the same nodes and is postponed if a tick is in progress.
 * Decorators are evaluated through the sender's TickAgent, which dispatches by id to the init,
 * tick and reset forward delegates registered via the Set*Forward methods or ReflectForwards, and
 * falls back to the active agent's own Tick or Reset. Per-node flags (idxN, initN, rstN) carry
 * progress from one tick to the next, so each call resumes where the previous one returned
 * Running.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT38 : Tree
{
	#region Subtrees declarations
	/// <summary>
	/// Referenced subtrees used as leaves: ref2 sits under node 1, ref6 under node 5 and ref8 under
	/// node 7. Each is created once with this tree, ticked with the sender's active agent and data,
	/// and reset whenever its node is reset.
	/// </summary>
	private BTBehaviourLibraryNPCT44 ref2 = new BTBehaviourLibraryNPCT44();
	private BTBehaviourLibraryNPCT40 ref6 = new BTBehaviourLibraryNPCT40();
	private BTBehaviourLibraryNPCT42 ref8 = new BTBehaviourLibraryNPCT42();
	/// <summary>
	/// Component number(index) currently ticked
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Tick expression number currently active
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// String parameter of currently ticked action
	/// </summary>
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Float parameter of currently ticked action
	/// </summary>
	private float activeFloatParameter = 0.0f;
	/// <summary>
	/// Current library expression context.
	/// </summary>
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	/// <summary>
	/// Current active agent in the Tick() function.
	/// </summary>
	private IAgent activeAgent = null;
	/// <summary>
	/// Current data object in the Tick() function.
	/// </summary>
	private object activeData = null;
	/// <summary>
	/// Currently active reference tree, if any.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Tick time of the last action.
	/// </summary>
	private float lastTickTime = 0.0f;
	/// <summary>
	/// Id of the last ticked expression.
	/// </summary>
	private int lastTicked = 0;
	/// <summary>
	/// Id of the last ticked action.
	/// </summary>
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	/// <summary>
	/// Id of the last ticked decorator.
	/// </summary>
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    #endregion

    #region Tick definitions
    /// <summary>
    /// Flag representing if any tick handler is active.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Reset requested while a tick handler is active, performed after tick
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Flag indicating first tick/init cycle.
    /// </summary>
    private bool init = true;
	#endregion

	#region Node indexes
	/// <summary>
	/// idx0 and idx4 hold the current child position of the two sequence nodes. rstN is set when
	/// node N ticks and makes ResetN do its work only once per activation. initN stays true until a
	/// decorator tick ends in Running, and is passed to TickAgent so init forwards run only on a
	/// node's first tick.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool init1 = true;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool init3 = true;
	private bool rst3 = false;
	private int idx4 = 0;
	private bool rst4 = false;
	private bool init5 = true;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool init7 = true;
	private bool rst7 = false;
	private bool rst8 = false;
	#endregion

	#region Forward definitions
	/// <summary>
	/// Each action or decorator id has three delegates: an init forward (AIF/DIF), a tick forward
	/// (ATF/DTF) and a reset forward (ARF/DRF). A null delegate makes TickAgent or ResetAgent fall
	/// back to the active agent.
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
	TickForward AIFAttack = null;
	TickForward ATFAttack = null;
	ResetForward ARFAttack = null;
	TickForward AIFSeekTarget = null;
	TickForward ATFSeekTarget = null;
	ResetForward ARFSeekTarget = null;
	TickForward AIFEvadeTarget = null;
	TickForward ATFEvadeTarget = null;
	ResetForward ARFEvadeTarget = null;
	TickForward DIFDuration = null;
	TickForward DTFDuration = null;
	ResetForward DRFDuration = null;
	TickForward DIFWhileTargetNotInRange = null;
	TickForward DTFWhileTargetNotInRange = null;
	ResetForward DRFWhileTargetNotInRange = null;
	TickForward DIFWhileNotHealth = null;
	TickForward DTFWhileNotHealth = null;
	ResetForward DRFWhileNotHealth = null;
	TickForward DIFWhileHealth = null;
	TickForward DTFWhileHealth = null;
	ResetForward DRFWhileHealth = null;
	TickForward DIFWhileTargetInRange = null;
	TickForward DTFWhileTargetInRange = null;
	ResetForward DRFWhileTargetInRange = null;
	#endregion

	#region Constructor
	/// <summary>
	/// Create the Behave tree
	/// </summary>
	/// <param name="agent">Agent to run the tree on</param>
	internal BTBehaviourLibraryNPCT38(IAgent agent, bool reflectAgent)
	{
		// Core.Init runs before base.Init so the runtime is initialised before the agent is bound
		// to the tree.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// With reflectAgent set, forwards are looked up on the agent itself. Passing false leaves
		// all 36 delegates null until a Set*Forward or ReflectForwards call fills them.
		if (reflectAgent) { this.ReflectForwards(agent); }
	}
	/// <summary>
	/// Create the Behave tree
	/// </summary>
	/// <param name="agent">Agent to run the tree on</param>
	internal BTBehaviourLibraryNPCT38(IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Create the Behave tree
	/// </summary>
	internal BTBehaviourLibraryNPCT38()
	{
		// Only the runtime is initialised here; base.Init is not called and no forwards are
		// reflected by this constructor.
		Behave.Runtime.Core.Init();
	}
	#endregion

	#region Set/Reset
	/// <summary>
	/// Records the component being ticked and points activeReferenceTree at the subtree that
	/// component runs: 2, 6 and 8 map to ref2, ref6 and ref8. Id 7 breaks out of the first switch,
	/// matches nothing in the second and ends up null, as do 0, 1, 3, 4 and 5.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 6: { activeReferenceTree = ref6; return; }
			case 7: { break; }
			case 8: { activeReferenceTree = ref8; return; }
		}
		switch (id)
		{
			case 2: { activeReferenceTree = ref2; return; }
		}
		activeReferenceTree = null;
	}
	#endregion

	#region Tick/Reset
	/// <summary>
	/// The agent and data are kept only for the length of one tick, so ActiveAgent and ActiveData
	/// read null between ticks. tickActive stays set while Tick0 runs, which makes any Reset call
	/// made during the tick be queued instead of run.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
        tickActive = true;
        activeAgent = agent;
		activeData = data;
        // Stamped before the nodes run, so LastTickTime is the start time of the most recent tick.
        lastTickTime = Resources.Time;
		var result = Tick0(sender);
		activeData = null;
		activeAgent = null;
        tickActive = false;
        // The queued reset is run only after tickActive has been cleared. If it ran earlier, Reset
        // would see an active tick, set resetRequest again and return without resetting anything.
        if (resetRequest) { Reset(agent, sender, data); }
        return result;
	}

	/// <summary>
	/// Called while a tick is running, this only raises resetRequest, and Tick performs the reset
	/// once it finishes. Otherwise it unwinds every node from the root with the given agent and
	/// data, then sets the last action, decorator and context back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
        if (tickActive) { resetRequest = true; return; }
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
	#endregion

	#region TickAgent/ResetAgent
	/// <summary>
	/// Dispatches one action or decorator evaluation by id. The init forward is consulted only when
	/// init is true, and a Failure from it ends the call with Failure. If it returns anything else,
	/// the tick forward (or the agent's Tick when that forward is null) still runs in the same
	/// call. The id and parameters are exposed through ActiveID, ActiveStringParameter and
	/// ActiveFloatParameter while the forward runs, then cleared.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13:
				{
					// Example: on a first tick with init true and AIFStop returning Success,
					// ATFStop is called next and its result is returned. On later ticks init is
					// false, so AIFStop is skipped.
					if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (ATFStop != null) {result = ATFStop(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 12:
				{
					if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (ATFStartAnimation != null) {result = ATFStartAnimation(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 16:
				{
					if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (ATFWait != null) {result = ATFWait(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 17:
				{
					if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (ATFWalkRandomDir != null) {result = ATFWalkRandomDir(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 10:
				{
					if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (ATFSeekTarget != null) {result = ATFSeekTarget(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 7:
				{
					if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (ATFEvadeTarget != null) {result = ATFEvadeTarget(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 19:
				{
					if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (DTFDuration != null) {result = DTFDuration(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 30:
				{
					if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (DTFWhileTargetNotInRange != null) {result = DTFWhileTargetNotInRange(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 26:
				{
					if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (DTFWhileNotHealth != null) {result = DTFWhileNotHealth(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 23:
				{
					if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (DTFWhileHealth != null) {result = DTFWhileHealth(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 27:
				{
					if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (DTFWhileTargetInRange != null) {result = DTFWhileTargetInRange(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			case 3:
				{
					if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break;}
					else if (ATFAttack != null) {result = ATFAttack(sender);}
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				}
			default:
				// An id with no case is logged and treated as Failure; the decorator node that
				// asked for it then reports Success, because Failure from a decorator is mapped
				// that way.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Clearing these here means the properties read -1, empty and zero outside TickAgent.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
	/// <summary>
	/// Resets one action or decorator by id. A registered reset forward handles the reset and
	/// returns at once, with only activeID restored. Without one, including for unknown ids, the
	/// sender's active agent is reset instead.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case 12: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case 16: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case 17: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
			case 10: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
			case 7: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case 19: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case 30: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
			case 26: if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
			case 23: if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
			case 27: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
			case 3: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			default: break;
		}
		// Reached when the id has no reset forward or is not listed, so the active agent's Reset
		// handles it.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	#endregion

	#region Forward set/reset
	/// <summary>
	/// Stores an init forward for one of the twelve ids dispatched by TickAgent. For any other id
	/// it returns false and stores nothing; SetTickForward and SetResetForward follow the same rule
	/// for their delegates.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 13: { AIFStop = init; return true; }
			case 12: { AIFStartAnimation = init; return true; }
			case 16: { AIFWait = init; return true; }
			case 17: { AIFWalkRandomDir = init; return true; }
			case 10: { AIFSeekTarget = init; return true; }
			case 7: { AIFEvadeTarget = init; return true; }
			case 19: { DIFDuration = init; return true; }
			case 30: { DIFWhileTargetNotInRange = init; return true; }
			case 26: { DIFWhileNotHealth = init; return true; }
			case 23: { DIFWhileHealth = init; return true; }
			case 27: { DIFWhileTargetInRange = init; return true; }
			case 3: { AIFAttack = init; return true; }
		}
		return false;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 13: { ATFStop = tick; return true; }
			case 12: { ATFStartAnimation = tick; return true; }
			case 16: { ATFWait = tick; return true; }
			case 17: { ATFWalkRandomDir = tick; return true; }
			case 10: { ATFSeekTarget = tick; return true; }
			case 7: { ATFEvadeTarget = tick; return true; }
			case 19: { DTFDuration = tick; return true; }
			case 30: { DTFWhileTargetNotInRange = tick; return true; }
			case 26: { DTFWhileNotHealth = tick; return true; }
			case 23: { DTFWhileHealth = tick; return true; }
			case 27: { DTFWhileTargetInRange = tick; return true; }
			case 3: { ATFAttack = tick; return true; }
		}
		return false;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 13: { ARFStop = reset; return true; }
			case 12: { ARFStartAnimation = reset; return true; }
			case 16: { ARFWait = reset; return true; }
			case 17: { ARFWalkRandomDir = reset; return true; }
			case 10: { ARFSeekTarget = reset; return true; }
			case 7: { ARFEvadeTarget = reset; return true; }
			case 19: { DRFDuration = reset; return true; }
			case 30: { DRFWhileTargetNotInRange = reset; return true; }
			case 26: { DRFWhileNotHealth = reset; return true; }
			case 23: { DRFWhileHealth = reset; return true; }
			case 27: { DRFWhileTargetInRange = reset; return true; }
			case 3: { ARFAttack = reset; return true; }
		}
		return false;
	}
	#endregion

	#region Parameter handling
	#region Convenience efforts
	/// <summary>
	/// Library name
	/// </summary>
	public override string Name
	{
		// The library name is fixed, and ToString returns it unchanged.
		get { return "NPC/MWarriorAgressive"; }
	}
	/// <summary>
	/// Returns the library name.
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		return Name;
	}
	#endregion
	#region Type information
	/// <summary>
	/// Type of the Actions enumeration used by this library.
	/// </summary>
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	#endregion
	#region Extracted properties
	/// <summary>
	/// Component number(index) currently ticked
	/// </summary>
	/// <value>Currently ticked component ID</value>
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	/// <summary>
	/// Flag representing if any tick handler is active.
	/// </summary>
	public override bool TickActive
	{
		get { return tickActive; }
	}
	/// <summary>
	/// Flag indicating first tick/init cycle.
	/// </summary>
	public override bool TickInit
	{
		get { return init; }
	}
	/// <summary>
	/// Currently active reference tree, if any.
	/// </summary>
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	#endregion
	#region Context, agent, data
	/// <summary>
	/// Current library expression context.
	/// </summary>
	/// <value>Currently active context.</value>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		// The int is cast to ContextType without a range check, so any value is stored as given.
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}
	/// <summary>
	/// Current active agent in the Tick() function.
	/// </summary>
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	/// <summary>
	/// Current data object in the Tick() function.
	/// </summary>
	public override object ActiveData
	{
		get { return activeData; }
	}
	#endregion
	#region Frequency, data size
	/// <summary>
	/// Get library frequency
	/// </summary>
	/// <value>Library evaluation frequency.</value>
	public override float Frequency
	{
		get { return 5; }
	}
	/// <summary>
	/// Get data size of this library
	/// </summary>
	/// <value>The size of the library data</value>
	public override int DataSize
	{
		get { return 307; }
	}
	#endregion
	#region Debug flow
	/// <summary>
	/// Tick time of the last action.
	/// </summary>
	/// <value>Tick time of the last action.</value>
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	/// <summary>
	/// Id of the last ticked expression.
	/// </summary>
	/// <value>Id of the last ticked expression.</value>
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	/// <summary>
	/// Id of the last ticked action.
	/// </summary>
	/// <value>Id of the last ticked action.</value>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		// Also copies the value into lastTicked, so LastTicked holds whichever of action or
		// decorator was set most recently; the decorator setter below does the same.
		set { this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	/// <summary>
	/// Id of the last ticked decorator.
	/// </summary>
	/// <value>Id of the last ticked decorator.</value>
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set { this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	/// <summary>
	/// Tick expression number currently active
	/// </summary>
	/// <value>ID of the active expression</value>
	public override int ActiveID
	{
		get { return activeID; }
	}
	/// <summary>
	/// String parameter of currently ticked action
	/// </summary>
	/// <value>The active library tick-action string parameter</value>
	public override string ActiveStringParameter
	{
		get { return this.activeStringParameter; }
	}
	/// <summary>
	/// Float parameter of currently ticked action
	/// </summary>
	/// <value>The active library tick-action float parameter</value>
	public override float ActiveFloatParameter
	{
		get { return this.activeFloatParameter; }
	}
	/// <summary>
	/// Library asset data
	/// </summary>
	/// <value>The asset.</value>
	public override byte[] AssetData
	{
		// No asset data is returned.
		get { return null; }
	}
	/// <summary>
	/// Determines if some debug information is available.
	/// </summary>
	/// <value>Is debug available</value>
	public override bool DebugAvailable
	{
		get { return false; }
	}
	#endregion
	#region Plugging tree in/out
	/// <summary>
	/// Allow plugging in and out of possible library unit tree.
	/// </summary>
	/// <value><c>true</c> if plugged in, <c>false</c> otherwise.</value>
	public override bool Plugged
    {
        get { return true; }
        // The setter discards its value, so Plugged always reads true.
        set { }
	}
	#endregion
	#region Forward setup, parameter reflection
	/// <summary>
	/// Reflect forwards from the public methods and variables of the specified library object
	/// </summary>
	/// <param name="target">Target library object to reflect forwards from.</param>
	public override void ReflectForwards(object target)
	{
		// A null target is ignored. Otherwise each of the twelve ids that TickAgent dispatches is
		// passed, together with a name, to the three-argument overload.
		if (target == null)
		{
			return;
		}
		ReflectForwards(target, 13, "StopAction");
		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 16, "WaitAction");
		ReflectForwards(target, 17, "WalkRandomDirAction");
		ReflectForwards(target, 3, "AttackAction");
		ReflectForwards(target, 10, "SeekTargetAction");
		ReflectForwards(target, 7, "EvadeTargetAction");
		ReflectForwards(target, 19, "DurationDecorator");
		ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 26, "WhileNotHealthDecorator");
		ReflectForwards(target, 23, "WhileHealthDecorator");
		ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
	}
	/// <summary>
	/// Reset forwards referring to the current library.
	/// </summary>
	public override void ResetForwards(object target)
	{
		// Passes every one of the 36 forward fields by ref, together with target, to
		// Resources.ClearDelegate, covering all three delegates for each of the twelve ids.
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
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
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
	}
	#endregion
	#endregion

	#region Sub-tree methods
	/// <summary>
	/// Root sequence over node 1 and node 3. A child's Success moves idx0 on but returns Running,
	/// so the next child starts only on the next tick. Example: tick 1, node 1 succeeds, so idx0
	/// becomes 1 and Running is returned; tick 2, node 3 succeeds, so idx0 becomes 2, the sequence
	/// resets and Success is returned. Failure from either child resets the sequence and fails it.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result = BehaveResult.Success;
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			// An index past the last child can only be met if no reset followed the final step;
			// the sequence resets and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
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
	/// The rst0 guard makes repeated resets cheap. Both children are reset whichever one was
	/// active, and each child's own guard skips it if it never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) { return; }
		this.idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator 30 with a float parameter of 10, wrapping ref2. Decorator Success ticks the child,
	/// and the child's Success or Failure ends the node with that result. Decorator Failure ends
	/// the node with Success without ticking the child. Any other decorator result still ticks the
	/// child, which is reset if it finishes, and the node stays Running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(30, init1, sender, string.Empty, 10);
		// Written after the decorator has been evaluated, so the last-ticked id names decorator
		// 30.
		sender.LastTickedDecorator = 30;
		switch (result)
		{
			case BehaveResult.Success:
				{
					switch (Tick2(sender))
					{
						case BehaveResult.Success: { Reset1(sender); return BehaveResult.Success; }
						case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
					}
					// Cleared only when the node stays Running. The next tick then calls TickAgent
					// with init false, and the init forward is skipped until Reset1 sets this flag
					// back to true.
					init1 = false;
					return BehaveResult.Running;
				}
			// A failing decorator ends this step with Success, so the root sequence moves on to
			// node 3.
			case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Success; }
		}
		// The decorator neither succeeded nor failed. A finished child is reset so it starts fresh
		// next tick, and the node stays Running.
		switch (Tick2(sender))
		{
			case BehaveResult.Success: { Reset2(sender); break; }
			case BehaveResult.Failure: { goto case BehaveResult.Success; }
		}
		init1 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Restores the init flag so the decorator's init forward runs again on the next activation. It
	/// resets decorator 30 with the same parameters it was ticked with, then resets the subtree.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent(30, sender, string.Empty, 10);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Passes the sender's active agent and data to ref2 and resets the subtree as soon as it
	/// finishes, so a later tick starts it from the beginning.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = BehaveResult.Success;
		result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success: { Reset2(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}

	/// <summary>
	/// Decorator 27 with a float parameter of 10, wrapping the inner sequence at node 4. The
	/// mapping of results is the same as in node 1: decorator Failure gives Success, and any result
	/// other than Success or Failure keeps the child running under it.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(27, init3, sender, string.Empty, 10);
		sender.LastTickedDecorator = 27;
		switch (result)
		{
			case BehaveResult.Success:
				{
					switch (Tick4(sender))
					{
						case BehaveResult.Success: { Reset3(sender); return BehaveResult.Success; }
						case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
					}
					init3 = false;
					return BehaveResult.Running;
				}
			// As with node 1, a failing decorator is reported as Success, which completes the root
			// sequence.
			case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Success; }
		}
		switch (Tick4(sender))
		{
			case BehaveResult.Success: { Reset4(sender); break; }
			case BehaveResult.Failure: { goto case BehaveResult.Success; }
		}
		init3 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets decorator 27 through the sender and then the whole inner sequence below it.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(27, sender, string.Empty, 10);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Inner sequence of node 5 then node 7. It advances one child per tick on Success, exactly
	/// like Tick0: Success from node 5 sets idx4 to 1 and returns Running, and Success from node 7
	/// sets idx4 to 2, resets and returns Success.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = BehaveResult.Success;
		switch (idx4)
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick7(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 2)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Puts idx4 back to 0 and resets both decorated children, so the inner sequence restarts from
	/// node 5.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4) { return; }
		this.idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator 23 with a float parameter of 0.2, wrapping ref6. Decorator Failure counts as
	/// Success for this step, which lets the inner sequence advance to node 7.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(23, init5, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 23;
		switch (result)
		{
			case BehaveResult.Success:
				{
					switch (Tick6(sender))
					{
						case BehaveResult.Success: { Reset5(sender); return BehaveResult.Success; }
						case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Failure; }
					}
					init5 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure: { Reset5(sender); return BehaveResult.Success; }
		}
		switch (Tick6(sender))
		{
			case BehaveResult.Success: { Reset6(sender); break; }
			case BehaveResult.Failure: { goto case BehaveResult.Success; }
		}
		init5 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets decorator 23 with its 0.2 parameter, then the ref6 subtree.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.2f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Ticks ref6 with the sender's agent and data, and resets it when it finishes so its next run
	/// starts from the beginning.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = BehaveResult.Success;
		result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success: { Reset6(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6) { return; }
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator 26 with a float parameter of 0.2, wrapping ref8. It follows the same rules as node
	/// 5, and its Success or mapped Failure completes the inner sequence.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(26, init7, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 26;
		switch (result)
		{
			case BehaveResult.Success:
				{
					switch (Tick8(sender))
					{
						case BehaveResult.Success: { Reset7(sender); return BehaveResult.Success; }
						case BehaveResult.Failure: { Reset7(sender); return BehaveResult.Failure; }
					}
					init7 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure: { Reset7(sender); return BehaveResult.Success; }
		}
		switch (Tick8(sender))
		{
			case BehaveResult.Success: { Reset8(sender); break; }
			case BehaveResult.Failure: { goto case BehaveResult.Success; }
		}
		init7 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets decorator 26 with its 0.2 parameter, then the ref8 subtree.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.2f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks ref8 with the sender's agent and data; Running is passed up unchanged, and Success or
	/// Failure resets the subtree first.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = BehaveResult.Success;
		result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success: { Reset8(sender); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset8(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Only does work if ref8 was ticked since the last reset, so nested reset chains reach the
	/// subtree at most once.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8) { return; }
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	#endregion
}

/*
 * Runs a two-step sequence tree, "MECH/CollectLoot": it ticks action 23 with "Run" and then action
 * 22 with 1.0, succeeding only when both succeed in order. Tick stores the agent and data for the
 * duration of Tick0, which resumes the child at idx0. Tick1 and Tick2 send their action ids
 * through sender.TickAgent, which picks a bound delegate or the agent's own Tick. The rst flags
 * limit Reset0 to nodes that have run. A Reset called during a tick is deferred through
 * resetRequest until Tick returns.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT95 : Behave.Runtime.Tree
{
  /// <summary>
  /// Node index reported by ActiveComponent: 0 for the sequence, 1 and 2 for the actions, and -1
  /// before any tick.
  /// </summary>
  int					activeComponent		= -1;
  /// <summary>
  /// Action id being handled by TickAgent or ResetAgent. It is restored to -1 after each call.
  /// </summary>
  int					activeID		= -1;
  string				activeStringParameter	= string.Empty;
  float					activeFloatParameter;
  Behave.Runtime.IAgent			activeAgent;
  object				activeData;
  BLBehaviourLibraryPets.ContextType	activeContext		= BLBehaviourLibraryPets.ContextType.Unknown;
  Tree					activeReferenceTree;

  BLBehaviourLibraryPets.ActionType	lastTickedAction	= BLBehaviourLibraryPets.ActionType.Unknown;
  BLBehaviourLibraryPets.DecoratorType	lastTickedDecorator	= BLBehaviourLibraryPets.DecoratorType.Unknown;
  float					lastTickTime;
  int					lastTicked;

  /// <summary>
  /// Delegates for actions 23 and 22. The init delegate runs as the action starts, the tick
  /// delegate runs on each tick, and the reset delegate runs on reset. When a delegate is null, the
  /// agent handles that phase.
  /// </summary>
  TickForward AIFStartAnimation;
  TickForward ATFStartAnimation;
  ResetForward ARFStartAnimation;
  TickForward AIFSeekTarget;
  TickForward ATFSeekTarget;
  ResetForward ARFSeekTarget;

  /// <summary>
  /// True only during Tick0. While it is set, Reset just raises resetRequest.
  /// </summary>
  bool					tickActive;
  bool					resetRequest;
  bool					init			= true;

  /// <summary>
  /// idx0 chooses which child the sequence resumes. rst0..rst2 mark nodes ticked since their last
  /// reset. init1 and init2 carry the starting state of each action into TickAgent.
  /// </summary>
  int					idx0;
  bool					rst0;
  bool					rst1;
  bool					init1			= true;
  bool					rst2;
  bool					init2			= true;

  /// <summary>
  /// Initialises the runtime and the base tree with the agent. The agent's delegates are bound by
  /// name unless reflectAgent is false.
  /// </summary>
  internal BTBehaviourLibraryPetsT95(Behave.Runtime.IAgent agent, bool reflectAgent)
{
    Behave.Runtime.Core.Init();
    Init(agent);
    if (reflectAgent) ReflectForwards(agent);
}

  internal BTBehaviourLibraryPetsT95(Behave.Runtime.IAgent agent) : this(agent, true) {}

  /// <summary>
  /// Initialises only the runtime. It sets no agent and binds no delegates.
  /// </summary>
  internal BTBehaviourLibraryPetsT95()
{
    Behave.Runtime.Core.Init();
}

  public override System.Type	LibraryActions		{ get { return typeof(BLBehaviourLibraryPets.ActionType); } }

  public override bool	TickActive		{ get { return tickActive; } }
  public override int	ActiveContext		{ get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType) value; } }
  // Properties
  public override float Frequency		{ get { return 10f; } }
  public override int	ActiveID		{ get { return activeID; } }
  public override string ActiveStringParameter	{ get { return activeStringParameter; } }
  public override float ActiveFloatParameter	{ get { return activeFloatParameter; } }
  public override Behave.Runtime.IAgent	ActiveAgent	{ get { return activeAgent; } }
  public override object ActiveData		{ get { return activeData; } }
  public override int	LastTicked		{ get { return lastTicked; } }
  /// <summary>
  /// Writing the action also sets lastTicked, which therefore mirrors the action or decorator
  /// written last.
  /// </summary>
  public override int	LastTickedAction	{ get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = (int) lastTickedAction; } }
  public override int	LastTickedDecorator	{ get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = (int)lastTickedDecorator; } }
  public override float	LastTickTime		{ get { return lastTickTime; } }
  public override string Name		{ get { return "MECH/CollectLoot"; }} 
  public override string ToString()	{ return Name; }
  public override int ActiveComponent		{ get { return activeComponent; } }
  public override bool TickInit			{ get { return init; } }
  public override Behave.Runtime.Tree ActiveReferenceTree	{ get { return activeReferenceTree; }}
  public override int DataSize			{ get { return 46; } }
  public override bool DebugAvailable		{ get { return false; } }
  public override byte[] AssetData		{ get { return null; }}
  /// <summary>
  /// Always true; values written to it are ignored.
  /// </summary>
  public override bool Plugged 			{ get { return true; } set {} }

  /// <summary>
  /// Sets the node index and clears activeReferenceTree on entry to each node.
  /// </summary>
  void SetActiveComponent(int id)
{
    activeComponent = id;
    switch (id)
    {
    }
    activeReferenceTree = null;
}

  // Tick function

  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    // The agent and data are published for the nodes to read, then cleared once Tick0 returns.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Behave.Runtime.Resources.Time;
    var result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // Performs any Reset that was flagged during Tick0, after the result has been computed, so
    // this tick's result is still returned.
    if (resetRequest) Reset(agent, sender, data);
    return result;
}

  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    // Defers a Reset that arrives mid-tick, so running nodes are not reset underneath Tick0.
    if (tickActive) { resetRequest = true; return; }
    resetRequest = false;
    activeAgent = agent;
    activeData = data;
    Reset0(sender);
    activeData = null;
    activeAgent = null;
    // The last-ticked values and the context are cleared to Unknown along with the node state.
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
}

  /// <summary>
  /// Routes an action id to its delegates, or falls back to sender.ActiveAgent.Tick. The parameters
  /// are readable through the Active* properties only during the call.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
    var result = Behave.Runtime.BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
    case 23:
    {
        // When init is true, a Failure from the init delegate ends the action. Otherwise the tick
        // delegate or the agent runs in the same call and supplies the result.
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; 
        else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
    }
    case 22:
    {
        if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; 
        else if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
    }
    default:
        // Unknown ids are logged and yield Failure.
        Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
        result = Behave.Runtime.BehaveResult.Failure;
        break;
    }
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0;
    return result;
}

  /// <summary>
  /// With a reset delegate bound, it runs that delegate instead of the agent's Reset and returns
  /// after clearing activeID. Otherwise, including for unknown ids, the agent is reset.
  /// </summary>
  public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
    case 23:
    {
        if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
        break;
    }
    case 22:
    {
        if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
        break;
    }
    }
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0;
}

  /// <summary>
  /// Binds the init delegate for id 23 or 22. It returns false for any other id.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
{
    switch (id)
    {
    case 23:
        AIFStartAnimation = init;
        break;
    case 22:
        AIFSeekTarget = init;
        break;
    default:
        return false;
    }
    return true;
}

  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
{
    switch (id)
    {
    case 23:
        ATFStartAnimation = tick;
        break;
    case 22:
        ATFSeekTarget = tick;
        break;
    default:
        return false;
    }
    return true;
}

  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
{
    switch (id)
    {
    case 23:
        ARFStartAnimation = reset;
        break;
    case 22:
        ARFSeekTarget = reset;
        break;
    default:
        return false;
    }
    return true;
}

  /// <summary>
  /// Returns at once for null. Otherwise it hands ids 23 and 22, each with its action name, to the
  /// base ReflectForwards overload.
  /// </summary>
  public override void ReflectForwards(object target)
{
    if (target == null) return;
    ReflectForwards(target, 23, "StartAnimationAction");
    ReflectForwards(target, 22, "SeekTargetAction");
}

/// <summary>
/// Calls Resources.ClearDelegate on every delegate field, passing the target.
/// </summary>
public override void ResetForwards(object target)
{
    Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
}

  #region Tick 
// collect loot
  Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{
    // Flags the sequence as run, so that Reset0 will unwind it.
    rst0 = true;

    SetActiveComponent(0);
    Behave.Runtime.BehaveResult childResult;
    switch (idx0)
    {
    case 0:
        childResult = Tick1(sender);
        break;
    case 1:
        childResult = Tick2(sender);
        break;
    default:
        Reset0(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    // Trace: if action 23 succeeds, idx0 becomes 1 and Tick0 recurses, so action 22 is ticked in
    // the same call. When 22 later succeeds, idx0 becomes 2, Reset0 sets it back to 0, and Success
    // is returned.
    if (childResult == Behave.Runtime.BehaveResult.Success)
    {
        ++idx0;
        if (idx0 >= 2)
        {
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (idx0 - 1 == 0)
        {
            return Tick0(sender);
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    // A failure in either child fails the sequence and resets it, so the next tick begins with
    // action 23 again.
    if (childResult == Behave.Runtime.BehaveResult.Failure)
    {
        Reset0(sender);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
}

  void Reset0(Behave.Runtime.Tree sender)
{
    // Returns early if the sequence has not run. Reset1 and Reset2 only call ResetAgent for
    // actions ticked since their own last reset.
    if (rst0 == false) return;
    idx0 = 0;
    Reset1(sender);
    Reset2(sender);
    rst0 = false;
}

  // NAVTASK: START ANIMATION
  Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{
    rst1 = true;

    SetActiveComponent(1);
    // The action is dispatched through sender, so whichever tree ticked this one supplies the
    // delegates and the agent.
    var treeResult1 = sender.TickAgent(23, init1, sender, "Run", 0.0f); 
    sender.LastTickedAction = 23;
    // init1 becomes false while action 23 is Running and true when it finishes, so the action's
    // init phase runs only on a fresh start.
    init1 = (treeResult1 != Behave.Runtime.BehaveResult.Running);
    if (treeResult1 == Behave.Runtime.BehaveResult.Success)
    {
        Reset1(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    if (treeResult1 == Behave.Runtime.BehaveResult.Failure)
    {
        Reset1(sender);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
}

  void Reset1(Behave.Runtime.Tree sender)
{
    if (rst1 == false) return;
    init1 = true;
    // Uses the same "Run" and 0.0 parameters as the tick, so the reset handler reads matching
    // Active* values.
    sender.ResetAgent(23, sender, "Run", 0.0f);
    rst1 = false;
}

  // NAVTASK: SEEK TARGET
  Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{
    rst2 = true;

    SetActiveComponent(2);
    var treeResult2 = sender.TickAgent(22, init2, sender, string.Empty, 1.0f); 
    sender.LastTickedAction = 22;
    // init2 is false only while action 22 keeps running, so its init delegate runs once per start.
    init2 = (treeResult2 != Behave.Runtime.BehaveResult.Running);
    if (treeResult2 == Behave.Runtime.BehaveResult.Success)
    {
        Reset2(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    if (treeResult2 == Behave.Runtime.BehaveResult.Failure)
    {
        Reset2(sender);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
}

  void Reset2(Behave.Runtime.Tree sender)
{
    if (rst2 == false) return;
    init2 = true;
    // Sets init2 back to true and resets action 22 with the same empty string and 1.0 used when
    // ticking it.
    sender.ResetAgent(22, sender, string.Empty, 1.0f);
    rst2 = false;
}

  #endregion 
}

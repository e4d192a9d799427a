using System;
using Behave.Runtime;

/// <summary>
/// ATTENTION: Automatically generated code - DO NOT MODIFY
///
/// This class represents an auto-generated behavior tree that was converted from
/// YAML text assets which are exported from the visual Behave editor into C# source code.
///
/// The resulting source code is compatible with Unity3D but can also be used with
/// other engines and types of applications.
/// </summary>
public class BTBehaviourLibraryPetsT130 : Tree
{
  /// <summary>
  /// Used to store a float parameter of an agent tick call.
  /// </summary>
  float activeFloatParameter;

  /// <summary>
  /// The active agent, only not null during node tick execution.
  /// </summary>
  IAgent activeAgent;

  /// <summary>
  /// The active custom data object (only valid during tick).
  /// </summary>
  object activeData;

  /// <summary>
  /// The active reference tree, if any is executed; otherwise, null is returned.
  /// </summary>
  Tree activeReferenceTree;

  /// <summary>
  /// The time of last tick evaluation for this behavior tree.
  /// </summary>
  float lastTickTime;

  /// <summary>
  /// The identifier of the last ticked leaf node or tree reference.
  /// </summary>
  int lastTicked;

  /// <summary>
  /// Indicates whether the tree is currently ticked (via "Tick" function).
  /// </summary>
  bool tickActive;

  /// <summary>
  /// If a reset is requested during a tick (e.g. tree switch), this field holds this state.
  /// </summary>
  bool resetRequest;

  /// <summary>
  /// Indicates whether the current node/agent needs initialization.
  /// </summary>
  bool init;
  
  /// <summary>
  /// Initiates the BTBehaviourLibraryPets behavior tree.
  /// </summary>
  /// <param name="agent">The agent providing the leaf node methods.</param>
  /// <param name="reflectAgent">Decides whether the agent methods are looked up via reflection.</param>
  internal BTBehaviourLibraryPetsT130(IAgent agent, bool reflectAgent) : base()
  {
    // Reset the behavior tree to start clean from the Unknown index:
    activeComponent = -1;
    activeID        = -1;
    activeStringParameter = string.Empty;
    activeContext   = BLBehaviourLibraryPets.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    // Set all node init booleans to true:
    init1 = true;
    init2 = true;

    // Make sure the runtime core is properly initialized:
    Core.Init();

    // base.Init runs after Core.Init, so the runtime core is ready before the agent is attached.
    // Reflection then comes last because it binds the forwards onto the agent that was just
    // attached.
    base.Init(agent);

    // If requested (depending on the constructor used) try
    // to look up the forward methods by name reflection:
    if (reflectAgent)
    {
      this.ReflectForwards(agent);
    }
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="T:BTBehaviourLibraryPetsT130"/> class.
  /// </summary>
  /// <param name="agent">The agent providing the custom leaf node methods.</param>
  internal BTBehaviourLibraryPetsT130(IAgent agent) : this(agent, true) { }

  /// <summary>
  /// Used to keep track of the currently invoked component (e.g. node or tree reference).
  /// </summary>
  int activeComponent = -1;

  /// <summary>
  /// The ID of the agent action that is currently invoked.
  /// </summary>
  int activeID = -1;

  /// <summary>
  /// The string parameter for the leaf node that is currently invoked.
  /// </summary>
  string activeStringParameter = string.Empty;

  /// <summary>
  /// The active context of the tree.
  /// </summary>
  BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

  /// <summary>
  /// The last action node ticked.
  /// </summary>
  BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

  /// <summary>
  /// The last decorator node ticked.
  /// </summary>
  BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

  // ---------------------------------------------------------
  // The following section contains all the node init variables
  // ---------------------------------------------------------

  /// <summary>
  /// The init variable of node id 1 in the visual editor - a static reference to node "Anim Play".
  /// </summary>
  bool init1 = true;

  /// <summary>
  /// The init variable of node id 2 in the visual editor - a static reference to node "evade target".
  /// </summary>
  bool init2 = true;

  /// <summary>
  /// Initializes a new instance of the <see cref="T:BTBehaviourLibraryPetsT130"/> class. No custom arguments or agent will be used unless set exclusively before the first tick invocation.
  /// </summary>
  internal BTBehaviourLibraryPetsT130()
  {
    // This constructor attaches no agent and binds no forwards. Until they are set, every action
    // falls back to sender.ActiveAgent.
    Core.Init();
  }

  /// <summary>
  /// Provides access to the defined library agent actions via Type object.
  /// </summary>
  public override Type LibraryActions
  {
    get { return typeof(BLBehaviourLibraryPets.ActionType); }
  }

  /// <summary>
  /// Whether the tree is currently ticked.
  /// </summary>
  /// <value>
  ///   <c>true</c> if [tick active]; otherwise, <c>false</c>.
  /// </value>
  public override bool TickActive
  {
    get { return tickActive; }
  }

  /// <summary>
  /// The active context - Experimental feature, not to be used.
  /// </summary>
  /// <value>The active context.</value>
  public override int ActiveContext
  {
    get
    {
      return (int)activeContext;
    }
    set
    {
      // The integer is cast to ContextType without any range check, so a value outside the enum is
      // stored as is.
      activeContext = (BLBehaviourLibraryPets.ContextType)value;
    }
  }

  /// <summary>
  /// The evaluation frequency of the tree.
  /// </summary>
  public override float Frequency
  {
    get { return 10f; }
  }

  /// <summary>
  /// The identifier of the last ticked agent action or tree reference.
  /// </summary>
  public override int ActiveID
  {
    get { return activeID; }
  }

  /// <summary>
  /// The string parameter for the current node in the tick.
  /// </summary>
  public override string ActiveStringParameter
  {
    get { return activeStringParameter; }
  }

  /// <summary>
  /// A float parameter for the given function of the current node in the tick.
  /// </summary>
  public override float ActiveFloatParameter
  {
    get { return activeFloatParameter; }
  }

  /// <summary>
  /// The agent providing the agent node methods (can be null if not set explicitly).
  /// </summary>
  public override IAgent ActiveAgent
  {
    get { return activeAgent; }
  }

  /// <summary>
  /// Custom data context that can be passed to the tick function per execution.
  /// </summary>
  public override object ActiveData
  {
    get { return activeData; }
  }

  /// <summary>
  /// The identifier of the last invoked node or sub tree of this tree instance.
  /// </summary>
  public override int LastTicked
  {
    get { return lastTicked; }
  }

  /// <summary>
  /// ID of the last ticked leaf node (action).
  /// </summary>
  public override int LastTickedAction
  {
    get { return (int)lastTickedAction; }
    // The last ticked action id is stored both in its typed field and in lastTicked, so LastTicked
    // always reflects the most recent action or decorator write.
    set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
  }

  /// <summary>
  /// ID of the last ticked decorator node.
  /// </summary>
  public override int LastTickedDecorator
  {
    get { return (int)lastTickedDecorator; }
    set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
  }

  /// <summary>
  /// Time (based on Time.time) of last tick evaluation for this behavior tree.
  /// </summary>
  public override float LastTickTime
  {
    get { return lastTickTime; }
  }

  /// <summary>
  /// The complete tree name including the library namespace.
  /// </summary>
  public override string Name
  {
    get { return "SNOWMAN/EvadeEnemy"; }
  }

  /// <summary>
  /// Exports the tree name as string.
  /// </summary>
  /// <returns>
  /// A <see cref="System.String" /> that represents this instance.
  /// </returns>
  public override string ToString()
  {
    return Name;
  }

  /// <summary>
  /// Holds the component identifier of the currently invoked node (only valid during tick).
  /// </summary>
  public override int ActiveComponent
  {
    get { return activeComponent; }
  }

  /// <summary>
  /// Indicates whether the currently ticked action requires initialization.
  /// Initialization isf you need to set up something ones at the beginning of your action tick beginning.
  /// An example if you want to make sure an animation is set to an animation once and not each tick.
  /// </summary>
  /// <value>
  ///   <c>true</c> if agent initializaion is requested; otherwise, <c>false</c>
  /// </value>
  public override bool TickInit
  {
    get { return init; }
  }

  /// <summary>
  /// In case a referenced tree was ticked you can access the different from this variable.
  /// </summary>
  public override Tree ActiveReferenceTree
  {
    get { return activeReferenceTree; }
  }
  /// <summary>
  /// The custom data context size in bytes (here for debug inspector graph).
  /// </summary>
  public override int DataSize
  {
    get { return 46; }
  }

  /// <summary>
  /// Debugging in the editor is not available for plugged trees.
  /// </summary>
  public override bool DebugAvailable
  {
    get { return false; }
  }

  /// <summary>
  /// The asset binary stream is not available for plugged trees.
  /// </summary>
  public override byte[] AssetData
  {
    get { return null; }
  }

  /// <summary>
  /// Plugged trees are always plugged in.
  /// </summary>
  public override bool Plugged
  {
    get { return true; }
    // The setter ignores its value, so Plugged always reads true.
    set { }
  }

  /// <summary>
  /// Sets the active component id.
  /// </summary>
  /// <param name="id">The identifier of the component (node, reference...).</param>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    switch(id)
    {
      default:
        activeReferenceTree = null;
      break;
    }
  }

  /// <summary>
  /// Tick the behavior tree using the specified custom data.
  /// </summary>
  /// <param name="agent">The agent (must be the same every tick).</param>
  /// <param name="sender">The reference tree of this tree (if any).</param>
  /// <param name="data">The custom data instance reference (will be kept per context).</param>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    // Agent and data are only held for the length of the tick and are cleared afterwards. Anything
    // that reads ActiveAgent or ActiveData outside a tick gets null.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    // The time is recorded before the nodes run, so it marks the start of this evaluation and not
    // its end.
    lastTickTime = Resources.Time;
    BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset call made during a tick only sets resetRequest. The deferred reset is run here,
    // after tickActive has been cleared, because Reset returns early while tickActive is still
    // true.
    if (resetRequest)
    {
      Reset(agent, sender, data);
    }
    return result;
  }


  /// <summary>
  /// Resets tree node state. Should be called from topmost behaviour using the tree to reset.
  /// </summary>
  /// <param name="agent">The agent (must be the same every tick).</param>
  /// <param name="sender">The reference tree.</param>
  /// <param name="data">The custom data (must be the same as in tick).</param>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    // A reset is never run in the middle of a tick. Resetting nodes while Tick0 is still walking
    // them would change idx0 and the rst flags underneath the running sequence.
    if (tickActive)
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
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  }

  /// <summary>
  /// Ticks a specific agent action. Custom nodes can call other actions regardless of contexts allowed.
  /// </summary>
  /// <param name="id">The action identifier.</param>
  /// <param name="init">Indicates whether an agent node requires initialization.</param>
  /// <param name="sender">The reference tree (if any).</param>
  /// <param name="stringParameter">Optional string parameter for that node.</param>
  /// <param name="floatParameter">Optional float parameter for that node.</param>
  /// <returns>BehaveResult state depending on the implementation.</returns>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23:
        // The init forward only runs when init is true, and only its Failure result is used: a
        // Success or Running from it is discarded and the tick forward still runs in the same
        // call. If the init forward fails, the tick forward is skipped for this call.
        if (init && this.AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
        {
           result = BehaveResult.Failure;
        } else if (this.ATFStartAnimation != null)
        {
           result = ATFStartAnimation(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
      break;
      case 10:
        if (init && this.AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
        {
           result = BehaveResult.Failure;
        } else if (this.ATFEvadeTarget != null)
        {
           result = ATFEvadeTarget(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
      break;
      default:
        // An id that this tree does not know logs an error and counts as Failure, which makes the
        // enclosing sequence fail and reset.
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
      break;
    }
    // The per-call state is cleared after each action, so ActiveID is -1 and the parameters are
    // back at their defaults whenever no action is running.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return result;
  }

  /// <summary>
  /// Resets a specific agent action. Custom nodes can call other actions regardless of contexts allowed.
  /// </summary>
  /// <param name="id">The action identifier.</param>
  /// <param name="sender">The reference tree (if any).</param>
  /// <param name="stringParameter">Optional string parameter for that node.</param>
  /// <param name="floatParameter">Optional float parameter for that node.</param>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23:
        // If a reset forward is bound, it replaces the agent's generic Reset for this action. The
        // early return then leaves the string and float parameters holding this call's values
        // instead of restoring their defaults.
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          this.activeID = -1;
          return;
        }
      break;
      case 10:
        if (ARFEvadeTarget != null)
        {
          ARFEvadeTarget(sender);
          this.activeID = -1;
          return;
        }
      break;
    }
    // This path is reached both for ids that have no reset forward bound and for unknown ids, so
    // it needs a non-null ActiveAgent on the sender.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }

  /// <summary>
  /// Initializes the forward methods of the specified node id.
  /// </summary>
  /// <param name="id">Identifier of the node.</param>
  /// <param name="init">The agent init method.</param>
  /// <returns>Whether the node specified by the ID exists and has an agent action.</returns>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch(id)
    {
      case 23:
        AIFStartAnimation = init;
        break;
      case 10:
        AIFEvadeTarget = init;
        break;
      default:
        // Returning false tells the caller that this tree has no action with the given id, so no
        // forward was stored.
        return false;
    }
    return true;
  }

  /// <summary>
  /// Initializes the forward methods of the specified node id.
  /// </summary>
  /// <param name="id">Identifier of the node.</param>
  /// <param name="tick">The agent tick method.</param>
  /// <returns>Whether the node specified by the ID exists and has an agent action.</returns>
  public override bool SetTickForward(int id, TickForward tick)
  {
    switch(id)
    {
      case 23:
        ATFStartAnimation = tick;
        break;
      case 10:
        ATFEvadeTarget = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Initializes the forward methods of the specified node id.
  /// </summary>
  /// <param name="id">Identifier of the node.</param>
  /// <param name="reset">The agent reset method.</param>
  /// <returns>Whether the node specified by the ID exists and has an agent action.</returns>
  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch(id)
    {
      case 23:
        ARFStartAnimation = reset;
        break;
      case 10:
        ARFEvadeTarget = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Uses reflection to look up the forward methods of a specified agent registered actions.
  /// </summary>
  /// <param name="target">The agent containing the methods.</param>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {
      // The integers are action ids, not editor node ids: node 1 maps to action 23 and node 2 maps
      // to action 10. They must match the case labels in TickAgent and in the Set...Forward
      // methods.
      this.ReflectForwards(target, 23, "StartAnimationAction"); // for node 1
      this.ReflectForwards(target, 10, "EvadeTargetAction"); // for node 2
    }
  }

  /// <summary>
  /// Resets all the forwards (no matter what source they have).
  /// </summary>
  /// <param name="target">Optional target - only forwards of this target will be discarded.</param>
  public override void ResetForwards(object target)
  {
    // Each node has three forwards to clear: init, tick and reset. Clearing only some of them
    // would leave a half-bound action that mixes forwards with the agent's generic Tick and Reset.
    Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target); // for node 1
    Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target); // for node 1
    Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target); // for node 1
    Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target); // for node 2
    Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target); // for node 2
    Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target); // for node 2
  }

  /// <summary>
  /// Tick the behaviour tree "SNOWMAN/EvadeEnemy" using the specified agent and tick reference tree.
  /// </summary>
  /// <param name="sender">The reference tree.</param>
  private BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    // Every path through SetActiveComponent sets activeReferenceTree to null, because this tree
    // contains no reference-tree nodes.
    SetActiveComponent(0);
    switch (idx0)
    {
      case 0:
        switch (Tick1(sender))
        {
          case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
          case BehaveResult.Running:
            return BehaveResult.Running;
        }
        // idx0 is only advanced after the first child succeeds. While that child is Running, idx0
        // stays at 0 and the next tick resumes there; a Running second child keeps idx0 at 1, so
        // the animation node is not ticked again until the sequence resets.
        idx0++;
        // Falling through into case 1 lets the second child start in the same tick as the first
        // child's Success, so the sequence never spends an idle tick between the animation and the
        // movement.
        goto case 1;
      case 1:
        switch (Tick2(sender))
        {
          case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
          case BehaveResult.Running:
            return BehaveResult.Running;
        }
        // On completion the whole sequence is reset, which sets idx0 back to 0, so the next tick
        // replays the animation node before the evade node again.
        Reset0(sender);
        return BehaveResult.Success;
    }
    // Only reached if idx0 holds a value other than 0 or 1. That value is treated as a completed
    // sequence and reset.
    Reset0(sender);
    return BehaveResult.Success;
  }

  /// <summary>
  /// Reset the behaviour tree "SNOWMAN/EvadeEnemy" for the given target and reference tree.
  /// </summary>
  /// <param name="sender">The reference tree.</param>
  private void Reset0(Tree sender)
  {
    // rst0 is only set by Tick0, so a reset before any tick, or a second reset in a row, does
    // nothing and does not call the agent's reset methods.
    if (!rst0)
    {
      return;
    }
    idx0 = 0;
    Reset1(sender);
    Reset2(sender);
    // The flag is cleared last, after both child resets, so a child reset that re-enters this
    // method while it is running does not stop the remaining children from being reset.
    rst0 = false;
  }

  /// <summary>
  /// Indicates whether tick method was called once. Used to properly reset.
  /// </summary>
  bool rst0;

  /// <summary>
  /// Tick agent action node "Anim Play".
  /// </summary>
  /// <param name="sender">The tree requesting the tick execution (can have been called as reference tree).</param>
  /// <returns>Whether the tick failed, succeeded or is still running (e.g. has an open async request).</returns>
  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    // The string "Run" is passed to the animation action and can be read through
    // ActiveStringParameter while the action is being ticked.
    var result = sender.TickAgent(23, init1, sender, "Run", 0f);
    // This is written through sender rather than this, so when this tree runs as a reference tree,
    // the record of the last ticked action ends up on the calling tree.
    sender.LastTickedAction = 23;
    // Init is requested again on every call that does not return Running. For example, Running,
    // Running, Success gives init values true, false, false, and the next call sees true again, so
    // the agent's init step runs once per run of the action rather than once per tick.
    init1 = result == BehaveResult.Running ? false : true;
    switch (result)
    {
      case BehaveResult.Success:
        Reset1(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset1(sender);
        return BehaveResult.Failure;
      default:
        return result;
    }
  }

  /// <summary>
  /// Reset the agent action node "Anim Play" for the given target and reference tree.
  /// </summary>
  /// <param name="sender">The tree requesting the reset execution (can have been called as reference tree).</param>
  private void Reset1(Tree sender)
  {
    // rst1 is true only between a tick of this node and its next reset. This keeps ResetAgent for
    // action 23 from running twice when Tick1 has already reset the node on Success or Failure and
    // Reset0 later resets it again.
    if (!rst1)
    {
      return;
    }
    init1 = true;
    sender.ResetAgent(23, sender, "Run", 0f);
    rst1 = false;
  }

  /// <summary>
  /// Indicates whether tick method was called once. Used to properly reset.
  /// </summary>
  bool rst1;

  /// <summary>
  /// Tick agent action node "evade target".
  /// </summary>
  /// <param name="sender">The tree requesting the tick execution (can have been called as reference tree).</param>
  /// <returns>Whether the tick failed, succeeded or is still running (e.g. has an open async request).</returns>
  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    // The float parameter 1 and the empty string parameter are passed unchanged to the agent
    // action, which can read them through ActiveFloatParameter and ActiveStringParameter. Reset2
    // must pass the same values.
    var result = sender.TickAgent(10, init2, sender, string.Empty, 1f);
    sender.LastTickedAction = 10;
    init2 = result == BehaveResult.Running ? false : true;
    switch (result)
    {
      case BehaveResult.Success:
        Reset2(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset2(sender);
        return BehaveResult.Failure;
      default:
        return result;
    }
  }

  /// <summary>
  /// Reset the agent action node "evade target" for the given target and reference tree.
  /// </summary>
  /// <param name="sender">The tree requesting the reset execution (can have been called as reference tree).</param>
  private void Reset2(Tree sender)
  {
    if (!rst2)
    {
      return;
    }
    init2 = true;
    sender.ResetAgent(10, sender, string.Empty, 1f);
    rst2 = false;
  }

  /// <summary>
  /// Indicates whether tick method was called once. Used to properly reset.
  /// </summary>
  bool rst2;

  /// <summary>
  /// The tick node forward method for the custom action of node id 23 (returns BehaveResult).
  /// </summary>
  TickForward AIFStartAnimation;

  /// <summary>
  /// The tick node tick forward method for the custom action of node id 23 (returns BehaveResult).
  /// </summary>
  TickForward ATFStartAnimation;

  /// <summary>
  /// The reset node forward method for the agent action of node id 23.
  /// </summary>
  ResetForward ARFStartAnimation;

  /// <summary>
  /// The tick node forward method for the custom action of node id 10 (returns BehaveResult).
  /// </summary>
  TickForward AIFEvadeTarget;

  /// <summary>
  /// The tick node tick forward method for the custom action of node id 10 (returns BehaveResult).
  /// </summary>
  TickForward ATFEvadeTarget;

  /// <summary>
  /// The reset node forward method for the agent action of node id 10.
  /// </summary>
  ResetForward ARFEvadeTarget;

  /// <summary>
  /// The current tick index of the sequence node with id 1 in the visual editor.
  /// </summary>
  int idx0;
}
/// <summary>
/// ATTENTION: Automatically generated code - DO NOT MODIFY
///
/// This class represents an auto-generated behavior tree that was converted from
/// YAML text assets which are exported from the visual Behave editor into C# source code.
///
/// The resulting source code is compatible with Unity3D but can also be used with
/// other engines and types of applications.
/// </summary>
public class BTBehaviourLibraryPetsT131 : Tree
{
  /// <summary>
  /// Used to store a float parameter of an agent tick call.
  /// </summary>
  float activeFloatParameter;

  /// <summary>
  /// The active agent, only not null during node tick execution.
  /// </summary>
  IAgent activeAgent;

  /// <summary>
  /// The active custom data object (only valid during tick).
  /// </summary>
  object activeData;

  /// <summary>
  /// The active reference tree, if any is executed; otherwise, null is returned.
  /// </summary>
  Tree activeReferenceTree;

  /// <summary>
  /// The time of last tick evaluation for this behavior tree.
  /// </summary>
  float lastTickTime;

  /// <summary>
  /// The identifier of the last ticked leaf node or tree reference.
  /// </summary>
  int lastTicked;

  /// <summary>
  /// Indicates whether the tree is currently ticked (via "Tick" function).
  /// </summary>
  bool tickActive;

  /// <summary>
  /// If a reset is requested during a tick (e.g. tree switch), this field holds this state.
  /// </summary>
  bool resetRequest;

  /// <summary>
  /// Indicates whether the current node/agent needs initialization.
  /// </summary>
  bool init;
  
  /// <summary>
  /// Initiates the BTBehaviourLibraryPets behavior tree.
  /// </summary>
  /// <param name="agent">The agent providing the leaf node methods.</param>
  /// <param name="reflectAgent">Decides whether the agent methods are looked up via reflection.</param>
  internal BTBehaviourLibraryPetsT131(IAgent agent, bool reflectAgent) : base()
  {
    // Reset the behavior tree to start clean from the Unknown index:
    activeComponent = -1;
    activeID        = -1;
    activeStringParameter = string.Empty;
    activeContext   = BLBehaviourLibraryPets.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    // Set all node init booleans to true:
    init1 = true;
    init2 = true;

    // Make sure the runtime core is properly initialized:
    Core.Init();

    base.Init(agent);

    // If requested (depending on the constructor used) try
    // to look up the forward methods by name reflection:
    if (reflectAgent)
    {
      this.ReflectForwards(agent);
    }
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="T:BTBehaviourLibraryPetsT131"/> class.
  /// </summary>
  /// <param name="agent">The agent providing the custom leaf node methods.</param>
  internal BTBehaviourLibraryPetsT131(IAgent agent) : this(agent, true) { }

  /// <summary>
  /// Used to keep track of the currently invoked component (e.g. node or tree reference).
  /// </summary>
  int activeComponent = -1;

  /// <summary>
  /// The ID of the agent action that is currently invoked.
  /// </summary>
  int activeID = -1;

  /// <summary>
  /// The string parameter for the leaf node that is currently invoked.
  /// </summary>
  string activeStringParameter = string.Empty;

  /// <summary>
  /// The active context of the tree.
  /// </summary>
  BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

  /// <summary>
  /// The last action node ticked.
  /// </summary>
  BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

  /// <summary>
  /// The last decorator node ticked.
  /// </summary>
  BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

  // ---------------------------------------------------------
  // The following section contains all the node init variables
  // ---------------------------------------------------------

  /// <summary>
  /// The init variable of node id 1 in the visual editor - a static reference to node "Anim Play".
  /// </summary>
  bool init1 = true;

  /// <summary>
  /// The init variable of node id 2 in the visual editor - a static reference to node "SEEK PLAYER".
  /// </summary>
  bool init2 = true;

  /// <summary>
  /// Initializes a new instance of the <see cref="T:BTBehaviourLibraryPetsT131"/> class. No custom arguments or agent will be used unless set exclusively before the first tick invocation.
  /// </summary>
  internal BTBehaviourLibraryPetsT131()
  {
    Core.Init();
  }

  /// <summary>
  /// Provides access to the defined library agent actions via Type object.
  /// </summary>
  public override Type LibraryActions
  {
    get { return typeof(BLBehaviourLibraryPets.ActionType); }
  }

  /// <summary>
  /// Whether the tree is currently ticked.
  /// </summary>
  /// <value>
  ///   <c>true</c> if [tick active]; otherwise, <c>false</c>.
  /// </value>
  public override bool TickActive
  {
    get { return tickActive; }
  }

  /// <summary>
  /// The active context - Experimental feature, not to be used.
  /// </summary>
  /// <value>The active context.</value>
  public override int ActiveContext
  {
    get
    {
      return (int)activeContext;
    }
    set
    {
      activeContext = (BLBehaviourLibraryPets.ContextType)value;
    }
  }

  /// <summary>
  /// The evaluation frequency of the tree.
  /// </summary>
  public override float Frequency
  {
    get { return 10f; }
  }

  /// <summary>
  /// The identifier of the last ticked agent action or tree reference.
  /// </summary>
  public override int ActiveID
  {
    get { return activeID; }
  }

  /// <summary>
  /// The string parameter for the current node in the tick.
  /// </summary>
  public override string ActiveStringParameter
  {
    get { return activeStringParameter; }
  }

  /// <summary>
  /// A float parameter for the given function of the current node in the tick.
  /// </summary>
  public override float ActiveFloatParameter
  {
    get { return activeFloatParameter; }
  }

  /// <summary>
  /// The agent providing the agent node methods (can be null if not set explicitly).
  /// </summary>
  public override IAgent ActiveAgent
  {
    get { return activeAgent; }
  }

  /// <summary>
  /// Custom data context that can be passed to the tick function per execution.
  /// </summary>
  public override object ActiveData
  {
    get { return activeData; }
  }

  /// <summary>
  /// The identifier of the last invoked node or sub tree of this tree instance.
  /// </summary>
  public override int LastTicked
  {
    get { return lastTicked; }
  }

  /// <summary>
  /// ID of the last ticked leaf node (action).
  /// </summary>
  public override int LastTickedAction
  {
    get { return (int)lastTickedAction; }
    set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
  }

  /// <summary>
  /// ID of the last ticked decorator node.
  /// </summary>
  public override int LastTickedDecorator
  {
    get { return (int)lastTickedDecorator; }
    set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
  }

  /// <summary>
  /// Time (based on Time.time) of last tick evaluation for this behavior tree.
  /// </summary>
  public override float LastTickTime
  {
    get { return lastTickTime; }
  }

  /// <summary>
  /// The complete tree name including the library namespace.
  /// </summary>
  public override string Name
  {
    get { return "SNOWMAN/FollowPlayer"; }
  }

  /// <summary>
  /// Exports the tree name as string.
  /// </summary>
  /// <returns>
  /// A <see cref="System.String" /> that represents this instance.
  /// </returns>
  public override string ToString()
  {
    return Name;
  }

  /// <summary>
  /// Holds the component identifier of the currently invoked node (only valid during tick).
  /// </summary>
  public override int ActiveComponent
  {
    get { return activeComponent; }
  }

  /// <summary>
  /// Indicates whether the currently ticked action requires initialization.
  /// Initialization isf you need to set up something ones at the beginning of your action tick beginning.
  /// An example if you want to make sure an animation is set to an animation once and not each tick.
  /// </summary>
  /// <value>
  ///   <c>true</c> if agent initializaion is requested; otherwise, <c>false</c>
  /// </value>
  public override bool TickInit
  {
    get { return init; }
  }

  /// <summary>
  /// In case a referenced tree was ticked you can access the different from this variable.
  /// </summary>
  public override Tree ActiveReferenceTree
  {
    get { return activeReferenceTree; }
  }
  /// <summary>
  /// The custom data context size in bytes (here for debug inspector graph).
  /// </summary>
  public override int DataSize
  {
    get { return 46; }
  }

  /// <summary>
  /// Debugging in the editor is not available for plugged trees.
  /// </summary>
  public override bool DebugAvailable
  {
    get { return false; }
  }

  /// <summary>
  /// The asset binary stream is not available for plugged trees.
  /// </summary>
  public override byte[] AssetData
  {
    get { return null; }
  }

  /// <summary>
  /// Plugged trees are always plugged in.
  /// </summary>
  public override bool Plugged
  {
    get { return true; }
    set { }
  }

  /// <summary>
  /// Sets the active component id.
  /// </summary>
  /// <param name="id">The identifier of the component (node, reference...).</param>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    switch(id)
    {
      default:
        activeReferenceTree = null;
      break;
    }
  }

  /// <summary>
  /// Tick the behavior tree using the specified custom data.
  /// </summary>
  /// <param name="agent">The agent (must be the same every tick).</param>
  /// <param name="sender">The reference tree of this tree (if any).</param>
  /// <param name="data">The custom data instance reference (will be kept per context).</param>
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
    if (resetRequest)
    {
      Reset(agent, sender, data);
    }
    return result;
  }


  /// <summary>
  /// Resets tree node state. Should be called from topmost behaviour using the tree to reset.
  /// </summary>
  /// <param name="agent">The agent (must be the same every tick).</param>
  /// <param name="sender">The reference tree.</param>
  /// <param name="data">The custom data (must be the same as in tick).</param>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    if (tickActive)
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
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  }

  /// <summary>
  /// Ticks a specific agent action. Custom nodes can call other actions regardless of contexts allowed.
  /// </summary>
  /// <param name="id">The action identifier.</param>
  /// <param name="init">Indicates whether an agent node requires initialization.</param>
  /// <param name="sender">The reference tree (if any).</param>
  /// <param name="stringParameter">Optional string parameter for that node.</param>
  /// <param name="floatParameter">Optional float parameter for that node.</param>
  /// <returns>BehaveResult state depending on the implementation.</returns>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23:
        if (init && this.AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
        {
           result = BehaveResult.Failure;
        } else if (this.ATFStartAnimation != null)
        {
           result = ATFStartAnimation(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
      break;
      case 21:
        if (init && this.AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure)
        {
           result = BehaveResult.Failure;
        } else if (this.ATFSeekPlayer != null)
        {
           result = ATFSeekPlayer(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
      break;
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
      break;
    }
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return result;
  }

  /// <summary>
  /// Resets a specific agent action. Custom nodes can call other actions regardless of contexts allowed.
  /// </summary>
  /// <param name="id">The action identifier.</param>
  /// <param name="sender">The reference tree (if any).</param>
  /// <param name="stringParameter">Optional string parameter for that node.</param>
  /// <param name="floatParameter">Optional float parameter for that node.</param>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23:
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          this.activeID = -1;
          return;
        }
      break;
      case 21:
        if (ARFSeekPlayer != null)
        {
          ARFSeekPlayer(sender);
          this.activeID = -1;
          return;
        }
      break;
    }
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }

  /// <summary>
  /// Initializes the forward methods of the specified node id.
  /// </summary>
  /// <param name="id">Identifier of the node.</param>
  /// <param name="init">The agent init method.</param>
  /// <returns>Whether the node specified by the ID exists and has an agent action.</returns>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch(id)
    {
      case 23:
        AIFStartAnimation = init;
        break;
      case 21:
        AIFSeekPlayer = init;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Initializes the forward methods of the specified node id.
  /// </summary>
  /// <param name="id">Identifier of the node.</param>
  /// <param name="tick">The agent tick method.</param>
  /// <returns>Whether the node specified by the ID exists and has an agent action.</returns>
  public override bool SetTickForward(int id, TickForward tick)
  {
    switch(id)
    {
      case 23:
        ATFStartAnimation = tick;
        break;
      case 21:
        ATFSeekPlayer = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Initializes the forward methods of the specified node id.
  /// </summary>
  /// <param name="id">Identifier of the node.</param>
  /// <param name="reset">The agent reset method.</param>
  /// <returns>Whether the node specified by the ID exists and has an agent action.</returns>
  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch(id)
    {
      case 23:
        ARFStartAnimation = reset;
        break;
      case 21:
        ARFSeekPlayer = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Uses reflection to look up the forward methods of a specified agent registered actions.
  /// </summary>
  /// <param name="target">The agent containing the methods.</param>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {
      this.ReflectForwards(target, 23, "StartAnimationAction"); // for node 1
      // Action 21 belongs to node 2 in this tree, so it must match the case labels used in
      // TickAgent, ResetAgent and the Set...Forward methods.
      this.ReflectForwards(target, 21, "SeekPlayerAction"); // for node 2
    }
  }

  /// <summary>
  /// Resets all the forwards (no matter what source they have).
  /// </summary>
  /// <param name="target">Optional target - only forwards of this target will be discarded.</param>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target); // for node 1
    Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target); // for node 1
    Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target); // for node 1
    Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target); // for node 2
    Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target); // for node 2
    Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target); // for node 2
  }

  /// <summary>
  /// Tick the behaviour tree "SNOWMAN/FollowPlayer" using the specified agent and tick reference tree.
  /// </summary>
  /// <param name="sender">The reference tree.</param>
  private BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    switch (idx0)
    {
      case 0:
        switch (Tick1(sender))
        {
          case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
          case BehaveResult.Running:
            return BehaveResult.Running;
        }
        idx0++;
        goto case 1;
      case 1:
        switch (Tick2(sender))
        {
          case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
          case BehaveResult.Running:
            return BehaveResult.Running;
        }
        Reset0(sender);
        return BehaveResult.Success;
    }
    Reset0(sender);
    return BehaveResult.Success;
  }

  /// <summary>
  /// Reset the behaviour tree "SNOWMAN/FollowPlayer" for the given target and reference tree.
  /// </summary>
  /// <param name="sender">The reference tree.</param>
  private void Reset0(Tree sender)
  {
    if (!rst0)
    {
      return;
    }
    idx0 = 0;
    Reset1(sender);
    Reset2(sender);
    rst0 = false;
  }

  /// <summary>
  /// Indicates whether tick method was called once. Used to properly reset.
  /// </summary>
  bool rst0;

  /// <summary>
  /// Tick agent action node "Anim Play".
  /// </summary>
  /// <param name="sender">The tree requesting the tick execution (can have been called as reference tree).</param>
  /// <returns>Whether the tick failed, succeeded or is still running (e.g. has an open async request).</returns>
  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    var result = sender.TickAgent(23, init1, sender, "Run", 0f);
    sender.LastTickedAction = 23;
    init1 = result == BehaveResult.Running ? false : true;
    switch (result)
    {
      case BehaveResult.Success:
        Reset1(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset1(sender);
        return BehaveResult.Failure;
      default:
        return result;
    }
  }

  /// <summary>
  /// Reset the agent action node "Anim Play" for the given target and reference tree.
  /// </summary>
  /// <param name="sender">The tree requesting the reset execution (can have been called as reference tree).</param>
  private void Reset1(Tree sender)
  {
    if (!rst1)
    {
      return;
    }
    init1 = true;
    sender.ResetAgent(23, sender, "Run", 0f);
    rst1 = false;
  }

  /// <summary>
  /// Indicates whether tick method was called once. Used to properly reset.
  /// </summary>
  bool rst1;

  /// <summary>
  /// Tick agent action node "SEEK PLAYER".
  /// </summary>
  /// <param name="sender">The tree requesting the tick execution (can have been called as reference tree).</param>
  /// <returns>Whether the tick failed, succeeded or is still running (e.g. has an open async request).</returns>
  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    // The float parameter 15 reaches the seek action through ActiveFloatParameter. Reset2 repeats
    // the same value so that the reset sees the same parameters as the tick.
    var result = sender.TickAgent(21, init2, sender, string.Empty, 15f);
    sender.LastTickedAction = 21;
    init2 = result == BehaveResult.Running ? false : true;
    switch (result)
    {
      case BehaveResult.Success:
        Reset2(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset2(sender);
        return BehaveResult.Failure;
      default:
        return result;
    }
  }

  /// <summary>
  /// Reset the agent action node "SEEK PLAYER" for the given target and reference tree.
  /// </summary>
  /// <param name="sender">The tree requesting the reset execution (can have been called as reference tree).</param>
  private void Reset2(Tree sender)
  {
    if (!rst2)
    {
      return;
    }
    init2 = true;
    sender.ResetAgent(21, sender, string.Empty, 15f);
    rst2 = false;
  }

  /// <summary>
  /// Indicates whether tick method was called once. Used to properly reset.
  /// </summary>
  bool rst2;

  /// <summary>
  /// The tick node forward method for the custom action of node id 23 (returns BehaveResult).
  /// </summary>
  TickForward AIFStartAnimation;

  /// <summary>
  /// The tick node tick forward method for the custom action of node id 23 (returns BehaveResult).
  /// </summary>
  TickForward ATFStartAnimation;

  /// <summary>
  /// The reset node forward method for the agent action of node id 23.
  /// </summary>
  ResetForward ARFStartAnimation;

  /// <summary>
  /// The tick node forward method for the custom action of node id 21 (returns BehaveResult).
  /// </summary>
  TickForward AIFSeekPlayer;

  /// <summary>
  /// The tick node tick forward method for the custom action of node id 21 (returns BehaveResult).
  /// </summary>
  TickForward ATFSeekPlayer;

  /// <summary>
  /// The reset node forward method for the agent action of node id 21.
  /// </summary>
  ResetForward ARFSeekPlayer;

  /// <summary>
  /// The current tick index of the sequence node with id 1 in the visual editor.
  /// </summary>
  int idx0;
}

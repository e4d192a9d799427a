/*
 * Runs a fixed three-step sequence for one agent: the action with id 13, then id 12 with the
 * string parameter "talking", then id 8. Each step starts only after the one before it succeeds.
 * Tick holds the agent and data while Tick0 walks the steps through Tick1, Tick2 and Tick3, and
 * Reset0 with Reset1 to Reset3 undoes the steps that ran. Each step goes back through the sender's
 * TickAgent and ResetAgent, which hand an action id to its registered init, tick or reset
 * delegate, or to the active agent's Tick or Reset when none is registered. ReflectForwards and
 * the Set*Forward methods fill these delegates, and ResetForwards removes them.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT9 : Tree
{
  private float activeFloatParameter = 0.0f;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  private float lastTickTime = 0.0f;
  /// <summary>
  /// Takes the value of whichever of LastTickedAction or LastTickedDecorator was written last.
  /// </summary>
  private int lastTicked = 0;
  /// <summary>
  /// True only during Tick; a Reset arriving in that window is postponed through resetRequest.
  /// </summary>
  private bool tickActive = false;
  /// <summary>
  /// Records a Reset that arrived mid-tick, so that Tick can perform it once the sequence has
  /// finished evaluating.
  /// </summary>
  private bool resetRequest = false;
  /// <summary>
  /// The init flag passed to the TickAgent call in progress, readable through TickInit.
  /// </summary>
  private bool init = false;
  /// <summary>
  /// Three delegates per action: AIF is consulted on the action's first tick and can fail it, ATF
  /// supplies the tick result in place of the agent, and ARF handles reset in place of the agent.
  /// Any of them left null sends that call to the active agent.
  /// </summary>
  private TickForward AIFStop = (TickForward) null;
  private TickForward ATFStop = (TickForward) null;
  private ResetForward ARFStop = (ResetForward) null;
  private TickForward AIFStartAnimation = (TickForward) null;
  private TickForward ATFStartAnimation = (TickForward) null;
  private ResetForward ARFStartAnimation = (ResetForward) null;
  private TickForward AIFLookAtTarget = (TickForward) null;
  private TickForward ATFLookAtTarget = (TickForward) null;
  private ResetForward ARFLookAtTarget = (ResetForward) null;
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
  private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
  /// <summary>
  /// One flag per step: true means the step's next TickAgent call is a first tick. Each is false
  /// while its action is Running and true again after the action finishes or the step resets.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  private bool init3 = true;
  /// <summary>
  /// Position in the sequence: 0 for action 13, 1 for action 12, 2 for action 8.
  /// </summary>
  private int idx0 = 0;
  /// <summary>
  /// Record that the sequence (rst0) or a step (rst1 to rst3) has been ticked since its last reset,
  /// so that a reset only reaches the actions that ran.
  /// </summary>
  private bool rst0 = false;
  private bool rst1 = false;
  private bool rst2 = false;
  private bool rst3 = false;

  /// <summary>
  /// Initialises the base tree with the agent. Unless reflectAgent is false, it then binds the
  /// agent's forward delegates by action name.
  /// </summary>
  internal BTBehaviourLibraryNPCT9(IAgent agent, bool reflectAgent)
  {
    this.activeComponent = -1;
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    this.init1 = true;
    this.init2 = true;
    this.init3 = true;
    Core.Init();
    this.Init(agent);
    if (!reflectAgent)
      return;
    this.ReflectForwards(agent);
  }

  internal BTBehaviourLibraryNPCT9(IAgent agent)
    : this(agent, true)
  {
  }

  /// <summary>
  /// Runs Core.Init alone, without an agent or delegate binding.
  /// </summary>
  internal BTBehaviourLibraryNPCT9()
  {
    Core.Init();
  }

  public override System.Type LibraryActions
  {
    get
    {
      return typeof (BLBehaviourLibraryNPC.ActionType);
    }
  }

  public override bool TickActive
  {
    get
    {
      return this.tickActive;
    }
  }

  public override int ActiveContext
  {
    get
    {
      return (int) this.activeContext;
    }
    set
    {
      this.activeContext = (BLBehaviourLibraryNPC.ContextType) value;
    }
  }

  public override float Frequency
  {
    get
    {
      return 1f;
    }
  }

  public override int ActiveID
  {
    get
    {
      return this.activeID;
    }
  }

  public override string ActiveStringParameter
  {
    get
    {
      return this.activeStringParameter;
    }
  }

  public override float ActiveFloatParameter
  {
    get
    {
      return this.activeFloatParameter;
    }
  }

  public override IAgent ActiveAgent
  {
    get
    {
      return this.activeAgent;
    }
  }

  public override object ActiveData
  {
    get
    {
      return this.activeData;
    }
  }

  public override int LastTicked
  {
    get
    {
      return this.lastTicked;
    }
  }

  public override int LastTickedAction
  {
    get
    {
      return (int) this.lastTickedAction;
    }
    set
    {
      this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value;
      // lastTicked follows this action id until a decorator id is written through
      // LastTickedDecorator.
      this.lastTicked = (int) this.lastTickedAction;
    }
  }

  public override int LastTickedDecorator
  {
    get
    {
      return (int) this.lastTickedDecorator;
    }
    set
    {
      this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value;
      this.lastTicked = (int) this.lastTickedDecorator;
    }
  }

  public override float LastTickTime
  {
    get
    {
      return this.lastTickTime;
    }
  }

  public override string Name
  {
    get
    {
      return "NPC/AngelGoblinFacePlayer";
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
      return this.activeComponent;
    }
  }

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
      return 51;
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
      return (byte[]) null;
    }
  }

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
  /// Notes the node being ticked (0 for the sequence, 1 to 3 for the steps) and clears the
  /// reference tree.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    this.activeComponent = id;
    this.activeReferenceTree = (Tree) null;
  }

  /// <summary>
  /// ActiveAgent and ActiveData are valid only while Tick0 runs and are nulled afterwards. If an
  /// action asked for a Reset during the tick, the reset runs here after evaluation, so the
  /// sequence is not cleared under Tick0's feet.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    this.tickActive = true;
    this.activeAgent = agent;
    this.activeData = data;
    this.lastTickTime = Resources.Time;
    BehaveResult behaveResult = this.Tick0(sender);
    this.activeData = (object) null;
    this.activeAgent = (IAgent) null;
    this.tickActive = false;
    if (this.resetRequest)
      this.Reset(agent, sender, data);
    return behaveResult;
  }

  /// <summary>
  /// When no tick is running, it resets the steps with the agent and data available to the actions,
  /// then returns the last action, last decorator and context to Unknown.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    if (this.tickActive)
    {
      this.resetRequest = true;
    }
    else
    {
      this.resetRequest = false;
      this.activeAgent = agent;
      this.activeData = data;
      this.Reset0(sender);
      this.activeData = (object) null;
      this.activeAgent = (IAgent) null;
      this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
      this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
      this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
  }

  /// <summary>
  /// Dispatches ids 8, 12 and 13 the same way. On a first tick, a set init delegate that returns
  /// Failure fails the action without ticking it. Otherwise a set tick delegate gives the result,
  /// and without one the active agent ticks itself. For example, id 13 with ATFStop null and init
  /// false returns sender.ActiveAgent.Tick(sender). Unknown ids are logged and fail. The id and
  /// parameters are cleared before returning.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult behaveResult = BehaveResult.Success;
    this.activeID = id;
    this.init = init;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      case 8:
        if (init && this.AIFLookAtTarget != null && this.AIFLookAtTarget(sender) == BehaveResult.Failure)
        {
          behaveResult = BehaveResult.Failure;
          break;
        }
        if (this.ATFLookAtTarget != null)
        {
          behaveResult = this.ATFLookAtTarget(sender);
          break;
        }
        behaveResult = sender.ActiveAgent.Tick(sender);
        break;
      case 12:
        if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
        {
          behaveResult = BehaveResult.Failure;
          break;
        }
        if (this.ATFStartAnimation != null)
        {
          behaveResult = this.ATFStartAnimation(sender);
          break;
        }
        behaveResult = sender.ActiveAgent.Tick(sender);
        break;
      case 13:
        if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
        {
          behaveResult = BehaveResult.Failure;
          break;
        }
        if (this.ATFStop != null)
        {
          behaveResult = this.ATFStop(sender);
          break;
        }
        behaveResult = sender.ActiveAgent.Tick(sender);
        break;
      default:
        Resources.LogError(string.Format("Tree evaluation error: Invalid ID: {0}", (object) id), new object[0]);
        behaveResult = BehaveResult.Failure;
        break;
    }
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
    return behaveResult;
  }

  /// <summary>
  /// A set reset delegate for id 8, 12 or 13 is called instead of the agent and ends the method
  /// early. Without one, or for any other id, the active agent's Reset runs.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    this.activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      case 8:
        if (this.ARFLookAtTarget != null)
        {
          this.ARFLookAtTarget(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 12:
        if (this.ARFStartAnimation != null)
        {
          this.ARFStartAnimation(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 13:
        if (this.ARFStop != null)
        {
          this.ARFStop(sender);
          this.activeID = -1;
          return;
        }
        break;
    }
    sender.ActiveAgent.Reset(sender);
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// This method and the next two accept only ids 8, 12 and 13 and return false for any other id.
  /// Assigning null restores the agent fallback for that action.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 8:
        this.AIFLookAtTarget = init;
        break;
      case 12:
        this.AIFStartAnimation = init;
        break;
      case 13:
        this.AIFStop = init;
        break;
      default:
        return false;
    }
    return true;
  }

  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 8:
        this.ATFLookAtTarget = tick;
        break;
      case 12:
        this.ATFStartAnimation = tick;
        break;
      case 13:
        this.ATFStop = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 8:
        this.ARFLookAtTarget = reset;
        break;
      case 12:
        this.ARFStartAnimation = reset;
        break;
      case 13:
        this.ARFStop = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Binds delegates by action name for ids 13, 12 and 8 through the base overload; a null target
  /// changes nothing.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target == null)
      return;
    this.ReflectForwards(target, 13, "StopAction");
    this.ReflectForwards(target, 12, "StartAnimationAction");
    this.ReflectForwards(target, 8, "LookAtTargetAction");
  }

  /// <summary>
  /// Passes each of the nine delegate fields by reference, along with target, to
  /// Resources.ClearDelegate.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFLookAtTarget, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFLookAtTarget, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFLookAtTarget, target);
  }

  /// <summary>
  /// A successful step advances idx0, and after step 0 or step 1 succeeds Tick0 recurses, so
  /// several steps can finish in one tick. For example, idx0 is 0, Tick1 succeeds, idx0 becomes 1,
  /// Tick2 runs and succeeds, idx0 becomes 2, and Tick3 runs in the same call. If Tick3 then
  /// reports Running, Running is returned and the next Tick starts at Tick3. Any Failure, or idx0
  /// reaching 3, resets the sequence.
  /// </summary>
  private BehaveResult Tick0(Tree sender)
  {
    this.rst0 = true;
    this.SetActiveComponent(0);
    BehaveResult behaveResult;
    switch (this.idx0)
    {
      case 0:
        behaveResult = this.Tick1(sender);
        break;
      case 1:
        behaveResult = this.Tick2(sender);
        break;
      case 2:
        behaveResult = this.Tick3(sender);
        break;
      // An out-of-range index resets the sequence and counts as Success.
      default:
        this.Reset0(sender);
        return BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case BehaveResult.Success:
        this.idx0 = this.idx0 + 1;
        if (this.idx0 >= 3)
        {
          this.Reset0(sender);
          return BehaveResult.Success;
        }
        if (idx0 - 1 == 0)
          return this.Tick0(sender);
        if (idx0 - 1 == 1)
          return this.Tick0(sender);
        return BehaveResult.Running;
      case BehaveResult.Failure:
        this.Reset0(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Guarded by rst0: it moves idx0 back to the first step and resets all three steps in order.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!this.rst0)
      return;
    this.idx0 = 0;
    this.Reset1(sender);
    this.Reset2(sender);
    this.Reset3(sender);
    this.rst0 = false;
  }

  /// <summary>
  /// Ticks action 13 through the sender with no parameters and records it as last ticked. init1
  /// stays false only while the action runs, so its init delegate fires once per run. A Success or
  /// Failure resets the step immediately.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    this.rst1 = true;
    this.SetActiveComponent(1);
    BehaveResult behaveResult = sender.TickAgent(13, this.init1, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 13;
    this.init1 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset1(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset1(sender);
    return BehaveResult.Failure;
  }

  /// <summary>
  /// Reaches ResetAgent for action 13 only when this step has ticked since its last reset, and
  /// re-arms its first-tick flag.
  /// </summary>
  private void Reset1(Tree sender)
  {
    if (!this.rst1)
      return;
    this.init1 = true;
    sender.ResetAgent(13, sender, string.Empty, 0.0f);
    this.rst1 = false;
  }

  /// <summary>
  /// Ticks action 12 with the string parameter "talking", following the same first-tick and
  /// self-reset rules as Tick1.
  /// </summary>
  private BehaveResult Tick2(Tree sender)
  {
    this.rst2 = true;
    this.SetActiveComponent(2);
    BehaveResult behaveResult = sender.TickAgent(12, this.init2, sender, "talking", 0.0f);
    sender.LastTickedAction = 12;
    this.init2 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset2(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset2(sender);
    return BehaveResult.Failure;
  }

  /// <summary>
  /// Resets action 12 with the same "talking" parameter used when ticking it, but only if the step
  /// ran.
  /// </summary>
  private void Reset2(Tree sender)
  {
    if (!this.rst2)
      return;
    this.init2 = true;
    sender.ResetAgent(12, sender, "talking", 0.0f);
    this.rst2 = false;
  }

  /// <summary>
  /// Last step: action 8 with no parameters. A Success here makes Tick0 finish and reset the whole
  /// sequence.
  /// </summary>
  private BehaveResult Tick3(Tree sender)
  {
    this.rst3 = true;
    this.SetActiveComponent(3);
    BehaveResult behaveResult = sender.TickAgent(8, this.init3, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 8;
    this.init3 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset3(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset3(sender);
    return BehaveResult.Failure;
  }

  /// <summary>
  /// Guarded reset for action 8, mirroring Reset1 and Reset2.
  /// </summary>
  private void Reset3(Tree sender)
  {
    if (!this.rst3)
      return;
    this.init3 = true;
    sender.ResetAgent(8, sender, string.Empty, 0.0f);
    this.rst3 = false;
  }
}

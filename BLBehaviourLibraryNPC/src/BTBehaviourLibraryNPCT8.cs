/*
 * Runs a fixed two-step sequence for one agent. It first ticks the action with id 12 using the
 * string parameter "run", and once that succeeds it ticks the action with id 7. Tick holds the
 * agent and data while Tick0 walks the steps through Tick1 and Tick2, and Reset0 with its helpers
 * undoes whichever steps have run. Each step calls back into the sender's TickAgent and
 * ResetAgent. These route an action id to its registered init, tick or reset delegate, or to the
 * active agent's own Tick or Reset when none is set. ReflectForwards and the Set*Forward methods
 * fill the delegates, and ResetForwards removes them.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT8 : Tree
{
  private float activeFloatParameter = 0.0f;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  private float lastTickTime = 0.0f;
  /// <summary>
  /// Holds the id most recently written through either the LastTickedAction or the
  /// LastTickedDecorator setter.
  /// </summary>
  private int lastTicked = 0;
  /// <summary>
  /// True only while Tick is evaluating the sequence; Reset checks it so that it can defer itself
  /// until the tick returns.
  /// </summary>
  private bool tickActive = false;
  /// <summary>
  /// Set when Reset is called during a tick, so that Tick performs the reset after Tick0 has
  /// returned.
  /// </summary>
  private bool resetRequest = false;
  /// <summary>
  /// The init flag of the TickAgent call in progress, exposed through TickInit.
  /// </summary>
  private bool init = false;
  /// <summary>
  /// Per-action delegates: AIF runs on an action's first tick and can fail it, ATF replaces the
  /// agent's own tick, and ARF replaces the agent's own reset. A null entry makes TickAgent or
  /// ResetAgent fall back to the agent.
  /// </summary>
  private TickForward AIFStartAnimation = (TickForward) null;
  private TickForward ATFStartAnimation = (TickForward) null;
  private ResetForward ARFStartAnimation = (ResetForward) null;
  private TickForward AIFEvadeTarget = (TickForward) null;
  private TickForward ATFEvadeTarget = (TickForward) null;
  private ResetForward ARFEvadeTarget = (ResetForward) null;
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
  private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
  /// <summary>
  /// True when the next tick of step 1 (init1) or step 2 (init2) is its first. It is cleared while
  /// the action reports Running and set again when the action finishes or the step is reset.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  /// <summary>
  /// Index of the sequence child to tick next: 0 is the step for action 12 and 1 is the step for
  /// action 7.
  /// </summary>
  private int idx0 = 0;
  /// <summary>
  /// Mark that the sequence or a step has been ticked since its last reset, so the Reset methods
  /// only call ResetAgent for steps that actually ran.
  /// </summary>
  private bool rst0 = false;
  private bool rst1 = false;
  private bool rst2 = false;

  /// <summary>
  /// Initialises the base tree for the agent. When reflectAgent is true, it also binds the agent's
  /// forward delegates by action name.
  /// </summary>
  internal BTBehaviourLibraryNPCT8(IAgent agent, bool reflectAgent)
  {
    this.activeComponent = -1;
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    this.init1 = true;
    this.init2 = true;
    Core.Init();
    this.Init(agent);
    if (!reflectAgent)
      return;
    this.ReflectForwards(agent);
  }

  internal BTBehaviourLibraryNPCT8(IAgent agent)
    : this(agent, true)
  {
  }

  /// <summary>
  /// Only runs Core.Init; no agent is passed to Init and no delegates are bound.
  /// </summary>
  internal BTBehaviourLibraryNPCT8()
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
      // Keeping lastTicked in step means LastTicked reports this action id until a decorator id is
      // written.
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
      return "NPC/AngelGoblinEvade";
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
      return 46;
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
  /// Records which node is being ticked (0 for the sequence, 1 or 2 for a step) and clears the
  /// reference tree.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    this.activeComponent = id;
    this.activeReferenceTree = (Tree) null;
  }

  /// <summary>
  /// The agent and data are held only for the length of the tick and are nulled afterwards. A Reset
  /// requested while the tick is in progress is carried out here, after Tick0 has returned, so that
  /// idx0 and the step flags are never reset mid-evaluation.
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
  /// Outside a tick, it resets the sequence while the given agent and data are readable through
  /// ActiveAgent and ActiveData. It then puts the last action, last decorator and context back to
  /// Unknown.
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
  /// Routes an action id to its delegates. For example, with id 12 and init true, AIFStartAnimation
  /// runs first if it is set, and a Failure from it ends the call with Failure. Otherwise
  /// ATFStartAnimation decides the result, or sender.ActiveAgent.Tick does when no tick delegate is
  /// set. Any id other than 7 or 12 is logged and fails. The active id and parameters are set only
  /// for the duration of the call.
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
      case 7:
        if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
        {
          behaveResult = BehaveResult.Failure;
          break;
        }
        if (this.ATFEvadeTarget != null)
        {
          behaveResult = this.ATFEvadeTarget(sender);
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
  /// For id 7 or 12 with a reset delegate set, it calls that delegate and returns early. In every
  /// other case, including unknown ids, the active agent's Reset is called.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    this.activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      case 7:
        if (this.ARFEvadeTarget != null)
        {
          this.ARFEvadeTarget(sender);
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
    }
    sender.ActiveAgent.Reset(sender);
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// This method and the two setters below store a delegate for id 7 or 12 and return false for any
  /// other id. Storing null brings back the fallback to the agent.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 7:
        this.AIFEvadeTarget = init;
        break;
      case 12:
        this.AIFStartAnimation = init;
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
      case 7:
        this.ATFEvadeTarget = tick;
        break;
      case 12:
        this.ATFStartAnimation = tick;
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
      case 7:
        this.ARFEvadeTarget = reset;
        break;
      case 12:
        this.ARFStartAnimation = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Binds the delegates for ids 12 and 7 by action name through the base overload; a null target
  /// leaves every delegate unchanged.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target == null)
      return;
    this.ReflectForwards(target, 12, "StartAnimationAction");
    this.ReflectForwards(target, 7, "EvadeTargetAction");
  }

  /// <summary>
  /// Hands each of the six delegate fields by reference, together with target, to
  /// Resources.ClearDelegate.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
  }

  /// <summary>
  /// On Success the index advances, and after step 0 succeeds Tick0 recurses so that step 1 starts
  /// in the same tick. For example, idx0 is 0, Tick1 succeeds, idx0 becomes 1, and Tick2 runs at
  /// once. A Running step returns Running and keeps idx0, so the next Tick resumes at that step.
  /// Failure of either step, or success of the last one (idx0 reaching 2), resets the whole
  /// sequence.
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
      // An index past the last child resets the sequence and reports Success.
      default:
        this.Reset0(sender);
        return BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case BehaveResult.Success:
        this.idx0 = this.idx0 + 1;
        if (this.idx0 >= 2)
        {
          this.Reset0(sender);
          return BehaveResult.Success;
        }
        if (idx0 - 1 == 0)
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
  /// Does nothing if the sequence has not been ticked since the last reset. Otherwise it returns
  /// idx0 to the first step and resets both steps.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!this.rst0)
      return;
    this.idx0 = 0;
    this.Reset1(sender);
    this.Reset2(sender);
    this.rst0 = false;
  }

  /// <summary>
  /// Ticks action 12 with "run" through the sender and records it as the last ticked action.
  /// Because init1 goes false while the action is Running, the init delegate runs only on the first
  /// tick. On Success or Failure the step resets itself, so a later run starts fresh.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    this.rst1 = true;
    this.SetActiveComponent(1);
    BehaveResult behaveResult = sender.TickAgent(12, this.init1, sender, "run", 0.0f);
    sender.LastTickedAction = 12;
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
  /// Calls ResetAgent for action 12 only if this step has ticked since its last reset, and marks
  /// the next tick as a first tick.
  /// </summary>
  private void Reset1(Tree sender)
  {
    if (!this.rst1)
      return;
    this.init1 = true;
    sender.ResetAgent(12, sender, "run", 0.0f);
    this.rst1 = false;
  }

  /// <summary>
  /// Same pattern as Tick1, but for action 7 with an empty string parameter and init2.
  /// </summary>
  private BehaveResult Tick2(Tree sender)
  {
    this.rst2 = true;
    this.SetActiveComponent(2);
    BehaveResult behaveResult = sender.TickAgent(7, this.init2, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 7;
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
  /// Counterpart of Reset1 for action 7, guarded by rst2.
  /// </summary>
  private void Reset2(Tree sender)
  {
    if (!this.rst2)
      return;
    this.init2 = true;
    sender.ResetAgent(7, sender, string.Empty, 0.0f);
    this.rst2 = false;
  }
}

/*
 * Runs a two-step behaviour sequence: action ID 2 with "Attack" and 0, then action ID 4 with
 * "Heal" and 1000. Tick and Reset store the agent and data, walk Tick0..Tick2 or Reset0..Reset2,
 * then clear both again. Each action ID has its own set of init, tick and reset forwards, chosen
 * by switch in TickAgent, ResetAgent and the Set*Forward methods. A successful first step makes
 * Tick0 return Running, so a full successful pass needs at least two Tick calls.
 */
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT12 : Behave.Runtime.Tree
{
  public override System.Type LibraryActions
  {
    get
    {
      return typeof (BLBehaviourLibraryDragonLord.ActionType);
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
      this.activeContext = (BLBehaviourLibraryDragonLord.ContextType) value;
    }
  }

  public override float Frequency
  {
    get
    {
      return 3f;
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
      this.lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType) value;
      // lastTicked is shared with the decorator setter, so LastTicked shows whichever of the two
      // was assigned most recently.
      int num = (int) this.lastTickedAction;
      this.lastTicked = num;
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
      this.lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType) value;
      int num = (int) this.lastTickedDecorator;
      this.lastTicked = num;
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
      return "FLYING/WizardHeal1000";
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
    // The value is dropped; Plugged reads true regardless.
    set
    {
    }
  }

  /// <summary>
  /// Index of the node last entered: 0 for the sequence, 1 or 2 for the steps, and -1 before any
  /// tick.
  /// </summary>
  private int activeComponent = -1;
  private float activeFloatParameter;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private float lastTickTime;
  private int lastTicked;
  private bool tickActive;
  /// <summary>
  /// Set by a Reset that came in during Tick; Tick carries out the reset once Tick0 has returned.
  /// </summary>
  private bool resetRequest;
  private bool init;
  private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
  private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
  private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
  /// <summary>
  /// True when the matching step's next action call is a starting tick, and false while that step
  /// is still Running.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  /// <summary>
  /// Forwards for ID 2, which Tick1 ticks with "Attack"; a null field sends the call to
  /// sender.ActiveAgent.
  /// </summary>
  private TickForward AIFAnimateWizard;
  private TickForward ATFAnimateWizard;
  private ResetForward ARFAnimateWizard;
  /// <summary>
  /// Forwards for ID 4, which Tick2 ticks with "Heal" and 1000.
  /// </summary>
  private TickForward AIFAttackWizard;
  private TickForward ATFAttackWizard;
  private ResetForward ARFAttackWizard;
  /// <summary>
  /// 0 runs Tick1 and 1 runs Tick2; any larger value ends the sequence.
  /// </summary>
  private int idx0;
  /// <summary>
  /// Each rst flag marks a node that ticked since its last reset; the Reset methods skip nodes
  /// whose flag is clear.
  /// </summary>
  private bool rst0;
  private bool rst1;
  private bool rst2;

  private void SetActiveComponent(int id)
  {
    this.activeComponent = id;
    this.activeReferenceTree = (Tree) null;
  }

  /// <summary>
  /// When reflectAgent is false, every forward stays null until a Set*Forward call assigns it.
  /// </summary>
  internal BTBehaviourLibraryDragonLordT12(Behave.Runtime.IAgent agent, bool reflectAgent)
  {
    this.activeComponent = -1;
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    this.init1 = true;
    this.init2 = true;
    Behave.Runtime.Core.Init();
    this.Init(agent);
    if (!reflectAgent)
      return;
    this.ReflectForwards((object) agent);
  }

  internal BTBehaviourLibraryDragonLordT12(Behave.Runtime.IAgent agent)
    : this(agent, true)
  {
  }

  /// <summary>
  /// Calls only Core.Init and leaves Init(agent) and forward binding undone.
  /// </summary>
  internal BTBehaviourLibraryDragonLordT12()
  {
    Behave.Runtime.Core.Init();
  }

  /// <summary>
  /// While tickActive is true, a Reset from inside the tick only sets resetRequest. That reset then
  /// runs after Tick0 has returned and activeAgent and activeData have been cleared.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.tickActive = true;
    this.activeAgent = agent;
    this.activeData = data;
    this.lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult behaveResult = this.Tick0(sender);
    this.activeData = (object) null;
    this.activeAgent = (Behave.Runtime.IAgent) null;
    this.tickActive = false;
    if (this.resetRequest)
      this.Reset(agent, sender, data);
    return behaveResult;
  }

  /// <summary>
  /// Outside a tick this resets immediately, then puts the last action, decorator and context back
  /// to Unknown.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
      this.activeAgent = (Behave.Runtime.IAgent) null;
      this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
      this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
      this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }
  }

  public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    Behave.Runtime.BehaveResult behaveResult = Behave.Runtime.BehaveResult.Success;
    this.activeID = id;
    this.init = init;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    // ID 2 and ID 4 use their own forwards. On a starting tick, an init forward returning Failure
    // ends the call; otherwise the tick forward runs, or sender.ActiveAgent.Tick when none is
    // bound.
    switch (id)
    {
      case 2:
        if (init && this.AIFAnimateWizard != null && this.AIFAnimateWizard(sender) == Behave.Runtime.BehaveResult.Failure)
          behaveResult = Behave.Runtime.BehaveResult.Failure;
        else if (this.ATFAnimateWizard != null)
          behaveResult = this.ATFAnimateWizard(sender);
        else
          behaveResult = sender.ActiveAgent.Tick(sender);
        break;
      case 4:
        if (init && this.AIFAttackWizard != null && this.AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure)
          behaveResult = Behave.Runtime.BehaveResult.Failure;
        else if (this.ATFAttackWizard != null)
          behaveResult = this.ATFAttackWizard(sender);
        else
          behaveResult = sender.ActiveAgent.Tick(sender);
        break;
      // Unknown IDs are logged and yield Failure.
      default:
        Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + (object) id);
        behaveResult = Behave.Runtime.BehaveResult.Failure;
        break;
    }
    // Clears the per-call values so that ActiveID reads -1 between action calls.
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
    return behaveResult;
  }

  public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    this.activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    // For ID 2 or 4 with a bound reset forward, only that forward runs. Unbound forwards and
    // unknown IDs fall through to sender.ActiveAgent.Reset.
    switch (id)
    {
      case 2:
        if (this.ARFAnimateWizard != null)
        {
          this.ARFAnimateWizard(sender);
          this.activeID = -1;
          return;
        }
        else
          break;
      case 4:
        if (this.ARFAttackWizard != null)
        {
          this.ARFAttackWizard(sender);
          this.activeID = -1;
          return;
        }
        else
          break;
    }
    sender.ActiveAgent.Reset(sender);
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// Only IDs 2 and 4 are stored, and any other ID returns false with no field changed. The tick
  /// and reset setters below follow the same mapping.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
  {
    int num = id;
    switch (num)
    {
      case 2:
        this.AIFAnimateWizard = init;
        break;
      case 4:
        this.AIFAttackWizard = init;
        break;
      default:
        return false;
    }
    return true;
  }

  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
  {
    int num = id;
    switch (num)
    {
      case 2:
        this.ATFAnimateWizard = tick;
        break;
      case 4:
        this.ATFAttackWizard = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
  {
    int num = id;
    switch (num)
    {
      case 2:
        this.ARFAnimateWizard = reset;
        break;
      case 4:
        this.ARFAttackWizard = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  public override void ReflectForwards(object target)
  {
    if (target == null)
      return;
    // Pairs ID 2 with AnimateWizardAction and ID 4 with AttackWizardAction for the base overload;
    // a null target binds nothing.
    this.ReflectForwards(target, 2, "AnimateWizardAction");
    this.ReflectForwards(target, 4, "AttackWizardAction");
  }

  public override void ResetForwards(object target)
  {
    // All six forward fields are passed by reference, with target, to Resources.ClearDelegate.
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAnimateWizard, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAnimateWizard, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAnimateWizard, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttackWizard, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttackWizard, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttackWizard, target);
  }

  /// <summary>
  /// Success of a step advances idx0 but does not run the next step in the same call. Example: with
  /// idx0 at 0, Tick1 returns Success, idx0 becomes 1 and Running is returned. The next Tick runs
  /// Tick2, and its Success makes idx0 2, so Reset0 runs and Success is returned.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
  {
    this.rst0 = true;
    this.SetActiveComponent(0);
    Behave.Runtime.BehaveResult behaveResult;
    switch (this.idx0)
    {
      case 0:
        behaveResult = this.Tick1(sender);
        break;
      case 1:
        behaveResult = this.Tick2(sender);
        break;
      default:
        this.Reset0(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case Behave.Runtime.BehaveResult.Success:
        ++this.idx0;
        if (this.idx0 >= 2)
        {
          this.Reset0(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      // Failure in either step resets the sequence to its first step and ends it with Failure.
      case Behave.Runtime.BehaveResult.Failure:
        this.Reset0(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets only when the sequence ran since its last reset, putting idx0 back to 0 and resetting
  /// both steps in tick order.
  /// </summary>
  private void Reset0(Behave.Runtime.Tree sender)
  {
    if (!this.rst0)
      return;
    this.idx0 = 0;
    this.Reset1(sender);
    this.Reset2(sender);
    this.rst0 = false;
  }

  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
  {
    this.rst1 = true;
    this.SetActiveComponent(1);
    // Ticks ID 2 with "Attack" and 0. A starting tick happens on the first call and again after
    // every completed or reset run.
    Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(2, this.init1, sender, "Attack", 0.0f);
    sender.LastTickedAction = 2;
    // Example: Running makes init1 false, so the next call skips the ID 2 init forward; Success or
    // Failure makes it true again.
    this.init1 = behaveResult != Behave.Runtime.BehaveResult.Running;
    if (behaveResult == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset1(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (behaveResult != Behave.Runtime.BehaveResult.Failure)
      return Behave.Runtime.BehaveResult.Running;
    this.Reset1(sender);
    return Behave.Runtime.BehaveResult.Failure;
  }

  private void Reset1(Behave.Runtime.Tree sender)
  {
    if (!this.rst1)
      return;
    this.init1 = true;
    // Uses the same ID, string and float as Tick1, so the reset targets the action that was
    // ticked.
    sender.ResetAgent(2, sender, "Attack", 0.0f);
    this.rst1 = false;
  }

  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
  {
    this.rst2 = true;
    this.SetActiveComponent(2);
    // Ticks ID 4 with "Heal" and 1000. This step only runs once Tick1 has succeeded on an earlier
    // Tick.
    Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(4, this.init2, sender, "Heal", 1000f);
    sender.LastTickedAction = 4;
    // Running clears init2, so later calls are continuing ticks until Tick2 returns Success or
    // Failure.
    this.init2 = behaveResult != Behave.Runtime.BehaveResult.Running;
    if (behaveResult == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset2(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (behaveResult != Behave.Runtime.BehaveResult.Failure)
      return Behave.Runtime.BehaveResult.Running;
    this.Reset2(sender);
    return Behave.Runtime.BehaveResult.Failure;
  }

  private void Reset2(Behave.Runtime.Tree sender)
  {
    if (!this.rst2)
      return;
    this.init2 = true;
    // Restores init2 and resets ID 4 with "Heal" and 1000, only if Tick2 ran since the last reset.
    sender.ResetAgent(4, sender, "Heal", 1000f);
    this.rst2 = false;
  }
}

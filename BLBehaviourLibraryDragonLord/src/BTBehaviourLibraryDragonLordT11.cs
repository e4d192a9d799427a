/*
 * Runs a three-step behaviour sequence for one agent, and every step ticks action ID 16 with its
 * own path string and a float of 3. Tick and Reset are the public entry points. They store the
 * agent and data, walk the private Tick0..Tick3 or Reset0..Reset3 nodes, then clear both again.
 * Each step node calls back into sender.TickAgent or sender.ResetAgent, which runs a delegate
 * bound through the Set*Forward methods or ReflectForwards, or falls back to sender.ActiveAgent.
 * The idx0, rst and init fields carry progress between calls, so a step that returns Running
 * resumes in the same place on the next Tick.
 */
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT11 : Behave.Runtime.Tree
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
      // Writing an action also overwrites lastTicked, which the LastTickedDecorator setter writes
      // too, so LastTicked reports whichever of the two was assigned last.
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
      return "FLYING/SpawnDragons";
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
      return 45;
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
    // Assignments are discarded, so Plugged reads true whatever a caller sets.
    set
    {
    }
  }

  /// <summary>
  /// Holds the node index last passed to SetActiveComponent: 0 for the sequence, 1 to 3 for the
  /// steps, and -1 before any tick.
  /// </summary>
  private int activeComponent = -1;
  private float activeFloatParameter;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  /// <summary>
  /// These hold values only while TickAgent or ResetAgent runs; TickAgent puts back -1, an empty
  /// string and zero before it returns.
  /// </summary>
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private float lastTickTime;
  private int lastTicked;
  private bool tickActive;
  /// <summary>
  /// Records a Reset that arrived while Tick was running, so that Tick can perform it after the
  /// tick has finished.
  /// </summary>
  private bool resetRequest;
  private bool init;
  private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
  private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
  private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
  /// <summary>
  /// Tells each step whether its next TickAgent call is a starting tick. The flag is true until the
  /// step returns Running, false while it keeps running, and true again once the step ends or is
  /// reset.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  private bool init3 = true;
  /// <summary>
  /// Forwards for action ID 16: the init forward is tried only on a starting tick, the tick forward
  /// on every tick, and the reset forward on reset; a null field falls back to the agent.
  /// </summary>
  private TickForward AIFSpawnChild;
  private TickForward ATFSpawnChild;
  private ResetForward ARFSpawnChild;
  /// <summary>
  /// Sequence position: 0 runs Tick3, 1 runs Tick2 and 2 runs Tick1.
  /// </summary>
  private int idx0;
  /// <summary>
  /// Each flag is set when its node ticks and cleared when it resets, so a reset reaches only nodes
  /// that ran since the last reset.
  /// </summary>
  private bool rst0;
  private bool rst1;
  private bool rst2;
  private bool rst3;

  private void SetActiveComponent(int id)
  {
    this.activeComponent = id;
    this.activeReferenceTree = (Tree) null;
  }

  /// <summary>
  /// With reflectAgent false, no forward is bound here, and all three stay null until the
  /// Set*Forward methods assign them.
  /// </summary>
  internal BTBehaviourLibraryDragonLordT11(Behave.Runtime.IAgent agent, bool reflectAgent)
  {
    this.activeComponent = -1;
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    this.init1 = true;
    this.init2 = true;
    this.init3 = true;
    Behave.Runtime.Core.Init();
    this.Init(agent);
    if (!reflectAgent)
      return;
    this.ReflectForwards((object) agent);
  }

  internal BTBehaviourLibraryDragonLordT11(Behave.Runtime.IAgent agent)
    : this(agent, true)
  {
  }

  /// <summary>
  /// Only Core.Init runs here; Init(agent) and forward binding are not done.
  /// </summary>
  internal BTBehaviourLibraryDragonLordT11()
  {
    Behave.Runtime.Core.Init();
  }

  /// <summary>
  /// tickActive stays true around Tick0, so a Reset called from inside the tick, for example from
  /// an action forward, only sets resetRequest.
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
    // The deferred reset runs after the result is taken, so the caller still gets that result,
    // Running included, while the nodes start over on the next Tick.
    if (this.resetRequest)
      this.Reset(agent, sender, data);
    return behaveResult;
  }

  /// <summary>
  /// Outside a tick it resets at once: it exposes agent and data while Reset0 runs, then puts the
  /// last action, decorator and context back to Unknown.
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
    // Only ID 16 is known. On a starting tick, a bound init forward that returns Failure ends the
    // call; any other result goes on to the tick forward, or to sender.ActiveAgent.Tick when none
    // is bound.
    if (id == 16)
    {
      if (init && this.AIFSpawnChild != null && this.AIFSpawnChild(sender) == Behave.Runtime.BehaveResult.Failure)
        behaveResult = Behave.Runtime.BehaveResult.Failure;
      else if (this.ATFSpawnChild != null)
        behaveResult = this.ATFSpawnChild(sender);
      else
        behaveResult = sender.ActiveAgent.Tick(sender);
    }
    else
    {
      // Any other ID is logged and reported as Failure.
      Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + (object) id);
      behaveResult = Behave.Runtime.BehaveResult.Failure;
    }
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
    // The bound reset forward runs for ID 16 alone; every other case, unknown IDs included, resets
    // sender.ActiveAgent instead.
    if (id == 16 && this.ARFSpawnChild != null)
    {
      this.ARFSpawnChild(sender);
      this.activeID = -1;
      return;
    }
    sender.ActiveAgent.Reset(sender);
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// Each Set*Forward accepts only ID 16 and returns false for any other ID without touching a
  /// field. Passing null clears that binding.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
  {
    if (id != 16)
      return false;
    this.AIFSpawnChild = init;
    return true;
  }

  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
  {
    if (id != 16)
      return false;
    this.ATFSpawnChild = tick;
    return true;
  }

  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
  {
    if (id != 16)
      return false;
    this.ARFSpawnChild = reset;
    return true;
  }

  public override void ReflectForwards(object target)
  {
    if (target == null)
      return;
    // Pairs ID 16 with the name SpawnChildAction for the base overload; a null target leaves every
    // forward as it is.
    this.ReflectForwards(target, 16, "SpawnChildAction");
  }

  public override void ResetForwards(object target)
  {
    // Each of the three forward fields is passed by reference, together with target, to
    // Resources.ClearDelegate.
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFSpawnChild, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFSpawnChild, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFSpawnChild, target);
  }

  /// <summary>
  /// On Success the next step runs within the same call through recursion, so all three steps can
  /// finish in one Tick. Example: with idx0 at 0, Tick3 returns Success, idx0 becomes 1, and Tick0
  /// runs Tick2. If Tick2 returns Running, Running is returned with idx0 still 1, and the next Tick
  /// resumes at Tick2.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
  {
    this.rst0 = true;
    this.SetActiveComponent(0);
    Behave.Runtime.BehaveResult behaveResult;
    switch (this.idx0)
    {
      case 0:
        behaveResult = this.Tick3(sender);
        break;
      case 1:
        behaveResult = this.Tick2(sender);
        break;
      case 2:
        behaveResult = this.Tick1(sender);
        break;
      // An idx0 outside 0..2 counts as a finished sequence: it is reset to 0 and Success is
      // returned.
      default:
        this.Reset0(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case Behave.Runtime.BehaveResult.Success:
        ++this.idx0;
        // After the third success idx0 is 3; Reset0 puts it back to 0, so the next Tick starts
        // again with Tick3.
        if (this.idx0 >= 3)
        {
          this.Reset0(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        return this.Tick0(sender);
      case Behave.Runtime.BehaveResult.Failure:
        // One failing step ends the whole sequence, and the next Tick starts from the first step.
        this.Reset0(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Does nothing unless the sequence ran since its last reset. Children are reset in tick order,
  /// and each skips itself when its own rst flag is clear.
  /// </summary>
  private void Reset0(Behave.Runtime.Tree sender)
  {
    if (!this.rst0)
      return;
    this.idx0 = 0;
    this.Reset3(sender);
    this.Reset2(sender);
    this.Reset1(sender);
    this.rst0 = false;
  }

  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
  {
    this.rst1 = true;
    this.SetActiveComponent(1);
    // LastTickedAction is set after the call, so during the call it still shows the earlier
    // action.
    Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(16, this.init1, sender, "BossPrefabs/Ashkore", 3f);
    sender.LastTickedAction = 16;
    // Running gives false and any other result gives true. Example: on a Running result the next
    // call passes init false, so the init forward is skipped; on Success init1 is true and Reset1
    // resets action 16.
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

  /// <summary>
  /// Acts only after Tick1 ran. It restores init1 and resets action 16 with the same string and
  /// float that Tick1 used.
  /// </summary>
  private void Reset1(Behave.Runtime.Tree sender)
  {
    if (!this.rst1)
      return;
    this.init1 = true;
    sender.ResetAgent(16, sender, "BossPrefabs/Ashkore", 3f);
    this.rst1 = false;
  }

  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
  {
    this.rst2 = true;
    this.SetActiveComponent(2);
    // Same pattern as Tick1, with the "MobsPrefabs/Dragon" string and its own init2 and rst2
    // flags.
    Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(16, this.init2, sender, "MobsPrefabs/Dragon", 3f);
    sender.LastTickedAction = 16;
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
    sender.ResetAgent(16, sender, "MobsPrefabs/Dragon", 3f);
    this.rst2 = false;
  }

  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
  {
    this.rst3 = true;
    this.SetActiveComponent(3);
    // First step of the sequence; it uses the "MobsPrefabs/IceDragon" string and the init3 and
    // rst3 flags.
    Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(16, this.init3, sender, "MobsPrefabs/IceDragon", 3f);
    sender.LastTickedAction = 16;
    this.init3 = behaveResult != Behave.Runtime.BehaveResult.Running;
    if (behaveResult == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset3(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (behaveResult != Behave.Runtime.BehaveResult.Failure)
      return Behave.Runtime.BehaveResult.Running;
    this.Reset3(sender);
    return Behave.Runtime.BehaveResult.Failure;
  }

  private void Reset3(Behave.Runtime.Tree sender)
  {
    if (!this.rst3)
      return;
    this.init3 = true;
    // Passes the same string and float as Tick3, so the reset reaches the action with the
    // parameters it ran with.
    sender.ResetAgent(16, sender, "MobsPrefabs/IceDragon", 3f);
    this.rst3 = false;
  }
}

/*
 * Runs a fixed behaviour tree named "SPIDER/SpiderSpecialAction" as a three-step sequence: action
 * 25, then action 23 with the string "run", then decorator 32 (float 0.2) wrapping action 10
 * (float 1.0). Tick and Reset wrap the private Tick0/Reset0 chain, filling the active agent and
 * data only for the duration of the call. Each node calls back into sender.TickAgent or
 * sender.ResetAgent with its id. Those methods dispatch to init, tick and reset delegates bound by
 * id through the Set*Forward methods or ReflectForwards. When no delegate is bound, they fall back
 * to the sender's active agent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT143 : Tree
{
  private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  private float activeFloatParameter;
  private int activeID = -1;
  private IAgent activeAgent;
  private int activeComponent = -1;
  private object activeData;
  private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  private Tree activeReferenceTree;
  private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  private float lastTickTime;
  private int lastTicked;
  /// <summary>
  /// True only while Tick is inside Tick0; Reset reads it to defer resets requested mid-tick.
  /// </summary>
  private bool tickActive;
  private string activeStringParameter = string.Empty;
  private bool resetRequest;
  private bool init;
  /// <summary>
  /// An init flag that is true makes the next TickAgent call for that node pass init=true, so its
  /// init delegate runs; it is cleared while the node keeps returning Running.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  private bool init3 = true;
  private bool init4 = true;
  /// <summary>
  /// Bound per id; a null tick or reset delegate sends the call to sender.ActiveAgent instead, and
  /// a null init delegate is skipped.
  /// </summary>
  private TickForward AIFStop;
  private TickForward ATFStop;
  private ResetForward ARFStop;
  private TickForward AIFStartAnimation;
  private TickForward ATFStartAnimation;
  private ResetForward ARFStartAnimation;
  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;
  private TickForward DIFDuration;
  private TickForward DTFDuration;
  private ResetForward DRFDuration;
  /// <summary>
  /// Index of the sequence child to resume at, 0 to 2; it persists between ticks so a Running child
  /// is re-entered next time.
  /// </summary>
  private int idx0;
  /// <summary>
  /// Each rst flag records that its node was ticked since its last reset, so the matching Reset
  /// method only acts on nodes that actually ran.
  /// </summary>
  private bool rst0;
  private bool rst1;
  private bool rst2;
  private bool rst3;
  private bool rst4;
  /// <summary>
  /// Init is called before ReflectForwards, so delegates are bound on an initialised tree; pass
  /// false to bind them later through the Set*Forward methods.
  /// </summary>
  internal BTBehaviourLibraryPetsT143(IAgent agent, bool reflectAgent)
  {
    Core.Init();
    if (resetRequest) { }
    Init(agent);
    if (reflectAgent) ReflectForwards(agent);
  }

  internal BTBehaviourLibraryPetsT143(IAgent agent) : this(agent, true) { }

  /// <summary>
  /// Creates the tree without calling Init or binding any delegates.
  /// </summary>
  internal BTBehaviourLibraryPetsT143()
  {
    Core.Init();
  }

  public override Type LibraryActions { get { return typeof (BLBehaviourLibraryPets.ActionType); } }

  public override bool TickActive { get { return tickActive; } }

  public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType) value; } }

  public override float Frequency { get { return 3f; } }

  public override int ActiveID { get { return activeID; } }

  public override string ActiveStringParameter { get { return activeStringParameter; } }

  public override float ActiveFloatParameter { get { return activeFloatParameter; } }

  public override IAgent ActiveAgent { get { return activeAgent; } }

  public override object ActiveData { get { return activeData; } }

  public override int LastTicked { get { return lastTicked; } }

  /// <summary>
  /// Also copies the id into lastTicked, so LastTicked reports whichever of the action or the
  /// decorator was set most recently.
  /// </summary>
  public override int LastTickedAction { get { return (int) lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = (int) lastTickedAction; } }

  public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }

  public override float LastTickTime { get { return lastTickTime; } }

  public override string Name { get { return "SPIDER/SpiderSpecialAction"; } }

  public override string ToString()
  {
    return Name;
  }

  public override int ActiveComponent { get { return activeComponent; } }

  public override bool TickInit { get { return init; } }

  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

  public override int DataSize { get { return 56; } }

  public override bool DebugAvailable { get { return false; } }

  public override byte[] AssetData { get { return null; } }

  public override bool Plugged {get { return true; } set { } }
  /// <summary>
  /// Records which node (0 to 4) is executing and drops any reference tree from the previous node.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    activeReferenceTree = null;
  }

  /// <summary>
  /// Agent and data are visible through ActiveAgent/ActiveData only during Tick0 and are cleared
  /// afterwards, even though the tree keeps its sequence position.
  /// </summary>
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
    // A Reset that arrived while tickActive was true only set resetRequest; it is carried out
    // here, once the tick has unwound.
    if (resetRequest) Reset(agent, sender, data);
    return result;
  }

  /// <summary>
  /// Besides rewinding the nodes, this clears the last-ticked action, decorator and context back to
  /// Unknown.
  /// </summary>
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
  /// Called by the nodes with their own id; activeID and the parameters are exposed to delegates
  /// during the call and cleared afterwards on the normal path.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    var result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23:
      {
        // The init delegate runs only on a node's first tick. If it returns Failure, the node
        // fails straight away and the tick delegate is not called.
        if (init && AIFStartAnimation != null) if (AIFStartAnimation(sender) == BehaveResult.Failure) return BehaveResult.Failure;
        if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      }

      case 25:
      {
        if (init && AIFStop != null) if (AIFStop(sender) == BehaveResult.Failure) return BehaveResult.Failure;
        if (ATFStop != null) result = ATFStop(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      }

      case 10:
      {
        if (init && AIFEvadeTarget != null) if (AIFEvadeTarget(sender) == BehaveResult.Failure) return BehaveResult.Failure;
        if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      }

      case 32:
      {
        if (init && DIFDuration != null) if (DIFDuration(sender) == BehaveResult.Failure) return BehaveResult.Failure;
        if (DTFDuration != null) result = DTFDuration(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      }

      // Any id other than 10, 23, 25 or 32 is logged and treated as Failure.
      default:
      {
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
        break;
      }
    }
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
    return result;
  }

  /// <summary>
  /// A bound reset delegate handles the id and returns early. Otherwise, and for any unrecognised
  /// id, the reset goes to sender.ActiveAgent.Reset.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23:
      {
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          activeID = -1;
          return;
        }
        break;
      }

      case 25:
      {
        if (ARFStop != null)
        {
          ARFStop(sender);
          activeID = -1;
          return;
        }
        break;
      }

      case 10:
      {
        if (ARFEvadeTarget != null)
        {
          ARFEvadeTarget(sender);
          activeID = -1;
          return;
        }
        break;
      }

      case 32:
      {
        if (DRFDuration != null)
        {
          DRFDuration(sender);
          activeID = -1;
          return;
        }
        break;
      }
    }
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// Returns false and stores nothing for ids the tree does not use; SetTickForward and
  /// SetResetForward follow the same rule.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 23:
      {
        AIFStartAnimation = init;
        break;
      }

      case 25:
      {
        AIFStop = init;
        break;
      }

      case 10:
      {
        AIFEvadeTarget = init;
        break;
      }

      case 32:
      {
        DIFDuration = init;
        break;
      }

      default:
      {
        return false;
      }
    }
    return true;
  }

  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 23:
      {
        ATFStartAnimation = tick;
        break;
      }

      case 25:
      {
        ATFStop = tick;
        break;
      }

      case 10:
      {
        ATFEvadeTarget = tick;
        break;
      }

      case 32:
      {
        DTFDuration = tick;
        break;
      }

      default:
      {
        return false;
      }
    }
    return true;
  }

  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 23:
      {
        ARFStartAnimation = reset;
        break;
      }

      case 25:
      {
        ARFStop = reset;
        break;
      }

      case 10:
      {
        ARFEvadeTarget = reset;
        break;
      }

      case 32:
      {
        DRFDuration = reset;
        break;
      }

      default:
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>
  /// Binds delegates on a non-null target by pairing each id with a name: 25 with "StopAction", 23
  /// with "StartAnimationAction", 10 with "EvadeTargetAction" and 32 with "DurationDecorator".
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {
      base.ReflectForwards(target, 25, "StopAction");
      base.ReflectForwards(target, 23, "StartAnimationAction");
      base.ReflectForwards(target, 10, "EvadeTargetAction");
      base.ReflectForwards(target, 32, "DurationDecorator");
    }
  }

  /// <summary>
  /// Passes all twelve delegate fields by reference to Resources.ClearDelegate together with the
  /// target.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate(ref AIFStop, target);
    Resources.ClearDelegate(ref ATFStop, target);
    Resources.ClearDelegate(ref ARFStop, target);
    Resources.ClearDelegate(ref AIFStartAnimation, target);
    Resources.ClearDelegate(ref ATFStartAnimation, target);
    Resources.ClearDelegate(ref ARFStartAnimation, target);
    Resources.ClearDelegate(ref AIFEvadeTarget, target);
    Resources.ClearDelegate(ref ATFEvadeTarget, target);
    Resources.ClearDelegate(ref ARFEvadeTarget, target);
    Resources.ClearDelegate(ref DIFDuration, target);
    Resources.ClearDelegate(ref DTFDuration, target);
    Resources.ClearDelegate(ref DRFDuration, target);
  }

  /// <summary>
  /// Sequence root: ticks the child at idx0 and advances on Success. It returns Success after the
  /// third child and Failure as soon as any child fails.
  /// </summary>
  private BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult result;
    switch (idx0)
    {
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			case 2: result = Tick3(sender); break;
      // An idx0 outside 0 to 2 rewinds the sequence and reports Success.
      default: Reset0(sender); return BehaveResult.Success;
    }
    switch (result)
    {
      // After a success the next child runs in the same tick through recursion. For example, with
      // idx0 at 0, Tick1 succeeds, idx0 becomes 1 and Tick0 runs Tick2. If that returns Running,
      // the next Tick resumes at idx0 1.
      case BehaveResult.Success: idx0++; if (idx0 >= 3) { Reset0(sender); return BehaveResult.Success; }switch (idx0- 1)
      {
        case 0: return Tick0(sender);
        case 1: return Tick0(sender);
        case 2: return Tick0(sender);
      }

      return BehaveResult.Running;
      // A failing child resets the whole sequence, so the next tick starts again from the first
      // child.
      case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
      default: return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Reset1 to Reset3 are always called, and each returns immediately unless its own rst flag is
  /// set.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!rst0) return;
    idx0 = 0;
    Reset1(sender);
    Reset2(sender);
    Reset3(sender);
    rst0 = false;
  }

  /// <summary>
  /// Leaf for action 25 with no parameters; Success and Failure both reset the node before being
  /// reported.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult result = sender.TickAgent(25, init1, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 25;
    // After a Running result, the next call skips the init delegate; after a finished result, the
    // node starts fresh.
    init1 = result != BehaveResult.Running;
    if (result == BehaveResult.Success)
    {
      Reset1(sender);
      return BehaveResult.Success;
    }
    else if (result == BehaveResult.Failure)
    {
      Reset1(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset1(Tree sender)
  {
    if (!rst1) return;
    init1 = true;
    sender.ResetAgent(25, sender, string.Empty, 0.0f);
    rst1 = false;
  }

  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    // Leaf for action 23, passing "run" as the string parameter to its delegates.
    BehaveResult result = sender.TickAgent(23, init2, sender, "run", 0.0f);
    sender.LastTickedAction = 23;
    init2 = result != BehaveResult.Running;
    if (result == BehaveResult.Success)
    {
      Reset2(sender);
      return BehaveResult.Success;
    }
    else if (result == BehaveResult.Failure)
    {
      Reset2(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset2(Tree sender)
  {
    if (!rst2) return;
    init2 = true;
    sender.ResetAgent(23, sender, "run", 0.0f);
    rst2 = false;
  }

  /// <summary>
  /// Decorator node: action 10 (Tick4) is ticked only while decorator 32 returns Success or
  /// Running.
  /// </summary>
  private BehaveResult Tick3(Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    BehaveResult result = sender.TickAgent(32, init3, sender, string.Empty, 0.2f);
    sender.LastTickedDecorator = 32;
    switch (result)
    {
      // While the decorator reports Success, the child's finished result becomes this node's
      // result. If the child is still Running, init3 is cleared so the decorator is not
      // re-initialised.
      case BehaveResult.Success:
      BehaveResult childResult = Tick4(sender);
      if (childResult != BehaveResult.Running) { Reset3(sender); return childResult; }init3 = false;
      return BehaveResult.Running;
      // A Failure from the decorator resets it and its child, and the node reports Success, so the
      // sequence completes.
      case BehaveResult.Failure:
      Reset3(sender);
      return BehaveResult.Success;
      // While the decorator reports Running, the child is still ticked; if the child finishes, it
      // is reset and the node stays Running.
      default:
      if (Tick4(sender) != BehaveResult.Running)
            Reset4(sender);
          init3 = false;
      return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resetting the decorator also resets its child, and passes the same 0.2 float it was ticked
  /// with.
  /// </summary>
  private void Reset3(Tree sender)
  {
    if (!rst3) return;
    init3 = true;
    sender.ResetAgent(32, sender, string.Empty, 0.2f);
    Reset4(sender);
    rst3 = false;
  }

  /// <summary>
  /// Leaf for action 10, ticked with float 1.0 and reset with the same value in Reset4.
  /// </summary>
  private BehaveResult Tick4(Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult result = sender.TickAgent(10, init4, sender, string.Empty, 1.0f);
    sender.LastTickedAction = 10;
    init4 = result != BehaveResult.Running;
    if (result == BehaveResult.Success)
    {
      Reset4(sender);
      return BehaveResult.Success;
    }
    else if (result == BehaveResult.Failure)
    {
      Reset4(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset4(Tree sender)
  {
    if (!rst4) return;
    init4 = true;
    sender.ResetAgent(10, sender, string.Empty, 1.0f);
    rst4 = false;
  }
}

/*
 * Runs a fixed behaviour tree named "MATI/Wander": a root ticks a priority selector that picks one
 * of two sequences, built from agent actions (Stop, StartAnimation with "Fly", Wait) and a
 * Duration decorator wrapping FlyRandomDir. Tick and Reset are the entry points. Each numbered
 * TickN method keeps its node's progress in initN, idxN and rstN fields, and each ResetN clears
 * its node and children only if that node ran. Leaves call back through sender.TickAgent and
 * ResetAgent, which route each id to a delegate or else to the sender's active agent. A Reset
 * arriving during Tick is deferred until Tick returns.
 */
using System;
using Behave.Runtime;
using Debug = Behave.Runtime.Resources;
public class BTBehaviourLibraryPetsT92 : Tree {
  /// <summary>
  /// Initializes the runtime and the tree for agent; with reflectAgent true it also passes the
  /// agent to ReflectForwards.
  /// </summary>
  internal BTBehaviourLibraryPetsT92(IAgent agent, bool reflectAgent) {
    Core.Init();
    Init(agent);
    if (reflectAgent)
      ReflectForwards(agent);
  }
  /// <summary>
  /// Same as the two-argument constructor with reflectAgent set to true.
  /// </summary>
  internal BTBehaviourLibraryPetsT92(IAgent agent) : this(agent, true) {}
  /// <summary>
  /// activeFloatParameter, activeStringParameter and activeID describe the leaf currently inside
  /// TickAgent or ResetAgent and are reset when that call ends.
  /// </summary>
  private float activeFloatParameter;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  private float lastTickTime;
  private int lastTicked;
  /// <summary>
  /// tickActive is true only while Tick runs; resetRequest records a Reset that arrived in that
  /// window.
  /// </summary>
  private bool tickActive;
  private bool resetRequest;
  /// <summary>
  /// Mirrors the init flag of the latest TickAgent call and is exposed as TickInit.
  /// </summary>
  private bool init;
  /// <summary>
  /// Three delegates per id: the init forward runs on a leaf's first tick, the tick forward on
  /// every tick, the reset forward on reset. When one is null, TickAgent skips init or ticks the
  /// active agent instead, and ResetAgent resets the active agent.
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
  private TickForward AIFFlyRandomDir;
  private TickForward ATFFlyRandomDir;
  private ResetForward ARFFlyRandomDir;
  private TickForward DIFDuration;
  private TickForward DTFDuration;
  private ResetForward DRFDuration;
  /// <summary>
  /// -1 means no node or leaf is active.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  /// <summary>
  /// rstN marks that node N was ticked since its last reset, so ResetN does work only then; initN
  /// is true when node N's next tick is its first; idxN is the child index a composite node resumes
  /// at.
  /// </summary>
  private bool rst0;
  private bool init1 = true;
  private int idx1;
  private bool rst1;
  private int idx2;
  private bool rst2;
  private bool init3 = true;
  private bool rst3;
  private bool init4 = true;
  private bool rst4;
  private bool init5 = true;
  private bool rst5;
  private bool init7 = true;
  private int idx6;
  private bool rst6;
  private bool rst7;
  private bool init8 = true;
  private bool rst8;
  private bool init9 = true;
  private bool rst9;
  private bool init10 = true;
  private bool rst10;
  /// <summary>
  /// Only initializes the runtime; no agent is bound and no forwards are reflected.
  /// </summary>
  internal BTBehaviourLibraryPetsT92() {
    Core.Init();
  }

  public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
  public override bool TickActive { get { return tickActive; } }
  public override int ActiveContext {
    get { return (int)activeContext; }
    set { activeContext = ((BLBehaviourLibraryPets.ContextType)value); }
  }
  public override float Frequency { get { return 3f; } }
  public override int ActiveID { get { return activeID; } }
  public override string ActiveStringParameter { get { return activeStringParameter; } }
  public override float ActiveFloatParameter { get { return activeFloatParameter; } }
  public override IAgent ActiveAgent { get { return activeAgent; } }
  public override object ActiveData { get { return activeData; } }
  public override int LastTicked { get { return lastTicked; } }
  /// <summary>
  /// Setting LastTickedAction or LastTickedDecorator also stores the raw value in LastTicked, so
  /// LastTicked holds whichever was set most recently.
  /// </summary>
  public override int LastTickedAction {
    get { return (int)lastTickedAction; }
    set { lastTickedAction = ((BLBehaviourLibraryPets.ActionType)value); lastTicked = (int)lastTickedAction; }
  }
  public override int LastTickedDecorator {
    get { return (int)lastTickedDecorator; }
    set { lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)value); lastTicked = (int)lastTickedDecorator; }
  }
  public override float LastTickTime { get { return lastTickTime; } }
  public override string Name { get { return "MATI/Wander"; } }
  public override string ToString() { return Name; }
  public override int ActiveComponent { get { return activeComponent; } }
  public override bool TickInit { get { return init; } }
  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
  public override int DataSize { get { return 77; } }
  public override bool DebugAvailable { get { return false; } }
  public override byte[] AssetData { get { return null; } }
  public override bool Plugged { get { return true; } set {} }
  /// <summary>
  /// Records which numbered node is being ticked; activeReferenceTree is only ever set to null
  /// here.
  /// </summary>
  void SetActiveComponent(int id) {
    activeComponent = id;
    activeReferenceTree = null;
  }
  /// <summary>
  /// Publishes agent, data and time for one pass through the tree, then clears them, so they are
  /// only valid during a tick. A Reset requested during the pass runs here after tickActive drops,
  /// so nodes are not cleared while their own Tick methods are still on the stack.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Debug.Time;
    BehaveResult tickResult = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    if (resetRequest) Reset(agent, sender, data);
    return tickResult;
  }
  /// <summary>
  /// While a tick is running this only sets resetRequest; Tick performs the real reset when it
  /// finishes. Otherwise it clears every node that ran and sets the last ticked action, decorator
  /// and context back to Unknown.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data) {
    if (tickActive) {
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
  /// Dispatches one leaf tick by id: 25 Stop, 23 StartAnimation, 29 Wait, 13 FlyRandomDir, 32
  /// Duration. When init is true, the init forward runs first, and a Failure from it ends the call
  /// with Failure without ticking. Then the tick forward's result is returned, or the sender's
  /// active agent is ticked if none is set. Example: Tick5 calls id 29 with floatParameter 1,
  /// readable through ActiveFloatParameter during the call.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
    BehaveResult aget = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
     case 25:
      if (init) if (AIFStop != null) {
       // This break leaves the whole switch, so the tick forward is skipped.
       if (AIFStop(sender) == BehaveResult.Failure) {
        aget = BehaveResult.Failure;
        break;
       }
      }
      if (ATFStop != null) aget = ATFStop(sender);
      else aget = sender.ActiveAgent.Tick(sender);
      break;
     case 23:
      if (init) if (AIFStartAnimation != null) {
       if (AIFStartAnimation(sender) == BehaveResult.Failure) {
        aget = BehaveResult.Failure;
        break;
       }
      }
      if (ATFStartAnimation != null) aget = ATFStartAnimation(sender);
      else aget = sender.ActiveAgent.Tick(sender);
      break;
     case 29:
      if (init) if (AIFWait != null) {
       if (AIFWait(sender) == BehaveResult.Failure) {
        aget = BehaveResult.Failure;
        break;
       }
      }
      if (ATFWait != null) aget = ATFWait(sender);
      else aget = sender.ActiveAgent.Tick(sender);
      break;
     case 13:
      if (init) if (AIFFlyRandomDir != null) {
       if (AIFFlyRandomDir(sender) == BehaveResult.Failure) {
        aget = BehaveResult.Failure;
        break;
       }
      }
      if (ATFFlyRandomDir != null) aget = ATFFlyRandomDir(sender);
      else aget = sender.ActiveAgent.Tick(sender);
      break;
     case 32:
      if (init) if (DIFDuration != null) {
       if (DIFDuration(sender) == BehaveResult.Failure) {
        aget = BehaveResult.Failure;
        break;
       }
      }
      if (DTFDuration != null) aget = DTFDuration(sender);
      else aget = sender.ActiveAgent.Tick(sender);
      break;
     // Any id not handled above logs an error and fails the leaf.
     default:
       Debug.LogError("Tree evaluation error: Invalid ID: " + id);
       aget = BehaveResult.Failure;
       break;
    }
    // Clears the leaf context so ActiveID reads -1 between calls.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return aget;
  }
  /// <summary>
  /// Runs the reset forward for id if one is set and returns at once; otherwise the sender's active
  /// agent is reset. Unknown ids fall through to the agent reset as well.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
     case 25:
      if (ARFStop != null) {
       ARFStop(sender);
       activeID = -1;
       return;
      }
      break;
     case 23:
      if (ARFStartAnimation != null) {
       ARFStartAnimation(sender);
       activeID = -1;
       return;
      }
      break;
     case 29:
      if (ARFWait != null) {
       ARFWait(sender);
       activeID = -1;
       return;
      }
      break;
     case 13:
      if (ARFFlyRandomDir != null) {
       ARFFlyRandomDir(sender);
       activeID = -1;
       return;
      }
      break;
     case 32:
      if (DRFDuration != null) {
       DRFDuration(sender);
       activeID = -1;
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
  /// Stores the init forward for a known id and returns true; any other id returns false and
  /// nothing is stored. Storing null makes TickAgent skip the init step for that id.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init) {
    switch (id) {
    case 25:
      AIFStop = init;
      break;
    case 23:
      AIFStartAnimation = init;
      break;
    case 29:
      AIFWait = init;
      break;
    case 13:
      AIFFlyRandomDir = init;
      break;
    case 32:
      DIFDuration = init;
      break;
    default:
      return false;
    }
    return true;
  }
  /// <summary>
  /// Same id mapping as SetInitForward; a null tick forward makes TickAgent fall back to the active
  /// agent.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick) {
    switch (id) {
    case 25:
      ATFStop = tick;
      break;
    case 23:
      ATFStartAnimation = tick;
      break;
    case 29:
      ATFWait = tick;
      break;
    case 13:
      ATFFlyRandomDir = tick;
      break;
    case 32:
      DTFDuration = tick;
      break;
    default:
      return false;
    }
    return true;
  }
  /// <summary>
  /// Same id mapping; a null reset forward makes ResetAgent fall back to the active agent's Reset.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset) {
    switch (id) {
    case 25:
      ARFStop = reset;
      break;
    case 23:
      ARFStartAnimation = reset;
      break;
    case 29:
      ARFWait = reset;
      break;
    case 13:
      ARFFlyRandomDir = reset;
      break;
    case 32:
      DRFDuration = reset;
      break;
    default:
      return false;
    }
    return true;
  }
  /// <summary>
  /// Does nothing for a null target; otherwise passes each of the five ids with its name to the
  /// three-argument ReflectForwards overload.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target == null) return;
    ReflectForwards(target, 25, "StopAction");
    ReflectForwards(target, 23, "StartAnimationAction");
    ReflectForwards(target, 29, "WaitAction");
    ReflectForwards(target, 13, "FlyRandomDirAction");
    ReflectForwards(target, 32, "DurationDecorator");
  }
  /// <summary>
  /// Passes each of the 15 forward fields by reference, together with target, to ClearDelegate.
  /// </summary>
  public override void ResetForwards(object target) {
    Debug.ClearDelegate(ref AIFStop, target);
    Debug.ClearDelegate(ref ATFStop, target);
    Debug.ClearDelegate(ref ARFStop, target);
    Debug.ClearDelegate(ref AIFStartAnimation, target);
    Debug.ClearDelegate(ref ATFStartAnimation, target);
    Debug.ClearDelegate(ref ARFStartAnimation, target);
    Debug.ClearDelegate(ref AIFWait, target);
    Debug.ClearDelegate(ref ATFWait, target);
    Debug.ClearDelegate(ref ARFWait, target);
    Debug.ClearDelegate(ref AIFFlyRandomDir, target);
    Debug.ClearDelegate(ref ATFFlyRandomDir, target);
    Debug.ClearDelegate(ref ARFFlyRandomDir, target);
    Debug.ClearDelegate(ref DIFDuration, target);
    Debug.ClearDelegate(ref DTFDuration, target);
    Debug.ClearDelegate(ref DRFDuration, target);
  }
  /// <summary>
  /// Root node: resets the whole tree once the selector ends with Success or Failure, so the next
  /// Tick starts over with a fresh priority choice. Running leaves all progress in place.
  /// </summary>
  BehaveResult Tick0(Tree sender) {
    rst0 = true;
    SetActiveComponent(0);
    switch (Tick1(sender)) {
    case BehaveResult.Success:
      Reset0(sender);
      return BehaveResult.Success;
    case BehaveResult.Failure:
      Reset0(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Reset methods return at once for a node not ticked since its last reset, so a full reset only
  /// touches nodes that ran.
  /// </summary>
  void Reset0(Tree sender) {
    if (!rst0) return;
    Reset1(sender);
    rst0 = false;
  }
  /// <summary>
  /// Priority selector. On its first tick it asks the active agent for the top priority and maps
  /// PriorityOutput1 to the sequence at node 2 and PriorityOutput2 to the one at node 6. Any other
  /// result fails without ticking a child.
  /// </summary>
  BehaveResult Tick1(Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    // init1 turns false once the chosen branch is Running, so later ticks keep that branch instead
    // of choosing again until Reset1 sets it back.
    if (init1)
      switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 2)) {
      case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
        idx1 = 2;
        break;
      case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
        idx1 = 6;
        break;
      case BLBehaviourLibraryPets.PriorityType.Unknown:
        return BehaveResult.Failure;
      default:
        return BehaveResult.Failure;
      }
    BehaveResult t1 = BehaveResult.Failure;
    switch (idx1) {
      case 2:
        t1 = Tick2(sender);
        break;
      case 6:
        t1 = Tick6(sender);
        break;
    }
    switch (t1) {
    case BehaveResult.Success:
      Reset1(sender);
      return BehaveResult.Success;
    case BehaveResult.Failure:
      Reset1(sender);
      return BehaveResult.Failure;
    case BehaveResult.Running:
      init1 = false;
      return BehaveResult.Running;
    default:
      return BehaveResult.Failure;
    }
  }
  /// <summary>
  /// Resets both branches; each one is a no-op if it never ran.
  /// </summary>
  void Reset1(Tree sender) {
    if (!rst1) return;
    init1 = true;
    idx1 = 0;
    Reset2(sender);
    Reset6(sender);
    rst1 = false;
  }
  /// <summary>
  /// Sequence of Stop, StartAnimation "Fly" and Wait 1, resumed at idx2. An idx2 past 2 counts as
  /// already finished and succeeds.
  /// </summary>
  BehaveResult Tick2(Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult t1;
    switch (idx2) {
      case 0:
        t1 = Tick3(sender);
        break;
      case 1:
        t1 = Tick4(sender);
        break;
      case 2:
        t1 = Tick5(sender);
        break;
      default:
        Reset2(sender);
        return BehaveResult.Success;
    }
    switch (t1) {
    case BehaveResult.Success:
      idx2++;
      if (idx2 > 2) {
        Reset2(sender);
        return BehaveResult.Success;
      }
      // idx2 - 1 is the child that just succeeded. After StartAnimation (child 1) the method
      // recurses, so Wait starts in the same tick; after Stop (child 0) it returns Running.
      // Example: Stop succeeds, idx2 becomes 1, Running; next tick StartAnimation succeeds, idx2
      // becomes 2 and Wait is ticked at once.
      switch (idx2 - 1) {
      case 1:
        return Tick2(sender);
      default:
        return BehaveResult.Running;
      }
    case BehaveResult.Failure:
      Reset2(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }
  void Reset2(Tree sender) {
    if (!rst2) return;
    idx2 = 0;
    Reset3(sender);
    Reset4(sender);
    Reset5(sender);
    rst2 = false;
  }
  /// <summary>
  /// Leaf for Stop (id 25). init3 is passed as TickAgent's init flag and turns false while the
  /// action runs, so the init forward fires only at the action's start. Success or failure resets
  /// the leaf so its next run starts fresh.
  /// </summary>
  BehaveResult Tick3(Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    BehaveResult t1 = sender.TickAgent(25, init3, sender, string.Empty, 0f);
    // Set after the call, so LastTickedAction names the leaf that just ran.
    sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
    init3 = !(t1 == BehaveResult.Running);
    if (t1 == BehaveResult.Success) {
      Reset3(sender);
      return BehaveResult.Success;
    } else if (t1 == BehaveResult.Failure) {
      Reset3(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  /// <summary>
  /// Restores the init flag and sends ResetAgent with the same id and parameters used in the tick.
  /// </summary>
  void Reset3(Tree sender) {
    if (!rst3) return;
    init3 = true;
    sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0f);
    rst3 = false;
  }
  /// <summary>
  /// Same leaf pattern as Tick3, for StartAnimation (id 23) with string parameter "Fly".
  /// </summary>
  BehaveResult Tick4(Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult t1 = sender.TickAgent(23, init4, sender, "Fly", 0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
    init4 = !(t1 == BehaveResult.Running);
    if (t1 == BehaveResult.Success) {
      Reset4(sender);
      return BehaveResult.Success;
    } else if (t1 == BehaveResult.Failure) {
      Reset4(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  void Reset4(Tree sender) {
    if (!rst4) return;
    init4 = true;
    sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f);
    rst4 = false;
  }
  /// <summary>
  /// Same leaf pattern, for Wait (id 29) with float parameter 1.
  /// </summary>
  BehaveResult Tick5(Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    BehaveResult t1 = sender.TickAgent(29, init5, sender, string.Empty, 1f);
    sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
    init5 = !(t1 == BehaveResult.Running);
    if (t1 == BehaveResult.Success) {
      Reset5(sender);
      return BehaveResult.Success;
    } else if (t1 == BehaveResult.Failure) {
      Reset5(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  void Reset5(Tree sender) {
    if (!rst5) return;
    init5 = true;
    sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 1f);
    rst5 = false;
  }
  /// <summary>
  /// Second sequence: StartAnimation "Fly", then the Duration decorator around FlyRandomDir, then
  /// Stop.
  /// </summary>
  BehaveResult Tick6(Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    BehaveResult t1;
    switch (idx6) {
      case 0:
        t1 = Tick7(sender);
        break;
      case 1:
        t1 = Tick8(sender);
        break;
      case 2:
        t1 = Tick10(sender);
        break;
      default:
        Reset6(sender);
        return BehaveResult.Success;
    }
    switch (t1) {
    case BehaveResult.Success:
      idx6++;
      if (idx6 > 2) {
        Reset6(sender);
        return BehaveResult.Success;
      }
      // Here child 0 chains: after StartAnimation succeeds, the decorator is ticked in the same
      // call. After the decorator succeeds, Stop waits for the next tick.
      switch (idx6 - 1) {
      case 0:
        return Tick6(sender);
      default:
        return BehaveResult.Running;
      }
    case BehaveResult.Failure:
      Reset6(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }
  void Reset6(Tree sender) {
    if (!rst6) return;
    idx6 = 0;
    Reset7(sender);
    Reset8(sender);
    Reset10(sender);
    rst6 = false;
  }
  /// <summary>
  /// Same leaf pattern as Tick4, but with its own init7 and rst7, so the two StartAnimation leaves
  /// keep independent state.
  /// </summary>
  BehaveResult Tick7(Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    BehaveResult t1 = sender.TickAgent(23, init7, sender, "Fly", 0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
    init7 = !(t1 == BehaveResult.Running);
    if (t1 == BehaveResult.Success) {
      Reset7(sender);
      return BehaveResult.Success;
    } else if (t1 == BehaveResult.Failure) {
      Reset7(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  void Reset7(Tree sender) {
    if (!rst7) return;
    init7 = true;
    sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f);
    rst7 = false;
  }
  /// <summary>
  /// Duration decorator (id 32, float 1.5) around FlyRandomDir, steered by its own result. On
  /// Success it ticks the child and passes on the child's finish. On Running it ticks the child,
  /// and a finished child is reset so it repeats next tick. On Failure the node ends with Success,
  /// letting the sequence move on to Stop.
  /// </summary>
  BehaveResult Tick8(Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    BehaveResult t1 = sender.TickAgent(32, init8, sender, string.Empty, 1.5f);
    sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
    switch (t1) {
    case BehaveResult.Success:
      switch (Tick9(sender)) {
      case BehaveResult.Success:
        Reset8(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset8(sender);
        return BehaveResult.Failure;
      default:
        // init8 is cleared only here and on the Running path, and is set again only by Reset8.
        init8 = false;
        return BehaveResult.Running;
      }
    case BehaveResult.Failure:
      Reset8(sender);
      return BehaveResult.Success;
    default:
      switch (Tick9(sender)) {
      case BehaveResult.Success:
      case BehaveResult.Failure:
        Reset9(sender);
        break;
      }
      init8 = false;
      return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Resets the decorator through ResetAgent, then its FlyRandomDir child.
  /// </summary>
  void Reset8(Tree sender) {
    if (!rst8) return;
    init8 = true;
    sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty, 1.5f);
    Reset9(sender);
    rst8 = false;
  }
  /// <summary>
  /// FlyRandomDir leaf (id 13, float 0.2), ticked only from Tick8.
  /// </summary>
  BehaveResult Tick9(Tree sender) {
    rst9 = true;
    SetActiveComponent(9);
    BehaveResult t1 = sender.TickAgent(13, init9, sender, string.Empty, 0.2f);
    sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir;
    init9 = !(t1 == BehaveResult.Running);
    if (t1 == BehaveResult.Success) {
      Reset9(sender);
      return BehaveResult.Success;
    } else if (t1 == BehaveResult.Failure) {
      Reset9(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  void Reset9(Tree sender) {
    if (!rst9) return;
    init9 = true;
    sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDir, sender, string.Empty, 0.2f);
    rst9 = false;
  }
  /// <summary>
  /// Stop leaf (id 25) that ends the second sequence; same pattern as Tick3 with its own flags.
  /// </summary>
  BehaveResult Tick10(Tree sender) {
    rst10 = true;
    SetActiveComponent(10);
    BehaveResult t1 = sender.TickAgent(25, init10, sender, string.Empty, 0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
    init10 = !(t1 == BehaveResult.Running);
    if (t1 == BehaveResult.Success) {
      Reset10(sender);
      return BehaveResult.Success;
    } else if (t1 == BehaveResult.Failure) {
      Reset10(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  void Reset10(Tree sender) {
    if (!rst10) return;
    init10 = true;
    sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0f);
    rst10 = false;
  }
}

/*
 * Runs a fixed behaviour tree on the Behave runtime. The public Tick enters Tick0, and nested
 * TickN/ResetN pairs walk two priority selectors, three sequences and one decorator; each of the
 * nine leaves calls sender.TickAgent with an action or decorator id plus a string and float
 * argument. TickAgent sends that id to a delegate set through SetInitForward, SetTickForward or
 * SetResetForward (or bound by ReflectForwards), and falls back to sender.ActiveAgent when none is
 * set. Progress between ticks lives in the idxN, initN and rstN fields, so a node that returned
 * Running resumes at the same child on the next Tick. A Reset asked for during a Tick waits until
 * that Tick has returned.
 */
using Behave.Runtime;
public class BTBehaviourLibraryT16 : Behave.Runtime.Tree {
  /// <summary>
  /// The active* fields hold the context of the call in progress and are exposed through the
  /// matching properties. Tick sets activeAgent and activeData, and TickAgent sets the id, string
  /// and float, so forward delegates can read them. Each is cleared again before its call returns.
  /// </summary>
  private float activeFloatParameter;
  private Behave.Runtime.IAgent activeAgent;
  private object activeData;
  private Behave.Runtime.Tree activeReferenceTree;
  private float lastTickTime;
  private int lastTicked;
  /// <summary>
  /// tickActive is true only inside Tick. Reset checks it and sets resetRequest instead of
  /// resetting mid-evaluation; Tick then performs that reset after Tick0 has returned.
  /// </summary>
  private bool tickActive;
  private bool resetRequest;
  /// <summary>
  /// Holds the init argument of the TickAgent call in progress, exposed as TickInit.
  /// </summary>
  private bool init;
  /// <summary>
  /// Each action or decorator has an init, a tick and a reset delegate. A null delegate means
  /// TickAgent or ResetAgent falls back to the agent's own Tick or Reset.
  /// </summary>
  private Behave.Runtime.TickForward AIFStop;
  private Behave.Runtime.TickForward ATFStop;
  private Behave.Runtime.ResetForward ARFStop;
  private Behave.Runtime.TickForward AIFWait;
  private Behave.Runtime.TickForward ATFWait;
  private Behave.Runtime.ResetForward ARFWait;
  private Behave.Runtime.TickForward AIFStartAnimation;
  private Behave.Runtime.TickForward ATFStartAnimation;
  private Behave.Runtime.ResetForward ARFStartAnimation;
  private Behave.Runtime.TickForward AIFWalkRandomDir;
  private Behave.Runtime.TickForward ATFWalkRandomDir;
  private Behave.Runtime.ResetForward ARFWalkRandomDir;
  private Behave.Runtime.TickForward DIFDuration;
  private Behave.Runtime.TickForward DTFDuration;
  private Behave.Runtime.ResetForward DRFDuration;
  /// <summary>
  /// Holds -1 until the first node is ticked; afterwards it holds the index of the node most
  /// recently entered by SetActiveComponent.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
  private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
  private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
  /// <summary>
  /// Per-node state, numbered by component index. idxN is the child a selector or sequence is on.
  /// rstN marks a node ticked since its last reset, so ResetN can skip untouched subtrees. initN
  /// tells a node or leaf that its next tick is a fresh start.
  /// </summary>
  private int idx0;
  private bool rst0;
  private bool init0 = true;
  private int idx1;
  private bool rst1;
  private bool init1 = true;
  private int idx2;
  private bool rst2;
  private bool rst3;
  private bool init3 = true;
  private bool rst4;
  private bool init4 = true;
  private bool rst5;
  private bool init5 = true;
  private int idx6;
  private bool rst6;
  private bool rst7;
  private bool init7 = true;
  private bool rst8;
  private bool init8 = true;
  private bool rst9;
  private bool init9 = true;
  private int idx10;
  private bool rst10;
  private bool rst11;
  private bool init11 = true;
  private bool rst12;
  private bool init12 = true;
  private bool rst13;
  private bool init13 = true;
  private bool rst14;
  private bool init14 = true;
  /// <summary>
  /// Initialises the runtime and the base tree for the agent. When reflectAgent is true it also
  /// binds forward delegates found on the agent object.
  /// </summary>
  internal BTBehaviourLibraryT16(Behave.Runtime.IAgent agent, bool reflectAgent) {
    Behave.Runtime.Core.Init();
    base.Init(agent);
    if (reflectAgent) {
      this.ReflectForwards(agent);
    }
  }
  internal BTBehaviourLibraryT16(Behave.Runtime.IAgent agent) : this(agent, true) {
  }
  /// <summary>
  /// Initialises the runtime only; base.Init is not called and no delegates are bound here.
  /// </summary>
  internal BTBehaviourLibraryT16() {
    Behave.Runtime.Core.Init();
  }
  public override System.Type LibraryActions {
    get {
      return typeof(BLBehaviourLibrary.ActionType);
    }
  }
  public override bool TickActive {
    get {
      return this.tickActive;
    }
  }
  public override int ActiveContext {
    get {
      return ((int)(this.activeContext));
    }
    set {
      this.activeContext = ((BLBehaviourLibrary.ContextType)(value));
    }
  }
  /// <summary>
  /// Returns a fixed value of 3 that this class does not use itself.
  /// </summary>
  public override float Frequency {
    get {
      return 3F;
    }
  }
  public override int ActiveID {
    get {
      return this.activeID;
    }
  }
  public override string ActiveStringParameter {
    get {
      return this.activeStringParameter;
    }
  }
  public override float ActiveFloatParameter {
    get {
      return this.activeFloatParameter;
    }
  }
  public override Behave.Runtime.IAgent ActiveAgent {
    get {
      return this.activeAgent;
    }
  }
  public override object ActiveData {
    get {
      return this.activeData;
    }
  }
  public override int LastTicked {
    get {
      return this.lastTicked;
    }
  }
  /// <summary>
  /// Writing the action also overwrites lastTicked. Because the decorator setter writes the same
  /// field, LastTicked holds whichever of the two was set most recently.
  /// </summary>
  public override int LastTickedAction {
    get {
      return ((int)(this.lastTickedAction));
    }
    set {
      this.lastTickedAction = ((BLBehaviourLibrary.ActionType)(value));
      this.lastTicked = ((int)(this.lastTickedAction));
    }
  }
  public override int LastTickedDecorator {
    get {
      return ((int)(this.lastTickedDecorator));
    }
    set {
      this.lastTickedDecorator = ((BLBehaviourLibrary.DecoratorType)(value));
      this.lastTicked = ((int)(this.lastTickedDecorator));
    }
  }
  public override float LastTickTime {
    get {
      return this.lastTickTime;
    }
  }
  public override string Name {
    get {
      return "MOB/GolemWander";
    }
  }
  public override string ToString() {
    return this.Name;
  }
  public override int ActiveComponent {
    get {
      return this.activeComponent;
    }
  }
  public override bool TickInit {
    get {
      return this.init;
    }
  }
  public override Behave.Runtime.Tree ActiveReferenceTree {
    get {
      return this.activeReferenceTree;
    }
  }
  /// <summary>
  /// Returns a fixed 93 that this class does not use itself.
  /// </summary>
  public override int DataSize {
    get {
      return 93;
    }
  }
  public override bool DebugAvailable {
    get {
      return false;
    }
  }
  public override byte[] AssetData {
    get {
      return null;
    }
  }
  /// <summary>
  /// The getter returns true and assignments are discarded.
  /// </summary>
  public override bool Plugged {
    get {
      return true;
    }
    set {
    }
  }
  /// <summary>
  /// Each TickN calls this on entry, so ActiveComponent names the deepest node currently being
  /// evaluated. activeReferenceTree is assigned nowhere else in this class, so it stays null.
  /// </summary>
  private void SetActiveComponent(int id) {
    this.activeComponent = id;
    this.activeReferenceTree = null;
  }
  /// <summary>
  /// Publishes the agent, data and time for the length of one evaluation from the root, then clears
  /// them so nothing leaks into calls between ticks.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    this.tickActive = true;
    this.activeAgent = agent;
    this.activeData = data;
    this.lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult result = this.Tick0(sender);
    this.activeData = null;
    this.activeAgent = null;
    this.tickActive = false;
    // Carries out a Reset that arrived while Tick0 was running. It runs with the same agent,
    // sender and data this Tick received.
    if (this.resetRequest) {
      this.Reset(agent, sender, data);
    }
    return result;
  }
  /// <summary>
  /// Resets the whole tree by cascading from Reset0. The rstN guards restrict this to nodes that
  /// were ticked since their last reset. The last-ticked ids and the context return to Unknown
  /// afterwards.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    // Deferred because resetting idx and init fields while TickN methods are on the stack would
    // corrupt the evaluation in progress.
    if (this.tickActive) {
      this.resetRequest = true;
      return;
    }
    this.resetRequest = false;
    this.activeAgent = agent;
    this.activeData = data;
    this.Reset0(sender);
    this.activeData = null;
    this.activeAgent = null;
    this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
  }
  /// <summary>
  /// Dispatches a leaf or decorator id to its forward delegates. For each id the init forward runs
  /// first only when init is true. If it returns Running, that is the result and the tick forward
  /// is skipped for this call. If it returns Success or Failure, the tick forward runs in the same
  /// call. With no tick forward, the agent's Tick decides.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
    this.activeID = id;
    this.init = init;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id) {
      case ((int)(BLBehaviourLibrary.ActionType.Stop)):
        // Example: with init true and AIFStop returning Success, ATFStop is also called and its
        // result is returned. With init false, AIFStop is not called at all.
        if ((init && (this.AIFStop != null)) && (this.AIFStop(sender) == BehaveResult.Running)) {
          result = BehaveResult.Running;
        } else if (this.ATFStop != null) {
          result = this.ATFStop(sender);
        } else {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case ((int)(BLBehaviourLibrary.ActionType.StartAnimation)):
        if ((init && (this.AIFStartAnimation != null)) && (this.AIFStartAnimation(sender) == BehaveResult.Running)) {
          result = BehaveResult.Running;
        } else if (this.ATFStartAnimation != null) {
          result = this.ATFStartAnimation(sender);
        } else {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case ((int)(BLBehaviourLibrary.ActionType.Wait)):
        if ((init && (this.AIFWait != null)) && (this.AIFWait(sender) == BehaveResult.Running)) {
          result = BehaveResult.Running;
        } else if (this.ATFWait != null) {
          result = this.ATFWait(sender);
        } else {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case ((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)):
        if ((init && (this.AIFWalkRandomDir != null)) && (this.AIFWalkRandomDir(sender) == BehaveResult.Running)) {
          result = BehaveResult.Running;
        } else if (this.ATFWalkRandomDir != null) {
          result = this.ATFWalkRandomDir(sender);
        } else {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case ((int)(BLBehaviourLibrary.DecoratorType.Duration)):
        if ((init && (this.DIFDuration != null)) && (this.DIFDuration(sender) == BehaveResult.Running)) {
          result = BehaveResult.Running;
        } else if (this.DTFDuration != null) {
          result = this.DTFDuration(sender);
        } else {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      // An id without a case is logged and treated as Failure, so the calling leaf resets itself.
      default:
        Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
        result = BehaveResult.Failure;
        break;
    }
    // Clears the per-call context so ActiveID reads -1 outside a TickAgent call.
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0F;
    return result;
  }
  /// <summary>
  /// Routes a reset for an id to its reset forward when one is registered, returning right after
  /// that call. Otherwise, including for unknown ids, it falls through to the agent's Reset.
  /// </summary>
  public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    this.activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id) {
      case ((int)(BLBehaviourLibrary.ActionType.Stop)):
        if (this.ARFStop != null) {
          this.ARFStop(sender);
          this.activeID = -1;
          return;
        }
        break;
      case ((int)(BLBehaviourLibrary.ActionType.Wait)):
        if (this.ARFWait != null) {
          this.ARFWait(sender);
          this.activeID = -1;
          return;
        }
        break;
      case ((int)(BLBehaviourLibrary.ActionType.StartAnimation)):
        if (this.ARFStartAnimation != null) {
          this.ARFStartAnimation(sender);
          this.activeID = -1;
          return;
        }
        break;
      case ((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)):
        if (this.ARFWalkRandomDir != null) {
          this.ARFWalkRandomDir(sender);
          this.activeID = -1;
          return;
        }
        break;
      case ((int)(BLBehaviourLibrary.DecoratorType.Duration)):
        if (this.DRFDuration != null) {
          this.DRFDuration(sender);
          this.activeID = -1;
          return;
        }
        break;
    }
    sender.ActiveAgent.Reset(sender);
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0F;
  }
  /// <summary>
  /// Stores the delegate for the given id and returns true. Unknown ids leave every field unchanged
  /// and return false. Passing null clears that slot, which brings back the agent fallback.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
    switch (id) {
      case ((int)(BLBehaviourLibrary.ActionType.Stop)):
        this.AIFStop = init;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.Wait)):
        this.AIFWait = init;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.StartAnimation)):
        this.AIFStartAnimation = init;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)):
        this.AIFWalkRandomDir = init;
        return true;
      case ((int)(BLBehaviourLibrary.DecoratorType.Duration)):
        this.DIFDuration = init;
        return true;
      default:
        return false;
    }
  }
  /// <summary>
  /// Same id mapping as SetInitForward, but it fills the tick-forward slots.
  /// </summary>
  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
    switch (id) {
      case ((int)(BLBehaviourLibrary.ActionType.Stop)):
        this.ATFStop = tick;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.Wait)):
        this.ATFWait = tick;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.StartAnimation)):
        this.ATFStartAnimation = tick;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)):
        this.ATFWalkRandomDir = tick;
        return true;
      case ((int)(BLBehaviourLibrary.DecoratorType.Duration)):
        this.DTFDuration = tick;
        return true;
      default:
        return false;
    }
  }
  /// <summary>
  /// Same id mapping as SetInitForward, but it fills the reset-forward slots.
  /// </summary>
  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
    switch (id) {
      case ((int)(BLBehaviourLibrary.ActionType.Stop)):
        this.ARFStop = reset;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.Wait)):
        this.ARFWait = reset;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.StartAnimation)):
        this.ARFStartAnimation = reset;
        return true;
      case ((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)):
        this.ARFWalkRandomDir = reset;
        return true;
      case ((int)(BLBehaviourLibrary.DecoratorType.Duration)):
        this.DRFDuration = reset;
        return true;
      default:
        return false;
    }
  }
  /// <summary>
  /// Passes each of the five ids with a member name to the base class. A null target does nothing.
  /// </summary>
  public override void ReflectForwards(object target) {
    if ((target != null)) {
      base.ReflectForwards(target, ((int)(BLBehaviourLibrary.ActionType.Stop)), "StopAction");
      base.ReflectForwards(target, ((int)(BLBehaviourLibrary.ActionType.Wait)), "WaitAction");
      base.ReflectForwards(target, ((int)(BLBehaviourLibrary.ActionType.StartAnimation)), "StartAnimationAction");
      base.ReflectForwards(target, ((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)), "WalkRandomDirAction");
      base.ReflectForwards(target, ((int)(BLBehaviourLibrary.DecoratorType.Duration)), "DurationDecorator");
    }
  }
  /// <summary>
  /// Hands every delegate slot by reference, together with target, to Resources.ClearDelegate so
  /// the runtime can clear entries tied to that target.
  /// </summary>
  public override void ResetForwards(object target) {
    Behave.Runtime.Resources.ClearDelegate(ref this.AIFStop, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ATFStop, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ARFStop, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.AIFWait, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ATFWait, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ARFWait, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.AIFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ATFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ARFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.AIFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ATFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.ARFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.DIFDuration, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.DTFDuration, target);
    Behave.Runtime.Resources.ClearDelegate(ref this.DRFDuration, target);
  }
  /// <summary>
  /// Root priority selector. It chooses between the subtree at node 1 and the one at node 10, and
  /// it only chooses again after the chosen child has finished.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
    this.rst0 = true;
    this.SetActiveComponent(0);
    // Selection runs only on a fresh start. While a child keeps returning Running, init0 stays
    // false and the same child continues. The int array is passed to SelectTopPriority unchanged
    // and interpreted there.
    if (this.init0) {
      int priorityGroup_0 = sender.ActiveAgent.SelectTopPriority(sender, new int[] {
              0,
              1,
              0,
              1,
              0,
              2});
      switch (priorityGroup_0) {
        case ((int)(BLBehaviourLibrary.PriorityType.PriorityOutput1)):
          this.idx0 = 1;
          break;
        case ((int)(BLBehaviourLibrary.PriorityType.PriorityOutput2)):
          this.idx0 = 10;
          break;
        // A selection of Unknown or any other output fails the root without ticking a child.
        case ((int)(BLBehaviourLibrary.PriorityType.Unknown)):
          return BehaveResult.Failure;
        default:
          return BehaveResult.Failure;
      }
    }
    BehaveResult result = Behave.Runtime.BehaveResult.Failure;
    // Any idx0 other than 1 or 10 leaves result as Failure.
    switch (this.idx0) {
      case 1:
        result = this.Tick1(sender);
        break;
      case 10:
        result = this.Tick10(sender);
        break;
    }
    switch (result) {
      case BehaveResult.Success:
        this.Reset0(sender);
        return Behave.Runtime.BehaveResult.Success;
      case BehaveResult.Failure:
        this.Reset0(sender);
        return Behave.Runtime.BehaveResult.Failure;
      // Keeping init0 false pins the chosen branch until it ends with Success or Failure.
      case BehaveResult.Running:
        this.init0 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    return Behave.Runtime.BehaveResult.Failure;
  }
  /// <summary>
  /// Puts the selector back to a fresh start and resets both child subtrees. Their own rst guards
  /// make this cheap when a child never ran.
  /// </summary>
  private void Reset0(Behave.Runtime.Tree sender) {
    if (!this.rst0) {
      return;
    }
    this.init0 = true;
    this.idx0 = 0;
    this.Reset1(sender);
    this.Reset10(sender);
    this.rst0 = false;
  }
  /// <summary>
  /// Second priority selector, with the same pattern as Tick0. It picks between the sequence at
  /// node 2 and the sequence at node 6.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
    this.rst1 = true;
    this.SetActiveComponent(1);
    if (this.init1) {
      int priorityGroup_1 = sender.ActiveAgent.SelectTopPriority(sender, new int[] {
              0,
              1,
              0,
              1,
              2,
              9,
              10,
              11});
      switch (priorityGroup_1) {
        case ((int)(BLBehaviourLibrary.PriorityType.PriorityOutput1)):
          this.idx1 = 2;
          break;
        case ((int)(BLBehaviourLibrary.PriorityType.PriorityOutput2)):
          this.idx1 = 6;
          break;
        case ((int)(BLBehaviourLibrary.PriorityType.Unknown)):
          return BehaveResult.Failure;
        default:
          return BehaveResult.Failure;
      }
    }
    BehaveResult result = Behave.Runtime.BehaveResult.Failure;
    switch (this.idx1) {
      case 2:
        result = this.Tick2(sender);
        break;
      case 6:
        result = this.Tick6(sender);
        break;
    }
    switch (result) {
      case BehaveResult.Success:
        this.Reset1(sender);
        return Behave.Runtime.BehaveResult.Success;
      case BehaveResult.Failure:
        this.Reset1(sender);
        return Behave.Runtime.BehaveResult.Failure;
      case BehaveResult.Running:
        this.init1 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    return Behave.Runtime.BehaveResult.Failure;
  }
  private void Reset1(Behave.Runtime.Tree sender) {
    if (!this.rst1) {
      return;
    }
    this.init1 = true;
    this.idx1 = 0;
    this.Reset2(sender);
    this.Reset6(sender);
    this.rst1 = false;
  }
  /// <summary>
  /// Sequence of Stop, StartAnimation "idle" and Wait 7. On success it moves straight on to the
  /// next child in the same tick, so several children can finish in one Tick. Only a Running child
  /// ends the tick early.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
    this.rst2 = true;
    this.SetActiveComponent(2);
    BehaveResult result;
    switch (this.idx2) {
      case 0:
        result = this.Tick3(sender);
        break;
      case 1:
        result = this.Tick4(sender);
        break;
      case 2:
        result = this.Tick5(sender);
        break;
      // idx2 above 2 means the sequence has already completed. It resets and reports Success.
      default:
        this.Reset2(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    switch (result) {
      case BehaveResult.Success:
        // Example: Stop succeeds with idx2 at 0. idx2 becomes 1 and Tick2 recurses to
        // StartAnimation. If that succeeds, idx2 becomes 2 and Wait runs. When Wait succeeds, idx2
        // reaches 3 and the whole sequence returns Success.
        this.idx2++;
        if (this.idx2 >= 3) {
          this.Reset2(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        // idx2 minus 1 is the child that just succeeded. Recursion re-enters Tick2, which ticks
        // the next child.
        switch (this.idx2 - 1) {
          case 0:
            return this.Tick2(sender);
          case 1:
            return this.Tick2(sender);
        }
        return Behave.Runtime.BehaveResult.Running;
      // One failed child fails the whole sequence and rewinds it to the first child.
      case BehaveResult.Failure:
        this.Reset2(sender);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  /// <summary>
  /// Rewinds the sequence to its first child and resets all three leaves. Leaves that never ran are
  /// skipped by their rst guards.
  /// </summary>
  private void Reset2(Behave.Runtime.Tree sender) {
    if (!this.rst2) {
      return;
    }
    this.idx2 = 0;
    this.Reset3(sender);
    this.Reset4(sender);
    this.Reset5(sender);
    this.rst2 = false;
  }
  /// <summary>
  /// Leaf that ticks Stop through sender.TickAgent with no string and a float of 0. It also records
  /// Stop as the last ticked action.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
    this.rst3 = true;
    this.SetActiveComponent(3);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.Stop)), this.init3, sender, string.Empty, 0F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.Stop));
    // init3 stays false while Stop is Running, so later ticks skip the init forward. Any finished
    // result makes the next call a fresh start again.
    this.init3 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset3(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset3(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  /// <summary>
  /// Passes the same id and arguments to ResetAgent that the tick used, so the reset forward sees
  /// matching parameters.
  /// </summary>
  private void Reset3(Behave.Runtime.Tree sender) {
    if (!this.rst3) {
      return;
    }
    this.init3 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.Stop)), sender, string.Empty, 0F);
    this.rst3 = false;
  }
  /// <summary>
  /// Leaf that starts the "idle" animation. The init handling and reset pattern are the same as in
  /// Tick3.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
    this.rst4 = true;
    this.SetActiveComponent(4);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.StartAnimation)), this.init4, sender, "idle", 0F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.StartAnimation));
    this.init4 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset4(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset4(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset4(Behave.Runtime.Tree sender) {
    if (!this.rst4) {
      return;
    }
    this.init4 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.StartAnimation)), sender, "idle", 0F);
    this.rst4 = false;
  }
  /// <summary>
  /// Leaf that runs Wait with a float argument of 7. While it returns Running, the sequence at node
  /// 2 stays on this child.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
    this.rst5 = true;
    this.SetActiveComponent(5);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.Wait)), this.init5, sender, string.Empty, 7F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.Wait));
    this.init5 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset5(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset5(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset5(Behave.Runtime.Tree sender) {
    if (!this.rst5) {
      return;
    }
    this.init5 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.Wait)), sender, string.Empty, 7F);
    this.rst5 = false;
  }
  /// <summary>
  /// Sequence with the same structure as Tick2: Stop, StartAnimation "idle2", then Wait 1.5.
  /// Children that succeed are chained within one tick.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
    this.rst6 = true;
    this.SetActiveComponent(6);
    BehaveResult result;
    switch (this.idx6) {
      case 0:
        result = this.Tick7(sender);
        break;
      case 1:
        result = this.Tick8(sender);
        break;
      case 2:
        result = this.Tick9(sender);
        break;
      default:
        this.Reset6(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    switch (result) {
      case BehaveResult.Success:
        this.idx6++;
        if (this.idx6 >= 3) {
          this.Reset6(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        // idx6 minus 1 is the child that just succeeded; recursion ticks the next child
        // immediately.
        switch (this.idx6 - 1) {
          case 0:
            return this.Tick6(sender);
          case 1:
            return this.Tick6(sender);
        }
        return Behave.Runtime.BehaveResult.Running;
      case BehaveResult.Failure:
        this.Reset6(sender);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset6(Behave.Runtime.Tree sender) {
    if (!this.rst6) {
      return;
    }
    this.idx6 = 0;
    this.Reset7(sender);
    this.Reset8(sender);
    this.Reset9(sender);
    this.rst6 = false;
  }
  /// <summary>
  /// Leaf that ticks Stop as the first step of the node-6 sequence.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
    this.rst7 = true;
    this.SetActiveComponent(7);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.Stop)), this.init7, sender, string.Empty, 0F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.Stop));
    this.init7 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset7(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset7(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset7(Behave.Runtime.Tree sender) {
    if (!this.rst7) {
      return;
    }
    this.init7 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.Stop)), sender, string.Empty, 0F);
    this.rst7 = false;
  }
  /// <summary>
  /// Leaf that starts the "idle2" animation.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
    this.rst8 = true;
    this.SetActiveComponent(8);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.StartAnimation)), this.init8, sender, "idle2", 0F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.StartAnimation));
    this.init8 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset8(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset8(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset8(Behave.Runtime.Tree sender) {
    if (!this.rst8) {
      return;
    }
    this.init8 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.StartAnimation)), sender, "idle2", 0F);
    this.rst8 = false;
  }
  /// <summary>
  /// Leaf that runs Wait with 1.5 as its float argument.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
    this.rst9 = true;
    this.SetActiveComponent(9);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.Wait)), this.init9, sender, string.Empty, 1.5F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.Wait));
    this.init9 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset9(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset9(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset9(Behave.Runtime.Tree sender) {
    if (!this.rst9) {
      return;
    }
    this.init9 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.Wait)), sender, string.Empty, 1.5F);
    this.rst9 = false;
  }
  /// <summary>
  /// Sequence of StartAnimation "walk", the Duration decorator at node 12, and Stop. Unlike Tick2
  /// and Tick6 it does not recurse after a success. Each finished child makes the sequence return
  /// Running, so the next child starts on the following Tick.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
    this.rst10 = true;
    this.SetActiveComponent(10);
    BehaveResult result;
    switch (this.idx10) {
      case 0:
        result = this.Tick11(sender);
        break;
      case 1:
        result = this.Tick12(sender);
        break;
      case 2:
        result = this.Tick14(sender);
        break;
      default:
        this.Reset10(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    switch (result) {
      case BehaveResult.Success:
        this.idx10++;
        if (this.idx10 >= 3) {
          this.Reset10(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        // Example: "walk" succeeds on one tick, so idx10 becomes 1 and the result is Running. Node
        // 12 starts on the next tick, and Stop runs on the tick after node 12 succeeds.
        return Behave.Runtime.BehaveResult.Running;
      case BehaveResult.Failure:
        this.Reset10(sender);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset10(Behave.Runtime.Tree sender) {
    if (!this.rst10) {
      return;
    }
    this.idx10 = 0;
    this.Reset11(sender);
    this.Reset12(sender);
    this.Reset14(sender);
    this.rst10 = false;
  }
  /// <summary>
  /// Leaf that starts the "walk" animation.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
    this.rst11 = true;
    this.SetActiveComponent(11);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.StartAnimation)), this.init11, sender, "walk", 0F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.StartAnimation));
    this.init11 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset11(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset11(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset11(Behave.Runtime.Tree sender) {
    if (!this.rst11) {
      return;
    }
    this.init11 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.StartAnimation)), sender, "walk", 0F);
    this.rst11 = false;
  }
  /// <summary>
  /// Duration decorator around the WalkRandomDir leaf, with 1.5 as the decorator's float argument.
  /// The decorator result decides how the child is used. On Success the child is ticked once and
  /// its result passes through. On Failure the decorator ends the node with Success. While Running,
  /// the child is ticked and restarted each time it finishes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
    this.rst12 = true;
    this.SetActiveComponent(12);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.DecoratorType.Duration)), this.init12, sender, string.Empty, 1.5F);
    sender.LastTickedDecorator = ((int)(BLBehaviourLibrary.DecoratorType.Duration));
    switch (result) {
      case BehaveResult.Success:
        // A finished child ends the decorator node with the child's own result. A Running child
        // keeps the node Running.
        switch (this.Tick13(sender)) {
          case BehaveResult.Success:
            this.Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        this.init12 = false;
        return Behave.Runtime.BehaveResult.Running;
      // A Failure from the decorator resets the node and is reported upward as Success, so the
      // Stop step of the node-10 sequence still runs.
      case BehaveResult.Failure:
        this.Reset12(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    // While the decorator is Running, a child that finishes is reset so it starts fresh on the
    // next tick. Its result is not propagated.
    switch (this.Tick13(sender)) {
      case BehaveResult.Success:
      case BehaveResult.Failure:
        this.Reset13(sender);
        break;
    }
    this.init12 = false;
    return Behave.Runtime.BehaveResult.Running;
  }
  /// <summary>
  /// Resets the decorator through ResetAgent with its 1.5 argument, then resets the wrapped leaf.
  /// </summary>
  private void Reset12(Behave.Runtime.Tree sender) {
    if (!this.rst12) {
      return;
    }
    this.init12 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.DecoratorType.Duration)), sender, string.Empty, 1.5F);
    this.Reset13(sender);
    this.rst12 = false;
  }
  /// <summary>
  /// Leaf that runs WalkRandomDir with a float argument of 0.3. Its results reach the node-10
  /// sequence only as described in Tick12.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
    this.rst13 = true;
    this.SetActiveComponent(13);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)), this.init13, sender, string.Empty, 0.3F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.WalkRandomDir));
    this.init13 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset13(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset13(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  private void Reset13(Behave.Runtime.Tree sender) {
    if (!this.rst13) {
      return;
    }
    this.init13 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.WalkRandomDir)), sender, string.Empty, 0.3F);
    this.rst13 = false;
  }
  /// <summary>
  /// Leaf that ticks Stop as the last step of the node-10 sequence. Its Success completes that
  /// sequence and, through it, the selector branches above.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
    this.rst14 = true;
    this.SetActiveComponent(14);
    BehaveResult result = sender.TickAgent(((int)(BLBehaviourLibrary.ActionType.Stop)), this.init14, sender, string.Empty, 0F);
    sender.LastTickedAction = ((int)(BLBehaviourLibrary.ActionType.Stop));
    this.init14 = (result != BehaveResult.Running);
    if ((result == BehaveResult.Success)) {
      this.Reset14(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if ((result == BehaveResult.Failure)) {
      this.Reset14(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  /// <summary>
  /// Same reset pattern as Reset3, applied to the Stop leaf at node 14.
  /// </summary>
  private void Reset14(Behave.Runtime.Tree sender) {
    if (!this.rst14) {
      return;
    }
    this.init14 = true;
    sender.ResetAgent(((int)(BLBehaviourLibrary.ActionType.Stop)), sender, string.Empty, 0F);
    this.rst14 = false;
  }
}

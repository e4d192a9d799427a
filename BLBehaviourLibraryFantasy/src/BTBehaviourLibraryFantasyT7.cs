/*
 * Runs a fixed behaviour tree named FANTASY/GoblinChase as nested sequences. It first runs the
 * StartAnimation action with "walk" and SeekTarget, then Stop, one of six animations picked by
 * agent priority, and Attack. Each node is a TickN/ResetN pair with its own index, reset and init
 * fields, so a node that returns Running resumes at the same child on the next Tick. Leaves call
 * sender.TickAgent with an action ID and parameters, and TickAgent sends that to delegates bound
 * by ReflectForwards or the Set*Forward methods, or else to the agent's own Tick. A Reset
 * requested while a tick is running waits until the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT7 : Tree
{
  /// <summary>
  /// Per-call context read through the Active* properties. Tick, Reset, TickAgent and ResetAgent
  /// fill these in before dispatching and clear them afterwards, so code called during a dispatch
  /// can see the current agent, data, action ID and parameters.
  /// </summary>
  float activeFloatParameter = 0f;
  IAgent activeAgent = null;
  object activeData = null;
  Tree activeReferenceTree = null;
  float lastTickTime = 0f;
  /// <summary>
  /// Holds whichever of the last-ticked action or decorator was assigned most recently, because
  /// both setters overwrite it.
  /// </summary>
  int lastTicked;
  /// <summary>
  /// tickActive is true only while Tick0 runs. resetRequest records a Reset that arrived during
  /// that time so it can run after the tick.
  /// </summary>
  bool tickActive = false;
  bool resetRequest = false;
  int activeComponent = -1;
  int activeID = -1;
  string activeStringParameter = string.Empty;
  BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
  BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
  BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
  /// <summary>
  /// Init flag of the current TickAgent call, exposed as TickInit.
  /// </summary>
  bool init;
  /// <summary>
  /// Three forward slots per action: init (AIF), tick (ATF) and reset (ARF), for the action IDs 13,
  /// 11, 9 and 2.
  /// </summary>
  TickForward AIFStop = null;
  TickForward ATFStop = null;
  ResetForward ARFStop = null;
  TickForward AIFStartAnimation = null;
  TickForward ATFStartAnimation = null;
  ResetForward ARFStartAnimation = null;
  TickForward AIFSeekTarget = null;
  TickForward ATFSeekTarget = null;
  ResetForward ARFSeekTarget = null;
  TickForward AIFAttack = null;
  TickForward ATFAttack = null;
  ResetForward ARFAttack = null;
  /// <summary>
  /// Node state: idxN is the current child of sequence or selector N, rstN is true once node N has
  /// been ticked since its last reset, and initN is true when leaf or selector N should start fresh
  /// on its next tick.
  /// </summary>
  int idx0 = 0;
  bool rst0;
  bool init2 = true;
  int idx1 = 0;
  bool rst1;
  bool init3 = true;
  bool rst2;
  bool rst3;
  bool init5 = true;
  bool init6 = true;
  int idx4 = 0;
  bool rst4;
  bool init7 = true;
  bool init8 = true;
  bool init9 = true;
  bool init10 = true;
  bool init11 = true;
  bool init12 = true;
  bool rst5;
  int idx6 = 0;
  bool rst6;
  bool rst7;
  bool rst8;
  bool rst9;
  bool rst10;
  bool rst11;
  bool rst12;
  bool init13 = true;
  bool rst13;
  
  /// <summary>
  /// Core.Init runs before Init(agent). With reflectAgent true, forwards for all four actions are
  /// then bound from the agent object through ReflectForwards.
  /// </summary>
  internal BTBehaviourLibraryFantasyT7(IAgent agent, bool reflectAgent) : base()
  {
    Core.Init();
    
    Init(agent);
    if (reflectAgent) ReflectForwards(agent);
  }
  
  internal BTBehaviourLibraryFantasyT7(IAgent agent) : this(agent, true)
  {
  }
  
  /// <summary>
  /// Skips Init and forward binding. Until forwards are set, TickAgent falls back to
  /// sender.ActiveAgent.Tick for every action.
  /// </summary>
  internal BTBehaviourLibraryFantasyT7() : base()
  {
    Core.Init();
    
  }
  
  public override System.Type LibraryActions
  {
    get { return typeof(BLBehaviourLibraryFantasy.ActionType); }
  }
  
  public override bool TickActive
  {
    get {  return tickActive; }
  }
  
  public override int ActiveContext
  {
    get { return (int)activeContext; }
    set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; }
  }
  
  public override float Frequency
  {
    get { return 1.000000f; }
  }
  
  public override int ActiveID
  {
    get {  return activeID; }
  }
  
  public override string ActiveStringParameter
  {
    get {  return activeStringParameter; }
  }
  
  public override float ActiveFloatParameter
  {
    get {  return activeFloatParameter; }
  }
  
  public override IAgent ActiveAgent
  {
    get {  return activeAgent; }
  }
  
  public override object ActiveData
  {
    get {  return activeData; }
  }
  
  public override int LastTicked
  {
    get {  return lastTicked; }
  }
  
  /// <summary>
  /// Setting either last-ticked action or decorator also sets lastTicked, so LastTicked reports
  /// whichever of the two was set last.
  /// </summary>
  public override int LastTickedAction
  {
    get { return (int)lastTickedAction; }
    set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; }
  }
  
  public override int LastTickedDecorator
  {
    get { return (int)lastTickedDecorator; }
    set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
  }
  
  public override float LastTickTime
  {
    get {  return lastTickTime; }
  }
  
  public override string Name
  {
    get { return "FANTASY/GoblinChase"; }
  }
  
  public override string ToString()
  {
    return Name;
  }
  
  public override int ActiveComponent
  {
    get {  return activeComponent; }
  }
  
  public override bool TickInit
  {
    get {  return init; }
  }
  
  public override Tree ActiveReferenceTree
  {
    get {  return activeReferenceTree; }
  }
  
  public override int DataSize
  {
    get { return 84; }
  }
  
  public override bool DebugAvailable
  {
    get { return false; }
  }
  
  public override byte[] AssetData
  {
    get { return null; }
  }
  
  /// <summary>
  /// Always reports true, and assignments are ignored.
  /// </summary>
  public override bool Plugged
  {
    get { return true; }
    set {  }
  }
  
  /// <summary>
  /// Each TickN calls this with its own N on entry, so after a tick ActiveComponent holds the node
  /// entered last.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    activeReferenceTree = null;
  }
  
  /// <summary>
  /// tickActive stays raised for the whole walk of the tree, so a Reset that arrives from inside an
  /// action callback is only recorded. Resources.Time is sampled once per call and exposed as
  /// LastTickTime.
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
    // The deferred reset runs here, after tickActive is cleared, so Reset does not defer it a
    // second time; it uses the same agent, sender and data as the tick.
    if (resetRequest)
    {
      Reset(agent, sender, data);
    }
    return result;
  }
  
  /// <summary>
  /// Reset0 walks down the tree and resets only nodes whose rst flag is set. Afterwards the
  /// last-ticked action, decorator and context go back to Unknown.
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
    lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
  }
  
  /// <summary>
  /// Stores id, init and both parameters so the called code can read them through ActiveID,
  /// TickInit, ActiveStringParameter and ActiveFloatParameter, then dispatches on the ID. On an
  /// init call the init forward runs first, and a Running result from it is returned as is. Any
  /// other result from it is dropped and the tick forward runs in the same call; without a tick
  /// forward the agent's own Tick is used. Example: id 9, init true, AIFSeekTarget returning
  /// Success and ATFSeekTarget set gives ATFSeekTarget's result.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Failure;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      // Cases 11, 9, 13 and 2 are the StartAnimation, SeekTarget, Stop and Attack IDs, the same
      // IDs ReflectForwards binds by name.
      case 11:
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
        {
          result = BehaveResult.Running;
        }
        else if (ATFStartAnimation != null)
        {
          result = ATFStartAnimation(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 9:
        if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running)
        {
          result = BehaveResult.Running;
        }
        else if (ATFSeekTarget != null)
        {
          result = ATFSeekTarget(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 13:
        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
        {
          result = BehaveResult.Running;
        }
        else if (ATFStop != null)
        {
          result = ATFStop(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 2:
        if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
        {
          result = BehaveResult.Running;
        }
        else if (ATFAttack != null)
        {
          result = ATFAttack(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      // Any other ID logs an error and fails.
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
        break;
    }
    // Cleared after every dispatch so the properties read their idle values (-1, empty string, 0)
    // between calls.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return result;
  }
  
  /// <summary>
  /// Uses the action's reset forward when one is set. Otherwise, including for unknown IDs, it
  /// calls sender.ActiveAgent.Reset. The forward path returns early and clears only activeID,
  /// leaving the string and float parameters as they were passed.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 11:
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          activeID = -1;
          return;
        }
        break;
      case 9:
        if (ARFSeekTarget != null)
        {
          ARFSeekTarget(sender);
          activeID = -1;
          return;
        }
        break;
      case 13:
        if (ARFStop != null)
        {
          ARFStop(sender);
          activeID = -1;
          return;
        }
        break;
      case 2:
        if (ARFAttack != null)
        {
          ARFAttack(sender);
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
  /// Each Set*Forward stores the delegate for one of the four action IDs and returns true. For any
  /// other ID it stores nothing and returns false. Storing null empties that slot, so TickAgent
  /// falls back as described there.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 11:
        AIFStartAnimation = init;
        break;
      case 9:
        AIFSeekTarget = init;
        break;
      case 13:
        AIFStop = init;
        break;
      case 2:
        AIFAttack = init;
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
      case 11:
        ATFStartAnimation = tick;
        break;
      case 9:
        ATFSeekTarget = tick;
        break;
      case 13:
        ATFStop = tick;
        break;
      case 2:
        ATFAttack = tick;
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
      case 11:
        ARFStartAnimation = reset;
        break;
      case 9:
        ARFSeekTarget = reset;
        break;
      case 13:
        ARFStop = reset;
        break;
      case 2:
        ARFAttack = reset;
        break;
      default:
        return false;
    }
    return true;
  }
  
  /// <summary>
  /// Does nothing for a null target. Otherwise it asks the base class to bind forwards for each
  /// action ID under its action name.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {
      base.ReflectForwards(target, 13, "StopAction");
      base.ReflectForwards(target, 11, "StartAnimationAction");
      base.ReflectForwards(target, 9, "SeekTargetAction");
      base.ReflectForwards(target, 2, "AttackAction");
    }
  }
  
  /// <summary>
  /// Passes each of the twelve forward fields by reference to Resources.ClearDelegate together with
  /// the target.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate<TickForward>(ref AIFStop, target);
    Resources.ClearDelegate<TickForward>(ref ATFStop, target);
    Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
    Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
    Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
    Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
    Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
    Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
    Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
    Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
  }
  
  /// <summary>
  /// Root sequence over node 1 (walk animation, then SeekTarget) and node 4 (Stop, chosen
  /// animation, Attack). When node 1 succeeds, idx0 becomes 1 and the call returns Running, so node
  /// 4 starts on the next Tick. When node 4 succeeds, idx0 reaches 2, and the sequence resets and
  /// returns Success. A failure from either child resets the sequence to child 0 and fails.
  /// </summary>
  BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult result0;
    switch (idx0)
    {
      case 0: result0 = Tick1(sender); break;
      case 1: result0 = Tick4(sender); break;
      // An index outside 0 to 1 is treated as a finished sequence.
      default:
        Reset0(sender);
        return BehaveResult.Success;
    }
    switch (result0)
    {
      case BehaveResult.Success:
        idx0++;
        if (idx0 >= 2)
        {
          Reset0(sender);
          return BehaveResult.Success;
        }
        switch (idx0-1)
        {
          case 1: return Tick0(sender);
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset0(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  /// <summary>
  /// Returns at once unless node 0 has been ticked since its last reset, so nested and repeated
  /// resets reach each leaf's ResetAgent at most once per run. Both children are reset before the
  /// flag clears.
  /// </summary>
  void Reset0(Tree sender)
  {
    if (!rst0) return;
    idx0 = 0;
    Reset1(sender);
    Reset4(sender);
    rst0 = false;
  }
  
  /// <summary>
  /// Sequence of the walk animation (node 2) and SeekTarget (node 3). When node 2 succeeds, idx1
  /// becomes 1 and Tick1 calls itself, so SeekTarget starts in the same tick. When node 3 succeeds,
  /// idx1 reaches 2 and the node resets and succeeds.
  /// </summary>
  BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult result0;
    switch (idx1)
    {
      case 0: result0 = Tick2(sender); break;
      case 1: result0 = Tick3(sender); break;
      default:
        Reset1(sender);
        return BehaveResult.Success;
    }
    switch (result0)
    {
      case BehaveResult.Success:
        idx1++;
        if (idx1 >= 2)
        {
          Reset1(sender);
          return BehaveResult.Success;
        }
        switch (idx1-1)
        {
          case 0: return Tick1(sender);
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset1(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset1(Tree sender)
  {
    if (!rst1) return;
    idx1 = 0;
    Reset2(sender);
    Reset3(sender);
    rst1 = false;
  }
  
  /// <summary>
  /// StartAnimation leaf (ID 11) with "walk". init2 is true on the first tick of a run and false
  /// while the action keeps returning Running, and TickAgent uses it to decide whether to call the
  /// init forward. Success or Failure resets the leaf, so its next tick starts again with init
  /// true. Every leaf below follows this pattern.
  /// </summary>
  BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult result = sender.TickAgent(11, this.init2, sender, "walk", 0f);
    // LastTickedAction is set on sender after every leaf call, whatever the result.
    sender.LastTickedAction = 11;
    this.init2 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset2(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset2(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  /// <summary>
  /// Restores init2 and sends ResetAgent with the same ID and parameters the tick used. It does
  /// nothing unless the leaf was ticked since its last reset.
  /// </summary>
  void Reset2(Tree sender)
  {
    if (!rst2) return;
    this.init2 = true;
    sender.ResetAgent(11, sender, "walk", 0f);
    rst2 = false;
  }
  
  BehaveResult Tick3(Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    // SeekTarget (ID 9) gets an empty string parameter and a float parameter of 3, both repeated
    // in Reset3.
    BehaveResult result = sender.TickAgent(9, this.init3, sender, string.Empty, 3f);
    sender.LastTickedAction = 9;
    this.init3 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset3(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset3(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset3(Tree sender)
  {
    if (!rst3) return;
    this.init3 = true;
    sender.ResetAgent(9, sender, string.Empty, 3f);
    rst3 = false;
  }
  
  /// <summary>
  /// Sequence of Stop (node 5), the priority selector (node 6) and Attack (node 13). After Stop
  /// succeeds, idx4 is 1 and the node calls itself, so the selector runs in the same tick. After
  /// the selector succeeds, idx4 is 2 and the call returns Running, so Attack starts on the next
  /// Tick. When Attack succeeds, idx4 becomes 3, and the node resets and succeeds.
  /// </summary>
  BehaveResult Tick4(Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult result0;
    switch (idx4)
    {
      case 0: result0 = Tick5(sender); break;
      case 1: result0 = Tick6(sender); break;
      case 2: result0 = Tick13(sender); break;
      default:
        Reset4(sender);
        return BehaveResult.Success;
    }
    switch (result0)
    {
      case BehaveResult.Success:
        idx4++;
        if (idx4 >= 3)
        {
          Reset4(sender);
          return BehaveResult.Success;
        }
        switch (idx4-1)
        {
          case 0: return Tick4(sender);
          case 2: return Tick4(sender);
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset4(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  /// <summary>
  /// Resets all three children, each guarded by its own rst flag.
  /// </summary>
  void Reset4(Tree sender)
  {
    if (!rst4) return;
    idx4 = 0;
    Reset5(sender);
    Reset6(sender);
    Reset13(sender);
    rst4 = false;
  }
  
  /// <summary>
  /// Stop leaf (ID 13) with an empty string and a float of 0.
  /// </summary>
  BehaveResult Tick5(Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    BehaveResult result = sender.TickAgent(13, this.init5, sender, string.Empty, 0f);
    sender.LastTickedAction = 13;
    this.init5 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset5(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset5(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset5(Tree sender)
  {
    if (!rst5) return;
    this.init5 = true;
    sender.ResetAgent(13, sender, string.Empty, 0f);
    rst5 = false;
  }
  
  /// <summary>
  /// Priority selector. Only when init6 is true does it call the agent's SelectTopPriority with a
  /// fixed twelve-element int array, mapping PriorityOutput1 to 6 onto child nodes 7 to 12. For
  /// example, PriorityOutput3 sets idx6 = 9, the swing_left leaf. While the chosen child returns
  /// Running, init6 stays false, so later ticks skip selection and keep ticking the same child.
  /// Success or Failure resets the node, and the next run selects again.
  /// </summary>
  BehaveResult Tick6(Tree sender)
  {
    rst6 = true;
    SetActiveComponent(6);
    if (this.init6)
    {
      switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,new int[]{0,1,2,3,4,5,0,1,2,3,4,5}))
      {
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: this.idx6 = 7; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: this.idx6 = 8; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput3: this.idx6 = 9; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput4: this.idx6 = 10; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput5: this.idx6 = 11; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput6: this.idx6 = 12; break;
        // Unknown or any other value fails without calling Reset6, so init6 stays true and the
        // next tick selects again.
        case BLBehaviourLibraryFantasy.PriorityType.Unknown:
          return BehaveResult.Failure;
        default:
          return BehaveResult.Failure;
      }
    }
    BehaveResult result = BehaveResult.Failure;
    // If idx6 matches none of 7 to 12, result stays Failure.
    switch (idx6)
    {
      case 7: result = Tick7(sender); break;
      case 8: result = Tick8(sender); break;
      case 9: result = Tick9(sender); break;
      case 10: result = Tick10(sender); break;
      case 11: result = Tick11(sender); break;
      case 12: result = Tick12(sender); break;
    }
    switch(result)
    {
      case BehaveResult.Success:
        Reset6(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset6(sender);
        return BehaveResult.Failure;
      case BehaveResult.Running:
        this.init6 = false;
        return BehaveResult.Running;
    }
    return BehaveResult.Failure;
  }
  
  /// <summary>
  /// Clears the choice and re-arms selection, then resets all six candidate leaves. Only leaves
  /// ticked since their last reset act, because of their own rst flags.
  /// </summary>
  void Reset6(Tree sender)
  {
    if (!rst6) return;
    this.init6 = true;
    this.idx6 = 0;
    Reset7(sender);
    Reset8(sender);
    Reset9(sender);
    Reset10(sender);
    Reset11(sender);
    Reset12(sender);
    rst6 = false;
  }
  
  /// <summary>
  /// Nodes 7 to 12 are the same StartAnimation leaf (ID 11) and differ only in the animation
  /// string: shield_blow here, then swing_right, swing_left, swing_down, jump_blow and
  /// below_high_swing.
  /// </summary>
  BehaveResult Tick7(Tree sender)
  {
    rst7 = true;
    SetActiveComponent(7);
    BehaveResult result = sender.TickAgent(11, this.init7, sender, "shield_blow", 0f);
    sender.LastTickedAction = 11;
    this.init7 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset7(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset7(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset7(Tree sender)
  {
    if (!rst7) return;
    this.init7 = true;
    sender.ResetAgent(11, sender, "shield_blow", 0f);
    rst7 = false;
  }
  
  BehaveResult Tick8(Tree sender)
  {
    rst8 = true;
    SetActiveComponent(8);
    // Second candidate, chosen for PriorityOutput2.
    BehaveResult result = sender.TickAgent(11, this.init8, sender, "swing_right", 0f);
    sender.LastTickedAction = 11;
    this.init8 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset8(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset8(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset8(Tree sender)
  {
    if (!rst8) return;
    this.init8 = true;
    sender.ResetAgent(11, sender, "swing_right", 0f);
    rst8 = false;
  }
  
  BehaveResult Tick9(Tree sender)
  {
    rst9 = true;
    SetActiveComponent(9);
    BehaveResult result = sender.TickAgent(11, this.init9, sender, "swing_left", 0f);
    sender.LastTickedAction = 11;
    this.init9 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset9(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset9(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset9(Tree sender)
  {
    if (!rst9) return;
    this.init9 = true;
    sender.ResetAgent(11, sender, "swing_left", 0f);
    rst9 = false;
  }
  
  BehaveResult Tick10(Tree sender)
  {
    rst10 = true;
    SetActiveComponent(10);
    // Fourth candidate, chosen for PriorityOutput4.
    BehaveResult result = sender.TickAgent(11, this.init10, sender, "swing_down", 0f);
    sender.LastTickedAction = 11;
    this.init10 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset10(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset10(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset10(Tree sender)
  {
    if (!rst10) return;
    this.init10 = true;
    sender.ResetAgent(11, sender, "swing_down", 0f);
    rst10 = false;
  }
  
  BehaveResult Tick11(Tree sender)
  {
    rst11 = true;
    SetActiveComponent(11);
    BehaveResult result = sender.TickAgent(11, this.init11, sender, "jump_blow", 0f);
    sender.LastTickedAction = 11;
    this.init11 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset11(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset11(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset11(Tree sender)
  {
    if (!rst11) return;
    this.init11 = true;
    sender.ResetAgent(11, sender, "jump_blow", 0f);
    rst11 = false;
  }
  
  BehaveResult Tick12(Tree sender)
  {
    rst12 = true;
    SetActiveComponent(12);
    // Sixth candidate, chosen for PriorityOutput6.
    BehaveResult result = sender.TickAgent(11, this.init12, sender, "below_high_swing", 0f);
    sender.LastTickedAction = 11;
    this.init12 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset12(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset12(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  void Reset12(Tree sender)
  {
    if (!rst12) return;
    this.init12 = true;
    sender.ResetAgent(11, sender, "below_high_swing", 0f);
    rst12 = false;
  }
  
  /// <summary>
  /// Attack leaf (ID 2), the last step of node 4. Its success completes node 4, and with it the
  /// root sequence, which then resets every node and reports Success.
  /// </summary>
  BehaveResult Tick13(Tree sender)
  {
    rst13 = true;
    SetActiveComponent(13);
    BehaveResult result = sender.TickAgent(2, this.init13, sender, string.Empty, 0f);
    sender.LastTickedAction = 2;
    this.init13 = (result == BehaveResult.Running ? false : true);
    switch(result)
    {
      case BehaveResult.Success:
        Reset13(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset13(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  
  /// <summary>
  /// Runs directly after Attack finishes and through Reset4 when node 4 or the root resets.
  /// </summary>
  void Reset13(Tree sender)
  {
    if (!rst13) return;
    this.init13 = true;
    sender.ResetAgent(2, sender, string.Empty, 0f);
    rst13 = false;
  }
  
}

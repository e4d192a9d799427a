/*
 * Runs one fixed behaviour tree for an NPC agent: a root sequence whose children are decorator
 * nodes, action nodes and nested sub-trees. The call chain goes Tick, then Tick0, then down
 * through the numbered TickN methods. Each decorator or action node calls sender.TickAgent with an
 * integer id. For ids this class knows, TickAgent dispatches to the init, tick and reset delegates
 * installed through SetInitForward, SetTickForward, SetResetForward or ReflectForwards; otherwise
 * it falls back to the active agent's own Tick. Every TickN has a matching ResetN guarded by a
 * per-node rst flag, so resetting a branch that was never entered does nothing. Reset requests
 * that arrive while a tick is in progress are held in resetRequest and carried out when Tick
 * finishes.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Class derived from the runtime Tree base. Node numbers (0 to 19) used by SetActiveComponent are
/// separate from the agent ids (1 to 30) used by TickAgent, ResetAgent and the Set*Forward methods;
/// component 13 and action id 13 are unrelated.
/// </summary>
public class BTBehaviourLibraryNPCT67 : Tree
{
  /// <summary>
  /// Full constructor: puts all per-tick state back to its idle values, rebuilds the nested
  /// sub-trees, runs Core.Init and Init(agent), and then optionally binds forwards found on the
  /// agent.
  /// </summary>
  internal BTBehaviourLibraryNPCT67(IAgent agent, bool reflectAgent)
  {
    // -1 means no component or agent id is active; these match the values the Tick and ResetAgent
    // paths restore when they finish.
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    // The initN flags start true so the first TickAgent call for each node passes init=true. That
    // lets the matching init forward run exactly once before the node first reports Running.
    init2 = true;
    init4 = true;
    init6 = true;
    init8 = true;
    // Each reference node gets its own sub-tree instance; ref13 and ref15 are separate objects of
    // the same type, so their states do not interfere.
    ref9 = new BTBehaviourLibraryNPCT72();
    init10 = true;
    ref11 = new BTBehaviourLibraryNPCT71();
    init12 = true;
    ref13 = new BTBehaviourLibraryNPCT66();
    init14 = true;
    ref15 = new BTBehaviourLibraryNPCT66();
    ref16 = new BTBehaviourLibraryNPCT72();
    ref17 = new BTBehaviourLibraryNPCT69();
    init18 = true;
    init19 = true;

    // Core.Init runs before Init(agent), so whatever Init relies on from the core is ready by the
    // time the agent is attached.
    Core.Init();
    if (resetRequest) { }
    Init(agent);

    // When reflectAgent is true, the agent object itself is searched for forwards under the names
    // listed in ReflectForwards(object). When it is false, forwards must be installed later
    // through the Set*Forward methods, or TickAgent falls back to sender.ActiveAgent.Tick.
    if (reflectAgent) ReflectForwards(agent);          
  }

  /// <summary>
  /// Convenience overload that always reflects forwards from the agent.
  /// </summary>
  internal BTBehaviourLibraryNPCT67(IAgent agent)
      : this(agent, true) { }

  /// <summary>
  /// Parameterless constructor: only Core.Init runs. Init and ReflectForwards are not called, and
  /// the sub-trees come only from the field initializers.
  /// </summary>
  internal BTBehaviourLibraryNPCT67()
  {
    Core.Init();
  }

  /// <summary>
  /// Exposes the enum type whose values name this library's actions, so callers can map action ids
  /// to names.
  /// </summary>
  public override Type LibraryActions
  {
    get
    {
      return typeof(BLBehaviourLibraryNPC.ActionType);
    }
  }

  /// <summary>
  /// True only between the start and end of Tick; Reset reads it to decide whether to defer.
  /// </summary>
  public override bool TickActive { get { return tickActive; } }

  /// <summary>
  /// The context is stored as the library enum and exposed as int; the setter casts any int without
  /// range checking.
  /// </summary>
  public override int ActiveContext
  {
    get
    {
      return (int)activeContext;
    }
    set
    {
      activeContext = (BLBehaviourLibraryNPC.ContextType)value;
    }
  }

  public override float Frequency
  {
    get
    {
      return 3;
    }
  }

  /// <summary>
  /// Set for the duration of a TickAgent or ResetAgent call; -1 otherwise.
  /// </summary>
  public override int ActiveID { get { return activeID; } }

  public override string ActiveStringParameter { get { return activeStringParameter; } }

  public override float ActiveFloatParameter { get { return activeFloatParameter; } }

  /// <summary>
  /// Non-null only while Tick or Reset is running. Reference nodes read it through
  /// sender.ActiveAgent to pass the agent on to their sub-trees.
  /// </summary>
  public override IAgent ActiveAgent { get { return activeAgent; } }

  public override object ActiveData { get { return activeData; } }

  /// <summary>
  /// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, because
  /// both setters overwrite it.
  /// </summary>
  public override int LastTicked { get { return lastTicked; } }

  public override int LastTickedAction
  {
    get { return (int)lastTickedAction; }
    // Assigning an action id also copies it into lastTicked. For example, after LastTickedAction =
    // 11, LastTicked reads 11 until the next decorator or action is recorded.
    set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
  }

  public override int LastTickedDecorator
  {
    get { return (int)lastTickedDecorator; }
    // Same pattern as LastTickedAction: decorator id 21 set here makes LastTicked 21, replacing
    // any earlier action id.
    set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
  }

  public override float LastTickTime { get { return lastTickTime; } }

  /// <summary>
  /// Fixed tree name, also returned by ToString.
  /// </summary>
  public override string Name
  {
    get
    {
      return "NPC/SourceOfLifeBehaviour";
    }
  }

  public override string ToString()
  {
    return Name;
  }

  /// <summary>
  /// Reports the component most recently entered by a TickN call. Every TickN sets it on entry, so
  /// after a nested call returns it names the deepest node reached, not the caller.
  /// </summary>
  public override int ActiveComponent { get { return activeComponent; } }

  /// <summary>
  /// Mirrors the init argument of the last TickAgent call. Forwards can read it to tell a first
  /// tick from a continuing one; it is not cleared when TickAgent returns.
  /// </summary>
  public override bool TickInit { get { return init; } }

  /// <summary>
  /// Non-null only while the most recently entered component is one of the six reference nodes (9,
  /// 11, 13, 15, 16, 17).
  /// </summary>
  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

  public override int DataSize { get { return 1014; } }

  public override bool DebugAvailable { get { return false; } }

  public override byte[] AssetData { get { return null; } }

  /// <summary>
  /// The setter ignores its value, so Plugged always reads true.
  /// </summary>
  public override bool Plugged { set { } get { return true; } }

  #region Components

  #region Parameters

  /// <summary>
  /// Last value passed to SetActiveComponent; -1 before the first tick.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private float activeFloatParameter;
  /// <summary>
  /// Agent and data for the tick or reset in progress; both are cleared after Tick0 or Reset0
  /// returns.
  /// </summary>
  private IAgent activeAgent;
  private object activeData;

  /// <summary>
  /// Reset returns this to Unknown.
  /// </summary>
  private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

  private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

  private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

  /// <summary>
  /// Chosen by SetActiveComponent from the refN fields.
  /// </summary>
  private Tree activeReferenceTree;
  private float lastTickTime;
  private int lastTicked;

  /// <summary>
  /// Guards Reset against running in the middle of Tick0.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set when Reset is called during a tick; Tick checks it after Tick0 and then performs the
  /// deferred reset.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// Copy of the init argument last given to TickAgent.
  /// </summary>
  private bool init;
  #endregion

  #region Forwards

  /// <summary>
  /// Each action id has three optional delegates: AIF runs only when TickAgent is called with init
  /// true, ATF replaces the agent's Tick, and ARF replaces the agent's Reset in ResetAgent. A null
  /// slot means that step is skipped or falls back to the agent.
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
  private TickForward AIFWalkRandomDir;
  private TickForward ATFWalkRandomDir;
  private ResetForward ARFWalkRandomDir;
  private TickForward AIFLookAtTarget;
  private TickForward ATFLookAtTarget;
  private ResetForward ARFLookAtTarget;
  private TickForward AIFDieEffect;
  private TickForward ATFDieEffect;
  private ResetForward ARFDieEffect;
  private TickForward AIFNotifyDeath;
  private TickForward ATFNotifyDeath;
  private ResetForward ARFNotifyDeath;
  private TickForward AIFAdjustExperience;
  private TickForward ATFAdjustExperience;
  private ResetForward ARFAdjustExperience;
  private TickForward AIFDestroy;
  private TickForward ATFDestroy;
  private ResetForward ARFDestroy;
  private TickForward AIFAttack;
  private TickForward ATFAttack;
  private ResetForward ARFAttack;
  private TickForward AIFSeekTarget;
  private TickForward ATFSeekTarget;
  private ResetForward ARFSeekTarget;
  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;
  private TickForward AIFSendMessage;
  private TickForward ATFSendMessage;
  private ResetForward ARFSendMessage;
  /// <summary>
  /// Decorator ids use the same three-slot layout with the D prefix: DIF for init, DTF for tick,
  /// DRF for reset.
  /// </summary>
  private TickForward DIFDuration;
  private TickForward DTFDuration;
  private ResetForward DRFDuration;
  private TickForward DIFWhileTargetNotInRange;
  private TickForward DTFWhileTargetNotInRange;
  private ResetForward DRFWhileTargetNotInRange;
  private TickForward DIFWhileNotHealth;
  private TickForward DTFWhileNotHealth;
  private ResetForward DRFWhileNotHealth;
  private TickForward DIFWhileHealth;
  private TickForward DTFWhileHealth;
  private ResetForward DRFWhileHealth;
  private TickForward DIFWhileTargetInRange;
  private TickForward DTFWhileTargetInRange;
  private ResetForward DRFWhileTargetInRange;
  private TickForward DIFWhileAlive;
  private TickForward DTFWhileAlive;
  private ResetForward DRFWhileAlive;
  private TickForward DIFWhileNotCreative;
  private TickForward DTFWhileNotCreative;
  private ResetForward DRFWhileNotCreative;
  private TickForward DIFWhileTargetIsPlayer;
  private TickForward DTFWhileTargetIsPlayer;
  private ResetForward DRFWhileTargetIsPlayer;
  private TickForward DIFWhileNotAngry;
  private TickForward DTFWhileNotAngry;
  private ResetForward DRFWhileNotAngry;
  private TickForward DIFWhileAngry;
  private TickForward DTFWhileAngry;
  private ResetForward DRFWhileAngry;
  private TickForward DIFWhileTargetIsMob;
  private TickForward DTFWhileTargetIsMob;
  private ResetForward DRFWhileTargetIsMob;

  #endregion

  #region ComponentInitializerDeclarations

  /// <summary>
  /// Per-node init flags for the decorator nodes 2, 4, 6 and 8. Each is true until its node first
  /// returns Running and is set back to true by its ResetN.
  /// </summary>
  private bool init2 = true;

  private bool init4 = true;

  private bool init6 = true;

  private bool init8 = true;

  #endregion

  #region ComponentReferenceDeclarations

  /// <summary>
  /// Sub-tree ticked by component 9. It receives this tree as sender, along with the sender's
  /// active agent and data.
  /// </summary>
  private BTBehaviourLibraryNPCT72 ref9 = new BTBehaviourLibraryNPCT72();

  private bool init10 = true;

  #endregion
  #region ComponentReferenceDeclarations

  private BTBehaviourLibraryNPCT71 ref11 = new BTBehaviourLibraryNPCT71();

  private bool init12 = true;

  #endregion
  #region ComponentReferenceDeclarations

  private BTBehaviourLibraryNPCT66 ref13 = new BTBehaviourLibraryNPCT66();

  private bool init14 = true;

  #endregion
  #region ComponentReferenceDeclarations

  private BTBehaviourLibraryNPCT66 ref15 = new BTBehaviourLibraryNPCT66();

  #endregion
  #region ComponentReferenceDeclarations

  private BTBehaviourLibraryNPCT72 ref16 = new BTBehaviourLibraryNPCT72();

  #endregion
  #region ComponentReferenceDeclarations

  private BTBehaviourLibraryNPCT69 ref17 = new BTBehaviourLibraryNPCT69();

  private bool init18 = true;

  private bool init19 = true;

  #endregion
  #region SetActiveComponent

  /// <summary>
  /// Records which node is being ticked and, for reference nodes, which nested tree is active.
  /// Every other id, including the decorator, action and sequence nodes, sets activeReferenceTree
  /// to null.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    int cid = id;
    switch (cid)
    {
    case 9: activeReferenceTree = ref9; break;
    case 11: activeReferenceTree = ref11; break;
    case 13: activeReferenceTree = ref13; break;
    case 15: activeReferenceTree = ref15; break;
    case 16: activeReferenceTree = ref16; break;
    case 17: activeReferenceTree = ref17; break;
    default: activeReferenceTree = null; break;
    }
  }
  #endregion

  #endregion

  #region Tick
  #region RootEvaluator

  /// <summary>
  /// Entry point for one evaluation of the whole tree. It publishes agent and data for the
  /// duration, runs the root sequence, and then clears them. The order matters: tickActive must be
  /// true while Tick0 runs so that any Reset issued from inside a forward is deferred rather than
  /// tearing down nodes mid-evaluation.
  /// </summary>
  public override BehaveResult Tick(IAgent agent,Tree sender,object data)
  {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    // Time is sampled once per Tick, before any node runs, so every forward in this tick sees the
    // same LastTickTime.
    lastTickTime = Resources.Time;
    // Tick0 returns Running while any node is still in progress and Success or Failure once the
    // root sequence finishes; finishing also resets the root.
    BehaveResult result=  Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // Runs after tickActive is cleared, so this call does the reset immediately instead of
    // deferring it again.
    if (resetRequest) Reset(agent,sender,data);
    return result;
  }

  #endregion

  #region Reset 

  /// <summary>
  /// Puts the whole tree back to its start: every entered node's index and init flag, and each
  /// agent reset through ResetAgent. The last-ticked action, decorator and context go back to
  /// Unknown, but lastTicked is left as it was.
  /// </summary>
  public override void Reset(IAgent agent,Tree sender,object data)
  {
    // Called during a tick, this only records the request. For example, a forward calling Reset
    // inside Tick0 sets resetRequest, and Tick then resets the tree once Tick0 returns.
    if (tickActive)
    {
      resetRequest = true;
      return;
    }
    resetRequest = false;
    activeAgent = agent;
    activeData = data;

    // Reset0 walks down only through nodes whose rst flag is set, so agents that were never ticked
    // are not asked to reset.
    Reset0(sender);

    activeData = null;
    activeAgent = null;

    lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  }

  #endregion

  #region TickAgent

  /// <summary>
  /// Dispatches one node's agent tick by id. If init is true and an init forward exists and returns
  /// Failure, the node fails without ticking. Otherwise the tick forward runs if one is set; if
  /// not, the agent's own Tick runs. A Success or Running from the init forward therefore still
  /// leads to a tick in the same call. The id and parameters are visible through ActiveID and the
  /// parameter properties while this runs.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    int rid = id;
    switch (rid)
    {
    #region Action
    // Every case below follows this pattern. For example, id 13 with init=true, AIFStop returning
    // Running and ATFStop set: ATFStop's result is returned. With neither delegate set,
    // sender.ActiveAgent.Tick(sender) decides the result.
    case 13: 
      if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFStop != null)
        result = ATFStop(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 12: 
      if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFStartAnimation != null)
        result = ATFStartAnimation(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 16: 
      if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFWait != null)
        result = ATFWait(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 17: 
      if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFWalkRandomDir != null)
        result = ATFWalkRandomDir(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 8: 
      if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFLookAtTarget != null)
        result = ATFLookAtTarget(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 6: 
      if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFDieEffect != null)
        result = ATFDieEffect(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 9: 
      if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFNotifyDeath != null)
        result = ATFNotifyDeath(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 1: 
      if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFAdjustExperience != null)
        result = ATFAdjustExperience(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 5: 
      if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFDestroy != null)
        result = ATFDestroy(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 3: 
      if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFAttack != null)
        result = ATFAttack(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 10: 
      if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFSeekTarget != null)
        result = ATFSeekTarget(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 7: 
      if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFEvadeTarget != null)
        result = ATFEvadeTarget(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 11: 
      if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (ATFSendMessage != null)
        result = ATFSendMessage(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;

    #endregion
    #region Decorators
    // Decorator ids use the same init-then-tick rule as actions; the decorator node in the tree
    // interprets the returned value.
    case 19: 
      if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFDuration != null)
        result = DTFDuration(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 30: 
      if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileTargetNotInRange != null)
        result = DTFWhileTargetNotInRange(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 26: 
      if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileNotHealth != null)
        result = DTFWhileNotHealth(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 23: 
      if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileHealth != null)
        result = DTFWhileHealth(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 27: 
      if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileTargetInRange != null)
        result = DTFWhileTargetInRange(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 21: 
      if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileAlive != null)
        result = DTFWhileAlive(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 25: 
      if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileNotCreative != null)
        result = DTFWhileNotCreative(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 29: 
      if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileTargetIsPlayer != null)
        result = DTFWhileTargetIsPlayer(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 24: 
      if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileNotAngry != null)
        result = DTFWhileNotAngry(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 22: 
      if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileAngry != null)
        result = DTFWhileAngry(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;
    case 28: 
      if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) 
        result = BehaveResult.Failure; 
      else if (DTFWhileTargetIsMob != null)
        result = DTFWhileTargetIsMob(sender);
      else
        result = sender.ActiveAgent.Tick(sender);
      break;

    #endregion
    // Ids outside the 24 listed cases are logged and treated as failure, which makes the calling
    // decorator node report Success and the calling action node report Failure.
    default: Resources.LogError("Tree evaluation error: Invalid ID: "+id); result = BehaveResult.Failure; break;
    }
    // Clearing these after the switch keeps ActiveID and the parameters meaningful only while an
    // agent call is in progress.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return result;
  }

  #endregion

  #region ResetAgent

  /// <summary>
  /// Resets one node's agent by id. A registered reset forward takes over completely and returns
  /// early. Unknown ids and ids without a reset forward fall through to sender.ActiveAgent.Reset.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    int rid = id;
    switch (rid)
    {
    #region Action
    case 13:
      if (ARFStop != null)
      {
        // On this early return only activeID is cleared; activeStringParameter and
        // activeFloatParameter keep the values passed in until the next TickAgent or ResetAgent
        // call.
        ARFStop(sender);
        activeID = -1;
        return;
      }
      break;
    case 12:
      if (ARFStartAnimation != null)
      {
        ARFStartAnimation(sender);
        activeID = -1;
        return;
      }
      break;
    case 16:
      if (ARFWait != null)
      {
        ARFWait(sender);
        activeID = -1;
        return;
      }
      break;
    case 17:
      if (ARFWalkRandomDir != null)
      {
        ARFWalkRandomDir(sender);
        activeID = -1;
        return;
      }
      break;
    case 8:
      if (ARFLookAtTarget != null)
      {
        ARFLookAtTarget(sender);
        activeID = -1;
        return;
      }
      break;
    case 6:
      if (ARFDieEffect != null)
      {
        ARFDieEffect(sender);
        activeID = -1;
        return;
      }
      break;
    case 9:
      if (ARFNotifyDeath != null)
      {
        ARFNotifyDeath(sender);
        activeID = -1;
        return;
      }
      break;
    case 1:
      if (ARFAdjustExperience != null)
      {
        ARFAdjustExperience(sender);
        activeID = -1;
        return;
      }
      break;
    case 5:
      if (ARFDestroy != null)
      {
        ARFDestroy(sender);
        activeID = -1;
        return;
      }
      break;
    case 3:
      if (ARFAttack != null)
      {
        ARFAttack(sender);
        activeID = -1;
        return;
      }
      break;
    case 10:
      if (ARFSeekTarget != null)
      {
        ARFSeekTarget(sender);
        activeID = -1;
        return;
      }
      break;
    case 7:
      if (ARFEvadeTarget != null)
      {
        ARFEvadeTarget(sender);
        activeID = -1;
        return;
      }
      break;
    case 11:
      if (ARFSendMessage != null)
      {
        ARFSendMessage(sender);
        activeID = -1;
        return;
      }
      break;

    #endregion
    #region Decorators
    case 19:
      if (DRFDuration != null)
      {
        DRFDuration(sender);
        activeID = -1;
        return;
      }
      break;
    case 30:
      if (DRFWhileTargetNotInRange != null)
      {
        DRFWhileTargetNotInRange(sender);
        activeID = -1;
        return;
      }
      break;
    case 26:
      if (DRFWhileNotHealth != null)
      {
        DRFWhileNotHealth(sender);
        activeID = -1;
        return;
      }
      break;
    case 23:
      if (DRFWhileHealth != null)
      {
        DRFWhileHealth(sender);
        activeID = -1;
        return;
      }
      break;
    case 27:
      if (DRFWhileTargetInRange != null)
      {
        DRFWhileTargetInRange(sender);
        activeID = -1;
        return;
      }
      break;
    case 21:
      if (DRFWhileAlive != null)
      {
        DRFWhileAlive(sender);
        activeID = -1;
        return;
      }
      break;
    case 25:
      if (DRFWhileNotCreative != null)
      {
        DRFWhileNotCreative(sender);
        activeID = -1;
        return;
      }
      break;
    case 29:
      if (DRFWhileTargetIsPlayer != null)
      {
        DRFWhileTargetIsPlayer(sender);
        activeID = -1;
        return;
      }
      break;
    case 24:
      if (DRFWhileNotAngry != null)
      {
        DRFWhileNotAngry(sender);
        activeID = -1;
        return;
      }
      break;
    case 22:
      if (DRFWhileAngry != null)
      {
        DRFWhileAngry(sender);
        activeID = -1;
        return;
      }
      break;
    case 28:
      if (DRFWhileTargetIsMob != null)
      {
        DRFWhileTargetIsMob(sender);
        activeID = -1;
        return;
      }
      break;

    #endregion
    }
    // Reached when no reset forward handled the id, including ids that match no case at all.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }

  #endregion


  #region SetForwards

  /// <summary>
  /// Installs the init delegate for one action or decorator id and returns true; unknown ids return
  /// false and change nothing. Passing null empties the slot, after which TickAgent skips the init
  /// step for that id.
  /// </summary>
  public override bool SetInitForward(int id,TickForward init)
  {
    int cid = id;
    switch (cid)
    {
    #region Actions
    case 13: AIFStop = init; break;
    case 12: AIFStartAnimation = init; break;
    case 16: AIFWait = init; break;
    case 17: AIFWalkRandomDir = init; break;
    case 8: AIFLookAtTarget = init; break;
    case 6: AIFDieEffect = init; break;
    case 9: AIFNotifyDeath = init; break;
    case 1: AIFAdjustExperience = init; break;
    case 5: AIFDestroy = init; break;
    case 3: AIFAttack = init; break;
    case 10: AIFSeekTarget = init; break;
    case 7: AIFEvadeTarget = init; break;
    case 11: AIFSendMessage = init; break;
    #endregion
    #region Decorators
    case 19: DIFDuration = init; break;
    case 30: DIFWhileTargetNotInRange = init; break;
    case 26: DIFWhileNotHealth = init; break;
    case 23: DIFWhileHealth = init; break;
    case 27: DIFWhileTargetInRange = init; break;
    case 21: DIFWhileAlive = init; break;
    case 25: DIFWhileNotCreative = init; break;
    case 29: DIFWhileTargetIsPlayer = init; break;
    case 24: DIFWhileNotAngry = init; break;
    case 22: DIFWhileAngry = init; break;
    case 28: DIFWhileTargetIsMob = init; break;
    #endregion
    // False tells the caller the id is not one of the 24 this tree dispatches.
    default: return false;
    }
    return true;
  }

  /// <summary>
  /// Same id table as SetInitForward, filling the tick slot; a null tick delegate makes TickAgent
  /// fall back to the agent's own Tick.
  /// </summary>
  public override bool SetTickForward(int id,TickForward tick)
  {
    int cid = id;
    switch (cid)
    {
    #region Actions
    case 13: ATFStop = tick; break;
    case 12: ATFStartAnimation = tick; break;
    case 16: ATFWait = tick; break;
    case 17: ATFWalkRandomDir = tick; break;
    case 8: ATFLookAtTarget = tick; break;
    case 6: ATFDieEffect = tick; break;
    case 9: ATFNotifyDeath = tick; break;
    case 1: ATFAdjustExperience = tick; break;
    case 5: ATFDestroy = tick; break;
    case 3: ATFAttack = tick; break;
    case 10: ATFSeekTarget = tick; break;
    case 7: ATFEvadeTarget = tick; break;
    case 11: ATFSendMessage = tick; break;
    #endregion
    #region Decorators
    case 19: DTFDuration = tick; break;
    case 30: DTFWhileTargetNotInRange = tick; break;
    case 26: DTFWhileNotHealth = tick; break;
    case 23: DTFWhileHealth = tick; break;
    case 27: DTFWhileTargetInRange = tick; break;
    case 21: DTFWhileAlive = tick; break;
    case 25: DTFWhileNotCreative = tick; break;
    case 29: DTFWhileTargetIsPlayer = tick; break;
    case 24: DTFWhileNotAngry = tick; break;
    case 22: DTFWhileAngry = tick; break;
    case 28: DTFWhileTargetIsMob = tick; break;
    #endregion
    default: return false;
    }
    return true;
  }

  /// <summary>
  /// Same id table again for reset delegates; a null slot makes ResetAgent fall back to
  /// sender.ActiveAgent.Reset.
  /// </summary>
  public override bool SetResetForward(int id,ResetForward reset)
  {
    int cid = id;
    switch (cid)
    {
    #region Actions
    case 13: ARFStop = reset; break;
    case 12: ARFStartAnimation = reset; break;
    case 16: ARFWait = reset; break;
    case 17: ARFWalkRandomDir = reset; break;
    case 8: ARFLookAtTarget = reset; break;
    case 6: ARFDieEffect = reset; break;
    case 9: ARFNotifyDeath = reset; break;
    case 1: ARFAdjustExperience = reset; break;
    case 5: ARFDestroy = reset; break;
    case 3: ARFAttack = reset; break;
    case 10: ARFSeekTarget = reset; break;
    case 7: ARFEvadeTarget = reset; break;
    case 11: ARFSendMessage = reset; break;
    #endregion
    #region Decorators
    case 19: DRFDuration = reset; break;
    case 30: DRFWhileTargetNotInRange = reset; break;
    case 26: DRFWhileNotHealth = reset; break;
    case 23: DRFWhileHealth = reset; break;
    case 27: DRFWhileTargetInRange = reset; break;
    case 21: DRFWhileAlive = reset; break;
    case 25: DRFWhileNotCreative = reset; break;
    case 29: DRFWhileTargetIsPlayer = reset; break;
    case 24: DRFWhileNotAngry = reset; break;
    case 22: DRFWhileAngry = reset; break;
    case 28: DRFWhileTargetIsMob = reset; break;
    #endregion
    default: return false;
    }
    return true;
  }

  /// <summary>
  /// Asks the base overload to bind forwards on target for each of the 24 ids, under the names
  /// given here. A null target binds nothing.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {      
      // The names pair each id with an action or decorator name; changing an id here without
      // changing the TickAgent and Set*Forward switches would bind delegates to the wrong node.
      ReflectForwards(target,13,"StopAction");
      ReflectForwards(target,12,"StartAnimationAction");
      ReflectForwards(target,16,"WaitAction");
      ReflectForwards(target,17,"WalkRandomDirAction");
      ReflectForwards(target,8,"LookAtTargetAction");
      ReflectForwards(target,6,"DieEffectAction");
      ReflectForwards(target,9,"NotifyDeathAction");
      ReflectForwards(target,1,"AdjustExperienceAction");
      ReflectForwards(target,5,"DestroyAction");
      ReflectForwards(target,3,"AttackAction");
      ReflectForwards(target,10,"SeekTargetAction");
      ReflectForwards(target,7,"EvadeTargetAction");
      ReflectForwards(target,11,"SendMessageAction");
      ReflectForwards(target,19,"DurationDecorator");
      ReflectForwards(target,30,"WhileTargetNotInRangeDecorator");
      ReflectForwards(target,26,"WhileNotHealthDecorator");
      ReflectForwards(target,23,"WhileHealthDecorator");
      ReflectForwards(target,27,"WhileTargetInRangeDecorator");
      ReflectForwards(target,21,"WhileAliveDecorator");
      ReflectForwards(target,25,"WhileNotCreativeDecorator");
      ReflectForwards(target,29,"WhileTargetIsPlayerDecorator");
      ReflectForwards(target,24,"WhileNotAngryDecorator");
      ReflectForwards(target,22,"WhileAngryDecorator");
      ReflectForwards(target,28,"WhileTargetIsMobDecorator");
    }
  }
  /// <summary>
  /// Passes every one of the 72 forward fields (24 ids times init, tick and reset) by ref to
  /// Resources.ClearDelegate along with target, so each field can be replaced in place.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate<TickForward>(ref AIFStop,target);
    Resources.ClearDelegate<TickForward>(ref ATFStop,target);
    Resources.ClearDelegate<ResetForward>(ref ARFStop,target);
    Resources.ClearDelegate<TickForward>(ref AIFStartAnimation,target);
    Resources.ClearDelegate<TickForward>(ref ATFStartAnimation,target);
    Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation,target);
    Resources.ClearDelegate<TickForward>(ref AIFWait,target);
    Resources.ClearDelegate<TickForward>(ref ATFWait,target);
    Resources.ClearDelegate<ResetForward>(ref ARFWait,target);
    Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir,target);
    Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir,target);
    Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir,target);
    Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget,target);
    Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget,target);
    Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget,target);
    Resources.ClearDelegate<TickForward>(ref AIFDieEffect,target);
    Resources.ClearDelegate<TickForward>(ref ATFDieEffect,target);
    Resources.ClearDelegate<ResetForward>(ref ARFDieEffect,target);
    Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath,target);
    Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath,target);
    Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath,target);
    Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience,target);
    Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience,target);
    Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience,target);
    Resources.ClearDelegate<TickForward>(ref AIFDestroy,target);
    Resources.ClearDelegate<TickForward>(ref ATFDestroy,target);
    Resources.ClearDelegate<ResetForward>(ref ARFDestroy,target);
    Resources.ClearDelegate<TickForward>(ref AIFAttack,target);
    Resources.ClearDelegate<TickForward>(ref ATFAttack,target);
    Resources.ClearDelegate<ResetForward>(ref ARFAttack,target);
    Resources.ClearDelegate<TickForward>(ref AIFSeekTarget,target);
    Resources.ClearDelegate<TickForward>(ref ATFSeekTarget,target);
    Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget,target);
    Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget,target);
    Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget,target);
    Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget,target);
    Resources.ClearDelegate<TickForward>(ref AIFSendMessage,target);
    Resources.ClearDelegate<TickForward>(ref ATFSendMessage,target);
    Resources.ClearDelegate<ResetForward>(ref ARFSendMessage,target);
    Resources.ClearDelegate<TickForward>(ref DIFDuration,target);
    Resources.ClearDelegate<TickForward>(ref DTFDuration,target);
    Resources.ClearDelegate<ResetForward>(ref DRFDuration,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileHealth,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileHealth,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileAlive,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileAlive,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsPlayer,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsPlayer,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsPlayer,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileNotAngry,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileNotAngry,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileNotAngry,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileAngry,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileAngry,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileAngry,target);
    Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob,target);
    Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob,target);
    Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob,target);
  }
  #endregion
  #region Component0

  /// <summary>
  /// Index of the root sequence's current child: 0 runs node 18, 1 runs node 17.
  /// </summary>
  private int idx0 = 0;
  /// <summary>
  /// True once Tick0 has run since the last Reset0; Reset0 does nothing while it is false.
  /// </summary>
  private bool rst0 = false;
  /// <summary>
  /// Root sequence over nodes 18 and 17. A child's Success advances the index and returns Running,
  /// so each child starts on a later tick. For example, node 18 succeeds (idx0 becomes 1, Running);
  /// next tick node 17 succeeds (idx0 becomes 2, reset, Success). Any child failure resets the
  /// sequence and fails it.
  /// </summary>
  private BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult result;
    switch (idx0)
    {
    case 0: result = Tick18(sender); break;
    case 1: result = Tick17(sender); break;
    // An index past the last child is treated as a finished sequence: the sequence resets and
    // reports Success.
    default: Reset0(sender); return BehaveResult.Success;
    }
    switch (result)
    {
    case BehaveResult.Success: 
      idx0++;          
      if (idx0 >= 2) 
      { 
        Reset0(sender); 
        return BehaveResult.Success; 
      }
      else
        return BehaveResult.Running;
    // Failure resets both children, so the next tick starts again from node 18.
    case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  /// <summary>
  /// Clears the index and resets both children before clearing rst0. The children's own rst guards
  /// stop agents that never ran from being reset.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!rst0) return;
    idx0 = 0;
    Reset18(sender);
    Reset17(sender);
    rst0 = false;
  }
  #endregion
  #region Component1

  private int idx1 = 0;
  private bool rst1 = false;
  /// <summary>
  /// Sequence over node 2 and then reference node 16, stepping one child per tick like Tick0.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult result;
    switch (idx1)
    {
    case 0: result = Tick2(sender); break;
    case 1: result = Tick16(sender); break;
    default: Reset1(sender); return BehaveResult.Success;
    }
    switch (result)
    {
    case BehaveResult.Success: 
      idx1++;          
      if (idx1 >= 2) 
      { 
        Reset1(sender); 
        return BehaveResult.Success; 
      }
      else
        return BehaveResult.Running;
    case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset1(Tree sender)
  {
    if (!rst1) return;
    idx1 = 0;
    Reset2(sender);
    Reset16(sender);
    rst1 = false;
  }
  #endregion
  #region Decorator2

  private bool rst2 = false;
  /// <summary>
  /// Decorator node on agent id 25. If the agent reports Success, the child runs and its result
  /// becomes this node's result. If the agent reports Failure, the node reports Success without
  /// running the child. If the agent reports Running, the child runs, and a finished child is reset
  /// so it can start again while the decorator keeps returning Running.
  /// </summary>
  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    // init2 is true only until this node first returns Running, so the id's init forward runs on
    // the first tick after each reset and not on later ones.
    BehaveResult result = sender.TickAgent(25,init2,sender,string.Empty,0f);
    // Recorded after the agent call returns, so while the forward is running LastTickedDecorator
    // still shows the previously recorded id.
    sender.LastTickedDecorator = 25;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick3(sender))
        {
        case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
        default: init2 = false; return BehaveResult.Running;
        }
        break;
      // A failing decorator agent is reported upward as Success, so the enclosing sequence simply
      // moves past this branch.
      case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
      // Running from the agent keeps the child looping: when the child finishes, only the child is
      // reset and the decorator stays active. For example, Running from the agent plus Success
      // from the child returns Running with node 3 reset to its first child.
      default:
        switch (Tick3(sender))
        {
        case BehaveResult.Success: Reset3(sender); break;
        case BehaveResult.Failure: Reset3(sender); break;
        }
        init2 = false; 
        return BehaveResult.Running; 
    }
  }

  /// <summary>
  /// Restores init2 first, then asks the agent for id 25 to reset before resetting the child
  /// subtree.
  /// </summary>
  private void Reset2(Tree sender)
  {
    if (!rst2) return;
    init2 = true;
    sender.ResetAgent(25,sender,string.Empty,0f);
    Reset3(sender);
    rst2 = false;
  }
  #endregion
  #region Component3

  private int idx3 = 0;
  private bool rst3 = false;
  /// <summary>
  /// Sequence over decorator nodes 4 and 14. Unlike the other sequences, a successful child makes
  /// it call itself again at once. For example, if node 4 succeeds, idx3 becomes 1 and node 14 is
  /// ticked in the same call instead of waiting for the next tick.
  /// </summary>
  private BehaveResult Tick3(Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    BehaveResult result;
    switch (idx3)
    {
    case 0: result = Tick4(sender); break;
    case 1: result = Tick14(sender); break;
    default: Reset3(sender); return BehaveResult.Success;
    }
    switch (result)
    {
    // Both index checks below lead to the same immediate re-entry; after the last child, idx3
    // reaches 2 and the sequence resets and succeeds instead.
    case BehaveResult.Success: 
      idx3++;          
      if (idx3 >= 2) 
      { 
        Reset3(sender); 
        return BehaveResult.Success; 
      }
      else if ((idx3-1) == 0) 
        return Tick3(sender);
      else if ((idx3-1) == 1) 
        return Tick3(sender);
      else
        return BehaveResult.Running;
    case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset3(Tree sender)
  {
    if (!rst3) return;
    idx3 = 0;
    Reset4(sender);
    Reset14(sender);
    rst3 = false;
  }
  #endregion
  #region Decorator4

  private bool rst4 = false;
  /// <summary>
  /// Decorator node on agent id 29 guarding sequence node 5, with the same Success, Failure and
  /// Running handling as Tick2.
  /// </summary>
  private BehaveResult Tick4(Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult result = sender.TickAgent(29,init4,sender,string.Empty,0f);
    sender.LastTickedDecorator = 29;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick5(sender))
        {
        case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
        default: init4 = false; return BehaveResult.Running;
        }
        break;
      case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
      default:
        switch (Tick5(sender))
        {
        case BehaveResult.Success: Reset5(sender); break;
        case BehaveResult.Failure: Reset5(sender); break;
        }
        init4 = false; 
        return BehaveResult.Running; 
    }
  }

  private void Reset4(Tree sender)
  {
    if (!rst4) return;
    init4 = true;
    sender.ResetAgent(29,sender,string.Empty,0f);
    Reset5(sender);
    rst4 = false;
  }
  #endregion
  #region Component5

  private int idx5 = 0;
  private bool rst5 = false;
  /// <summary>
  /// Three-step sequence: decorator node 6, action node 12, then decorator node 19. It finishes
  /// only when idx5 reaches 3 and steps one child per tick.
  /// </summary>
  private BehaveResult Tick5(Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    BehaveResult result;
    switch (idx5)
    {
    case 0: result = Tick6(sender); break;
    case 1: result = Tick12(sender); break;
    // The third child is only ever reached after node 12 succeeds on an earlier tick.
    case 2: result = Tick19(sender); break;
    default: Reset5(sender); return BehaveResult.Success;
    }
    switch (result)
    {
    case BehaveResult.Success: 
      idx5++;          
      if (idx5 >= 3) 
      { 
        Reset5(sender); 
        return BehaveResult.Success; 
      }
      else
        return BehaveResult.Running;
    case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset5(Tree sender)
  {
    if (!rst5) return;
    idx5 = 0;
    Reset6(sender);
    Reset12(sender);
    Reset19(sender);
    rst5 = false;
  }
  #endregion
  #region Decorator6

  private bool rst6 = false;
  /// <summary>
  /// Decorator node on agent id 24 guarding sequence node 7; same rules as Tick2.
  /// </summary>
  private BehaveResult Tick6(Tree sender)
  {
    rst6 = true;
    SetActiveComponent(6);
    BehaveResult result = sender.TickAgent(24,init6,sender,string.Empty,0f);
    sender.LastTickedDecorator = 24;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick7(sender))
        {
        case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
        default: init6 = false; return BehaveResult.Running;
        }
        break;
      case BehaveResult.Failure: Reset6(sender); return BehaveResult.Success;
      default:
        switch (Tick7(sender))
        {
        case BehaveResult.Success: Reset7(sender); break;
        case BehaveResult.Failure: Reset7(sender); break;
        }
        init6 = false; 
        return BehaveResult.Running; 
    }
  }

  private void Reset6(Tree sender)
  {
    if (!rst6) return;
    init6 = true;
    sender.ResetAgent(24,sender,string.Empty,0f);
    Reset7(sender);
    rst6 = false;
  }
  #endregion
  #region Component7

  private int idx7 = 0;
  private bool rst7 = false;
  /// <summary>
  /// Sequence over decorator nodes 8 and 10, one child per tick.
  /// </summary>
  private BehaveResult Tick7(Tree sender)
  {
    rst7 = true;
    SetActiveComponent(7);
    BehaveResult result;
    switch (idx7)
    {
    case 0: result = Tick8(sender); break;
    case 1: result = Tick10(sender); break;
    default: Reset7(sender); return BehaveResult.Success;
    }
    switch (result)
    {
    case BehaveResult.Success: 
      idx7++;          
      if (idx7 >= 2) 
      { 
        Reset7(sender); 
        return BehaveResult.Success; 
      }
      else
        return BehaveResult.Running;
    case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset7(Tree sender)
  {
    if (!rst7) return;
    idx7 = 0;
    Reset8(sender);
    Reset10(sender);
    rst7 = false;
  }
  #endregion
  #region Decorator8

  private bool rst8 = false;
  private BehaveResult Tick8(Tree sender)
  {
    rst8 = true;
    SetActiveComponent(8);
    // Float parameter 3 is passed to agent id 30; ResetAgent receives the same 3 in Reset8, so the
    // tick and reset calls see the same parameter.
    BehaveResult result = sender.TickAgent(30,init8,sender,string.Empty,3f);
    sender.LastTickedDecorator = 30;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick9(sender))
        {
        case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
        default: init8 = false; return BehaveResult.Running;
        }
        break;
      case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
      default:
        switch (Tick9(sender))
        {
        case BehaveResult.Success: Reset9(sender); break;
        case BehaveResult.Failure: Reset9(sender); break;
        }
        init8 = false; 
        return BehaveResult.Running; 
    }
  }

  private void Reset8(Tree sender)
  {
    if (!rst8) return;
    init8 = true;
    sender.ResetAgent(30,sender,string.Empty,3f);
    Reset9(sender);
    rst8 = false;
  }
  #endregion
  #region Component9

  private bool rst9 = false;
  /// <summary>
  /// Reference node: ticks sub-tree ref9 with the sender's active agent and data. A finished
  /// sub-tree is reset at once, so the next entry starts it again from the beginning.
  /// </summary>
  private BehaveResult Tick9(Tree sender)
  {
    rst9 = true;
    SetActiveComponent(9);
    // sender.ActiveAgent and ActiveData are only set while the sender's Tick is running; this call
    // depends on being reached from inside that Tick.
    BehaveResult result = ref9.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result)
    {
    case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
    case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset9(Tree sender)
  {
    if (!rst9) return;
    // Passes the sender's current agent and data to the sub-tree's Reset; during a deferred Reset
    // these are the values Reset itself published.
    ref9.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst9 = false;
  }
  #endregion
  #region Decorator10

  private bool rst10 = false;
  /// <summary>
  /// Decorator node on agent id 27 with float parameter 3, guarding reference node 11; same rules
  /// as Tick2.
  /// </summary>
  private BehaveResult Tick10(Tree sender)
  {
    rst10 = true;
    SetActiveComponent(10);
    BehaveResult result = sender.TickAgent(27,init10,sender,string.Empty,3f);
    sender.LastTickedDecorator = 27;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick11(sender))
        {
        case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
        default: init10 = false; return BehaveResult.Running;
        }
        break;
      case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
      default:
        switch (Tick11(sender))
        {
        case BehaveResult.Success: Reset11(sender); break;
        case BehaveResult.Failure: Reset11(sender); break;
        }
        init10 = false; 
        return BehaveResult.Running; 
    }
  }

  private void Reset10(Tree sender)
  {
    if (!rst10) return;
    init10 = true;
    sender.ResetAgent(27,sender,string.Empty,3f);
    Reset11(sender);
    rst10 = false;
  }
  #endregion
  #region Component11

  private bool rst11 = false;
  private BehaveResult Tick11(Tree sender)
  {
    rst11 = true;
    SetActiveComponent(11);
    BehaveResult result = ref11.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result)
    {
    case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
    case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset11(Tree sender)
  {
    if (!rst11) return;
    ref11.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst11 = false;
  }
  #endregion
  #region Action12

  private bool rst12 = false;
  /// <summary>
  /// Action node: ticks agent id 11 with the string parameter "ChangeNameColor". Success or Failure
  /// resets the node and is passed upward; Running, or any other value, is returned unchanged.
  /// </summary>
  private BehaveResult Tick12(Tree sender)
  {
    rst12 = true;
    SetActiveComponent(12);
    BehaveResult result = sender.TickAgent(11,init12,sender,"ChangeNameColor",0f);
    sender.LastTickedAction = 11;
    // init12 stays false only while the action keeps reporting Running, so a later tick does not
    // rerun the init forward. Any other result sets it back to true, and the reset calls below
    // restore it as well.
    init12 = (result != BehaveResult.Running);
    if (result == BehaveResult.Success) {Reset12(sender); return BehaveResult.Success; }
    if (result == BehaveResult.Failure) {Reset12(sender); return BehaveResult.Failure; }
    return result;
  }

  private void Reset12(Tree sender)
  {
    if (!rst12) return;
    init12 = true;
    // The same string parameter is given to the reset so a forward can tell which use of id 11 is
    // being reset.
    sender.ResetAgent(11,sender,"ChangeNameColor",0f);
    rst12 = false;
  }
  #endregion
  #region Component13

  private bool rst13 = false;
  /// <summary>
  /// Reference node for ref13, entered only through decorator node 19.
  /// </summary>
  private BehaveResult Tick13(Tree sender)
  {
    rst13 = true;
    SetActiveComponent(13);
    BehaveResult result = ref13.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result)
    {
    case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
    case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset13(Tree sender)
  {
    if (!rst13) return;
    ref13.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst13 = false;
  }
  #endregion
  #region Decorator14

  private bool rst14 = false;
  /// <summary>
  /// Decorator node on agent id 28 guarding reference node 15. It is the second step of sequence 3,
  /// so when node 4 succeeds it can run in that same tick.
  /// </summary>
  private BehaveResult Tick14(Tree sender)
  {
    rst14 = true;
    SetActiveComponent(14);
    BehaveResult result = sender.TickAgent(28,init14,sender,string.Empty,0f);
    sender.LastTickedDecorator = 28;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick15(sender))
        {
        case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
        default: init14 = false; return BehaveResult.Running;
        }
        break;
      // As in the other decorators, a failing agent ends this branch with Success, which lets
      // sequence 3 finish successfully.
      case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
      default:
        switch (Tick15(sender))
        {
        case BehaveResult.Success: Reset15(sender); break;
        case BehaveResult.Failure: Reset15(sender); break;
        }
        init14 = false; 
        return BehaveResult.Running; 
    }
  }

  private void Reset14(Tree sender)
  {
    if (!rst14) return;
    init14 = true;
    sender.ResetAgent(28,sender,string.Empty,0f);
    Reset15(sender);
    rst14 = false;
  }
  #endregion
  #region Component15

  private bool rst15 = false;
  private BehaveResult Tick15(Tree sender)
  {
    rst15 = true;
    SetActiveComponent(15);
    BehaveResult result = ref15.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result)
    {
    case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
    case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset15(Tree sender)
  {
    if (!rst15) return;
    ref15.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst15 = false;
  }
  #endregion
  #region Component16

  private bool rst16 = false;
  /// <summary>
  /// Reference node for ref16, the second step of sequence 1, reached after decorator node 2
  /// succeeds on an earlier tick.
  /// </summary>
  private BehaveResult Tick16(Tree sender)
  {
    rst16 = true;
    SetActiveComponent(16);
    BehaveResult result = ref16.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result)
    {
    case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
    case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset16(Tree sender)
  {
    if (!rst16) return;
    ref16.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst16 = false;
  }
  #endregion
  #region Component17

  private bool rst17 = false;
  /// <summary>
  /// Reference node for ref17, the last step of the root sequence; its Success completes the whole
  /// tree.
  /// </summary>
  private BehaveResult Tick17(Tree sender)
  {
    rst17 = true;
    SetActiveComponent(17);
    BehaveResult result = ref17.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result)
    {
    case BehaveResult.Success: Reset17(sender); return BehaveResult.Success;
    case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
    default: return BehaveResult.Running; 
    }
  }

  private void Reset17(Tree sender)
  {
    if (!rst17) return;
    ref17.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst17 = false;
  }
  #endregion
  #region Decorator18

  private bool rst18 = false;
  /// <summary>
  /// Top decorator on agent id 21 guarding sequence node 1; everything except node 17 runs beneath
  /// it. Same rules as Tick2.
  /// </summary>
  private BehaveResult Tick18(Tree sender)
  {
    rst18 = true;
    SetActiveComponent(18);
    BehaveResult result = sender.TickAgent(21,init18,sender,string.Empty,0f);
    sender.LastTickedDecorator = 21;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick1(sender))
        {
        case BehaveResult.Success: Reset18(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset18(sender); return BehaveResult.Failure;
        default: init18 = false; return BehaveResult.Running;
        }
        break;
      // When agent id 21 reports Failure, this node reports Success and the root sequence moves on
      // to node 17 on the next tick.
      case BehaveResult.Failure: Reset18(sender); return BehaveResult.Success;
      default:
        switch (Tick1(sender))
        {
        case BehaveResult.Success: Reset1(sender); break;
        case BehaveResult.Failure: Reset1(sender); break;
        }
        init18 = false; 
        return BehaveResult.Running; 
    }
  }

  private void Reset18(Tree sender)
  {
    if (!rst18) return;
    init18 = true;
    sender.ResetAgent(21,sender,string.Empty,0f);
    Reset1(sender);
    rst18 = false;
  }
  #endregion
  #region Decorator19

  private bool rst19 = false;
  /// <summary>
  /// Decorator node on agent id 22 guarding reference node 13; the last step of sequence 5, reached
  /// after action node 12 succeeds.
  /// </summary>
  private BehaveResult Tick19(Tree sender)
  {
    rst19 = true;
    SetActiveComponent(19);
    BehaveResult result = sender.TickAgent(22,init19,sender,string.Empty,0f);
    sender.LastTickedDecorator = 22;
    switch (result)
    {
      case BehaveResult.Success:
        switch (Tick13(sender))
        {
        case BehaveResult.Success: Reset19(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset19(sender); return BehaveResult.Failure;
        default: init19 = false; return BehaveResult.Running;
        }
        break;
      case BehaveResult.Failure: Reset19(sender); return BehaveResult.Success;
      default:
        switch (Tick13(sender))
        {
        case BehaveResult.Success: Reset13(sender); break;
        case BehaveResult.Failure: Reset13(sender); break;
        }
        init19 = false; 
        return BehaveResult.Running; 
    }
  }

  /// <summary>
  /// Resets the agent for id 22 and then sub-tree ref13; the rst19 guard skips both if this node
  /// was never ticked since the last reset.
  /// </summary>
  private void Reset19(Tree sender)
  {
    if (!rst19) return;
    init19 = true;
    sender.ResetAgent(22,sender,string.Empty,0f);
    Reset13(sender);
    rst19 = false;
  }
  #endregion
  #endregion
}

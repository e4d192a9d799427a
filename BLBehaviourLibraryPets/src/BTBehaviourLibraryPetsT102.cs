/*
 * Runs a fixed behaviour tree named "MECH/Wander" for one agent, ticking it node by node through
 * the private TickN and ResetN methods. Tick stores the agent and data and then calls Tick0. Tick0
 * picks one of two sequences by priority: either Stop, an "Idle" animation and a Wait, or Stop,
 * one of two walk animations, and a duration-decorated random walk. Each leaf goes back through
 * sender.TickAgent, which runs a forward delegate bound for that ID or falls back to the agent's
 * own Tick. The idxN, rstN and initN fields hold each node's progress between ticks. A Reset
 * requested during a Tick is deferred until that Tick has finished.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT102 : Tree
{
 private float activeFloatParameter;
 /// <summary>
 /// activeAgent and activeData hold a value only while Tick or Reset is running; both methods set
 /// them back to null before returning.
 /// </summary>
 private IAgent activeAgent;
 private object activeData;
 private Tree activeReferenceTree;
 private float lastTickTime;
 private int lastTicked;
 /// <summary>
 /// Set only for the span of Tick, so that Reset can tell it was called from inside a tick.
 /// </summary>
 private bool tickActive;
 /// <summary>
 /// Set by a Reset that arrives while tickActive is true; Tick checks it after Tick0 returns and
 /// then runs the reset.
 /// </summary>
 private bool resetRequest;
 /// <summary>
 /// Holds the init flag of the TickAgent call in progress; the TickInit property exposes it.
 /// </summary>
 private bool init;
 /// <summary>
 /// Each action or decorator ID has three forward slots: an init delegate, a tick delegate and a
 /// reset delegate. The Set*Forward methods fill them and TickAgent and ResetAgent read them. A
 /// null slot makes that step fall back to sender.ActiveAgent.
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
 private TickForward DIFDuration;
 private TickForward DTFDuration;
 private ResetForward DRFDuration;
 private int activeComponent = -1;
 /// <summary>
 /// Holds -1 whenever no TickAgent or ResetAgent call is in progress; both methods put it back to
 /// -1 before returning.
 /// </summary>
 private int activeID = -1;
 private string activeStringParameter = String.Empty;
 private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
 private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
 private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
 /// <summary>
 /// idxN is the child index that composite node N is working on, and it is kept between ticks while
 /// the node reports Running. rstN marks that node N has been ticked since its last reset, so
 /// ResetN does nothing for a node that never started.
 /// </summary>
 private int idx0;
 private bool rst0;
 private int idx1;
 private bool rst1;
 private bool rst2;
 private bool rst3;
 private bool rst4;
 private int idx5;
 private bool rst5;
 private bool rst6;
 private int idx7;
 private bool rst7;
 private bool rst8;
 private bool rst9;
 private bool rst10;
 private bool rst11;
 /// <summary>
 /// initN is true when node N's next tick is its first since it finished or was reset. Leaves pass
 /// it to TickAgent as the init argument, and selectors use it to decide whether to re-run their
 /// priority choice.
 /// </summary>
 private bool init0 = true;
 private bool init2 = true;
 private bool init3 = true;
 private bool init4 = true;
 private bool init6 = true;
 private bool init7 = true;
 private bool init8 = true;
 private bool init9 = true;
 private bool init10 = true;
 private bool init11 = true;
 
  internal BTBehaviourLibraryPetsT102()
  {
    Core.Init();
  }
  
  /// <summary>
  /// Starts from whatever state Init(agent) sets up. When reflectAgent is true, it then binds
  /// forward delegates from the agent by name through ReflectForwards.
  /// </summary>
  internal BTBehaviourLibraryPetsT102( IAgent agent, bool reflectAgent)
  {
    Core.Init();
    if (resetRequest)
    {
 }
    Init(agent);
    if (reflectAgent)
    {
    ReflectForwards(agent);
   }
  }
  
  /// <summary>
  /// Same as the two-argument constructor with reflectAgent set to true, so the agent's methods are
  /// reflected.
  /// </summary>
  internal BTBehaviourLibraryPetsT102( IAgent agent) : this( agent, true)
  {
  }
  
 public override Type LibraryActions
 {
  get {
   return typeof(BLBehaviourLibraryPets.ActionType);
  }
 }

 public override bool TickActive
 {
  get {
   return tickActive;
  }
 }

 public override int ActiveContext
 {
  get {
   return ( int)activeContext;
  }
  set {
   activeContext = (BLBehaviourLibraryPets.ContextType)value;
  }
 }

 /// <summary>
 /// A fixed value returned for every instance; this class never reads it itself.
 /// </summary>
 public override float Frequency
 {
  get {
   return 10f;
  }
 }

 public override int ActiveComponent
 {
  get {
   return activeComponent; 
  }
 }

 public override int ActiveID
 {
  get {
   return activeID;
  }
 }

 public override string ActiveStringParameter
 {
  get {
   return activeStringParameter;
  }
 }

 public override float ActiveFloatParameter
 {
  get {
   return activeFloatParameter;
  }
 }

 public override IAgent ActiveAgent
 {
  get {
   return activeAgent;
  }
 }

 public override object ActiveData
 {
  get {
   return activeData;
  }
 }

 public override bool TickInit
 {
  get {
   return init;
  }
 }

 public override int LastTicked
 {
  get {
   return lastTicked;
  }
 }

 /// <summary>
 /// The setter also copies the value into lastTicked, so LastTicked holds whichever action or
 /// decorator ID was set most recently.
 /// </summary>
 public override int LastTickedAction
 {
  get {
   return ( int)lastTickedAction;
  }
  set {
  lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
  lastTicked = (int) lastTickedAction;
   }
 }

 public override int LastTickedDecorator
 {
  get {
   return ( int)lastTickedDecorator;
  }
  set {
  lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
  lastTicked = (int) lastTickedDecorator;
   }
 }

 public override float LastTickTime
 {
  get {
   return lastTickTime;
  }
 }

 public override string Name
 {
  get {
   return @"MECH/Wander";
  }
 }

 public override Tree ActiveReferenceTree
 {
  get {
   return activeReferenceTree;
  }
 }

 public override int DataSize
 {
  get {
   return 84;
  }
 }

 public override bool DebugAvailable
 {
  get {
   return false;
  }
 }

 public override byte[] AssetData
 {
  get {
   return null;
  }
 }

 public override bool Plugged
 {
  get {
   return true;
  }
  set {
   
  }
 }

 public override string ToString()
 {
  return Name;
 }
 
 /// <summary>
 /// Each TickN calls this with its own node number N, so ActiveComponent names the node being
 /// ticked while the leaf underneath it runs. It also clears activeReferenceTree.
 /// </summary>
 private void SetActiveComponent( int id)
 {
  activeComponent = id;
  int component = id;
  activeReferenceTree = null;
 }
 
 /// <summary>
 /// Brackets one pass over the tree: it records the agent, the data and the time, runs Tick0, then
 /// clears the per-tick state. The root's result is passed back unchanged.
 /// </summary>
 public override BehaveResult Tick( IAgent agent, Tree sender, object data)
 {
  tickActive = true;
  activeAgent = agent;
  activeData = data;
  lastTickTime = Resources.Time;
  BehaveResult behaveResult = Tick0( sender);
  activeData = null;
  activeAgent = null;
  tickActive = false;
  // A Reset called during Tick0, for example by an agent method, only set resetRequest; it is
  // carried out here, after tickActive has gone false, so the node state is not reset while the
  // tree is still walking it.
  if (resetRequest)
  {
   Reset( agent, sender, data);   
  }
  return behaveResult;
 }
  
 /// <summary>
 /// When called during a tick it only records the request and returns. Otherwise it resets the
 /// whole tree from Reset0 down, with the given agent and data in place, and then clears the
 /// last-ticked action, the last-ticked decorator and the context back to Unknown.
 /// </summary>
 public override void Reset( IAgent agent, Tree sender, object data)
 {
  if (tickActive)
  {
   resetRequest = true;
   return;
  }
  resetRequest = false;
  activeAgent = agent;
  activeData = data;
  Reset0( sender);
  activeData = null;
  activeAgent = null;
  lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
 }
 
 /// <summary>
 /// Runs the leaf for one ID. If init is true and an init forward exists, a Failure from it ends
 /// the call with Failure and the tick forward is not run. Otherwise the tick forward's result is
 /// returned, or the agent's own Tick result when no forward is set. Example: for ID 29 with init
 /// true and AIFWait returning Success, ATFWait is called and its result is returned.
 /// </summary>
 public override BehaveResult TickAgent( int id, bool init, Tree sender, string stringParameter, float floatParameter)
 {
  BehaveResult behaveResult = BehaveResult.Success;
  activeID = id;
  this.init = init;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  int agentID = id;
  switch( agentID)
  {
   case 25: {
    if (init && AIFStop != null)
    {
     if (AIFStop( sender) == BehaveResult.Failure)
     {
      behaveResult = BehaveResult.Failure;
      // This break leaves the whole switch, so the tick step below is skipped after a failed init.
      break;
     }
    }
    if (ATFStop != null)
    {
     behaveResult = ATFStop( sender);
     break;
    }
    // Reached only when no tick forward is bound for this ID; the agent handles the tick itself.
    behaveResult = sender.ActiveAgent.Tick( sender);
   }
   break;
   case 23: {
    if (init && AIFStartAnimation != null)
    {
     if (AIFStartAnimation( sender) == BehaveResult.Failure)
     {
      behaveResult = BehaveResult.Failure;
      break;
     }
    }
    if (ATFStartAnimation != null)
    {
     behaveResult = ATFStartAnimation( sender);
     break;
    }
    behaveResult = sender.ActiveAgent.Tick( sender);
   }
   break;
   case 29: {
    if (init && AIFWait != null)
    {
     if (AIFWait( sender) == BehaveResult.Failure)
     {
      behaveResult = BehaveResult.Failure;
      break;
     }
    }
    if (ATFWait != null)
    {
     behaveResult = ATFWait( sender);
     break;
    }
    behaveResult = sender.ActiveAgent.Tick( sender);
   }
   break;
   case 30: {
    if (init && AIFWalkRandomDir != null)
    {
     if (AIFWalkRandomDir( sender) == BehaveResult.Failure)
     {
      behaveResult = BehaveResult.Failure;
      break;
     }
    }
    if (ATFWalkRandomDir != null)
    {
     behaveResult = ATFWalkRandomDir( sender);
     break;
    }
    behaveResult = sender.ActiveAgent.Tick( sender);
   }
   break;
   case 32: {
    if (init && DIFDuration != null)
    {
     if (DIFDuration( sender) == BehaveResult.Failure)
     {
      behaveResult = BehaveResult.Failure;
      break;
     }
    }
    if (DTFDuration != null)
    {
     behaveResult = DTFDuration( sender);
     break;
    }
    behaveResult = sender.ActiveAgent.Tick( sender);
   }
   break;
   // An ID with no case here is logged and fails; only 25, 23, 29, 30 and 32 are handled.
   default:
   Resources.LogError( @"Tree evaluation error: Invalid ID: " + id);
   behaveResult = BehaveResult.Failure;
   break;
  }
  // The active ID and the parameters are visible only during the call; leaves read them while they
  // run.
  activeID = -1;
  activeStringParameter = String.Empty; 
  activeFloatParameter = 0.0f; 
  return behaveResult;
 }

 /// <summary>
 /// Reset counterpart of TickAgent: it calls the reset forward for the ID when one is bound, and
 /// otherwise the agent's own Reset, which is also used for unknown IDs.
 /// </summary>
 public override void ResetAgent( int id, Tree sender, string stringParameter, float floatParameter)
 {
  activeID = id;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  int agentID = id;
  switch( agentID)
  {
   case 25: {
    // On this path only activeID is cleared; the string and float parameters keep the values
    // passed in until the next call sets them.
    if (ARFStop != null)
    {
     ARFStop( sender);
     activeID = -1;
    }
    else
    {
     sender.ActiveAgent.Reset( sender);
     activeID = -1;
     activeStringParameter = String.Empty; 
     activeFloatParameter = 0.0f; 
    }
   }
   break;
   case 23: {
    if (ARFStartAnimation != null)
    {
     ARFStartAnimation( sender);
     activeID = -1;
    }
    else
    {
     sender.ActiveAgent.Reset( sender);
     activeID = -1;
     activeStringParameter = String.Empty; 
     activeFloatParameter = 0.0f; 
    }
   }
   break;
   case 29: {
    if (ARFWait != null)
    {
     ARFWait( sender);
     activeID = -1;
    }
    else
    {
     sender.ActiveAgent.Reset( sender);
     activeID = -1;
     activeStringParameter = String.Empty; 
     activeFloatParameter = 0.0f; 
    }
   }
   break;
   case 30: {
    if (ARFWalkRandomDir != null)
    {
     ARFWalkRandomDir( sender);
     activeID = -1;
    }
    else
    {
     sender.ActiveAgent.Reset( sender);
     activeID = -1;
     activeStringParameter = String.Empty; 
     activeFloatParameter = 0.0f; 
    }
   }
   break;
   case 32: {
    if (DRFDuration != null)
    {
     DRFDuration( sender);
     activeID = -1;
    }
    else
    {
     sender.ActiveAgent.Reset( sender);
     activeID = -1;
     activeStringParameter = String.Empty; 
     activeFloatParameter = 0.0f; 
    }
   }
   break;
   default:
   sender.ActiveAgent.Reset( sender);
   activeID = -1;
   activeStringParameter = String.Empty; 
   activeFloatParameter = 0.0f; 
   break;
  }
 }

 /// <summary>
 /// Stores or replaces the init delegate for a known ID; passing null clears it so TickAgent skips
 /// the init step. It returns false and stores nothing for any other ID. SetTickForward and
 /// SetResetForward follow the same pattern for their slots.
 /// </summary>
 public override bool SetInitForward( int id, TickForward init)
 {
  int agentID = id;
  switch( agentID)
  {
   case 25:
   {
    AIFStop = init;
   }
   break;
   case 23:
   {
    AIFStartAnimation = init;
   }
   break;
   case 29:
   {
    AIFWait = init;
   }
   break;
   case 30:
   {
    AIFWalkRandomDir = init;
   }
   break;
   case 32:
   {
    DIFDuration = init;
   }
   break;
   default:
   return false;
  }
  return true;
 }

 public override bool SetTickForward( int id, TickForward tick)
 {
  int agentID = id;
  switch( agentID)
  {
   case 25:
   {
    ATFStop = tick;
   }
   break;
   case 23:
   {
    ATFStartAnimation = tick;
   }
   break;
   case 29:
   {
    ATFWait = tick;
   }
   break;
   case 30:
   {
    ATFWalkRandomDir = tick;
   }
   break;
   case 32:
   {
    DTFDuration = tick;
   }
   break;
   default:
   return false;
  }
  return true;
 }

 public override bool SetResetForward( int id, ResetForward reset)
 {
  int agentID = id;
  switch( agentID)
  {
   case 25:
   {
    ARFStop = reset;
   }
   break;
   case 23:
   {
    ARFStartAnimation = reset;
   }
   break;
   case 29:
   {
    ARFWait = reset;
   }
   break;
   case 30:
   {
    ARFWalkRandomDir = reset;
   }
   break;
   case 32:
   {
    DRFDuration = reset;
   }
   break;
   default:
   return false;
  }
  return true;
 }

 /// <summary>
 /// Asks the base class to bind forwards on target for each of the five IDs, by the names given.
 /// These are the same IDs that TickAgent and ResetAgent switch on.
 /// </summary>
 public override void ReflectForwards( object target)
 {
  if (target != null)
  {
   base.ReflectForwards( target, 25, @"StopAction");
   base.ReflectForwards( target, 23, @"StartAnimationAction");
   base.ReflectForwards( target, 29, @"WaitAction");
   base.ReflectForwards( target, 30, @"WalkRandomDirAction");
   base.ReflectForwards( target, 32, @"DurationDecorator");
  }
 }

 /// <summary>
 /// Passes all fifteen forward fields by ref to Resources.ClearDelegate, together with target, so
 /// the helper can replace each field itself.
 /// </summary>
 public override void ResetForwards( object target)
 {
  Resources.ClearDelegate<TickForward>( ref AIFStop, target);
  Resources.ClearDelegate<TickForward>( ref ATFStop, target);
  Resources.ClearDelegate<ResetForward>( ref ARFStop, target);
  Resources.ClearDelegate<TickForward>( ref AIFStartAnimation, target);
  Resources.ClearDelegate<TickForward>( ref ATFStartAnimation, target);
  Resources.ClearDelegate<ResetForward>( ref ARFStartAnimation, target);
  Resources.ClearDelegate<TickForward>( ref AIFWait, target);
  Resources.ClearDelegate<TickForward>( ref ATFWait, target);
  Resources.ClearDelegate<ResetForward>( ref ARFWait, target);
  Resources.ClearDelegate<TickForward>( ref AIFWalkRandomDir, target);
  Resources.ClearDelegate<TickForward>( ref ATFWalkRandomDir, target);
  Resources.ClearDelegate<ResetForward>( ref ARFWalkRandomDir, target);
  Resources.ClearDelegate<TickForward>( ref DIFDuration, target);
  Resources.ClearDelegate<TickForward>( ref DTFDuration, target);
  Resources.ClearDelegate<ResetForward>( ref DRFDuration, target);
 }

 /// <summary>
 /// Root priority selector. On its first tick, or again after a reset, it asks the agent for a top
 /// priority and maps PriorityOutput1 to child 1 and PriorityOutput2 to child 5; any other value
 /// fails at once. While the chosen child returns Running, init0 stays false, so later ticks go
 /// straight back to the same child without asking again.
 /// </summary>
 private BehaveResult Tick0( Tree sender)   
 { 
  rst0 = true; 
  SetActiveComponent( 0); 
  if (init0)
  {
  switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority( sender, new int[] {
   0, 1, 
   2, 3, 
   0, 1, 
   2, 3, 
   4, 5}))
   {
    case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
     idx0 = 1;
     break;
    case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
     idx0 = 5;
     break;
    case BLBehaviourLibraryPets.PriorityType.Unknown:
    default:
     return BehaveResult.Failure;
   }
  }
  var tickResult = BehaveResult.Failure;
  switch( idx0)
  {
   case 1:
   {
    tickResult = Tick1( sender);
   }
   break;
   case 5:
   {
    tickResult = Tick5( sender);
   }
   break;
  }
  // A finished child resets the whole root, which sets init0 back to true so the next Tick chooses
  // a priority again. Running keeps idx0 as it is.
  switch( tickResult)
  {
   case BehaveResult.Success: 
   Reset0( sender); 
   return BehaveResult.Success; 
   case BehaveResult.Failure: 
   Reset0( sender); 
   return BehaveResult.Failure; 
   case BehaveResult.Running: 
   init0 = false; 
   return BehaveResult.Running; 
   default:
   return BehaveResult.Failure; 
  }
 }

 /// <summary>
 /// Resets both branches; only the branch whose rst flag was set does any work, so the branch that
 /// was not chosen does nothing.
 /// </summary>
 private void Reset0( Tree sender)   
 {
  if (!rst0)
  {
   return; 
  }
  init0 = true; 
  idx0 = 0; 
  Reset1( sender); 
  Reset5( sender); 
  rst0 = false; 
 }

 /// <summary>
 /// Sequence of Stop, the "Idle" animation and Wait. After each Success, idx1 moves on and Tick1
 /// calls itself, so finished steps run on into the next one within the same tick. Example: Stop
 /// and the animation both succeed, idx1 reaches 2, Wait returns Running, and the next Tick resumes
 /// at Wait.
 /// </summary>
 private BehaveResult Tick1( Tree sender)   
 { 
  rst1 = true; 
  SetActiveComponent( 1); 
  BehaveResult tickResult; 
  switch( idx1)
  {
   case 0:
   tickResult = Tick2( sender);
   break;
   case 1:
   tickResult = Tick3( sender);
   break;
   case 2:
   tickResult = Tick4( sender);
   break;
   default:
   Reset1( sender);
   return BehaveResult.Success;
  }
  switch( tickResult)
  {
   case BehaveResult.Success: 
   idx1 = idx1 + 1;
   // Once all three children have succeeded, the sequence resets idx1 to 0 and reports Success;
   // any Failure resets it and fails the sequence.
   if (idx1 >= 3)
   {
    Reset1( sender);
    return BehaveResult.Success; 
   }
   switch(idx1-1)
   {
    case 0: return Tick1( sender); 
    case 1: return Tick1( sender); 
    case 2: return Tick1( sender); 
   }
   return BehaveResult.Running; 
   case BehaveResult.Failure: 
   Reset1( sender); 
   return BehaveResult.Failure; 
   default:
   return BehaveResult.Running; 
  }
 }

 /// <summary>
 /// Sets idx1 back to 0 and resets the three children, so the sequence starts again from Stop.
 /// </summary>
 private void Reset1( Tree sender)   
 {
  if (!rst1)
  {
   return; 
  }
  idx1 = 0; 
  Reset2( sender); 
  Reset3( sender); 
  Reset4( sender); 
  rst1 = false; 
 }

 /// <summary>
 /// Leaf pattern shared by nodes 2, 3, 4, 6, 8, 9 and 11: call TickAgent for one ID with that
 /// node's init flag, then record the ID as the last ticked action. A finished leaf resets itself,
 /// which calls ResetAgent for its ID.
 /// </summary>
 private BehaveResult Tick2( Tree sender)   
 { 
  rst2 = true; 
  SetActiveComponent( 2); 
  var tickResult = sender.TickAgent( 25, init2, sender, String.Empty, 0.0f); sender.LastTickedAction = 25;
  // init2 stays false only while the leaf is Running, so init is true on the first tick and again
  // on the tick after any Success or Failure.
  init2 = !(tickResult == BehaveResult.Running);
  if (tickResult == BehaveResult.Success)
  {
   Reset2( sender); 
   return BehaveResult.Success; 
  }
  if (tickResult == BehaveResult.Failure)
  {
   Reset2( sender); 
   return BehaveResult.Failure; 
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Skipped unless the leaf has been ticked since its last reset, so ResetAgent is never sent for a
 /// Stop that did not run.
 /// </summary>
 private void Reset2( Tree sender)   
 {
  if (!rst2)
  {
   return; 
  }
  init2 = true; 
  sender.ResetAgent( 25, sender, String.Empty, 0.0f); 
  rst2 = false; 
 }

 private BehaveResult Tick3( Tree sender)   
 { 
  rst3 = true; 
  SetActiveComponent( 3); 
  // ID 23 with the string parameter "Idle"; the animation leaves differ only in this string.
  var tickResult = sender.TickAgent( 23, init3, sender, @"Idle", 0.0f); sender.LastTickedAction = 23;
  init3 = !(tickResult == BehaveResult.Running);
  if (tickResult == BehaveResult.Success)
  {
   Reset3( sender); 
   return BehaveResult.Success; 
  }
  if (tickResult == BehaveResult.Failure)
  {
   Reset3( sender); 
   return BehaveResult.Failure; 
  }
  return BehaveResult.Running;
 }

 private void Reset3( Tree sender)   
 {
  if (!rst3)
  {
   return; 
  }
  init3 = true; 
  sender.ResetAgent( 23, sender, @"Idle", 0.0f); 
  rst3 = false; 
 }

 private BehaveResult Tick4( Tree sender)   
 { 
  rst4 = true; 
  SetActiveComponent( 4); 
  // ID 29 with the float parameter 2.0, which the leaf reads through ActiveFloatParameter while it
  // runs.
  var tickResult = sender.TickAgent( 29, init4, sender, String.Empty, 2.0f); sender.LastTickedAction = 29;
  init4 = !(tickResult == BehaveResult.Running);
  if (tickResult == BehaveResult.Success)
  {
   Reset4( sender); 
   return BehaveResult.Success; 
  }
  if (tickResult == BehaveResult.Failure)
  {
   Reset4( sender); 
   return BehaveResult.Failure; 
  }
  return BehaveResult.Running;
 }

 private void Reset4( Tree sender)   
 {
  if (!rst4)
  {
   return; 
  }
  init4 = true; 
  sender.ResetAgent( 29, sender, String.Empty, 2.0f); 
  rst4 = false; 
 }

 /// <summary>
 /// Sequence of Stop, the walk-animation selector (node 7) and the duration decorator (node 10). It
 /// moves forward on Success and fails on any Failure, like Tick1.
 /// </summary>
 private BehaveResult Tick5( Tree sender)   
 { 
  rst5 = true; 
  SetActiveComponent( 5); 
  BehaveResult tickResult; 
  switch( idx5)
  {
   case 0:
   tickResult = Tick6( sender);
   break;
   case 1:
   tickResult = Tick7( sender);
   break;
   case 2:
   tickResult = Tick10( sender);
   break;
   default:
   Reset5( sender);
   return BehaveResult.Success;
  }
  switch( tickResult)
  {
   case BehaveResult.Success: 
   idx5 = idx5 + 1;
   if (idx5 >= 3)
   {
    Reset5( sender);
    return BehaveResult.Success; 
   }
   // Only the first child's Success runs on within the same tick. When the selector succeeds, idx5
   // becomes 2 and this returns Running, so the decorator first runs on the next Tick.
   switch(idx5-1)
   {
    case 0: return Tick5( sender); 
   }
   return BehaveResult.Running; 
   case BehaveResult.Failure: 
   Reset5( sender); 
   return BehaveResult.Failure; 
   default:
   return BehaveResult.Running; 
  }
 }

 /// <summary>
 /// Sets idx5 back to 0 and resets Stop, the selector and the decorator.
 /// </summary>
 private void Reset5( Tree sender)   
 {
  if (!rst5)
  {
   return; 
  }
  idx5 = 0; 
  Reset6( sender); 
  Reset7( sender); 
  Reset10( sender); 
  rst5 = false; 
 }

 private BehaveResult Tick6( Tree sender)   
 { 
  rst6 = true; 
  SetActiveComponent( 6); 
  var tickResult = sender.TickAgent( 25, init6, sender, String.Empty, 0.0f); sender.LastTickedAction = 25;
  init6 = !(tickResult == BehaveResult.Running);
  if (tickResult == BehaveResult.Success)
  {
   Reset6( sender); 
   return BehaveResult.Success; 
  }
  if (tickResult == BehaveResult.Failure)
  {
   Reset6( sender); 
   return BehaveResult.Failure; 
  }
  return BehaveResult.Running;
 }

 private void Reset6( Tree sender)   
 {
  if (!rst6)
  {
   return; 
  }
  init6 = true; 
  sender.ResetAgent( 25, sender, String.Empty, 0.0f); 
  rst6 = false; 
 }

 /// <summary>
 /// Works like Tick0, but it picks between the "Walk" leaf (8) and the "Walk_2" leaf (9) by the
 /// agent's priority. The choice is kept while the chosen leaf is Running.
 /// </summary>
 private BehaveResult Tick7( Tree sender)   
 { 
  rst7 = true; 
  SetActiveComponent( 7); 
  if (init7)
  {
  switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority( sender, new int[] {
   0, 1, 
   0, 1, 
   0, 1}))
   {
    case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
     idx7 = 8;
     break;
    case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
     idx7 = 9;
     break;
    case BLBehaviourLibraryPets.PriorityType.Unknown:
    default:
     return BehaveResult.Failure;
   }
  }
  var tickResult = BehaveResult.Failure;
  switch( idx7)
  {
   case 8:
   {
    tickResult = Tick8( sender);
   }
   break;
   case 9:
   {
    tickResult = Tick9( sender);
   }
   break;
  }
  switch( tickResult)
  {
   case BehaveResult.Success: 
   Reset7( sender); 
   return BehaveResult.Success; 
   case BehaveResult.Failure: 
   Reset7( sender); 
   return BehaveResult.Failure; 
   case BehaveResult.Running: 
   init7 = false; 
   return BehaveResult.Running; 
   default:
   return BehaveResult.Failure; 
  }
 }

 /// <summary>
 /// Sets init7 back to true so that a later entry into this node asks for a priority again.
 /// </summary>
 private void Reset7( Tree sender)   
 {
  if (!rst7)
  {
   return; 
  }
  init7 = true; 
  idx7 = 0; 
  Reset8( sender); 
  Reset9( sender); 
  rst7 = false; 
 }

 /// <summary>
 /// Plays the "Walk" animation through ID 23; Tick9 is the same apart from the string "Walk_2".
 /// </summary>
 private BehaveResult Tick8( Tree sender)   
 { 
  rst8 = true; 
  SetActiveComponent( 8); 
  var tickResult = sender.TickAgent( 23, init8, sender, @"Walk", 0.0f); sender.LastTickedAction = 23;
  init8 = !(tickResult == BehaveResult.Running);
  if (tickResult == BehaveResult.Success)
  {
   Reset8( sender); 
   return BehaveResult.Success; 
  }
  if (tickResult == BehaveResult.Failure)
  {
   Reset8( sender); 
   return BehaveResult.Failure; 
  }
  return BehaveResult.Running;
 }

 private void Reset8( Tree sender)   
 {
  if (!rst8)
  {
   return; 
  }
  init8 = true; 
  sender.ResetAgent( 23, sender, @"Walk", 0.0f); 
  rst8 = false; 
 }

 private BehaveResult Tick9( Tree sender)   
 { 
  rst9 = true; 
  SetActiveComponent( 9); 
  var tickResult = sender.TickAgent( 23, init9, sender, @"Walk_2", 0.0f); sender.LastTickedAction = 23;
  init9 = !(tickResult == BehaveResult.Running);
  if (tickResult == BehaveResult.Success)
  {
   Reset9( sender); 
   return BehaveResult.Success; 
  }
  if (tickResult == BehaveResult.Failure)
  {
   Reset9( sender); 
   return BehaveResult.Failure; 
  }
  return BehaveResult.Running;
 }

 private void Reset9( Tree sender)   
 {
  if (!rst9)
  {
   return; 
  }
  init9 = true; 
  sender.ResetAgent( 23, sender, @"Walk_2", 0.0f); 
  rst9 = false; 
 }

 /// <summary>
 /// Decorator with ID 32 and the float parameter 1.5 wrapping the WalkRandomDir leaf. It records
 /// the decorator ID as last ticked. When the decorator succeeds, the child's result becomes the
 /// node's result; a Running child leaves init10 false.
 /// </summary>
 private BehaveResult Tick10( Tree sender)   
 { 
  rst10 = true; 
  SetActiveComponent( 10); 
  var tickResult = sender.TickAgent( 32, init10, sender, String.Empty, 1.5f); sender.LastTickedDecorator = 32;
  switch( tickResult)
  {
   case BehaveResult.Success:
   switch( Tick11( sender))
   {
    case BehaveResult.Success:
    Reset10( sender);
    return BehaveResult.Success;
    case BehaveResult.Failure:
    Reset10( sender);
    return BehaveResult.Failure;
    default:
    init10 = false;
    return BehaveResult.Running;
   }
   // A failing decorator ends this node with Success, not Failure, after resetting both the
   // decorator and the child.
   case BehaveResult.Failure:
   Reset10( sender);
   return BehaveResult.Success;
   // While the decorator reports Running, the child is ticked, and a child that finishes is reset
   // on its own so it starts again on the next tick. Example: WalkRandomDir succeeds while
   // Duration is still Running, so Reset11 runs and the node returns Running.
   default:
   switch( Tick11( sender))
   {
    case BehaveResult.Success:
    case BehaveResult.Failure:
    Reset11( sender);
    break;
   }
   init10 = false;
   return BehaveResult.Running; 
  }
 }

 /// <summary>
 /// Resets the decorator through ResetAgent for ID 32 and then its child, so both begin again with
 /// init set.
 /// </summary>
 private void Reset10( Tree sender)   
 {
  if (!rst10)
  {
   return; 
  }
  init10 = true; 
  sender.ResetAgent( 32, sender, String.Empty, 1.5f); 
  Reset11( sender);
  rst10 = false; 
 }
 
 /// <summary>
 /// WalkRandomDir leaf: ID 30 with the float parameter 0.6, ticked only from Tick10.
 /// </summary>
 private BehaveResult Tick11( Tree sender)   
 { 
  rst11 = true; 
  SetActiveComponent( 11); 
  var tickResult = sender.TickAgent( 30, init11, sender, String.Empty, 0.6f); sender.LastTickedAction = 30;
  init11 = !(tickResult == BehaveResult.Running);
  if (tickResult == BehaveResult.Success)
  {
   Reset11( sender); 
   return BehaveResult.Success; 
  }
  if (tickResult == BehaveResult.Failure)
  {
   Reset11( sender); 
   return BehaveResult.Failure; 
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Calls ResetAgent for ID 30 only if the walk has run since its last reset, whether that reset
 /// came from Tick11 itself, from Tick10 or from Reset10.
 /// </summary>
 private void Reset11( Tree sender)   
 {
  if (!rst11)
  {
   return; 
  }
  init11 = true; 
  sender.ResetAgent( 30, sender, String.Empty, 0.6f); 
  rst11 = false; 
 }
}

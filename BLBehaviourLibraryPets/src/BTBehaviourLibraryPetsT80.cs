/*
 * Implements a fixed behaviour tree as a Behave.Runtime.Tree subclass. The public Tick and Reset
 * methods walk a chain of private TickN/ResetN pairs, one pair per node, rooted at Tick0. The root
 * is a sequence of three decorator branches (ids 35, 33 and 38), each wrapping nested sequences of
 * actions or one of the two referenced subtrees held in ref9 and ref18. Each action and decorator
 * node is evaluated by calling TickAgent or ResetAgent on the sender tree with a numeric id. This
 * class's own TickAgent and ResetAgent route those ids to delegates installed through
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and fall back to the
 * sender's active agent when no delegate is set. Per-node progress lives in idxN cursors, initN
 * first-tick flags and rstN started flags, so a walk can stop on Running and resume at the same
 * node on the next Tick.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT80 : Behave.Runtime.Tree {

 /// <summary>
 /// Chains to the parameterless constructor, so Core.Init runs before base.Init receives the agent.
 /// When reflectAgent is true, the agent object is then passed to ReflectForwards so its methods
 /// can be bound to the node ids.
 /// </summary>
 internal BTBehaviourLibraryPetsT80(Behave.Runtime.IAgent agent, bool reflectAgent) : this() {
  if (resetRequest) {
  }
  base.Init(agent);
  if (reflectAgent) {
   ReflectForwards(agent);
  }
 }

 /// <summary>
 /// Overload that always asks for forwards to be reflected from the agent.
 /// </summary>
 internal BTBehaviourLibraryPetsT80(Behave.Runtime.IAgent agent) : this(agent, true) { }

 /// <summary>
 /// Node index set by SetActiveComponent each time a TickN method starts. It is -1 until the first
 /// tick, and nothing in this class sets it back to -1 afterwards.
 /// </summary>
 private int    activeComponent  = -1;
 /// <summary>
 /// Action or decorator id currently inside TickAgent or ResetAgent, readable through ActiveID. It
 /// is returned to -1 before either method exits.
 /// </summary>
 private int    activeID         = -1;
 /// <summary>
 /// Parameters of the node currently inside TickAgent, readable by forwards through
 /// ActiveStringParameter and ActiveFloatParameter. TickAgent restores them to empty and zero when
 /// it returns.
 /// </summary>
 private string activeStringParameter = string.Empty;
 private float  activeFloatParameter  = 0.0f;
 /// <summary>
 /// Changed only by the ActiveContext setter, and returned to Unknown by a completed Reset.
 /// </summary>
 private BLBehaviourLibraryPets.ContextType activeContext  = (BLBehaviourLibraryPets.ContextType)BLBehaviourLibraryPets.ContextType.Unknown;
 /// <summary>
 /// Agent and data are only non-null for the span of a Tick or Reset call; both methods null them
 /// again before returning.
 /// </summary>
 private Behave.Runtime.IAgent activeAgent           = null;
 private object activeData             = null;
 /// <summary>
 /// ref9 or ref18 while node 9 or node 18 is the active component, null for every other node.
 /// </summary>
 private Behave.Runtime.Tree activeReferenceTree   = null;
 /// <summary>
 /// Copied from Resources.Time at the start of each Tick, before any node runs.
 /// </summary>
 private float  lastTickTime = 0.0f;
 /// <summary>
 /// Holds whichever id was written last through the LastTickedAction or LastTickedDecorator setter.
 /// </summary>
 private int    lastTicked   = 0;
 private BLBehaviourLibraryPets.ActionType lastTickedAction  = (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.ActionType.Unknown;
 private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)BLBehaviourLibraryPets.DecoratorType.Unknown;
 /// <summary>
 /// True only while Tick is inside Tick0; Reset checks it to decide whether to defer itself.
 /// </summary>
 private bool   tickActive    = false;
 /// <summary>
 /// Set by a Reset that arrives mid-tick, and consumed by Tick once Tick0 has returned.
 /// </summary>
 private bool   resetRequest  = false;
 /// <summary>
 /// Init flag of the node currently inside TickAgent, exposed through TickInit.
 /// </summary>
 private bool   init          = false;
 /// <summary>
 /// Each initN is passed as the init argument to TickAgent for node N, so an init forward runs only
 /// on that node's first call. It starts true, is cleared while the node keeps running, and is set
 /// true again by the node's reset.
 /// </summary>
 private bool   init1 = true;
 private bool   init3 = true;
 private bool   init5 = true;
 private bool   init6 = true;
 private bool   init7 = true;
 private bool   init8 = true;
 /// <summary>
 /// Subtree run by node 9, reported through ActiveReferenceTree while that node is active.
 /// </summary>
 private BTBehaviourLibraryPetsT77 ref9 = new BTBehaviourLibraryPetsT77();
 private bool   init10 = true;
 private bool   init12 = true;
 private bool   init14 = true;
 private bool   init15 = true;
 private bool   init16 = true;
 private bool   init17 = true;
 /// <summary>
 /// Subtree run by node 18, reported through ActiveReferenceTree while that node is active.
 /// </summary>
 private BTBehaviourLibraryPetsT78 ref18 = new BTBehaviourLibraryPetsT78();
 private bool   init19 = true;
 private bool   init21 = true;
 private bool   init22 = true;

 /// <summary>
 /// Three delegates per action or decorator: AIF/DIF are used on a node's first call, ATF/DTF on
 /// every call, and ARF/DRF on reset. Any of them may be null. TickAgent skips a missing init
 /// delegate and uses the sender's active agent when the tick delegate is missing. ResetAgent falls
 /// back to the agent in the same way.
 /// </summary>
 private Behave.Runtime.TickForward   AIFStop;
 private Behave.Runtime.TickForward   ATFStop;
 private Behave.Runtime.ResetForward  ARFStop;
 private Behave.Runtime.TickForward   AIFStartAnimation;
 private Behave.Runtime.TickForward   ATFStartAnimation;
 private Behave.Runtime.ResetForward  ARFStartAnimation;
 private Behave.Runtime.TickForward   AIFWait;
 private Behave.Runtime.TickForward   ATFWait;
 private Behave.Runtime.ResetForward  ARFWait;
 private Behave.Runtime.TickForward   AIFWalkRandomDir;
 private Behave.Runtime.TickForward   ATFWalkRandomDir;
 private Behave.Runtime.ResetForward  ARFWalkRandomDir;
 private Behave.Runtime.TickForward   AIFEnableBreath;
 private Behave.Runtime.TickForward   ATFEnableBreath;
 private Behave.Runtime.ResetForward  ARFEnableBreath;
 private Behave.Runtime.TickForward   AIFFlyRandomDir;
 private Behave.Runtime.TickForward   ATFFlyRandomDir;
 private Behave.Runtime.ResetForward  ARFFlyRandomDir;
 private Behave.Runtime.TickForward   AIFFlyRandomDirHorisontal;
 private Behave.Runtime.TickForward   ATFFlyRandomDirHorisontal;
 private Behave.Runtime.ResetForward  ARFFlyRandomDirHorisontal;
 private Behave.Runtime.TickForward   AIFStopFlying;
 private Behave.Runtime.TickForward   ATFStopFlying;
 private Behave.Runtime.ResetForward  ARFStopFlying;
 private Behave.Runtime.TickForward   AIFFacePlayer;
 private Behave.Runtime.TickForward   ATFFacePlayer;
 private Behave.Runtime.ResetForward  ARFFacePlayer;
 private Behave.Runtime.TickForward   AIFJump;
 private Behave.Runtime.TickForward   ATFJump;
 private Behave.Runtime.ResetForward  ARFJump;
 private Behave.Runtime.TickForward   AIFFly;
 private Behave.Runtime.TickForward   ATFFly;
 private Behave.Runtime.ResetForward  ARFFly;
 private Behave.Runtime.TickForward   DIFDuration;
 private Behave.Runtime.TickForward   DTFDuration;
 private Behave.Runtime.ResetForward  DRFDuration;
 private Behave.Runtime.TickForward   DIFIfGrounded;
 private Behave.Runtime.TickForward   DTFIfGrounded;
 private Behave.Runtime.ResetForward  DRFIfGrounded;
 private Behave.Runtime.TickForward   DIFWhilePlayerInRange;
 private Behave.Runtime.TickForward   DTFWhilePlayerInRange;
 private Behave.Runtime.ResetForward  DRFWhilePlayerInRange;
 private Behave.Runtime.TickForward   DIFWhilePlayerNotInRange;
 private Behave.Runtime.TickForward   DTFWhilePlayerNotInRange;
 private Behave.Runtime.ResetForward  DRFWhilePlayerNotInRange;
 private Behave.Runtime.TickForward   DIFIfRandom;
 private Behave.Runtime.TickForward   DTFIfRandom;
 private Behave.Runtime.ResetForward  DRFIfRandom;
 private Behave.Runtime.TickForward   DIFIfNotFlying;
 private Behave.Runtime.TickForward   DTFIfNotFlying;
 private Behave.Runtime.ResetForward  DRFIfNotFlying;
 private Behave.Runtime.TickForward   DIFIfFlying;
 private Behave.Runtime.TickForward   DTFIfFlying;
 private Behave.Runtime.ResetForward  DRFIfFlying;

 /// <summary>
 /// Every other constructor chains here, so Behave.Runtime.Core.Init always runs first.
 /// </summary>
 internal BTBehaviourLibraryPetsT80() {
  Behave.Runtime.Core.Init();
 }

 public override System.Type LibraryActions {
  get {
    return typeof(BLBehaviourLibraryPets.ActionType);
  }
 }

 public override bool TickActive {
  get {
   return tickActive;
  }
 }

 /// <summary>
 /// The setter casts any int to ContextType without a range check.
 /// </summary>
 public override int ActiveContext {
  get {
   return (int)activeContext;
  }
  set {
   activeContext = (BLBehaviourLibraryPets.ContextType)value;
  }
 }

 public override float Frequency {
  get {
   return 3.0f;
  }
 }

 public override int ActiveID {
  get {
   return activeID;
  }
 }

 public override string ActiveStringParameter {
  get {
   return activeStringParameter;
  }
 }

 public override float ActiveFloatParameter {
  get {
   return activeFloatParameter;
  }
 }

 public override Behave.Runtime.IAgent ActiveAgent {
  get {
   return activeAgent;
  }
 }

 public override object ActiveData {
  get {
   return activeData;
  }
 }

 public override int LastTicked {
  get {
   return lastTicked;
  }
 }

 /// <summary>
 /// The setter also copies the id into lastTicked. For example, writing 25 here and then 35 to
 /// LastTickedDecorator leaves LastTicked at 35.
 /// </summary>
 public override int LastTickedAction {
  get {
   return (int)lastTickedAction;
  }
  set {
   lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
   lastTicked = (int)lastTickedAction;
  }
 }

 /// <summary>
 /// Like LastTickedAction, the setter overwrites lastTicked with the decorator id.
 /// </summary>
 public override int LastTickedDecorator {
  get {
   return (int)lastTickedDecorator;
  }
  set {
   lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
   lastTicked = (int)lastTickedDecorator;
  }
 }

 public override float LastTickTime {
  get {
   return lastTickTime;
  }
 }

 public override string Name {
  get {
   return "FLYING/PlayerInRange";
  }
 }

 public override string ToString() {
  return Name;
 }

 public override int ActiveComponent {
  get {
   return activeComponent;
  }
 }

 public override bool TickInit {
  get {
   return init;
  }
 }

 public override Behave.Runtime.Tree ActiveReferenceTree {
  get {
   return activeReferenceTree;
  }
 }

 public override int DataSize {
  get {
   return 331;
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
 /// Always reports true and ignores assignments.
 /// </summary>
 public override bool Plugged {
  get {   return true; } set { }  }

 /// <summary>
 /// Records which node is running. For the two nodes that run referenced subtrees (9 and 18), it
 /// also exposes that subtree through ActiveReferenceTree, and any other index clears it. These are
 /// node indices from the TickN methods, not the action ids that TickAgent switches on, even though
 /// the numbers can coincide.
 /// </summary>
 private void SetActiveComponent(int id) {
  activeComponent = id;
  switch (id) {
  case 9: activeReferenceTree = ref9; break;
  case 18: activeReferenceTree = ref18; break;
  default: activeReferenceTree = null; break;
  }
 }

 /// <summary>
 /// Publishes the agent and data for one walk from the root, stamps the tick time, runs Tick0 and
 /// then clears the published state. The result returned is the one Tick0 produced, even when a
 /// deferred reset runs afterwards.
 /// </summary>
 public override BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
  tickActive = true;
  activeAgent = agent;
  activeData = data;
  lastTickTime = Behave.Runtime.Resources.Time;
  // tickActive is already true here, so any Reset reached from inside the walk is only flagged
  // instead of clearing node state under the TickN calls still on the stack.
  BehaveResult result = Tick0(sender);
  activeData = null;
  activeAgent = null;
  tickActive = false;
  // Replays a reset that was requested during the walk, now that tickActive is false so Reset will
  // not defer again.
  if (resetRequest) {
   Reset(agent, sender, data);
  }
  return result;
 }

 /// <summary>
 /// Clears all node progress from the root down, then returns the last-ticked action, decorator and
 /// context to Unknown; lastTicked and activeComponent keep their values.
 /// </summary>
 public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
  // A call made during a tick is deferred to the end of Tick rather than performed now.
  if (tickActive) {
   resetRequest = true;
   return;
  }
  resetRequest = false;
  activeAgent = agent;
  activeData = data;
  // Reset0 only descends into nodes whose rst flags are set, so nodes that never ran are not reset
  // through ResetAgent.
  Reset0(sender);
  activeData = null;
  activeAgent = null;
  lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  activeContext = (BLBehaviourLibraryPets.ContextType)BLBehaviourLibraryPets.ContextType.Unknown;
 }

 /// <summary>
 /// Dispatch table for leaf calls, keyed by the action and decorator ids used in the TickN methods.
 /// On a first call (init true), an installed init delegate that returns Failure decides the result
 /// and the tick delegate is skipped. Any other init result is discarded and evaluation continues.
 /// The tick delegate then decides the result, or the sender's active agent is ticked when none is
 /// installed. Example: id 23 with init true, where the init delegate returns Running and the tick
 /// delegate returns Success, gives Success.
 /// </summary>
 public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
  BehaveResult result = BehaveResult.Success;
  activeID = id;
  this.init = init;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  switch (id) {
  case 25: // Action 0 -- Stop --
   // Short-circuit order means the init delegate is only invoked when init is true and a delegate
   // is installed.
   if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFStop != null) {
    result = ATFStop(sender);
   }
   else {
    // Fallback when no tick delegate exists: the agent held by the sender, not this tree's
    // activeAgent field, handles the call.
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 23: // Action 1 -- StartAnimation --
   if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFStartAnimation != null) {
    result = ATFStartAnimation(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 29: // Action 2 -- Wait --
   if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFWait != null) {
    result = ATFWait(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 30: // Action 3 -- WalkRandomDir --
   if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFWalkRandomDir != null) {
    result = ATFWalkRandomDir(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 9: // Action 4 -- EnableBreath --
   if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFEnableBreath != null) {
    result = ATFEnableBreath(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 13: // Action 5 -- FlyRandomDir --
   if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFFlyRandomDir != null) {
    result = ATFFlyRandomDir(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 14: // Action 6 -- FlyRandomDirHorisontal --
   if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFFlyRandomDirHorisontal != null) {
    result = ATFFlyRandomDirHorisontal(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 26: // Action 7 -- StopFlying --
   if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFStopFlying != null) {
    result = ATFStopFlying(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 11: // Action 8 -- FacePlayer --
   if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFFacePlayer != null) {
    result = ATFFacePlayer(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 16: // Action 9 -- Jump --
   if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFJump != null) {
    result = ATFJump(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 12: // Action 10 -- Fly --
   if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (ATFFly != null) {
    result = ATFFly(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 32: // Decorator 0 -- Duration --
   if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (DTFDuration != null) {
    result = DTFDuration(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 34: // Decorator 1 -- IfGrounded --
   if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (DTFIfGrounded != null) {
    result = DTFIfGrounded(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 46: // Decorator 2 -- WhilePlayerInRange --
   if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (DTFWhilePlayerInRange != null) {
    result = DTFWhilePlayerInRange(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 47: // Decorator 3 -- WhilePlayerNotInRange --
   if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (DTFWhilePlayerNotInRange != null) {
    result = DTFWhilePlayerNotInRange(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 38: // Decorator 4 -- IfRandom --
   if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (DTFIfRandom != null) {
    result = DTFIfRandom(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 35: // Decorator 5 -- IfNotFlying --
   if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (DTFIfNotFlying != null) {
    result = DTFIfNotFlying(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  case 33: // Decorator 6 -- IfFlying --
   if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) {
    result = BehaveResult.Failure;
   }
   else if (DTFIfFlying != null) {
    result = DTFIfFlying(sender);
   }
   else {
    result = sender.ActiveAgent.Tick(sender);
   }
   break;
  // Any id missing from the table reaches this branch, including node indices passed by mistake.
  default:
   Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
   result = BehaveResult.Failure;
   break;
  }
  // Clears the per-call state so later reads of ActiveID or the parameters do not see this node's
  // values.
  activeID = -1;
  activeStringParameter = string.Empty;
  activeFloatParameter = 0.0f;
  return result;
 }

 /// <summary>
 /// Uses the same id table as TickAgent. An installed reset delegate handles the reset alone, and
 /// the method returns at once, clearing only activeID. Otherwise control reaches the agent
 /// fallback at the end.
 /// </summary>
 public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
  activeID = id;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  switch (id) {
  case 25: // Action 0 -- Stop --
   if (ARFStop != null) {
    ARFStop(sender);
    activeID = -1;
    return;
   }
   break;
  case 23: // Action 1 -- StartAnimation --
   if (ARFStartAnimation != null) {
    ARFStartAnimation(sender);
    activeID = -1;
    return;
   }
   break;
  case 29: // Action 2 -- Wait --
   if (ARFWait != null) {
    ARFWait(sender);
    activeID = -1;
    return;
   }
   break;
  case 30: // Action 3 -- WalkRandomDir --
   if (ARFWalkRandomDir != null) {
    ARFWalkRandomDir(sender);
    activeID = -1;
    return;
   }
   break;
  case 9: // Action 4 -- EnableBreath --
   if (ARFEnableBreath != null) {
    ARFEnableBreath(sender);
    activeID = -1;
    return;
   }
   break;
  case 13: // Action 5 -- FlyRandomDir --
   if (ARFFlyRandomDir != null) {
    ARFFlyRandomDir(sender);
    activeID = -1;
    return;
   }
   break;
  case 14: // Action 6 -- FlyRandomDirHorisontal --
   if (ARFFlyRandomDirHorisontal != null) {
    ARFFlyRandomDirHorisontal(sender);
    activeID = -1;
    return;
   }
   break;
  case 26: // Action 7 -- StopFlying --
   if (ARFStopFlying != null) {
    ARFStopFlying(sender);
    activeID = -1;
    return;
   }
   break;
  case 11: // Action 8 -- FacePlayer --
   if (ARFFacePlayer != null) {
    ARFFacePlayer(sender);
    activeID = -1;
    return;
   }
   break;
  case 16: // Action 9 -- Jump --
   if (ARFJump != null) {
    ARFJump(sender);
    activeID = -1;
    return;
   }
   break;
  case 12: // Action 10 -- Fly --
   if (ARFFly != null) {
    ARFFly(sender);
    activeID = -1;
    return;
   }
   break;
  case 32: // Decorator 0 -- Duration --
   if (DRFDuration != null) {
    DRFDuration(sender);
    activeID = -1;
    return;
   }
   break;
  case 34: // Decorator 1 -- IfGrounded --
   if (DRFIfGrounded != null) {
    DRFIfGrounded(sender);
    activeID = -1;
    return;
   }
   break;
  case 46: // Decorator 2 -- WhilePlayerInRange --
   if (DRFWhilePlayerInRange != null) {
    DRFWhilePlayerInRange(sender);
    activeID = -1;
    return;
   }
   break;
  case 47: // Decorator 3 -- WhilePlayerNotInRange --
   if (DRFWhilePlayerNotInRange != null) {
    DRFWhilePlayerNotInRange(sender);
    activeID = -1;
    return;
   }
   break;
  case 38: // Decorator 4 -- IfRandom --
   if (DRFIfRandom != null) {
    DRFIfRandom(sender);
    activeID = -1;
    return;
   }
   break;
  case 35: // Decorator 5 -- IfNotFlying --
   if (DRFIfNotFlying != null) {
    DRFIfNotFlying(sender);
    activeID = -1;
    return;
   }
   break;
  case 33: // Decorator 6 -- IfFlying --
   if (DRFIfFlying != null) {
    DRFIfFlying(sender);
    activeID = -1;
    return;
   }
   break;
  }
  // Reached when no reset delegate is installed for the id, and also for ids that are not in the
  // table; unlike TickAgent, no error is logged for unknown ids.
  sender.ActiveAgent.Reset(sender);
  activeID = -1;
  activeStringParameter = string.Empty;
  activeFloatParameter = 0.0f;
 }

 /// <summary>
 /// Installs or replaces the first-call delegate for a known id; passing null removes it. Returns
 /// false and changes nothing for any id outside the 18 listed.
 /// </summary>
 public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
  switch (id) {
  case 25: AIFStop = init; break;
  case 23: AIFStartAnimation = init; break;
  case 29: AIFWait = init; break;
  case 30: AIFWalkRandomDir = init; break;
  case 9: AIFEnableBreath = init; break;
  case 13: AIFFlyRandomDir = init; break;
  case 14: AIFFlyRandomDirHorisontal = init; break;
  case 26: AIFStopFlying = init; break;
  case 11: AIFFacePlayer = init; break;
  case 16: AIFJump = init; break;
  case 12: AIFFly = init; break;
  case 32: DIFDuration = init; break;
  case 34: DIFIfGrounded = init; break;
  case 46: DIFWhilePlayerInRange = init; break;
  case 47: DIFWhilePlayerNotInRange = init; break;
  case 38: DIFIfRandom = init; break;
  case 35: DIFIfNotFlying = init; break;
  case 33: DIFIfFlying = init; break;
  default: return false;
  }
  return true;
 }

 /// <summary>
 /// Same id table and return rule as SetInitForward, for the per-call delegate that decides each
 /// result.
 /// </summary>
 public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
  switch (id) {
  case 25: ATFStop = tick; break;
  case 23: ATFStartAnimation = tick; break;
  case 29: ATFWait = tick; break;
  case 30: ATFWalkRandomDir = tick; break;
  case 9: ATFEnableBreath = tick; break;
  case 13: ATFFlyRandomDir = tick; break;
  case 14: ATFFlyRandomDirHorisontal = tick; break;
  case 26: ATFStopFlying = tick; break;
  case 11: ATFFacePlayer = tick; break;
  case 16: ATFJump = tick; break;
  case 12: ATFFly = tick; break;
  case 32: DTFDuration = tick; break;
  case 34: DTFIfGrounded = tick; break;
  case 46: DTFWhilePlayerInRange = tick; break;
  case 47: DTFWhilePlayerNotInRange = tick; break;
  case 38: DTFIfRandom = tick; break;
  case 35: DTFIfNotFlying = tick; break;
  case 33: DTFIfFlying = tick; break;
  default: return false;
  }
  return true;
 }

 /// <summary>
 /// Same id table and return rule as SetInitForward, for the delegate that replaces the agent
 /// fallback in ResetAgent.
 /// </summary>
 public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
  switch (id) {
  case 25: ARFStop = reset; break;
  case 23: ARFStartAnimation = reset; break;
  case 29: ARFWait = reset; break;
  case 30: ARFWalkRandomDir = reset; break;
  case 9: ARFEnableBreath = reset; break;
  case 13: ARFFlyRandomDir = reset; break;
  case 14: ARFFlyRandomDirHorisontal = reset; break;
  case 26: ARFStopFlying = reset; break;
  case 11: ARFFacePlayer = reset; break;
  case 16: ARFJump = reset; break;
  case 12: ARFFly = reset; break;
  case 32: DRFDuration = reset; break;
  case 34: DRFIfGrounded = reset; break;
  case 46: DRFWhilePlayerInRange = reset; break;
  case 47: DRFWhilePlayerNotInRange = reset; break;
  case 38: DRFIfRandom = reset; break;
  case 35: DRFIfNotFlying = reset; break;
  case 33: DRFIfFlying = reset; break;
  default: return false;
  }
  return true;
 }

 /// <summary>
 /// Pairs each of the 18 ids with a name built from the node name plus Action or Decorator, and
 /// hands both, together with the target, to the base overload. A null target makes the method do
 /// nothing.
 /// </summary>
 public override void ReflectForwards(object target) {
  if (target != null) {
   base.ReflectForwards(target, 25, "StopAction");
   base.ReflectForwards(target, 23, "StartAnimationAction");
   base.ReflectForwards(target, 29, "WaitAction");
   base.ReflectForwards(target, 30, "WalkRandomDirAction");
   base.ReflectForwards(target, 9, "EnableBreathAction");
   base.ReflectForwards(target, 13, "FlyRandomDirAction");
   base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
   base.ReflectForwards(target, 26, "StopFlyingAction");
   base.ReflectForwards(target, 11, "FacePlayerAction");
   base.ReflectForwards(target, 16, "JumpAction");
   base.ReflectForwards(target, 12, "FlyAction");
   base.ReflectForwards(target, 32, "DurationDecorator");
   base.ReflectForwards(target, 34, "IfGroundedDecorator");
   base.ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
   base.ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
   base.ReflectForwards(target, 38, "IfRandomDecorator");
   base.ReflectForwards(target, 35, "IfNotFlyingDecorator");
   base.ReflectForwards(target, 33, "IfFlyingDecorator");
  }
 }

 /// <summary>
 /// Passes every one of the 54 delegate fields by reference, together with target, to
 /// Resources.ClearDelegate, so each field can be changed in place. There is no null check on
 /// target here.
 /// </summary>
 public override void ResetForwards(object target) {
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWalkRandomDir, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWalkRandomDir, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWalkRandomDir, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEnableBreath, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEnableBreath, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEnableBreath, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDir, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDir, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDir, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDirHorisontal, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDirHorisontal, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDirHorisontal, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStopFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStopFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStopFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFacePlayer, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFacePlayer, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFacePlayer, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFJump, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFJump, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFJump, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFly, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFly, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFly, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfGrounded, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfGrounded, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfGrounded, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhilePlayerInRange, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhilePlayerInRange, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhilePlayerInRange, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhilePlayerNotInRange, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhilePlayerNotInRange, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhilePlayerNotInRange, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfNotFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfNotFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfNotFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfFlying, target);
  Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfFlying, target);
 }



 /// <summary>
 /// Root cursor: index of the branch to run next, where 0 is IfNotFlying, 1 is IfFlying and 2 is
 /// IfRandom.
 /// </summary>
 private int      idx0 = 0;
 /// <summary>
 /// Each rstN flag marks node N as started since its last reset, and ResetN returns early while it
 /// is false.
 /// </summary>
 private bool     rst0 = false;
 /// <summary>
 /// Root sequence that runs at most one branch per call. A branch Success advances idx0 and returns
 /// Running, so the next branch waits for the next Tick. Only the third success resets and returns
 /// Success, and any branch Failure resets the whole sequence and fails. Example: tick 1 succeeds
 /// (idx0 becomes 1, Running); tick 2 succeeds (idx0 becomes 2, Running); tick 3 succeeds (idx0
 /// becomes 3, Reset0, Success).
 /// </summary>
 private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
  rst0 = true;
  SetActiveComponent(0);
  Behave.Runtime.BehaveResult result0;
  switch (idx0) {
  case 0: // Decorator 5 -- IfNotFlying --
   result0 = Tick1(sender);
   break;
  case 1: // Decorator 6 -- IfFlying --
   result0 = Tick10(sender);
   break;
  case 2: // Decorator 4 -- IfRandom --
   result0 = Tick19(sender);
   break;
  // An index outside 0 to 2 counts as completion; after Reset0 the next Tick starts again at
  // branch 0.
  default:
   Reset0(sender);
   return BehaveResult.Success;
  }
  switch (result0) {
  case BehaveResult.Success:
   idx0++;
   if (idx0 >= 3) {
    Reset0(sender);
    return BehaveResult.Success;
   }
   return BehaveResult.Running;
  case BehaveResult.Failure:
   Reset0(sender);
   return BehaveResult.Failure;
  }
  // A branch still Running leaves idx0 unchanged, so the same branch is ticked again next time.
  return BehaveResult.Running;
 }

 /// <summary>
 /// Puts the cursor back to 0 and resets the three branches. Each branch reset is guarded by its
 /// own rst flag, so only branches that ran reach ResetAgent.
 /// </summary>
 private void Reset0(Behave.Runtime.Tree sender) {
  if (!rst0) {
   return;
  }
  idx0 = 0;
  Reset1(sender);
  Reset10(sender);
  Reset19(sender);
  rst0 = false;
 }


 private bool     rst1 = false;
 /// <summary>
 /// Decorator node for id 35, and the first root branch. Decorator Success ticks the child sequence
 /// and passes its final result up. Decorator Failure becomes Success, so the root simply moves
 /// past this branch. Decorator Running still ticks the child, but a finished child is only reset
 /// through Reset2 while the decorator keeps reporting Running.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) { // Decorator 5 -- IfNotFlying --
  rst1 = true;
  SetActiveComponent(1);
  // The call goes through the sender's TickAgent, so the forwards installed on the sender decide
  // the result.
  Behave.Runtime.BehaveResult result1 = sender.TickAgent(35, init1, sender, string.Empty, 0.0f);
  // Recorded on the sender tree, which is also the tree that referenced subtrees receive as their
  // sender.
  sender.LastTickedDecorator = 35;
  switch (result1) {
  case BehaveResult.Success:
   switch (Tick2(sender)) {
   case Behave.Runtime.BehaveResult.Success:
    Reset1(sender);
    return Behave.Runtime.BehaveResult.Success;
   case Behave.Runtime.BehaveResult.Failure:
    Reset1(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
   // Cleared only when the node stays in progress, so the decorator's init delegate is not run
   // again until Reset1.
   init1 = false;
   break;
  case BehaveResult.Failure:
   Reset1(sender);
   // Turning the decorator's Failure into Success lets the enclosing sequence continue to the next
   // branch.
   return BehaveResult.Success;
  default:
   // The decorator is still running, so the child keeps being ticked underneath it; a finished
   // child is restarted rather than ending this node.
   switch (Tick2(sender)) {
   case Behave.Runtime.BehaveResult.Success:
   case Behave.Runtime.BehaveResult.Failure:
    Reset2(sender);
    break;
   }
   init1 = false;
   break;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Sets init1 back to true so the next call is a first call again. It then resets the decorator
 /// through the sender with the same id and parameters used when ticking it, and resets the child
 /// after that.
 /// </summary>
 private void Reset1(Behave.Runtime.Tree sender) {
  if (!rst1) {
   return;
  }
  init1 = true;
  sender.ResetAgent(35, sender, string.Empty, 0.0f);
  Reset2(sender);
  rst1 = false;
 }


 /// <summary>
 /// Cursor for the two-branch sequence under decorator 35: 0 runs the in-range branch, 1 runs the
 /// out-of-range branch.
 /// </summary>
 private int      idx2 = 0;
 private bool     rst2 = false;
 /// <summary>
 /// Two-branch sequence that works like Tick0. It runs the WhilePlayerInRange branch and then the
 /// WhilePlayerNotInRange branch, one branch per call. It succeeds once idx2 reaches 2, and fails
 /// at once on any branch Failure.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
  rst2 = true;
  SetActiveComponent(2);
  Behave.Runtime.BehaveResult result2;
  switch (idx2) {
  case 0: // Decorator 2 -- WhilePlayerInRange -- Parameters: 6
   result2 = Tick3(sender);
   break;
  case 1: // Decorator 3 -- WhilePlayerNotInRange -- Parameters: 6
   result2 = Tick8(sender);
   break;
  default:
   Reset2(sender);
   return BehaveResult.Success;
  }
  switch (result2) {
  case BehaveResult.Success:
   idx2++;
   if (idx2 >= 2) {
    Reset2(sender);
    return BehaveResult.Success;
   }
   return BehaveResult.Running;
  case BehaveResult.Failure:
   Reset2(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Returns the cursor to the first branch and resets both branches, each guarded by its own rst
 /// flag.
 /// </summary>
 private void Reset2(Behave.Runtime.Tree sender) {
  if (!rst2) {
   return;
  }
  idx2 = 0;
  Reset3(sender);
  Reset8(sender);
  rst2 = false;
 }


 private bool     rst3 = false;
 /// <summary>
 /// Decorator for id 46 with float parameter 6.0, wrapping the Stop, StartAnimation("Idle"),
 /// FacePlayer sequence. It follows the same decorator pattern as Tick1, so a failed decorator
 /// counts as a finished branch.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) { // Decorator 2 -- WhilePlayerInRange --
  rst3 = true;
  SetActiveComponent(3);
  Behave.Runtime.BehaveResult result5 = sender.TickAgent(46, init3, sender, string.Empty, 6.0f);
  sender.LastTickedDecorator = 46;
  switch (result5) {
  case BehaveResult.Success:
   switch (Tick4(sender)) {
   case Behave.Runtime.BehaveResult.Success:
    Reset3(sender);
    return Behave.Runtime.BehaveResult.Success;
   case Behave.Runtime.BehaveResult.Failure:
    Reset3(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
   init3 = false;
   break;
  case BehaveResult.Failure:
   Reset3(sender);
   return BehaveResult.Success;
  default:
   switch (Tick4(sender)) {
   case Behave.Runtime.BehaveResult.Success:
   case Behave.Runtime.BehaveResult.Failure:
    Reset4(sender);
    break;
   }
   init3 = false;
   break;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Passes 6.0 again so the reset path receives the same parameter as the tick path.
 /// </summary>
 private void Reset3(Behave.Runtime.Tree sender) {
  if (!rst3) {
   return;
  }
  init3 = true;
  sender.ResetAgent(46, sender, string.Empty, 6.0f);
  Reset4(sender);
  rst3 = false;
 }


 /// <summary>
 /// Cursor for Stop (0), StartAnimation (1) and FacePlayer (2).
 /// </summary>
 private int      idx4 = 0;
 private bool     rst4 = false;
 /// <summary>
 /// Unlike Tick0 and Tick2, this sequence calls itself after a child succeeds, so several children
 /// can finish in one call. Example: Stop succeeds (idx4 becomes 1), the recursive call runs
 /// StartAnimation, which succeeds (idx4 becomes 2), and FacePlayer then returns Running. Running
 /// is passed up, and the next tick resumes at FacePlayer.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
  rst4 = true;
  SetActiveComponent(4);
  switch (idx4) {
  case 0: // Action 0 -- Stop --
   Behave.Runtime.BehaveResult result9 = Tick5(sender);
   switch (result9) {
   case BehaveResult.Success:
    idx4++;
    if (idx4 >= 3) {
     Reset4(sender);
     return BehaveResult.Success;
    }
    // Runs the next child immediately; the recursion is at most three calls deep because each call
    // advances idx4.
    return Tick4(sender);
   case BehaveResult.Failure:
    Reset4(sender);
    return BehaveResult.Failure;
   }
   break;
  case 1: // Action 1 -- StartAnimation --
   Behave.Runtime.BehaveResult result15 = Tick6(sender);
   switch (result15) {
   case BehaveResult.Success:
    idx4++;
    if (idx4 >= 3) {
     Reset4(sender);
     return BehaveResult.Success;
    }
    return Tick4(sender);
   case BehaveResult.Failure:
    Reset4(sender);
    return BehaveResult.Failure;
   }
   break;
  // Last child: its Success ends the sequence directly with a reset instead of advancing the
  // cursor.
  case 2: // Action 8 -- FacePlayer --
   Behave.Runtime.BehaveResult result21 = Tick7(sender);
   switch (result21) {
   case BehaveResult.Success:
    Reset4(sender);
    return BehaveResult.Success;
   case BehaveResult.Failure:
    Reset4(sender);
    return BehaveResult.Failure;
   }
   break;
  default:
   Reset4(sender);
   return BehaveResult.Success;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Returns the cursor to Stop and resets the three leaves, each guarded by its own rst flag.
 /// </summary>
 private void Reset4(Behave.Runtime.Tree sender) {
  if (!rst4) {
   return;
  }
  idx4 = 0;
  Reset5(sender);
  Reset6(sender);
  Reset7(sender);
  rst4 = false;
 }


 private bool     rst5 = false;
 /// <summary>
 /// Leaf for action id 25. init5 is false only while the action keeps returning Running, so a
 /// long-running action gets init true on its first call only. An action that finishes, or is
 /// reset, starts over with init true. Success and Failure reset the leaf and are passed up; any
 /// other result is reported as Running.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) { // Action 0 -- Stop --
  rst5 = true;
  SetActiveComponent(5);
  Behave.Runtime.BehaveResult result7 = sender.TickAgent(25, init5, sender, string.Empty, 0.0f);
  sender.LastTickedAction = 25;
  init5 = (result7 == BehaveResult.Running) ? false : true;
  switch (result7) {
  case BehaveResult.Success:
   Reset5(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset5(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Calls ResetAgent for id 25 on the sender only when this leaf was ticked since its last reset.
 /// </summary>
 private void Reset5(Behave.Runtime.Tree sender) {
  if (!rst5) {
   return;
  }
  init5 = true;
  sender.ResetAgent(25, sender, string.Empty, 0.0f);
  rst5 = false;
 }


 private bool     rst6 = false;
 /// <summary>
 /// StartAnimation leaf (id 23) that passes "Idle" as the string parameter to the sender's
 /// TickAgent; otherwise it follows the same leaf pattern as Tick5.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) { // Action 1 -- StartAnimation --
  rst6 = true;
  SetActiveComponent(6);
  Behave.Runtime.BehaveResult result13 = sender.TickAgent(23, init6, sender, "Idle", 0.0f);
  sender.LastTickedAction = 23;
  init6 = (result13 == BehaveResult.Running) ? false : true;
  switch (result13) {
  case BehaveResult.Success:
   Reset6(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset6(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Uses "Idle" again so the reset sees the same string the tick did.
 /// </summary>
 private void Reset6(Behave.Runtime.Tree sender) {
  if (!rst6) {
   return;
  }
  init6 = true;
  sender.ResetAgent(23, sender, "Idle", 0.0f);
  rst6 = false;
 }


 private bool     rst7 = false;
 /// <summary>
 /// FacePlayer leaf (id 11), the final step of the Idle sequence; its Success completes Tick4.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) { // Action 8 -- FacePlayer --
  rst7 = true;
  SetActiveComponent(7);
  Behave.Runtime.BehaveResult result19 = sender.TickAgent(11, init7, sender, string.Empty, 0.0f);
  sender.LastTickedAction = 11;
  init7 = (result19 == BehaveResult.Running) ? false : true;
  switch (result19) {
  case BehaveResult.Success:
   Reset7(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset7(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Resets id 11 through the sender only if this leaf ran since its last reset.
 /// </summary>
 private void Reset7(Behave.Runtime.Tree sender) {
  if (!rst7) {
   return;
  }
  init7 = true;
  sender.ResetAgent(11, sender, string.Empty, 0.0f);
  rst7 = false;
 }


 private bool     rst8 = false;
 /// <summary>
 /// Decorator for id 47 with parameter 6.0, wrapping node 9's referenced subtree. It follows the
 /// Tick1 pattern, so when the decorator fails the branch counts as success and Tick2 completes.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) { // Decorator 3 -- WhilePlayerNotInRange --
  rst8 = true;
  SetActiveComponent(8);
  Behave.Runtime.BehaveResult result17 = sender.TickAgent(47, init8, sender, string.Empty, 6.0f);
  sender.LastTickedDecorator = 47;
  switch (result17) {
  case BehaveResult.Success:
   switch (Tick9(sender)) {
   case Behave.Runtime.BehaveResult.Success:
    Reset8(sender);
    return Behave.Runtime.BehaveResult.Success;
   case Behave.Runtime.BehaveResult.Failure:
    Reset8(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
   init8 = false;
   break;
  case BehaveResult.Failure:
   Reset8(sender);
   return BehaveResult.Success;
  default:
   switch (Tick9(sender)) {
   case Behave.Runtime.BehaveResult.Success:
   case Behave.Runtime.BehaveResult.Failure:
    Reset9(sender);
    break;
   }
   init8 = false;
   break;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Restores init8, resets decorator 47 with the same 6.0 parameter, then resets the subtree.
 /// </summary>
 private void Reset8(Behave.Runtime.Tree sender) {
  if (!rst8) {
   return;
  }
  init8 = true;
  sender.ResetAgent(47, sender, string.Empty, 6.0f);
  Reset9(sender);
  rst8 = false;
 }


 private bool     rst9 = false;
 /// <summary>
 /// Runs the ref9 subtree for one step. Success or Failure resets the subtree and is passed up;
 /// anything else is reported as Running.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
  rst9 = true;
  SetActiveComponent(9);
  // Agent and data come from the sender rather than from this tree's activeAgent and activeData
  // fields.
  Behave.Runtime.BehaveResult result11 = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
  switch (result11) {
  case BehaveResult.Success:
   Reset9(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset9(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Resets the subtree only if it ran since its last reset, again using the sender's agent and
 /// data.
 /// </summary>
 private void Reset9(Behave.Runtime.Tree sender) {
  if (!rst9) {
   return;
  }
  ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
  rst9 = false;
 }


 private bool     rst10 = false;
 /// <summary>
 /// Second root branch, decorator id 33. It mirrors Tick1, but its child sequence plays "Fly" in
 /// the in-range branch and runs ref18 in the out-of-range branch.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) { // Decorator 6 -- IfFlying --
  rst10 = true;
  SetActiveComponent(10);
  Behave.Runtime.BehaveResult result23 = sender.TickAgent(33, init10, sender, string.Empty, 0.0f);
  sender.LastTickedDecorator = 33;
  switch (result23) {
  case BehaveResult.Success:
   switch (Tick11(sender)) {
   case Behave.Runtime.BehaveResult.Success:
    Reset10(sender);
    return Behave.Runtime.BehaveResult.Success;
   case Behave.Runtime.BehaveResult.Failure:
    Reset10(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
   init10 = false;
   break;
  case BehaveResult.Failure:
   Reset10(sender);
   return BehaveResult.Success;
  default:
   switch (Tick11(sender)) {
   case Behave.Runtime.BehaveResult.Success:
   case Behave.Runtime.BehaveResult.Failure:
    Reset11(sender);
    break;
   }
   init10 = false;
   break;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Restores init10, resets decorator 33 through the sender, then resets the child sequence.
 /// </summary>
 private void Reset10(Behave.Runtime.Tree sender) {
  if (!rst10) {
   return;
  }
  init10 = true;
  sender.ResetAgent(33, sender, string.Empty, 0.0f);
  Reset11(sender);
  rst10 = false;
 }


 private int      idx11 = 0;
 private bool     rst11 = false;
 /// <summary>
 /// Two-branch sequence with the same one-branch-per-call rule as Tick2, over nodes 12 and 17.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
  rst11 = true;
  SetActiveComponent(11);
  Behave.Runtime.BehaveResult result25;
  switch (idx11) {
  case 0: // Decorator 2 -- WhilePlayerInRange -- Parameters: 6
   result25 = Tick12(sender);
   break;
  case 1: // Decorator 3 -- WhilePlayerNotInRange -- Parameters: 6
   result25 = Tick17(sender);
   break;
  default:
   Reset11(sender);
   return BehaveResult.Success;
  }
  switch (result25) {
  case BehaveResult.Success:
   idx11++;
   if (idx11 >= 2) {
    Reset11(sender);
    return BehaveResult.Success;
   }
   return BehaveResult.Running;
  case BehaveResult.Failure:
   Reset11(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Returns the cursor to the in-range branch and resets nodes 12 and 17.
 /// </summary>
 private void Reset11(Behave.Runtime.Tree sender) {
  if (!rst11) {
   return;
  }
  idx11 = 0;
  Reset12(sender);
  Reset17(sender);
  rst11 = false;
 }


 private bool     rst12 = false;
 /// <summary>
 /// Decorator for id 46 with parameter 6.0 inside the IfFlying branch; it uses the same pattern as
 /// Tick3.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) { // Decorator 2 -- WhilePlayerInRange --
  rst12 = true;
  SetActiveComponent(12);
  Behave.Runtime.BehaveResult result27 = sender.TickAgent(46, init12, sender, string.Empty, 6.0f);
  sender.LastTickedDecorator = 46;
  switch (result27) {
  case BehaveResult.Success:
   switch (Tick13(sender)) {
   case Behave.Runtime.BehaveResult.Success:
    Reset12(sender);
    return Behave.Runtime.BehaveResult.Success;
   case Behave.Runtime.BehaveResult.Failure:
    Reset12(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
   init12 = false;
   break;
  case BehaveResult.Failure:
   Reset12(sender);
   return BehaveResult.Success;
  default:
   switch (Tick13(sender)) {
   case Behave.Runtime.BehaveResult.Success:
   case Behave.Runtime.BehaveResult.Failure:
    Reset13(sender);
    break;
   }
   init12 = false;
   break;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Resets decorator 46 with 6.0 and then the Stop, Fly, FacePlayer sequence.
 /// </summary>
 private void Reset12(Behave.Runtime.Tree sender) {
  if (!rst12) {
   return;
  }
  init12 = true;
  sender.ResetAgent(46, sender, string.Empty, 6.0f);
  Reset13(sender);
  rst12 = false;
 }


 private int      idx13 = 0;
 private bool     rst13 = false;
 /// <summary>
 /// Same self-recursive sequence as Tick4, so Stop, StartAnimation("Fly") and FacePlayer can all
 /// finish in one call when each succeeds immediately.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
  rst13 = true;
  SetActiveComponent(13);
  switch (idx13) {
  case 0: // Action 0 -- Stop --
   Behave.Runtime.BehaveResult result29 = Tick14(sender);
   switch (result29) {
   case BehaveResult.Success:
    idx13++;
    if (idx13 >= 3) {
     Reset13(sender);
     return BehaveResult.Success;
    }
    // Moves straight on to the next child in the same call, as Tick4 does.
    return Tick13(sender);
   case BehaveResult.Failure:
    Reset13(sender);
    return BehaveResult.Failure;
   }
   break;
  case 1: // Action 1 -- StartAnimation --
   Behave.Runtime.BehaveResult result35 = Tick15(sender);
   switch (result35) {
   case BehaveResult.Success:
    idx13++;
    if (idx13 >= 3) {
     Reset13(sender);
     return BehaveResult.Success;
    }
    return Tick13(sender);
   case BehaveResult.Failure:
    Reset13(sender);
    return BehaveResult.Failure;
   }
   break;
  case 2: // Action 8 -- FacePlayer --
   Behave.Runtime.BehaveResult result41 = Tick16(sender);
   switch (result41) {
   case BehaveResult.Success:
    Reset13(sender);
    return BehaveResult.Success;
   case BehaveResult.Failure:
    Reset13(sender);
    return BehaveResult.Failure;
   }
   break;
  default:
   Reset13(sender);
   return BehaveResult.Success;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Returns the cursor to Stop and resets the three leaves under it.
 /// </summary>
 private void Reset13(Behave.Runtime.Tree sender) {
  if (!rst13) {
   return;
  }
  idx13 = 0;
  Reset14(sender);
  Reset15(sender);
  Reset16(sender);
  rst13 = false;
 }


 private bool     rst14 = false;
 /// <summary>
 /// Stop leaf (id 25) in the flying branch; it has its own init14 and rst14 flags, independent of
 /// Tick5.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) { // Action 0 -- Stop --
  rst14 = true;
  SetActiveComponent(14);
  Behave.Runtime.BehaveResult result37 = sender.TickAgent(25, init14, sender, string.Empty, 0.0f);
  sender.LastTickedAction = 25;
  init14 = (result37 == BehaveResult.Running) ? false : true;
  switch (result37) {
  case BehaveResult.Success:
   Reset14(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset14(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 private void Reset14(Behave.Runtime.Tree sender) {
  if (!rst14) {
   return;
  }
  init14 = true;
  sender.ResetAgent(25, sender, string.Empty, 0.0f);
  rst14 = false;
 }


 private bool     rst15 = false;
 /// <summary>
 /// StartAnimation leaf (id 23) passing "Fly" as its string parameter, with the same id as Tick6
 /// but a different string.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) { // Action 1 -- StartAnimation --
  rst15 = true;
  SetActiveComponent(15);
  Behave.Runtime.BehaveResult result39 = sender.TickAgent(23, init15, sender, "Fly", 0.0f);
  sender.LastTickedAction = 23;
  init15 = (result39 == BehaveResult.Running) ? false : true;
  switch (result39) {
  case BehaveResult.Success:
   Reset15(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset15(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Resets with "Fly" so the parameter matches the tick.
 /// </summary>
 private void Reset15(Behave.Runtime.Tree sender) {
  if (!rst15) {
   return;
  }
  init15 = true;
  sender.ResetAgent(23, sender, "Fly", 0.0f);
  rst15 = false;
 }


 private bool     rst16 = false;
 /// <summary>
 /// FacePlayer leaf (id 11), the last step of the Fly sequence.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) { // Action 8 -- FacePlayer --
  rst16 = true;
  SetActiveComponent(16);
  Behave.Runtime.BehaveResult result33 = sender.TickAgent(11, init16, sender, string.Empty, 0.0f);
  sender.LastTickedAction = 11;
  init16 = (result33 == BehaveResult.Running) ? false : true;
  switch (result33) {
  case BehaveResult.Success:
   Reset16(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset16(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 private void Reset16(Behave.Runtime.Tree sender) {
  if (!rst16) {
   return;
  }
  init16 = true;
  sender.ResetAgent(11, sender, string.Empty, 0.0f);
  rst16 = false;
 }


 private bool     rst17 = false;
 /// <summary>
 /// Decorator for id 47 with parameter 6.0, wrapping node 18's subtree; decorator Failure ends the
 /// branch as Success.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) { // Decorator 3 -- WhilePlayerNotInRange --
  rst17 = true;
  SetActiveComponent(17);
  Behave.Runtime.BehaveResult result31 = sender.TickAgent(47, init17, sender, string.Empty, 6.0f);
  sender.LastTickedDecorator = 47;
  switch (result31) {
  case BehaveResult.Success:
   switch (Tick18(sender)) {
   case Behave.Runtime.BehaveResult.Success:
    Reset17(sender);
    return Behave.Runtime.BehaveResult.Success;
   case Behave.Runtime.BehaveResult.Failure:
    Reset17(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
   init17 = false;
   break;
  case BehaveResult.Failure:
   Reset17(sender);
   return BehaveResult.Success;
  default:
   switch (Tick18(sender)) {
   case Behave.Runtime.BehaveResult.Success:
   case Behave.Runtime.BehaveResult.Failure:
    Reset18(sender);
    break;
   }
   init17 = false;
   break;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Restores init17, resets decorator 47 with 6.0, then resets ref18 if it ran.
 /// </summary>
 private void Reset17(Behave.Runtime.Tree sender) {
  if (!rst17) {
   return;
  }
  init17 = true;
  sender.ResetAgent(47, sender, string.Empty, 6.0f);
  Reset18(sender);
  rst17 = false;
 }


 private bool     rst18 = false;
 /// <summary>
 /// Runs ref18 with the sender's agent and data, and resets it once it returns Success or Failure.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
  rst18 = true;
  SetActiveComponent(18);
  Behave.Runtime.BehaveResult result35 = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
  switch (result35) {
  case BehaveResult.Success:
   Reset18(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset18(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Resets ref18 only if it was ticked since its last reset.
 /// </summary>
 private void Reset18(Behave.Runtime.Tree sender) {
  if (!rst18) {
   return;
  }
  ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
  rst18 = false;
 }


 private bool     rst19 = false;
 /// <summary>
 /// Third root branch: decorator id 38 with float parameter 0.2, wrapping a Jump-then-Fly sequence.
 /// A failed decorator still counts as Success, so the root sequence completes unless the child
 /// sequence itself fails.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) { // Decorator 4 -- IfRandom --
  rst19 = true;
  SetActiveComponent(19);
  Behave.Runtime.BehaveResult result34 = sender.TickAgent(38, init19, sender, string.Empty, 0.2f);
  sender.LastTickedDecorator = 38;
  switch (result34) {
  case BehaveResult.Success:
   switch (Tick20(sender)) {
   case Behave.Runtime.BehaveResult.Success:
    Reset19(sender);
    return Behave.Runtime.BehaveResult.Success;
   case Behave.Runtime.BehaveResult.Failure:
    Reset19(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
   init19 = false;
   break;
  case BehaveResult.Failure:
   Reset19(sender);
   return BehaveResult.Success;
  default:
   switch (Tick20(sender)) {
   case Behave.Runtime.BehaveResult.Success:
   case Behave.Runtime.BehaveResult.Failure:
    Reset20(sender);
    break;
   }
   init19 = false;
   break;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Passes 0.2 again so the reset receives the same parameter as the tick.
 /// </summary>
 private void Reset19(Behave.Runtime.Tree sender) {
  if (!rst19) {
   return;
  }
  init19 = true;
  sender.ResetAgent(38, sender, string.Empty, 0.2f);
  Reset20(sender);
  rst19 = false;
 }


 /// <summary>
 /// Cursor for Jump (0) and Fly (1).
 /// </summary>
 private int      idx20 = 0;
 private bool     rst20 = false;
 /// <summary>
 /// Two-step sequence with the same-call recursion used by Tick4: a successful Jump moves straight
 /// on to Fly in the same call, and Fly's Success ends the sequence.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender) {
  rst20 = true;
  SetActiveComponent(20);
  switch (idx20) {
  case 0: // Action 9 -- Jump --
   Behave.Runtime.BehaveResult result39 = Tick21(sender);
   switch (result39) {
   case BehaveResult.Success:
    idx20++;
    if (idx20 >= 2) {
     Reset20(sender);
     return BehaveResult.Success;
    }
    return Tick20(sender);
   case BehaveResult.Failure:
    Reset20(sender);
    return BehaveResult.Failure;
   }
   break;
  case 1: // Action 10 -- Fly --
   Behave.Runtime.BehaveResult result45 = Tick22(sender);
   switch (result45) {
   case BehaveResult.Success:
    Reset20(sender);
    return BehaveResult.Success;
   case BehaveResult.Failure:
    Reset20(sender);
    return BehaveResult.Failure;
   }
   break;
  default:
   Reset20(sender);
   return BehaveResult.Success;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Returns the cursor to Jump and resets both leaves, each guarded by its own rst flag.
 /// </summary>
 private void Reset20(Behave.Runtime.Tree sender) {
  if (!rst20) {
   return;
  }
  idx20 = 0;
  Reset21(sender);
  Reset22(sender);
  rst20 = false;
 }


 private bool     rst21 = false;
 /// <summary>
 /// Jump leaf (id 16) with the standard leaf pattern: init21 stays false only while Jump keeps
 /// returning Running.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender) { // Action 9 -- Jump --
  rst21 = true;
  SetActiveComponent(21);
  Behave.Runtime.BehaveResult result43 = sender.TickAgent(16, init21, sender, string.Empty, 0.0f);
  sender.LastTickedAction = 16;
  init21 = (result43 == BehaveResult.Running) ? false : true;
  switch (result43) {
  case BehaveResult.Success:
   Reset21(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset21(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Resets id 16 through the sender only if the leaf ran since its last reset.
 /// </summary>
 private void Reset21(Behave.Runtime.Tree sender) {
  if (!rst21) {
   return;
  }
  init21 = true;
  sender.ResetAgent(16, sender, string.Empty, 0.0f);
  rst21 = false;
 }


 private bool     rst22 = false;
 /// <summary>
 /// Fly leaf (id 12), the final node of the IfRandom branch; its result completes Tick20.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender) { // Action 10 -- Fly --
  rst22 = true;
  SetActiveComponent(22);
  Behave.Runtime.BehaveResult result41 = sender.TickAgent(12, init22, sender, string.Empty, 0.0f);
  sender.LastTickedAction = 12;
  init22 = (result41 == BehaveResult.Running) ? false : true;
  switch (result41) {
  case BehaveResult.Success:
   Reset22(sender);
   return BehaveResult.Success;
  case BehaveResult.Failure:
   Reset22(sender);
   return BehaveResult.Failure;
  }
  return BehaveResult.Running;
 }

 /// <summary>
 /// Restores init22 and resets id 12 through the sender if the leaf was started.
 /// </summary>
 private void Reset22(Behave.Runtime.Tree sender) {
  if (!rst22) {
   return;
  }
  init22 = true;
  sender.ResetAgent(12, sender, string.Empty, 0.0f);
  rst22 = false;
 }


}

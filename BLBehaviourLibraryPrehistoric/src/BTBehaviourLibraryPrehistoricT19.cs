/*
 * Runs a fixed eight-step sequence for one agent, in this order: action 18 (bound by name to
 * StopAction); 17 (StartAnimationAction) with "Idle breath"; 20 (WaitAction) with 3; 6
 * (EnableBreathAction) with "True"; 20 with 3; 6 with "False"; 20 with 1; then 17 with "Stand".
 * Tick publishes the agent and data, evaluates the sequence through Tick0, and clears them again.
 * Tick0 walks the child steps by idx0, and each step calls back into sender.TickAgent with its
 * action id and parameters. TickAgent dispatches to delegates bound per id, or falls back to the
 * agent's own Tick; Reset follows the same path through Reset0 and ResetAgent. A reset requested
 * during a tick is held until that tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT19 : Behave.Runtime.Tree
{
 /// <summary>
 /// Puts the active and last-ticked state into its "none" values, initializes the runtime core and
 /// the base tree with the agent, and binds the four action delegates from the agent by method name
 /// when reflectAgent is true.
 /// </summary>
 internal BTBehaviourLibraryPrehistoricT19(Behave.Runtime.IAgent agent, bool reflectAgent)
 {
  activeComponent = -1;
  activeID = -1;
  activeStringParameter = string.Empty;
  activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
  lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
  // Every child starts with its init flag set, so the first TickAgent call for each child is an
  // init tick that runs its init delegate if one is bound.
  init1 = init2 = init3 = init4 = init5 = init6 = init7 = init8 = true;
  Behave.Runtime.Core.Init();
  base.Init(agent);
  if (reflectAgent)
  {
   ReflectForwards(agent);
  }
 }
 /// <summary>
 /// Same as the full constructor with reflection always on.
 /// </summary>
 internal BTBehaviourLibraryPrehistoricT19(Behave.Runtime.IAgent agent) : this(agent, true)
 {
 }
 /// <summary>
 /// Only initializes the runtime core: base.Init is not called here and no delegates are bound.
 /// </summary>
 internal BTBehaviourLibraryPrehistoricT19()
 {
  Behave.Runtime.Core.Init();
 }
 private float activeFloatParameter;
 /// <summary>
 /// activeAgent and activeData hold values only for the duration of Tick or Reset and are cleared
 /// to null afterwards.
 /// </summary>
 private IAgent activeAgent;
 private object activeData;
 private Behave.Runtime.Tree activeReferenceTree;
 private float lastTickTime;
 private int lastTicked;
 /// <summary>
 /// tickActive is true only while Tick is evaluating; Reset reads it to decide whether to defer
 /// itself through resetRequest.
 /// </summary>
 private bool tickActive;
 private bool resetRequest;
 private bool init;
 private int activeComponent = -1, activeID = -1;
 private string activeStringParameter = string.Empty;
 private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
 private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
 private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
 /// <summary>
 /// One init flag per child step. It turns false while that child keeps returning Running and goes
 /// back to true when the child finishes or is reset, so each new run of the child starts with an
 /// init tick.
 /// </summary>
 private bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true;
 public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
 public override bool TickActive { get { return tickActive; } }
 public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
 public override float Frequency { get { return 3; } }
 public override int ActiveID { get { return activeID; } }
 public override string ActiveStringParameter { get { return activeStringParameter; } }
 public override float ActiveFloatParameter { get { return activeFloatParameter; } }
 public override IAgent ActiveAgent { get { return activeAgent; } }
 public override object ActiveData { get { return activeData; } }
 public override int LastTicked { get { return lastTicked; } }
 /// <summary>
 /// Setting either the last-ticked action or the last-ticked decorator also overwrites lastTicked,
 /// so LastTicked reports whichever of the two was set most recently.
 /// </summary>
 public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
 public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
 public override float LastTickTime { get { return lastTickTime; } }
 public override string Name { get { return "FLYING/EldriarBreathWander"; } }
 public override string ToString() { return Name; }
 public override int ActiveComponent { get { return activeComponent; } }
 public override bool TickInit { get { return init; } }
 public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
 public override int DataSize { get { return 64; } }
 public override bool DebugAvailable { get { return false; } }
 public override byte[] AssetData { get { return null; } }
 public override bool Plugged { get { return true; } set { } }
 /// <summary>
 /// Records which child step (0 for the sequence itself, 1 to 8 for its children) is being
 /// evaluated and clears the reference tree.
 /// </summary>
 private void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null; }
 /// <summary>
 /// The returned result is whatever Tick0 reports for the root sequence: Success once all eight
 /// steps have succeeded, Failure as soon as one fails, otherwise Running.
 /// </summary>
 public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
 {
  tickActive = true;
  activeAgent = agent;
  activeData = data;
  // The tick time is stamped before evaluation, so LastTickTime is the same for every step ticked
  // within this call.
  lastTickTime = Resources.Time;
  var result = Tick0(sender);
  activeData = null;
  activeAgent = null;
  tickActive = false;
  // A Reset made during Tick0, for example from inside an action, only set resetRequest; it runs
  // here once the tick has unwound, with the same agent, sender and data.
  if (resetRequest) Reset(agent, sender, data);
  return result;
 }
 public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
 {
  // Resetting in the middle of evaluation would clear idx0 and the init flags under a running
  // step, so the request is recorded and Tick performs it afterwards.
  if (tickActive)
  {
   resetRequest = true;
   return;
  }
  resetRequest = false;
  activeAgent = agent;
  activeData = data;
  // Reset0 does work only if the sequence has been ticked since its last reset; the context and
  // last-ticked values are then returned to Unknown.
  Reset0(sender);
  activeData = null;
  activeAgent = null;
  lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
  lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
  activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
 }
 /// <summary>
 /// Child steps call this through sender with their action id, init flag and parameters. These are
 /// exposed through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter while the
 /// call runs; afterwards the id and parameters go back to -1, empty and 0.
 /// </summary>
 public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
 {
  var result = BehaveResult.Success;
  activeID = id;
  this.init = init;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  switch (id)
  {
   // On an init tick a bound init delegate runs first, and a Failure from it ends the call with
   // Failure without ticking. Otherwise the bound tick delegate runs, or the sender's active agent
   // Tick if none is bound. For example, id 20 with init true, where AIFWait returns Success,
   // still calls ATFWait in the same call.
   case 18: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
   case 17: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
   case 20: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
   case 6: if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (ATFEnableBreath != null) result = ATFEnableBreath(sender); else result = sender.ActiveAgent.Tick(sender); break;
   // An unknown id is logged and counted as Failure, which fails the calling child and therefore
   // the whole sequence.
   default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
  }
  activeID = -1;
  activeStringParameter = string.Empty;
  activeFloatParameter = 0;
  return result;
 }
 /// <summary>
 /// Publishes the id and parameters like TickAgent. A bound reset delegate for the id takes the
 /// place of the agent's own Reset.
 /// </summary>
 public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
 {
  activeID = id;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  switch (id)
  {
   case 18: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
   case 17: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
   case 20: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
   case 6: if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; } break;
  }
  // Reached for ids with no bound reset delegate and for any id outside the four cases.
  sender.ActiveAgent.Reset(sender);
  activeID = -1;
  activeStringParameter = string.Empty;
  activeFloatParameter = 0;
 }
 /// <summary>
 /// Stores an init delegate under an action id; returns false and changes nothing for ids this tree
 /// does not use.
 /// </summary>
 public override bool SetInitForward(int id, TickForward init)
 {
  switch (id)
  {
   case 18: AIFStop = init; break;
   case 17: AIFStartAnimation = init; break;
   case 20: AIFWait = init; break;
   case 6: AIFEnableBreath = init; break;
   default: return false;
  }
  return true;
 }
 /// <summary>
 /// Stores the delegate that replaces the agent's Tick for an action id; returns false for ids this
 /// tree does not use.
 /// </summary>
 public override bool SetTickForward(int id, TickForward tick)
 {
  switch (id)
  {
   case 18: ATFStop = tick; break;
   case 17: ATFStartAnimation = tick; break;
   case 20: ATFWait = tick; break;
   case 6: ATFEnableBreath = tick; break;
   default: return false;
  }
  return true;
 }
 /// <summary>
 /// Stores the delegate that replaces the agent's Reset for an action id; returns false for ids
 /// this tree does not use.
 /// </summary>
 public override bool SetResetForward(int id, ResetForward reset)
 {
  switch (id)
  {
   case 18: ARFStop = reset; break;
   case 17: ARFStartAnimation = reset; break;
   case 20: ARFWait = reset; break;
   case 6: ARFEnableBreath = reset; break;
   default: return false;
  }
  return true;
 }
 /// <summary>
 /// A null target is ignored. Otherwise each of the four action ids is paired with a method name
 /// for the base tree to look up on the target.
 /// </summary>
 public override void ReflectForwards(object target)
 {
  if (target == null) return;
  base.ReflectForwards(target, 18, "StopAction");
  base.ReflectForwards(target, 17, "StartAnimationAction");
  base.ReflectForwards(target, 20, "WaitAction");
  base.ReflectForwards(target, 6, "EnableBreathAction");
 }
 /// <summary>
 /// Passes all twelve delegate fields by reference, each together with target, to
 /// Resources.ClearDelegate.
 /// </summary>
 public override void ResetForwards(object target)
 {
  Resources.ClearDelegate(ref AIFStop, target);
  Resources.ClearDelegate(ref ATFStop, target);
  Resources.ClearDelegate(ref ARFStop, target);
  Resources.ClearDelegate(ref AIFStartAnimation, target);
  Resources.ClearDelegate(ref ATFStartAnimation, target);
  Resources.ClearDelegate(ref ARFStartAnimation, target);
  Resources.ClearDelegate(ref AIFWait, target);
  Resources.ClearDelegate(ref ATFWait, target);
  Resources.ClearDelegate(ref ARFWait, target);
  Resources.ClearDelegate(ref AIFEnableBreath, target);
  Resources.ClearDelegate(ref ATFEnableBreath, target);
  Resources.ClearDelegate(ref ARFEnableBreath, target);
 }
 /// <summary>
 /// Three delegates per action id: the first runs only on init ticks, before the tick; the second
 /// replaces the agent's Tick; the ResetForward replaces the agent's Reset.
 /// </summary>
 private TickForward AIFStop, ATFStop;
 private ResetForward ARFStop;
 private TickForward AIFStartAnimation, ATFStartAnimation;
 private ResetForward ARFStartAnimation;
 private TickForward AIFWait, ATFWait;
 private ResetForward ARFWait;
 private TickForward AIFEnableBreath, ATFEnableBreath;
 private ResetForward ARFEnableBreath;
 /// <summary>
 /// idx0 is the position in the root sequence (0 to 7) and persists between ticks, so a child that
 /// returned Running resumes on the next Tick. rst0 to rst8 mark the sequence and each step as
 /// ticked since its last reset, so resets reach only steps that actually ran.
 /// </summary>
 private int idx0;
 private bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8;
 /// <summary>
 /// Positions 0 to 7 map to Tick1, Tick2, Tick3, Tick4, Tick5, Tick7, Tick8, Tick6 in that order,
 /// which is also the order Reset0 resets them.
 /// </summary>
 private BehaveResult Tick0(Behave.Runtime.Tree sender)
 {
  rst0 = true;
  SetActiveComponent(0);
  switch (idx0)
  {
   // On Success idx0 advances, and reaching 8 resets the sequence and returns Success. After the
   // first child, idx0 becomes 1 and idx0 - 1 is 0, which matches no case, so Running is returned
   // and the next child waits for the next Tick. After a later child, for example idx0 becoming 3
   // (idx0 - 1 is 2), Tick0 recurses into the next child within the same tick. A Failure resets
   // everything so the next run restarts at the first child.
   case 0: { var r = Tick1(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   case 1: { var r = Tick2(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   case 2: { var r = Tick3(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   case 3: { var r = Tick4(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   case 4: { var r = Tick5(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   case 5: { var r = Tick7(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   case 6: { var r = Tick8(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   case 7: { var r = Tick6(sender); switch (r) { case BehaveResult.Success: ++idx0; if (idx0 >= 8) { Reset0(sender); return BehaveResult.Success; } switch (idx0 - 1) { case 1: return Tick0(sender); case 2: return Tick0(sender); case 3: return Tick0(sender); case 4: return Tick0(sender); case 5: return Tick0(sender); case 6: return Tick0(sender); case 7: return Tick0(sender); } return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; } }
   // An idx0 outside 0 to 7 resets the sequence and counts as finished.
   default: Reset0(sender); return BehaveResult.Success;
  }
 }
 /// <summary>
 /// Does nothing unless the sequence was ticked since its last reset. It sets idx0 back to the
 /// first step and resets the children in tick order; each child reset does nothing unless that
 /// child was ticked.
 /// </summary>
 private void Reset0(Behave.Runtime.Tree sender)
 {
  if (!rst0) return;
  idx0 = 0;
  Reset1(sender);
  Reset2(sender);
  Reset3(sender);
  Reset4(sender);
  Reset5(sender);
  Reset7(sender);
  Reset8(sender);
  Reset6(sender);
  rst0 = false;
 }
 /// <summary>
 /// First step, action 18 with no parameters. Every step follows this pattern: mark it ticked, set
 /// the component, tick through sender, and record LastTickedAction. A finished result resets the
 /// step, while Running keeps it live for the next Tick.
 /// </summary>
 private BehaveResult Tick1(Behave.Runtime.Tree sender)
 {
  rst1 = true;
  SetActiveComponent(1);
  var result = sender.TickAgent(18, init1, sender, string.Empty, 0f);
  sender.LastTickedAction = 18;
  // After Running the next call passes init false, so the action continues rather than restarting.
  // On Success or Failure, Reset1 sets the flag back to true.
  init1 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 /// <summary>
 /// Every step reset follows this pattern. It runs only if the step was ticked, re-arms the init
 /// flag, and calls ResetAgent with the same id and parameters the tick used, so the reset delegate
 /// or agent sees matching values.
 /// </summary>
 private void Reset1(Behave.Runtime.Tree sender)
 {
  if (!rst1) return;
  init1 = true;
  sender.ResetAgent(18, sender, string.Empty, 0f);
  rst1 = false;
 }
 /// <summary>
 /// Second step: action 17 with the string "Idle breath".
 /// </summary>
 private BehaveResult Tick2(Behave.Runtime.Tree sender)
 {
  rst2 = true;
  SetActiveComponent(2);
  var result = sender.TickAgent(17, init2, sender, "Idle breath", 0f);
  sender.LastTickedAction = 17;
  init2 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 private void Reset2(Behave.Runtime.Tree sender)
 {
  if (!rst2) return;
  init2 = true;
  sender.ResetAgent(17, sender, "Idle breath", 0f);
  rst2 = false;
 }
 /// <summary>
 /// Third step: action 20 with float 3.
 /// </summary>
 private BehaveResult Tick3(Behave.Runtime.Tree sender)
 {
  rst3 = true;
  SetActiveComponent(3);
  var result = sender.TickAgent(20, init3, sender, string.Empty, 3f);
  sender.LastTickedAction = 20;
  init3 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 private void Reset3(Behave.Runtime.Tree sender)
 {
  if (!rst3) return;
  init3 = true;
  sender.ResetAgent(20, sender, string.Empty, 3f);
  rst3 = false;
 }
 /// <summary>
 /// Fourth step: action 6 with the string "True".
 /// </summary>
 private BehaveResult Tick4(Behave.Runtime.Tree sender)
 {
  rst4 = true;
  SetActiveComponent(4);
  var result = sender.TickAgent(6, init4, sender, "True", 0f);
  sender.LastTickedAction = 6;
  init4 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 private void Reset4(Behave.Runtime.Tree sender)
 {
  if (!rst4) return;
  init4 = true;
  sender.ResetAgent(6, sender, "True", 0f);
  rst4 = false;
 }
 /// <summary>
 /// Fifth step: action 20 with float 3 again; its state is separate from Tick3 because it has its
 /// own init and reset flags.
 /// </summary>
 private BehaveResult Tick5(Behave.Runtime.Tree sender)
 {
  rst5 = true;
  SetActiveComponent(5);
  var result = sender.TickAgent(20, init5, sender, string.Empty, 3f);
  sender.LastTickedAction = 20;
  init5 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 private void Reset5(Behave.Runtime.Tree sender)
 {
  if (!rst5) return;
  init5 = true;
  sender.ResetAgent(20, sender, string.Empty, 3f);
  rst5 = false;
 }
 /// <summary>
 /// Last step (position 7) despite its number: action 17 with the string "Stand".
 /// </summary>
 private BehaveResult Tick6(Behave.Runtime.Tree sender)
 {
  rst6 = true;
  SetActiveComponent(6);
  var result = sender.TickAgent(17, init6, sender, "Stand", 0f);
  sender.LastTickedAction = 17;
  init6 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 private void Reset6(Behave.Runtime.Tree sender)
 {
  if (!rst6) return;
  init6 = true;
  sender.ResetAgent(17, sender, "Stand", 0f);
  rst6 = false;
 }
 /// <summary>
 /// Sixth step (position 5): action 6 with the string "False".
 /// </summary>
 private BehaveResult Tick7(Behave.Runtime.Tree sender)
 {
  rst7 = true;
  SetActiveComponent(7);
  var result = sender.TickAgent(6, init7, sender, "False", 0f);
  sender.LastTickedAction = 6;
  init7 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 private void Reset7(Behave.Runtime.Tree sender)
 {
  if (!rst7) return;
  init7 = true;
  sender.ResetAgent(6, sender, "False", 0f);
  rst7 = false;
 }
 /// <summary>
 /// Seventh step (position 6): action 20 with float 1.
 /// </summary>
 private BehaveResult Tick8(Behave.Runtime.Tree sender)
 {
  rst8 = true;
  SetActiveComponent(8);
  var result = sender.TickAgent(20, init8, sender, string.Empty, 1f);
  sender.LastTickedAction = 20;
  init8 = (result != BehaveResult.Running);
  if (result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
  if (result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
  return BehaveResult.Running;
 }
 private void Reset8(Behave.Runtime.Tree sender)
 {
  if (!rst8) return;
  init8 = true;
  sender.ResetAgent(20, sender, string.Empty, 1f);
  rst8 = false;
 }
}

/*
 * Runs a two-step sequence for one agent: action 27 with the string "Quick_Walk", then action 11,
 * succeeding once both succeed and failing as soon as either fails. Tick stores the agent and
 * data, then Tick0 picks the current step by idx0, and Tick1 or Tick2 call back into the sender's
 * TickAgent. TickAgent runs each action through an optional forward delegate or the agent's own
 * methods. The init and rst flags record whether a step must be initialised on its next tick and
 * whether it needs resetting. A Reset requested while a tick is in progress is deferred until that
 * tick returns.
 */
using Behave.Runtime;
public class BTBehaviourLibraryT26 : Tree
{

  public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }


  public override bool TickActive { get { return tickActive; } }

  public override int ActiveContext { get { return (int)activeContext; }
    set { activeContext = (BLBehaviourLibrary.ContextType)value; } }

  public override float Frequency { get { return  1f; } }

  public override int ActiveID { get { return activeID; } }

  public override string ActiveStringParameter { get { return activeStringParameter; } }

  public override float ActiveFloatParameter { get { return activeFloatParameter; } }

  public override IAgent ActiveAgent { get { return activeAgent; } }

  public override object ActiveData { get { return activeData; } }

  public override int LastTicked { get { return lastTicked; } }

  public override int LastTickedAction { get { return (int)lastTickedAction; }
    // Both setters also overwrite lastTicked, so LastTicked reports whichever of action or
    // decorator was set most recently.
    set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }

  public override int LastTickedDecorator { get { return (int)lastTickedDecorator; }
    set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

  public override float LastTickTime { get { return lastTickTime; } }

  public override string Name { get { return "MOB/InsectEvade"; } }
  public override string ToString() { return Name; }

  public override int ActiveComponent { get { return activeComponent; } }

  public override bool TickInit { get { return init; } }

  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

  public override int DataSize { get { return  46; } }

  public override bool DebugAvailable { get { return  false; } }

  public override byte[] AssetData { get { return  null; } }

  public override bool Plugged { get { return true; } set {} }

  /// <summary>
  /// The switch has only a default branch, so every id clears the reference tree.
  /// </summary>
  private void SetActiveComponent(int id) { activeComponent = id; switch (id) { default: {
        activeReferenceTree = null; break; } } }

  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    // The agent must be stored before Tick0 runs because TickAgent and ResetAgent reach it through
    // sender.ActiveAgent.
    tickActive = true; activeAgent = agent; activeData = data; lastTickTime = Resources.Time;
    BehaveResult ret = Tick0(sender);
    activeData = null; activeAgent = null; tickActive = false;
    // A Reset called during Tick0 only sets resetRequest; it is carried out here once tickActive
    // is false, so sequence state is not cleared under a running step.
    if (resetRequest) Reset(agent, sender, data);
    return ret;
  }

  public override void Reset(IAgent agent, Tree sender, object data)
  {
    if (tickActive) { resetRequest = true; return; } else resetRequest = false;
    // Reset0 also goes through sender.ActiveAgent, so the agent is stored around it and cleared
    // afterwards.
    activeAgent = agent; activeData = data; Reset0(sender); activeData = null; activeAgent = null;
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    activeContext = BLBehaviourLibrary.ContextType.Unknown;
  }

  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter,
  float floatParameter)
  {
    BehaveResult ret = BehaveResult.Success;
    activeID = id; this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      case 27:
      { if (init)
        {
          // On an init tick a forward delegate takes priority over the agent's Init method; a
          // Failure from either skips the tick step and the action reports Failure.
          if (AIFStartAnimation != null)
          { if (AIFStartAnimation(sender) == BehaveResult.Failure) { ret = BehaveResult.Failure; break; } }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
          { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).
          InitStartAnimationAction(sender) == BehaveResult.Failure) { ret = BehaveResult.Failure; break; } }
        }
        // Tick order is forward delegate, then the typed agent method, then the agent's generic
        // Tick.
        if (ATFStartAnimation != null) ret = ATFStartAnimation(sender);
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
        else ret = sender.ActiveAgent.Tick(sender); break; }

      case 11:
      { if (init)
        {
          if (AIFEvadeTarget != null)
          { if (AIFEvadeTarget(sender) == BehaveResult.Failure) { ret = BehaveResult.Failure; break; } }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
          { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).
          InitEvadeTargetAction(sender) == BehaveResult.Failure) { ret = BehaveResult.Failure; break; } }
        }
        if (ATFEvadeTarget != null) ret = ATFEvadeTarget(sender);
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        ret = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
        else ret = sender.ActiveAgent.Tick(sender); break; }

      // Ids other than 27 and 11 are logged and reported as Failure.
      default: { Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        ret = BehaveResult.Failure; break; } }
        // Clearing these means the Active properties show no action outside this call.
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = (float)0.0; return ret;
  }

  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
    switch (id) {
      case 27:
      { if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } else
        if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
        break; }

      case 11:
      { if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } else
        if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
        break; } }

    // Reached for ids without a reset delegate, including unknown ids, which get only this generic
    // reset.
    sender.ActiveAgent.Reset(sender); activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = (float)0.0;
  }

  /// <summary>
  /// Returns false for ids other than 27 and 11, so the caller knows nothing was stored.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id) {
      case 27: { AIFStartAnimation = init; break; }

      case 11: { AIFEvadeTarget = init; break; }

      default: return false; }
    return true;
  }

  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id) {
      case 27: { ATFStartAnimation = tick; break; }

      case 11: { ATFEvadeTarget = tick; break; }

      default: return false; }
    return true;
  }

  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id) {
      case 27: { ARFStartAnimation = reset; break; }

      case 11: { ARFEvadeTarget = reset; break; }

      default: return false; }
    return true;
  }

  /// <summary>
  /// A null target leaves all delegates unchanged; each action id is paired with its method name.
  /// </summary>
  public override void ReflectForwards(object target)
  { if (target != null)
    {
      ReflectForwards(target, 27, "StartAnimationAction");
      ReflectForwards(target, 11, "EvadeTargetAction");
    }
  }

  /// <summary>
  /// Each of the six forward fields is passed by reference with the target to
  /// Resources.ClearDelegate.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
    Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
    Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
    Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
  }

  /// <summary>
  /// Puts the sequence at its first step with both actions marked for init before the agent is
  /// initialised and, if asked, its forwards reflected.
  /// </summary>
  internal BTBehaviourLibraryT26(IAgent agent, bool reflectAgent) {
    activeComponent = -1; activeID = -1;  activeFloatParameter = (float)0.0; activeStringParameter = string.Empty; activeAgent = null; activeData = null; activeReferenceTree = null; activeContext = BLBehaviourLibrary.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown; tickActive = false; resetRequest = false; init1 = true; rst0 = false; idx0 = 0; init2 = true; rst1 = false; rst2 = false;
    Core.Init(); Init(agent); if (reflectAgent) ReflectForwards(agent);
  }
  /// <summary>
  /// An agent of the typed implementation is not reflected; its methods are reached through the
  /// cast fallbacks in TickAgent and ResetAgent.
  /// </summary>
  internal BTBehaviourLibraryT26(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}
  internal BTBehaviourLibraryT26(IAgent agent) : this(agent, true) {}
  private int activeComponent = -1; private int activeID = -1;  private float activeFloatParameter = (float)0.0; private string activeStringParameter = string.Empty; private IAgent activeAgent = null; private object activeData = null; private Tree activeReferenceTree; private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown; private float lastTickTime; private int lastTicked;  private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown; private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown; private bool tickActive; private bool resetRequest; private bool init;  private bool init1 = true; private bool rst0 = false; private int idx0 = 0;  private bool init2 = true; private bool rst1 = false; private bool rst2 = false;

  /// <summary>
  /// Leaves fields at their initialisers and does no agent initialisation.
  /// </summary>
  internal BTBehaviourLibraryT26() { Core.Init(); }

  /// <summary>
  /// Init, tick and reset forwards per action; a null field falls back to the agent's methods.
  /// </summary>
  private TickForward AIFStartAnimation;
  private TickForward ATFStartAnimation;
  private ResetForward ARFStartAnimation;

  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;

  private BehaveResult Tick0(Tree sender)
  {
    // Example: idx0 0 and action 27 succeeds gives idx0 1 and Running; a later tick where action
    // 11 succeeds gives idx0 2, so Reset0 runs and Success returns.
    rst0 = true; SetActiveComponent(0); BehaveResult temptr0;
    switch (idx0)
    { case 0: temptr0 = Tick1(sender); break;
      case 1: temptr0 = Tick2(sender); break;
      // An idx0 outside 0 or 1 resets the sequence and succeeds.
      default: Reset0(sender); return BehaveResult.Success; }
    switch (temptr0)
    { case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
      case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; }
    return BehaveResult.Running;
  }

  /// <summary>
  /// rst0 guards against resetting a sequence that has not ticked since its last reset; Reset1 and
  /// Reset2 skip children with the same guard.
  /// </summary>
  private void Reset0(Tree sender) { if (!rst0) return; idx0 = 0; Reset1(sender); Reset2(sender); rst0 = false; }

  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    // init1 is true on the first tick after completion or reset, so the action's init runs only
    // then.
    SetActiveComponent(1); BehaveResult temptr0 = sender.TickAgent(27, init1, sender, "Quick_Walk", (float)0.0);
    // Running keeps init1 false so later ticks continue the action without re-initialising it.
    sender.LastTickedAction = 27; init1 = temptr0 != BehaveResult.Running;
    // Success and Failure both reset the action, which reports it to the agent and re-arms init1.
    if (temptr0 == BehaveResult.Success) Reset1(sender);
    else if (temptr0 == BehaveResult.Failure) Reset1(sender);
    return temptr0;
  }

  /// <summary>
  /// Resets action 27 with the same parameters it was ticked with.
  /// </summary>
  private void Reset1(Tree sender) { if (!rst1) return; init1 = true; sender.ResetAgent(27, sender, "Quick_Walk", (float)0.0); rst1 = false; }

  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    // Same pattern as Tick1 for action 11 with an empty string parameter.
    SetActiveComponent(2); BehaveResult temptr0 = sender.TickAgent(11, init2, sender, string.Empty, (float)0.0);
    sender.LastTickedAction = 11; init2 = temptr0 != BehaveResult.Running;
    if (temptr0 == BehaveResult.Success) Reset2(sender);
    else if (temptr0 == BehaveResult.Failure) Reset2(sender);
    return temptr0;
  }

  private void Reset2(Tree sender) { if (!rst2) return; init2 = true; sender.ResetAgent(11, sender, string.Empty, (float)0.0); rst2 = false; }

}

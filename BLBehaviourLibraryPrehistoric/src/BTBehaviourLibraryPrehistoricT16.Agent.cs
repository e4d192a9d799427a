/*
 * Routes this tree's action and decorator node ids to agent code. SetInitForward, SetTickForward
 * and SetResetForward store per-node delegates in the fields declared with the class.
 * ReflectForwards hands node ids and names to the base class, and ResetForwards passes every
 * delegate field to Resources.ClearDelegate. The component methods call TickAgent and ResetAgent
 * with a node id and its parameters. Each of the two runs the stored delegate for that id, or
 * falls back to the active agent's Tick or Reset. While either runs, activeID and the string and
 * float parameters are set, so the called code can read which node and arguments are in play
 * through the properties.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricT16 : Tree
{
  /// <summary>
  /// The result depends on the delegates stored for the id. If init is true and the init delegate
  /// exists and returns Failure, the node fails without ticking. Any other init result falls
  /// through to the tick delegate in the same call. If there is no tick delegate, the agent's own
  /// Tick runs. Example: id 20 with init true, AIFWait returning Success and ATFWait null ends in
  /// sender.ActiveAgent.Tick(sender).
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Failure;
    // These are set before dispatch so the delegates and the agent can read the node id, the init
    // flag and the parameters through ActiveID, TickInit, ActiveStringParameter and
    // ActiveFloatParameter.
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 8: // FLYING/FlyAction
        if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFFly != null) result = ATFFly(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 18: // FLYING/StopAction
        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFStop != null) result = ATFStop(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 17: // FLYING/StartAnimationAction
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 7: // FLYING/EvadeTargetAction
        if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 11: // FLYING/JumpAction
        if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFJump != null) result = ATFJump(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 20: // FLYING/WaitAction
        if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFWait != null) result = ATFWait(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 2: // FLYING/AttackAction
        if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFAttack != null) result = ATFAttack(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 6: // FLYING/EnableBreathAction
        if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (ATFEnableBreath != null) result = ATFEnableBreath(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      // The decorator ids 23 and 27 follow the same init, tick and fallback order as the actions,
      // using the DIF and DTF fields.
      case 23: // FLYING/Duration
        if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (DTFDuration != null) result = DTFDuration(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      case 27: // FLYING/IfRandom
        if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
        else if (DTFIfRandom != null) result = DTFIfRandom(sender);
        else result = sender.ActiveAgent.Tick(sender);
        break;
      // An id that is not one of this tree's nodes is logged and fails without reaching the agent.
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
        break;
    }
    // These are cleared after the call so the properties report no node outside TickAgent; the
    // init field keeps the value passed in.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return result;
  }

  /// <summary>
  /// Runs the id's reset delegate if one is stored, otherwise the agent's Reset. Unlike TickAgent,
  /// an unknown id is not logged and goes to the agent's Reset.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 8: // FLYING/FlyAction
        if (ARFFly != null)
        {
          ARFFly(sender);
          // The delegate path returns early and clears only activeID.
          activeID = -1;
          return;
        }
        break;
      case 18: // FLYING/StopAction
        if (ARFStop != null)
        {
          ARFStop(sender);
          activeID = -1;
          return;
        }
        break;
      case 17: // FLYING/StartAnimationAction
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          activeID = -1;
          return;
        }
        break;
      case 7: // FLYING/EvadeTargetAction
        if (ARFEvadeTarget != null)
        {
          ARFEvadeTarget(sender);
          activeID = -1;
          return;
        }
        break;
      case 11: // FLYING/JumpAction
        if (ARFJump != null)
        {
          ARFJump(sender);
          activeID = -1;
          return;
        }
        break;
      case 20: // FLYING/WaitAction
        if (ARFWait != null)
        {
          ARFWait(sender);
          activeID = -1;
          return;
        }
        break;
      case 2: // FLYING/AttackAction
        if (ARFAttack != null)
        {
          ARFAttack(sender);
          activeID = -1;
          return;
        }
        break;
      case 6: // FLYING/EnableBreathAction
        if (ARFEnableBreath != null)
        {
          ARFEnableBreath(sender);
          activeID = -1;
          return;
        }
        break;
      case 23: // FLYING/Duration
        if (DRFDuration != null)
        {
          DRFDuration(sender);
          activeID = -1;
          return;
        }
        break;
      case 27: // FLYING/IfRandom
        if (DRFIfRandom != null)
        {
          DRFIfRandom(sender);
          activeID = -1;
          return;
        }
        break;
    }
    // Reached when the id has no reset delegate or is not one of this tree's ids.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }

  /// <summary>
  /// Stores the delegate that TickAgent calls when init is true; passing null removes it, and then
  /// the init check is skipped. Returns false for ids this tree does not use and leaves every field
  /// unchanged.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
  {
    switch (id)
    {
      case 8: AIFFly = init; break; // FLYING/FlyAction
      case 18: AIFStop = init; break; // FLYING/StopAction
      case 17: AIFStartAnimation = init; break; // FLYING/StartAnimationAction
      case 7: AIFEvadeTarget = init; break; // FLYING/EvadeTargetAction
      case 11: AIFJump = init; break; // FLYING/JumpAction
      case 20: AIFWait = init; break; // FLYING/WaitAction
      case 2: AIFAttack = init; break; // FLYING/AttackAction
      case 6: AIFEnableBreath = init; break; // FLYING/EnableBreathAction
      case 23: DIFDuration = init; break; // FLYING/Duration
      case 27: DIFIfRandom = init; break; // FLYING/IfRandom
      default: return false;
    }
    return true;
  }

  /// <summary>
  /// Stores the delegate that TickAgent calls in place of the agent's Tick for this id; returns
  /// false for unknown ids.
  /// </summary>
  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
  {
    switch (id)
    {
      case 8: ATFFly = tick; break; // FLYING/FlyAction
      case 18: ATFStop = tick; break; // FLYING/StopAction
      case 17: ATFStartAnimation = tick; break; // FLYING/StartAnimationAction
      case 7: ATFEvadeTarget = tick; break; // FLYING/EvadeTargetAction
      case 11: ATFJump = tick; break; // FLYING/JumpAction
      case 20: ATFWait = tick; break; // FLYING/WaitAction
      case 2: ATFAttack = tick; break; // FLYING/AttackAction
      case 6: ATFEnableBreath = tick; break; // FLYING/EnableBreathAction
      case 23: DTFDuration = tick; break; // FLYING/Duration
      case 27: DTFIfRandom = tick; break; // FLYING/IfRandom
      default: return false;
    }
    return true;
  }

  /// <summary>
  /// Stores the delegate that ResetAgent calls in place of the agent's Reset; returns false for
  /// unknown ids.
  /// </summary>
  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
  {
    switch (id)
    {
      case 8: ARFFly = reset; break; // FLYING/FlyAction
      case 18: ARFStop = reset; break; // FLYING/StopAction
      case 17: ARFStartAnimation = reset; break; // FLYING/StartAnimationAction
      case 7: ARFEvadeTarget = reset; break; // FLYING/EvadeTargetAction
      case 11: ARFJump = reset; break; // FLYING/JumpAction
      case 20: ARFWait = reset; break; // FLYING/WaitAction
      case 2: ARFAttack = reset; break; // FLYING/AttackAction
      case 6: ARFEnableBreath = reset; break; // FLYING/EnableBreathAction
      case 23: DRFDuration = reset; break; // FLYING/Duration
      case 27: DRFIfRandom = reset; break; // FLYING/IfRandom
      default: return false;
    }
    return true;
  }

  /// <summary>
  /// Gives the base implementation each node id with the name it goes by on target. Ids 23 and 27
  /// are passed as DurationDecorator and IfRandomDecorator, while the other ids use their action
  /// names.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    // A null target does nothing.
    if (target == null) return;
    base.ReflectForwards(target, 8, "FlyAction");
    base.ReflectForwards(target, 18, "StopAction");
    base.ReflectForwards(target, 17, "StartAnimationAction");
    base.ReflectForwards(target, 7, "EvadeTargetAction");
    base.ReflectForwards(target, 11, "JumpAction");
    base.ReflectForwards(target, 20, "WaitAction");
    base.ReflectForwards(target, 2, "AttackAction");
    base.ReflectForwards(target, 6, "EnableBreathAction");
    base.ReflectForwards(target, 23, "DurationDecorator");
    base.ReflectForwards(target, 27, "IfRandomDecorator");
  }

  /// <summary>
  /// Passes all 30 delegate fields, three per node id, by reference to Resources.ClearDelegate
  /// together with target.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate(ref AIFFly, target);
    Resources.ClearDelegate(ref ATFFly, target);
    Resources.ClearDelegate(ref ARFFly, target);
    Resources.ClearDelegate(ref AIFStop, target);
    Resources.ClearDelegate(ref ATFStop, target);
    Resources.ClearDelegate(ref ARFStop, target);
    Resources.ClearDelegate(ref AIFStartAnimation, target);
    Resources.ClearDelegate(ref ATFStartAnimation, target);
    Resources.ClearDelegate(ref ARFStartAnimation, target);
    Resources.ClearDelegate(ref AIFEvadeTarget, target);
    Resources.ClearDelegate(ref ATFEvadeTarget, target);
    Resources.ClearDelegate(ref ARFEvadeTarget, target);
    Resources.ClearDelegate(ref AIFJump, target);
    Resources.ClearDelegate(ref ATFJump, target);
    Resources.ClearDelegate(ref ARFJump, target);
    Resources.ClearDelegate(ref AIFWait, target);
    Resources.ClearDelegate(ref ATFWait, target);
    Resources.ClearDelegate(ref ARFWait, target);
    Resources.ClearDelegate(ref AIFAttack, target);
    Resources.ClearDelegate(ref ATFAttack, target);
    Resources.ClearDelegate(ref ARFAttack, target);
    Resources.ClearDelegate(ref AIFEnableBreath, target);
    Resources.ClearDelegate(ref ATFEnableBreath, target);
    Resources.ClearDelegate(ref ARFEnableBreath, target);
    Resources.ClearDelegate(ref DIFDuration, target);
    Resources.ClearDelegate(ref DTFDuration, target);
    Resources.ClearDelegate(ref DRFDuration, target);
    Resources.ClearDelegate(ref DIFIfRandom, target);
    Resources.ClearDelegate(ref DTFIfRandom, target);
    Resources.ClearDelegate(ref DRFIfRandom, target);
  }
}

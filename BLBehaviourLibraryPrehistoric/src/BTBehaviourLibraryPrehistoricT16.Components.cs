/*
 * Runs this tree's behaviour as numbered components. Each has a TickN method that returns Success,
 * Failure or Running and a ResetN method that returns it to its start state. Tick0 is a two-step
 * sequence: a stop action, then component 2, which picks one of three branches by agent priority
 * and keeps that branch while it runs. Leaf components call sender.TickAgent with an action id and
 * parameters, and component 17 ticks a nested T24 tree. Progress lives in the idxN indexes and
 * initN flags across ticks, and the rstN flags mark the components touched since their last reset,
 * so ResetN on an untouched part does nothing.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricT16 : Tree
{
  // Component ticking for $FLYING/AttackSequence
  private BehaveResult Tick0(Tree sender)
  {
    // Setting rst0 first means every exit, including Running, leaves the component marked, so the
    // next Reset0 reaches its children.
    rst0 = true;
    // Records the executing component for ActiveComponent and sets ActiveReferenceTree to null,
    // because in SetActiveComponent only component 17 maps to a tree.
    SetActiveComponent(0);
    // Sequence over two children. A Success advances idx0 and re-enters Tick0 in the same tick, a
    // Failure resets and fails, and Running is returned so the same child resumes on the next
    // tick. Example: on the first tick StopAction succeeds, idx0 becomes 1 and Tick2 runs at once;
    // if Tick2 returns Running, the next tick starts directly at Tick2.
    switch (idx0)
    {
      // FLYING/StopAction
      case 0: { var t0r = Tick1(sender); if (t0r == BehaveResult.Success) { idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else return t0r == BehaveResult.Success ? Tick0(sender) : BehaveResult.Running; } else if (t0r == BehaveResult.Failure) { Reset0(sender); return BehaveResult.Failure; } else return t0r; }
      // FLYING/MarrowGalRandomAttack
      case 1: { var t0r = Tick2(sender); if (t0r == BehaveResult.Success) { idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else return t0r == BehaveResult.Success ? Tick0(sender) : BehaveResult.Running; } else if (t0r == BehaveResult.Failure) { Reset0(sender); return BehaveResult.Failure; } else return t0r; }
    }
    // Reached only if idx0 holds a value other than 0 or 1, which is treated as a completed
    // sequence.
    Reset0(sender);
    return BehaveResult.Success;
  }

  // Component reset for $FLYING/AttackSequence
  private void Reset0(Tree sender)
  {
    // Skips the work, including the ResetAgent calls further down, when nothing has ticked since
    // the previous reset.
    if (!rst0) return;
    // Every child reset is called here, but each one stops at its own rst flag.
    idx0 = 0; Reset1(sender); Reset2(sender);
    rst0 = false;
  }

  // Component ticking for FLYING/StopAction
  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    // The call below passes init1, which is true on the first tick and again after the action
    // finishes. A Running result clears it, so a resumed action is ticked without init.
    // LastTickedAction is set to 18 after the call returns.
    SetActiveComponent(1);
    {var t1r5 = sender.TickAgent(18, init1, sender, string.Empty, 0f); sender.LastTickedAction = 18; init1 = (!(t1r5 == BehaveResult.Running)); if (t1r5 == BehaveResult.Success) {Reset1(sender); return BehaveResult.Success ; } else if (t1r5 == BehaveResult.Failure) {Reset1(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/StopAction
  private void Reset1(Tree sender)
  {
    if (!rst1) return;
    // Restores init1 and calls ResetAgent for id 18. This also happens right after the action
    // succeeds or fails, because Tick1 resets itself then.
    init1 = true; sender.ResetAgent(18, sender, string.Empty, 0f);
    rst1 = false;
  }

  // Component ticking for $FLYING/MarrowGalRandomAttack
  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    // The branch is chosen on the first tick only; while it returns Running, init2 stays false and
    // idx2 keeps the earlier choice.
    if (init2)
    {
      // The nine integers are passed to SelectTopPriority as given. The returned PriorityType is
      // mapped to the component that starts the branch to run: 3, 7 or 11.
      switch (sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2, 0, 1, 2))
      {
        case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx2 = 3; break;
        case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx2 = 7; break;
        case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx2 = 11; break;
        // If no usable priority comes back, the component fails without ticking a branch, and
        // init2 stays true so the next tick selects again.
        case (int)BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return BehaveResult.Failure;
        default: return BehaveResult.Failure;
      }
    }
    // Stays Failure if idx2 matches none of the branch ids, and then the selector resets and fails
    // below.
    BehaveResult result = BehaveResult.Failure;
    switch (idx2)
    {
      // FLYING/Attack!1
      case 3: // Tick3
        result = Tick3(sender);
        break;
      // FLYING/Attack!2
      case 7: // Tick7
        result = Tick7(sender);
        break;
      // FLYING/MovementRecover
      case 11: // Tick11
        result = Tick11(sender);
        break;
    }
    // Finishing with Success or Failure resets the selector, so the next entry chooses a branch
    // again.
    switch (result)
    {
      case BehaveResult.Success:
        Reset2(sender); return result;
      case BehaveResult.Failure:
        Reset2(sender); return result;
      case BehaveResult.Running:
        init2 = false;
        return result;
    }
    return BehaveResult.Failure;
  }

  // Component reset for $FLYING/MarrowGalRandomAttack
  private void Reset2(Tree sender)
  {
    if (!rst2) return;
    // All three branches are reset here, but only those with rst set do any work.
    init2 = true; idx2 = 0; Reset3(sender); Reset7(sender); Reset11(sender);
    rst2 = false;
  }

  // Component ticking for FLYING/Attack!1
  private BehaveResult Tick3(Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    // Three-step sequence: an animation with the parameter Attack1, action 2, then wait action 20
    // with float 0.1. It uses the same advance and re-entry rule as Tick0, with a length of 3.
    switch (idx3)
    {
      // FLYING/PlayBreathAnimation
      case 0: { var t3r = Tick4(sender); if (t3r == BehaveResult.Success) { idx3++; if (idx3 >= 3) { Reset3(sender); return BehaveResult.Success; } else return t3r == BehaveResult.Success ? Tick3(sender) : BehaveResult.Running; } else if (t3r == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; } else return t3r; }
      // FLYING/AttackAction
      case 1: { var t3r = Tick5(sender); if (t3r == BehaveResult.Success) { idx3++; if (idx3 >= 3) { Reset3(sender); return BehaveResult.Success; } else return t3r == BehaveResult.Success ? Tick3(sender) : BehaveResult.Running; } else if (t3r == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; } else return t3r; }
      // FLYING/WaitAction0.1f
      case 2: { var t3r = Tick6(sender); if (t3r == BehaveResult.Success) { idx3++; if (idx3 >= 3) { Reset3(sender); return BehaveResult.Success; } else return t3r == BehaveResult.Success ? Tick3(sender) : BehaveResult.Running; } else if (t3r == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; } else return t3r; }
    }
    Reset3(sender);
    return BehaveResult.Success;
  }

  // Component reset for FLYING/Attack!1
  private void Reset3(Tree sender)
  {
    if (!rst3) return;
    idx3 = 0; Reset4(sender); Reset5(sender); Reset6(sender);
    rst3 = false;
  }

  // Component ticking for FLYING/PlayBreathAnimation
  private BehaveResult Tick4(Tree sender)
  {
    rst4 = true;
    // Action 17 gets its animation name through the string parameter; components 8 and 12 run the
    // same id with Attack2 and Breath fire.
    SetActiveComponent(4);
    {var t4r5 = sender.TickAgent(17, init4, sender, "Attack1", 0f); sender.LastTickedAction = 17; init4 = (!(t4r5 == BehaveResult.Running)); if (t4r5 == BehaveResult.Success) {Reset4(sender); return BehaveResult.Success ; } else if (t4r5 == BehaveResult.Failure) {Reset4(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/PlayBreathAnimation
  private void Reset4(Tree sender)
  {
    if (!rst4) return;
    // The reset passes the same parameters as the tick, so the reset code sees the values the
    // action ran with.
    init4 = true; sender.ResetAgent(17, sender, "Attack1", 0f);
    rst4 = false;
  }

  // Component ticking for FLYING/AttackAction
  private BehaveResult Tick5(Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    {var t5r5 = sender.TickAgent(2, init5, sender, string.Empty, 0f); sender.LastTickedAction = 2; init5 = (!(t5r5 == BehaveResult.Running)); if (t5r5 == BehaveResult.Success) {Reset5(sender); return BehaveResult.Success ; } else if (t5r5 == BehaveResult.Failure) {Reset5(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/AttackAction
  private void Reset5(Tree sender)
  {
    if (!rst5) return;
    init5 = true; sender.ResetAgent(2, sender, string.Empty, 0f);
    rst5 = false;
  }

  // Component ticking for FLYING/WaitAction0.1f
  private BehaveResult Tick6(Tree sender)
  {
    rst6 = true;
    // The wait action, id 20, takes 0.1 as its float parameter here; component 16 passes 1.
    SetActiveComponent(6);
    {var t6r5 = sender.TickAgent(20, init6, sender, string.Empty, 0.1f); sender.LastTickedAction = 20; init6 = (!(t6r5 == BehaveResult.Running)); if (t6r5 == BehaveResult.Success) {Reset6(sender); return BehaveResult.Success ; } else if (t6r5 == BehaveResult.Failure) {Reset6(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/WaitAction0.1f
  private void Reset6(Tree sender)
  {
    if (!rst6) return;
    init6 = true; sender.ResetAgent(20, sender, string.Empty, 0.1f);
    rst6 = false;
  }

  // Component ticking for FLYING/Attack!2
  private BehaveResult Tick7(Tree sender)
  {
    rst7 = true;
    SetActiveComponent(7);
    // Same three-step layout as component 3, with Attack2 as the animation parameter.
    switch (idx7)
    {
      // FLYING/PlayPunchAnimation
      case 0: { var t7r = Tick8(sender); if (t7r == BehaveResult.Success) { idx7++; if (idx7 >= 3) { Reset7(sender); return BehaveResult.Success; } else return t7r == BehaveResult.Success ? Tick7(sender) : BehaveResult.Running; } else if (t7r == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; } else return t7r; }
      // FLYING/AttackAction
      case 1: { var t7r = Tick9(sender); if (t7r == BehaveResult.Success) { idx7++; if (idx7 >= 3) { Reset7(sender); return BehaveResult.Success; } else return t7r == BehaveResult.Success ? Tick7(sender) : BehaveResult.Running; } else if (t7r == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; } else return t7r; }
      // FLYING/WaitAction0.1f2
      case 2: { var t7r = Tick10(sender); if (t7r == BehaveResult.Success) { idx7++; if (idx7 >= 3) { Reset7(sender); return BehaveResult.Success; } else return t7r == BehaveResult.Success ? Tick7(sender) : BehaveResult.Running; } else if (t7r == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; } else return t7r; }
    }
    Reset7(sender);
    return BehaveResult.Success;
  }

  // Component reset for FLYING/Attack!2
  private void Reset7(Tree sender)
  {
    if (!rst7) return;
    idx7 = 0; Reset8(sender); Reset9(sender); Reset10(sender);
    rst7 = false;
  }

  // Component ticking for FLYING/PlayPunchAnimation
  private BehaveResult Tick8(Tree sender)
  {
    rst8 = true;
    SetActiveComponent(8);
    {var t8r5 = sender.TickAgent(17, init8, sender, "Attack2", 0f); sender.LastTickedAction = 17; init8 = (!(t8r5 == BehaveResult.Running)); if (t8r5 == BehaveResult.Success) {Reset8(sender); return BehaveResult.Success ; } else if (t8r5 == BehaveResult.Failure) {Reset8(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/PlayPunchAnimation
  private void Reset8(Tree sender)
  {
    if (!rst8) return;
    init8 = true; sender.ResetAgent(17, sender, "Attack2", 0f);
    rst8 = false;
  }

  // Component ticking for FLYING/AttackAction
  private BehaveResult Tick9(Tree sender)
  {
    rst9 = true;
    SetActiveComponent(9);
    {var t9r5 = sender.TickAgent(2, init9, sender, string.Empty, 0f); sender.LastTickedAction = 2; init9 = (!(t9r5 == BehaveResult.Running)); if (t9r5 == BehaveResult.Success) {Reset9(sender); return BehaveResult.Success ; } else if (t9r5 == BehaveResult.Failure) {Reset9(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/AttackAction
  private void Reset9(Tree sender)
  {
    if (!rst9) return;
    init9 = true; sender.ResetAgent(2, sender, string.Empty, 0f);
    rst9 = false;
  }

  // Component ticking for FLYING/WaitAction0.1f2
  private BehaveResult Tick10(Tree sender)
  {
    rst10 = true;
    SetActiveComponent(10);
    {var t10r5 = sender.TickAgent(20, init10, sender, string.Empty, 0.1f); sender.LastTickedAction = 20; init10 = (!(t10r5 == BehaveResult.Running)); if (t10r5 == BehaveResult.Success) {Reset10(sender); return BehaveResult.Success ; } else if (t10r5 == BehaveResult.Failure) {Reset10(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/WaitAction0.1f2
  private void Reset10(Tree sender)
  {
    if (!rst10) return;
    init10 = true; sender.ResetAgent(20, sender, string.Empty, 0.1f);
    rst10 = false;
  }

  // Component ticking for FLYING/MovementRecover
  private BehaveResult Tick11(Tree sender)
  {
    rst11 = true;
    SetActiveComponent(11);
    // Six-step sequence: animation Breath fire, wait 0.1, action 6 with the string True, action 2,
    // wait 1, then the nested tree in component 17. Unlike the other steps, a successful step 4
    // advances idx11 and returns Running instead of re-entering, so the nested tree is first
    // ticked on the following call.
    switch (idx11)
    {
      // FLYING/PlayBreathAnimationCharge
      case 0: { var t11r = Tick12(sender); if (t11r == BehaveResult.Success) { idx11++; if (idx11 >= 6) { Reset11(sender); return BehaveResult.Success; } else return t11r == BehaveResult.Success ? Tick11(sender) : BehaveResult.Running; } else if (t11r == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; } else return t11r; }
      // FLYING/WaitAction0.1f3
      case 1: { var t11r = Tick13(sender); if (t11r == BehaveResult.Success) { idx11++; if (idx11 >= 6) { Reset11(sender); return BehaveResult.Success; } else return t11r == BehaveResult.Success ? Tick11(sender) : BehaveResult.Running; } else if (t11r == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; } else return t11r; }
      // FLYING/Enable Breath
      case 2: { var t11r = Tick14(sender); if (t11r == BehaveResult.Success) { idx11++; if (idx11 >= 6) { Reset11(sender); return BehaveResult.Success; } else return t11r == BehaveResult.Success ? Tick11(sender) : BehaveResult.Running; } else if (t11r == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; } else return t11r; }
      // FLYING/Attack
      case 3: { var t11r = Tick15(sender); if (t11r == BehaveResult.Success) { idx11++; if (idx11 >= 6) { Reset11(sender); return BehaveResult.Success; } else return t11r == BehaveResult.Success ? Tick11(sender) : BehaveResult.Running; } else if (t11r == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; } else return t11r; }
      // FLYING/WaitAction1.0f
      case 4: { var t11r = Tick16(sender); if (t11r == BehaveResult.Success) { idx11++; if (idx11 >= 6) { Reset11(sender); return BehaveResult.Success; } else return BehaveResult.Running; } else if (t11r == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; } else return t11r; }
      // FLYING/FlyUpdateEvery3
      case 5: { var t11r = Tick17(sender); if (t11r == BehaveResult.Success) { idx11++; if (idx11 >= 6) { Reset11(sender); return BehaveResult.Success; } else return t11r == BehaveResult.Success ? Tick11(sender) : BehaveResult.Running; } else if (t11r == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; } else return t11r; }
    }
    // Reached only for an idx11 outside 0 to 5.
    Reset11(sender);
    return BehaveResult.Success;
  }

  // Component reset for FLYING/MovementRecover
  private void Reset11(Tree sender)
  {
    if (!rst11) return;
    idx11 = 0; Reset12(sender); Reset13(sender); Reset14(sender); Reset15(sender); Reset16(sender); Reset17(sender);
    rst11 = false;
  }

  // Component ticking for FLYING/PlayBreathAnimationCharge
  private BehaveResult Tick12(Tree sender)
  {
    rst12 = true;
    SetActiveComponent(12);
    {var t12r5 = sender.TickAgent(17, init12, sender, "Breath fire", 0f); sender.LastTickedAction = 17; init12 = (!(t12r5 == BehaveResult.Running)); if (t12r5 == BehaveResult.Success) {Reset12(sender); return BehaveResult.Success ; } else if (t12r5 == BehaveResult.Failure) {Reset12(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/PlayBreathAnimationCharge
  private void Reset12(Tree sender)
  {
    if (!rst12) return;
    init12 = true; sender.ResetAgent(17, sender, "Breath fire", 0f);
    rst12 = false;
  }

  // Component ticking for FLYING/WaitAction0.1f3
  private BehaveResult Tick13(Tree sender)
  {
    rst13 = true;
    SetActiveComponent(13);
    {var t13r5 = sender.TickAgent(20, init13, sender, string.Empty, 0.1f); sender.LastTickedAction = 20; init13 = (!(t13r5 == BehaveResult.Running)); if (t13r5 == BehaveResult.Success) {Reset13(sender); return BehaveResult.Success ; } else if (t13r5 == BehaveResult.Failure) {Reset13(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/WaitAction0.1f3
  private void Reset13(Tree sender)
  {
    if (!rst13) return;
    init13 = true; sender.ResetAgent(20, sender, string.Empty, 0.1f);
    rst13 = false;
  }

  // Component ticking for FLYING/Enable Breath
  private BehaveResult Tick14(Tree sender)
  {
    rst14 = true;
    // Action 6 is given the string True as its parameter, and the reset in Reset14 passes it as
    // well.
    SetActiveComponent(14);
    {var t14r5 = sender.TickAgent(6, init14, sender, "True", 0f); sender.LastTickedAction = 6; init14 = (!(t14r5 == BehaveResult.Running)); if (t14r5 == BehaveResult.Success) {Reset14(sender); return BehaveResult.Success ; } else if (t14r5 == BehaveResult.Failure) {Reset14(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/Enable Breath
  private void Reset14(Tree sender)
  {
    if (!rst14) return;
    init14 = true; sender.ResetAgent(6, sender, "True", 0f);
    rst14 = false;
  }

  // Component ticking for FLYING/Attack
  private BehaveResult Tick15(Tree sender)
  {
    rst15 = true;
    SetActiveComponent(15);
    {var t15r5 = sender.TickAgent(2, init15, sender, string.Empty, 0f); sender.LastTickedAction = 2; init15 = (!(t15r5 == BehaveResult.Running)); if (t15r5 == BehaveResult.Success) {Reset15(sender); return BehaveResult.Success ; } else if (t15r5 == BehaveResult.Failure) {Reset15(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/Attack
  private void Reset15(Tree sender)
  {
    if (!rst15) return;
    init15 = true; sender.ResetAgent(2, sender, string.Empty, 0f);
    rst15 = false;
  }

  // Component ticking for FLYING/WaitAction1.0f
  private BehaveResult Tick16(Tree sender)
  {
    rst16 = true;
    SetActiveComponent(16);
    {var t16r5 = sender.TickAgent(20, init16, sender, string.Empty, 1f); sender.LastTickedAction = 20; init16 = (!(t16r5 == BehaveResult.Running)); if (t16r5 == BehaveResult.Success) {Reset16(sender); return BehaveResult.Success ; } else if (t16r5 == BehaveResult.Failure) {Reset16(sender); return BehaveResult.Failure ; } else {return BehaveResult.Running; }}
  }

  // Component reset for FLYING/WaitAction1.0f
  private void Reset16(Tree sender)
  {
    if (!rst16) return;
    init16 = true; sender.ResetAgent(20, sender, string.Empty, 1f);
    rst16 = false;
  }

  // Component ticking for FLYING/FlyUpdateEvery3
  private BehaveResult Tick17(Tree sender)
  {
    rst17 = true;
    SetActiveComponent(17);
    // The nested tree is ticked with this tree's current agent and data, which Tick sets before
    // Tick0 runs.
    var rct17 = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    // Only Success and Failure reset the nested tree; Running and any other result are reported as
    // Running.
    switch (rct17)
    {
      case BehaveResult.Success:
        Reset17(sender); return rct17;
      case BehaveResult.Failure:
        Reset17(sender); return rct17;
    }
    // Returning Running leaves rst17 set, so a later reset of an enclosing component reaches the
    // nested tree.
    return BehaveResult.Running;
  }

  // Component reset for FLYING/FlyUpdateEvery3
  private void Reset17(Tree sender)
  {
    if (!rst17) return;
    // Uses ActiveAgent and ActiveData, which Tick and Reset set before entering Tick0 or Reset0.
    ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst17 = false;
  }
}

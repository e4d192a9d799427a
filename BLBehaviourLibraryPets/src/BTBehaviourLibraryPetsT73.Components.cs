/*
 * Implements the tree's node graph as paired Tick and Reset methods, one pair per numbered node.
 * Node 0 is a three-step sequence: StartAnimation with "Run", DragonSeekPlayer with 20, and an
 * IfPlayerHigh decorator guarding node 4, which is a two-step sequence of Jump then Fly. Each Tick
 * marks its node dirty (rstN), records itself as the active component and returns Success, Failure
 * or Running. Each Reset clears only dirty nodes, restores first-tick flags and cursors, and
 * cascades to its children. Finished nodes reset themselves, so the next tick starts them over.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73 : Behave.Runtime.Tree
{
    /// <summary>
    /// Set whenever node 0 is ticked; Reset0 does nothing while it is false, so repeated resets do
    /// not reach the children again.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Index of the child the sequence is currently on; it persists across ticks so a Running child
    /// is resumed instead of restarted.
    /// </summary>
    private int idx0;

    private BehaveResult Tick0(Behave.Runtime.Tree sender)
        {
            rst0 = true;
            SetActiveComponent(0);
            switch(idx0)
            {
                // Any index outside 0 to 2 treats the sequence as finished.
                default: Reset0(sender); return BehaveResult.Success;
                case 0: {
                    var r0 = Tick1(sender);
                    switch(r0)
                    {
                        case BehaveResult.Success:
                            // Success advances to the next child. Moving to index 1 re-enters
                            // Tick0, so the second child runs in the same tick. Moving to 2
                            // returns Running, so the decorator child starts on the following
                            // tick. Reaching 3 finishes the sequence.
                            idx0++;
                            if( idx0 >= 3 ) { Reset0(sender); return BehaveResult.Success; }
                            else if(idx0 == 0) { return Tick0(sender); } else if(idx0 == 1) { return Tick0(sender); } else { return BehaveResult.Running; }
                        // Any child failure fails the whole sequence and rewinds it to the first
                        // child.
                        case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                        // Running leaves idx0 unchanged, so this child is ticked again next time.
                        default: return BehaveResult.Running;
                    }
                }
                case 1: {
                    var r1 = Tick2(sender);
                    switch(r1)
                    {
                        case BehaveResult.Success:
                            idx0++;
                            if( idx0 >= 3 ) { Reset0(sender); return BehaveResult.Success; }
                            else if(idx0 == 0) { return Tick0(sender); } else if(idx0 == 1) { return Tick0(sender); } else { return BehaveResult.Running; }
                        case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                        default: return BehaveResult.Running;
                    }
                }
                case 2: {
                    var r2 = Tick3(sender);
                    switch(r2)
                    {
                        case BehaveResult.Success:
                            idx0++;
                            if( idx0 >= 3 ) { Reset0(sender); return BehaveResult.Success; }
                            else if(idx0 == 0) { return Tick0(sender); } else if(idx0 == 1) { return Tick0(sender); } else { return BehaveResult.Running; }
                        case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                        default: return BehaveResult.Running;
                    }
                }
            }
        }

    private void Reset0(Behave.Runtime.Tree sender)
        {
            if(!rst0)
                return;
            // Children are reset even if they already reset themselves; their own rst flags make
            // those calls no-ops.
            idx0 = 0;
            Reset1(sender);
            Reset2(sender);
            Reset3(sender);
            rst0 = false;
        }

    private bool rst1;

    /// <summary>
    /// Stays true until the action has returned Running once, so the init handler only runs at the
    /// start of each attempt.
    /// </summary>
    private bool init1 = true;

    private BehaveResult Tick1(Behave.Runtime.Tree sender)
        {
            rst1 = true;
            SetActiveComponent(1);
            // Passes "Run" as the string parameter; handlers can read it through
            // ActiveStringParameter while the call lasts.
            BehaveResult TAresult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Run", 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
            // Running means the action is mid-attempt, so the next tick must not re-init it; any
            // finished result re-arms init for a fresh start.
            init1 = TAresult == BehaveResult.Running ? false : true;
            if(TAresult == BehaveResult.Success)
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
            else if(TAresult == BehaveResult.Failure)
            {
                Reset1(sender);
                return BehaveResult.Failure;
            }
            else
            {
                return BehaveResult.Running;
            }
        }

    private void Reset1(Behave.Runtime.Tree sender)
        {
            if(!rst1)
                return;
            init1 = true;
            // The same id and parameters as the tick are passed, so a reset handler sees matching
            // ActiveStringParameter and ActiveFloatParameter values.
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Run", 0f);
            rst1 = false;
        }

    private bool rst2;

    private bool init2 = true;

    private BehaveResult Tick2(Behave.Runtime.Tree sender)
        {
            rst2 = true;
            SetActiveComponent(2);
            // 20 is passed as the float parameter for the handler to read via
            // ActiveFloatParameter.
            BehaveResult TAresult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekPlayer, init2, sender, string.Empty, 20f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.DragonSeekPlayer;
            init2 = TAresult == BehaveResult.Running ? false : true;
            if(TAresult == BehaveResult.Success)
            {
                Reset2(sender);
                return BehaveResult.Success;
            }
            else if(TAresult == BehaveResult.Failure)
            {
                Reset2(sender);
                return BehaveResult.Failure;
            }
            else
            {
                return BehaveResult.Running;
            }
        }

    private void Reset2(Behave.Runtime.Tree sender)
        {
            if(!rst2)
                return;
            init2 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekPlayer, sender, string.Empty, 20f);
            rst2 = false;
        }

    private bool rst3;

    private bool init3 = true;

    private BehaveResult Tick3(Behave.Runtime.Tree sender)
        {
            rst3 = true;
            SetActiveComponent(3);
            BehaveResult TAresult = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh, init3, sender, string.Empty, 0f);
            // Recorded as a decorator, which also updates LastTicked through the property setter.
            sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh;
            switch(TAresult)
            {
                // Decorator Success runs the guarded sequence and passes its result up; when the
                // sequence finishes, the decorator resets with it.
                case BehaveResult.Success: {
                    switch(Tick4(sender))
                    {
                        case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
                        case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
                        default:
                            // init3 only goes false here and in the Running branch, so the guard
                            // is re-initialised after any finished pass through Reset3.
                            init3 = false;
                            return BehaveResult.Running;
                    }
                }
                // A failing guard skips node 4 but reports Success, so the outer sequence
                // completes successfully.
                case BehaveResult.Failure: {
                    Reset3(sender);
                    return BehaveResult.Success;
                }
                // While the guard reports Running the child sequence is still ticked, but its
                // completion only restarts it; the decorator stays Running until the guard itself
                // settles.
                default: {
                    switch(Tick4(sender))
                    {
                        case BehaveResult.Success: Reset4(sender);
                            break;
                        case BehaveResult.Failure: Reset4(sender);
                            break;
                    }
                    init3 = false;
                    return BehaveResult.Running;
                }
            }
        }

    private void Reset3(Behave.Runtime.Tree sender)
        {
            if(!rst3)
                return;
            // Resets the guard handler and then the guarded sequence, so Jump and Fly are reset
            // whenever the decorator is.
            init3 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh, sender, string.Empty, 0f);
            Reset4(sender);
            rst3 = false;
        }

    private bool rst4;
    /// <summary>
    /// Cursor of the Jump-then-Fly sequence, 0 or 1 while in progress.
    /// </summary>
    private int idx4;

    private BehaveResult Tick4(Behave.Runtime.Tree sender)
        {
            rst4 = true;
            SetActiveComponent(4);
            switch(idx4)
            {
                default: Reset4(sender); return BehaveResult.Success;
                case 0: {
                    var r0 = Tick5(sender);
                    switch(r0)
                    {
                        case BehaveResult.Success:
                            // After Jump succeeds idx4 is 1 and Tick4 recurses, so Fly starts in
                            // the same tick; after Fly succeeds idx4 is 2 and the sequence
                            // completes.
                            idx4++;
                            if( idx4 >= 2 ) { Reset4(sender); return BehaveResult.Success; }
                            else if(idx4 == 0) { return Tick4(sender); } else if(idx4 == 1) { return Tick4(sender); } else { return BehaveResult.Running; }
                        case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
                        default: return BehaveResult.Running;
                    }
                }
                case 1: {
                    var r1 = Tick6(sender);
                    switch(r1)
                    {
                        case BehaveResult.Success:
                            idx4++;
                            if( idx4 >= 2 ) { Reset4(sender); return BehaveResult.Success; }
                            else if(idx4 == 0) { return Tick4(sender); } else if(idx4 == 1) { return Tick4(sender); } else { return BehaveResult.Running; }
                        case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
                        default: return BehaveResult.Running;
                    }
                }
            }
        }

    private void Reset4(Behave.Runtime.Tree sender)
        {
            if(!rst4)
                return;
            idx4 = 0;
            // Reset5 and Reset6 are reached from here, so rewinding the Jump-then-Fly sequence
            // clears both actions' init flags.
            Reset5(sender);
            Reset6(sender);
            rst4 = false;
        }

    private bool rst5;

    private bool init5 = true;

    private BehaveResult Tick5(Behave.Runtime.Tree sender)
        {
            rst5 = true;
            SetActiveComponent(5);
            BehaveResult TAresult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Jump, init5, sender, string.Empty, 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Jump;
            // Same init handshake as init1: it is cleared only while Jump is Running.
            init5 = TAresult == BehaveResult.Running ? false : true;
            if(TAresult == BehaveResult.Success)
            {
                Reset5(sender);
                return BehaveResult.Success;
            }
            else if(TAresult == BehaveResult.Failure)
            {
                Reset5(sender);
                return BehaveResult.Failure;
            }
            else
            {
                return BehaveResult.Running;
            }
        }

    private void Reset5(Behave.Runtime.Tree sender)
        {
            if(!rst5)
                return;
            init5 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Jump, sender, string.Empty, 0f);
            rst5 = false;
        }

    private bool rst6;

    private bool init6 = true;

    private BehaveResult Tick6(Behave.Runtime.Tree sender)
        {
            rst6 = true;
            SetActiveComponent(6);
            BehaveResult TAresult = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Fly, init6, sender, string.Empty, 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Fly;
            init6 = TAresult == BehaveResult.Running ? false : true;
            if(TAresult == BehaveResult.Success)
            {
                Reset6(sender);
                return BehaveResult.Success;
            }
            else if(TAresult == BehaveResult.Failure)
            {
                Reset6(sender);
                return BehaveResult.Failure;
            }
            else
            {
                return BehaveResult.Running;
            }
        }

    private void Reset6(Behave.Runtime.Tree sender)
        {
            if(!rst6)
                return;
            init6 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Fly, sender, string.Empty, 0f);
            rst6 = false;
        }
}

/*
 * Runs one fixed behaviour tree for an agent as hand-written state machines. Each numbered node
 * has a TickN method that returns Success, Failure or Running and a ResetN method that rewinds it,
 * and parents call their children by number starting from Tick0. Action and decorator leaves go
 * through TickAgent and ResetAgent, which route each id to init, tick and reset delegates bound by
 * the Set*Forward methods or ReflectForwards, and fall back to the agent's own Tick and Reset when
 * none is bound. Five nodes hand work to separate tree instances held in ref fields. Tick exposes
 * the agent and data only for the length of one pass, and a Reset asked for during that pass is
 * held back until the root returns.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Handles the tick execution and reset call for the behaviour: 
/// The root for agent FLYING/DragonBehaviour
/// </summary>
public class BTBehaviourLibraryDragonLordT2 : Tree
{

    // Tick initialization flag
    private bool init = true;
    // Set when a reset is requested while a tick is running.
    private bool resetRequest;

    // The callback referenced methods.
    private TickForward AIFJump;
    /// <summary>
    /// Each handler has three slots. The AIF init forward runs only on a call made with init true,
    /// the ATF tick forward supplies the tick result, and the ARF reset forward replaces the
    /// agent's own reset. A null slot makes TickAgent or ResetAgent fall back to sender.ActiveAgent
    /// for that id.
    /// </summary>
    private TickForward ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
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
    private TickForward AIFEnableBreath;
    private TickForward ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    private TickForward AIFAnimateWizard;
    private TickForward ATFAnimateWizard;
    private ResetForward ARFAnimateWizard;
    private TickForward AIFAttackWizard;
    private TickForward ATFAttackWizard;
    private ResetForward ARFAttackWizard;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFSpawnChild;
    private TickForward ATFSpawnChild;
    private ResetForward ARFSpawnChild;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    /// <summary>
    /// Decorator forwards use the same three slots with a D prefix, and TickAgent treats them
    /// exactly like action forwards. A decorator's Success, Failure or Running therefore comes from
    /// the same init-then-tick rule that actions follow.
    /// </summary>
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    private TickForward DIFIfNotFlying;
    private TickForward DTFIfNotFlying;
    private ResetForward DRFIfNotFlying;
    private TickForward DIFIfFlying;
    private TickForward DTFIfFlying;
    private ResetForward DRFIfFlying;
    private TickForward DIFIfTargetHigh;
    private TickForward DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;
    private TickForward DIFIfGrounded;
    private TickForward DTFIfGrounded;
    private ResetForward DRFIfGrounded;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;

    // The children of this tree.
    private int idx0;
    /// <summary>
    /// Set whenever Tick0 runs and cleared by Reset0. A reset therefore cascades into the children
    /// only when this node has been ticked since the last reset.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Root sequence whose cursor idx0 picks the child: 0 is node 1 (action 8), 1 is node 2
    /// (decorator 30 with its subtree), 2 is node 15 (a reference tree). In the usual path a
    /// child's Success bumps idx0 and returns Running, so the next Tick resumes at the next child.
    /// Example: node 1 succeeds, idx0 becomes 1 and Running is returned. Later node 2 succeeds,
    /// idx0 becomes 2, Running. When node 15 succeeds idx0 reaches 3, the sequence is reset and
    /// Success is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        // Marks node 0 as active before any child overwrites it. After a pass, ActiveComponent
        // names the deepest node last entered, not the root.
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            case 2: result = Tick15(sender); break;
            // An idx0 outside 0..2 is treated as a finished sequence: everything is rewound and
            // the node reports Success without ticking any child.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // The cursor advances only on Success; Running and Failure leave it to the cases
                // below.
                idx0++; 
                // (2 + 1) is the number of children, so reaching it means the last child, node 15,
                // has just succeeded and the whole sequence is done.
                if (idx0 >= (2 + 1))
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else if ((idx0 - 1)== 2)
                { 
                  // We are sequencing and an unconditional node is about to be ticked.
                  // We move on to the node immediately and make an exit for this tick.
                  return Tick0(sender);
                }
                // More children remain. Reporting Running here makes the next tick continue at
                // idx0 instead of running the next child in this pass.
                return BehaveResult.Running;
            // Any child failure fails the whole sequence and rewinds idx0 to 0, so the next tick
            // starts again from node 1 with a fresh init call.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Running from the child leaves idx0 in place, so the same child is ticked again next
            // time.
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the cursor and resets all three children in order. The rst0 guard makes repeated
    /// calls cheap. Each child's own guard keeps nodes that were never entered from calling
    /// ResetAgent or a sub-tree Reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset15(sender);
        rst0 = false;
    }
    /// <summary>
    /// True until action 8 returns Running. TickAgent receives it as the init flag, so the init
    /// forward runs only on the first call of each run.
    /// </summary>
    private bool init1 = true;
    private bool rst1;
    /// <summary>
    /// Leaf that runs action id 8 through sender.TickAgent with string parameter "false" and float
    /// 0. A handler can read those values only during that call, through ActiveStringParameter and
    /// ActiveFloatParameter.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(8, init1, sender, "false", 0f);
        // Records action 8 on sender; the setter also updates LastTicked there.
        sender.LastTickedAction = 8;
        // A finished result re-arms init1 so the next run starts with an init call. Running clears
        // it, so later ticks of the same run skip the init forward.
        init1 = (result == BehaveResult.Running) ? false : true;
        // Success and Failure both rewind the leaf before being passed up unchanged to the root
        // sequence.
        if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Runs the reset handler for action 8 only when the leaf was ticked since the last reset, then
    /// re-arms init1. The same string and float as the tick are passed, so a reset handler sees
    /// matching parameters.
    /// </summary>
    private void Reset1(Tree sender) 
    { 
        if (!rst1) { return; }
        init1 = true; 
        sender.ResetAgent(8, sender, "false", 0f);
        rst1 = false;
    }
    private bool init2 = true;
    private bool rst2;
    /// <summary>
    /// Decorator node: id 30, which TickAgent routes to the WhileAlive forwards, guards child node
    /// 3. Decorator Success ticks the child once and ends with the child's final result. Decorator
    /// Failure ends the node with Success without touching the child. Decorator Running keeps the
    /// node Running and restarts the child whenever it finishes. Example: decorator Running and
    /// child Success on one tick, so the child is reset and Running is returned, and the child
    /// starts over on the next tick.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(30, init2, sender, string.Empty, 0f);
        // Decorators write LastTickedDecorator instead of LastTickedAction. Both setters update
        // LastTicked, so it follows whichever kind of node ran last.
        sender.LastTickedDecorator = 30;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick3(sender))
                {
                    case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
                }
                // The child is still running, so this node stays mid-run and later calls pass init
                // false to the decorator.
                init2 = false; return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset2(sender);
                // A failing decorator is not a failure of this node. Returning Success lets the
                // root sequence move on to node 15 on its next tick.
                return BehaveResult.Success;
            default:
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                    // Only the child is rewound here. The decorator stays in its run and init2
                    // stays false, so the child loops for as long as the decorator reports
                    // Running.
                    case BehaveResult.Failure: Reset3(sender); break;
                }
                init2 = false; return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets decorator 30 through sender.ResetAgent, then the whole child subtree. init2 is
    /// re-armed so the next tick calls the decorator's init forward again.
    /// </summary>
    private void Reset2(Tree sender) 
    { 
        if (!rst2) { return; }
        init2 = true; 
        sender.ResetAgent(30, sender, string.Empty, 0f);
        Reset3(sender);
        rst2 = false;
    }
    private int idx3;
    private bool rst3;
    /// <summary>
    /// Two-child sequence: node 4 (decorator 32), then node 14 (a reference tree). Each child
    /// success returns Running until idx3 reaches 2; then the sequence resets and succeeds. While
    /// decorator 30 keeps reporting Running, node 2 restarts this sequence after each Success, so
    /// the pair repeats on later ticks.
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
            default:
                Reset3(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx3++; 
                // (1 + 1) is the child count of this sequence; reaching it means node 14 has just
                // succeeded.
                if (idx3 >= (1 + 1))
                {
                    Reset3(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // A failure from either child ends the sequence. Node 2 passes that Failure upward
            // only when decorator 30 itself returned Success; otherwise it just restarts node 3.
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx3 and resets both children in order; each child's guard skips it if it was never
    /// entered.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) { return; }
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }
    private bool init4 = true;
    private bool rst4;
    /// <summary>
    /// Decorator 32, which TickAgent routes to the WhileNotCreative forwards, guards sequence node
    /// 5. It uses the same three-way handling as Tick2. A decorator Failure becomes Success here,
    /// so node 3 moves on to node 14 on the next tick.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(32, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick5(sender))
                {
                    case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
                }
                init4 = false; return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Success;
            default:
                // Decorator still running: a finished child sequence is rewound so it restarts,
                // and this node keeps reporting Running.
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: Reset5(sender); break;
                }
                init4 = false; return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets decorator 32 with its parameters, then sequence node 5, and re-arms init4.
    /// </summary>
    private void Reset4(Tree sender) 
    { 
        if (!rst4) { return; }
        init4 = true; 
        sender.ResetAgent(32, sender, string.Empty, 0f);
        Reset5(sender);
        rst4 = false;
    }
    private int idx5;
    private bool rst5;
    /// <summary>
    /// Sequence of node 6 (decorator 35), then node 8 (decorator 34), both ticked with float
    /// parameter 50. Node 6 must report Success before node 8 is reached on a later tick. A Failure
    /// from either one makes this sequence fail and start again from node 6.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result;
        switch (idx5)
        {
            case 0: result = Tick6(sender); break;
            case 1: result = Tick8(sender); break;
            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // Advance past the child that just succeeded. With two children, idx5 reaching 2
                // finishes the sequence.
                idx5++; 
                if (idx5 >= (1 + 1))
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset5(Tree sender)
    {
        if (!rst5) { return; }
        idx5 = 0;
        Reset6(sender);
        Reset8(sender);
        rst5 = false;
    }
    private bool init6 = true;
    private bool rst6;
    /// <summary>
    /// Decorator 35, which TickAgent routes to the WhileTargetNotInRange forwards, guards reference
    /// node 7. The float 50 is passed on every tick and reset, and the handler can read it as
    /// ActiveFloatParameter during the call.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(35, init6, sender, string.Empty, 50f);
        sender.LastTickedDecorator = 35;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick7(sender))
                {
                    case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
                }
                init6 = false; return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset6(sender);
                // Decorator 35 failing counts as Success, so sequence node 5 continues to node 8
                // on its next tick.
                return BehaveResult.Success;
            default:
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: Reset7(sender); break;
                }
                init6 = false; return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Passes the same 50 to the reset handler for decorator 35 before resetting reference node 7.
    /// </summary>
    private void Reset6(Tree sender) 
    { 
        if (!rst6) { return; }
        init6 = true; 
        sender.ResetAgent(35, sender, string.Empty, 50f);
        Reset7(sender);
        rst6 = false;
    }
    /// <summary>
    /// Separate tree instance owned by node 7. It keeps its own state, independent of the other T8
    /// instance held in ref14.
    /// </summary>
    private BTBehaviourLibraryDragonLordT8 ref7 = new BTBehaviourLibraryDragonLordT8();
    private bool rst7;
    /// <summary>
    /// Ticks the sub-tree with sender's current agent and data and forwards its result. A finished
    /// sub-tree is reset at once, so its next tick starts over.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the sub-tree only if it was ticked since the last reset. It uses sender's ActiveAgent
    /// and ActiveData, which Reset fills in before calling Reset0 when sender is this tree.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7) { return; }
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }
    private bool init8 = true;
    private bool rst8;
    /// <summary>
    /// Decorator 34, which TickAgent routes to the WhileTargetInRange forwards, is ticked with
    /// float 50 and guards sequence node 9. Its structure and result mapping match Tick2.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(34, init8, sender, string.Empty, 50f);
        sender.LastTickedDecorator = 34;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick9(sender))
                {
                    case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
                }
                init8 = false; return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Success;
            default:
                switch (Tick9(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: Reset9(sender); break;
                }
                init8 = false; return BehaveResult.Running;
        }
    }
    private void Reset8(Tree sender) 
    { 
        if (!rst8) { return; }
        init8 = true; 
        // The float 50 is passed again, so the reset handler sees the same parameter as the ticks.
        sender.ResetAgent(34, sender, string.Empty, 50f);
        Reset9(sender);
        rst8 = false;
    }
    private int idx9;
    private bool rst9;
    /// <summary>
    /// Sequence of node 10 (decorator 27), then node 12 (decorator 25). A decorator Failure counts
    /// as Success in both, so a guard that does not hold is skipped and the sequence moves on.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result;
        switch (idx9)
        {
            case 0: result = Tick10(sender); break;
            case 1: result = Tick12(sender); break;
            default:
                Reset9(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx9++; 
                if (idx9 >= (1 + 1))
                {
                    Reset9(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset9(Tree sender)
    {
        if (!rst9) { return; }
        idx9 = 0;
        Reset10(sender);
        Reset12(sender);
        rst9 = false;
    }
    private bool init10 = true;
    private bool rst10;
    /// <summary>
    /// Decorator 27, which TickAgent routes to the IfNotFlying forwards, guards reference node 11
    /// using the same result mapping as Tick2.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(27, init10, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 27;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick11(sender))
                {
                    case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
                }
                init10 = false; return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset10(sender);
                // A failing decorator 27 skips node 11 and reports Success, so sequence node 9
                // goes on to node 12.
                return BehaveResult.Success;
            default:
                switch (Tick11(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: Reset11(sender); break;
                }
                init10 = false; return BehaveResult.Running;
        }
    }
    private void Reset10(Tree sender) 
    { 
        if (!rst10) { return; }
        init10 = true; 
        sender.ResetAgent(27, sender, string.Empty, 0f);
        Reset11(sender);
        rst10 = false;
    }
    /// <summary>
    /// Sub-tree instance of type T3, used only by node 11.
    /// </summary>
    private BTBehaviourLibraryDragonLordT3 ref11 = new BTBehaviourLibraryDragonLordT3();
    private bool rst11;
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        // Agent and data come from sender, so the sub-tree acts on the same agent as the rest of
        // this pass.
        BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset11(Tree sender)
    {
        if (!rst11) { return; }
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }
    private bool init12 = true;
    private bool rst12;
    /// <summary>
    /// Decorator 25, which TickAgent routes to the IfFlying forwards, guards reference node 13
    /// using the same result mapping as Tick2.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent(25, init12, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 25;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
                }
                init12 = false; return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset12(sender);
                // A failing decorator 25 counts as Success, which completes sequence node 9
                // without running node 13.
                return BehaveResult.Success;
            default:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: Reset13(sender); break;
                }
                init12 = false; return BehaveResult.Running;
        }
    }
    private void Reset12(Tree sender) 
    { 
        if (!rst12) { return; }
        init12 = true; 
        sender.ResetAgent(25, sender, string.Empty, 0f);
        Reset13(sender);
        rst12 = false;
    }
    /// <summary>
    /// Sub-tree instance of type T4, used only by node 13.
    /// </summary>
    private BTBehaviourLibraryDragonLordT4 ref13 = new BTBehaviourLibraryDragonLordT4();
    private bool rst13;
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset13(Tree sender)
    {
        if (!rst13) { return; }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    /// <summary>
    /// A second T8 instance, separate from ref7, so nodes 7 and 14 can each be at a different point
    /// of that tree.
    /// </summary>
    private BTBehaviourLibraryDragonLordT8 ref14 = new BTBehaviourLibraryDragonLordT8();
    private bool rst14;
    /// <summary>
    /// Second child of sequence node 3, reached only after node 4 has reported Success.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset14(Tree sender)
    {
        if (!rst14) { return; }
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }
    /// <summary>
    /// Sub-tree instance of type T5, used only by node 15, the root's last child.
    /// </summary>
    private BTBehaviourLibraryDragonLordT5 ref15 = new BTBehaviourLibraryDragonLordT5();
    private bool rst15;
    /// <summary>
    /// Last child of the root sequence. Its Success ends the whole tree run with Success, and its
    /// Failure fails it.
    /// </summary>
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset15(Tree sender)
    {
        if (!rst15) { return; }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }


    /// <summary>
    /// Initialises the runtime core and the base tree with the agent. When reflectAgent is true, it
    /// then binds forwards found on the agent through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT2(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Defaults reflectAgent to true, so handlers on the agent are bound on construction.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT2(IAgent agent) : this(agent, true)
    {
    }
    /// <summary>
    /// Runs only Core.Init. No agent is passed to base.Init and no forwards are bound, which is how
    /// this file builds its own sub-tree instances in the ref fields.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT2()
    {
        Core.Init();
    }
    public override Type LibraryActions
    {
        // The numeric action ids used by TickAgent are cast to this enum type in LastTickedAction.
        get { return typeof(BLBehaviourLibraryDragonLord.ActionType); }
    }

    /// <summary>
    /// Stays -1 until the first SetActiveComponent call.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// The sub-tree instance of the current component, or null for non-reference nodes; only
    /// SetActiveComponent sets it.
    /// </summary>
    private Tree activeReferenceTree;
    // True if the tree is currently executing a tick.
    public override bool TickActive
    {
        get { return tickActive; }
    }
    /// <summary>
    /// Lets Reset detect that Tick0 is on the stack and hold the reset back.
    /// </summary>
    private bool tickActive = false;
    // The active context value.
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        // Any int is accepted by the cast into the context enum; Reset sets it back to Unknown.
        set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; }
    }
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    // Planner frequency.
    public override float Frequency
    {
        get { return 3f; }
    }
    // The last ticked ID. ReadOnly.
    public override int ActiveID
    {
        get { return activeID; }
    }
    /// <summary>
    /// Holds the id only during a TickAgent or ResetAgent call and is set back to -1 afterwards.
    /// </summary>
    private int activeID = -1;
    // The last ticked stringParameter. ReadOnly.
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }
    /// <summary>
    /// Filled by TickAgent and ResetAgent from the node's string parameter, and emptied again when
    /// TickAgent finishes.
    /// </summary>
    private string activeStringParameter = string.Empty;
    // The last ticked floatParameter. ReadOnly.
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }
    private float activeFloatParameter;
    // The last ticked agent. ReadOnly.
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }
    /// <summary>
    /// Set only for the span of Tick or Reset; it is null between them.
    /// </summary>
    private IAgent activeAgent;
    // The last ticked data. ReadOnly.
    public override object ActiveData
    {
        get { return activeData; }
    }
    private object activeData;
    // The last tick ID. ReadOnly.
    public override int LastTicked
    {
        get { return lastTicked; }
    }
    /// <summary>
    /// Written by both the action and decorator setters, so it holds the id of whichever kind was
    /// set last.
    /// </summary>
    private int lastTicked;
    // The last ticked action in a sequence. Resets after each tick.
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        // The cast keeps the numeric id. LastTicked is updated in the same step, so both report
        // the same action.
        set { 
                lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
                lastTicked = (int)lastTickedAction;
            }
    }
    /// <summary>
    /// Starts as Unknown. Reset sets it back to Unknown by writing the field directly, which leaves
    /// lastTicked unchanged.
    /// </summary>
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    // The last ticked decorator in a sequence. Resets after each tick.
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set { 
                lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; 
                lastTicked = (int)lastTickedDecorator;
            }
    }
    /// <summary>
    /// Like lastTickedAction, Reset restores this to Unknown through the field, bypassing the
    /// setter.
    /// </summary>
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    // The last tick time. ReadOnly.
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }
    /// <summary>
    /// Taken from Behave.Runtime.Resources.Time at the start of each Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Returns the name of the library.
    /// </summary>
    public override string Name
    {
        get { return "FLYING/DragonBehaviour"; }
    }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }
    /// <summary>
    /// Called at the top of every TickN, so the tree always reports the node currently being
    /// entered. For the five reference nodes it also points ActiveReferenceTree at that node's
    /// sub-tree; every other id clears it.
    /// </summary>
    private void SetActiveComponent(int id)
    {
      activeComponent = id;
      switch (id) 
      {
        case 7: activeReferenceTree = ref7; break;
        case 11: activeReferenceTree = ref11; break;
        case 13: activeReferenceTree = ref13; break;
        case 14: activeReferenceTree = ref14; break;
        case 15: activeReferenceTree = ref15; break;
        default: activeReferenceTree = null; break;}
    }
    // Tick initialization flag.
    public override bool TickInit
    {
        // Reports the init flag from the most recent TickAgent call; that value is not cleared
        // when the call returns.
        get { return init; }
    }
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }
    // Get the tree data model size.
    public override int DataSize
    {
        get { return 2011; }
    }
    public override bool DebugAvailable
    {
        get { return false; }
    }
    public override byte[] AssetData
    {
        get { return null; }
    }

    //Whether or not the behaviour is plugged in.
    public override bool Plugged
    {
        get
        {
            return true;
        }
        // The value is ignored, so Plugged always stays true.
        set
        {
            // Hard coded behaviours are always plugged in
            return;
        }
    }

    /// <summary>
    /// Entry point for one pass: it stores the agent, data and time, runs the root sequence, then
    /// clears the agent and data so they are visible only while nodes run. A Reset called from a
    /// handler during the pass only sets resetRequest. That reset is carried out here after
    /// tickActive is cleared, so the tree is never rewound mid-pass. The result returned is the one
    /// computed before the deferred reset.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        // Nodes read the agent and data through sender, so these are seen by them when this tree
        // is its own sender.
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult result = Tick0(sender);
        // Cleared before the deferred reset check; Reset sets them again from its own arguments.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset requested during Tick0 runs now, with the same agent and data this pass used.
        if(resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Rewinds the whole tree from the root. During a tick it only records the request. Otherwise
    /// it sets the agent and data for the duration, so node resets and sub-tree resets can read
    /// them, resets from node 0, and sets the last action, decorator and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        // Cleared before resetting, so a request handled here does not trigger again after the
        // next Tick.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Cascades only into nodes whose rst flag is set, so nodes never ticked since the last
        // reset are left alone.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches an action or decorator id. With init true and an init forward bound, a Failure
    /// from that forward ends the call with Failure. Otherwise the tick forward's result is
    /// returned if one is bound, or sender.ActiveAgent.Tick if not. An init forward that returns
    /// anything but Failure does not end the call, so the tick forward or agent tick still runs in
    /// the same call. Example: id 8 on its first call, init forward returns Success, tick forward
    /// returns Running, so the result is Running.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Overwritten by every matching case and by the error case, so this starting value is
        // never returned as it stands.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        // Stored for TickInit, so a handler can tell a first call from a continuing one.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // Every case follows this pattern. The && chain calls the init forward only when init
            // is true and the forward is bound, and a non-Failure result from it falls through to
            // the tick step.
            case 13: if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFJump != null) { result = ATFJump(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 10: if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFFly != null) { result = ATFFly(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 17: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 7: if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFDragonSeekTarget != null) { result = ATFDragonSeekTarget(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 19: if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFStopFlying != null) { result = ATFStopFlying(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 15: if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 18: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFStop != null) { result = ATFStop(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 21: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFWait != null) { result = ATFWait(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 6: if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFDieEffect != null) { result = ATFDieEffect(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 14: if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 1: if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 5: if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFDestroy != null) { result = ATFDestroy(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 8: if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFEnableBreath != null) { result = ATFEnableBreath(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 22: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 11: if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFFlyRandomDir != null) { result = ATFFlyRandomDir(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 12: if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFFlyRandomDirHorisontal != null) { result = ATFFlyRandomDirHorisontal(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 2: if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFAnimateWizard != null) { result = ATFAnimateWizard(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 4: if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFAttackWizard != null) { result = ATFAttackWizard(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 3: if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFAttack != null) { result = ATFAttack(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 16: if (init && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFSpawnChild != null) { result = ATFSpawnChild(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 9: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 28: if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFIfRandom != null) { result = DTFIfRandom(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 27: if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFIfNotFlying != null) { result = DTFIfNotFlying(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 25: if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFIfFlying != null) { result = DTFIfFlying(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 29: if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFIfTargetHigh != null) { result = DTFIfTargetHigh(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 26: if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFIfGrounded != null) { result = DTFIfGrounded(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 24: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFDuration != null) { result = DTFDuration(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 33: if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 31: if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 30: if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 32: if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 35: if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            case 34: if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                     else if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); }
                     else { result = sender.ActiveAgent.Tick(sender); } break;
            // Unknown ids are logged and reported as Failure rather than being passed to the
            // agent.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // The id and parameters are cleared after the handler returns, so they are readable only
        // during it.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Runs the reset forward for id if one is bound, otherwise calls sender.ActiveAgent.Reset.
    /// There is no error path here: an id with no case falls through to the agent reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    { 
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch (id)
      {
            // A bound reset forward returns early after clearing only activeID. The string and
            // float parameters keep this call's values until a later TickAgent or fallback reset
            // clears them.
            case 13: if (ARFJump != null) { ARFJump(sender); activeID = -1; return; }
                     break;
            case 10: if (ARFFly != null) { ARFFly(sender); activeID = -1; return; }
                     break;
            case 17: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                     break;
            case 7: if (ARFDragonSeekTarget != null) { ARFDragonSeekTarget(sender); activeID = -1; return; }
                     break;
            case 19: if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }
                     break;
            case 15: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
                     break;
            case 18: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                     break;
            case 21: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
                     break;
            case 6: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
                     break;
            case 14: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
                     break;
            case 1: if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
                     break;
            case 5: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
                     break;
            case 8: if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; }
                     break;
            case 22: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
                     break;
            case 11: if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; }
                     break;
            case 12: if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; }
                     break;
            case 2: if (ARFAnimateWizard != null) { ARFAnimateWizard(sender); activeID = -1; return; }
                     break;
            case 4: if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; }
                     break;
            case 3: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
                     break;
            case 16: if (ARFSpawnChild != null) { ARFSpawnChild(sender); activeID = -1; return; }
                     break;
            case 9: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
                     break;
            case 28: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
                     break;
            case 27: if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; }
                     break;
            case 25: if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; }
                     break;
            case 29: if (DRFIfTargetHigh != null) { DRFIfTargetHigh(sender); activeID = -1; return; }
                     break;
            case 26: if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; }
                     break;
            case 24: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
                     break;
            case 33: if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
                     break;
            case 31: if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
                     break;
            case 30: if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
                     break;
            case 32: if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
                     break;
            case 35: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
                     break;
            case 34: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
                     break;
        }
        // Reached when no reset forward is bound for the id, or when the id has no case at all.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Binds or replaces the init forward for id and returns true; passing null unbinds it. Ids
    /// without a case return false and change nothing. SetTickForward and SetResetForward accept
    /// the same ids, and TickAgent and ResetAgent dispatch them, so a new node id has to be added
    /// to all five.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13: AIFJump = init; break;
            case 10: AIFFly = init; break;
            case 17: AIFStartAnimation = init; break;
            case 7: AIFDragonSeekTarget = init; break;
            case 19: AIFStopFlying = init; break;
            case 15: AIFSeekTarget = init; break;
            case 18: AIFStop = init; break;
            case 21: AIFWait = init; break;
            case 6: AIFDieEffect = init; break;
            case 14: AIFNotifyDeath = init; break;
            case 1: AIFAdjustExperience = init; break;
            case 5: AIFDestroy = init; break;
            case 8: AIFEnableBreath = init; break;
            case 22: AIFWalkRandomDir = init; break;
            case 11: AIFFlyRandomDir = init; break;
            case 12: AIFFlyRandomDirHorisontal = init; break;
            case 2: AIFAnimateWizard = init; break;
            case 4: AIFAttackWizard = init; break;
            case 3: AIFAttack = init; break;
            case 16: AIFSpawnChild = init; break;
            case 9: AIFEvadeTarget = init; break;
            case 28: DIFIfRandom = init; break;
            case 27: DIFIfNotFlying = init; break;
            case 25: DIFIfFlying = init; break;
            case 29: DIFIfTargetHigh = init; break;
            case 26: DIFIfGrounded = init; break;
            case 24: DIFDuration = init; break;
            case 33: DIFWhileNotHealth = init; break;
            case 31: DIFWhileHealth = init; break;
            case 30: DIFWhileAlive = init; break;
            case 32: DIFWhileNotCreative = init; break;
            case 35: DIFWhileTargetNotInRange = init; break;
            case 34: DIFWhileTargetInRange = init; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Tick counterpart of SetInitForward. A bound tick forward replaces the agent's Tick for that
    /// id in TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 13: ATFJump = tick; break;
            case 10: ATFFly = tick; break;
            case 17: ATFStartAnimation = tick; break;
            case 7: ATFDragonSeekTarget = tick; break;
            case 19: ATFStopFlying = tick; break;
            case 15: ATFSeekTarget = tick; break;
            case 18: ATFStop = tick; break;
            case 21: ATFWait = tick; break;
            case 6: ATFDieEffect = tick; break;
            case 14: ATFNotifyDeath = tick; break;
            case 1: ATFAdjustExperience = tick; break;
            case 5: ATFDestroy = tick; break;
            case 8: ATFEnableBreath = tick; break;
            case 22: ATFWalkRandomDir = tick; break;
            case 11: ATFFlyRandomDir = tick; break;
            case 12: ATFFlyRandomDirHorisontal = tick; break;
            case 2: ATFAnimateWizard = tick; break;
            case 4: ATFAttackWizard = tick; break;
            case 3: ATFAttack = tick; break;
            case 16: ATFSpawnChild = tick; break;
            case 9: ATFEvadeTarget = tick; break;
            case 28: DTFIfRandom = tick; break;
            case 27: DTFIfNotFlying = tick; break;
            case 25: DTFIfFlying = tick; break;
            case 29: DTFIfTargetHigh = tick; break;
            case 26: DTFIfGrounded = tick; break;
            case 24: DTFDuration = tick; break;
            case 33: DTFWhileNotHealth = tick; break;
            case 31: DTFWhileHealth = tick; break;
            case 30: DTFWhileAlive = tick; break;
            case 32: DTFWhileNotCreative = tick; break;
            case 35: DTFWhileTargetNotInRange = tick; break;
            case 34: DTFWhileTargetInRange = tick; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Reset counterpart. A bound reset forward replaces the agent's Reset for that id in
    /// ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 13: ARFJump = reset; break;
            case 10: ARFFly = reset; break;
            case 17: ARFStartAnimation = reset; break;
            case 7: ARFDragonSeekTarget = reset; break;
            case 19: ARFStopFlying = reset; break;
            case 15: ARFSeekTarget = reset; break;
            case 18: ARFStop = reset; break;
            case 21: ARFWait = reset; break;
            case 6: ARFDieEffect = reset; break;
            case 14: ARFNotifyDeath = reset; break;
            case 1: ARFAdjustExperience = reset; break;
            case 5: ARFDestroy = reset; break;
            case 8: ARFEnableBreath = reset; break;
            case 22: ARFWalkRandomDir = reset; break;
            case 11: ARFFlyRandomDir = reset; break;
            case 12: ARFFlyRandomDirHorisontal = reset; break;
            case 2: ARFAnimateWizard = reset; break;
            case 4: ARFAttackWizard = reset; break;
            case 3: ARFAttack = reset; break;
            case 16: ARFSpawnChild = reset; break;
            case 9: ARFEvadeTarget = reset; break;
            case 28: DRFIfRandom = reset; break;
            case 27: DRFIfNotFlying = reset; break;
            case 25: DRFIfFlying = reset; break;
            case 29: DRFIfTargetHigh = reset; break;
            case 26: DRFIfGrounded = reset; break;
            case 24: DRFDuration = reset; break;
            case 33: DRFWhileNotHealth = reset; break;
            case 31: DRFWhileHealth = reset; break;
            case 30: DRFWhileAlive = reset; break;
            case 32: DRFWhileNotCreative = reset; break;
            case 35: DRFWhileTargetNotInRange = reset; break;
            case 34: DRFWhileTargetInRange = reset; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Hands each id, paired with its handler name, to the base Tree overload for the given target;
    /// a null target is ignored. The ids and names match those routed in TickAgent, which the agent
    /// constructor relies on when reflectAgent is true.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null) { return; }
        base.ReflectForwards(target, 13, "JumpAction");
        base.ReflectForwards(target, 10, "FlyAction");
        base.ReflectForwards(target, 17, "StartAnimationAction");
        base.ReflectForwards(target, 7, "DragonSeekTargetAction");
        base.ReflectForwards(target, 19, "StopFlyingAction");
        base.ReflectForwards(target, 15, "SeekTargetAction");
        base.ReflectForwards(target, 18, "StopAction");
        base.ReflectForwards(target, 21, "WaitAction");
        base.ReflectForwards(target, 6, "DieEffectAction");
        base.ReflectForwards(target, 14, "NotifyDeathAction");
        base.ReflectForwards(target, 1, "AdjustExperienceAction");
        base.ReflectForwards(target, 5, "DestroyAction");
        base.ReflectForwards(target, 8, "EnableBreathAction");
        base.ReflectForwards(target, 22, "WalkRandomDirAction");
        base.ReflectForwards(target, 11, "FlyRandomDirAction");
        base.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
        base.ReflectForwards(target, 2, "AnimateWizardAction");
        base.ReflectForwards(target, 4, "AttackWizardAction");
        base.ReflectForwards(target, 3, "AttackAction");
        base.ReflectForwards(target, 16, "SpawnChildAction");
        base.ReflectForwards(target, 9, "EvadeTargetAction");
        base.ReflectForwards(target, 28, "IfRandomDecorator");
        base.ReflectForwards(target, 27, "IfNotFlyingDecorator");
        base.ReflectForwards(target, 25, "IfFlyingDecorator");
        base.ReflectForwards(target, 29, "IfTargetHighDecorator");
        base.ReflectForwards(target, 26, "IfGroundedDecorator");
        base.ReflectForwards(target, 24, "DurationDecorator");
        base.ReflectForwards(target, 33, "WhileNotHealthDecorator");
        base.ReflectForwards(target, 31, "WhileHealthDecorator");
        base.ReflectForwards(target, 30, "WhileAliveDecorator");
        base.ReflectForwards(target, 32, "WhileNotCreativeDecorator");
        base.ReflectForwards(target, 35, "WhileTargetNotInRangeDecorator");
        base.ReflectForwards(target, 34, "WhileTargetInRangeDecorator");
    }
    /// <summary>
    /// Passes each init, tick and reset forward field, together with target, to
    /// Resources.ClearDelegate. It covers the same fields that the Set*Forward methods write.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAnimateWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAnimateWizard, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAnimateWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFSpawnChild, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFSpawnChild, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFSpawnChild, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);

    }
}

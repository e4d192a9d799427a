/*
 * Runs a fixed behaviour tree for an NPC agent, advanced one step per call to Tick. Tick marks the
 * tree active, stores the agent and data, and enters the root selector Tick0, which walks a chain
 * of private TickN/ResetN pairs. Leaf actions and decorators are not run here; they are dispatched
 * by id through sender.TickAgent, and nested trees (ref4, ref5, ref6, ref8, ref10) are ticked with
 * the same sender passed on. TickAgent and ResetAgent call delegates registered through
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and fall back to the agent's
 * own Tick and Reset when none is set. Per-node rstN and initN flags and the idx0/idx3 cursors
 * carry state between ticks, and Reset clears that state; a Reset requested during a tick waits
 * until Tick has finished.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT1 : Tree {

    // Internal variables:
    private float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are set only for the span of a Tick or Reset call and are nulled
    /// afterwards, so ActiveAgent and ActiveData read null between calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;

    /// <summary>
    /// Taken from Resources.Time at the start of every Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick runs, and Reset reads it to decide whether to defer
    /// through resetRequest. init mirrors the init flag of the latest TickAgent call and is exposed
    /// as TickInit.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    private bool init;

    /// <summary>
    /// Each action has three delegates: AIF is its init forward, ATF its tick forward and ARF its
    /// reset forward. Each stays null until set through the Set*Forward methods or bound by
    /// ReflectForwards.
    /// </summary>
    private TickForward AIFStartAnimation, ATFStartAnimation;
    private ResetForward ARFStartAnimation; 
    private TickForward AIFThrowSword, ATFThrowSword;
    private ResetForward ARFThrowSword; 
    private TickForward AIFTeleportToTarget, ATFTeleportToTarget;
    private ResetForward ARFTeleportToTarget; 
    private TickForward AIFStop, ATFStop;
    private ResetForward ARFStop; 
    private TickForward AIFAttackWizard, ATFAttackWizard;
    private ResetForward ARFAttackWizard; 
    private TickForward AIFLookAtTarget, ATFLookAtTarget;
    private ResetForward ARFLookAtTarget; 

    /// <summary>
    /// The same triple for the two decorators, with D prefixes: DIF for init, DTF for tick, DRF for
    /// reset.
    /// </summary>
    private TickForward DIFDuration, DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfRandom, DTFIfRandom;
    private ResetForward DRFIfRandom;


    /// <summary>
    /// activeComponent holds the id last passed to SetActiveComponent, and activeID the node id
    /// currently inside TickAgent or ResetAgent; -1 means none.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// All three return to Unknown in Reset. The LastTicked* setters also copy the new value into
    /// lastTicked.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// Cursor of the root selector: 0 runs Tick7, 1 runs Tick1 and 2 runs Tick3.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rstN turns true once node N has been ticked since its last reset; ResetN returns early while
    /// it is false, so untouched nodes never reset their agents or nested trees. initN starts true
    /// and is passed as the init flag to TickAgent until that node has reported Running. ref4, ref5
    /// and ref6 are separate instances of one nested tree type, each with its own state.
    /// </summary>
    private bool rst0; bool init1 = true, rst1; bool init2 = true, rst2; private BTBehaviourLibraryNPCT12 ref4 = new BTBehaviourLibraryNPCT12(); private bool rst4; private BTBehaviourLibraryNPCT12 ref5 = new BTBehaviourLibraryNPCT12(); private bool rst5; private BTBehaviourLibraryNPCT12 ref6 = new BTBehaviourLibraryNPCT12(); private bool rst6; bool init7 = true; private bool rst7;
    /// <summary>
    /// Cursor of the second selector: 0 runs Tick4, 1 Tick5, 2 Tick6, 3 Tick9 and 4 Tick8.
    /// </summary>
    private int idx3;
    /// <summary>
    /// rst9 and init9 belong to the decorator node Tick9, which wraps ref10 through Tick10. ref8 is
    /// the nested tree behind Tick8.
    /// </summary>
    private bool rst3; bool init9 = true, rst9; private BTBehaviourLibraryNPCT14 ref8 = new BTBehaviourLibraryNPCT14(); private bool rst8; bool rst10; private BTBehaviourLibraryNPCT11 ref10 = new BTBehaviourLibraryNPCT11();

    /// <summary>
    /// Core.Init runs before base.Init(agent). When reflectAgent is true, the agent object itself
    /// is handed to ReflectForwards so that forwards are bound from it.
    /// </summary>
    internal BTBehaviourLibraryNPCT1(IAgent agent, bool reflectAgent) : base() {
        Core.Init();
        base.Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }
    /// <summary>
    /// Shorthand that always binds forwards from the given agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT1(IAgent agent):this(agent, true) {}
    /// <summary>
    /// Skips base.Init and binds no forwards. Until Set*Forward calls are made, TickAgent and
    /// ResetAgent use the sender's agent for every known id.
    /// </summary>
    internal BTBehaviourLibraryNPCT1():base() {
        Core.Init();
    }



    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
    public override bool TickActive { get { return tickActive; } }


    /// <summary>
    /// Stored as the enum and exchanged as its int value; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
    public override float Frequency { get { return 5; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Both setters overwrite lastTicked, so LastTicked reports whichever of action or decorator
    /// was set most recently. Tick1, Tick2, Tick7 and Tick9 set these on sender after each
    /// TickAgent call.
    /// </summary>
    public override int LastTickedAction { get { return ((int)lastTickedAction); } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return ((int)lastTickedDecorator); } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "NPC/AngelGoblinAgressiveComboFar"; } }
    public override string ToString() { return Name; }



    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }



    public override int DataSize { get { return 348; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }


    /// <summary>
    /// Always reports true; the setter discards the value it is given.
    /// </summary>
    public override bool Plugged { get { return true; } set {
            
     } }


    /// <summary>
    /// Records which component is being ticked. For components 4, 5, 6, 8 and 10, which wrap nested
    /// trees, it also exposes that tree through ActiveReferenceTree; for any other id that property
    /// becomes null. Every TickN calls this first with its own N.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
            case 4: activeReferenceTree = ref4; break;
            case 5: activeReferenceTree = ref5; break;
            case 6: activeReferenceTree = ref6; break;
            case 8: activeReferenceTree = ref8; break;
            case 10: activeReferenceTree = ref10; break;
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// The tree is marked active before Tick0, so any Reset call made while the evaluation runs is
    /// only recorded. After the agent and data are cleared and tickActive drops, a pending request
    /// is carried out with the same agent, sender and data. Tick0's result is still returned even
    /// when that deferred reset has since cleared the node state.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest) Reset(agent, sender, data);
        return result;
    }
    /// <summary>
    /// During a tick this only records the request. Otherwise Reset0 clears the root cursor and,
    /// through the ResetN chain, every node ticked since its last reset. Then the last ticked
    /// action, decorator and context return to Unknown. Reset0 does nothing if the root was never
    /// ticked.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one leaf node. Example for id 8 with init true: if AIFLookAtTarget is set and returns
    /// Success, the result is Success and the tick forward is not called. If it returns anything
    /// else, or init is false, ATFLookAtTarget decides the result, and when that is null too the
    /// sender's agent ticks itself. An id outside the eight listed logs an error and yields
    /// Success.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        // This is only a starting value; every branch of the switch overwrites it.
        BehaveResult result = BehaveResult.Failure;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
  case 8: // LookAtTargetAction
                if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (ATFLookAtTarget != null) result = ATFLookAtTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break; 
  case 12: // StartAnimationAction
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break; 
  case 15: // ThrowSwordAction
                if (init && AIFThrowSword != null && AIFThrowSword(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (ATFThrowSword != null) result = ATFThrowSword(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break; 
  case 14: // TeleportToTargetAction
                if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (ATFTeleportToTarget != null) result = ATFTeleportToTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break; 
  case 13: // StopAction
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (ATFStop != null) result = ATFStop(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break; 
  case 4: // AttackWizardAction
                if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (ATFAttackWizard != null) result = ATFAttackWizard(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break; 
  case 19: // DurationDecorator
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (DTFDuration != null) result = DTFDuration(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break; 
  case 20: // IfRandomDecorator
                if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Success) result = BehaveResult.Success;
                else if (DTFIfRandom != null) result = DTFIfRandom(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Success;
            break;
        }
        // Reset here so that ActiveID and the parameter properties read as idle between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    /// <summary>
    /// Resets one leaf node. A registered reset forward replaces the agent's Reset. Ids without a
    /// forward, including ids not listed, fall through to sender.ActiveAgent.Reset. On the forward
    /// path only activeID is cleared before returning, so the string and float parameters keep this
    /// call's values.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id) {
  case 8: // LookAtTargetAction
                if (ARFLookAtTarget != null) {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break; 
  case 12: // StartAnimationAction
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break; 
  case 15: // ThrowSwordAction
                if (ARFThrowSword != null) {
                    ARFThrowSword(sender);
                    activeID = -1;
                    return;
                }
                break; 
  case 14: // TeleportToTargetAction
                if (ARFTeleportToTarget != null) {
                    ARFTeleportToTarget(sender);
                    activeID = -1;
                    return;
                }
                break; 
  case 13: // StopAction
                if (ARFStop != null) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break; 
  case 4: // AttackWizardAction
                if (ARFAttackWizard != null) {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break; 
  case 19: // DurationDecorator
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break; 
  case 20: // IfRandomDecorator
                if (DRFIfRandom != null) {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break; 

        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores the delegate for the given id and replaces any earlier one; passing null leaves that
    /// id with no init forward. An unknown id stores nothing and returns false.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {

            case 8: // LookAtTargetAction
                    AIFLookAtTarget = init;
                    break;

            case 12: // StartAnimationAction
                    AIFStartAnimation = init;
                    break;

            case 15: // ThrowSwordAction
                    AIFThrowSword = init;
                    break;

            case 14: // TeleportToTargetAction
                    AIFTeleportToTarget = init;
                    break;

            case 13: // StopAction
                    AIFStop = init;
                    break;

            case 4: // AttackWizardAction
                    AIFAttackWizard = init;
                    break;

            case 19: // DurationDecorator
                    DIFDuration = init;
                    break;

            case 20: // IfRandomDecorator
                    DIFIfRandom = init;
                    break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Uses the same id mapping as SetInitForward, for the tick delegates that TickAgent reads.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {

            case 8: // LookAtTargetAction
                    ATFLookAtTarget = tick;
                    break;

            case 12: // StartAnimationAction
                    ATFStartAnimation = tick;
                    break;

            case 15: // ThrowSwordAction
                    ATFThrowSword = tick;
                    break;

            case 14: // TeleportToTargetAction
                    ATFTeleportToTarget = tick;
                    break;

            case 13: // StopAction
                    ATFStop = tick;
                    break;

            case 4: // AttackWizardAction
                    ATFAttackWizard = tick;
                    break;

            case 19: // DurationDecorator
                    DTFDuration = tick;
                    break;

            case 20: // IfRandomDecorator
                    DTFIfRandom = tick;
                    break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Uses the same id mapping again, for the reset delegates that ResetAgent reads.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {

            case 8: // LookAtTargetAction
                    ARFLookAtTarget = reset;
                    break;

            case 12: // StartAnimationAction
                    ARFStartAnimation = reset;
                    break;

            case 15: // ThrowSwordAction
                    ARFThrowSword = reset;
                    break;

            case 14: // TeleportToTargetAction
                    ARFTeleportToTarget = reset;
                    break;

            case 13: // StopAction
                    ARFStop = reset;
                    break;

            case 4: // AttackWizardAction
                    ARFAttackWizard = reset;
                    break;

            case 19: // DurationDecorator
                    DRFDuration = reset;
                    break;

            case 20: // IfRandomDecorator
                    DRFIfRandom = reset;
                    break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Passes each of the eight node ids, paired with its node name, to the inherited
    /// ReflectForwards overload. A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) return;
        ReflectForwards(target, 12, "StartAnimationAction");
        ReflectForwards(target, 15, "ThrowSwordAction");
        ReflectForwards(target, 14, "TeleportToTargetAction");
        ReflectForwards(target, 13, "StopAction");
        ReflectForwards(target, 4, "AttackWizardAction");
        ReflectForwards(target, 8, "LookAtTargetAction");
        ReflectForwards(target, 19, "DurationDecorator");
        ReflectForwards(target, 20, "IfRandomDecorator");
    }
    /// <summary>
    /// Hands each of the 24 delegate fields by reference, together with target, to
    /// Resources.ClearDelegate, so the helper can change the field itself.
    /// </summary>
    public override void ResetForwards(object target) {

        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);

        Resources.ClearDelegate<TickForward>(ref AIFThrowSword, target);
        Resources.ClearDelegate<TickForward>(ref ATFThrowSword, target);
        Resources.ClearDelegate<ResetForward>(ref ARFThrowSword, target);

        Resources.ClearDelegate<TickForward>(ref AIFTeleportToTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFTeleportToTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget, target);

        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);

        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);

        Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);

        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);

        Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
    }

    /// <summary>
    /// Root selector: each call ticks only the child at idx0. Failure moves the cursor on and
    /// reports Running, so the next child runs on the next tick; Success resets the whole selector.
    /// Example: Tick7 fails on the first tick (idx0 becomes 1, Running), Tick1 fails on the second
    /// (idx0 2), and Tick3 fails on the third (idx0 3 ≥ 3), so Reset0 runs and Failure is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        if (!rst0) rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
            case 0: result = Tick7(sender); break;
            case 1: result = Tick1(sender); break;
            case 2: result = Tick3(sender); break;
            // Any other cursor value resets the selector and fails.
            default: Reset0(sender); return BehaveResult.Failure;
        }
        switch (result) {
            case BehaveResult.Failure:
                idx0++;
                if (idx0 >= 3) {
                    Reset0(sender);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            case BehaveResult.Success:
                Reset0(sender);
                return BehaveResult.Success;
        }
        // A Running child leaves idx0 unchanged, so the same child resumes on the next tick.
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the children in the order Tick0 tries them. Each child reset does nothing unless that
    /// child was ticked.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) return;
        idx0 = 0;
        Reset7(sender);
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }
    /// <summary>
    /// Decorator 19 with float parameter 0.1 wraps the action in Tick2. If the decorator returns
    /// Failure, the child's finished result passes through. If it returns Success, the node resets
    /// and reports Failure. If it returns Running, a finished child is reset to restart and the
    /// node stays Running. Example: decorator Running and action 8 Success gives Reset2, init2 true
    /// and Running; a later decorator Success resets 19 and 8, and Tick0 moves on to Tick3.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        if (!rst1) rst1 = true;
        SetActiveComponent(1);
        BehaveResult decoratorResult = sender.TickAgent(19, init1, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 19;
        switch (decoratorResult) {
            case BehaveResult.Failure:
                switch (Tick2(sender)) {
                    case BehaveResult.Failure: Reset1(sender);  return BehaveResult.Failure;
                    case BehaveResult.Success: Reset1(sender);  return BehaveResult.Success;
                }
                // Later calls then pass init false to the decorator, until Reset1 sets it back to
                // true.
                init1 = false;
                return BehaveResult.Running;
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                switch (Tick2(sender)) {
                    case BehaveResult.Failure: Reset2(sender); break;
                    // This jumps to the inner switch's Failure case, so a finished child is reset
                    // whether it succeeded or failed.
                    case BehaveResult.Success: goto case BehaveResult.Failure;
                }
                init1 = false;
                return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets decorator 19 through sender with the same parameters it was ticked with, then resets
    /// its child.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(19, sender, string.Empty, 0.1f);
        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Leaf for action 8. init2 turns false only after a Running result, so later calls skip the
    /// init forward; a finished result resets the node and is passed up.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        if (!rst2) rst2 = true;
        SetActiveComponent(2);
        BehaveResult nodeResult = sender.TickAgent(8, init2, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 8;
        init2 = nodeResult != BehaveResult.Running;
        if (nodeResult == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        if (nodeResult == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    private void Reset2(Tree sender) {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(8, sender, string.Empty, 0.0f);
        rst2 = false;
    }
    /// <summary>
    /// Second selector. It steps like Tick0 over five children in this order: ref4, ref5, ref6,
    /// decorated ref10, ref8. Example: if ref4, ref5 and ref6 each fail at once, Tick9 is first
    /// tried on the fourth call, and only a failure of Tick8 makes this node fail.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        if (!rst3) rst3 = true;
        SetActiveComponent(3);
        BehaveResult result;
        switch (idx3) {
            case 0: result = Tick4(sender); break;
            case 1: result = Tick5(sender); break;
            case 2: result = Tick6(sender); break;
            case 3: result = Tick9(sender); break;
            case 4: result = Tick8(sender); break;
            default: Reset3(sender); return BehaveResult.Failure;
        }
        switch (result) {
            case BehaveResult.Failure:
                idx3++;
                if (idx3 >= 5) {
                    Reset3(sender);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the cursor and all five children; each one does nothing unless it was ticked.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!rst3) return;
        idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset9(sender);
        Reset8(sender);
        rst3 = false;
    }
    /// <summary>
    /// Ticks nested tree ref4 with the sender's current agent and data, passing sender on. A
    /// finished result resets ref4 so it starts fresh the next time it is chosen.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        if (!rst4) rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Failure: Reset4(sender);  return BehaveResult.Failure;
            case BehaveResult.Success: Reset4(sender);  return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Skipped unless ref4 was ticked since its last reset.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!rst4) return;
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }
    /// <summary>
    /// Same as Tick4, for the separate instance ref5.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        if (!rst5) rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Failure: Reset5(sender);  return BehaveResult.Failure;
            case BehaveResult.Success: Reset5(sender);  return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    private void Reset5(Tree sender) {
        if (!rst5) return;
        ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst5 = false;
    }
    /// <summary>
    /// Same as Tick4, for the separate instance ref6.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        if (!rst6) rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Failure: Reset6(sender);  return BehaveResult.Failure;
            case BehaveResult.Success: Reset6(sender);  return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    private void Reset6(Tree sender) {
        if (!rst6) return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    /// <summary>
    /// Leaf for action 13, the first child of the root selector, with the same init handling as
    /// Tick2. Its Success ends the whole tree run with Success.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        if (!rst7) rst7 = true;
        SetActiveComponent(7);
        BehaveResult nodeResult = sender.TickAgent(13, init7, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 13;
        init7 = nodeResult != BehaveResult.Running;
        if (nodeResult == BehaveResult.Failure) {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        if (nodeResult == BehaveResult.Success) {
            Reset7(sender);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    private void Reset7(Tree sender) {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(13, sender, string.Empty, 0.0f);
        rst7 = false;
    }
    /// <summary>
    /// Nested tree ref8, the last child of the second selector; its Failure makes Tick3 fail.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        if (!rst8) rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Failure: Reset8(sender);  return BehaveResult.Failure;
            case BehaveResult.Success: Reset8(sender);  return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    private void Reset8(Tree sender) {
        if (!rst8) return;
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }
    /// <summary>
    /// Decorator 20 with float parameter 0.7 wraps Tick10, following the same rules as Tick1.
    /// Decorator Success makes this node report Failure, and Tick3 then moves on to Tick8.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        if (!rst9) rst9 = true;
        SetActiveComponent(9);
        BehaveResult decoratorResult = sender.TickAgent(20, init9, sender, string.Empty, 0.7f);
        sender.LastTickedDecorator = 20;
        switch (decoratorResult) {
            case BehaveResult.Failure:
                switch (Tick10(sender)) {
                    case BehaveResult.Failure: Reset9(sender);  return BehaveResult.Failure;
                    case BehaveResult.Success: Reset9(sender);  return BehaveResult.Success;
                }
                init9 = false;
                return BehaveResult.Running;
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                switch (Tick10(sender)) {
                    case BehaveResult.Failure: Reset10(sender); break;
                    case BehaveResult.Success: goto case BehaveResult.Failure;
                }
                init9 = false;
                return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets decorator 20 with the same 0.7 parameter, then the nested tree beneath it.
    /// </summary>
    private void Reset9(Tree sender) {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.7f);
        Reset10(sender);
        rst9 = false;
    }
    /// <summary>
    /// Nested tree ref10, reached only through Tick9.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        if (!rst10) rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Failure: Reset10(sender);  return BehaveResult.Failure;
            case BehaveResult.Success: Reset10(sender);  return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Also called directly from Tick9 when the decorator is still running and ref10 has finished,
    /// so ref10 restarts on the next tick.
    /// </summary>
    private void Reset10(Tree sender) {
        if (!rst10) return;
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }

}

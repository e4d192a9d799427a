/*
 * Runs one fixed behaviour tree, reported under the name "NPC/ShipBehaviour", as a subclass of
 * Behave.Runtime.Tree. Tick stores the agent and data, walks a nest of sequences, decorators and
 * leaves through the paired TickN and ResetN methods, and then clears that state again. Reset
 * walks the same nest through the ResetN methods, and each one is guarded by its own rstN flag.
 * Decorators and the single action are not evaluated here: they are sent to the sender's TickAgent
 * and ResetAgent. In this class those two methods dispatch by id to init, tick and reset
 * delegates, which are bound through the SetXForward methods or ReflectForwards, and fall back to
 * the agent when no delegate is bound. Six leaves hand control to nested trees held in the refN
 * fields.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Shape walked from Tick0. The root sequence runs a WhileAlive branch, then ref19. The WhileAlive
/// branch guards a sequence of a WhileNotCreative branch, then ref18. Under WhileNotCreative sits a
/// sequence of a WhileTargetIsPlayer branch, then a WhileTargetIsMob branch over ref17. The player
/// branch runs three children in order: a WhileNotAngry sequence (WhileTargetNotInRange over ref10,
/// then WhileTargetInRange over ref12), a SendMessage action, and WhileAngry over ref15.
/// </summary>
public class BTBehaviourLibraryNPCT46 : Behave.Runtime.Tree
{
    /// <summary>
    /// Id of the component whose TickN method ran most recently, set through SetActiveComponent. It
    /// starts at -1 and is not cleared when a tick ends, so after Tick returns it still names the
    /// last component that was reached.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id handed to the TickAgent or ResetAgent call that is running. Both methods set it back to
    /// -1 before they return, so outside those calls it reads -1.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String argument of the TickAgent or ResetAgent call that is running, readable by forward
    /// delegates through ActiveStringParameter. It is set back to empty at the end of TickAgent and
    /// on ResetAgent's fallback path.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Context value exposed through ActiveContext. Reset sets it back to Unknown; the walk itself
    /// never changes it.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// Float counterpart of activeStringParameter, with the same lifetime. For example, it holds 4
    /// while the two range decorators are being dispatched.
    /// </summary>
    private float activeFloatParameter;
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Nested tree owned by the active component, or null when the active component is a sequence,
    /// a decorator or the action. Chosen by SetActiveComponent.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick call.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Written by both the LastTickedAction and the LastTickedDecorator setters. It therefore
    /// holds, as a plain int, whichever of the two values was written last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it and defers itself rather than
    /// resetting a walk that is still on the call stack.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset call that arrives during a tick. Tick acts on it once the walk has finished.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the latest TickAgent call, exposed as TickInit. Unlike activeID, it is not
    /// cleared when the call ends.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each initN flag is the init argument passed with the next TickAgent call for decorator or
    /// action N. It is true on the first tick after a reset, false once that component has reported
    /// Running, and set back to true by the matching ResetN.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Each action id has three optional delegates. The init forward (AIF) is tried only on ticks
    /// flagged init, the tick forward (ATF) produces the result, and the reset forward (ARF) is
    /// called by ResetAgent. A null field makes TickAgent or ResetAgent fall back to the sender's
    /// agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private bool init3 = true;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private bool init5 = true;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private bool init7 = true;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private bool init9 = true;
    /// <summary>
    /// Nested trees that the leaf methods tick; each field's number is the component id that
    /// SetActiveComponent maps to it. ref15 and ref17 are separate instances of one type, as are
    /// ref10 and ref18, so each instance keeps its own progress.
    /// </summary>
    private BTBehaviourLibraryNPCT58 ref10 = new BTBehaviourLibraryNPCT58();
    private bool init11 = true;
    private BTBehaviourLibraryNPCT50 ref12 = new BTBehaviourLibraryNPCT50();
    private bool init13 = true;
    private bool init14 = true;
    private BTBehaviourLibraryNPCT45 ref15 = new BTBehaviourLibraryNPCT45();
    private bool init16 = true;
    private BTBehaviourLibraryNPCT45 ref17 = new BTBehaviourLibraryNPCT45();
    private BTBehaviourLibraryNPCT58 ref18 = new BTBehaviourLibraryNPCT58();
    private BTBehaviourLibraryNPCT48 ref19 = new BTBehaviourLibraryNPCT48();
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.TickForward AIFAdjustExperience;
    private Behave.Runtime.TickForward ATFAdjustExperience;
    private Behave.Runtime.ResetForward ARFAdjustExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFAttackWizard;
    private Behave.Runtime.TickForward ATFAttackWizard;
    private Behave.Runtime.ResetForward ARFAttackWizard;
    private Behave.Runtime.TickForward AIFAnimateWizard;
    private Behave.Runtime.TickForward ATFAnimateWizard;
    private Behave.Runtime.ResetForward ARFAnimateWizard;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFSendMessage;
    private Behave.Runtime.TickForward ATFSendMessage;
    private Behave.Runtime.ResetForward ARFSendMessage;
    /// <summary>
    /// Decorator ids use the same three-delegate layout as the action forwards above, with D in
    /// place of A.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DTFWhileTargetIsPlayer;
    private Behave.Runtime.ResetForward DRFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DIFWhileNotAngry;
    private Behave.Runtime.TickForward DTFWhileNotAngry;
    private Behave.Runtime.ResetForward DRFWhileNotAngry;
    private Behave.Runtime.TickForward DIFWhileAngry;
    private Behave.Runtime.TickForward DTFWhileAngry;
    private Behave.Runtime.ResetForward DRFWhileAngry;
    private Behave.Runtime.TickForward DIFWhileTargetIsMob;
    private Behave.Runtime.TickForward DTFWhileTargetIsMob;
    private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
    /// <summary>
    /// Re-applies every field default before calling Core.Init and then Init(agent). A new instance
    /// therefore starts with cleared ids, every init flag true and fresh nested trees. When
    /// reflectAgent is true, ReflectForwards(agent) runs last and binds any delegates that can be
    /// built from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT46(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        init1 = true;
        init3 = true;
        init5 = true;
        init7 = true;
        init9 = true;
        ref10 = new BTBehaviourLibraryNPCT58();
        init11 = true;
        ref12 = new BTBehaviourLibraryNPCT50();
        init13 = true;
        init14 = true;
        ref15 = new BTBehaviourLibraryNPCT45();
        init16 = true;
        ref17 = new BTBehaviourLibraryNPCT45();
        ref18 = new BTBehaviourLibraryNPCT58();
        ref19 = new BTBehaviourLibraryNPCT48();
        Core.Init();
        Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Shorthand form that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT46(Behave.Runtime.IAgent agent) : this(agent, true) { }
    /// <summary>
    /// Parameterless form that calls only Core.Init. Init and forward binding are left to the
    /// caller; the field initialisers still create the nested trees.
    /// </summary>
    internal BTBehaviourLibraryNPCT46() {
        Core.Init();
    }
    /// <summary>
    /// Tells the runtime which enum holds this library's action ids.
    /// </summary>
    public override Type LibraryActions {
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }
    public override bool TickActive {
        get { return tickActive; }
    }
    /// <summary>
    /// Stored as the library's ContextType; any int is cast without a range check.
    /// </summary>
    public override int ActiveContext {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
    }
    /// <summary>
    /// Fixed value read by the runtime; this class does not read it.
    /// </summary>
    public override float Frequency {
        get { return 3; }
    }
    public override int ActiveID {
        get { return activeID; }
    }
    public override string ActiveStringParameter {
        get { return activeStringParameter; }
    }
    public override float ActiveFloatParameter {
        get { return activeFloatParameter; }
    }
    public override Behave.Runtime.IAgent ActiveAgent {
        get { return activeAgent; }
    }
    public override object ActiveData {
        get { return activeData; }
    }
    public override int LastTicked {
        get { return lastTicked; }
    }
    /// <summary>
    /// Writes the action enum and also lastTicked, so LastTicked follows both this setter and
    /// LastTickedDecorator. The walk below sets this property on the sender, which receives every
    /// decorator and action dispatch.
    /// </summary>
    public override int LastTickedAction {
        get { return (int)lastTickedAction; }
        set {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = value;
        }
    }
    /// <summary>
    /// Same pairing as LastTickedAction, for decorator ids.
    /// </summary>
    public override int LastTickedDecorator {
        get { return (int)lastTickedDecorator; }
        set {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = value;
        }
    }
    public override float LastTickTime {
        get { return lastTickTime; }
    }
    /// <summary>
    /// Also returned by ToString.
    /// </summary>
    public override string Name {
        get { return "NPC/ShipBehaviour"; }
    }
    public override string ToString() {
        return Name;
    }
    public override int ActiveComponent {
        get { return activeComponent; }
    }
    public override bool TickInit {
        get { return init; }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get { return activeReferenceTree; }
    }
    /// <summary>
    /// Fixed constant.
    /// </summary>
    public override int DataSize {
        get { return 1329; }
    }
    public override bool DebugAvailable {
        get { return false; }
    }
    /// <summary>
    /// This tree carries no asset bytes, and DebugAvailable is false alongside it.
    /// </summary>
    public override byte[] AssetData {
        get { return null; }
    }
    /// <summary>
    /// Always reports true; the setter discards its value.
    /// </summary>
    public override bool Plugged {
        get { return true; }
        set { }
    }
    /// <summary>
    /// Records which component is running and points activeReferenceTree at the nested tree that
    /// component owns. For example, id 12 selects ref12, while a sequence or decorator id such as 4
    /// or 9 sets it to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
            case 10: activeReferenceTree = ref10; break;
            case 12: activeReferenceTree = ref12; break;
            case 15: activeReferenceTree = ref15; break;
            case 17: activeReferenceTree = ref17; break;
            case 18: activeReferenceTree = ref18; break;
            case 19: activeReferenceTree = ref19; break;
            default: activeReferenceTree = null; break;
        }
    }
    /// <summary>
    /// Entry point for one evaluation. The agent and data are stored only while the walk runs, so
    /// delegates can read them through ActiveAgent and ActiveData, and both are nulled afterwards.
    /// tickActive brackets the walk so that a Reset made from inside it is postponed. Once the
    /// flags are cleared, a pending request is carried out with the same agent, sender and data,
    /// and then the result is returned.
    /// </summary>
    public override BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = BehaveResult.Failure;
        // Tick0 receives the caller's sender. Every decorator and the action below dispatch
        // through that sender's TickAgent and ResetAgent, and every nested tree is ticked with
        // that sender's ActiveAgent and ActiveData.
        result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // resetRequest can only have been set by a Reset call made while tickActive was true.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Returns the walk to its first child. During a tick it only raises resetRequest and returns,
    /// so Tick finishes first and then calls back here. Otherwise it sets the agent and data so
    /// Reset0's ResetAgent calls and nested resets can read them, clears them again, and forgets
    /// the last ticked action, decorator and context.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing when the root has not been ticked since its last reset, because of
        // the rst0 guard.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches an action or decorator id to its bound delegates. If init is true and an init
    /// forward exists, Failure from it ends the call with Failure and skips the tick forward; any
    /// other init result falls through to the tick forward in the same call. Without a tick
    /// forward, the agent's own Tick(sender) decides. Example: id 11 with init true, AIFSendMessage
    /// returning Success and ATFSendMessage null returns sender.ActiveAgent.Tick(sender).
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            // Every case below repeats this init, tick and agent-fallback pattern; only the
            // delegate fields differ.
            case 13: // Stop
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFStop != null) { result = ATFStop(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 12: // StartAnimation
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 16: // Wait
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFWait != null) { result = ATFWait(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 17: // WalkRandomDir
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 8: // LookAtTarget
                if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFLookAtTarget != null) { result = ATFLookAtTarget(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 6: // DieEffect
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFDieEffect != null) { result = ATFDieEffect(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 9: // NotifyDeath
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 1: // AdjustExperience
                if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 5: // Destroy
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFDestroy != null) { result = ATFDestroy(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 10: // SeekTarget
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 7: // EvadeTarget
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 4: // AttackWizard
                if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFAttackWizard != null) { result = ATFAttackWizard(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 2: // AnimateWizard
                if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFAnimateWizard != null) { result = ATFAnimateWizard(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 3: // Attack
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFAttack != null) { result = ATFAttack(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 11: // SendMessage
                if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (ATFSendMessage != null) { result = ATFSendMessage(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            // Decorator cases use the DIF and DTF fields in the identical pattern. In this switch,
            // action cases use ids between 1 and 17 and decorator cases use ids between 19 and 30.
            case 19: // Duration
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFDuration != null) { result = DTFDuration(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 30: // WhileTargetNotInRange
                if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 26: // WhileNotHealth
                if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 23: // WhileHealth
                if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 27: // WhileTargetInRange
                if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 21: // WhileAlive
                if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 25: // WhileNotCreative
                if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 29: // WhileTargetIsPlayer
                if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileTargetIsPlayer != null) { result = DTFWhileTargetIsPlayer(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 24: // WhileNotAngry
                if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileNotAngry != null) { result = DTFWhileNotAngry(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 22: // WhileAngry
                if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileAngry != null) { result = DTFWhileAngry(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            case 28: // WhileTargetIsMob
                if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                else if (DTFWhileTargetIsMob != null) { result = DTFWhileTargetIsMob(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            // An id with no case is logged and fails; the cleanup of the active id and parameters
            // after the switch still runs.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Clearing here means a forward can read ActiveID and the parameters only while its own
        // call is running.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// Counterpart of TickAgent for resets. When a reset forward is bound for the id, it handles
    /// the reset and the method returns at once, setting only activeID back to -1; the string and
    /// float stay as set until the next call overwrites them. Ids with a null forward, and ids with
    /// no case, reach the agent's Reset and the full clear at the end.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 13: // Stop
                // A null reset forward breaks out of the switch to the agent fallback instead of
                // returning.
                if (ARFStop != null) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12: // StartAnimation
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 16: // Wait
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17: // WalkRandomDir
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8: // LookAtTarget
                if (ARFLookAtTarget != null) {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6: // DieEffect
                if (ARFDieEffect != null) {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 9: // NotifyDeath
                if (ARFNotifyDeath != null) {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1: // AdjustExperience
                if (ARFAdjustExperience != null) {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5: // Destroy
                if (ARFDestroy != null) {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10: // SeekTarget
                if (ARFSeekTarget != null) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 7: // EvadeTarget
                if (ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 4: // AttackWizard
                if (ARFAttackWizard != null) {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 2: // AnimateWizard
                if (ARFAnimateWizard != null) {
                    ARFAnimateWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 3: // Attack
                if (ARFAttack != null) {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 11: // SendMessage
                if (ARFSendMessage != null) {
                    ARFSendMessage(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19: // Duration
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 30: // WhileTargetNotInRange
                if (DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 26: // WhileNotHealth
                if (DRFWhileNotHealth != null) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23: // WhileHealth
                if (DRFWhileHealth != null) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27: // WhileTargetInRange
                if (DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21: // WhileAlive
                if (DRFWhileAlive != null) {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25: // WhileNotCreative
                if (DRFWhileNotCreative != null) {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 29: // WhileTargetIsPlayer
                if (DRFWhileTargetIsPlayer != null) {
                    DRFWhileTargetIsPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 24: // WhileNotAngry
                if (DRFWhileNotAngry != null) {
                    DRFWhileNotAngry(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 22: // WhileAngry
                if (DRFWhileAngry != null) {
                    DRFWhileAngry(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 28: // WhileTargetIsMob
                if (DRFWhileTargetIsMob != null) {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no case matched, or when the matched forward was null.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Binds or replaces the init delegate for one id; passing null clears it. Returns false for
    /// any id without a case here, and in that case no field changes.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 13: // Stop
                AIFStop = init;
                break;
            case 12: // StartAnimation
                AIFStartAnimation = init;
                break;
            case 16: // Wait
                AIFWait = init;
                break;
            case 17: // WalkRandomDir
                AIFWalkRandomDir = init;
                break;
            case 8: // LookAtTarget
                AIFLookAtTarget = init;
                break;
            case 6: // DieEffect
                AIFDieEffect = init;
                break;
            case 9: // NotifyDeath
                AIFNotifyDeath = init;
                break;
            case 1: // AdjustExperience
                AIFAdjustExperience = init;
                break;
            case 5: // Destroy
                AIFDestroy = init;
                break;
            case 10: // SeekTarget
                AIFSeekTarget = init;
                break;
            case 7: // EvadeTarget
                AIFEvadeTarget = init;
                break;
            case 4: // AttackWizard
                AIFAttackWizard = init;
                break;
            case 2: // AnimateWizard
                AIFAnimateWizard = init;
                break;
            case 3: // Attack
                AIFAttack = init;
                break;
            case 11: // SendMessage
                AIFSendMessage = init;
                break;
            case 19: // Duration
                DIFDuration = init;
                break;
            case 30: // WhileTargetNotInRange
                DIFWhileTargetNotInRange = init;
                break;
            case 26: // WhileNotHealth
                DIFWhileNotHealth = init;
                break;
            case 23: // WhileHealth
                DIFWhileHealth = init;
                break;
            case 27: // WhileTargetInRange
                DIFWhileTargetInRange = init;
                break;
            case 21: // WhileAlive
                DIFWhileAlive = init;
                break;
            case 25: // WhileNotCreative
                DIFWhileNotCreative = init;
                break;
            case 29: // WhileTargetIsPlayer
                DIFWhileTargetIsPlayer = init;
                break;
            case 24: // WhileNotAngry
                DIFWhileNotAngry = init;
                break;
            case 22: // WhileAngry
                DIFWhileAngry = init;
                break;
            case 28: // WhileTargetIsMob
                DIFWhileTargetIsMob = init;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping as SetInitForward, for the delegate whose result TickAgent returns.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 13: // Stop
                ATFStop = tick;
                break;
            case 12: // StartAnimation
                ATFStartAnimation = tick;
                break;
            case 16: // Wait
                ATFWait = tick;
                break;
            case 17: // WalkRandomDir
                ATFWalkRandomDir = tick;
                break;
            case 8: // LookAtTarget
                ATFLookAtTarget = tick;
                break;
            case 6: // DieEffect
                ATFDieEffect = tick;
                break;
            case 9: // NotifyDeath
                ATFNotifyDeath = tick;
                break;
            case 1: // AdjustExperience
                ATFAdjustExperience = tick;
                break;
            case 5: // Destroy
                ATFDestroy = tick;
                break;
            case 10: // SeekTarget
                ATFSeekTarget = tick;
                break;
            case 7: // EvadeTarget
                ATFEvadeTarget = tick;
                break;
            case 4: // AttackWizard
                ATFAttackWizard = tick;
                break;
            case 2: // AnimateWizard
                ATFAnimateWizard = tick;
                break;
            case 3: // Attack
                ATFAttack = tick;
                break;
            case 11: // SendMessage
                ATFSendMessage = tick;
                break;
            case 19: // Duration
                DTFDuration = tick;
                break;
            case 30: // WhileTargetNotInRange
                DTFWhileTargetNotInRange = tick;
                break;
            case 26: // WhileNotHealth
                DTFWhileNotHealth = tick;
                break;
            case 23: // WhileHealth
                DTFWhileHealth = tick;
                break;
            case 27: // WhileTargetInRange
                DTFWhileTargetInRange = tick;
                break;
            case 21: // WhileAlive
                DTFWhileAlive = tick;
                break;
            case 25: // WhileNotCreative
                DTFWhileNotCreative = tick;
                break;
            case 29: // WhileTargetIsPlayer
                DTFWhileTargetIsPlayer = tick;
                break;
            case 24: // WhileNotAngry
                DTFWhileNotAngry = tick;
                break;
            case 22: // WhileAngry
                DTFWhileAngry = tick;
                break;
            case 28: // WhileTargetIsMob
                DTFWhileTargetIsMob = tick;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping, for the delegates that ResetAgent calls.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 13: // Stop
                ARFStop = reset;
                break;
            case 12: // StartAnimation
                ARFStartAnimation = reset;
                break;
            case 16: // Wait
                ARFWait = reset;
                break;
            case 17: // WalkRandomDir
                ARFWalkRandomDir = reset;
                break;
            case 8: // LookAtTarget
                ARFLookAtTarget = reset;
                break;
            case 6: // DieEffect
                ARFDieEffect = reset;
                break;
            case 9: // NotifyDeath
                ARFNotifyDeath = reset;
                break;
            case 1: // AdjustExperience
                ARFAdjustExperience = reset;
                break;
            case 5: // Destroy
                ARFDestroy = reset;
                break;
            case 10: // SeekTarget
                ARFSeekTarget = reset;
                break;
            case 7: // EvadeTarget
                ARFEvadeTarget = reset;
                break;
            case 4: // AttackWizard
                ARFAttackWizard = reset;
                break;
            case 2: // AnimateWizard
                ARFAnimateWizard = reset;
                break;
            case 3: // Attack
                ARFAttack = reset;
                break;
            case 11: // SendMessage
                ARFSendMessage = reset;
                break;
            case 19: // Duration
                DRFDuration = reset;
                break;
            case 30: // WhileTargetNotInRange
                DRFWhileTargetNotInRange = reset;
                break;
            case 26: // WhileNotHealth
                DRFWhileNotHealth = reset;
                break;
            case 23: // WhileHealth
                DRFWhileHealth = reset;
                break;
            case 27: // WhileTargetInRange
                DRFWhileTargetInRange = reset;
                break;
            case 21: // WhileAlive
                DRFWhileAlive = reset;
                break;
            case 25: // WhileNotCreative
                DRFWhileNotCreative = reset;
                break;
            case 29: // WhileTargetIsPlayer
                DRFWhileTargetIsPlayer = reset;
                break;
            case 24: // WhileNotAngry
                DRFWhileNotAngry = reset;
                break;
            case 22: // WhileAngry
                DRFWhileAngry = reset;
                break;
            case 28: // WhileTargetIsMob
                DRFWhileTargetIsMob = reset;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Pairs each of the 26 ids with the action or decorator name plus an Action or Decorator
    /// suffix, for example 11 with "SendMessageAction". Each pair goes to the three-argument
    /// ReflectForwards overload along with the target. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            ReflectForwards(target, 13, "StopAction");
            ReflectForwards(target, 12, "StartAnimationAction");
            ReflectForwards(target, 16, "WaitAction");
            ReflectForwards(target, 17, "WalkRandomDirAction");
            ReflectForwards(target, 8, "LookAtTargetAction");
            ReflectForwards(target, 6, "DieEffectAction");
            ReflectForwards(target, 9, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 5, "DestroyAction");
            ReflectForwards(target, 10, "SeekTargetAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
            ReflectForwards(target, 4, "AttackWizardAction");
            ReflectForwards(target, 2, "AnimateWizardAction");
            ReflectForwards(target, 3, "AttackAction");
            ReflectForwards(target, 11, "SendMessageAction");
            ReflectForwards(target, 19, "DurationDecorator");
            ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 26, "WhileNotHealthDecorator");
            ReflectForwards(target, 23, "WhileHealthDecorator");
            ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 21, "WhileAliveDecorator");
            ReflectForwards(target, 25, "WhileNotCreativeDecorator");
            ReflectForwards(target, 29, "WhileTargetIsPlayerDecorator");
            ReflectForwards(target, 24, "WhileNotAngryDecorator");
            ReflectForwards(target, 22, "WhileAngryDecorator");
            ReflectForwards(target, 28, "WhileTargetIsMobDecorator");
        }
    }
    /// <summary>
    /// Passes each of the 78 delegate fields by reference to Resources.ClearDelegate together with
    /// target. This covers the init, tick and reset forward of all 26 ids.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Resources.ClearDelegate(ref AIFDieEffect, target);
        Resources.ClearDelegate(ref ATFDieEffect, target);
        Resources.ClearDelegate(ref ARFDieEffect, target);
        Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Resources.ClearDelegate(ref AIFAdjustExperience, target);
        Resources.ClearDelegate(ref ATFAdjustExperience, target);
        Resources.ClearDelegate(ref ARFAdjustExperience, target);
        Resources.ClearDelegate(ref AIFDestroy, target);
        Resources.ClearDelegate(ref ATFDestroy, target);
        Resources.ClearDelegate(ref ARFDestroy, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFAttackWizard, target);
        Resources.ClearDelegate(ref ATFAttackWizard, target);
        Resources.ClearDelegate(ref ARFAttackWizard, target);
        Resources.ClearDelegate(ref AIFAnimateWizard, target);
        Resources.ClearDelegate(ref ATFAnimateWizard, target);
        Resources.ClearDelegate(ref ARFAnimateWizard, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFSendMessage, target);
        Resources.ClearDelegate(ref ATFSendMessage, target);
        Resources.ClearDelegate(ref ARFSendMessage, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Resources.ClearDelegate(ref DIFWhileHealth, target);
        Resources.ClearDelegate(ref DTFWhileHealth, target);
        Resources.ClearDelegate(ref DRFWhileHealth, target);
        Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DIFWhileAlive, target);
        Resources.ClearDelegate(ref DTFWhileAlive, target);
        Resources.ClearDelegate(ref DRFWhileAlive, target);
        Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
        Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
        Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);
        Resources.ClearDelegate(ref DIFWhileNotAngry, target);
        Resources.ClearDelegate(ref DTFWhileNotAngry, target);
        Resources.ClearDelegate(ref DRFWhileNotAngry, target);
        Resources.ClearDelegate(ref DIFWhileAngry, target);
        Resources.ClearDelegate(ref DTFWhileAngry, target);
        Resources.ClearDelegate(ref DRFWhileAngry, target);
        Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
        Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
        Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
    }
    /// <summary>
    /// Index of the root sequence's current child: 0 is the WhileAlive branch and 1 is ref19.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN flag marks a component ticked since its last reset. ResetN returns at once while
    /// its flag is false, so resetting an untouched branch does nothing and makes no ResetAgent
    /// call for it.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Root sequence over Tick1 and Tick19. A child's Success advances idx0 but returns Running, so
    /// the next child starts on the next Tick call. Trace: on tick one, Tick1 succeeds, idx0
    /// becomes 1 and Running is returned; on tick two, Tick19 succeeds, idx0 becomes 2, Reset0 runs
    /// and Success is returned. Any Failure resets the sequence and fails at once.
    /// </summary>
    private BehaveResult Tick0(Tree sender) { // ShipBehaviour
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick19(sender); break;
            // idx0 goes back to 0 whenever it reaches 2, so this case covers only an index outside
            // 0 and 1; it resets and reports Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
                break;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets idx0 back to 0 and resets both children; because of the rst0 guard, a second call in a
    /// row does nothing.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender); Reset19(sender);
        rst0 = false;
    }
    private bool rst1;
    /// <summary>
    /// WhileAlive decorator guarding Tick2. If the decorator returns Success, the child is ticked;
    /// the child's Success or Failure is passed up after a reset, and its Running is passed up as
    /// is. If the decorator returns Failure, the child is skipped and Success is reported, so a
    /// false guard lets the parent sequence move on. Any other decorator result ticks the child
    /// anyway and reports Running. init1 is cleared whenever Running is returned.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // LastTickedDecorator is written on the sender only after this call returns, so a forward
        // that reads it during the call sees the previous value.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileAlive, init1, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileAlive;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick2(sender)) {
                    case BehaveResult.Success:
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init1 = false;
                        return BehaveResult.Running;
                }
                // Reached when the child fails while the decorator succeeded; the branch fails
                // after a full reset.
                Reset1(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
        }
        // Reached for any decorator result other than Success or Failure. A finished child is
        // reset so that it restarts, while the decorator itself stays active.
        switch (Tick2(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset2(sender);
                break;
        }
        init1 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Restores init1, has the sender reset the WhileAlive decorator through ResetAgent, then
    /// resets the child sequence.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileAlive, sender, string.Empty, 0);
        Reset2(sender);
        rst1 = false;
    }
    private int idx2;
    private bool rst2;
    /// <summary>
    /// Sequence of the WhileNotCreative branch and the nested tree ref18. Like Tick0, it advances
    /// one child per Tick call and fails on the first Failure.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result;
        switch (idx2) {
            case 0: result = Tick3(sender); break;
            case 1: result = Tick18(sender); break;
            default: Reset2(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx2++;
                if (idx2 >= 2) { Reset2(sender); return BehaveResult.Success; }
                break;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets both children; their own rst guards skip any child that was never ticked.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!rst2) { return; }
        idx2 = 0;
        Reset3(sender); Reset18(sender);
        rst2 = false;
    }
    private bool rst3;
    /// <summary>
    /// WhileNotCreative decorator over Tick4, with the same handling of results as Tick1.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreative, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreative;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick4(sender)) {
                    case BehaveResult.Success:
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init3 = false;
                        return BehaveResult.Running;
                }
                Reset3(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
        }
        switch (Tick4(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset4(sender);
                break;
        }
        init3 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Same order as Reset1: init flag, decorator reset through the sender, then the child.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreative, sender, string.Empty, 0);
        Reset4(sender);
        rst3 = false;
    }
    private int idx4;
    private bool rst4;
    /// <summary>
    /// Sequence over the WhileTargetIsPlayer and WhileTargetIsMob branches. Unlike the other
    /// sequences, a child's Success calls Tick4 again at once, so the next child runs in the same
    /// Tick. Trace: with idx4 at 0, Tick5 succeeds and idx4 becomes 1; the recursive call ticks
    /// Tick16, and if that also succeeds, idx4 becomes 2, Reset4 runs and Success returns through
    /// both calls.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch (idx4) {
            case 0: result = Tick5(sender); break;
            case 1: result = Tick16(sender); break;
            default: Reset4(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx4++;
                if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; }
                // The recursion is at most one level deep, because idx4 grows before each call and
                // stops at 2.
                return Tick4(sender);
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets idx4 back to 0, so the player branch is tried first again after any reset.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!rst4) { return; }
        idx4 = 0;
        Reset5(sender); Reset16(sender);
        rst4 = false;
    }
    private bool rst5;
    /// <summary>
    /// WhileTargetIsPlayer decorator over the three-step sequence Tick6. A Failure from this check
    /// counts as Success for Tick4, which then moves straight on to the mob branch.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayer, init5, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayer;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick6(sender)) {
                    case BehaveResult.Success:
                        Reset5(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init5 = false;
                        return BehaveResult.Running;
                }
                Reset5(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (Tick6(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset6(sender);
                break;
        }
        init5 = false;
        return BehaveResult.Running;
    }
    private void Reset5(Tree sender) {
        if (!rst5) { return; }
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayer, sender, string.Empty, 0);
        Reset6(sender);
        rst5 = false;
    }
    private int idx6;
    private bool rst6;
    /// <summary>
    /// Three-child sequence: the WhileNotAngry branch, then the SendMessage action, then the
    /// WhileAngry branch, one child per Tick call. idx6 reaching 3 ends it with a reset and
    /// Success.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result;
        switch (idx6) {
            case 0: result = Tick7(sender); break;
            case 1: result = Tick13(sender); break;
            case 2: result = Tick14(sender); break;
            default: Reset6(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx6++;
                if (idx6 >= 3) { Reset6(sender); return BehaveResult.Success; }
                break;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets all three children even when only some were ticked; their rst guards skip the others.
    /// </summary>
    private void Reset6(Tree sender) {
        if (!rst6) { return; }
        idx6 = 0;
        Reset7(sender); Reset13(sender); Reset14(sender);
        rst6 = false;
    }
    private bool rst7;
    /// <summary>
    /// WhileNotAngry decorator over Tick8. A failed check skips both range branches and lets Tick6
    /// go on to the action.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngry, init7, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngry;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick8(sender)) {
                    case BehaveResult.Success:
                        Reset7(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init7 = false;
                        return BehaveResult.Running;
                }
                Reset7(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Success;
        }
        switch (Tick8(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset8(sender);
                break;
        }
        init7 = false;
        return BehaveResult.Running;
    }
    private void Reset7(Tree sender) {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngry, sender, string.Empty, 0);
        Reset8(sender);
        rst7 = false;
    }
    private int idx8;
    private bool rst8;
    /// <summary>
    /// Two-child sequence: the WhileTargetNotInRange branch first, then the WhileTargetInRange
    /// branch, advancing one per Tick call.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result;
        switch (idx8) {
            case 0: result = Tick9(sender); break;
            case 1: result = Tick11(sender); break;
            default: Reset8(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx8++;
                if (idx8 >= 2) { Reset8(sender); return BehaveResult.Success; }
                break;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset8(Tree sender) {
        if (!rst8) { return; }
        idx8 = 0;
        Reset9(sender); Reset11(sender);
        rst8 = false;
    }
    private bool rst9;
    /// <summary>
    /// WhileTargetNotInRange decorator over ref10. Together with Tick11, it is one of only two
    /// places that pass a float parameter, 4, which the decorator's forwards can read as
    /// ActiveFloatParameter during the call.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange, init9, sender, string.Empty, 4);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick10(sender)) {
                    case BehaveResult.Success:
                        Reset9(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init9 = false;
                        return BehaveResult.Running;
                }
                Reset9(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Success;
        }
        switch (Tick10(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset10(sender);
                break;
        }
        init9 = false;
        return BehaveResult.Running;
    }
    private void Reset9(Tree sender) {
        if (!rst9) { return; }
        init9 = true;
        // The reset passes the same parameter 4 as the tick, so the reset forward sees the same
        // arguments.
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 4);
        Reset10(sender);
        rst9 = false;
    }
    private bool rst10;
    /// <summary>
    /// Leaf that ticks ref10 with the sender's ActiveAgent and ActiveData, which this class sets
    /// during Tick. Success and Failure reset ref10 before returning so it starts over next time;
    /// Running keeps its progress in place.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
                Reset10(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Runs only after Tick10 has set rst10, and passes the reset on to ref10 with the sender's
    /// current agent and data.
    /// </summary>
    private void Reset10(Tree sender) {
        if (!rst10) { return; }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    private bool rst11;
    /// <summary>
    /// WhileTargetInRange decorator over ref12, given the same parameter 4 as Tick9.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange, init11, sender, string.Empty, 4);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick12(sender)) {
                    case BehaveResult.Success:
                        Reset11(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init11 = false;
                        return BehaveResult.Running;
                }
                Reset11(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Success;
        }
        switch (Tick12(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset12(sender);
                break;
        }
        init11 = false;
        return BehaveResult.Running;
    }
    private void Reset11(Tree sender) {
        if (!rst11) { return; }
        init11 = true;
        // Parameter 4 is repeated here for the same reason as in Reset9.
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange, sender, string.Empty, 4);
        Reset12(sender);
        rst11 = false;
    }
    private bool rst12;
    /// <summary>
    /// Leaf for ref12, handled in the same way as Tick10.
    /// </summary>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
                Reset12(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset12(Tree sender) {
        if (!rst12) { return; }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
    private bool rst13;
    /// <summary>
    /// The only action in this tree: SendMessage with the string "ChangeNameColor" and float 0.
    /// init13 is recomputed from every result. After Running, the next call passes init as false;
    /// after Success or Failure, it is true again. Reset13 also restores it.
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.SendMessage, init13, sender, "ChangeNameColor", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.SendMessage;
        init13 = result != BehaveResult.Running;
        switch (result) {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset13(Tree sender) {
        if (!rst13) { return; }
        init13 = true;
        // Gives the sender's ResetAgent the same id and string the tick used, so a reset forward
        // sees the same message name.
        sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.SendMessage, sender, "ChangeNameColor", 0);
        rst13 = false;
    }
    private bool rst14;
    /// <summary>
    /// WhileAngry decorator over ref15, the last child of Tick6. A failed check lets the whole
    /// player branch succeed.
    /// </summary>
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileAngry, init14, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileAngry;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick15(sender)) {
                    case BehaveResult.Success:
                        Reset14(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init14 = false;
                        return BehaveResult.Running;
                }
                Reset14(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Success;
        }
        switch (Tick15(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset15(sender);
                break;
        }
        init14 = false;
        return BehaveResult.Running;
    }
    private void Reset14(Tree sender) {
        if (!rst14) { return; }
        init14 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileAngry, sender, string.Empty, 0);
        Reset15(sender);
        rst14 = false;
    }
    private bool rst15;
    /// <summary>
    /// Leaf for ref15, handled in the same way as Tick10.
    /// </summary>
    private BehaveResult Tick15(Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
                Reset15(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset15(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset15(Tree sender) {
        if (!rst15) { return; }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
    private bool rst16;
    /// <summary>
    /// WhileTargetIsMob decorator over ref17, the second child of Tick4. A failed check here
    /// completes Tick4 with Success.
    /// </summary>
    private BehaveResult Tick16(Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMob, init16, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMob;
        switch (result) {
            case BehaveResult.Success:
                switch (Tick17(sender)) {
                    case BehaveResult.Success:
                        Reset16(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Running:
                        init16 = false;
                        return BehaveResult.Running;
                }
                Reset16(sender);
                return BehaveResult.Failure;
            case BehaveResult.Failure:
                Reset16(sender);
                return BehaveResult.Success;
        }
        switch (Tick17(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset17(sender);
                break;
        }
        init16 = false;
        return BehaveResult.Running;
    }
    private void Reset16(Tree sender) {
        if (!rst16) { return; }
        init16 = true;
        sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMob, sender, string.Empty, 0);
        Reset17(sender);
        rst16 = false;
    }
    private bool rst17;
    /// <summary>
    /// Leaf for ref17; it is a separate instance from ref15, so their progress does not interfere.
    /// </summary>
    private BehaveResult Tick17(Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
                Reset17(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset17(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset17(Tree sender) {
        if (!rst17) { return; }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }
    private bool rst18;
    /// <summary>
    /// Leaf for ref18, the second child of Tick2. The call goes through a Tree reference, so
    /// virtual dispatch still runs the nested tree's own Tick override, as it does for the other
    /// leaves.
    /// </summary>
    private BehaveResult Tick18(Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = (ref18 as Tree).Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
                Reset18(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset18(Tree sender) {
        if (!rst18) { return; }
        ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst18 = false;
    }
    private bool rst19;
    /// <summary>
    /// Leaf for ref19, the root's second child. It is reached only after the WhileAlive branch has
    /// succeeded, or has been skipped because the WhileAlive check failed.
    /// </summary>
    private BehaveResult Tick19(Tree sender) {
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult result = (ref19 as Tree).Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
                Reset19(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset19(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Last of the resets that Reset0 reaches; it passes the reset on to ref19 only if Tick19 ran
    /// since the previous reset.
    /// </summary>
    private void Reset19(Tree sender) {
        if (!rst19) { return; }
        ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst19 = false;
    }
}

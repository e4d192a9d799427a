/*
 * Runs a fixed behaviour tree for one agent. Each Tick walks a nest of two-child sequences and
 * condition decorators down to six nested subtree objects, and keeps per-node progress in index,
 * init and reset-flag fields so that a Running node resumes on the next call. Decorator ids are
 * not evaluated here; they are dispatched through the sender's TickAgent, which in this class
 * calls forward delegates registered by id or bound in ReflectForwards, and otherwise ticks the
 * sender's active agent. Tick and Reset publish the agent and data only for the length of the
 * walk, and a Reset that arrives mid-tick is put off until the tick ends. At the top, a branch
 * gated by decorator 35 runs first and then one gated by decorator 33; each branch sequences a
 * decorator-43 part and a decorator-45 subtree.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPetsT119 : Tree {
    /// <summary>
    /// Number of the tree node most recently entered by a TickN method, set through
    /// SetActiveComponent. It starts at -1 and is not cleared when a tick or reset ends.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent; it is -1 whenever no dispatch is in
    /// progress.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Parameters of the dispatch in progress, readable by forward delegates through
    /// ActiveFloatParameter and ActiveStringParameter; TickAgent sets them back to 0 and empty
    /// before it returns.
    /// </summary>
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Agent and data of the current Tick or Reset call; both are null outside those calls, so the
    /// subtree nodes only see them during a walk.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Subtree object of the most recently entered node when that node is one of the six reference
    /// nodes, otherwise null.
    /// </summary>
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Context and last ticked action and decorator; Reset sets all three back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick.
    /// </summary>
    private float lastTickTime = 0.0f;
    /// <summary>
    /// Integer form of whichever of lastTickedAction or lastTickedDecorator was assigned last
    /// through its property; Reset does not clear it.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// True only while Tick0 runs inside Tick; Reset checks it to decide whether to postpone
    /// itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset arrives during a tick, so that Tick can run the reset after the walk has
    /// finished.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Init flag of the id most recently dispatched by TickAgent, exposed as TickInit; it is
    /// separate from the per-node initN flags.
    /// </summary>
    private bool init = true;
    /// <summary>
    /// Per-decorator-node init flags start true and are passed to TickAgent, so the init forward
    /// runs on the first tick after a reset. A node sets its flag false once it returns Running,
    /// and the matching ResetN sets it back to true.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    /// <summary>
    /// Forward delegates per id. The AIF and DIF fields hold the init forward, ATF and DTF the tick
    /// forward, and ARF and DRF the reset forward. Any of them may be null, and then TickAgent and
    /// ResetAgent fall back to the sender's active agent.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFJump;
    private TickForward ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    /// <summary>
    /// Subtree objects ticked by the reference nodes 4, 6, 10, 12, 14 and 18. Each is created with
    /// this tree and reused across ticks; a reset resets it rather than rebuilding it.
    /// </summary>
    private BTBehaviourLibraryPetsT108 ref4 = new BTBehaviourLibraryPetsT108();
    private TickForward AIFAttackWizard;
    private TickForward ATFAttackWizard;
    private ResetForward ARFAttackWizard;
    private bool init5 = true;
    private BTBehaviourLibraryPetsT113 ref6 = new BTBehaviourLibraryPetsT113();
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private bool init7 = true;
    private bool init9 = true;
    private BTBehaviourLibraryPetsT109 ref10 = new BTBehaviourLibraryPetsT109();
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private bool init11 = true;
    private BTBehaviourLibraryPetsT114 ref12 = new BTBehaviourLibraryPetsT114();
    private bool init13 = true;
    private BTBehaviourLibraryPetsT115 ref14 = new BTBehaviourLibraryPetsT115();
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    private bool init17 = true;
    private BTBehaviourLibraryPetsT116 ref18 = new BTBehaviourLibraryPetsT116();
    /// <summary>
    /// Cursor of sequence node 0, naming which of its two children runs next; Reset0 puts it back
    /// to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN is true once node N has been ticked since its last reset. ResetN returns early
    /// when the flag is false, so nodes that were never entered are not reset and their decorators
    /// get no ResetAgent call.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private TickForward DIFIfTargetHigh;
    private TickForward DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;
    /// <summary>
    /// Cursor of sequence node 2, first node 3, then node 5.
    /// </summary>
    private int idx2;
    private bool rst2;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private TickForward DIFIfGrounded;
    private TickForward DTFIfGrounded;
    private ResetForward DRFIfGrounded;
    /// <summary>
    /// Cursor of sequence node 8, first node 9, then node 11.
    /// </summary>
    private int idx8;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private bool rst13;
    private bool rst14;
    /// <summary>
    /// Cursors of sequence nodes 15 and 16, whose children run in the order 13 then 4, and 17 then
    /// 10.
    /// </summary>
    private int idx15;
    private bool rst15;
    private int idx16;
    private bool rst16;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    private bool rst17;
    private TickForward DIFIfNotFlying;
    private TickForward DTFIfNotFlying;
    private ResetForward DRFIfNotFlying;
    private bool rst18;
    private TickForward DIFIfFlying;
    private TickForward DTFIfFlying;
    private ResetForward DRFIfFlying;
    
    /// <summary>
    /// Builds the tree for an agent. Core.Init is called first, then the base Init with the agent.
    /// When reflectAgent is true, the agent is also passed to ReflectForwards as the target for
    /// binding forwards by name.
    /// </summary>
    internal BTBehaviourLibraryPetsT119(IAgent agent, bool reflectAgent)
            : base() {
        Core.Init();
        Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryPetsT119(IAgent agent)
            : this(agent, true) {
    }
    
    /// <summary>
    /// Builds the tree without an agent. Only Core.Init runs, so no forwards are set until a
    /// Set*Forward or ReflectForwards call.
    /// </summary>
    internal BTBehaviourLibraryPetsT119()
            : base() {
        Core.Init();
    }
    
    public override Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    
    public override bool TickActive {
        get {
            return this.tickActive;
        }
    }
    
    /// <summary>
    /// The int is cast to and from the context enum without any check against its declared members.
    /// </summary>
    public override int ActiveContext {
        get {
            return ((int)(this.activeContext));
        }
        set {
            this.activeContext = ((BLBehaviourLibraryPets.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Fixed value reported to callers; the ticking code in this class does not read it.
    /// </summary>
    public override float Frequency {
        get {
            return 3f;
        }
    }
    
    public override int ActiveComponent {
        get {
            return activeComponent;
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
    
    public override IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }
    
    public override object ActiveData {
        get {
            return activeData;
        }
    }
    
    /// <summary>
    /// Reports the init flag of the latest TickAgent dispatch, so a forward delegate can tell a
    /// first tick from a repeated one.
    /// </summary>
    public override bool TickInit {
        get {
            return init;
        }
    }
    
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }
    
    public override int LastTickedAction {
        get {
            return ((int)(lastTickedAction));
        }
        // Besides storing the action, the setter overwrites lastTicked with the same number; the
        // LastTickedDecorator setter does the same for decorators.
        set {
            this.lastTickedAction = ((BLBehaviourLibraryPets.ActionType)(value));
            this.lastTicked = ((int)(lastTickedAction));
        }
    }
    
    public override int LastTickedDecorator {
        get {
            return ((int)(lastTickedDecorator));
        }
        set {
            this.lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)(value));
            this.lastTicked = ((int)(lastTickedDecorator));
        }
    }
    
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }
    
    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    
    public override string Name {
        get {
            return "PHOENIX/MobInRange";
        }
    }
    
    /// <summary>
    /// Fixed size value reported to callers; nothing else in this class uses it.
    /// </summary>
    public override int DataSize {
        get {
            return 1018;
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
    /// Always reports true; assigned values are discarded.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    
    public override string ToString() {
        return this.Name;
    }
    
    /// <summary>
    /// Records the node id as the active component and points activeReferenceTree at the matching
    /// subtree for the six reference nodes. Any other id, including sequence and decorator nodes,
    /// sets it to null. For example, 12 selects ref12 and 11 gives null.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = id;
        switch (id) {
        case 4:
            this.activeReferenceTree = ref4;
            break;
        case 6:
            this.activeReferenceTree = ref6;
            break;
        case 10:
            this.activeReferenceTree = ref10;
            break;
        case 12:
            this.activeReferenceTree = ref12;
            break;
        case 14:
            this.activeReferenceTree = ref14;
            break;
        case 18:
            this.activeReferenceTree = ref18;
            break;
        default:
            this.activeReferenceTree = null;
            break;
        }
    }
    
    /// <summary>
    /// One evaluation step: publishes agent, data and start time, walks the tree from node 0, then
    /// clears agent and data. tickActive stays true for the whole walk, so a Reset from a forward
    /// delegate is recorded in resetRequest rather than clearing node state while nodes are still
    /// being ticked. That postponed reset runs here, with the same agent, sender and data, only
    /// after tickActive is false again.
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
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Clears all node state through Reset0, then sets the last ticked action, decorator and
    /// context back to Unknown. During a tick it only flags the request and returns. lastTicked and
    /// activeComponent are left as they are.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        // The flag is cleared before Reset0 runs, so a postponed request is served exactly once.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches one action or decorator id. On an init dispatch, the init forward runs first, and
    /// a Failure from it ends the call with Failure without running the tick forward. Any other
    /// init result lets the tick forward run in the same call. Its result is returned, or, when no
    /// tick forward is set, the result of ticking the sender's active agent. Unknown ids log an
    /// error and fail.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Running;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Every case follows the same three-step pattern; only the delegate trio changes with the
        // id. The ids handled here are the 21 also known to the Set*Forward methods.
        switch (id) {
        case 16:
            if (init && (this.AIFJump != null) && (this.AIFJump(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFJump != null) {
                result = this.ATFJump(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 12:
            if (init && (this.AIFFly != null) && (this.AIFFly(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFFly != null) {
                result = this.ATFFly(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 8:
            if (init && (this.AIFDragonSeekTarget != null) && (this.AIFDragonSeekTarget(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFDragonSeekTarget != null) {
                result = this.ATFDragonSeekTarget(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 10:
            if (init && (this.AIFEvadeTarget != null) && (this.AIFEvadeTarget(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFEvadeTarget != null) {
                result = this.ATFEvadeTarget(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 22:
            if (init && (this.AIFSeekTarget != null) && (this.AIFSeekTarget(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFSeekTarget != null) {
                result = this.ATFSeekTarget(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 26:
            if (init && (this.AIFStopFlying != null) && (this.AIFStopFlying(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFStopFlying != null) {
                result = this.ATFStopFlying(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 25:
            if (init && (this.AIFStop != null) && (this.AIFStop(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFStop != null) {
                result = this.ATFStop(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 23:
            if (init && (this.AIFStartAnimation != null) && (this.AIFStartAnimation(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFStartAnimation != null) {
                result = this.ATFStartAnimation(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 29:
            if (init && (this.AIFWait != null) && (this.AIFWait(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFWait != null) {
                result = this.ATFWait(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 4:
            if (init && (this.AIFAttackWizard != null) && (this.AIFAttackWizard(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFAttackWizard != null) {
                result = this.ATFAttackWizard(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 1:
            if (init && (this.AIFAttack != null) && (this.AIFAttack(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFAttack != null) {
                result = this.ATFAttack(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 13:
            if (init && (this.AIFFlyRandomDir != null) && (this.AIFFlyRandomDir(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFFlyRandomDir != null) {
                result = this.ATFFlyRandomDir(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 14:
            if (init && (this.AIFFlyRandomDirHorisontal != null) && (this.AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFFlyRandomDirHorisontal != null) {
                result = this.ATFFlyRandomDirHorisontal(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 39:
            if (init && (this.DIFIfTargetHigh != null) && (this.DIFIfTargetHigh(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFIfTargetHigh != null) {
                result = this.DTFIfTargetHigh(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 32:
            if (init && (this.DIFDuration != null) && (this.DIFDuration(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFDuration != null) {
                result = this.DTFDuration(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 34:
            if (init && (this.DIFIfGrounded != null) && (this.DIFIfGrounded(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFIfGrounded != null) {
                result = this.DTFIfGrounded(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 38:
            if (init && (this.DIFIfRandom != null) && (this.DIFIfRandom(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFIfRandom != null) {
                result = this.DTFIfRandom(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 43:
            if (init && (this.DIFWhileHealth != null) && (this.DIFWhileHealth(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFWhileHealth != null) {
                result = this.DTFWhileHealth(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 45:
            if (init && (this.DIFWhileNotHealth != null) && (this.DIFWhileNotHealth(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFWhileNotHealth != null) {
                result = this.DTFWhileNotHealth(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 35:
            if (init && (this.DIFIfNotFlying != null) && (this.DIFIfNotFlying(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFIfNotFlying != null) {
                result = this.DTFIfNotFlying(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 33:
            if (init && (this.DIFIfFlying != null) && (this.DIFIfFlying(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.DTFIfFlying != null) {
                result = this.DTFIfFlying(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        default:
            // Error: Invalid ID.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        // Cleared after every dispatch, so between calls the active properties read -1, empty and
        // 0.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Resets one id. When a reset forward is set, only that forward runs and the method returns
    /// early. Otherwise the sender's active agent is reset, and this also happens for ids with no
    /// case here. Unlike TickAgent, an unknown id is not logged.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 16:
            if (this.ARFJump != null) {
                this.ARFJump(sender);
                activeID = -1;
                return;
            }
            break;
        case 12:
            if (this.ARFFly != null) {
                this.ARFFly(sender);
                activeID = -1;
                return;
            }
            break;
        case 8:
            if (this.ARFDragonSeekTarget != null) {
                this.ARFDragonSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 10:
            if (this.ARFEvadeTarget != null) {
                this.ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 22:
            if (this.ARFSeekTarget != null) {
                this.ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 26:
            if (this.ARFStopFlying != null) {
                this.ARFStopFlying(sender);
                activeID = -1;
                return;
            }
            break;
        case 25:
            if (this.ARFStop != null) {
                this.ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 23:
            if (this.ARFStartAnimation != null) {
                this.ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 29:
            if (this.ARFWait != null) {
                this.ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 4:
            if (this.ARFAttackWizard != null) {
                this.ARFAttackWizard(sender);
                activeID = -1;
                return;
            }
            break;
        case 1:
            if (this.ARFAttack != null) {
                this.ARFAttack(sender);
                activeID = -1;
                return;
            }
            break;
        case 13:
            if (this.ARFFlyRandomDir != null) {
                this.ARFFlyRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case 14:
            if (this.ARFFlyRandomDirHorisontal != null) {
                this.ARFFlyRandomDirHorisontal(sender);
                activeID = -1;
                return;
            }
            break;
        case 39:
            if (this.DRFIfTargetHigh != null) {
                this.DRFIfTargetHigh(sender);
                activeID = -1;
                return;
            }
            break;
        case 32:
            if (this.DRFDuration != null) {
                this.DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        case 34:
            if (this.DRFIfGrounded != null) {
                this.DRFIfGrounded(sender);
                activeID = -1;
                return;
            }
            break;
        case 38:
            if (this.DRFIfRandom != null) {
                this.DRFIfRandom(sender);
                activeID = -1;
                return;
            }
            break;
        case 43:
            if (this.DRFWhileHealth != null) {
                this.DRFWhileHealth(sender);
                activeID = -1;
                return;
            }
            break;
        case 45:
            if (this.DRFWhileNotHealth != null) {
                this.DRFWhileNotHealth(sender);
                activeID = -1;
                return;
            }
            break;
        case 35:
            if (this.DRFIfNotFlying != null) {
                this.DRFIfNotFlying(sender);
                activeID = -1;
                return;
            }
            break;
        case 33:
            if (this.DRFIfFlying != null) {
                this.DRFIfFlying(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached when the id has no case or when its reset forward is null.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the init forward for an id and returns true when the id is one of the 21 this tree
    /// knows. Passing null empties the slot. Unknown ids change nothing and return false.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
        case 16:
            this.AIFJump = init;
            break;
        case 12:
            this.AIFFly = init;
            break;
        case 8:
            this.AIFDragonSeekTarget = init;
            break;
        case 10:
            this.AIFEvadeTarget = init;
            break;
        case 22:
            this.AIFSeekTarget = init;
            break;
        case 26:
            this.AIFStopFlying = init;
            break;
        case 25:
            this.AIFStop = init;
            break;
        case 23:
            this.AIFStartAnimation = init;
            break;
        case 29:
            this.AIFWait = init;
            break;
        case 4:
            this.AIFAttackWizard = init;
            break;
        case 1:
            this.AIFAttack = init;
            break;
        case 13:
            this.AIFFlyRandomDir = init;
            break;
        case 14:
            this.AIFFlyRandomDirHorisontal = init;
            break;
        case 39:
            this.DIFIfTargetHigh = init;
            break;
        case 32:
            this.DIFDuration = init;
            break;
        case 34:
            this.DIFIfGrounded = init;
            break;
        case 38:
            this.DIFIfRandom = init;
            break;
        case 43:
            this.DIFWhileHealth = init;
            break;
        case 45:
            this.DIFWhileNotHealth = init;
            break;
        case 35:
            this.DIFIfNotFlying = init;
            break;
        case 33:
            this.DIFIfFlying = init;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping as SetInitForward, but for tick forwards, which TickAgent calls on every
    /// dispatch that gets past the init step.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
        case 16:
            this.ATFJump = tick;
            break;
        case 12:
            this.ATFFly = tick;
            break;
        case 8:
            this.ATFDragonSeekTarget = tick;
            break;
        case 10:
            this.ATFEvadeTarget = tick;
            break;
        case 22:
            this.ATFSeekTarget = tick;
            break;
        case 26:
            this.ATFStopFlying = tick;
            break;
        case 25:
            this.ATFStop = tick;
            break;
        case 23:
            this.ATFStartAnimation = tick;
            break;
        case 29:
            this.ATFWait = tick;
            break;
        case 4:
            this.ATFAttackWizard = tick;
            break;
        case 1:
            this.ATFAttack = tick;
            break;
        case 13:
            this.ATFFlyRandomDir = tick;
            break;
        case 14:
            this.ATFFlyRandomDirHorisontal = tick;
            break;
        case 39:
            this.DTFIfTargetHigh = tick;
            break;
        case 32:
            this.DTFDuration = tick;
            break;
        case 34:
            this.DTFIfGrounded = tick;
            break;
        case 38:
            this.DTFIfRandom = tick;
            break;
        case 43:
            this.DTFWhileHealth = tick;
            break;
        case 45:
            this.DTFWhileNotHealth = tick;
            break;
        case 35:
            this.DTFIfNotFlying = tick;
            break;
        case 33:
            this.DTFIfFlying = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping for reset forwards, which ResetAgent calls instead of resetting the sender's
    /// active agent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
        case 16:
            this.ARFJump = reset;
            break;
        case 12:
            this.ARFFly = reset;
            break;
        case 8:
            this.ARFDragonSeekTarget = reset;
            break;
        case 10:
            this.ARFEvadeTarget = reset;
            break;
        case 22:
            this.ARFSeekTarget = reset;
            break;
        case 26:
            this.ARFStopFlying = reset;
            break;
        case 25:
            this.ARFStop = reset;
            break;
        case 23:
            this.ARFStartAnimation = reset;
            break;
        case 29:
            this.ARFWait = reset;
            break;
        case 4:
            this.ARFAttackWizard = reset;
            break;
        case 1:
            this.ARFAttack = reset;
            break;
        case 13:
            this.ARFFlyRandomDir = reset;
            break;
        case 14:
            this.ARFFlyRandomDirHorisontal = reset;
            break;
        case 39:
            this.DRFIfTargetHigh = reset;
            break;
        case 32:
            this.DRFDuration = reset;
            break;
        case 34:
            this.DRFIfGrounded = reset;
            break;
        case 38:
            this.DRFIfRandom = reset;
            break;
        case 43:
            this.DRFWhileHealth = reset;
            break;
        case 45:
            this.DRFWhileNotHealth = reset;
            break;
        case 35:
            this.DRFIfNotFlying = reset;
            break;
        case 33:
            this.DRFIfFlying = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Passes each of the 63 forward fields by reference, together with target, to
    /// Resources.ClearDelegate. The list covers the same 21 ids as the setters, with three fields
    /// for each id.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate(ref this.AIFJump, target);
        Resources.ClearDelegate(ref this.ATFJump, target);
        Resources.ClearDelegate(ref this.ARFJump, target);
        Resources.ClearDelegate(ref this.AIFFly, target);
        Resources.ClearDelegate(ref this.ATFFly, target);
        Resources.ClearDelegate(ref this.ARFFly, target);
        Resources.ClearDelegate(ref this.AIFDragonSeekTarget, target);
        Resources.ClearDelegate(ref this.ATFDragonSeekTarget, target);
        Resources.ClearDelegate(ref this.ARFDragonSeekTarget, target);
        Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
        Resources.ClearDelegate(ref this.AIFSeekTarget, target);
        Resources.ClearDelegate(ref this.ATFSeekTarget, target);
        Resources.ClearDelegate(ref this.ARFSeekTarget, target);
        Resources.ClearDelegate(ref this.AIFStopFlying, target);
        Resources.ClearDelegate(ref this.ATFStopFlying, target);
        Resources.ClearDelegate(ref this.ARFStopFlying, target);
        Resources.ClearDelegate(ref this.AIFStop, target);
        Resources.ClearDelegate(ref this.ATFStop, target);
        Resources.ClearDelegate(ref this.ARFStop, target);
        Resources.ClearDelegate(ref this.AIFWait, target);
        Resources.ClearDelegate(ref this.ATFWait, target);
        Resources.ClearDelegate(ref this.ARFWait, target);
        Resources.ClearDelegate(ref this.AIFAttackWizard, target);
        Resources.ClearDelegate(ref this.ATFAttackWizard, target);
        Resources.ClearDelegate(ref this.ARFAttackWizard, target);
        Resources.ClearDelegate(ref this.AIFAttack, target);
        Resources.ClearDelegate(ref this.ATFAttack, target);
        Resources.ClearDelegate(ref this.ARFAttack, target);
        Resources.ClearDelegate(ref this.AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref this.ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref this.ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref this.AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref this.ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref this.ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref this.DIFIfTargetHigh, target);
        Resources.ClearDelegate(ref this.DTFIfTargetHigh, target);
        Resources.ClearDelegate(ref this.DRFIfTargetHigh, target);
        Resources.ClearDelegate(ref this.DIFDuration, target);
        Resources.ClearDelegate(ref this.DTFDuration, target);
        Resources.ClearDelegate(ref this.DRFDuration, target);
        Resources.ClearDelegate(ref this.DIFIfGrounded, target);
        Resources.ClearDelegate(ref this.DTFIfGrounded, target);
        Resources.ClearDelegate(ref this.DRFIfGrounded, target);
        Resources.ClearDelegate(ref this.DIFIfRandom, target);
        Resources.ClearDelegate(ref this.DTFIfRandom, target);
        Resources.ClearDelegate(ref this.DRFIfRandom, target);
        Resources.ClearDelegate(ref this.DIFWhileHealth, target);
        Resources.ClearDelegate(ref this.DTFWhileHealth, target);
        Resources.ClearDelegate(ref this.DRFWhileHealth, target);
        Resources.ClearDelegate(ref this.DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref this.DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref this.DRFWhileNotHealth, target);
        Resources.ClearDelegate(ref this.DIFIfNotFlying, target);
        Resources.ClearDelegate(ref this.DTFIfNotFlying, target);
        Resources.ClearDelegate(ref this.DRFIfNotFlying, target);
        Resources.ClearDelegate(ref this.DIFIfFlying, target);
        Resources.ClearDelegate(ref this.DTFIfFlying, target);
        Resources.ClearDelegate(ref this.DRFIfFlying, target);
    }
    
    /// <summary>
    /// Calls the base three-argument ReflectForwards once for each of the 21 ids, pairing the id
    /// with its name string. A null target skips all of them.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            this.ReflectForwards(target, 23, "StartAnimationAction");
            this.ReflectForwards(target, 16, "JumpAction");
            this.ReflectForwards(target, 12, "FlyAction");
            this.ReflectForwards(target, 8, "DragonSeekTargetAction");
            this.ReflectForwards(target, 10, "EvadeTargetAction");
            this.ReflectForwards(target, 22, "SeekTargetAction");
            this.ReflectForwards(target, 26, "StopFlyingAction");
            this.ReflectForwards(target, 25, "StopAction");
            this.ReflectForwards(target, 29, "WaitAction");
            this.ReflectForwards(target, 4, "AttackWizardAction");
            this.ReflectForwards(target, 1, "AttackAction");
            this.ReflectForwards(target, 13, "FlyRandomDirAction");
            this.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
            this.ReflectForwards(target, 39, "IfTargetHighDecorator");
            this.ReflectForwards(target, 32, "DurationDecorator");
            this.ReflectForwards(target, 34, "IfGroundedDecorator");
            this.ReflectForwards(target, 38, "IfRandomDecorator");
            this.ReflectForwards(target, 43, "WhileHealthDecorator");
            this.ReflectForwards(target, 45, "WhileNotHealthDecorator");
            this.ReflectForwards(target, 35, "IfNotFlyingDecorator");
            this.ReflectForwards(target, 33, "IfFlyingDecorator");
        }
    }
    
    /// <summary>
    /// Node 0, the root sequence: child 0 is node 1 and child 1 is node 7. Only one child is ticked
    /// per call, and a child Success advances idx0 but reports Running. For example, with idx0 = 0
    /// and node 1 succeeding, idx0 becomes 1 and Running is returned. On a later tick node 7
    /// succeeds, idx0 reaches 2, the sequence resets and Success is returned. Any child Failure
    /// resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        // Marks the node as ticked so that Reset0 acts on it.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult treeResult = BehaveResult.Running;
        switch (idx0) {
        case 0:
            treeResult = Tick1(sender);
            break;
        case 1:
            treeResult = Tick7(sender);
            break;
        // Only reached if idx0 was left at 2 or more; it is treated as a finished sequence.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        switch (treeResult) {
        case BehaveResult.Success:
            idx0 += 1;
            if (idx0 >= 2) {
                Reset0(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts idx0 back to 0 and resets both children, but only if node 0 was ticked since its last
    /// reset. Each child checks its own rst flag, so only children that were entered pass the reset
    /// on to their decorators and subtrees.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset7(sender);
        rst0 = false;
    }
    
    /// <summary>
    /// Node 1 gates node 2 with decorator 35 through sender.TickAgent. A decorator Success hands
    /// node 2's result straight up. Any other non-Failure result still ticks node 2 but always
    /// reports Running, resetting node 2 when it finishes so it restarts next tick. For example, a
    /// Running decorator with node 2 succeeding gives idx2 back to 0, init1 false, and Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult decoratorResult = sender.TickAgent(35, init1, sender, string.Empty, 0f);
        // Recorded after the dispatch, so a forward called inside TickAgent still sees the
        // previous decorator.
        sender.LastTickedDecorator = 35;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick2(sender)) {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                // init1 is cleared only on Running, so the next dispatch is a repeat tick; every
                // finished path goes through Reset1, which sets it back to true.
                init1 = false;
                return BehaveResult.Running;
            }
        // A failing gate is not passed up as Failure: the node resets and reports Success, so the
        // root sequence moves on to node 7.
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;
        // Here the child still makes progress, but the node's own result stays Running until the
        // decorator returns Success or Failure.
        default:
            switch (Tick2(sender)) {
            case BehaveResult.Success:
                Reset2(sender);
                break;
            case BehaveResult.Failure:
                Reset2(sender);
                break;
            }
            init1 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 35 through sender.ResetAgent before resetting node 2, and sets init1 back
    /// so that the next entry runs the init forward again.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!rst1) {
            return;
        }
        init1 = true;
        sender.ResetAgent(35, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }
    
    /// <summary>
    /// Node 2 is a sequence of node 3 then node 5 with cursor idx2, and follows the same
    /// one-child-per-tick rule as node 0.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult treeResult = BehaveResult.Running;
        switch (idx2) {
        case 0:
            treeResult = Tick3(sender);
            break;
        case 1:
            treeResult = Tick5(sender);
            break;
        default:
            Reset2(sender);
            return BehaveResult.Success;
        }
        switch (treeResult) {
        case BehaveResult.Success:
            idx2 += 1;
            if (idx2 >= 2) {
                Reset2(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts idx2 back to 0 and resets nodes 3 and 5, but only if node 2 was entered since its last
    /// reset.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!rst2) {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset5(sender);
        rst2 = false;
    }
    
    /// <summary>
    /// Node 3 gates node 15 with decorator 43 and parameter 0.2, using the same result mapping as
    /// node 1. A decorator Failure therefore counts as Success and lets node 2 move on to node 5.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        // In this class's TickAgent, the 0.2 becomes ActiveFloatParameter for the length of the
        // dispatch and is reset to 0 afterwards.
        BehaveResult decoratorResult = sender.TickAgent(43, init3, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 43;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick15(sender)) {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                init3 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Success;
        default:
            switch (Tick15(sender)) {
            case BehaveResult.Success:
                Reset15(sender);
                break;
            case BehaveResult.Failure:
                Reset15(sender);
                break;
            }
            init3 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 43 with the same 0.2 parameter it was ticked with, then resets node 15.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(43, sender, string.Empty, 0.2f);
        Reset15(sender);
        rst3 = false;
    }
    
    /// <summary>
    /// Node 4 is a reference node. It ticks the ref4 subtree with the sender's active agent and
    /// data and passes the result through. A finished result resets the subtree at once, so a later
    /// entry starts it fresh.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        // When the sender is this tree, these are the agent and data that Tick published, which
        // are null outside a tick.
        BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case BehaveResult.Success:
            Reset4(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref4 only if node 4 was ticked since the last reset, so an idle subtree gets no Reset
    /// call.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!rst4) {
            return;
        }
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }
    
    /// <summary>
    /// Node 5, the second child of node 2, gates node 6 with decorator 45 and parameter 0.2. A
    /// decorator Failure returns Success, which completes node 2 because idx2 then reaches 2.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult decoratorResult = sender.TickAgent(45, init5, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 45;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick6(sender)) {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                init5 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Success;
        default:
            switch (Tick6(sender)) {
            case BehaveResult.Success:
                Reset6(sender);
                break;
            case BehaveResult.Failure:
                Reset6(sender);
                break;
            }
            init5 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 45 with the 0.2 parameter, restores init5 and then resets node 6.
    /// </summary>
    private void Reset5(Tree sender) {
        if (!rst5) {
            return;
        }
        init5 = true;
        sender.ResetAgent(45, sender, string.Empty, 0.2f);
        Reset6(sender);
        rst5 = false;
    }
    
    /// <summary>
    /// Node 6 is the reference node for ref6, with the same pass-through and reset-on-finish rule
    /// as node 4.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref6 only if node 6 was ticked since its last reset.
    /// </summary>
    private void Reset6(Tree sender) {
        if (!rst6) {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    
    /// <summary>
    /// Node 7, the root's second child, gates node 8 with decorator 33. A decorator Failure returns
    /// Success, which ends the root sequence with Success.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult decoratorResult = sender.TickAgent(33, init7, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 33;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick8(sender)) {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            default:
                init7 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Success;
        default:
            switch (Tick8(sender)) {
            case BehaveResult.Success:
                Reset8(sender);
                break;
            case BehaveResult.Failure:
                Reset8(sender);
                break;
            }
            init7 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 33, restores init7 and resets node 8.
    /// </summary>
    private void Reset7(Tree sender) {
        if (!rst7) {
            return;
        }
        init7 = true;
        sender.ResetAgent(33, sender, string.Empty, 0f);
        Reset8(sender);
        rst7 = false;
    }
    
    /// <summary>
    /// Node 8 is a sequence of node 9 then node 11 with cursor idx8, mirroring node 2 in the branch
    /// under decorator 33.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult treeResult = BehaveResult.Running;
        switch (idx8) {
        case 0:
            treeResult = Tick9(sender);
            break;
        case 1:
            treeResult = Tick11(sender);
            break;
        default:
            Reset8(sender);
            return BehaveResult.Success;
        }
        switch (treeResult) {
        case BehaveResult.Success:
            idx8 += 1;
            if (idx8 >= 2) {
                Reset8(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts idx8 back to 0 and resets nodes 9 and 11, but only if node 8 was entered.
    /// </summary>
    private void Reset8(Tree sender) {
        if (!rst8) {
            return;
        }
        idx8 = 0;
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }
    
    /// <summary>
    /// Node 9 gates node 16 with decorator 43 and parameter 0.2. It shares id 43 with node 3, so
    /// both dispatch to the same forward delegates, while init3 and init9 are kept separately.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult decoratorResult = sender.TickAgent(43, init9, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 43;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick16(sender)) {
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
            default:
                init9 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset9(sender);
            return BehaveResult.Success;
        default:
            switch (Tick16(sender)) {
            case BehaveResult.Success:
                Reset16(sender);
                break;
            case BehaveResult.Failure:
                Reset16(sender);
                break;
            }
            init9 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 43 again under this node's own rst9 flag, restores init9 and then resets
    /// node 16.
    /// </summary>
    private void Reset9(Tree sender) {
        if (!rst9) {
            return;
        }
        init9 = true;
        sender.ResetAgent(43, sender, string.Empty, 0.2f);
        Reset16(sender);
        rst9 = false;
    }
    
    /// <summary>
    /// Node 10 is the reference node for ref10 and the second child of node 16.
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
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref10 only if node 10 was ticked since its last reset.
    /// </summary>
    private void Reset10(Tree sender) {
        if (!rst10) {
            return;
        }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    
    /// <summary>
    /// Node 11 gates node 12 with decorator 45 and parameter 0.2, sharing its id and forwards with
    /// node 5. A decorator Failure completes node 8.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult decoratorResult = sender.TickAgent(45, init11, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 45;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick12(sender)) {
            case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
            default:
                init11 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Success;
        default:
            switch (Tick12(sender)) {
            case BehaveResult.Success:
                Reset12(sender);
                break;
            case BehaveResult.Failure:
                Reset12(sender);
                break;
            }
            init11 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 45, restores init11 and resets node 12.
    /// </summary>
    private void Reset11(Tree sender) {
        if (!rst11) {
            return;
        }
        init11 = true;
        sender.ResetAgent(45, sender, string.Empty, 0.2f);
        Reset12(sender);
        rst11 = false;
    }
    
    /// <summary>
    /// Node 12 is the reference node for ref12 and is ticked only while node 11's decorator does
    /// not fail.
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
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref12 only if node 12 was ticked since its last reset.
    /// </summary>
    private void Reset12(Tree sender) {
        if (!rst12) {
            return;
        }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
    
    /// <summary>
    /// Node 13, the first child of node 15, gates node 14 with decorator 38 and parameter 0.2. A
    /// decorator Failure returns Success, so node 15 skips node 14 and goes on to node 4 on the
    /// next tick.
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult decoratorResult = sender.TickAgent(38, init13, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 38;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick14(sender)) {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
            default:
                init13 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset13(sender);
            return BehaveResult.Success;
        default:
            switch (Tick14(sender)) {
            case BehaveResult.Success:
                Reset14(sender);
                break;
            case BehaveResult.Failure:
                Reset14(sender);
                break;
            }
            init13 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 38, restores init13 and then resets node 14.
    /// </summary>
    private void Reset13(Tree sender) {
        if (!rst13) {
            return;
        }
        init13 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.2f);
        Reset14(sender);
        rst13 = false;
    }
    
    /// <summary>
    /// Node 14 is the reference node for ref14.
    /// </summary>
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case BehaveResult.Success:
            Reset14(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset14(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref14 only if node 14 was ticked since its last reset.
    /// </summary>
    private void Reset14(Tree sender) {
        if (!rst14) {
            return;
        }
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }
    
    /// <summary>
    /// Node 15 is a sequence of node 13 then node 4 with cursor idx15; its child order does not
    /// follow the node numbers. For example, with idx15 = 0 and node 13 succeeding, idx15 becomes 1
    /// and Running is returned. On the next tick ref4 succeeds through node 4, idx15 reaches 2,
    /// node 15 resets and reports Success to node 3.
    /// </summary>
    private BehaveResult Tick15(Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult treeResult = BehaveResult.Running;
        switch (idx15) {
        case 0:
            treeResult = Tick13(sender);
            break;
        case 1:
            treeResult = Tick4(sender);
            break;
        default:
            Reset15(sender);
            return BehaveResult.Success;
        }
        switch (treeResult) {
        case BehaveResult.Success:
            idx15 += 1;
            if (idx15 >= 2) {
                Reset15(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset15(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 13 before node 4, in the same order as the ticks.
    /// </summary>
    private void Reset15(Tree sender) {
        if (!rst15) {
            return;
        }
        idx15 = 0;
        Reset13(sender);
        Reset4(sender);
        rst15 = false;
    }
    
    /// <summary>
    /// Node 16 is a sequence of node 17 then node 10 with cursor idx16, the counterpart of node 15
    /// under node 9.
    /// </summary>
    private BehaveResult Tick16(Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult treeResult = BehaveResult.Running;
        switch (idx16) {
        case 0:
            treeResult = Tick17(sender);
            break;
        case 1:
            treeResult = Tick10(sender);
            break;
        default:
            Reset16(sender);
            return BehaveResult.Success;
        }
        switch (treeResult) {
        case BehaveResult.Success:
            idx16 += 1;
            if (idx16 >= 2) {
                Reset16(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset16(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts idx16 back to 0 and resets nodes 17 and 10, but only if node 16 was entered.
    /// </summary>
    private void Reset16(Tree sender) {
        if (!rst16) {
            return;
        }
        idx16 = 0;
        Reset17(sender);
        Reset10(sender);
        rst16 = false;
    }
    
    /// <summary>
    /// Node 17 gates node 18 with decorator 38 and parameter 0.2, sharing id 38 and its forwards
    /// with node 13. A decorator Failure lets node 16 go on to node 10.
    /// </summary>
    private BehaveResult Tick17(Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult decoratorResult = sender.TickAgent(38, init17, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 38;
        switch (decoratorResult) {
        case BehaveResult.Success:
            switch (Tick18(sender)) {
            case BehaveResult.Success:
                Reset17(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset17(sender);
                return BehaveResult.Failure;
            default:
                init17 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset17(sender);
            return BehaveResult.Success;
        default:
            switch (Tick18(sender)) {
            case BehaveResult.Success:
                Reset18(sender);
                break;
            case BehaveResult.Failure:
                Reset18(sender);
                break;
            }
            init17 = false;
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 38, restores init17 and then resets node 18.
    /// </summary>
    private void Reset17(Tree sender) {
        if (!rst17) {
            return;
        }
        init17 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.2f);
        Reset18(sender);
        rst17 = false;
    }
    
    /// <summary>
    /// Node 18 is the reference node for ref18 and is ticked only while node 17's decorator does
    /// not fail.
    /// </summary>
    private BehaveResult Tick18(Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case BehaveResult.Success:
            Reset18(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset18(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// The last reset in the chain. Like the other reference resets, it calls the subtree's own
    /// Reset with the sender's active agent and data, then clears rst18.
    /// </summary>
    private void Reset18(Tree sender) {
        if (!rst18) {
            return;
        }
        ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst18 = false;
    }
}

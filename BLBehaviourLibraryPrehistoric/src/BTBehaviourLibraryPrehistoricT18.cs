/*
 * Runs one fixed behaviour tree. A root sequence first ticks an EnableBreath action, then a
 * WhileAlive-guarded branch of nested sequences and decorators, and last a referenced subtree;
 * further referenced trees sit at the inner leaves. The numbered TickN and ResetN methods walk
 * these nodes, and the idxN, rstN and initN fields keep each node's progress between calls, so a
 * composite resumes where it stopped on the next tick. Leaves reach game code through
 * sender.TickAgent and sender.ResetAgent, which on this class dispatch by numeric id to delegates
 * registered through the SetXForward methods or ReflectForwards, or else to the agent. Tick is the
 * entry point: it publishes the agent and data that nodes read back through ActiveAgent and
 * ActiveData, and it holds back any Reset asked for mid-walk.
 */
using System;
using Behave.Runtime;
using A = BLBehaviourLibraryPrehistoric.ActionType;
using D = BLBehaviourLibraryPrehistoric.DecoratorType;
using C = BLBehaviourLibraryPrehistoric.ContextType;

public class BTBehaviourLibraryPrehistoricT18 : Tree
{
    /// <summary>
    /// Number of the node most recently entered, set through SetActiveComponent at the start of
    /// every TickN; the root is 0, and -1 means no node has been ticked yet.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator that TickAgent or ResetAgent is dispatching right now. It is
    /// put back to -1 when the dispatch ends, so only forwards running inside that dispatch see a
    /// real id.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// String and float arguments of the current TickAgent or ResetAgent call, kept so forwards can
    /// read them back from the tree; TickAgent restores the empty string and 0 when it finishes.
    /// </summary>
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0.0f;
    /// <summary>
    /// Agent and data of the Tick or Reset call in progress; both are null outside those calls.
    /// Reference nodes and dispatch fallbacks read them through sender.ActiveAgent and
    /// sender.ActiveData, so they are only usable during a walk.
    /// </summary>
    IAgent activeAgent = null;
    object activeData = null;
    Tree activeReferenceTree = null;
    /// <summary>
    /// Reset returns this to Unknown; only the ActiveContext setter changes it otherwise.
    /// </summary>
    C activeContext = C.Unknown;
    /// <summary>
    /// Resources.Time captured at the start of each Tick, before any node runs.
    /// </summary>
    float lastTickTime = 0.0f;
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set most
    /// recently, so one field tells the last leaf of either kind.
    /// </summary>
    int lastTicked = (int)A.Unknown;
    A lastTickedAction = A.Unknown;
    D lastTickedDecorator = D.Unknown;
    /// <summary>
    /// True only while Tick is walking the tree; Reset checks it and defers instead of resetting
    /// nodes that are mid-walk.
    /// </summary>
    bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true; Tick runs the deferred Reset once the
    /// walk is over.
    /// </summary>
    bool resetRequest = false;
    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit. Unlike the id and
    /// parameters, it is not cleared when the dispatch ends.
    /// </summary>
    bool init = false;
    /// <summary>
    /// Forward delegates come in threes per id: an init forward (AIF or DIF), a tick forward (ATF
    /// or DTF) and a reset forward (ARF or DRF), with A for actions and D for decorators. 27 ids
    /// give 81 fields. A null field makes TickAgent or ResetAgent fall back to the agent.
    /// </summary>
    TickForward AIFFly = null;
    TickForward ATFFly = null;
    ResetForward ARFFly = null;
    TickForward AIFStartAnimation = null;
    TickForward ATFStartAnimation = null;
    ResetForward ARFStartAnimation = null;
    TickForward AIFJump = null;
    TickForward ATFJump = null;
    ResetForward ARFJump = null;
    TickForward AIFDragonSeekTarget = null;
    TickForward ATFDragonSeekTarget = null;
    ResetForward ARFDragonSeekTarget = null;
    TickForward AIFSeekTarget = null;
    TickForward ATFSeekTarget = null;
    ResetForward ARFSeekTarget = null;
    TickForward AIFStopFlying = null;
    TickForward ATFStopFlying = null;
    ResetForward ARFStopFlying = null;
    TickForward AIFStop = null;
    TickForward ATFStop = null;
    ResetForward ARFStop = null;
    TickForward AIFWait = null;
    TickForward ATFWait = null;
    ResetForward ARFWait = null;
    TickForward AIFDieEffect = null;
    TickForward ATFDieEffect = null;
    ResetForward ARFDieEffect = null;
    TickForward AIFNotifyDeath = null;
    TickForward ATFNotifyDeath = null;
    ResetForward ARFNotifyDeath = null;
    TickForward AIFAdjustExperience = null;
    TickForward ATFAdjustExperience = null;
    ResetForward ARFAdjustExperience = null;
    TickForward AIFDestroy = null;
    TickForward ATFDestroy = null;
    ResetForward ARFDestroy = null;
    TickForward AIFEnableBreath = null;
    TickForward ATFEnableBreath = null;
    ResetForward ARFEnableBreath = null;
    TickForward AIFAttack = null;
    TickForward ATFAttack = null;
    ResetForward ARFAttack = null;
    TickForward AIFEvadeTarget = null;
    TickForward ATFEvadeTarget = null;
    ResetForward ARFEvadeTarget = null;
    TickForward AIFFlyRandomDir = null;
    TickForward ATFFlyRandomDir = null;
    ResetForward ARFFlyRandomDir = null;
    TickForward AIFFlyRandomDirHorisontal = null;
    TickForward ATFFlyRandomDirHorisontal = null;
    ResetForward ARFFlyRandomDirHorisontal = null;
    /// <summary>
    /// Decorator forwards follow the same triple layout as the action forwards above; TickAgent
    /// treats both kinds identically, and only the callers in TickN give decorator results their
    /// meaning.
    /// </summary>
    TickForward DIFIfNotFlying = null;
    TickForward DTFIfNotFlying = null;
    ResetForward DRFIfNotFlying = null;
    TickForward DIFIfFlying = null;
    TickForward DTFIfFlying = null;
    ResetForward DRFIfFlying = null;
    TickForward DIFIfTargetHigh = null;
    TickForward DTFIfTargetHigh = null;
    ResetForward DRFIfTargetHigh = null;
    TickForward DIFIfGrounded = null;
    TickForward DTFIfGrounded = null;
    ResetForward DRFIfGrounded = null;
    TickForward DIFDuration = null;
    TickForward DTFDuration = null;
    ResetForward DRFDuration = null;
    TickForward DIFIfRandom = null;
    TickForward DTFIfRandom = null;
    ResetForward DRFIfRandom = null;
    TickForward DIFWhileAlive = null;
    TickForward DTFWhileAlive = null;
    ResetForward DRFWhileAlive = null;
    TickForward DIFWhileNotCreative = null;
    TickForward DTFWhileNotCreative = null;
    ResetForward DRFWhileNotCreative = null;
    TickForward DIFWhileTargetNotInRange = null;
    TickForward DTFWhileTargetNotInRange = null;
    ResetForward DRFWhileTargetNotInRange = null;
    TickForward DIFWhileTargetInRange = null;
    TickForward DTFWhileTargetInRange = null;
    ResetForward DRFWhileTargetInRange = null;

    /// <summary>
    /// Cursor of the root sequence: the index, 0 to 2, of the child to tick next. Reaching 3
    /// finishes the sequence, which resets it to 0.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// Each rstN is set when node N is ticked and cleared when it is reset. ResetN returns early
    /// while it is false, so resetting a branch that never ran calls no ResetAgent and no subtree
    /// Reset.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    /// <summary>
    /// Each initN starts true so the first TickAgent for that leaf passes init=true and its init
    /// forward runs. It goes false once the leaf has run and reports Running, and its ResetN sets
    /// it true again.
    /// </summary>
    bool init1 = true;
    bool rst2 = false;
    bool init2 = true;
    /// <summary>
    /// Cursors of the inner two-child sequences (nodes 3, 5 and 9), each 0 or 1 while running.
    /// </summary>
    int idx3 = 0;
    bool rst3 = false;
    bool rst4 = false;
    bool init4 = true;
    int idx5 = 0;
    bool rst5 = false;
    bool rst6 = false;
    bool init6 = true;
    /// <summary>
    /// Each reference node owns its own subtree instance, created with this tree. ref7 and ref14
    /// are separate instances of the same class, so the two nodes keep independent progress.
    /// </summary>
    BTBehaviourLibraryPrehistoricT26 ref7 = new BTBehaviourLibraryPrehistoricT26();
    bool rst7 = false;
    bool rst8 = false;
    bool init8 = true;
    int idx9 = 0;
    bool rst9 = false;
    bool rst10 = false;
    bool init10 = true;
    /// <summary>
    /// Subtree for node 11, reached only when the IfNotFlying decorator at node 10 lets its child
    /// run.
    /// </summary>
    BTBehaviourLibraryPrehistoricT21 ref11 = new BTBehaviourLibraryPrehistoricT21();
    bool rst11 = false;
    bool rst12 = false;
    bool init12 = true;
    /// <summary>
    /// Subtree for node 13, under the IfFlying decorator at node 12.
    /// </summary>
    BTBehaviourLibraryPrehistoricT22 ref13 = new BTBehaviourLibraryPrehistoricT22();
    bool rst13 = false;
    BTBehaviourLibraryPrehistoricT26 ref14 = new BTBehaviourLibraryPrehistoricT26();
    bool rst14 = false;
    /// <summary>
    /// Subtree for node 15, the last child of the root sequence.
    /// </summary>
    BTBehaviourLibraryPrehistoricT23 ref15 = new BTBehaviourLibraryPrehistoricT23();
    bool rst15 = false;

    /// <summary>
    /// Builds the tree with no agent and no forwards bound; only Core.Init runs.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT18()
    {
        Core.Init();
    }

    /// <summary>
    /// Binds the tree to agent through base.Init. When reflectAgent is true it then calls
    /// ReflectForwards on the same agent object, so forwards are looked up on the agent itself.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT18(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        base.Init(agent);

        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT18(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Reports the action enum this tree's ids are drawn from.
    /// </summary>
    public override Type LibraryActions { get { return typeof(A); } }

    public override bool TickActive { get { return tickActive; } }

    /// <summary>
    /// Stored as the ContextType enum and exposed as int; the setter casts any int without checking
    /// it.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (C)value; } }

    /// <summary>
    /// Fixed at 3.0 for every instance; the class itself never reads it.
    /// </summary>
    public override float Frequency { get { return 3.0f; } }

    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked. For
    /// example, if Tick6 sets WhileTargetNotInRange and Tick8 later sets WhileTargetInRange,
    /// LastTicked holds WhileTargetInRange's value until another leaf is recorded.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (A)value; lastTicked = (int)lastTickedAction; } }

    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (D)value; lastTicked = (int)lastTickedDecorator; } }

    public override float LastTickTime { get { return lastTickTime; } }

    /// <summary>
    /// Constant name, also returned by ToString.
    /// </summary>
    public override string Name { get { return "FLYING/EldriarBehaviour"; } }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Exposes the node number stored by SetActiveComponent.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// Exposes the init flag of the latest TickAgent dispatch.
    /// </summary>
    public override bool TickInit { get { return init; } }

    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    /// <summary>
    /// Fixed values reported to the runtime; nothing in this class computes or reads them.
    /// </summary>
    public override int DataSize { get { return 1413; } }

    public override bool DebugAvailable { get { return false; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Always reports true; the setter discards whatever is assigned.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }

    /// <summary>
    /// Records which node is running and, for the reference nodes 7, 11, 13, 14 and 15, publishes
    /// that node's subtree through ActiveReferenceTree. Any other node clears it. A new reference
    /// node needs a case here, or ActiveReferenceTree would stay null while it runs.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id)
        {
            case 7:
                activeReferenceTree = ref7;
                return;

            case 11:
                activeReferenceTree = ref11;
                return;

            case 13:
                activeReferenceTree = ref13;
                return;

            case 14:
                activeReferenceTree = ref14;
                return;

            case 15:
                activeReferenceTree = ref15;
                return;

            default:
                activeReferenceTree = null;
                return;
        }
    }

    /// <summary>
    /// Walks the tree once from the root. It marks the tick active, publishes agent and data,
    /// stamps the time, runs Tick0, and then clears agent and data again. Nodes run during the walk
    /// can call Reset. That call only sets resetRequest, and the real reset runs below, after
    /// tickActive is false. The returned result is still the one the walk produced.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // The caller's sender, not this tree, is passed down, so every leaf dispatch and reference
        // node uses that sender's TickAgent, ActiveAgent and ActiveData.
        BehaveResult result = Tick0(sender);
        // Agent and data are cleared before the deferred reset so they are never left set after
        // Tick returns; Reset publishes its own copies.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs the deferred reset with the same agent, sender and data this tick received.
        if (resetRequest)
            Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Resets the whole tree. During a tick it only sets resetRequest and returns, and Tick
    /// finishes the job. Otherwise it publishes agent and data so reset forwards and subtree resets
    /// can read them, runs Reset0, and clears the last-ticked action, decorator and context. Reset0
    /// does nothing unless the root was ticked since its last reset.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // The request flag is cleared before resetting, so a deferred reset is carried out once.
        resetRequest = false;

        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;

        lastTickedAction = A.Unknown;
        lastTickedDecorator = D.Unknown;
        activeContext = C.Unknown;
    }

    /// <summary>
    /// Runs the action or decorator with the given id. Per id: when init is true and an init
    /// forward exists and returns Failure, the result is Failure and no tick forward runs. Any
    /// other init result is dropped, and the tick forward runs in the same call. With no tick
    /// forward, sender.ActiveAgent.Tick(sender) decides. Example: id 6 with init true, an init
    /// forward returning Success and no tick forward gives the agent's own Tick result.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Every branch of the switch assigns result, so this default is never returned as is.
        BehaveResult result = BehaveResult.Success;
        // Published before the switch so that forwards, which are handed the sender, can read
        // ActiveID, TickInit and the parameters while they run.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            // Case ids match the pairs ReflectForwards registers, for example 8 with FlyAction;
            // changing an id means changing it here, in ResetAgent, in the three SetXForward
            // switches and in ReflectForwards.
            case 8:
                if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFFly != null)
                    result = ATFFly(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 17:
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 11:
                if(init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFJump != null)
                    result = ATFJump(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 5:
                if(init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFDragonSeekTarget != null)
                    result = ATFDragonSeekTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 15:
                if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFSeekTarget != null)
                    result = ATFSeekTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 19:
                if(init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFStopFlying != null)
                    result = ATFStopFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 18:
                if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 20:
                if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 4:
                if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFDieEffect != null)
                    result = ATFDieEffect(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 13:
                if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFNotifyDeath != null)
                    result = ATFNotifyDeath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 1:
                if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFAdjustExperience != null)
                    result = ATFAdjustExperience(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 3:
                if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFDestroy != null)
                    result = ATFDestroy(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 6:
                // Id 6 is the action that Tick1 dispatches, with the string parameter "false" and
                // float 0.
                if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFEnableBreath != null)
                    result = ATFEnableBreath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 2:
                if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFAttack != null)
                    result = ATFAttack(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 7:
                if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFEvadeTarget != null)
                    result = ATFEvadeTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 9:
                if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFFlyRandomDir != null)
                    result = ATFFlyRandomDir(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 10:
                if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFFlyRandomDirHorisontal != null)
                    result = ATFFlyRandomDirHorisontal(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            // This class's own nodes dispatch only ids 6, 24, 26, 29, 31, 33 and 34; the other
            // cases serve any dispatch that reaches this tree as sender. Decorators go through the
            // same three steps as actions, and only the TickN callers treat their Success, Failure
            // and Running differently.
            case 26:
                if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFIfNotFlying != null)
                    result = DTFIfNotFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 24:
                if(init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFIfFlying != null)
                    result = DTFIfFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 28:
                if(init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFIfTargetHigh != null)
                    result = DTFIfTargetHigh(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 25:
                if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFIfGrounded != null)
                    result = DTFIfGrounded(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 23:
                if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFDuration != null)
                    result = DTFDuration(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 27:
                if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFIfRandom != null)
                    result = DTFIfRandom(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            // Id 29 is the WhileAlive decorator that guards the main branch in Tick2.
            case 29:
                if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFWhileAlive != null)
                    result = DTFWhileAlive(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 31:
                if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFWhileNotCreative != null)
                    result = DTFWhileNotCreative(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            // Ids 34 and 33 are the two range decorators ticked by Tick6 and Tick8, both with
            // float parameter 30.
            case 34:
                if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFWhileTargetNotInRange != null)
                    result = DTFWhileTargetNotInRange(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            case 33:
                if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFWhileTargetInRange != null)
                    result = DTFWhileTargetInRange(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;

            // An id outside the 27 known ones is logged with its value and fails the node instead
            // of reaching the agent.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Dispatch state is cleared so ActiveID reads -1 between dispatches.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Resets the action or decorator with the given id. If that id has a reset forward, the
    /// forward runs and the method returns straight away. For any other id, including ids this tree
    /// does not know, control falls through to sender.ActiveAgent.Reset(sender), and no error is
    /// logged.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Published like in TickAgent so a reset forward can read the id and parameters the node
        // was reset with.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            case 8:
                if(ARFFly != null)
                {
                    ARFFly(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 17:
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 11:
                if(ARFJump != null)
                {
                    ARFJump(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 5:
                if(ARFDragonSeekTarget != null)
                {
                    ARFDragonSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 15:
                if(ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 19:
                if(ARFStopFlying != null)
                {
                    ARFStopFlying(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 18:
                if(ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 20:
                if(ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 4:
                if(ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 13:
                if(ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 1:
                if(ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 3:
                if(ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 6:
                if(ARFEnableBreath != null)
                {
                    ARFEnableBreath(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 2:
                if(ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 7:
                if(ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 9:
                if(ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 10:
                if(ARFFlyRandomDirHorisontal != null)
                {
                    ARFFlyRandomDirHorisontal(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 26:
                if(DRFIfNotFlying != null)
                {
                    DRFIfNotFlying(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 24:
                if(DRFIfFlying != null)
                {
                    DRFIfFlying(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 28:
                if(DRFIfTargetHigh != null)
                {
                    DRFIfTargetHigh(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 25:
                if(DRFIfGrounded != null)
                {
                    DRFIfGrounded(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 23:
                if(DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 27:
                if(DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 29:
                if(DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 31:
                if(DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 34:
                if(DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 33:
                if(DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;

        }
        // Fallback when no reset forward is registered: the sender's agent resets itself.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores init as the init forward for id, replacing any earlier one; passing null removes it
    /// so TickAgent skips the init step. It returns false, and changes nothing, for an id outside
    /// the 27 known ones.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
            case 8:
                AIFFly = init;
                break;

            case 17:
                AIFStartAnimation = init;
                break;

            case 11:
                AIFJump = init;
                break;

            case 5:
                AIFDragonSeekTarget = init;
                break;

            case 15:
                AIFSeekTarget = init;
                break;

            case 19:
                AIFStopFlying = init;
                break;

            case 18:
                AIFStop = init;
                break;

            case 20:
                AIFWait = init;
                break;

            case 4:
                AIFDieEffect = init;
                break;

            case 13:
                AIFNotifyDeath = init;
                break;

            case 1:
                AIFAdjustExperience = init;
                break;

            case 3:
                AIFDestroy = init;
                break;

            case 6:
                AIFEnableBreath = init;
                break;

            case 2:
                AIFAttack = init;
                break;

            case 7:
                AIFEvadeTarget = init;
                break;

            case 9:
                AIFFlyRandomDir = init;
                break;

            case 10:
                AIFFlyRandomDirHorisontal = init;
                break;

            case 26:
                DIFIfNotFlying = init;
                break;

            case 24:
                DIFIfFlying = init;
                break;

            case 28:
                DIFIfTargetHigh = init;
                break;

            case 25:
                DIFIfGrounded = init;
                break;

            case 23:
                DIFDuration = init;
                break;

            case 27:
                DIFIfRandom = init;
                break;

            case 29:
                DIFWhileAlive = init;
                break;

            case 31:
                DIFWhileNotCreative = init;
                break;

            case 34:
                DIFWhileTargetNotInRange = init;
                break;

            case 33:
                DIFWhileTargetInRange = init;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Stores tick as the tick forward for id, replacing any earlier one; null makes TickAgent fall
    /// back to the agent's Tick. It returns false for unknown ids.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
            case 8:
                ATFFly = tick;
                break;

            case 17:
                ATFStartAnimation = tick;
                break;

            case 11:
                ATFJump = tick;
                break;

            case 5:
                ATFDragonSeekTarget = tick;
                break;

            case 15:
                ATFSeekTarget = tick;
                break;

            case 19:
                ATFStopFlying = tick;
                break;

            case 18:
                ATFStop = tick;
                break;

            case 20:
                ATFWait = tick;
                break;

            case 4:
                ATFDieEffect = tick;
                break;

            case 13:
                ATFNotifyDeath = tick;
                break;

            case 1:
                ATFAdjustExperience = tick;
                break;

            case 3:
                ATFDestroy = tick;
                break;

            case 6:
                ATFEnableBreath = tick;
                break;

            case 2:
                ATFAttack = tick;
                break;

            case 7:
                ATFEvadeTarget = tick;
                break;

            case 9:
                ATFFlyRandomDir = tick;
                break;

            case 10:
                ATFFlyRandomDirHorisontal = tick;
                break;

            case 26:
                DTFIfNotFlying = tick;
                break;

            case 24:
                DTFIfFlying = tick;
                break;

            case 28:
                DTFIfTargetHigh = tick;
                break;

            case 25:
                DTFIfGrounded = tick;
                break;

            case 23:
                DTFDuration = tick;
                break;

            case 27:
                DTFIfRandom = tick;
                break;

            case 29:
                DTFWhileAlive = tick;
                break;

            case 31:
                DTFWhileNotCreative = tick;
                break;

            case 34:
                DTFWhileTargetNotInRange = tick;
                break;

            case 33:
                DTFWhileTargetInRange = tick;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Stores reset as the reset forward for id, replacing any earlier one; null makes ResetAgent
    /// fall back to the agent's Reset. It returns false for unknown ids.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
            case 8:
                ARFFly = reset;
                break;

            case 17:
                ARFStartAnimation = reset;
                break;

            case 11:
                ARFJump = reset;
                break;

            case 5:
                ARFDragonSeekTarget = reset;
                break;

            case 15:
                ARFSeekTarget = reset;
                break;

            case 19:
                ARFStopFlying = reset;
                break;

            case 18:
                ARFStop = reset;
                break;

            case 20:
                ARFWait = reset;
                break;

            case 4:
                ARFDieEffect = reset;
                break;

            case 13:
                ARFNotifyDeath = reset;
                break;

            case 1:
                ARFAdjustExperience = reset;
                break;

            case 3:
                ARFDestroy = reset;
                break;

            case 6:
                ARFEnableBreath = reset;
                break;

            case 2:
                ARFAttack = reset;
                break;

            case 7:
                ARFEvadeTarget = reset;
                break;

            case 9:
                ARFFlyRandomDir = reset;
                break;

            case 10:
                ARFFlyRandomDirHorisontal = reset;
                break;

            case 26:
                DRFIfNotFlying = reset;
                break;

            case 24:
                DRFIfFlying = reset;
                break;

            case 28:
                DRFIfTargetHigh = reset;
                break;

            case 25:
                DRFIfGrounded = reset;
                break;

            case 23:
                DRFDuration = reset;
                break;

            case 27:
                DRFIfRandom = reset;
                break;

            case 29:
                DRFWhileAlive = reset;
                break;

            case 31:
                DRFWhileNotCreative = reset;
                break;

            case 34:
                DRFWhileTargetNotInRange = reset;
                break;

            case 33:
                DRFWhileTargetInRange = reset;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Registers forwards found on target, one call per id, through the three-argument
    /// ReflectForwards overload from Tree. A null target is ignored. Each name ends in Action or
    /// Decorator to match the two id groups.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target == null)
            return;

        // These id and name pairs are the only table linking numeric ids to names, and they must
        // stay in step with the TickAgent switch.
        ReflectForwards(target, 8, "FlyAction");
        ReflectForwards(target, 17, "StartAnimationAction");
        ReflectForwards(target, 11, "JumpAction");
        ReflectForwards(target, 5, "DragonSeekTargetAction");
        ReflectForwards(target, 15, "SeekTargetAction");
        ReflectForwards(target, 19, "StopFlyingAction");
        ReflectForwards(target, 18, "StopAction");
        ReflectForwards(target, 20, "WaitAction");
        ReflectForwards(target, 4, "DieEffectAction");
        ReflectForwards(target, 13, "NotifyDeathAction");
        ReflectForwards(target, 1, "AdjustExperienceAction");
        ReflectForwards(target, 3, "DestroyAction");
        ReflectForwards(target, 6, "EnableBreathAction");
        ReflectForwards(target, 2, "AttackAction");
        ReflectForwards(target, 7, "EvadeTargetAction");
        ReflectForwards(target, 9, "FlyRandomDirAction");
        ReflectForwards(target, 10, "FlyRandomDirHorisontalAction");
        ReflectForwards(target, 26, "IfNotFlyingDecorator");
        ReflectForwards(target, 24, "IfFlyingDecorator");
        ReflectForwards(target, 28, "IfTargetHighDecorator");
        ReflectForwards(target, 25, "IfGroundedDecorator");
        ReflectForwards(target, 23, "DurationDecorator");
        ReflectForwards(target, 27, "IfRandomDecorator");
        ReflectForwards(target, 29, "WhileAliveDecorator");
        ReflectForwards(target, 31, "WhileNotCreativeDecorator");
        ReflectForwards(target, 34, "WhileTargetNotInRangeDecorator");
        ReflectForwards(target, 33, "WhileTargetInRangeDecorator");
    }

    /// <summary>
    /// Hands each of the 81 forward fields, together with target, to Resources.ClearDelegate.
    /// Passing by ref lets the helper replace the field itself. It covers the same 27 ids as
    /// ReflectForwards.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFFly, target);
        Resources.ClearDelegate(ref ATFFly, target);
        Resources.ClearDelegate(ref ARFFly, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFJump, target);
        Resources.ClearDelegate(ref ATFJump, target);
        Resources.ClearDelegate(ref ARFJump, target);
        Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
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
        Resources.ClearDelegate(ref AIFEnableBreath, target);
        Resources.ClearDelegate(ref ATFEnableBreath, target);
        Resources.ClearDelegate(ref ARFEnableBreath, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Resources.ClearDelegate(ref DTFIfNotFlying, target);
        Resources.ClearDelegate(ref DRFIfNotFlying, target);
        Resources.ClearDelegate(ref DIFIfFlying, target);
        Resources.ClearDelegate(ref DTFIfFlying, target);
        Resources.ClearDelegate(ref DRFIfFlying, target);
        Resources.ClearDelegate(ref DIFIfTargetHigh, target);
        Resources.ClearDelegate(ref DTFIfTargetHigh, target);
        Resources.ClearDelegate(ref DRFIfTargetHigh, target);
        Resources.ClearDelegate(ref DIFIfGrounded, target);
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFIfRandom, target);
        Resources.ClearDelegate(ref DTFIfRandom, target);
        Resources.ClearDelegate(ref DRFIfRandom, target);
        Resources.ClearDelegate(ref DIFWhileAlive, target);
        Resources.ClearDelegate(ref DTFWhileAlive, target);
        Resources.ClearDelegate(ref DRFWhileAlive, target);
        Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
    }

    /// <summary>
    /// Root sequence over Tick1, Tick2 and Tick15. It advances at most one child per call: a
    /// child's Success moves idx0 on and returns Running unless that was the last child. Even if
    /// every child succeeds at once, three ticks are needed: tick 1 runs Tick1 and moves idx0 to 1,
    /// tick 2 runs Tick2 and moves it to 2, and tick 3 runs Tick15, reaches 3, resets and succeeds.
    /// Any Failure resets everything and fails.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        // Marks the root as needing a reset, so Reset0 below does real work.
        rst0 = true;
        SetActiveComponent(0);
        switch(idx0)
        {
            case 0:
                switch(Tick1(sender))
                {
                    case BehaveResult.Success:
                        idx0++;
                        // 3 is the child count; reaching it ends the sequence, and Reset0 puts
                        // idx0 back to 0 for the next run.
                        if(idx0 >= 3)
                        {
                            Reset0(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset0(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            case 1:
                switch(Tick2(sender))
                {
                    case BehaveResult.Success:
                        idx0++;
                        if(idx0 >= 3)
                        {
                            Reset0(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset0(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            case 2:
                switch(Tick15(sender))
                {
                    case BehaveResult.Success:
                        idx0++;
                        if(idx0 >= 3)
                        {
                            Reset0(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset0(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            // Any cursor value outside 0 to 2 is treated as a finished sequence.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Puts the root cursor back to 0 and resets all three children. Each child checks its own
    /// flag, so only children that actually ran do any work.
    /// </summary>
    void Reset0(Tree sender)
    {
        if(!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset15(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf that dispatches the EnableBreath action, id 6, with string "false" and float 0, and
    /// records it as the sender's last ticked action. init1 stays true unless the leaf reports
    /// Running, so the next call after a Running result is not an init call. A finished leaf is
    /// reset at once, which sets init1 true again and calls ResetAgent for id 6.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(6, init1, sender, "false", 0);
        sender.LastTickedAction = (int)A.EnableBreath;
        // Example: Running gives false, so the next tick skips the init forward; Success or
        // Failure gives true, and Reset1 would set it anyway.
        init1 = result != BehaveResult.Running;
        if(result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset1(Tree sender)
    {
        if(!rst1)
            return;
        init1 = true;
        sender.ResetAgent(6, sender, "false", 0);
        rst1 = false;
    }

    /// <summary>
    /// WhileAlive decorator (id 29) over Tick3. On decorator Success the child runs, and when the
    /// child finishes both reset and its result is returned. On decorator Failure the node resets
    /// and returns Success, so the root moves on to Tick15. On Running the child runs, but only the
    /// child is reset when it finishes, and the node keeps returning Running. The inner branch
    /// therefore starts over each tick while the decorator keeps running.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(29, init2, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)D.WhileAlive;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick3(sender))
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset2(sender);
                        return BehaveResult.Failure;
                }
                // The child is still running, so later calls pass init=false to the decorator
                // until the node is reset.
                init2 = false;
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset2(sender);
                // Decorator failure is reported upward as Success, so the parent sequence skips
                // this branch instead of failing.
                return BehaveResult.Success;

            default:
                switch(Tick3(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        // Only the child is reset, so Tick3 restarts from its first child on the
                        // next tick while this node and its decorator carry on.
                        Reset3(sender);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator through ResetAgent, with the same parameters it was ticked with, and
    /// then the child branch.
    /// </summary>
    void Reset2(Tree sender)
    {
        if(!rst2)
            return;
        init2 = true;
        sender.ResetAgent(29, sender, string.Empty, 0);
        Reset3(sender);
        rst2 = false;
    }

    /// <summary>
    /// Two-child sequence: Tick4, then Tick14 on a later tick, since a child's Success only moves
    /// idx3 and returns Running. Failure of either child resets the cursor and fails.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        switch(idx3)
        {
            case 0:
                switch(Tick4(sender))
                {
                    case BehaveResult.Success:
                        idx3++;
                        if(idx3 >= 2)
                        {
                            Reset3(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            case 1:
                switch(Tick14(sender))
                {
                    case BehaveResult.Success:
                        idx3++;
                        if(idx3 >= 2)
                        {
                            Reset3(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            default:
                Reset3(sender);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Resets the cursor and both children; each child is skipped if it never ran.
    /// </summary>
    void Reset3(Tree sender)
    {
        if(!rst3)
            return;
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }

    /// <summary>
    /// WhileNotCreative decorator (id 31) over Tick5, with the same three-way handling as Tick2. A
    /// Failure here returns Success, so Tick3 moves on to the subtree at node 14.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(31, init4, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)D.WhileNotCreative;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick5(sender))
                {
                    case BehaveResult.Success:
                        Reset4(sender);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset4(sender);
                        return BehaveResult.Failure;
                }
                init4 = false;
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Success;

            default:
                // While the decorator runs, a finished Tick5 is reset alone and starts again at
                // Tick6 next tick.
                switch(Tick5(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset5(sender);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Decorator reset first, then the child sequence.
    /// </summary>
    void Reset4(Tree sender)
    {
        if(!rst4)
            return;
        init4 = true;
        sender.ResetAgent(31, sender, string.Empty, 0);
        Reset5(sender);
        rst4 = false;
    }

    /// <summary>
    /// Two-child sequence: Tick6 (target not in range), then Tick8 (target in range), one child per
    /// tick.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        switch(idx5)
        {
            case 0:
                switch(Tick6(sender))
                {
                    case BehaveResult.Success:
                        idx5++;
                        if(idx5 >= 2)
                        {
                            Reset5(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset5(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            case 1:
                switch(Tick8(sender))
                {
                    case BehaveResult.Success:
                        idx5++;
                        if(idx5 >= 2)
                        {
                            Reset5(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset5(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Resets the cursor and both decorator children.
    /// </summary>
    void Reset5(Tree sender)
    {
        if(!rst5)
            return;
        idx5 = 0;
        Reset6(sender);
        Reset8(sender);
        rst5 = false;
    }

    /// <summary>
    /// WhileTargetNotInRange decorator (id 34), ticked with float parameter 30, over the subtree at
    /// node 7. A Failure returns Success so Tick5 goes on to Tick8.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(34, init6, sender, string.Empty, 30);
        sender.LastTickedDecorator = (int)D.WhileTargetNotInRange;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick7(sender))
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset6(sender);
                        return BehaveResult.Failure;
                }
                init6 = false;
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Success;

            default:
                // Running decorator: a finished subtree is reset so it starts over on the next
                // tick.
                switch(Tick7(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset7(sender);
                        break;
                }
                init6 = false;
                return BehaveResult.Running;
        }
    }

    void Reset6(Tree sender)
    {
        if(!rst6)
            return;
        init6 = true;
        // The reset uses the same float parameter 30 as the tick, so a reset forward sees matching
        // arguments.
        sender.ResetAgent(34, sender, string.Empty, 30);
        Reset7(sender);
        rst6 = false;
    }

    /// <summary>
    /// Runs the node-7 subtree with this walk's sender and the sender's published agent and data.
    /// Leaves inside it therefore dispatch through the same sender, and this only works during
    /// Tick. A finished subtree is reset at once, so it begins fresh the next time this node runs.
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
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
    /// Resets the subtree with the sender's agent and data, which Reset or Tick publish for the
    /// duration of the call.
    /// </summary>
    void Reset7(Tree sender)
    {
        if(!rst7)
            return;
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }

    /// <summary>
    /// WhileTargetInRange decorator (id 33), ticked and reset with float parameter 30, over the
    /// Tick9 sequence. A Failure returns Success, which finishes Tick5.
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(33, init8, sender, string.Empty, 30);
        sender.LastTickedDecorator = (int)D.WhileTargetInRange;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick9(sender))
                {
                    case BehaveResult.Success:
                        Reset8(sender);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset8(sender);
                        return BehaveResult.Failure;
                }
                init8 = false;
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Success;

            default:
                // Running decorator: a finished Tick9 is reset and begins again at Tick10 next
                // tick.
                switch(Tick9(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset9(sender);
                        break;
                }
                init8 = false;
                return BehaveResult.Running;
        }
    }

    void Reset8(Tree sender)
    {
        if(!rst8)
            return;
        init8 = true;
        sender.ResetAgent(33, sender, string.Empty, 30);
        Reset9(sender);
        rst8 = false;
    }

    /// <summary>
    /// Two-child sequence: the IfNotFlying branch, then the IfFlying branch on a later tick.
    /// Example: IfNotFlying fails, so Tick10 returns Success, idx9 becomes 1 and Running is
    /// returned; next tick IfFlying is checked.
    /// </summary>
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        switch(idx9)
        {
            case 0:
                switch(Tick10(sender))
                {
                    case BehaveResult.Success:
                        idx9++;
                        if(idx9 >= 2)
                        {
                            Reset9(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset9(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            case 1:
                switch(Tick12(sender))
                {
                    case BehaveResult.Success:
                        idx9++;
                        if(idx9 >= 2)
                        {
                            Reset9(sender);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;

                    case BehaveResult.Failure:
                        Reset9(sender);
                        return BehaveResult.Failure;
                }
                return BehaveResult.Running;

            default:
                Reset9(sender);
                return BehaveResult.Success;
        }
    }

    /// <summary>
    /// Resets the cursor and both guarded branches.
    /// </summary>
    void Reset9(Tree sender)
    {
        if(!rst9)
            return;
        idx9 = 0;
        Reset10(sender);
        Reset12(sender);
        rst9 = false;
    }

    /// <summary>
    /// IfNotFlying decorator (id 26) over the node-11 subtree; same three-way handling as the other
    /// decorators, with Failure meaning this branch is skipped as a Success.
    /// </summary>
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(26, init10, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)D.IfNotFlying;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick11(sender))
                {
                    case BehaveResult.Success:
                        Reset10(sender);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset10(sender);
                        return BehaveResult.Failure;
                }
                init10 = false;
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Success;

            default:
                // Running decorator: a finished subtree is reset so it runs afresh next tick.
                switch(Tick11(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset11(sender);
                        break;
                }
                init10 = false;
                return BehaveResult.Running;
        }
    }

    void Reset10(Tree sender)
    {
        if(!rst10)
            return;
        init10 = true;
        sender.ResetAgent(26, sender, string.Empty, 0);
        Reset11(sender);
        rst10 = false;
    }

    /// <summary>
    /// Runs the node-11 subtree with the sender's agent and data; its result passes straight up,
    /// and a finished subtree is reset right away.
    /// </summary>
    BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset11(Tree sender)
    {
        if(!rst11)
            return;
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }

    /// <summary>
    /// IfFlying decorator (id 24) over the node-13 subtree; a Failure returns Success, which
    /// completes the Tick9 sequence.
    /// </summary>
    BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent(24, init12, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)D.IfFlying;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick13(sender))
                {
                    case BehaveResult.Success:
                        Reset12(sender);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset12(sender);
                        return BehaveResult.Failure;
                }
                init12 = false;
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Success;

            default:
                // Running decorator: only the subtree is reset when it finishes.
                switch(Tick13(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset13(sender);
                        break;
                }
                init12 = false;
                return BehaveResult.Running;
        }
    }

    void Reset12(Tree sender)
    {
        if(!rst12)
            return;
        init12 = true;
        sender.ResetAgent(24, sender, string.Empty, 0);
        Reset13(sender);
        rst12 = false;
    }

    /// <summary>
    /// Runs the node-13 subtree; Success or Failure resets it and is returned unchanged.
    /// </summary>
    BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset13(Tree sender)
    {
        if(!rst13)
            return;
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    /// <summary>
    /// Runs the node-14 subtree, the second child of Tick3. It uses its own instance, separate from
    /// ref7's, so progress in one does not carry over to the other.
    /// </summary>
    BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
            case BehaveResult.Success:
                Reset14(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset14(Tree sender)
    {
        if(!rst14)
            return;
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }

    /// <summary>
    /// Runs the node-15 subtree, the root's last child; its Success completes the whole tree on
    /// this tick, and its Failure fails it.
    /// </summary>
    BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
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
    /// Resets the node-15 subtree only if it ran since its last reset.
    /// </summary>
    void Reset15(Tree sender)
    {
        if(!rst15)
            return;
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
}

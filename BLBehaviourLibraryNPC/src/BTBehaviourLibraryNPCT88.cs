/// <summary>
/// Runs a fixed behaviour tree for one agent: each Tick walks a root sequence of guarded branches
/// and keeps per-node progress in index, init and reset flags, so a node left Running picks up
/// again on the next tick. Leaf actions and decorators hold no logic of their own. They call
/// sender.TickAgent and sender.ResetAgent with a numeric ID and a float parameter, and TickAgent
/// dispatches that ID to delegates bound through the SetInitForward, SetTickForward and
/// SetResetForward methods or ReflectForwards, falling back to the agent's own Tick and Reset.
/// Seven branches are separate subtree objects held in ref fields, ticked and reset with the
/// sender's active agent and data. Tick and Reset keep activeAgent and activeData only while they
/// run, and a Reset requested during a tick waits until that tick returns. Every TickN sets its rst
/// flag and a component number, and every ResetN returns at once unless its flag is set, so a reset
/// only reaches nodes entered since the previous one.
/// </summary>
public class BTBehaviourLibraryNPCT88 : Behave.Runtime.Tree {
    /// <summary>
    /// Number of the node most recently entered. SetActiveComponent sets it at the top of each
    /// TickN, and it starts at -1. Tick does not clear it when it returns, so afterwards it names
    /// the last node visited. For example, it is 2 after a tick in which Tick1 went on to its child
    /// Tick2.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// ID being dispatched. TickAgent and ResetAgent set it on entry and put it back to -1 before
    /// every return, so -1 means no forward or agent call is in progress.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Float parameter and string parameter of the node being dispatched. They hold meaningful
    /// values only inside TickAgent or ResetAgent, and TickAgent sets them back to 0 and empty when
    /// it finishes.
    /// </summary>
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Agent and data passed to Tick or Reset. They hold those values only while that call runs and
    /// are both set back to null before it returns, so ActiveAgent and ActiveData read between
    /// ticks give null.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Context stored as the library's enum. ActiveContext casts any int in and out, and Reset puts
    /// it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    /// <summary>
    /// Subtree behind the current node when that node wraps one of the ref fields, otherwise null.
    /// SetActiveComponent keeps it in step with activeComponent.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Most recent action ID and decorator ID reported through the LastTicked setters. lastTicked
    /// holds whichever of the two was set last. Reset puts both enums back to Unknown but leaves
    /// lastTicked unchanged.
    /// </summary>
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is walking the nodes. Reset reads it to decide whether to run now or
    /// wait until the walk ends.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick. Tick carries out that reset after the walk, and
    /// Reset clears the flag when it runs.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the latest TickAgent call, exposed through TickInit. Unlike activeID and the
    /// parameters, TickAgent does not clear it on return.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// True until decorator node 1 first reports Running. It is passed to TickAgent, so the init
    /// forward for ID 30 runs only on the first tick after the node was reset. Reset1 sets it back
    /// to true.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Subtree object wrapped by node 2, the child of the first root guard. Tick2 ticks it and
    /// Reset2 resets it, each with the sender's active agent and data.
    /// </summary>
    private BTBehaviourLibraryNPCT98 ref2 = new BTBehaviourLibraryNPCT98();
    /// <summary>
    /// Init flag for node 3, which ticks decorator ID 27 with parameter 20.0. It follows the same
    /// rule as init1.
    /// </summary>
    private bool init3 = true;
    /// <summary>
    /// Subtree wrapped by node 4. It runs as the second step of sequence node 12, after node 17 has
    /// reported Success.
    /// </summary>
    private BTBehaviourLibraryNPCT96 ref4 = new BTBehaviourLibraryNPCT96();
    /// <summary>
    /// Init flag for node 5, which ticks decorator ID 27 with parameter 6.0.
    /// </summary>
    private bool init5 = true;
    /// <summary>
    /// Init flag for node 6, which ticks decorator ID 30 with parameter 6.0.
    /// </summary>
    private bool init6 = true;
    /// <summary>
    /// Init flag for node 8, which ticks decorator ID 19 with parameter 1.0.
    /// </summary>
    private bool init8 = true;
    /// <summary>
    /// While true, Tick9 asks the agent for a new priority choice. It turns false once the chosen
    /// child reports Running, so that choice is kept until Reset9 runs.
    /// </summary>
    private bool init9 = true;
    /// <summary>
    /// Subtree wrapped by node 10, the child of decorator node 8.
    /// </summary>
    private BTBehaviourLibraryNPCT92 ref10 = new BTBehaviourLibraryNPCT92();
    /// <summary>
    /// Init flag for node 11, which ticks decorator ID 19 with parameter 0.2.
    /// </summary>
    private bool init11 = true;
    /// <summary>
    /// Init flag for node 13, the one action node in this tree, which ticks ID 8.
    /// </summary>
    private bool init13 = true;
    /// <summary>
    /// Subtree wrapped by node 14, which Tick9 runs for PriorityOutput1.
    /// </summary>
    private BTBehaviourLibraryNPCT97 ref14 = new BTBehaviourLibraryNPCT97();
    /// <summary>
    /// A second instance of the same subtree type, wrapped by node 15 and run for PriorityOutput3.
    /// Because these are separate objects, the two priority branches keep separate running state.
    /// </summary>
    private BTBehaviourLibraryNPCT97 ref15 = new BTBehaviourLibraryNPCT97();
    /// <summary>
    /// Subtree wrapped by node 16, which Tick9 runs for PriorityOutput4.
    /// </summary>
    private BTBehaviourLibraryNPCT90 ref16 = new BTBehaviourLibraryNPCT90();
    /// <summary>
    /// Init flag for node 17, which ticks decorator ID 20 with parameter 0.6.
    /// </summary>
    private bool init17 = true;
    /// <summary>
    /// Subtree wrapped by node 19, the child of decorator node 17.
    /// </summary>
    private BTBehaviourLibraryNPCT95 ref19 = new BTBehaviourLibraryNPCT95();
    /// <summary>
    /// Forward delegates for the action IDs, three per ID. The AIF init forward runs only when the
    /// node's init flag is true, and a Failure from it fails the node. The ATF forward handles each
    /// tick, and the ARF forward handles reset. A null entry sends that step back to the agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFAttackWizard;
    private Behave.Runtime.TickForward ATFAttackWizard;
    private Behave.Runtime.ResetForward ARFAttackWizard;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFTeleportToTarget;
    private Behave.Runtime.TickForward ATFTeleportToTarget;
    private Behave.Runtime.ResetForward ARFTeleportToTarget;
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    /// <summary>
    /// Forward triples for decorator IDs 19, 26, 23, 30, 27 and 20. TickAgent and ResetAgent
    /// dispatch them exactly like the action forwards above.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    /// <summary>
    /// Step index of root sequence node 0: 0 runs Tick1 and 1 runs Tick3. Reset0 puts it back to 0.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Per-node flags: TickN sets rstN and ResetN clears it. Each ResetN returns at once while its
    /// flag is false, so ResetAgent and subtree Reset calls only go to nodes that ran since the
    /// last reset.
    /// </summary>
    private bool rst0 = false;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    /// <summary>
    /// Step index of sequence node 7, which runs Tick5 and then Tick6.
    /// </summary>
    private int idx7 = 0;
    private bool rst7 = false;
    private bool rst8 = false;
    /// <summary>
    /// Number of the child Tick9 picked (8, 14, 15 or 16), or 0 when no choice is held.
    /// </summary>
    private int idx9 = 0;
    private bool rst9 = false;
    private bool rst10 = false;
    private bool rst11 = false;
    /// <summary>
    /// Step index of sequence node 12, which runs Tick17 and then Tick4.
    /// </summary>
    private int idx12 = 0;
    private bool rst12 = false;
    private bool rst13 = false;
    private bool rst14 = false;
    private bool rst15 = false;
    private bool rst16 = false;
    private bool rst17 = false;
    /// <summary>
    /// Step index of sequence node 18, which runs Tick11 and then Tick12.
    /// </summary>
    private int idx18 = 0;
    private bool rst18 = false;
    private bool rst19 = false;
    /// <summary>
    /// Initialises the runtime core and the base tree for agent. When reflectAgent is true it then
    /// binds forwards from the agent object through ReflectForwards, which binds nothing for a null
    /// agent because it checks for null first.
    /// </summary>
    internal BTBehaviourLibraryNPCT88(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(((object)(agent)));
        }
    }
    /// <summary>
    /// Same as the two-argument constructor, with reflection on the agent turned on.
    /// </summary>
    internal BTBehaviourLibraryNPCT88(Behave.Runtime.IAgent agent) : 
            this(agent, true) {
    }
    /// <summary>
    /// Initialises only the runtime core. base.Init is not called here, so no agent is attached by
    /// this constructor.
    /// </summary>
    internal BTBehaviourLibraryNPCT88() {
        Behave.Runtime.Core.Init();
    }
    /// <summary>
    /// Enum type whose values name this library's action IDs.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
    public override bool TickActive {
        get {
            return tickActive;
        }
    }
    /// <summary>
    /// Context as an int for the base Tree. The setter casts the value straight to ContextType.
    /// </summary>
    public override int ActiveContext {
        get {
            return ((int)(activeContext));
        }
        set {
            activeContext = ((BLBehaviourLibraryNPC.ContextType)(value));
        }
    }
    /// <summary>
    /// Constant reported to the runtime as this tree's frequency.
    /// </summary>
    public override float Frequency {
        get {
            return 5f;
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
    public override Behave.Runtime.IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }
    public override object ActiveData {
        get {
            return activeData;
        }
    }
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }
    /// <summary>
    /// The setter also copies its int value into lastTicked, so LastTicked follows whichever of
    /// LastTickedAction and LastTickedDecorator was set most recently. For example, in one pass
    /// through Tick11 with this tree as sender, the decorator writes 19 and then child Tick13
    /// writes action 8, leaving LastTicked at 8.
    /// </summary>
    public override int LastTickedAction {
        get {
            return ((int)(lastTickedAction));
        }
        set {
            lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)(value));
            lastTicked = ((int)(lastTickedAction));
        }
    }
    /// <summary>
    /// Decorator counterpart of LastTickedAction. Setting it also overwrites lastTicked with the
    /// decorator's value.
    /// </summary>
    public override int LastTickedDecorator {
        get {
            return ((int)(lastTickedDecorator));
        }
        set {
            lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)(value));
            lastTicked = ((int)(lastTickedDecorator));
        }
    }
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }
    /// <summary>
    /// Fixed tree name, which ToString also returns.
    /// </summary>
    public override string Name {
        get {
            return "NPC/WizardAgressive";
        }
    }
    public override string ToString() {
        return Name;
    }
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }
    public override bool TickInit {
        get {
            return init;
        }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    public override int DataSize {
        get {
            return 606;
        }
    }
    /// <summary>
    /// This tree reports no debug support, and AssetData below supplies no bytes.
    /// </summary>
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
    /// Always reports true. The setter discards whatever value it is given.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Records the node number. For the seven nodes that wrap a subtree (2, 4, 10, 14, 15, 16 and
    /// 19) it points activeReferenceTree at the matching ref field. Any other number, including 0
    /// for the root, sets it to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
            case 2:
                activeReferenceTree = ref2;
                break;
            case 4:
                activeReferenceTree = ref4;
                break;
            case 10:
                activeReferenceTree = ref10;
                break;
            case 14:
                activeReferenceTree = ref14;
                break;
            case 15:
                activeReferenceTree = ref15;
                break;
            case 16:
                activeReferenceTree = ref16;
                break;
            case 19:
                activeReferenceTree = ref19;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }
    /// <summary>
    /// Runs one tick. It stores agent and data so nodes can read them back through
    /// sender.ActiveAgent and sender.ActiveData when the sender passed in is this tree. It then
    /// stamps the time, walks from node 0 and clears the per-tick state. The result is whatever
    /// Tick0 reports, which is Running while any step is still in progress.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset called during the walk only set resetRequest, and it is carried out here once
        // tickActive is false. This keeps node state from being cleared while Tick0 is still using
        // it, and the result already computed is still returned.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Resets every node entered since the last reset, starting at node 0, with agent and data
    /// available as the active values during the walk. Afterwards it sets the last-ticked enums and
    /// the context back to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Called during a tick, it only records the request, and Tick performs it once the walk is
        // over.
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
    /// Dispatches one action or decorator ID. The init forward runs first when init is true, and a
    /// Failure from it fails the node without calling the tick forward. Otherwise the result comes
    /// from the tick forward or, if none is bound, from the sender's active agent. The ID and
    /// parameters are visible to the callee only during the call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult t = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 13:
                // Example for ID 13: with init true and AIFStop returning Success or Running, the
                // result comes from ATFStop or the agent in the same call. If AIFStop returns
                // Failure, the result is Failure and ATFStop is not called. With init false,
                // AIFStop is skipped entirely.
                if (((init && ((AIFStop != null)) && Behave.Runtime.BehaveResult.Failure == AIFStop(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFStop != null)) {
                        t = ATFStop(sender);
                    }
                    else {
                        // With no tick forward bound, the sender's active agent ticks this ID
                        // itself.
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 12:
                if (((init && ((AIFStartAnimation != null)) && Behave.Runtime.BehaveResult.Failure == AIFStartAnimation(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFStartAnimation != null)) {
                        t = ATFStartAnimation(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 16:
                if (((init && ((AIFWait != null)) && Behave.Runtime.BehaveResult.Failure == AIFWait(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFWait != null)) {
                        t = ATFWait(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 17:
                if (((init && ((AIFWalkRandomDir != null)) && Behave.Runtime.BehaveResult.Failure == AIFWalkRandomDir(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFWalkRandomDir != null)) {
                        t = ATFWalkRandomDir(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 4:
                if (((init && ((AIFAttackWizard != null)) && Behave.Runtime.BehaveResult.Failure == AIFAttackWizard(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFAttackWizard != null)) {
                        t = ATFAttackWizard(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 7:
                if (((init && ((AIFEvadeTarget != null)) && Behave.Runtime.BehaveResult.Failure == AIFEvadeTarget(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFEvadeTarget != null)) {
                        t = ATFEvadeTarget(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 14:
                if (((init && ((AIFTeleportToTarget != null)) && Behave.Runtime.BehaveResult.Failure == AIFTeleportToTarget(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFTeleportToTarget != null)) {
                        t = ATFTeleportToTarget(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 8:
                if (((init && ((AIFLookAtTarget != null)) && Behave.Runtime.BehaveResult.Failure == AIFLookAtTarget(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((ATFLookAtTarget != null)) {
                        t = ATFLookAtTarget(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 19:
                if (((init && ((DIFDuration != null)) && Behave.Runtime.BehaveResult.Failure == DIFDuration(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((DTFDuration != null)) {
                        t = DTFDuration(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 26:
                if (((init && ((DIFWhileNotHealth != null)) && Behave.Runtime.BehaveResult.Failure == DIFWhileNotHealth(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((DTFWhileNotHealth != null)) {
                        t = DTFWhileNotHealth(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 23:
                if (((init && ((DIFWhileHealth != null)) && Behave.Runtime.BehaveResult.Failure == DIFWhileHealth(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((DTFWhileHealth != null)) {
                        t = DTFWhileHealth(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 30:
                if (((init && ((DIFWhileTargetNotInRange != null)) && Behave.Runtime.BehaveResult.Failure == DIFWhileTargetNotInRange(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((DTFWhileTargetNotInRange != null)) {
                        t = DTFWhileTargetNotInRange(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 27:
                if (((init && ((DIFWhileTargetInRange != null)) && Behave.Runtime.BehaveResult.Failure == DIFWhileTargetInRange(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((DTFWhileTargetInRange != null)) {
                        t = DTFWhileTargetInRange(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 20:
                if (((init && ((DIFIfRandom != null)) && Behave.Runtime.BehaveResult.Failure == DIFIfRandom(sender)))) {
                    t = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((DTFIfRandom != null)) {
                        t = DTFIfRandom(sender);
                    }
                    else {
                        t = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            default:
                // Accepts only the 14 IDs that ReflectForwards binds. Any other ID is logged and
                // fails.
                Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                t = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Cleared on every path, so the ID and parameters only hold values during the call. The
        // init field is left as it was.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return t;
    }
    /// <summary>
    /// Resets one ID. A bound reset forward is called in place of the agent's Reset. With no
    /// forward bound, or for an ID without a case, the sender's active agent does the reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 13:
                // This early return skips the agent reset below, so a bound reset forward fully
                // replaces it.
                if ((ARFStop != null)) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if ((ARFStartAnimation != null)) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 16:
                if ((ARFWait != null)) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if ((ARFWalkRandomDir != null)) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 4:
                if ((ARFAttackWizard != null)) {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 7:
                if ((ARFEvadeTarget != null)) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 14:
                if ((ARFTeleportToTarget != null)) {
                    ARFTeleportToTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if ((ARFLookAtTarget != null)) {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if ((DRFDuration != null)) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 26:
                if ((DRFWhileNotHealth != null)) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                if ((DRFWhileHealth != null)) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 30:
                if ((DRFWhileTargetNotInRange != null)) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27:
                if ((DRFWhileTargetInRange != null)) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 20:
                if ((DRFIfRandom != null)) {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset forward is bound for the ID, and also for any ID that has no case
        // above.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Stores init as the init forward for the ID and returns true. Unknown IDs change nothing and
    /// return false. Passing null unbinds the forward, after which TickAgent skips the init step
    /// for that ID.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 13:
                AIFStop = init;
                break;
            case 12:
                AIFStartAnimation = init;
                break;
            case 16:
                AIFWait = init;
                break;
            case 17:
                AIFWalkRandomDir = init;
                break;
            case 4:
                AIFAttackWizard = init;
                break;
            case 7:
                AIFEvadeTarget = init;
                break;
            case 14:
                AIFTeleportToTarget = init;
                break;
            case 8:
                AIFLookAtTarget = init;
                break;
            case 19:
                DIFDuration = init;
                break;
            case 26:
                DIFWhileNotHealth = init;
                break;
            case 23:
                DIFWhileHealth = init;
                break;
            case 30:
                DIFWhileTargetNotInRange = init;
                break;
            case 27:
                DIFWhileTargetInRange = init;
                break;
            case 20:
                DIFIfRandom = init;
                break;
            default:
                return (false);
        }
        return (true);
    }
    /// <summary>
    /// Binds the per-tick forward for the ID and returns true. Unknown IDs return false. A null
    /// forward sends ticks of that ID back to the sender's active agent.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 13:
                ATFStop = tick;
                break;
            case 12:
                ATFStartAnimation = tick;
                break;
            case 16:
                ATFWait = tick;
                break;
            case 17:
                ATFWalkRandomDir = tick;
                break;
            case 4:
                ATFAttackWizard = tick;
                break;
            case 7:
                ATFEvadeTarget = tick;
                break;
            case 14:
                ATFTeleportToTarget = tick;
                break;
            case 8:
                ATFLookAtTarget = tick;
                break;
            case 19:
                DTFDuration = tick;
                break;
            case 26:
                DTFWhileNotHealth = tick;
                break;
            case 23:
                DTFWhileHealth = tick;
                break;
            case 30:
                DTFWhileTargetNotInRange = tick;
                break;
            case 27:
                DTFWhileTargetInRange = tick;
                break;
            case 20:
                DTFIfRandom = tick;
                break;
            default:
                return (false);
        }
        return (true);
    }
    /// <summary>
    /// Binds the reset forward for the ID, returning false for unknown IDs as the other two setters
    /// do. A null forward sends resets back to the agent.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 13:
                ARFStop = reset;
                break;
            case 12:
                ARFStartAnimation = reset;
                break;
            case 16:
                ARFWait = reset;
                break;
            case 17:
                ARFWalkRandomDir = reset;
                break;
            case 4:
                ARFAttackWizard = reset;
                break;
            case 7:
                ARFEvadeTarget = reset;
                break;
            case 14:
                ARFTeleportToTarget = reset;
                break;
            case 8:
                ARFLookAtTarget = reset;
                break;
            case 19:
                DRFDuration = reset;
                break;
            case 26:
                DRFWhileNotHealth = reset;
                break;
            case 23:
                DRFWhileHealth = reset;
                break;
            case 30:
                DRFWhileTargetNotInRange = reset;
                break;
            case 27:
                DRFWhileTargetInRange = reset;
                break;
            case 20:
                DRFIfRandom = reset;
                break;
            default:
                return (false);
        }
        return (true);
    }
    /// <summary>
    /// For a non-null target, passes each of the 14 IDs with a name string to the base
    /// ReflectForwards overload. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if ((target != null)) {
            ReflectForwards(target, 13, "StopAction");
            ReflectForwards(target, 12, "StartAnimationAction");
            ReflectForwards(target, 16, "WaitAction");
            ReflectForwards(target, 17, "WalkRandomDirAction");
            ReflectForwards(target, 4, "AttackWizardAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
            ReflectForwards(target, 14, "TeleportToTargetAction");
            ReflectForwards(target, 8, "LookAtTargetAction");
            ReflectForwards(target, 19, "DurationDecorator");
            ReflectForwards(target, 26, "WhileNotHealthDecorator");
            ReflectForwards(target, 23, "WhileHealthDecorator");
            ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 20, "IfRandomDecorator");
        }
    }
    /// <summary>
    /// Passes each of the 42 forward fields (init, tick and reset for each of the 14 IDs) by
    /// reference to Resources.ClearDelegate, together with target.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
    }
    /// <summary>
    /// Root sequence: step 0 is guard node 1 (ID 30, parameter 20.0) and step 1 is guard node 3 (ID
    /// 27, parameter 20.0). A step that succeeds only advances idx0 and reports Running, so the
    /// next step starts on the next tick. Example: on tick 1 Tick1 succeeds, idx0 becomes 1 and the
    /// result is Running. On tick 2 Tick3 succeeds, idx0 becomes 2, which reaches the limit, so
    /// Reset0 runs and the result is Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        switch (idx0) {
            case 0:
                Behave.Runtime.BehaveResult result1 = Tick1(sender);
                if ((result1 == Behave.Runtime.BehaveResult.Success)) {
                    idx0 = (idx0 + 1);
                    if ((idx0 >= 2)) {
                        Reset0(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                // A Failure from either step resets the whole sequence, so the next tick starts
                // again at step 0.
                if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        case 1:
                Behave.Runtime.BehaveResult result2 = Tick3(sender);
                if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                    idx0 = (idx0 + 1);
                    if ((idx0 >= 2)) {
                        Reset0(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        // An index outside 0 and 1 resets the sequence and reports Success.
        default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Puts the sequence back to step 0 and resets both children. The rst0 check makes a second
    /// call do nothing, for example when Tick0 already reset itself on completion and Reset is
    /// called afterwards.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if ((rst0 == false)) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }
    /// <summary>
    /// Decorator node for ID 30 with parameter 20.0, wrapping subtree node 2. Each tick first asks
    /// TickAgent for the decorator's result. Success runs the child and passes its result up.
    /// Failure resets the node and reports Success, so the root sequence moves on. Running still
    /// runs the child but reports Running whatever the child did.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // The decorator is evaluated on every tick. init1 is true only on the first tick since the
        // last Reset1, so the init forward for ID 30 runs once per activation of this node.
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(30, init1, sender, string.Empty, 20.0f);
        // Written on the sender after the call, so during TickAgent the sender still shows the
        // previously ticked decorator.
        sender.LastTickedDecorator = 30;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Behave.Runtime.BehaveResult result2 = Tick2(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            // Child still running under a passing decorator, so the node stays active and later
            // ticks skip the init step.
            init1 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        // A failing decorator ends this node with Success, not Failure.
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        {
            // Decorator still Running: the child is ticked anyway. If the child finished, only the
            // child is reset, and the node keeps reporting Running. For example, with the
            // decorator Running and the subtree reporting Success, Reset2 resets ref2 and Tick1
            // returns Running, so ref2 is ticked again after that reset on the next tick.
            Behave.Runtime.BehaveResult result2 = Tick2(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset2(sender);
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset2(sender);
            }
            init1 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init1, asks the sender to reset ID 30 with the same 20.0 used for ticking, then
    /// resets the child. It runs whenever the node ends, whether on its own or from a parent's
    /// reset, so the reset forward for ID 30 is called in both cases.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if ((rst1 == false)) {
            return;
        }
        init1 = true;
        sender.ResetAgent(30, sender, string.Empty, 20.0f);
        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Wraps subtree ref2, ticking it with the sender's active agent, the sender itself and the
    /// sender's active data. On Success or Failure, Reset2 runs before the result is passed up.
    /// Running is passed up unchanged.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result1 = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref2 only if Tick2 ran since the last reset, passing the sender's active agent and
    /// data.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if ((rst2 == false)) {
            return;
        }
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }
    /// <summary>
    /// Second root step: decorator ID 27 with parameter 20.0, wrapping sequence node 7, with the
    /// same Success, Failure and Running rules as Tick1. Node 5 also ticks ID 27, with 6.0, so both
    /// nodes reach the same forwards and differ in the float parameter they pass.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(27, init3, sender, string.Empty, 20.0f);
        sender.LastTickedDecorator = 27;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Behave.Runtime.BehaveResult result2 = Tick7(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            init3 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        // A failing guard ends this step with Success, and since this is the last root step, that
        // completes the root sequence.
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        {
            // Guard still Running: sequence node 7 keeps being ticked. When it finishes, Reset7
            // returns idx7 to 0, so the sequence begins again at Tick5 on the next tick.
            Behave.Runtime.BehaveResult result2 = Tick7(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset7(sender);
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset7(sender);
            }
            init3 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init3, resets ID 27 with parameter 20.0 through the sender, then resets sequence
    /// node 7.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if ((rst3 == false)) {
            return;
        }
        init3 = true;
        sender.ResetAgent(27, sender, string.Empty, 20.0f);
        Reset7(sender);
        rst3 = false;
    }
    /// <summary>
    /// Second step of sequence node 12, reached only after node 17 reports Success. It ticks ref4
    /// with the sender's agent and data and resets ref4 once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result1 = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref4 only if Tick4 ran since the last reset.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if ((rst4 == false)) {
            return;
        }
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }
    /// <summary>
    /// First step of sequence node 7: decorator ID 27 with parameter 6.0, wrapping priority node 9.
    /// While this guard is Running, each finished choice of node 9 is reset, which sets init9 back
    /// to true, so a new priority choice is made on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(27, init5, sender, string.Empty, 6.0f);
        sender.LastTickedDecorator = 27;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Behave.Runtime.BehaveResult result2 = Tick9(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            init5 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        {
            // The child's result is not passed up here, because the Running decorator keeps the
            // node Running.
            Behave.Runtime.BehaveResult result2 = Tick9(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset9(sender);
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset9(sender);
            }
            init5 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init5, resets ID 27 with parameter 6.0, then resets priority node 9.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if ((rst5 == false)) {
            return;
        }
        init5 = true;
        sender.ResetAgent(27, sender, string.Empty, 6.0f);
        Reset9(sender);
        rst5 = false;
    }
    /// <summary>
    /// Second step of sequence node 7: decorator ID 30 with parameter 6.0, wrapping sequence node
    /// 18. It follows the same rules as Tick1, so a failing guard lets node 7 complete with
    /// Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(30, init6, sender, string.Empty, 6.0f);
        sender.LastTickedDecorator = 30;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Behave.Runtime.BehaveResult result2 = Tick18(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            init6 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        {
            Behave.Runtime.BehaveResult result2 = Tick18(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset18(sender);
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset18(sender);
            }
            init6 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init6, resets ID 30 with parameter 6.0, then resets sequence node 18.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
        if ((rst6 == false)) {
            return;
        }
        init6 = true;
        sender.ResetAgent(30, sender, string.Empty, 6.0f);
        Reset18(sender);
        rst6 = false;
    }
    /// <summary>
    /// Sequence of node 5 then node 6, one step per tick. For example, node 5 reports Success, so
    /// idx7 becomes 1 and the result is Running. On a later tick node 6 reports Success, idx7
    /// reaches 2, the sequence resets and the result is Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        switch (idx7) {
            case 0:
                Behave.Runtime.BehaveResult result1 = Tick5(sender);
                if ((result1 == Behave.Runtime.BehaveResult.Success)) {
                    idx7 = (idx7 + 1);
                    if ((idx7 >= 2)) {
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset7(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        case 1:
                Behave.Runtime.BehaveResult result2 = Tick6(sender);
                if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                    idx7 = (idx7 + 1);
                    if ((idx7 >= 2)) {
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset7(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        default:
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Returns idx7 to 0 and resets both steps. Each step's own rst check skips a step that was
    /// never entered.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if ((rst7 == false)) {
            return;
        }
        idx7 = 0;
        Reset5(sender);
        Reset6(sender);
        rst7 = false;
    }
    /// <summary>
    /// Decorator ID 19 with parameter 1.0, wrapping subtree node 10. Tick9 runs this node for
    /// PriorityOutput2. Node 11 also ticks ID 19, with 0.2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(19, init8, sender, string.Empty, 1.0f);
        sender.LastTickedDecorator = 19;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Behave.Runtime.BehaveResult result2 = Tick10(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            init8 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        {
            Behave.Runtime.BehaveResult result2 = Tick10(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset10(sender);
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset10(sender);
            }
            init8 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init8, resets ID 19 with parameter 1.0, then resets subtree node 10.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if ((rst8 == false)) {
            return;
        }
        init8 = true;
        sender.ResetAgent(19, sender, string.Empty, 1.0f);
        Reset10(sender);
        rst8 = false;
    }
    /// <summary>
    /// Priority selector. On its first tick since a reset, it asks the sender's agent to pick an
    /// output, passing the array as given, and stores the matching child node in idx9. Later ticks
    /// run that same child without asking again until it finishes or the node is reset, so a
    /// running choice is not replaced by another.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        if (init9) {
            // The returned int is cast to PriorityType. Output 1 maps to node 14, output 2 to node
            // 8, output 3 to node 15 and output 4 to node 16.
            switch (((BLBehaviourLibraryNPC.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 2, 1, 3})))) {
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
                    idx9 = 14;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3:
                    idx9 = 15;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
                    idx9 = 8;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4:
                    idx9 = 16;
                    break;
                // An Unknown or unlisted choice fails at once without calling Reset9, so init9
                // stays true and the next tick asks again.
                case BLBehaviourLibraryNPC.PriorityType.Unknown:
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }
        // Starts as Failure, so an idx9 with no case also fails the node.
        Behave.Runtime.BehaveResult result1 = Behave.Runtime.BehaveResult.Failure;
        switch (idx9) {
            case 8:
                result1 = Tick8(sender);
                break;
            case 14:
                result1 = Tick14(sender);
                break;
            case 15:
                result1 = Tick15(sender);
                break;
            case 16:
                result1 = Tick16(sender);
                break;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        // Only a Running child keeps the choice. init9 turns false, so the next tick skips
        // SelectTopPriority and resumes the same child.
        if ((result1 == Behave.Runtime.BehaveResult.Running)) {
            init9 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Restores init9 and clears idx9, then resets all four possible children. Each returns at once
    /// unless it was ticked, so in practice only the chosen one does any work.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender) {
        if ((rst9 == false)) {
            return;
        }
        init9 = true;
        idx9 = 0;
        Reset14(sender);
        Reset15(sender);
        Reset8(sender);
        Reset16(sender);
        rst9 = false;
    }
    /// <summary>
    /// Ticks ref10, the child of node 8, with the sender's agent and data, and resets it on Success
    /// or Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult result1 = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref10 only if Tick10 ran since the last reset.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender) {
        if ((rst10 == false)) {
            return;
        }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    /// <summary>
    /// First step of sequence node 18: decorator ID 19 with parameter 0.2, wrapping action node 13.
    /// It follows the same rules as Tick1, so a failing decorator lets node 18 move on to node 12.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(19, init11, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 19;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Behave.Runtime.BehaveResult result2 = Tick13(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            init11 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        {
            Behave.Runtime.BehaveResult result2 = Tick13(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset13(sender);
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset13(sender);
            }
            init11 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init11, resets ID 19 with parameter 0.2, then resets action node 13.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender) {
        if ((rst11 == false)) {
            return;
        }
        init11 = true;
        sender.ResetAgent(19, sender, string.Empty, 0.2f);
        Reset13(sender);
        rst11 = false;
    }
    /// <summary>
    /// Second step of node 18: a sequence of node 17 then subtree node 4, advancing one step per
    /// tick. Because node 17 reports Success whenever its decorator fails, node 4 is reached on the
    /// following tick either way, unless node 19 fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        switch (idx12) {
            case 0:
                Behave.Runtime.BehaveResult result1 = Tick17(sender);
                if ((result1 == Behave.Runtime.BehaveResult.Success)) {
                    idx12 = (idx12 + 1);
                    if ((idx12 >= 2)) {
                        Reset12(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset12(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        case 1:
                Behave.Runtime.BehaveResult result2 = Tick4(sender);
                if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                    idx12 = (idx12 + 1);
                    if ((idx12 >= 2)) {
                        Reset12(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset12(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        default:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Returns idx12 to 0 and resets node 17 and node 4.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
        if ((rst12 == false)) {
            return;
        }
        idx12 = 0;
        Reset17(sender);
        Reset4(sender);
        rst12 = false;
    }
    /// <summary>
    /// The one action node: ticks ID 8 with parameter 0 through the sender. Success or Failure
    /// resets the node, which also calls ResetAgent for ID 8, before the result is reported.
    /// Running clears init13, so the init forward for ID 8 is not run again until that reset.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(8, init13, sender, string.Empty, 0f);
        // Recorded on the sender after the call. This also updates LastTicked when the sender is
        // this tree.
        sender.LastTickedAction = 8;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        init13 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Restores init13 and asks the sender to reset ID 8 with parameter 0.
    /// </summary>
    private void Reset13(Behave.Runtime.Tree sender) {
        if ((rst13 == false)) {
            return;
        }
        init13 = true;
        sender.ResetAgent(8, sender, string.Empty, 0f);
        rst13 = false;
    }
    /// <summary>
    /// Ticks ref14, the PriorityOutput1 branch of node 9, and resets it once it reports Success or
    /// Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        Behave.Runtime.BehaveResult result1 = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref14 only if Tick14 ran since the last reset.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender) {
        if ((rst14 == false)) {
            return;
        }
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }
    /// <summary>
    /// Ticks ref15, the PriorityOutput3 branch, which is a separate instance of ref14's type, and
    /// resets it once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult result1 = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref15 only if Tick15 ran since the last reset.
    /// </summary>
    private void Reset15(Behave.Runtime.Tree sender) {
        if ((rst15 == false)) {
            return;
        }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
    /// <summary>
    /// Ticks ref16, the PriorityOutput4 branch, and resets it once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        Behave.Runtime.BehaveResult result1 = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref16 only if Tick16 ran since the last reset.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender) {
        if ((rst16 == false)) {
            return;
        }
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }
    /// <summary>
    /// Decorator ID 20 with parameter 0.6, wrapping subtree node 19. As with the other guards, a
    /// failing decorator reports Success, so sequence node 12 goes on to node 4 even when this
    /// branch did not run.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult result1 = sender.TickAgent(20, init17, sender, string.Empty, 0.6f);
        sender.LastTickedDecorator = 20;
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Behave.Runtime.BehaveResult result2 = Tick19(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            init17 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        // The Success here lets node 12 advance to node 4 on the next tick.
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        {
            Behave.Runtime.BehaveResult result2 = Tick19(sender);
            if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                Reset19(sender);
            }
            if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                Reset19(sender);
            }
            init17 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init17, resets ID 20 with parameter 0.6, then resets subtree node 19.
    /// </summary>
    private void Reset17(Behave.Runtime.Tree sender) {
        if ((rst17 == false)) {
            return;
        }
        init17 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.6f);
        Reset19(sender);
        rst17 = false;
    }
    /// <summary>
    /// Sequence of node 11 then node 12. A Failure from either step resets both and fails this
    /// node. Node 6 passes that Failure up while its own decorator reports Success, and turns it
    /// into Running while its decorator is Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        switch (idx18) {
            case 0:
                Behave.Runtime.BehaveResult result1 = Tick11(sender);
                if ((result1 == Behave.Runtime.BehaveResult.Success)) {
                    idx18 = (idx18 + 1);
                    if ((idx18 >= 2)) {
                        Reset18(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset18(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        case 1:
                Behave.Runtime.BehaveResult result2 = Tick12(sender);
                if ((result2 == Behave.Runtime.BehaveResult.Success)) {
                    idx18 = (idx18 + 1);
                    if ((idx18 >= 2)) {
                        Reset18(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
                if ((result2 == Behave.Runtime.BehaveResult.Failure)) {
                    Reset18(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        default:
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Returns idx18 to 0 and resets node 11 and node 12, which in turn reach node 13, node 17 and
    /// node 4 if they ran.
    /// </summary>
    private void Reset18(Behave.Runtime.Tree sender) {
        if ((rst18 == false)) {
            return;
        }
        idx18 = 0;
        Reset11(sender);
        Reset12(sender);
        rst18 = false;
    }
    /// <summary>
    /// Ticks ref19, the child of node 17, with the sender's agent and data, and resets it on
    /// Success or Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
        rst19 = true;
        SetActiveComponent(19);
        Behave.Runtime.BehaveResult result1 = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        if ((result1 == Behave.Runtime.BehaveResult.Success)) {
            Reset19(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result1 == Behave.Runtime.BehaveResult.Failure)) {
            Reset19(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets ref19 only if Tick19 ran since the last reset. This is the deepest point of the reset
    /// chain that starts at Reset0.
    /// </summary>
    private void Reset19(Behave.Runtime.Tree sender) {
        if ((rst19 == false)) {
            return;
        }
        ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst19 = false;
    }
}

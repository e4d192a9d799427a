/// <summary>
/// Runs a fixed behaviour tree for one agent. Tick walks nested node methods: sequences step
/// through their children by a stored index, decorators are evaluated by numeric id through
/// sender.TickAgent, and the leaves tick separate referenced Tree instances. TickAgent and
/// ResetAgent turn each id into a call to a registered init, tick or reset delegate, and hand the
/// call to sender.ActiveAgent when no delegate is registered. Per-node index, reset-pending and
/// init fields survive between ticks, so a Running branch resumes where it stopped. Delegates are
/// registered through the Set...Forward methods or by passing the agent to the constructor; a Reset
/// requested during a tick runs only after that tick returns.
/// </summary>
public class BTBehaviourLibraryDragonLordT26 : Behave.Runtime.Tree {
    /// <summary>
    /// Number of the node method most recently entered through SetActiveComponent, and -1 before
    /// the first tick. It is not restored when a node returns, so after a tick it names the last
    /// node entered rather than the root.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator whose TickAgent or ResetAgent call is in progress, read back
    /// through ActiveID. This lets a forward delegate tell which id invoked it. It goes back to -1
    /// when the call ends.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// This field and the float below hold the parameters of the TickAgent or ResetAgent call in
    /// progress, so a delegate can read them from the tree. TickAgent restores them to empty and 0
    /// before it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress on this instance. Both are set back to null
    /// when those calls finish, so ActiveAgent and ActiveData read null between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Referenced tree owned by the component set last. It is null whenever that component is not
    /// one of the four nodes that hold a referenced tree.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer of whichever of LastTickedAction or LastTickedDecorator was assigned most recently,
    /// because both setters write it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running the root node. Reset checks it to decide whether to run at
    /// once or to leave a request for Tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick. Tick checks it after the traversal has unwound and
    /// performs the reset at that point.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Context read and written as an int through ActiveContext. Reset returns it to Unknown.
    /// </summary>
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;

    /// <summary>
    /// Init flag of the current or latest TickAgent call, read back through TickInit. Unlike
    /// activeID, it keeps its last value after the call ends.
    /// </summary>
    private bool init;
    /// <summary>
    /// Both this field and the decorator field below start as Unknown, and Reset sets them back to
    /// Unknown. The node methods assign LastTickedDecorator on sender, so these fields change
    /// during a tick only when sender is this tree.
    /// </summary>
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    /// <summary>
    /// Each action id has three delegate slots. The AIF slot runs when TickAgent is called with
    /// init true, and a Failure from it fails the tick. The ATF slot supplies the result otherwise.
    /// The ARF slot replaces the agent reset in ResetAgent. A null slot makes TickAgent or
    /// ResetAgent fall back to sender.ActiveAgent for that step.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFJump;
    private Behave.Runtime.TickForward ATFJump;
    private Behave.Runtime.ResetForward ARFJump;
    private Behave.Runtime.TickForward AIFFly;
    private Behave.Runtime.TickForward ATFFly;
    private Behave.Runtime.ResetForward ARFFly;
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFStopFlying;
    private Behave.Runtime.TickForward ATFStopFlying;
    private Behave.Runtime.ResetForward ARFStopFlying;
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
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFFlyRandomDir;
    private Behave.Runtime.TickForward ATFFlyRandomDir;
    private Behave.Runtime.ResetForward ARFFlyRandomDir;
    private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
    private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward AIFAttackWizard;
    private Behave.Runtime.TickForward ATFAttackWizard;
    private Behave.Runtime.ResetForward ARFAttackWizard;
    private Behave.Runtime.TickForward AIFDragonSeekTarget;
    private Behave.Runtime.TickForward ATFDragonSeekTarget;
    private Behave.Runtime.ResetForward ARFDragonSeekTarget;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    /// <summary>
    /// The DIF, DTF and DRF slots play the same three roles for decorator ids. Of all the ids, the
    /// node methods below tick only decorators 30, 32, 35 and 34; no action id is ticked by this
    /// tree itself.
    /// </summary>
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    private Behave.Runtime.TickForward DIFIfNotFlying;
    private Behave.Runtime.TickForward DTFIfNotFlying;
    private Behave.Runtime.ResetForward DRFIfNotFlying;
    private Behave.Runtime.TickForward DIFIfFlying;
    private Behave.Runtime.TickForward DTFIfFlying;
    private Behave.Runtime.ResetForward DRFIfFlying;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFIfGrounded;
    private Behave.Runtime.TickForward DTFIfGrounded;
    private Behave.Runtime.ResetForward DRFIfGrounded;
    private Behave.Runtime.TickForward DIFIfTargetHigh;
    private Behave.Runtime.TickForward DTFIfTargetHigh;
    private Behave.Runtime.ResetForward DRFIfTargetHigh;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;

    /// <summary>
    /// Position in the two-step root sequence run by Tick0: 0 runs Tick1 and 1 runs Tick9. It
    /// survives between ticks so a Running step is resumed, and Reset0 puts it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Marks that Tick0 has run since its last reset. Reset0 returns at once while it is false, so
    /// a reset reaches only branches that have started, and a decorator's reset delegate is not
    /// called twice for one activation.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Passed as the init argument for decorator 30. It is true after construction and after
    /// Reset1, and becomes false once Tick1 has returned Running. The decorator's init delegate
    /// therefore runs only on the first tick of each activation.
    /// </summary>
    private bool init1 = true;
    private bool rst1;
    /// <summary>
    /// Position in the Tick2 sequence: 0 runs the decorator-32 node Tick3, and 1 runs the ref8 leaf
    /// Tick8.
    /// </summary>
    private int idx2;
    private bool rst2;
    /// <summary>
    /// Init argument for decorator 32. It follows the same true-until-Running rule as init1.
    /// </summary>
    private bool init3 = true;
    private bool rst3;
    /// <summary>
    /// Position in the Tick4 sequence: 0 runs the decorator-35 node Tick5, and 1 runs the
    /// decorator-34 node Tick7.
    /// </summary>
    private int idx4;
    private bool rst4;
    /// <summary>
    /// Init argument for decorator 35. It is restored to true by Reset5.
    /// </summary>
    private bool init5 = true;
    private bool rst5;
    /// <summary>
    /// Referenced tree ticked by leaf node 6, under decorator 35.
    /// </summary>
    private BTBehaviourLibraryDragonLordT38 ref6 = new BTBehaviourLibraryDragonLordT38();
    private bool rst6;
    /// <summary>
    /// Init argument for decorator 34. It is restored to true by Reset7.
    /// </summary>
    private bool init7 = true;
    private bool rst7;
    /// <summary>
    /// Second, separate instance of the same class as ref6, ticked by leaf node 8. The two leaves
    /// therefore keep independent progress.
    /// </summary>
    private BTBehaviourLibraryDragonLordT38 ref8 = new BTBehaviourLibraryDragonLordT38();
    private bool rst8;
    /// <summary>
    /// Referenced tree run as the second step of the root sequence, after the decorator-30 branch
    /// has finished with Success.
    /// </summary>
    private BTBehaviourLibraryDragonLordT31 ref9 = new BTBehaviourLibraryDragonLordT31();
    private bool rst9;
    /// <summary>
    /// Referenced tree ticked by leaf node 10, under decorator 34.
    /// </summary>
    private BTBehaviourLibraryDragonLordT37 ref10 = new BTBehaviourLibraryDragonLordT37();
    private bool rst10;

    /// <summary>
    /// Prepares the runtime core and initialises the base tree with the agent. When reflectAgent is
    /// true, it then offers the agent to ReflectForwards as the target for every id and name pair
    /// listed there.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT26(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();
        if (resetRequest) {
        }
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT26(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// Prepares the runtime core but neither calls base.Init with an agent nor reflects forwards.
    /// Every forward slot stays null until the Set...Forward methods or ReflectForwards fill it,
    /// and until then TickAgent and ResetAgent fall back to the agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT26() : base() {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Reports the action enum type used when LastTickedAction is converted to and from an int.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryDragonLord.ActionType);
        }
    }

    /// <summary>
    /// True only while Tick is inside the root node; see tickActive.
    /// </summary>
    public override bool TickActive {
        get {
            return tickActive;
        }
    }

    /// <summary>
    /// Converts between int and ContextType. A C# enum cast accepts any int, so a value outside the
    /// enum's members is stored unchanged.
    /// </summary>
    public override int ActiveContext {
        get {
            return ((int)(activeContext));
        }
        set {
            activeContext = ((BLBehaviourLibraryDragonLord.ContextType)(value));
        }
    }

    /// <summary>
    /// Constant value reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency {
        get {
            return 3f;
        }
    }

    /// <summary>
    /// -1 whenever no TickAgent or ResetAgent call is in progress on this instance.
    /// </summary>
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

    /// <summary>
    /// Non-null only during Tick or Reset. The node methods read it through sender, so it feeds the
    /// referenced trees and the agent fallbacks only when sender is this tree.
    /// </summary>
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

    /// <summary>
    /// Follows the most recent of the two setters below. Example: setting LastTickedDecorator to 30
    /// and then LastTickedAction to 3 leaves LastTicked at 3.
    /// </summary>
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }

    /// <summary>
    /// The setter stores the enum value and copies the same integer into lastTicked.
    /// </summary>
    public override int LastTickedAction {
        get {
            return ((int)(lastTickedAction));
        }
        set {
            lastTickedAction = ((BLBehaviourLibraryDragonLord.ActionType)(value));
            lastTicked = ((int)(lastTickedAction));
        }
    }

    /// <summary>
    /// The setter stores the enum value and also overwrites lastTicked. The node methods call it on
    /// sender after every decorator tick.
    /// </summary>
    public override int LastTickedDecorator {
        get {
            return ((int)(lastTickedDecorator));
        }
        set {
            lastTickedDecorator = ((BLBehaviourLibraryDragonLord.DecoratorType)(value));
            lastTicked = ((int)(lastTickedDecorator));
        }
    }

    /// <summary>
    /// Taken at the start of Tick, before any node runs. A Reset does not change it.
    /// </summary>
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }

    /// <summary>
    /// ToString returns this same constant.
    /// </summary>
    public override string Name {
        get {
            return "PHOENIX/PhoenixBehaviour";
        }
    }

    public override string ToString() {
        return Name;
    }

    /// <summary>
    /// Example: in a tick where decorator 30 fails, Tick0 enters component 0 and Tick1 enters
    /// component 1, and no deeper node is entered, so this reads 1 afterwards.
    /// </summary>
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }

    /// <summary>
    /// Init flag of the current or latest TickAgent call; it is not cleared when the call returns.
    /// </summary>
    public override bool TickInit {
        get {
            return init;
        }
    }

    /// <summary>
    /// Set together with ActiveComponent by SetActiveComponent, so it names the referenced tree of
    /// the last node entered, or null.
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }

    public override int DataSize {
        get {
            return 3910;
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
    /// Reports true whatever is assigned; the setter discards the value.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
            
        }
    }

    /// <summary>
    /// Records the node being entered and picks the referenced tree that node owns. Components 6
    /// and 8 map to the two separate ref6 and ref8 instances, 9 maps to ref9 and 10 to ref10, and
    /// any other component clears activeReferenceTree. Example: entering Tick5 sets component 5 and
    /// a null tree, and Tick6 then sets 6 and ref6.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
            case 6:
                {
                    activeReferenceTree = ref6;
                    break;
                }
            case 8:
                {
                    activeReferenceTree = ref8;
                    break;
                }
            case 9:
                {
                    activeReferenceTree = ref9;
                    break;
                }
            case 10:
                {
                    activeReferenceTree = ref10;
                    break;
                }
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Publishes the agent and data on this instance, records the tick time and runs the root node.
    /// tickActive is raised around Tick0 so that a Reset arriving during the traversal is recorded
    /// rather than carried out while the node methods still act on the index and flag fields.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // Tick0 receives sender rather than this. Decorator calls, ActiveAgent and ActiveData
        // inside the nodes are therefore read from sender, and the agent and data stored above are
        // what the nodes see only when sender is this tree.
        Behave.Runtime.BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // tickActive is already false here, which is required; otherwise Reset would set
        // resetRequest again and return without resetting. The deferred reset uses the same agent,
        // sender and data as the tick.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        // The traversal's result is returned even when a deferred reset ran afterwards. A caller
        // can therefore receive Running while the tree has already been put back to its start.
        return result;
    }

    /// <summary>
    /// Resets the node state from the root down. When called during a Tick, it only records the
    /// request, and Tick runs it once Tick0 has returned.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        // Cleared first so that a deferred request is used once, and the next Tick does not reset
        // the tree again.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 visits only nodes whose rst flag is set, calling sender.ResetAgent for decorators
        // and Reset on referenced trees. It uses the agent and data stored just above whenever
        // sender is this tree.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // lastTicked itself is left unchanged, so LastTicked still reports the last id set before
        // the reset; only the typed action, decorator and context return to Unknown.
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;

    }

    /// <summary>
    /// Dispatches one action or decorator tick by id. While it runs, ActiveID, TickInit,
    /// ActiveStringParameter and ActiveFloatParameter describe the call, so a delegate can read
    /// them from the tree. The id, string and float are restored to -1, empty and 0 before
    /// returning.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        // this. is needed because the parameter shadows the field of the same name. Without it the
        // assignment would go to the parameter, and TickInit would never change.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id) {
            case 17:
                {
                    // The same pattern repeats in every case. When init is true and an init
                    // delegate exists, a Failure from it fails the tick without running the tick
                    // delegate; any other init result is discarded. The tick delegate then
                    // supplies the result, and without one the call goes to
                    // sender.ActiveAgent.Tick. Example: init true, init delegate returns Running
                    // and tick delegate returns Success, so the result is Success.
                    if (init && ((AIFStartAnimation != null) && (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFStartAnimation != null)) {
                        result = ATFStartAnimation(sender);
                    } else {
                        // The id is not passed to the agent; the call is identified only by the
                        // ActiveID state set above. When sender is this tree, its ActiveAgent is
                        // non-null only during Tick or Reset, so this fallback depends on being
                        // reached from inside one of them.
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 13:
                {
                    if (init && ((AIFJump != null) && (AIFJump(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFJump != null)) {
                        result = ATFJump(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 10:
                {
                    if (init && ((AIFFly != null) && (AIFFly(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFFly != null)) {
                        result = ATFFly(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 18:
                {
                    if (init && ((AIFStop != null) && (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFStop != null)) {
                        result = ATFStop(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 21:
                {
                    if (init && ((AIFWait != null) && (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFWait != null)) {
                        result = ATFWait(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 19:
                {
                    if (init && ((AIFStopFlying != null) && (AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFStopFlying != null)) {
                        result = ATFStopFlying(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 6:
                {
                    if (init && ((AIFDieEffect != null) && (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFDieEffect != null)) {
                        result = ATFDieEffect(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 14:
                {
                    if (init && ((AIFNotifyDeath != null) && (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFNotifyDeath != null)) {
                        result = ATFNotifyDeath(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 1:
                {
                    if (init && ((AIFAdjustExperience != null) && (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFAdjustExperience != null)) {
                        result = ATFAdjustExperience(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 5:
                {
                    if (init && ((AIFDestroy != null) && (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFDestroy != null)) {
                        result = ATFDestroy(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 22:
                {
                    if (init && ((AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFWalkRandomDir != null)) {
                        result = ATFWalkRandomDir(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 11:
                {
                    if (init && ((AIFFlyRandomDir != null) && (AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFFlyRandomDir != null)) {
                        result = ATFFlyRandomDir(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 12:
                {
                    if (init && ((AIFFlyRandomDirHorisontal != null) && (AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFFlyRandomDirHorisontal != null)) {
                        result = ATFFlyRandomDirHorisontal(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 4:
                {
                    if (init && ((AIFAttackWizard != null) && (AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFAttackWizard != null)) {
                        result = ATFAttackWizard(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 7:
                {
                    if (init && ((AIFDragonSeekTarget != null) && (AIFDragonSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFDragonSeekTarget != null)) {
                        result = ATFDragonSeekTarget(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 15:
                {
                    if (init && ((AIFSeekTarget != null) && (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFSeekTarget != null)) {
                        result = ATFSeekTarget(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 3:
                {
                    if (init && ((AIFAttack != null) && (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFAttack != null)) {
                        result = ATFAttack(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 9:
                {
                    if (init && ((AIFEvadeTarget != null) && (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((ATFEvadeTarget != null)) {
                        result = ATFEvadeTarget(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            // Decorator ids start here. The node methods tick ids 30, 32, 35 and 34 below; the
            // other decorator ids are handled the same way for callers that pass them.
            case 28:
                {
                    if (init && ((DIFIfRandom != null) && (DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFIfRandom != null)) {
                        result = DTFIfRandom(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 27:
                {
                    if (init && ((DIFIfNotFlying != null) && (DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFIfNotFlying != null)) {
                        result = DTFIfNotFlying(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 25:
                {
                    if (init && ((DIFIfFlying != null) && (DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFIfFlying != null)) {
                        result = DTFIfFlying(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 24:
                {
                    if (init && ((DIFDuration != null) && (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFDuration != null)) {
                        result = DTFDuration(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            // Like every case, it uses the init slot only when init is true, so a caller that
            // passes false always goes straight to the tick delegate or the agent.
            case 33:
                {
                    if (init && ((DIFWhileNotHealth != null) && (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFWhileNotHealth != null)) {
                        result = DTFWhileNotHealth(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 31:
                {
                    if (init && ((DIFWhileHealth != null) && (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFWhileHealth != null)) {
                        result = DTFWhileHealth(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 26:
                {
                    if (init && ((DIFIfGrounded != null) && (DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFIfGrounded != null)) {
                        result = DTFIfGrounded(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            case 29:
                {
                    if (init && ((DIFIfTargetHigh != null) && (DIFIfTargetHigh(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFIfTargetHigh != null)) {
                        result = DTFIfTargetHigh(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            // Id 30 is the decorator Tick1 ticks with an empty string and 0, and its result
            // decides whether the first root step continues, finishes with Success or stays
            // Running.
            case 30:
                {
                    if (init && ((DIFWhileAlive != null) && (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFWhileAlive != null)) {
                        result = DTFWhileAlive(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            // Id 32 is the decorator Tick3 ticks with an empty string and 0, guarding the Tick4
            // sequence.
            case 32:
                {
                    if (init && ((DIFWhileNotCreative != null) && (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFWhileNotCreative != null)) {
                        result = DTFWhileNotCreative(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            // Id 35 is ticked by Tick5 with a float parameter of 30. A delegate reading
            // ActiveFloatParameter during this call sees 30, and after the call it reads 0.
            case 35:
                {
                    if (init && ((DIFWhileTargetNotInRange != null) && (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFWhileTargetNotInRange != null)) {
                        result = DTFWhileTargetNotInRange(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            // Id 34 is ticked by Tick7, also with a float parameter of 30, guarding the ref10
            // leaf.
            case 34:
                {
                    if (init && ((DIFWhileTargetInRange != null) && (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure))) {
                        result = Behave.Runtime.BehaveResult.Failure;
                    } else if ((DTFWhileTargetInRange != null)) {
                        result = DTFWhileTargetInRange(sender);
                    } else {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }
            // Ids outside the thirty cases are logged and fail. The Set...Forward methods return
            // false for the same ids, so no delegate can be registered for them.
            default:
                {
                    Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = Behave.Runtime.BehaveResult.Failure;
                    break;
                }
        }

        // Restored after every dispatch, including the unknown-id branch. The init field is not
        // restored, so TickInit keeps the flag of the last call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Dispatches a reset by id. A registered reset delegate replaces the agent call for that id
    /// and returns at once. With no delegate, or for an id with no case, control falls through to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id) {
            case 17:
                {
                    if ((ARFStartAnimation != null)) {
                        ARFStartAnimation(sender);
                        activeID = -1;
                        // Returning here skips the agent reset below, so a reset delegate takes
                        // over the whole reset for this id.
                        return;
                    }

                    break;
                }
            case 13:
                {
                    if ((ARFJump != null)) {
                        ARFJump(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 10:
                {
                    if ((ARFFly != null)) {
                        ARFFly(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 18:
                {
                    if ((ARFStop != null)) {
                        ARFStop(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 21:
                {
                    if ((ARFWait != null)) {
                        ARFWait(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 19:
                {
                    if ((ARFStopFlying != null)) {
                        ARFStopFlying(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 6:
                {
                    if ((ARFDieEffect != null)) {
                        ARFDieEffect(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 14:
                {
                    if ((ARFNotifyDeath != null)) {
                        ARFNotifyDeath(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 1:
                {
                    if ((ARFAdjustExperience != null)) {
                        ARFAdjustExperience(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 5:
                {
                    if ((ARFDestroy != null)) {
                        ARFDestroy(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 22:
                {
                    if ((ARFWalkRandomDir != null)) {
                        ARFWalkRandomDir(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 11:
                {
                    if ((ARFFlyRandomDir != null)) {
                        ARFFlyRandomDir(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 12:
                {
                    if ((ARFFlyRandomDirHorisontal != null)) {
                        ARFFlyRandomDirHorisontal(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 4:
                {
                    if ((ARFAttackWizard != null)) {
                        ARFAttackWizard(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 7:
                {
                    if ((ARFDragonSeekTarget != null)) {
                        ARFDragonSeekTarget(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 15:
                {
                    if ((ARFSeekTarget != null)) {
                        ARFSeekTarget(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 3:
                {
                    if ((ARFAttack != null)) {
                        ARFAttack(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 9:
                {
                    if ((ARFEvadeTarget != null)) {
                        ARFEvadeTarget(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            // Decorator ids start here and follow the same rule. The node methods reach ids 30,
            // 32, 35 and 34 through their Reset methods.
            case 28:
                {
                    if ((DRFIfRandom != null)) {
                        DRFIfRandom(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 27:
                {
                    if ((DRFIfNotFlying != null)) {
                        DRFIfNotFlying(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 25:
                {
                    if ((DRFIfFlying != null)) {
                        DRFIfFlying(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 24:
                {
                    if ((DRFDuration != null)) {
                        DRFDuration(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 33:
                {
                    if ((DRFWhileNotHealth != null)) {
                        DRFWhileNotHealth(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 31:
                {
                    if ((DRFWhileHealth != null)) {
                        DRFWhileHealth(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 26:
                {
                    if ((DRFIfGrounded != null)) {
                        DRFIfGrounded(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 29:
                {
                    if ((DRFIfTargetHigh != null)) {
                        DRFIfTargetHigh(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 30:
                {
                    if ((DRFWhileAlive != null)) {
                        DRFWhileAlive(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 32:
                {
                    if ((DRFWhileNotCreative != null)) {
                        DRFWhileNotCreative(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            case 35:
                {
                    if ((DRFWhileTargetNotInRange != null)) {
                        DRFWhileTargetNotInRange(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
            // Id 34 arrives from Reset7 with a float of 30, matching the value Tick7 passed when
            // ticking it.
            case 34:
                {
                    if ((DRFWhileTargetInRange != null)) {
                        DRFWhileTargetInRange(sender);
                        activeID = -1;
                        return;
                    }

                    break;
                }
        }

        // Reached for ids without a reset delegate and for ids with no case. Unlike TickAgent, no
        // error is logged for an unknown id. As with the tick fallback, when sender is this tree
        // its ActiveAgent is non-null only during Tick or Reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return;
    }

    /// <summary>
    /// Stores the delegate in the init slot for id and returns true, or stores nothing and returns
    /// false for an unknown id. Assignment replaces any earlier delegate rather than adding to it.
    /// Passing null empties the slot, after which TickAgent skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 17:
                {
                    AIFStartAnimation = init;
                    break;
                }
            case 13:
                {
                    AIFJump = init;
                    break;
                }
            case 10:
                {
                    AIFFly = init;
                    break;
                }
            case 18:
                {
                    AIFStop = init;
                    break;
                }
            case 21:
                {
                    AIFWait = init;
                    break;
                }
            case 19:
                {
                    AIFStopFlying = init;
                    break;
                }
            case 6:
                {
                    AIFDieEffect = init;
                    break;
                }
            case 14:
                {
                    AIFNotifyDeath = init;
                    break;
                }
            case 1:
                {
                    AIFAdjustExperience = init;
                    break;
                }
            case 5:
                {
                    AIFDestroy = init;
                    break;
                }
            case 22:
                {
                    AIFWalkRandomDir = init;
                    break;
                }
            case 11:
                {
                    AIFFlyRandomDir = init;
                    break;
                }
            case 12:
                {
                    AIFFlyRandomDirHorisontal = init;
                    break;
                }
            case 4:
                {
                    AIFAttackWizard = init;
                    break;
                }
            case 7:
                {
                    AIFDragonSeekTarget = init;
                    break;
                }
            case 15:
                {
                    AIFSeekTarget = init;
                    break;
                }
            case 3:
                {
                    AIFAttack = init;
                    break;
                }
            case 9:
                {
                    AIFEvadeTarget = init;
                    break;
                }
            // Decorator ids start here and use the DIF slots; the id set matches TickAgent's cases
            // exactly.
            case 28:
                {
                    DIFIfRandom = init;
                    break;
                }
            case 27:
                {
                    DIFIfNotFlying = init;
                    break;
                }
            case 25:
                {
                    DIFIfFlying = init;
                    break;
                }
            case 24:
                {
                    DIFDuration = init;
                    break;
                }
            case 33:
                {
                    DIFWhileNotHealth = init;
                    break;
                }
            case 31:
                {
                    DIFWhileHealth = init;
                    break;
                }
            case 26:
                {
                    DIFIfGrounded = init;
                    break;
                }
            case 29:
                {
                    DIFIfTargetHigh = init;
                    break;
                }
            case 30:
                {
                    DIFWhileAlive = init;
                    break;
                }
            case 32:
                {
                    DIFWhileNotCreative = init;
                    break;
                }
            case 35:
                {
                    DIFWhileTargetNotInRange = init;
                    break;
                }
            case 34:
                {
                    DIFWhileTargetInRange = init;
                    break;
                }
            // An unknown id leaves every slot unchanged, and false tells the caller nothing was
            // registered.
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Stores the delegate in the tick slot for id, replacing any earlier one, and returns true; an
    /// unknown id returns false. Passing null empties the slot, and TickAgent then uses
    /// sender.ActiveAgent.Tick for that id.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 17:
                {
                    ATFStartAnimation = tick;
                    break;
                }
            case 13:
                {
                    ATFJump = tick;
                    break;
                }
            case 10:
                {
                    ATFFly = tick;
                    break;
                }
            case 18:
                {
                    ATFStop = tick;
                    break;
                }
            case 21:
                {
                    ATFWait = tick;
                    break;
                }
            case 19:
                {
                    ATFStopFlying = tick;
                    break;
                }
            case 6:
                {
                    ATFDieEffect = tick;
                    break;
                }
            case 14:
                {
                    ATFNotifyDeath = tick;
                    break;
                }
            case 1:
                {
                    ATFAdjustExperience = tick;
                    break;
                }
            case 5:
                {
                    ATFDestroy = tick;
                    break;
                }
            case 22:
                {
                    ATFWalkRandomDir = tick;
                    break;
                }
            case 11:
                {
                    ATFFlyRandomDir = tick;
                    break;
                }
            case 12:
                {
                    ATFFlyRandomDirHorisontal = tick;
                    break;
                }
            case 4:
                {
                    ATFAttackWizard = tick;
                    break;
                }
            case 7:
                {
                    ATFDragonSeekTarget = tick;
                    break;
                }
            case 15:
                {
                    ATFSeekTarget = tick;
                    break;
                }
            case 3:
                {
                    ATFAttack = tick;
                    break;
                }
            case 9:
                {
                    ATFEvadeTarget = tick;
                    break;
                }
            case 28:
                {
                    DTFIfRandom = tick;
                    break;
                }
            case 27:
                {
                    DTFIfNotFlying = tick;
                    break;
                }
            case 25:
                {
                    DTFIfFlying = tick;
                    break;
                }
            case 24:
                {
                    DTFDuration = tick;
                    break;
                }
            case 33:
                {
                    DTFWhileNotHealth = tick;
                    break;
                }
            case 31:
                {
                    DTFWhileHealth = tick;
                    break;
                }
            case 26:
                {
                    DTFIfGrounded = tick;
                    break;
                }
            case 29:
                {
                    DTFIfTargetHigh = tick;
                    break;
                }
            case 30:
                {
                    DTFWhileAlive = tick;
                    break;
                }
            case 32:
                {
                    DTFWhileNotCreative = tick;
                    break;
                }
            case 35:
                {
                    DTFWhileTargetNotInRange = tick;
                    break;
                }
            case 34:
                {
                    DTFWhileTargetInRange = tick;
                    break;
                }
            // An unknown id leaves every slot unchanged and returns false.
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Stores the delegate in the reset slot for id, replacing any earlier one, and returns true;
    /// an unknown id returns false. With the slot null, ResetAgent falls through to
    /// sender.ActiveAgent.Reset for that id.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 17:
                {
                    ARFStartAnimation = reset;
                    break;
                }
            case 13:
                {
                    ARFJump = reset;
                    break;
                }
            case 10:
                {
                    ARFFly = reset;
                    break;
                }
            case 18:
                {
                    ARFStop = reset;
                    break;
                }
            case 21:
                {
                    ARFWait = reset;
                    break;
                }
            case 19:
                {
                    ARFStopFlying = reset;
                    break;
                }
            case 6:
                {
                    ARFDieEffect = reset;
                    break;
                }
            case 14:
                {
                    ARFNotifyDeath = reset;
                    break;
                }
            case 1:
                {
                    ARFAdjustExperience = reset;
                    break;
                }
            case 5:
                {
                    ARFDestroy = reset;
                    break;
                }
            case 22:
                {
                    ARFWalkRandomDir = reset;
                    break;
                }
            case 11:
                {
                    ARFFlyRandomDir = reset;
                    break;
                }
            case 12:
                {
                    ARFFlyRandomDirHorisontal = reset;
                    break;
                }
            case 4:
                {
                    ARFAttackWizard = reset;
                    break;
                }
            case 7:
                {
                    ARFDragonSeekTarget = reset;
                    break;
                }
            case 15:
                {
                    ARFSeekTarget = reset;
                    break;
                }
            case 3:
                {
                    ARFAttack = reset;
                    break;
                }
            case 9:
                {
                    ARFEvadeTarget = reset;
                    break;
                }
            case 28:
                {
                    DRFIfRandom = reset;
                    break;
                }
            case 27:
                {
                    DRFIfNotFlying = reset;
                    break;
                }
            case 25:
                {
                    DRFIfFlying = reset;
                    break;
                }
            case 24:
                {
                    DRFDuration = reset;
                    break;
                }
            case 33:
                {
                    DRFWhileNotHealth = reset;
                    break;
                }
            case 31:
                {
                    DRFWhileHealth = reset;
                    break;
                }
            case 26:
                {
                    DRFIfGrounded = reset;
                    break;
                }
            case 29:
                {
                    DRFIfTargetHigh = reset;
                    break;
                }
            case 30:
                {
                    DRFWhileAlive = reset;
                    break;
                }
            case 32:
                {
                    DRFWhileNotCreative = reset;
                    break;
                }
            case 35:
                {
                    DRFWhileTargetNotInRange = reset;
                    break;
                }
            case 34:
                {
                    DRFWhileTargetInRange = reset;
                    break;
                }
            // An unknown id leaves every slot unchanged and returns false.
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Hands the target to the base ReflectForwards once per id, paired with a name. The thirty ids
    /// are the same set handled by TickAgent, ResetAgent and the Set...Forward switches. A null
    /// target does nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if ((target != null)) {
            base.ReflectForwards(target, 17, "StartAnimationAction");
            base.ReflectForwards(target, 13, "JumpAction");
            base.ReflectForwards(target, 10, "FlyAction");
            base.ReflectForwards(target, 18, "StopAction");
            base.ReflectForwards(target, 21, "WaitAction");
            base.ReflectForwards(target, 19, "StopFlyingAction");
            base.ReflectForwards(target, 6, "DieEffectAction");
            base.ReflectForwards(target, 14, "NotifyDeathAction");
            base.ReflectForwards(target, 1, "AdjustExperienceAction");
            base.ReflectForwards(target, 5, "DestroyAction");
            base.ReflectForwards(target, 22, "WalkRandomDirAction");
            base.ReflectForwards(target, 11, "FlyRandomDirAction");
            base.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
            base.ReflectForwards(target, 4, "AttackWizardAction");
            base.ReflectForwards(target, 7, "DragonSeekTargetAction");
            base.ReflectForwards(target, 15, "SeekTargetAction");
            base.ReflectForwards(target, 3, "AttackAction");
            base.ReflectForwards(target, 9, "EvadeTargetAction");
            // Decorator ids are paired with names ending in Decorator, and action ids above with
            // names ending in Action.
            base.ReflectForwards(target, 28, "IfRandomDecorator");
            base.ReflectForwards(target, 27, "IfNotFlyingDecorator");
            base.ReflectForwards(target, 25, "IfFlyingDecorator");
            base.ReflectForwards(target, 24, "DurationDecorator");
            base.ReflectForwards(target, 33, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 31, "WhileHealthDecorator");
            base.ReflectForwards(target, 26, "IfGroundedDecorator");
            base.ReflectForwards(target, 29, "IfTargetHighDecorator");
            base.ReflectForwards(target, 30, "WhileAliveDecorator");
            base.ReflectForwards(target, 32, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 35, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 34, "WhileTargetInRangeDecorator");
        }
    }

    /// <summary>
    /// Passes each of the 90 slots by ref, with the target, to Resources.ClearDelegate; the ref
    /// lets the helper replace the field. The slots are visited in the same id order as
    /// ReflectForwards.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        // Decorator slots follow, three per id, in the same order as their ReflectForwards
        // entries.
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
    }

    /// <summary>
    /// Root sequence of two steps: the decorator-30 branch (Tick1), then referenced tree ref9
    /// (Tick9). Success of the last step resets the sequence and succeeds, Failure of either step
    /// resets it and fails, and Running keeps idx0. Example: Tick1 succeeds, so idx0 becomes 1 and
    /// the result is Running; on the next Tick, Tick9 succeeds, idx0 becomes 2, Reset0 runs, and
    /// the result is Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        // Marked before ticking so that a later Reset0 knows this node has state to clear.
        rst0 = true;
        // Component 0 owns no referenced tree, so entering the root clears activeReferenceTree.
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult treeResult;
        switch (idx0) {
            case 0:
                treeResult = Tick1(sender);
                break;
            case 1:
                treeResult = Tick9(sender);
                break;
            // An index past the last step is treated as a finished sequence: reset and succeed.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (treeResult) {
            case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if (idx0 >= 2) {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else {
                    if (((idx0-1) == 1)) {
                        return Tick0(sender);
                    }
                }
                // After the first step succeeds, the sequence reports Running and the second step
                // starts on the next tick.
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                // Either step failing rewinds the whole sequence, so the next Tick starts again at
                // the decorator-30 branch.
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Does nothing unless Tick0 has run since the last reset. Otherwise it rewinds the index and
    /// resets both children; each child's own rst guard skips it if it never ran.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset9(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node for id 30 over the Tick2 branch. Decorator Success runs the child and passes
    /// its finished result up. Decorator Failure ends the node with Success, which lets the root
    /// advance to ref9. Decorator Running still ticks the child but returns Running, resetting only
    /// the child if it finished. Example: decorator Running and child Success gives Reset2, init1
    /// false and Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // The call goes through sender, so the delegates consulted are the ones registered on
        // sender. Empty string and 0 are the parameters the delegate sees.
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(30, init1, sender, string.Empty, 0f);
        // Set after the decorator returns and before the child runs, so deeper decorators
        // overwrite it within the same tick.
        sender.LastTickedDecorator = 30;
        switch (decoratorResult) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        // Cleared only when the node stays Running, so the decorator's init
                        // delegate is not run again on the next tick of this activation.
                        init1 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator counts as success for the parent: the branch is finished, not
            // failed.
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                // The child is ticked even while the decorator is Running. A finished child is
                // rewound through Reset2 alone, and the decorator's state and init1 carry on.
                switch (Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init1 so the decorator's init delegate runs on the next activation, resets
    /// decorator 30 through sender.ResetAgent, then resets the child. The decorator is reset before
    /// anything in its branch, and the rst1 guard issues that reset at most once per activation.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }
        init1 = true;
        sender.ResetAgent(30, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Two-step sequence: the decorator-32 branch (Tick3), then referenced tree ref8 (Tick8). It
    /// steps like Tick0, one step per tick. A Failure of either step resets it and fails, and Tick1
    /// passes that Failure up when decorator 30 returned Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult treeResult;
        switch (idx2) {
            case 0:
                treeResult = Tick3(sender);
                break;
            case 1:
                treeResult = Tick8(sender);
                break;
            default:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (treeResult) {
            case Behave.Runtime.BehaveResult.Success:
                idx2++;
                if (idx2 >= 2) {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // After Tick3 succeeds, ref8 starts on the next tick rather than this one.
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the index and resets the Tick3 and Tick8 branches, each skipped by its own guard if
    /// it never ran.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset8(sender);
        rst2 = false;
    }

    /// <summary>
    /// Decorator node for id 32 over the Tick4 sequence, with the same result rules as Tick1.
    /// Decorator Failure finishes this step with Success, so Tick2 moves on to ref8; decorator
    /// Running keeps the node Running whatever the child does.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(32, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 32;
        switch (decoratorResult) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init3 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                // A finished child is rewound through Reset4 alone while decorator 32 keeps
                // Running, so the Tick4 sequence restarts at Tick5 on the next tick.
                switch (Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3, resets decorator 32 through sender, then the Tick4 sequence; skipped while
    /// rst3 is false.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(32, sender, string.Empty, 0f);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Sequence of the decorator-35 node (Tick5) and the decorator-34 node (Tick7), stepped one per
    /// tick like Tick0 and Tick2. Success of Tick7 completes it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult treeResult;
        switch (idx4) {
            case 0:
                treeResult = Tick5(sender);
                break;
            case 1:
                treeResult = Tick7(sender);
                break;
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (treeResult) {
            case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if (idx4 >= 2) {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the index and resets the decorator-35 and decorator-34 nodes.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }

    /// <summary>
    /// Decorator node for id 35, with float parameter 30, over referenced tree ref6. When sender is
    /// this tree, the 30 reaches a delegate as ActiveFloatParameter. Decorator Failure gives
    /// Success, so Tick4 moves on to the decorator-34 node on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(35, init5, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 35;
        switch (decoratorResult) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init5 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                // While decorator 35 is Running, a finished ref6 is reset through Reset6 so it
                // starts over on the next tick.
                switch (Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Passes the same 30 to ResetAgent that the tick used, so the reset delegate sees the value
    /// the tick delegate saw.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) {
            return;
        }
        init5 = true;
        sender.ResetAgent(35, sender, string.Empty, 30f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Leaf that ticks ref6 with sender's agent and data, not this tree's fields. A finished result
    /// resets ref6 before being passed up, so the next activation starts ref6 from its beginning;
    /// Running is passed up unchanged and ref6 keeps its own progress.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult nodeResult = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (nodeResult) {
            case Behave.Runtime.BehaveResult.Success:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded by rst6 like the other resets. It passes sender's current agent and data, which are
    /// those of the Tick or Reset in progress when sender is this tree.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    /// <summary>
    /// Decorator node for id 34, with float 30, over referenced tree ref10. It follows the same
    /// rules as Tick5 and is the last step of the Tick4 sequence, so its Success completes Tick4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(34, init7, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 34;
        switch (decoratorResult) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick10(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init7 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick10(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset10(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init7, resets decorator 34 with the same float 30 through sender, then the ref10
    /// leaf.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) {
            return;
        }
        init7 = true;
        sender.ResetAgent(34, sender, string.Empty, 30f);
        Reset10(sender);
        rst7 = false;
    }

    /// <summary>
    /// Leaf for ref8, the second step of Tick2. It is a separate instance from ref6, so progress in
    /// one does not carry over to the other.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult nodeResult = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (nodeResult) {
            case Behave.Runtime.BehaveResult.Success:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) {
            return;
        }
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

    /// <summary>
    /// Leaf for ref9, the final root step. Through Tick0, its Success ends the whole tree with
    /// Success and its Failure with Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult nodeResult = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (nodeResult) {
            case Behave.Runtime.BehaveResult.Success:
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    private void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9) {
            return;
        }
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }

    /// <summary>
    /// Leaf for ref10 under decorator 34, with the same finish-then-reset rule as the other leaves.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult nodeResult = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (nodeResult) {
            case Behave.Runtime.BehaveResult.Success:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Skipped unless ref10 was ticked since its last reset; reached from Reset7 and from Tick7's
    /// Running branch.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender) {
        if (!rst10) {
            return;
        }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
}

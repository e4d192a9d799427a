/// <summary>
/// Runs one fixed behaviour tree, named "DOG/DogBehaviour", on the Behave runtime. Each external
/// Tick stores the agent and data, walks the nested node methods from Tick0 downward, and then
/// clears agent and data again. Nodes keep their progress between calls in idx, init and rst
/// fields, so a node that returned Running resumes where it stopped on the next Tick. Leaf actions
/// and decorator conditions are not run here: they are dispatched by numeric ID through the sender
/// tree's TickAgent and ResetAgent, which call delegates bound by SetInitForward, SetTickForward,
/// SetResetForward or ReflectForwards, and otherwise the agent's own Tick or Reset. Eight nodes
/// hand control to nested tree instances created along with this one, and a Reset that arrives
/// during a Tick is held back until the Tick ends.
/// </summary>
public class BTBehaviourLibraryPetsT29 : Behave.Runtime.Tree {
    /// <summary>
    /// Float argument of the handler call in progress. TickAgent and ResetAgent store it so
    /// handlers can read it through ActiveFloatParameter, and TickAgent sets it back to 0 when its
    /// call ends.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent for the current Tick or Reset. It is set on entry and set back to null on exit, so
    /// ActiveAgent is null between calls. Nodes read it through sender.ActiveAgent, so it only
    /// matters while this tree is the sender.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    /// <summary>
    /// Caller-supplied data for the current Tick or Reset. It is handed unchanged to nested trees
    /// and cleared afterwards, just like activeAgent.
    /// </summary>
    private object activeData;
    /// <summary>
    /// Nested tree of the most recently entered reference node. It is null when the last entered
    /// node is not a reference node, and SetActiveComponent keeps it in step with activeComponent.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds, as an int, whichever of lastTickedAction or lastTickedDecorator was assigned most
    /// recently. LastTicked therefore does not say which of the two kinds it reports.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it and postpones itself, instead of
    /// rewinding node state that methods higher up the call stack are still using.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a Tick. Tick carries out that reset after evaluation, and
    /// Reset clears the flag when it actually runs.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the handler call in progress, exposed by TickInit. TickAgent stores it but does
    /// not clear it afterwards, so it keeps the value of the latest call.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each handler ID has three delegate slots, grouped in this order. TickAgent calls the first
    /// only on an init call, the second does the per-tick work, and the third replaces the agent's
    /// Reset in ResetAgent. Any slot may be null. This group belongs to ID 25, Stop, which node 8
    /// uses.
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
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFSeekPlayer;
    private Behave.Runtime.TickForward ATFSeekPlayer;
    private Behave.Runtime.ResetForward ARFSeekPlayer;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.TickForward AIFTeleportToPlayer;
    private Behave.Runtime.TickForward ATFTeleportToPlayer;
    private Behave.Runtime.ResetForward ARFTeleportToPlayer;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.TickForward AIFPetLoseExperience;
    private Behave.Runtime.TickForward ATFPetLoseExperience;
    private Behave.Runtime.ResetForward ARFPetLoseExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.TickForward AIFFacePlayer;
    private Behave.Runtime.TickForward ATFFacePlayer;
    private Behave.Runtime.ResetForward ARFFacePlayer;
    /// <summary>
    /// Decorator groups use the same three-slot layout. Duration is ID 32, which no node method in
    /// this class passes to TickAgent.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DTFWhileTargetIsLoot;
    private Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    /// <summary>
    /// Position of the next child to run in sequence node 0. It advances only when the current
    /// child succeeds and goes back to 0 in Reset0. Every idxN belongs to the sequence node with
    /// the same number: 0, 1, 3, 5, 7, 14, 16, 20 and 25.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Set each time node 0 is ticked and cleared by Reset0. While it is false, Reset0 does
    /// nothing, so a reset never reaches into branches that have not run since their last reset.
    /// Each rstN does the same for node N.
    /// </summary>
    private bool rst0;
    private int idx1;
    private bool rst1;
    /// <summary>
    /// Nodes that have only an rst flag and no idx are decorators, single actions, or references to
    /// nested trees.
    /// </summary>
    private bool rst2;
    private int idx3;
    private bool rst3;
    private bool rst4;
    private int idx5;
    private bool rst5;
    private bool rst6;
    private int idx7;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private int idx14;
    private bool rst14;
    private bool rst15;
    private int idx16;
    private bool rst16;
    private bool rst17;
    private bool rst18;
    private bool rst19;
    private int idx20;
    private bool rst20;
    private bool rst21;
    private bool rst22;
    private bool rst23;
    private bool rst24;
    private int idx25;
    private bool rst25;
    private bool rst26;
    private bool rst27;
    private bool rst28;
    private bool rst29;
    private bool rst30;
    /// <summary>
    /// Builds the tree for one agent. The body gives every node its starting state and fresh nested
    /// trees, the same values the field initializers below assign. It then initializes the runtime
    /// and the base tree with the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT29(Behave.Runtime.IAgent agent, bool reflectAgent) {
        // -1 means no node has been entered and no handler call is in progress.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        // An initN of true means the next handler call of node N is its first one, so TickAgent
        // receives init=true.
        init2 = true;
        init4 = true;
        init6 = true;
        init8 = true;
        init9 = true;
        init10 = true;
        init11 = true;
        // Each reference node owns a separate nested tree instance. Nodes 18 and 22 both use the
        // T27 type and nodes 12 and 23 both use T33, but each node has its own instance, so their
        // progress never mixes.
        ref12 = new BTBehaviourLibraryPetsT33();
        init13 = true;
        init15 = true;
        init17 = true;
        ref18 = new BTBehaviourLibraryPetsT27();
        ref19 = new BTBehaviourLibraryPetsT30();
        init21 = true;
        ref22 = new BTBehaviourLibraryPetsT27();
        ref23 = new BTBehaviourLibraryPetsT33();
        init24 = true;
        init26 = true;
        ref27 = new BTBehaviourLibraryPetsT31();
        ref28 = new BTBehaviourLibraryPetsT32();
        ref29 = new BTBehaviourLibraryPetsT28();
        init30 = true;
        // Runtime-wide setup runs first, and then base.Init receives the agent.
        Behave.Runtime.Core.Init();
        base.Init(agent);
        // When reflectAgent is true, the agent itself is passed to ReflectForwards, which offers
        // each handler ID and name to the base class for binding. With false, no delegates are
        // bound here and the Set...Forward methods must be used instead.
        if (reflectAgent) {
            ReflectForwards((object)agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryPetsT29(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// Node number last passed to SetActiveComponent. Node numbers (0 to 30, the suffixes of the
    /// TickN methods) are a separate numbering from handler IDs. For example, node 10 calls handler
    /// 11, while handler ID 10 is EvadeTarget.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Handler ID of the TickAgent or ResetAgent call in progress, and -1 otherwise.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Every decorator and action node starts with its init flag true, so its first handler call
    /// counts as a fresh start.
    /// </summary>
    private bool init2 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    /// <summary>
    /// Node 12's nested tree. SetActiveComponent exposes it as ActiveReferenceTree while node 12 is
    /// the last entered node.
    /// </summary>
    private BTBehaviourLibraryPetsT33 ref12 = new BTBehaviourLibraryPetsT33();
    private bool init13 = true;
    private bool init15 = true;
    private bool init17 = true;
    private BTBehaviourLibraryPetsT27 ref18 = new BTBehaviourLibraryPetsT27();
    private BTBehaviourLibraryPetsT30 ref19 = new BTBehaviourLibraryPetsT30();
    private bool init21 = true;
    private BTBehaviourLibraryPetsT27 ref22 = new BTBehaviourLibraryPetsT27();
    private BTBehaviourLibraryPetsT33 ref23 = new BTBehaviourLibraryPetsT33();
    private bool init24 = true;
    private bool init26 = true;
    private BTBehaviourLibraryPetsT31 ref27 = new BTBehaviourLibraryPetsT31();
    private BTBehaviourLibraryPetsT32 ref28 = new BTBehaviourLibraryPetsT32();
    private BTBehaviourLibraryPetsT28 ref29 = new BTBehaviourLibraryPetsT28();
    private bool init30 = true;
    /// <summary>
    /// Creates the tree without an agent. Only the runtime is initialized; base.Init and
    /// ReflectForwards are not called, so no handler delegates are bound by this constructor.
    /// </summary>
    internal BTBehaviourLibraryPetsT29() {
        Behave.Runtime.Core.Init();
    }
    /// <summary>
    /// Returns the action enum type of the library these handler IDs belong to.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    /// <summary>
    /// True only during Tick. Reset reads the same flag to decide whether to postpone itself.
    /// </summary>
    public override bool TickActive {
        get {
            return tickActive;
        }
    }
    /// <summary>
    /// Stored as the library's context enum. The setter casts any int without checking it, and
    /// Reset sets the value back to Unknown.
    /// </summary>
    public override int ActiveContext {
        get {
            return (int)activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    /// <summary>
    /// Constant 3. Nothing in this class reads it.
    /// </summary>
    public override float Frequency {
        get {
            return 3f;
        }
    }
    /// <summary>
    /// -1 outside handler calls. A handler bound to several IDs can use it to tell which ID it is
    /// serving.
    /// </summary>
    public override int ActiveID {
        get {
            return activeID;
        }
    }
    /// <summary>
    /// Among this class's own nodes, only node 9 passes a non-empty value, "idle", to handler 23.
    /// TickAgent sets it back to empty afterwards.
    /// </summary>
    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }
    /// <summary>
    /// Per-node numbers such as 15, 10, 3 or 30 reach handlers through this property. The same
    /// handler ID receives different values from different nodes.
    /// </summary>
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
    /// <summary>
    /// Last action or decorator ID recorded through the two setters below.
    /// </summary>
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }
    /// <summary>
    /// Setting this also updates lastTicked. Nodes assign it on sender right after TickAgent
    /// returns, so during the handler call it still holds the previous node's ID.
    /// </summary>
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        set {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Works like LastTickedAction but for decorators. Both setters write lastTicked, so LastTicked
    /// reports whichever was assigned last.
    /// </summary>
    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        set {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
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
            return "DOG/DogBehaviour";
        }
    }
    public override string ToString() {
        return Name;
    }
    /// <summary>
    /// Each node sets this on entry, and nothing restores it when a child returns. After a nested
    /// call it therefore names the deepest node most recently entered, not the node whose code is
    /// currently running.
    /// </summary>
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }
    /// <summary>
    /// Init flag of the latest TickAgent call.
    /// </summary>
    public override bool TickInit {
        get {
            return init;
        }
    }
    /// <summary>
    /// Non-null only when the most recently entered node is a reference node.
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    /// <summary>
    /// Constant 669, reported as is.
    /// </summary>
    public override int DataSize {
        get {
            return 669;
        }
    }
    /// <summary>
    /// Always false, and AssetData below is always null.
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
    /// Always reports true, and assignments are ignored.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Records the node number. For the eight reference nodes (12, 18, 19, 22, 23, 27, 28 and 29)
    /// it also records the nested tree that node runs; any other id sets ActiveReferenceTree to
    /// null. For example, entering Tick19 sets 19 and ref19, and the following
    /// SetActiveComponent(20) clears the tree reference again.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
            case 12:
                this.activeReferenceTree = ref12;
                break;
            case 18:
                this.activeReferenceTree = ref18;
                break;
            case 19:
                this.activeReferenceTree = ref19;
                break;
            case 22:
                this.activeReferenceTree = ref22;
                break;
            case 23:
                this.activeReferenceTree = ref23;
                break;
            case 27:
                this.activeReferenceTree = ref27;
                break;
            case 28:
                this.activeReferenceTree = ref28;
                break;
            case 29:
                this.activeReferenceTree = ref29;
                break;
            default:
                this.activeReferenceTree = null;
                break;
        }
    }
    /// <summary>
    /// Entry point for one evaluation step. It stores agent, data and time, runs the root node, and
    /// clears agent and data. Only after that does it carry out a reset requested while nodes were
    /// running. It returns the root's result; Running means node state is kept for the next call.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        // sender, not this, is passed through every node. When another tree ticks this one, that
        // tree's TickAgent and ResetAgent serve the handler calls.
        Behave.Runtime.BehaveResult res = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // tickActive is already false here, so this Reset is not postponed again. It uses the same
        // agent and data as this Tick.
        if (this.resetRequest) {
            this.Reset(agent, sender, data);
        }
        return res;
    }
    /// <summary>
    /// Rewinds every node that has run since its last reset, together with its handlers and nested
    /// trees. It then clears the typed last-ticked IDs and the context. If called during a Tick, it
    /// only sets resetRequest and returns.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if (this.tickActive) {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        // Agent and data are set for the length of the reset, so handler resets and nested trees
        // can read them through sender. They are cleared again afterwards.
        this.activeAgent = agent;
        this.activeData = data;
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Only the typed fields are cleared here. lastTicked is left as it was, so LastTicked
        // still returns the last ID after a reset.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Runs one handler for a node. For a known id with init true, it first calls the bound init
    /// delegate; a Failure from that delegate becomes the result and the tick delegate is skipped.
    /// Any other init result falls through to the tick delegate in the same call. Without a tick
    /// delegate, the agent's own Tick decides. Unknown ids log an error and fail. The ID, string
    /// and float values are visible to handlers only during the call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult res = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // The node methods in this class pass only 11, 23, 25, 40, 44, 46, 47, 48, 49 and 51. The
        // remaining cases are not requested by any node here.
        switch (id) {
            case 10:
                // Example for EvadeTarget (10). If init is true and an init delegate returns
                // Failure, the result is Failure and the tick delegate is skipped. If init is
                // false, or the init result is anything else, the result comes from the tick
                // delegate, or from the agent's Tick when no tick delegate is bound.
                if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFEvadeTarget != null) res = ATFEvadeTarget(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 6:
                if(init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFDieEffect != null) res = ATFDieEffect(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 5:
                if(init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFDestroy != null) res = ATFDestroy(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 11:
                if(init && AIFFacePlayer != null && AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFFacePlayer != null) res = ATFFacePlayer(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 25:
                if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFStop != null) res = ATFStop(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 23:
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFStartAnimation != null) res = ATFStartAnimation(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 29:
                if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFWait != null) res = ATFWait(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 30:
                if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFWalkRandomDir != null) res = ATFWalkRandomDir(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 22:
                if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFSeekTarget != null) res = ATFSeekTarget(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 21:
                if(init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFSeekPlayer != null) res = ATFSeekPlayer(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 27:
                if(init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFTeleportToPlayer != null) res = ATFTeleportToPlayer(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 19:
                if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFNotifyDeath != null) res = ATFNotifyDeath(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 20:
                if(init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFPetLoseExperience != null) res = ATFPetLoseExperience(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 32:
                if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFDuration != null) res = DTFDuration(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 46:
                if(init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFWhilePlayerInRange != null) res = DTFWhilePlayerInRange(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 51:
                if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFWhileTargetNotInRange != null) res = DTFWhileTargetNotInRange(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 47:
                if(init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFWhilePlayerNotInRange != null) res = DTFWhilePlayerNotInRange(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 48:
                if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFWhileTargetInRange != null) res = DTFWhileTargetInRange(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 44:
                if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFWhileNotCreative != null) res = DTFWhileNotCreative(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 49:
                if(init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFWhileTargetIsLoot != null) res = DTFWhileTargetIsLoot(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            case 40:
                if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) {
                    res = Behave.Runtime.BehaveResult.Failure;
                }
                else if(DTFWhileAlive != null) res = DTFWhileAlive(sender);
                else res = sender.ActiveAgent.Tick(sender);
                break;
            // An ID without a case is logged and treated as a failed handler. A decorator node
            // then returns Success, and an action node returns Failure.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                res = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Cleared after every call, including the unknown-ID case. init is not cleared.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return res;
    }
    /// <summary>
    /// Resets one handler. A bound reset delegate replaces the agent's own Reset, and that path
    /// returns early after clearing only the active ID, leaving the string and float values set.
    /// Unbound IDs and unknown IDs both end in the agent's Reset, without an error being logged.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id) {
            case 10:
                // Every case follows this shape. break leads to the shared agent reset below.
                if(ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 6:
                if(ARFDieEffect != null) {
                    ARFDieEffect(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 5:
                if(ARFDestroy != null) {
                    ARFDestroy(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 11:
                if(ARFFacePlayer != null) {
                    ARFFacePlayer(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 25:
                if(ARFStop != null) {
                    ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 23:
                if(ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 29:
                if(ARFWait != null) {
                    ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 30:
                if(ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 22:
                if(ARFSeekTarget != null) {
                    ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 21:
                if(ARFSeekPlayer != null) {
                    ARFSeekPlayer(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 27:
                if(ARFTeleportToPlayer != null) {
                    ARFTeleportToPlayer(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 19:
                if(ARFNotifyDeath != null) {
                    ARFNotifyDeath(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 20:
                if(ARFPetLoseExperience != null) {
                    ARFPetLoseExperience(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 32:
                if(DRFDuration != null) {
                    DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 46:
                if(DRFWhilePlayerInRange != null) {
                    DRFWhilePlayerInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 51:
                if(DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 47:
                if(DRFWhilePlayerNotInRange != null) {
                    DRFWhilePlayerNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 48:
                if(DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 44:
                if(DRFWhileNotCreative != null) {
                    DRFWhileNotCreative(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 49:
                if(DRFWhileTargetIsLoot != null) {
                    DRFWhileTargetIsLoot(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 40:
                if(DRFWhileAlive != null) {
                    DRFWhileAlive(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset delegate is bound for the ID or the ID has no case.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    /// <summary>
    /// Binds the init delegate for a handler ID. Null is accepted and unbinds it. For an ID this
    /// tree does not know, it returns false and changes nothing; all three setters accept the same
    /// 21 IDs.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 10:
                AIFEvadeTarget = init;
                break;
            case 6:
                AIFDieEffect = init;
                break;
            case 5:
                AIFDestroy = init;
                break;
            case 11:
                AIFFacePlayer = init;
                break;
            case 25:
                AIFStop = init;
                break;
            case 23:
                AIFStartAnimation = init;
                break;
            case 29:
                AIFWait = init;
                break;
            case 30:
                AIFWalkRandomDir = init;
                break;
            case 22:
                AIFSeekTarget = init;
                break;
            case 21:
                AIFSeekPlayer = init;
                break;
            case 27:
                AIFTeleportToPlayer = init;
                break;
            case 19:
                AIFNotifyDeath = init;
                break;
            case 20:
                AIFPetLoseExperience = init;
                break;
            case 32:
                DIFDuration = init;
                break;
            case 46:
                DIFWhilePlayerInRange = init;
                break;
            case 51:
                DIFWhileTargetNotInRange = init;
                break;
            case 47:
                DIFWhilePlayerNotInRange = init;
                break;
            case 48:
                DIFWhileTargetInRange = init;
                break;
            case 44:
                DIFWhileNotCreative = init;
                break;
            case 49:
                DIFWhileTargetIsLoot = init;
                break;
            case 40:
                DIFWhileAlive = init;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Binds the per-tick delegate. While it is null, TickAgent falls back to the agent's Tick for
    /// that ID.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 10:
                ATFEvadeTarget = tick;
                break;
            case 6:
                ATFDieEffect = tick;
                break;
            case 5:
                ATFDestroy = tick;
                break;
            case 11:
                ATFFacePlayer = tick;
                break;
            case 25:
                ATFStop = tick;
                break;
            case 23:
                ATFStartAnimation = tick;
                break;
            case 29:
                ATFWait = tick;
                break;
            case 30:
                ATFWalkRandomDir = tick;
                break;
            case 22:
                ATFSeekTarget = tick;
                break;
            case 21:
                ATFSeekPlayer = tick;
                break;
            case 27:
                ATFTeleportToPlayer = tick;
                break;
            case 19:
                ATFNotifyDeath = tick;
                break;
            case 20:
                ATFPetLoseExperience = tick;
                break;
            case 32:
                DTFDuration = tick;
                break;
            case 46:
                DTFWhilePlayerInRange = tick;
                break;
            case 51:
                DTFWhileTargetNotInRange = tick;
                break;
            case 47:
                DTFWhilePlayerNotInRange = tick;
                break;
            case 48:
                DTFWhileTargetInRange = tick;
                break;
            case 44:
                DTFWhileNotCreative = tick;
                break;
            case 49:
                DTFWhileTargetIsLoot = tick;
                break;
            case 40:
                DTFWhileAlive = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Binds the reset delegate. While it is null, ResetAgent falls back to the agent's Reset for
    /// that ID.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 10:
                ARFEvadeTarget = reset;
                break;
            case 6:
                ARFDieEffect = reset;
                break;
            case 5:
                ARFDestroy = reset;
                break;
            case 11:
                ARFFacePlayer = reset;
                break;
            case 25:
                ARFStop = reset;
                break;
            case 23:
                ARFStartAnimation = reset;
                break;
            case 29:
                ARFWait = reset;
                break;
            case 30:
                ARFWalkRandomDir = reset;
                break;
            case 22:
                ARFSeekTarget = reset;
                break;
            case 21:
                ARFSeekPlayer = reset;
                break;
            case 27:
                ARFTeleportToPlayer = reset;
                break;
            case 19:
                ARFNotifyDeath = reset;
                break;
            case 20:
                ARFPetLoseExperience = reset;
                break;
            case 32:
                DRFDuration = reset;
                break;
            case 46:
                DRFWhilePlayerInRange = reset;
                break;
            case 51:
                DRFWhileTargetNotInRange = reset;
                break;
            case 47:
                DRFWhilePlayerNotInRange = reset;
                break;
            case 48:
                DRFWhileTargetInRange = reset;
                break;
            case 44:
                DRFWhileNotCreative = reset;
                break;
            case 49:
                DRFWhileTargetIsLoot = reset;
                break;
            case 40:
                DRFWhileAlive = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Offers each of the 21 handler IDs, paired with its handler name, to the base class's
    /// ReflectForwards for target. Names ending in Action belong to the action slot groups and
    /// names ending in Decorator to the decorator groups.
    /// </summary>
    public override void ReflectForwards(object target) {
        // A null target binds nothing.
        if (target != null) {
            base.ReflectForwards(target, 25, "StopAction");
            base.ReflectForwards(target, 23, "StartAnimationAction");
            base.ReflectForwards(target, 29, "WaitAction");
            base.ReflectForwards(target, 30, "WalkRandomDirAction");
            base.ReflectForwards(target, 22, "SeekTargetAction");
            base.ReflectForwards(target, 10, "EvadeTargetAction");
            base.ReflectForwards(target, 21, "SeekPlayerAction");
            base.ReflectForwards(target, 6, "DieEffectAction");
            base.ReflectForwards(target, 27, "TeleportToPlayerAction");
            base.ReflectForwards(target, 19, "NotifyDeathAction");
            base.ReflectForwards(target, 20, "PetLoseExperienceAction");
            base.ReflectForwards(target, 5, "DestroyAction");
            base.ReflectForwards(target, 11, "FacePlayerAction");
            base.ReflectForwards(target, 32, "DurationDecorator");
            base.ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
            base.ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
            base.ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 44, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
            base.ReflectForwards(target, 40, "WhileAliveDecorator");
        }
    }
    /// <summary>
    /// Passes all 63 delegate fields by reference, together with target, to
    /// Resources.ClearDelegate, so any of them may be rewritten. The three slots of each ID are
    /// handled one after another.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileAlive, target);
    }
    /// <summary>
    /// Root sequence: first node 30 (the alive-guarded body), then node 29's nested tree. Each call
    /// ticks only the current child. When a child succeeds, idx0 moves on and the root reports
    /// Running, so the next child starts on the next Tick. Example: Tick30 returns Success while
    /// idx0 is 0, so idx0 becomes 1 and the root returns Running. The next Tick runs Tick29; its
    /// Success makes idx0 2, resets the root and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        this.rst0 = true;
        this.SetActiveComponent(0);
        Behave.Runtime.BehaveResult res;
        switch (this.idx0) {
            case 0:
                res = Tick30(sender);
                break;
            case 1:
                res = Tick29(sender);
                break;
            // idx0 is set back to 0 whenever it reaches 2, so this case is only a guard. It resets
            // the node and reports Success.
            default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        // Running from a child leaves idx0 unchanged, so the same child is ticked again on the
        // next call.
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx0++;
                if (this.idx0 >= 2) {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                // Any child failure fails the whole sequence and rewinds it, so the next Tick
                // starts again at the first child.
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds node 0: the index goes back to 0, then both children are reset in order. Each child
    /// skips its own reset unless it ran since its last one.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        // When Tick0 completes it already calls this method, so a later outside Reset finds rst0
        // false and stops here.
        if (!this.rst0) return;
        this.idx0 = 0;
        Reset30(sender);
        Reset29(sender);
        this.rst0 = false;
    }
    /// <summary>
    /// Sequence inside the alive decorator. It runs node 2 (handler 46 with 15) and then node 24
    /// (handler 47 with 15). It steps like Tick0: one child per call, and Running after the first
    /// child succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        this.rst1 = true;
        this.SetActiveComponent(1);
        Behave.Runtime.BehaveResult res;
        switch (this.idx1) {
            case 0:
                res = Tick2(sender);
                break;
            case 1:
                res = Tick24(sender);
                break;
            default:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx1++;
                if (this.idx1 >= 2) {
                    this.Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds node 1 and both of its branches. Tick30 also calls this directly in its Running
    /// path, which restarts the sequence at node 2.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!this.rst1) return;
        this.idx1 = 0;
        Reset2(sender);
        Reset24(sender);
        this.rst1 = false;
    }
    /// <summary>
    /// Decorator node: handler 46 (WhilePlayerInRange) with float 15 guards node 3. On Success, the
    /// child is ticked once, and the node finishes with the child's result if the child finishes.
    /// On Failure, the child is skipped and the node resets and reports Success. On Running, the
    /// child is ticked; if the child finishes, only the child is rewound so it starts over, and the
    /// decorator stays Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        this.rst2 = true;
        this.SetActiveComponent(2);
        // init2 is true on the first call after a reset and false once the node has reported
        // Running. This lets the handler tell a fresh start from a continuation.
        Behave.Runtime.BehaveResult res = sender.TickAgent(46, this.init2, sender, string.Empty, 15f);
        // Recorded on sender only after the handler returns, so the handler never sees its own ID
        // here.
        sender.LastTickedDecorator = 46;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                // The handler succeeded, so the child runs in this same call. If the child is
                // still Running, init2 turns false and the node stays Running.
                switch (Tick3(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset2(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset2(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init2 = false;
                return Behave.Runtime.BehaveResult.Running;
            // A failing decorator does not fail its node. The child is not ticked and the node
            // returns Success. For example, if handler 46 fails here, Tick1 moves on to node 24 on
            // the next Tick.
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        // The handler returned Running. The child is ticked on every call, and whenever node 3
        // finishes, only node 3 is reset. It then restarts from its first step while node 2 keeps
        // reporting Running.
        switch (Tick3(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset3(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset3(sender);
                break;
        }
        this.init2 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds node 2: init goes back to true, handler 46 is reset with the same empty string and
    /// 15 that the tick used, and then the child is reset.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!this.rst2) return;
        this.init2 = true;
        // The handler is reset before the child, and through sender, as in the tick.
        sender.ResetAgent(46, sender, string.Empty, 15f);
        this.Reset3(sender);
        this.rst2 = false;
    }
    /// <summary>
    /// Sequence: node 4 (handler 51 with 10) and then node 13 (handler 48 with 10).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        this.rst3 = true;
        this.SetActiveComponent(3);
        Behave.Runtime.BehaveResult res;
        switch (this.idx3) {
            case 0:
                res = Tick4(sender);
                break;
            case 1:
                res = Tick13(sender);
                break;
            default:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx3++;
                if (this.idx3 >= 2) {
                    this.Reset3(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Tick2 calls this both as part of resetting node 2 and on its own, when node 3 finishes while
    /// the decorator is Running.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!this.rst3) return;
        this.idx3 = 0;
        Reset4(sender);
        Reset13(sender);
        this.rst3 = false;
    }
    /// <summary>
    /// Decorator: handler 51 (WhileTargetNotInRange) with float 10 guards node 5. A Failure from it
    /// makes node 4 succeed, so node 3 moves on to node 13.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        this.rst4 = true;
        this.SetActiveComponent(4);
        Behave.Runtime.BehaveResult res = sender.TickAgent(51, this.init4, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 51;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick5(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset4(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset4(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init4 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick5(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset5(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset5(sender);
                break;
        }
        this.init4 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets handler 51 with the same arguments as the tick, and then node 5.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!this.rst4) return;
        this.init4 = true;
        sender.ResetAgent(51, sender, string.Empty, 10f);
        this.Reset5(sender);
        this.rst4 = false;
    }
    /// <summary>
    /// Sequence: node 6 (handler 46 with 3) and then node 11 (handler 47 with 3, which runs node
    /// 12's nested tree).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        this.rst5 = true;
        this.SetActiveComponent(5);
        Behave.Runtime.BehaveResult res;
        switch (this.idx5) {
            case 0:
                res = Tick6(sender);
                break;
            case 1:
                res = Tick11(sender);
                break;
            default:
                this.Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx5++;
                if (this.idx5 >= 2) {
                    this.Reset5(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset5(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds node 5's index and both of its branches. Each branch resets only if it ran.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!this.rst5) return;
        this.idx5 = 0;
        Reset6(sender);
        Reset11(sender);
        this.rst5 = false;
    }
    /// <summary>
    /// Decorator: handler 46 again, this time with float 3 instead of node 2's 15, guarding the
    /// three-step sequence in node 7. Nodes 2, 6 and 26 share ID 46 and its delegates; only the
    /// float, readable through ActiveFloatParameter, differs between them.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        this.rst6 = true;
        this.SetActiveComponent(6);
        Behave.Runtime.BehaveResult res = sender.TickAgent(46, this.init6, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 46;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick7(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset6(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset6(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init6 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset7(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(sender);
                break;
        }
        this.init6 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets handler 46 with float 3, through the same ID 46 reset path that nodes 2 and 26 use.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!this.rst6) return;
        this.init6 = true;
        sender.ResetAgent(46, sender, string.Empty, 3f);
        this.Reset7(sender);
        this.rst6 = false;
    }
    /// <summary>
    /// Three-action sequence: Stop (25), then StartAnimation (23) with "idle", then FacePlayer
    /// (11). Unlike the other sequences, it runs the next action in the same call when one
    /// succeeds. Example: if all three succeed at once, idx7 goes 0, 1, 2, 3 over three nested
    /// calls, and node 7 returns Success within one Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        this.rst7 = true;
        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult res;
        switch (this.idx7) {
            case 0:
                res = Tick8(sender);
                break;
            case 1:
                res = Tick9(sender);
                break;
            case 2:
                res = Tick10(sender);
                break;
            default:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx7++;
                if (this.idx7 >= 3) {
                    this.Reset7(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // After a success, idx7 is 1 or 2 at this point, and both cases recurse. The
                // Running line below is therefore not reached from this path, and the recursion is
                // at most three calls deep.
                if (0 == (this.idx7 - 1)) return Tick7(sender);
                if (1 == (this.idx7 - 1)) return Tick7(sender);
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets all three actions. Each one skips itself unless it ran since its last reset.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!this.rst7) return;
        this.idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        this.rst7 = false;
    }
    /// <summary>
    /// Action node: Stop (25), with no parameters. Success or Failure resets the node and is passed
    /// up. Running is passed up with the node's state kept.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        this.rst8 = true;
        this.SetActiveComponent(8);
        Behave.Runtime.BehaveResult res = sender.TickAgent(25, this.init8, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        // init8 becomes false only while the action is running. After a finished call it is true
        // again, and Reset8 restores it as well, so the init delegate runs on the first call of
        // each run.
        this.init8 = (res != Behave.Runtime.BehaveResult.Running);
        if (res == Behave.Runtime.BehaveResult.Success) {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (res == Behave.Runtime.BehaveResult.Failure) {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets handler 25 and restores init8. As a leaf, this node has no children to reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if (!this.rst8) return;
        this.init8 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        this.rst8 = false;
    }
    /// <summary>
    /// Action node: StartAnimation (23) with the string "idle". The same string is passed on tick
    /// and on reset, so the handler sees the same argument in both.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        this.rst9 = true;
        this.SetActiveComponent(9);
        Behave.Runtime.BehaveResult res = sender.TickAgent(23, this.init9, sender, "idle", 0f);
        sender.LastTickedAction = 23;
        this.init9 = (res != Behave.Runtime.BehaveResult.Running);
        if (res == Behave.Runtime.BehaveResult.Success) {
            this.Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (res == Behave.Runtime.BehaveResult.Failure) {
            this.Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset9(Behave.Runtime.Tree sender) {
        if (!this.rst9) return;
        this.init9 = true;
        sender.ResetAgent(23, sender, "idle", 0f);
        this.rst9 = false;
    }
    /// <summary>
    /// Action node: FacePlayer (11), the last step of node 7. Its Success completes the whole
    /// sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        this.rst10 = true;
        this.SetActiveComponent(10);
        Behave.Runtime.BehaveResult res = sender.TickAgent(11, this.init10, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        this.init10 = (res != Behave.Runtime.BehaveResult.Running);
        if (res == Behave.Runtime.BehaveResult.Success) {
            this.Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (res == Behave.Runtime.BehaveResult.Failure) {
            this.Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset10(Behave.Runtime.Tree sender) {
        if (!this.rst10) return;
        this.init10 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        this.rst10 = false;
    }
    /// <summary>
    /// Decorator: handler 47 (WhilePlayerNotInRange) with float 3 guards node 12's nested tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        this.rst11 = true;
        this.SetActiveComponent(11);
        Behave.Runtime.BehaveResult res = sender.TickAgent(47, this.init11, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 47;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick12(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset11(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset11(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init11 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick12(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset12(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset12(sender);
                break;
        }
        this.init11 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets handler 47 with float 3, and then node 12's nested tree.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender) {
        if (!this.rst11) return;
        this.init11 = true;
        sender.ResetAgent(47, sender, string.Empty, 3f);
        this.Reset12(sender);
        this.rst11 = false;
    }
    /// <summary>
    /// Reference node: runs node 12's own nested tree with the sender's agent and data. The nested
    /// tree tracks its own progress. This node resets it once it finishes, so the next run starts
    /// fresh, and passes Running through unchanged.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        this.rst12 = true;
        this.SetActiveComponent(12);
        // sender is handed on unchanged as the nested tree's sender.
        Behave.Runtime.BehaveResult res = this.ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset12(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the nested tree only if node 12 ran since its last reset. Agent and data come from
    /// sender, so they are only set while sender is inside its own Tick or Reset.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
        if (!this.rst12) return;
        this.ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst12 = false;
    }
    /// <summary>
    /// Decorator: handler 48 (WhileTargetInRange) with float 10 guards node 14. It is the second
    /// step of node 3, after node 4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        this.rst13 = true;
        this.SetActiveComponent(13);
        Behave.Runtime.BehaveResult res = sender.TickAgent(48, this.init13, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 48;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick14(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset13(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset13(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init13 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick14(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset14(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset14(sender);
                break;
        }
        this.init13 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets handler 48 with float 10, and then node 14.
    /// </summary>
    private void Reset13(Behave.Runtime.Tree sender) {
        if (!this.rst13) return;
        this.init13 = true;
        sender.ResetAgent(48, sender, string.Empty, 10f);
        this.Reset14(sender);
        this.rst13 = false;
    }
    /// <summary>
    /// Sequence: node 15 (handler 44 around node 16), then node 20 (the branch with nested trees 22
    /// and 23).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        this.rst14 = true;
        this.SetActiveComponent(14);
        Behave.Runtime.BehaveResult res;
        switch (this.idx14) {
            case 0:
                res = Tick15(sender);
                break;
            case 1:
                res = Tick20(sender);
                break;
            default:
                this.Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx14++;
                if (this.idx14 >= 2) {
                    this.Reset14(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset14(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset14(Behave.Runtime.Tree sender) {
        if (!this.rst14) return;
        this.idx14 = 0;
        Reset15(sender);
        Reset20(sender);
        this.rst14 = false;
    }
    /// <summary>
    /// Decorator: handler 44 (WhileNotCreative) with float 0 guards node 16. A Failure here skips
    /// node 16 and lets node 14 move on to node 20.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        this.rst15 = true;
        this.SetActiveComponent(15);
        Behave.Runtime.BehaveResult res = sender.TickAgent(44, this.init15, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 44;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick16(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset15(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset15(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init15 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick16(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset16(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset16(sender);
                break;
        }
        this.init15 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets handler 44, and then node 16's two branches.
    /// </summary>
    private void Reset15(Behave.Runtime.Tree sender) {
        if (!this.rst15) return;
        this.init15 = true;
        sender.ResetAgent(44, sender, string.Empty, 0f);
        this.Reset16(sender);
        this.rst15 = false;
    }
    /// <summary>
    /// Sequence: node 17 (handler 49 around nested tree 18), then nested tree 19.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        this.rst16 = true;
        this.SetActiveComponent(16);
        Behave.Runtime.BehaveResult res;
        switch (this.idx16) {
            case 0:
                res = Tick17(sender);
                break;
            case 1:
                res = Tick19(sender);
                break;
            default:
                this.Reset16(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx16++;
                if (this.idx16 >= 2) {
                    this.Reset16(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset16(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset16(Behave.Runtime.Tree sender) {
        if (!this.rst16) return;
        this.idx16 = 0;
        Reset17(sender);
        Reset19(sender);
        this.rst16 = false;
    }
    /// <summary>
    /// Decorator: handler 49 (WhileTargetIsLoot) with float 0 guards node 18. Node 21 makes an
    /// identical call to handler 49, with the same ID, string and float. This tree's
    /// ActiveComponent (17 or 21) is what differs between the two.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
        this.rst17 = true;
        this.SetActiveComponent(17);
        Behave.Runtime.BehaveResult res = sender.TickAgent(49, this.init17, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick18(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset17(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset17(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init17 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset17(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick18(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset18(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset18(sender);
                break;
        }
        this.init17 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets handler 49 and then node 18's nested tree. Reset21 makes the same handler reset call.
    /// </summary>
    private void Reset17(Behave.Runtime.Tree sender) {
        if (!this.rst17) return;
        this.init17 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        this.Reset18(sender);
        this.rst17 = false;
    }
    /// <summary>
    /// Reference node: node 18's nested tree, a T27 instance separate from node 22's.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
        this.rst18 = true;
        this.SetActiveComponent(18);
        Behave.Runtime.BehaveResult res = this.ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset18(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset18(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset18(Behave.Runtime.Tree sender) {
        if (!this.rst18) return;
        this.ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst18 = false;
    }
    /// <summary>
    /// Reference node: node 19's nested tree, which runs after node 17 succeeds. When it finishes,
    /// node 16 finishes too.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
        this.rst19 = true;
        this.SetActiveComponent(19);
        Behave.Runtime.BehaveResult res = this.ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset19(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset19(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset19(Behave.Runtime.Tree sender) {
        if (!this.rst19) return;
        this.ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst19 = false;
    }
    /// <summary>
    /// Sequence: node 21 (handler 49 around nested tree 22), then nested tree 23, which is a second
    /// T33 instance separate from node 12's.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender) {
        this.rst20 = true;
        this.SetActiveComponent(20);
        Behave.Runtime.BehaveResult res;
        switch (this.idx20) {
            case 0:
                res = Tick21(sender);
                break;
            case 1:
                res = Tick23(sender);
                break;
            default:
                this.Reset20(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx20++;
                if (this.idx20 >= 2) {
                    this.Reset20(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset20(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset20(Behave.Runtime.Tree sender) {
        if (!this.rst20) return;
        this.idx20 = 0;
        Reset21(sender);
        Reset23(sender);
        this.rst20 = false;
    }
    /// <summary>
    /// Decorator: handler 49 again with float 0, this time guarding node 22. It makes the same
    /// handler call as node 17.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender) {
        this.rst21 = true;
        this.SetActiveComponent(21);
        Behave.Runtime.BehaveResult res = sender.TickAgent(49, this.init21, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick22(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset21(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset21(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init21 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset21(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick22(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset22(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset22(sender);
                break;
        }
        this.init21 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset21(Behave.Runtime.Tree sender) {
        if (!this.rst21) return;
        this.init21 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        this.Reset22(sender);
        this.rst21 = false;
    }
    /// <summary>
    /// Reference node: node 22's nested tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender) {
        this.rst22 = true;
        this.SetActiveComponent(22);
        Behave.Runtime.BehaveResult res = this.ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset22(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset22(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset22(Behave.Runtime.Tree sender) {
        if (!this.rst22) return;
        this.ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst22 = false;
    }
    /// <summary>
    /// Reference node: node 23's nested tree. Its Success completes node 20, and with it node 14.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender) {
        this.rst23 = true;
        this.SetActiveComponent(23);
        Behave.Runtime.BehaveResult res = this.ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset23(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset23(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset23(Behave.Runtime.Tree sender) {
        if (!this.rst23) return;
        this.ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst23 = false;
    }
    /// <summary>
    /// Decorator: handler 47 (WhilePlayerNotInRange) with float 15 guards node 25, the second step
    /// of node 1. Node 11 uses the same handler with 3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender) {
        this.rst24 = true;
        this.SetActiveComponent(24);
        Behave.Runtime.BehaveResult res = sender.TickAgent(47, this.init24, sender, string.Empty, 15f);
        sender.LastTickedDecorator = 47;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick25(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset24(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset24(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init24 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset24(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick25(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset25(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset25(sender);
                break;
        }
        this.init24 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset24(Behave.Runtime.Tree sender) {
        if (!this.rst24) return;
        this.init24 = true;
        sender.ResetAgent(47, sender, string.Empty, 15f);
        this.Reset25(sender);
        this.rst24 = false;
    }
    /// <summary>
    /// Sequence: node 26 (handler 46 with 30 around nested tree 27), then nested tree 28.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender) {
        this.rst25 = true;
        this.SetActiveComponent(25);
        Behave.Runtime.BehaveResult res;
        switch (this.idx25) {
            case 0:
                res = Tick26(sender);
                break;
            case 1:
                res = Tick28(sender);
                break;
            default:
                this.Reset25(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx25++;
                if (this.idx25 >= 2) {
                    this.Reset25(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset25(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset25(Behave.Runtime.Tree sender) {
        if (!this.rst25) return;
        this.idx25 = 0;
        Reset26(sender);
        Reset28(sender);
        this.rst25 = false;
    }
    /// <summary>
    /// Decorator: handler 46 with float 30 guards node 27's nested tree. This is the third use of
    /// ID 46, after node 2 (15) and node 6 (3).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender) {
        this.rst26 = true;
        this.SetActiveComponent(26);
        Behave.Runtime.BehaveResult res = sender.TickAgent(46, this.init26, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 46;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick27(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset26(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset26(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init26 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset26(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (Tick27(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset27(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset27(sender);
                break;
        }
        this.init26 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset26(Behave.Runtime.Tree sender) {
        if (!this.rst26) return;
        this.init26 = true;
        sender.ResetAgent(46, sender, string.Empty, 30f);
        this.Reset27(sender);
        this.rst26 = false;
    }
    /// <summary>
    /// Reference node: node 27's nested tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender) {
        this.rst27 = true;
        this.SetActiveComponent(27);
        Behave.Runtime.BehaveResult res = this.ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset27(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset27(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset27(Behave.Runtime.Tree sender) {
        if (!this.rst27) return;
        this.ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst27 = false;
    }
    /// <summary>
    /// Reference node: node 28's nested tree, which runs after node 26 succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender) {
        this.rst28 = true;
        this.SetActiveComponent(28);
        Behave.Runtime.BehaveResult res = this.ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset28(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset28(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset28(Behave.Runtime.Tree sender) {
        if (!this.rst28) return;
        this.ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst28 = false;
    }
    /// <summary>
    /// Reference node: node 29's nested tree, the root's second step. It is reached only after node
    /// 30 succeeds, and a failing handler 40 also counts as that success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender) {
        this.rst29 = true;
        this.SetActiveComponent(29);
        Behave.Runtime.BehaveResult res = this.ref29.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset29(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset29(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset29(Behave.Runtime.Tree sender) {
        if (!this.rst29) return;
        this.ref29.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst29 = false;
    }
    /// <summary>
    /// Decorator: handler 40 (WhileAlive) with float 0 guards node 1, the main body. Its Failure
    /// ends node 30 with Success, so the root moves on to node 29 on the next Tick. Running keeps
    /// node 1 looping. Success passes node 1's result up once node 1 finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender) {
        this.rst30 = true;
        this.SetActiveComponent(30);
        Behave.Runtime.BehaveResult res = sender.TickAgent(40, this.init30, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 40;
        switch (res) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick1(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset30(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset30(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init30 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset30(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        // While handler 40 keeps reporting Running, every finish of node 1, success or failure,
        // rewinds it, so the body loops back to node 2.
        switch (Tick1(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset1(sender);
                break;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset1(sender);
                break;
        }
        this.init30 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds the top branch: handler 40 is reset first, then node 1 and everything under it that
    /// has run since its last reset.
    /// </summary>
    private void Reset30(Behave.Runtime.Tree sender) {
        if (!this.rst30) return;
        this.init30 = true;
        sender.ResetAgent(40, sender, string.Empty, 0f);
        this.Reset1(sender);
        this.rst30 = false;
    }
}

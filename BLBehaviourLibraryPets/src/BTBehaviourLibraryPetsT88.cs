/// <summary>
/// Runs one pet behaviour tree whose 36 nodes are written out as TickN/ResetN method pairs, reached
/// from Tick through the root node Tick0 and from Reset through Reset0. Each node is a sequence, a
/// decorator, an action or a reference to another tree instance. Decorator and action nodes do not
/// act themselves: they call TickAgent and ResetAgent on the sender tree with a handler id, and
/// those methods route the id to delegates stored by SetInitForward, SetTickForward,
/// SetResetForward or ReflectForwards, falling back to the agent's own Tick or Reset. Progress
/// between ticks lives in the idxN child positions, the initN first-call flags and the rstN flags,
/// so a Running node resumes where it stopped on the next Tick. Node indexes (0–35, given to
/// SetActiveComponent) and handler ids (4–51, given to TickAgent) are separate numberings whose
/// values overlap.
/// </summary>
public class BTBehaviourLibraryPetsT88 : Behave.Runtime.Tree {
    /// <summary>
    /// Float parameter of the handler call in progress. TickAgent and ResetAgent set it from their
    /// argument so a handler can read it through ActiveFloatParameter; TickAgent, and ResetAgent on
    /// its agent fallback path, put it back to 0 afterwards.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent of the Tick or Reset in progress, set on entry and set to null on exit, so ActiveAgent
    /// is null between calls. Reference nodes read it back through sender.ActiveAgent to hand the
    /// same agent to their subtrees when this tree is the sender.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    /// <summary>
    /// Data object of the Tick or Reset in progress, with the same lifetime as activeAgent;
    /// reference nodes pass it on through sender.ActiveData.
    /// </summary>
    private object activeData;
    /// <summary>
    /// Subtree of the most recently entered reference node, set by SetActiveComponent; it goes back
    /// to null as soon as a sequence, decorator or action node is entered.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick and exposed as LastTickTime; Reset
    /// leaves it unchanged.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
    /// id was written last: after node 7 writes decorator 46 and node 9 then writes action 25 in
    /// the same tick, LastTicked is 25.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it and defers itself, so node state is
    /// not rewound while the current tick is still walking the nodes.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick. Tick runs the deferred Reset once Tick0 has
    /// returned, and Reset clears the flag when it actually runs.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Copy of the init argument of the TickAgent call in progress, exposed as TickInit so a
    /// handler can tell a first call from a continuing one. Unlike the id and parameters, TickAgent
    /// does not clear it afterwards, so it keeps the last call's value.
    /// </summary>
    private bool init;
    /// <summary>
    /// Handler delegates for the 16 action ids, three per action. The AIF field is called by
    /// TickAgent only when its init argument is true and can turn the result into Failure; the ATF
    /// field supplies the tick result; the ARF field is called by ResetAgent. Each stays null until
    /// the matching Set*Forward call stores it, and a null ATF or ARF sends that id to the agent's
    /// own Tick or Reset.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFSeekPlayer;
    private Behave.Runtime.TickForward ATFSeekPlayer;
    private Behave.Runtime.ResetForward ARFSeekPlayer;
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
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
    private Behave.Runtime.TickForward AIFFlyRandomDir;
    private Behave.Runtime.TickForward ATFFlyRandomDir;
    private Behave.Runtime.ResetForward ARFFlyRandomDir;
    private Behave.Runtime.TickForward AIFDragonSeekTarget;
    private Behave.Runtime.TickForward ATFDragonSeekTarget;
    private Behave.Runtime.ResetForward ARFDragonSeekTarget;
    private Behave.Runtime.TickForward AIFTeleportToTarget;
    private Behave.Runtime.TickForward ATFTeleportToTarget;
    private Behave.Runtime.ResetForward ARFTeleportToTarget;
    private Behave.Runtime.TickForward AIFAttackWizard;
    private Behave.Runtime.TickForward ATFAttackWizard;
    private Behave.Runtime.ResetForward ARFAttackWizard;
    private Behave.Runtime.TickForward AIFFacePlayer;
    private Behave.Runtime.TickForward ATFFacePlayer;
    private Behave.Runtime.ResetForward ARFFacePlayer;
    /// <summary>
    /// Delegates for the 11 decorator ids follow the same three-field pattern as the action
    /// delegates, with DIF, DTF and DRF in place of AIF, ATF and ARF; TickAgent and ResetAgent
    /// treat both groups the same way, and only the calling nodes read the result as a decorator
    /// verdict.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DTFWhileTargetIsLoot;
    private Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DIFWhileTargetIsMob;
    private Behave.Runtime.TickForward DTFWhileTargetIsMob;
    private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    /// <summary>
    /// idxN is the child position of sequence node N. It advances when the running child succeeds
    /// and goes back to 0 in ResetN. Only the sequence nodes 0, 2, 4, 6, 8, 14, 16, 20, 24 and 28
    /// have one.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rstN is set when TickN is entered and cleared at the end of ResetN, so a reset only walks
    /// into nodes ticked since their last reset. After Reset0 has rewound the tree, a second Reset0
    /// returns at once without any ResetAgent or subtree Reset call.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool rst5;
    private int idx6;
    private bool rst6;
    private bool rst7;
    private int idx8;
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
    private int idx24;
    private bool rst24;
    private bool rst25;
    private bool rst26;
    private bool rst27;
    private int idx28;
    private bool rst28;
    private bool rst29;
    private bool rst30;
    private bool rst31;
    private bool rst32;
    private bool rst33;
    private bool rst34;
    private bool rst35;
    /// <summary>
    /// Builds a tree bound to one agent: it puts every node state back to its starting value, gives
    /// each reference node its own subtree instance, initialises the runtime and the base tree with
    /// the agent, and optionally binds handlers from the agent object. Because ref18 and ref26 are
    /// separate BTBehaviourLibraryPetsT84 instances, and ref33 and ref34 separate
    /// BTBehaviourLibraryPetsT92 instances, the two nodes that use the same tree class keep
    /// separate progress.
    /// </summary>
    internal BTBehaviourLibraryPetsT88(Behave.Runtime.IAgent agent, 
                bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1 = true;
        init3 = true;
        init5 = true;
        init7 = true;
        init9 = true;
        init10 = true;
        init11 = true;
        init12 = true;
        init13 = true;
        init15 = true;
        init17 = true;
        ref18 = new BTBehaviourLibraryPetsT84();
        init19 = true;
        init21 = true;
        init22 = true;
        ref23 = new BTBehaviourLibraryPetsT86();
        init25 = true;
        ref26 = new BTBehaviourLibraryPetsT84();
        init27 = true;
        init29 = true;
        ref30 = new BTBehaviourLibraryPetsT87();
        ref31 = new BTBehaviourLibraryPetsT134();
        ref32 = new BTBehaviourLibraryPetsT85();
        ref33 = new BTBehaviourLibraryPetsT92();
        ref34 = new BTBehaviourLibraryPetsT92();
        ref35 = new BTBehaviourLibraryPetsT83();
        Behave.Runtime.Core.Init();
        base.Init(agent);
        // With reflectAgent false nothing is bound here; until the caller registers delegates
        // through the Set*Forward methods or ReflectForwards, every TickAgent call falls back to
        // the agent's own Tick.
        if ((reflectAgent == true)) {
            ReflectForwards(((object)(agent)));
        }
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true, so handler delegates are looked
    /// up on the agent passed in.
    /// </summary>
    internal BTBehaviourLibraryPetsT88(Behave.Runtime.IAgent agent) : 
            this(agent, true) {
    }

    /// <summary>
    /// Node index of the last node entered through SetActiveComponent, -1 before the first tick;
    /// neither Tick nor Reset puts it back, so after a tick it names the last node reached.
    /// </summary>
    private int activeComponent = -1;
    
    /// <summary>
    /// Handler id of the TickAgent or ResetAgent call in progress, -1 outside one.
    /// </summary>
    private int activeID = -1;
    
    /// <summary>
    /// String parameter of the handler call in progress, such as "Fly" for node 10; empty outside a
    /// call.
    /// </summary>
    private string activeStringParameter = string.Empty;
    
    /// <summary>
    /// Set through ActiveContext, which accepts any int and casts it to ContextType; Reset puts it
    /// back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    
    /// <summary>
    /// initN is true until node N has reported Running once; it is passed as TickAgent's init
    /// argument so the init delegate for that handler runs once per activation of the node, and
    /// ResetN sets it back to true.
    /// </summary>
    private bool init1 = true;
    
    private bool init3 = true;
    
    private bool init5 = true;
    
    private bool init7 = true;
    
    private bool init9 = true;
    
    private bool init10 = true;
    
    private bool init11 = true;
    
    private bool init12 = true;
    
    private bool init13 = true;
    
    private bool init15 = true;
    
    private bool init17 = true;
    
    /// <summary>
    /// Each refN is the subtree ticked by reference node N; SetActiveComponent exposes it as
    /// ActiveReferenceTree while that node is entered.
    /// </summary>
    private BTBehaviourLibraryPetsT84 ref18 = new BTBehaviourLibraryPetsT84();
    
    private bool init19 = true;
    
    private bool init21 = true;
    
    private bool init22 = true;
    
    private BTBehaviourLibraryPetsT86 ref23 = new BTBehaviourLibraryPetsT86();
    
    private bool init25 = true;
    
    private BTBehaviourLibraryPetsT84 ref26 = new BTBehaviourLibraryPetsT84();
    
    private bool init27 = true;
    
    private bool init29 = true;
    
    private BTBehaviourLibraryPetsT87 ref30 = new BTBehaviourLibraryPetsT87();
    
    private BTBehaviourLibraryPetsT134 ref31 = new BTBehaviourLibraryPetsT134();
    
    private BTBehaviourLibraryPetsT85 ref32 = new BTBehaviourLibraryPetsT85();
    
    private BTBehaviourLibraryPetsT92 ref33 = new BTBehaviourLibraryPetsT92();
    
    private BTBehaviourLibraryPetsT92 ref34 = new BTBehaviourLibraryPetsT92();
    
    private BTBehaviourLibraryPetsT83 ref35 = new BTBehaviourLibraryPetsT83();
    
    /// <summary>
    /// Only initialises the runtime: no agent is given to the base tree and no handlers are bound,
    /// while the field initializers still set the node state and create the subtree instances.
    /// </summary>
    internal BTBehaviourLibraryPetsT88() {
        Behave.Runtime.Core.Init();
    }
    
    /// <summary>
    /// Enum type whose values the LastTickedAction property casts to and from.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    
    /// <summary>
    /// True only while Tick is running the nodes; a handler that calls Reset during that window has
    /// its reset deferred until Tick finishes.
    /// </summary>
    public override bool TickActive {
        get {
            return tickActive;
        }
    }
    
    public override int ActiveContext {
        get {
            return ((int)(activeContext));
        }
        // Any int is stored as a ContextType by cast; nothing in this class reads activeContext
        // apart from this getter, and Reset returns it to Unknown.
        set {
            activeContext = ((BLBehaviourLibraryPets.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Constant for every instance; nothing in this class reads it.
    /// </summary>
    public override float Frequency {
        get {
            return 10f;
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
    
    public override int LastTickedAction {
        get {
            return ((int)(lastTickedAction));
        }
        // Action nodes write this on the sender after their handler returns; the value is also
        // copied into lastTicked, so LastTicked follows the most recent write of either kind.
        set {
            lastTickedAction = ((BLBehaviourLibraryPets.ActionType)(value));
            lastTicked = ((int)(lastTickedAction));
        }
    }
    
    public override int LastTickedDecorator {
        get {
            return ((int)(lastTickedDecorator));
        }
        // Decorator nodes write this on the sender after the decorator handler returns, so while a
        // handler runs LastTicked still shows the previous node's id.
        set {
            lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)(value));
            lastTicked = ((int)(lastTickedDecorator));
        }
    }
    
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }
    
    public override string Name {
        get {
            return "GALNOREL/GalnorelBehaviour";
        }
    }
    
    /// <summary>
    /// Returns Name, so the tree shows up in logs and debugger views by that string.
    /// </summary>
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
            return 1031;
        }
    }
    
    /// <summary>
    /// No debug data is offered: DebugAvailable is false and AssetData is null.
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
    /// The getter reports true whatever is assigned; the setter discards its value.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    
    /// <summary>
    /// Called first by every TickN with its own node index. It stores the index in activeComponent
    /// and, for the nine reference nodes 18, 23, 26 and 30 to 35, points activeReferenceTree at
    /// that node's subtree. Entering node 30 exposes ref30; entering node 31 right after replaces
    /// it with ref31; entering node 0 at the next tick clears it.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        int componentID = id;
        switch (componentID) {
            case 18:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref18));
                break;
            case 23:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref23));
                break;
            case 26:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref26));
                break;
            case 30:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref30));
                break;
            case 31:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref31));
                break;
            case 32:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref32));
                break;
            case 33:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref33));
                break;
            case 34:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref34));
                break;
            case 35:
                activeReferenceTree = ((Behave.Runtime.Tree)(ref35));
                break;
            // Sequence, decorator and action nodes land here, node 0 at the start of every tick
            // included.
            default:
                activeReferenceTree = null;
                break;
        }
    }
    
    /// <summary>
    /// Runs one tick of the whole tree. The agent and data are stored so nodes and subtrees can
    /// read them through ActiveAgent and ActiveData, lastTickTime is stamped, and the root is
    /// entered with the caller's sender. The result is Running while any node is mid-way, and
    /// Success or Failure once the root sequence ends, by which time Reset0 has already rewound the
    /// nodes for the next activation.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(
                Behave.Runtime.IAgent agent, 
                Behave.Runtime.Tree sender, 
                object data) {
        // Raised before any node runs so that a Reset requested from inside a handler is recorded
        // instead of rewinding nodes in the middle of the walk.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // The caller's sender, not this, is handed to the nodes; decorator and action nodes call
        // TickAgent and ResetAgent on it, so the tree given as sender resolves the handler ids.
        Behave.Runtime.BehaveResult result = Tick0(sender);
        // Agent and data are cleared before a deferred reset; Reset stores them again for its own
        // walk.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset that arrived during Tick0 is carried out now that the walk is complete. The
        // result computed before it is still returned, so a caller can receive Running from a tree
        // that has just been rewound.
        if ((resetRequest == true)) {
            Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Rewinds the tree to its starting state: Reset0 walks every node ticked since its last reset,
    /// calling ResetAgent for decorator and action nodes and Reset on subtrees, then the
    /// last-ticked ids and the context go back to Unknown. While a tick is in progress it only
    /// records the request, which Tick carries out afterwards.
    /// </summary>
    public override void Reset(
                Behave.Runtime.IAgent agent, 
                Behave.Runtime.Tree sender, 
                object data) {
        // A Reset arriving while Tick is running stops here; Tick sees resetRequest after Tick0
        // returns and calls Reset again outside the walk.
        if ((tickActive == true)) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        // Agent and data are set for the duration of the walk because reference node resets pass
        // sender.ActiveAgent and sender.ActiveData to their subtrees.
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
    /// Routes one call from a decorator or action node to the delegates for its handler id. For
    /// each of the 27 known ids: if init is true and the init delegate exists and returns Failure,
    /// the result is Failure; otherwise the tick delegate, if set, gives the result, and without
    /// one the agent's own Tick(sender) does. An init delegate returning Success or Running does
    /// not stop the tick delegate from running in the same call. The id, parameters and init flag
    /// are published for the handler to read during the call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(
                int id, 
                bool init, 
                Behave.Runtime.Tree sender, 
                string stringParameter, 
                float floatParameter) {
        // Only a starting value: every case and the default assign the result before it is
        // returned.
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int componentID = id;
        switch (componentID) {
            // Cases follow the id order of ReflectForwards. Each has the same three-step shape, so
            // adding a handler id means matching cases here, in ResetAgent, in the three
            // Set*Forward methods, in ReflectForwards and three ClearDelegate calls in
            // ResetForwards.
            case 23:
                if (((init == true) 
                            && ((AIFStartAnimation != null) 
                            && (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFStartAnimation != null)) {
                    result = ATFStartAnimation(sender);
                }
                else {
                    // No tick delegate is stored for this id, so the agent ticks it;
                    // sender.ActiveAgent is this tree's activeAgent when sender is this tree.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 22:
                if (((init == true) 
                            && ((AIFSeekTarget != null) 
                            && (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFSeekTarget != null)) {
                    result = ATFSeekTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 10:
                if (((init == true) 
                            && ((AIFEvadeTarget != null) 
                            && (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFEvadeTarget != null)) {
                    result = ATFEvadeTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 21:
                if (((init == true) 
                            && ((AIFSeekPlayer != null) 
                            && (AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFSeekPlayer != null)) {
                    result = ATFSeekPlayer(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 25:
                if (((init == true) 
                            && ((AIFStop != null) 
                            && (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFStop != null)) {
                    result = ATFStop(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 29:
                if (((init == true) 
                            && ((AIFWait != null) 
                            && (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFWait != null)) {
                    result = ATFWait(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 6:
                if (((init == true) 
                            && ((AIFDieEffect != null) 
                            && (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFDieEffect != null)) {
                    result = ATFDieEffect(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 27:
                if (((init == true) 
                            && ((AIFTeleportToPlayer != null) 
                            && (AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFTeleportToPlayer != null)) {
                    result = ATFTeleportToPlayer(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 19:
                if (((init == true) 
                            && ((AIFNotifyDeath != null) 
                            && (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFNotifyDeath != null)) {
                    result = ATFNotifyDeath(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 20:
                if (((init == true) 
                            && ((AIFPetLoseExperience != null) 
                            && (AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFPetLoseExperience != null)) {
                    result = ATFPetLoseExperience(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (((init == true) 
                            && ((AIFDestroy != null) 
                            && (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFDestroy != null)) {
                    result = ATFDestroy(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 13:
                if (((init == true) 
                            && ((AIFFlyRandomDir != null) 
                            && (AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFFlyRandomDir != null)) {
                    result = ATFFlyRandomDir(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8:
                if (((init == true) 
                            && ((AIFDragonSeekTarget != null) 
                            && (AIFDragonSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFDragonSeekTarget != null)) {
                    result = ATFDragonSeekTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 28:
                if (((init == true) 
                            && ((AIFTeleportToTarget != null) 
                            && (AIFTeleportToTarget(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFTeleportToTarget != null)) {
                    result = ATFTeleportToTarget(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 4:
                if (((init == true) 
                            && ((AIFAttackWizard != null) 
                            && (AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFAttackWizard != null)) {
                    result = ATFAttackWizard(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 11:
                if (((init == true) 
                            && ((AIFFacePlayer != null) 
                            && (AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFFacePlayer != null)) {
                    result = ATFFacePlayer(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorator ids are dispatched exactly like the action ids; the calling decorator node
            // reads Success as "run the child", Failure as "skip the child" and Running as "keep
            // checking".
            case 32:
                if (((init == true) 
                            && ((DIFDuration != null) 
                            && (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFDuration != null)) {
                    result = DTFDuration(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 51:
                if (((init == true) 
                            && ((DIFWhileTargetNotInRange != null) 
                            && (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileTargetNotInRange != null)) {
                    result = DTFWhileTargetNotInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 48:
                if (((init == true) 
                            && ((DIFWhileTargetInRange != null) 
                            && (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileTargetInRange != null)) {
                    result = DTFWhileTargetInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 46:
                if (((init == true) 
                            && ((DIFWhilePlayerInRange != null) 
                            && (DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhilePlayerInRange != null)) {
                    result = DTFWhilePlayerInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 47:
                if (((init == true) 
                            && ((DIFWhilePlayerNotInRange != null) 
                            && (DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhilePlayerNotInRange != null)) {
                    result = DTFWhilePlayerNotInRange(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 44:
                if (((init == true) 
                            && ((DIFWhileNotCreative != null) 
                            && (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileNotCreative != null)) {
                    result = DTFWhileNotCreative(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 49:
                if (((init == true) 
                            && ((DIFWhileTargetIsLoot != null) 
                            && (DIFWhileTargetIsLoot(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileTargetIsLoot != null)) {
                    result = DTFWhileTargetIsLoot(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 50:
                if (((init == true) 
                            && ((DIFWhileTargetIsMob != null) 
                            && (DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileTargetIsMob != null)) {
                    result = DTFWhileTargetIsMob(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 43:
                if (((init == true) 
                            && ((DIFWhileHealth != null) 
                            && (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileHealth != null)) {
                    result = DTFWhileHealth(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 45:
                if (((init == true) 
                            && ((DIFWhileNotHealth != null) 
                            && (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileNotHealth != null)) {
                    result = DTFWhileNotHealth(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 40:
                if (((init == true) 
                            && ((DIFWhileAlive != null) 
                            && (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFWhileAlive != null)) {
                    result = DTFWhileAlive(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // An id with no case is logged and returns Failure, which then acts like any handler
            // Failure: an action node fails, while a decorator node skips its child and reports
            // Success.
            default:
                Behave.Runtime.Resources.LogError((("Tree evaluation error: Invalid ID: " + id)));
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Clears the published id and parameters so reads outside a call see -1, an empty string
        // and 0; the init flag is left as it was.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Routes a reset from a decorator or action node to the reset delegate for its id; without a
    /// reset delegate, or for an id with no case, the agent's own Reset(sender) runs instead. Nodes
    /// pass the same parameters they ticked with, so a handler can tell shared uses of an id apart:
    /// id 46 is reset with 25f from node 3, 4f from node 7 and 35f from node 29.
    /// </summary>
    public override void ResetAgent(
                int id, 
                Behave.Runtime.Tree sender, 
                string stringParameter, 
                float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int componentID = id;
        switch (componentID) {
            case 23:
                if ((ARFStartAnimation != null)) {
                    // After a reset delegate runs, the method returns without reaching the agent
                    // fallback, and only activeID is put back on this path.
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 22:
                if ((ARFSeekTarget != null)) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if ((ARFEvadeTarget != null)) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                if ((ARFSeekPlayer != null)) {
                    ARFSeekPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25:
                if ((ARFStop != null)) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 29:
                if ((ARFWait != null)) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if ((ARFDieEffect != null)) {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27:
                if ((ARFTeleportToPlayer != null)) {
                    ARFTeleportToPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if ((ARFNotifyDeath != null)) {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 20:
                if ((ARFPetLoseExperience != null)) {
                    ARFPetLoseExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if ((ARFDestroy != null)) {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 13:
                if ((ARFFlyRandomDir != null)) {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if ((ARFDragonSeekTarget != null)) {
                    ARFDragonSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 28:
                if ((ARFTeleportToTarget != null)) {
                    ARFTeleportToTarget(sender);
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
            case 11:
                if ((ARFFacePlayer != null)) {
                    ARFFacePlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 32:
                if ((DRFDuration != null)) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 51:
                if ((DRFWhileTargetNotInRange != null)) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 48:
                if ((DRFWhileTargetInRange != null)) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 46:
                if ((DRFWhilePlayerInRange != null)) {
                    DRFWhilePlayerInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 47:
                if ((DRFWhilePlayerNotInRange != null)) {
                    DRFWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 44:
                if ((DRFWhileNotCreative != null)) {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 49:
                if ((DRFWhileTargetIsLoot != null)) {
                    DRFWhileTargetIsLoot(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 50:
                if ((DRFWhileTargetIsMob != null)) {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 43:
                if ((DRFWhileHealth != null)) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 45:
                if ((DRFWhileNotHealth != null)) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 40:
                if ((DRFWhileAlive != null)) {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached for ids without a reset delegate and for ids with no case; unlike TickAgent, an
        // unknown id is not logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the delegate that TickAgent calls on a node's first call for one handler id and
    /// returns true; an id with no case stores nothing and returns false. Passing null removes the
    /// delegate, after which TickAgent skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        int componentID = id;
        switch (componentID) {
            case 23:
                AIFStartAnimation = init;
                break;
            case 22:
                AIFSeekTarget = init;
                break;
            case 10:
                AIFEvadeTarget = init;
                break;
            case 21:
                AIFSeekPlayer = init;
                break;
            case 25:
                AIFStop = init;
                break;
            case 29:
                AIFWait = init;
                break;
            case 6:
                AIFDieEffect = init;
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
            case 5:
                AIFDestroy = init;
                break;
            case 13:
                AIFFlyRandomDir = init;
                break;
            case 8:
                AIFDragonSeekTarget = init;
                break;
            case 28:
                AIFTeleportToTarget = init;
                break;
            case 4:
                AIFAttackWizard = init;
                break;
            case 11:
                AIFFacePlayer = init;
                break;
            case 32:
                DIFDuration = init;
                break;
            case 51:
                DIFWhileTargetNotInRange = init;
                break;
            case 48:
                DIFWhileTargetInRange = init;
                break;
            case 46:
                DIFWhilePlayerInRange = init;
                break;
            case 47:
                DIFWhilePlayerNotInRange = init;
                break;
            case 44:
                DIFWhileNotCreative = init;
                break;
            case 49:
                DIFWhileTargetIsLoot = init;
                break;
            case 50:
                DIFWhileTargetIsMob = init;
                break;
            case 43:
                DIFWhileHealth = init;
                break;
            case 45:
                DIFWhileNotHealth = init;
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
    /// Stores the delegate that produces TickAgent's result for one handler id, returning false for
    /// an id with no case. Storing null sends that id back to the agent's own Tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        int componentID = id;
        switch (componentID) {
            case 23:
                ATFStartAnimation = tick;
                break;
            case 22:
                ATFSeekTarget = tick;
                break;
            case 10:
                ATFEvadeTarget = tick;
                break;
            case 21:
                ATFSeekPlayer = tick;
                break;
            case 25:
                ATFStop = tick;
                break;
            case 29:
                ATFWait = tick;
                break;
            case 6:
                ATFDieEffect = tick;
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
            case 5:
                ATFDestroy = tick;
                break;
            case 13:
                ATFFlyRandomDir = tick;
                break;
            case 8:
                ATFDragonSeekTarget = tick;
                break;
            case 28:
                ATFTeleportToTarget = tick;
                break;
            case 4:
                ATFAttackWizard = tick;
                break;
            case 11:
                ATFFacePlayer = tick;
                break;
            case 32:
                DTFDuration = tick;
                break;
            case 51:
                DTFWhileTargetNotInRange = tick;
                break;
            case 48:
                DTFWhileTargetInRange = tick;
                break;
            case 46:
                DTFWhilePlayerInRange = tick;
                break;
            case 47:
                DTFWhilePlayerNotInRange = tick;
                break;
            case 44:
                DTFWhileNotCreative = tick;
                break;
            case 49:
                DTFWhileTargetIsLoot = tick;
                break;
            case 50:
                DTFWhileTargetIsMob = tick;
                break;
            case 43:
                DTFWhileHealth = tick;
                break;
            case 45:
                DTFWhileNotHealth = tick;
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
    /// Stores the delegate that ResetAgent calls for one handler id, returning false for an id with
    /// no case. Storing null sends resets for that id back to the agent's own Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        int componentID = id;
        switch (componentID) {
            case 23:
                ARFStartAnimation = reset;
                break;
            case 22:
                ARFSeekTarget = reset;
                break;
            case 10:
                ARFEvadeTarget = reset;
                break;
            case 21:
                ARFSeekPlayer = reset;
                break;
            case 25:
                ARFStop = reset;
                break;
            case 29:
                ARFWait = reset;
                break;
            case 6:
                ARFDieEffect = reset;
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
            case 5:
                ARFDestroy = reset;
                break;
            case 13:
                ARFFlyRandomDir = reset;
                break;
            case 8:
                ARFDragonSeekTarget = reset;
                break;
            case 28:
                ARFTeleportToTarget = reset;
                break;
            case 4:
                ARFAttackWizard = reset;
                break;
            case 11:
                ARFFacePlayer = reset;
                break;
            case 32:
                DRFDuration = reset;
                break;
            case 51:
                DRFWhileTargetNotInRange = reset;
                break;
            case 48:
                DRFWhileTargetInRange = reset;
                break;
            case 46:
                DRFWhilePlayerInRange = reset;
                break;
            case 47:
                DRFWhilePlayerNotInRange = reset;
                break;
            case 44:
                DRFWhileNotCreative = reset;
                break;
            case 49:
                DRFWhileTargetIsLoot = reset;
                break;
            case 50:
                DRFWhileTargetIsMob = reset;
                break;
            case 43:
                DRFWhileHealth = reset;
                break;
            case 45:
                DRFWhileNotHealth = reset;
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
    /// Hands the base class each of the 27 handler ids paired with a name string for target; a null
    /// target does nothing, and delegates already stored stay as they were. The ids must stay in
    /// step with the cases in TickAgent and the Set*Forward methods, which store and look up
    /// delegates by the same ids.
    /// </summary>
    public override void ReflectForwards(object target) {
        if ((target != null)) {
            base.ReflectForwards(target, 23, "StartAnimationAction");
            base.ReflectForwards(target, 22, "SeekTargetAction");
            base.ReflectForwards(target, 10, "EvadeTargetAction");
            base.ReflectForwards(target, 21, "SeekPlayerAction");
            base.ReflectForwards(target, 25, "StopAction");
            base.ReflectForwards(target, 29, "WaitAction");
            base.ReflectForwards(target, 6, "DieEffectAction");
            base.ReflectForwards(target, 27, "TeleportToPlayerAction");
            base.ReflectForwards(target, 19, "NotifyDeathAction");
            base.ReflectForwards(target, 20, "PetLoseExperienceAction");
            base.ReflectForwards(target, 5, "DestroyAction");
            base.ReflectForwards(target, 13, "FlyRandomDirAction");
            base.ReflectForwards(target, 8, "DragonSeekTargetAction");
            base.ReflectForwards(target, 28, "TeleportToTargetAction");
            base.ReflectForwards(target, 4, "AttackWizardAction");
            base.ReflectForwards(target, 11, "FacePlayerAction");
            base.ReflectForwards(target, 32, "DurationDecorator");
            base.ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
            base.ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
            base.ReflectForwards(target, 44, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
            base.ReflectForwards(target, 50, "WhileTargetIsMobDecorator");
            base.ReflectForwards(target, 43, "WhileHealthDecorator");
            base.ReflectForwards(target, 45, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 40, "WhileAliveDecorator");
        }
    }
    
    /// <summary>
    /// Passes each of the 81 delegate fields (init, tick and reset for all 27 ids) by reference,
    /// together with target, to Resources.ClearDelegate; the ref lets that call rewrite the field
    /// in place.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
    }
    
    /// <summary>
    /// Root sequence of node 1 then reference node 32. A child Success advances idx0 and returns
    /// Running, so node 32 starts on the following tick; Success of node 32 rewinds everything and
    /// ends the tree with Success, and a Failure from either child rewinds and fails at once.
    /// Example: tick n, node 1 succeeds, idx0 = 1, Running; tick n+1, ref32 succeeds, idx0 = 2,
    /// Reset0, Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch (idx0) {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick32(sender);
                break;
            // An idx0 beyond the two children counts as a completed sequence: the node rewinds and
            // succeeds.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx0 = (idx0 + 1);
                if ((idx0 >= 2)) {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                if ((((idx0 - 1) == 1) 
                            && (((idx0 - 1) % 2) == 1))) {
                    return Tick0(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Rewinds the root: idx0 back to 0 and both children reset, each returning at once if it was
    /// not ticked since its last reset; rst0 is cleared last, once the children are done.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if ((rst0 == false)) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset32(sender);
        rst0 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 40 over sequence node 2. The decorator is asked first on every
    /// tick: Success runs node 2 and passes its Success or Failure up; Failure skips the child and
    /// reports Success, so the parent sequence moves on; Running still ticks node 2, but when node
    /// 2 finishes either way only node 2 is rewound and this node stays Running, so the child
    /// starts over on the next tick. init1 goes false once the node reports Running, so the init
    /// delegate for id 40 runs once per activation.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent(40, init1, sender, string.Empty, 0f);
        // Written on sender after the decorator handler returns, so during the handler LastTicked
        // still shows the previous node's id.
        sender.LastTickedDecorator = 40;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init1 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            // A failing decorator becomes Success: if id 40 fails, node 1 rewinds, returns
            // Success, and Tick0 moves on to reference node 32 on the next tick.
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Decorator still Running: its child is ticked on the same call anyway.
            default:
                switch (Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        // goto case jumps to the Failure label of this inner switch, so a child
                        // Success and a child Failure both rewind node 2 without ending this node.
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Rewinds the decorator node: marks the next TickAgent call as an init call, has id 40 reset
    /// through ResetAgent on the sender with the parameters used to tick it, then rewinds node 2. A
    /// node not ticked since its last reset skips all of this, so decorators that were never
    /// reached get no ResetAgent call.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if ((rst1 == false)) {
            return;
        }
        init1 = true;
        sender.ResetAgent(40, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }
    
    /// <summary>
    /// Sequence of node 3 then node 27, one child per tick: a child Success advances idx2 and
    /// returns Running, and a child Failure rewinds and fails. Because decorator nodes report
    /// Success when their decorator fails, node 27 is reached both after node 3's branch completes
    /// and after handler 46 rejects it: tick n, id 46 with 25f fails, node 3 Success, idx2 = 1,
    /// Running; tick n+1, node 27 asks id 47.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result;
        switch (idx2) {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick27(sender);
                break;
            default:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx2 = (idx2 + 1);
                if ((idx2 >= 2)) {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets both children whatever idx2 was; their own rst guards skip the one that never ran.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if ((rst2 == false)) {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset27(sender);
        rst2 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 46 and 25f over sequence node 4, following the rules of node 1.
    /// The same id is also used by node 7 with 4f and node 29 with 35f, so the float parameter is
    /// what distinguishes these calls for the handler.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(46, init3, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 46;
        switch (result) {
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
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// The reset passes 25f again, the value the tick call used, so the handler for id 46 sees the
    /// same parameter on tick and reset.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if ((rst3 == false)) {
            return;
        }
        init3 = true;
        sender.ResetAgent(46, sender, string.Empty, 25f);
        Reset4(sender);
        rst3 = false;
    }
    
    /// <summary>
    /// Sequence of node 5 then node 13 with the stepping of node 2: on a child Success the next
    /// child starts on the following tick, and a child Failure fails and rewinds at once.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result;
        switch (idx4) {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick13(sender);
                break;
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx4 = (idx4 + 1);
                if ((idx4 >= 2)) {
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
    
    private void Reset4(Behave.Runtime.Tree sender) {
        if ((rst4 == false)) {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset13(sender);
        rst4 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 51 and 25f over sequence node 6. When id 51 fails, this node
    /// reports Success and node 4 goes on to node 13 on the next tick; when it succeeds, node 6's
    /// outcome becomes this node's outcome.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent(51, init5, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 51;
        switch (result) {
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
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset5(Behave.Runtime.Tree sender) {
        if ((rst5 == false)) {
            return;
        }
        init5 = true;
        sender.ResetAgent(51, sender, string.Empty, 25f);
        Reset6(sender);
        rst5 = false;
    }
    
    /// <summary>
    /// Sequence of node 7 then node 12, one child per tick. Both children are decorated, by ids 46
    /// and 47 with the same 4f, so whichever decorator rejects its branch lets the sequence pass
    /// over that child as Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result;
        switch (idx6) {
            case 0:
                result = Tick7(sender);
                break;
            case 1:
                result = Tick12(sender);
                break;
            default:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx6 = (idx6 + 1);
                if ((idx6 >= 2)) {
                    Reset6(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset6(Behave.Runtime.Tree sender) {
        if ((rst6 == false)) {
            return;
        }
        idx6 = 0;
        Reset7(sender);
        Reset12(sender);
        rst6 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 46 and 4f over node 8, the one sequence whose children are bare
    /// action nodes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent(46, init7, sender, string.Empty, 4f);
        sender.LastTickedDecorator = 46;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick8(sender)) {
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
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick8(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset7(Behave.Runtime.Tree sender) {
        if ((rst7 == false)) {
            return;
        }
        init7 = true;
        sender.ResetAgent(46, sender, string.Empty, 4f);
        Reset8(sender);
        rst7 = false;
    }
    
    /// <summary>
    /// Sequence of three actions: node 9 (id 25), node 10 (id 23 with "Fly") and node 11 (id 11).
    /// Unlike the other sequences, a child Success does not wait for the next tick: the checks
    /// below re-enter Tick8 at once. Example: id 25 succeeds, idx8 = 1, re-enter; id 23 succeeds,
    /// idx8 = 2, re-enter; id 11 returns Running, so the node returns Running and resumes at node
    /// 11 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result;
        switch (idx8) {
            case 0:
                result = Tick9(sender);
                break;
            case 1:
                result = Tick10(sender);
                break;
            case 2:
                result = Tick11(sender);
                break;
            default:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx8 = (idx8 + 1);
                if ((idx8 >= 3)) {
                    Reset8(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // With idx8 now 1, (idx8 - 1) is 0 and 0 % 3 is 0, so this holds right after node
                // 9 succeeds and node 10 is ticked in the same call.
                if ((((idx8 - 1) == 0) 
                            && (((idx8 - 1) % 3) == 0))) {
                    return Tick8(sender);
                }
                // With idx8 now 2, (idx8 - 1) is 1 and 1 % 2 is 1, so this holds right after node
                // 10 succeeds and node 11 is ticked in the same call.
                if ((((idx8 - 1) == 1) 
                            && (((idx8 - 1) % 2) == 1))) {
                    return Tick8(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Rewinds all three actions, each only if ticked since its last reset: when node 9 fails,
    /// ResetAgent(25) runs once from Reset9 inside Tick9, and here Reset9, Reset10 and Reset11 all
    /// return at once.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if ((rst8 == false)) {
            return;
        }
        idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        rst8 = false;
    }
    
    /// <summary>
    /// Action node for handler id 25 with no parameters; Success and Failure both reset the action
    /// before they are passed up, while Running keeps its state for the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult result = sender.TickAgent(25, init9, sender, string.Empty, 0f);
        sender.LastTickedAction = 25;
        // Running gives false, so the next TickAgent(25) call skips the init delegate; Success or
        // Failure gives true, so the next run starts with an init call.
        init9 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    private void Reset9(Behave.Runtime.Tree sender) {
        if ((rst9 == false)) {
            return;
        }
        init9 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        rst9 = false;
    }
    
    /// <summary>
    /// Action node for handler id 23 with the string parameter "Fly", which the handler can read
    /// through ActiveStringParameter during the call; Reset10 passes the same string to ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult result = sender.TickAgent(23, init10, sender, "Fly", 0f);
        sender.LastTickedAction = 23;
        init10 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    private void Reset10(Behave.Runtime.Tree sender) {
        if ((rst10 == false)) {
            return;
        }
        init10 = true;
        sender.ResetAgent(23, sender, "Fly", 0f);
        rst10 = false;
    }
    
    /// <summary>
    /// Action node for handler id 11, the last step of node 8; its Success completes node 8 and,
    /// through node 7, node 6's first child.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult result = sender.TickAgent(11, init11, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        init11 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    private void Reset11(Behave.Runtime.Tree sender) {
        if ((rst11 == false)) {
            return;
        }
        init11 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        rst11 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 47 and 4f over reference node 33; as node 6's second child it is
    /// reached after node 7 completes or is skipped.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        Behave.Runtime.BehaveResult result = sender.TickAgent(47, init12, sender, string.Empty, 4f);
        sender.LastTickedDecorator = 47;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick33(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset12(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset12(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init12 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick33(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset33(sender);
                        break;
                }
                init12 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset12(Behave.Runtime.Tree sender) {
        if ((rst12 == false)) {
            return;
        }
        init12 = true;
        sender.ResetAgent(47, sender, string.Empty, 4f);
        Reset33(sender);
        rst12 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 48 and 25f over sequence node 14; node 4's second child, reached
    /// after node 5's branch completes or is skipped because id 51 failed.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult result = sender.TickAgent(48, init13, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 48;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick14(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset13(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset13(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init13 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick14(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset14(sender);
                        break;
                }
                init13 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset13(Behave.Runtime.Tree sender) {
        if ((rst13 == false)) {
            return;
        }
        init13 = true;
        sender.ResetAgent(48, sender, string.Empty, 25f);
        Reset14(sender);
        rst13 = false;
    }
    
    /// <summary>
    /// Sequence of node 15 then node 24. Node 24 has no decorator of its own, so once node 15
    /// completes, node 24's outcome decides node 14's.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        Behave.Runtime.BehaveResult result;
        switch (idx14) {
            case 0:
                result = Tick15(sender);
                break;
            case 1:
                result = Tick24(sender);
                break;
            default:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx14 = (idx14 + 1);
                if ((idx14 >= 2)) {
                    Reset14(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset14(Behave.Runtime.Tree sender) {
        if ((rst14 == false)) {
            return;
        }
        idx14 = 0;
        Reset15(sender);
        Reset24(sender);
        rst14 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 44 and no parameters over sequence node 16; when id 44 fails,
    /// node 14 moves on to node 24 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult result = sender.TickAgent(44, init15, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 44;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick16(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset15(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset15(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init15 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick16(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset16(sender);
                        break;
                }
                init15 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset15(Behave.Runtime.Tree sender) {
        if ((rst15 == false)) {
            return;
        }
        init15 = true;
        sender.ResetAgent(44, sender, string.Empty, 0f);
        Reset16(sender);
        rst15 = false;
    }
    
    /// <summary>
    /// Sequence of node 17 then node 19, one child per tick; both are decorated, by ids 49 and 50.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        Behave.Runtime.BehaveResult result;
        switch (idx16) {
            case 0:
                result = Tick17(sender);
                break;
            case 1:
                result = Tick19(sender);
                break;
            default:
                Reset16(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx16 = (idx16 + 1);
                if ((idx16 >= 2)) {
                    Reset16(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset16(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset16(Behave.Runtime.Tree sender) {
        if ((rst16 == false)) {
            return;
        }
        idx16 = 0;
        Reset17(sender);
        Reset19(sender);
        rst16 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 49 over reference node 18. Id 49 also decorates node 25, each
    /// node with its own init flag and its own subtree instance (ref18 and ref26).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult result = sender.TickAgent(49, init17, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick18(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset17(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset17(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init17 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick18(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset18(sender);
                        break;
                }
                init17 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset17(Behave.Runtime.Tree sender) {
        if ((rst17 == false)) {
            return;
        }
        init17 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        Reset18(sender);
        rst17 = false;
    }
    
    /// <summary>
    /// Reference node: ticks the subtree in ref18 and passes its result through. Success or Failure
    /// rewinds the subtree so the next activation starts it afresh, while Running leaves its
    /// progress in place for the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        // The agent and data are read from sender at this point; when sender is this tree they are
        // the values Tick stored.
        Behave.Runtime.BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the subtree with the sender's agent and data, which are the values Reset stored
    /// during a reset walk and the values Tick stored when a node rewinds itself mid-tick.
    /// </summary>
    private void Reset18(Behave.Runtime.Tree sender) {
        if ((rst18 == false)) {
            return;
        }
        ref18.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst18 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 50 over sequence node 20; node 16's second child, reached after
    /// node 17's branch completes or is skipped.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
        rst19 = true;
        SetActiveComponent(19);
        Behave.Runtime.BehaveResult result = sender.TickAgent(50, init19, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 50;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick20(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset19(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset19(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init19 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick20(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset20(sender);
                        break;
                }
                init19 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset19(Behave.Runtime.Tree sender) {
        if ((rst19 == false)) {
            return;
        }
        init19 = true;
        sender.ResetAgent(50, sender, string.Empty, 0f);
        Reset20(sender);
        rst19 = false;
    }
    
    /// <summary>
    /// Sequence of node 21 then node 22, one child per tick; their decorators, ids 43 and 45, are
    /// both called with 0.1f.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender) {
        rst20 = true;
        SetActiveComponent(20);
        Behave.Runtime.BehaveResult result;
        switch (idx20) {
            case 0:
                result = Tick21(sender);
                break;
            case 1:
                result = Tick22(sender);
                break;
            default:
                Reset20(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx20 = (idx20 + 1);
                if ((idx20 >= 2)) {
                    Reset20(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset20(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset20(Behave.Runtime.Tree sender) {
        if ((rst20 == false)) {
            return;
        }
        idx20 = 0;
        Reset21(sender);
        Reset22(sender);
        rst20 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 43 and 0.1f over reference node 35; when id 43 fails, node 20
    /// moves on to node 22 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender) {
        rst21 = true;
        SetActiveComponent(21);
        Behave.Runtime.BehaveResult result = sender.TickAgent(43, init21, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 43;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick35(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset21(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset21(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init21 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset21(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick35(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset35(sender);
                        break;
                }
                init21 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset21(Behave.Runtime.Tree sender) {
        if ((rst21 == false)) {
            return;
        }
        init21 = true;
        sender.ResetAgent(43, sender, string.Empty, 0.1f);
        Reset35(sender);
        rst21 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 45 and 0.1f over reference node 23. Node 22 calls handler 45
    /// here, whereas handler id 22 is the one stored in the SeekTarget delegate fields.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender) {
        rst22 = true;
        SetActiveComponent(22);
        Behave.Runtime.BehaveResult result = sender.TickAgent(45, init22, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 45;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick23(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset22(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset22(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init22 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset22(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick23(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset23(sender);
                        break;
                }
                init22 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset22(Behave.Runtime.Tree sender) {
        if ((rst22 == false)) {
            return;
        }
        init22 = true;
        sender.ResetAgent(45, sender, string.Empty, 0.1f);
        Reset23(sender);
        rst22 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref23; node index 23 is unrelated to handler id 23, which node 10
    /// uses.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender) {
        rst23 = true;
        SetActiveComponent(23);
        Behave.Runtime.BehaveResult result = ref23.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset23(Behave.Runtime.Tree sender) {
        if ((rst23 == false)) {
            return;
        }
        ref23.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst23 = false;
    }
    
    /// <summary>
    /// Undecorated sequence of node 25 then reference node 34, one child per tick; a Failure from
    /// ref34 becomes node 24's Failure and so node 14's.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender) {
        rst24 = true;
        SetActiveComponent(24);
        Behave.Runtime.BehaveResult result;
        switch (idx24) {
            case 0:
                result = Tick25(sender);
                break;
            case 1:
                result = Tick34(sender);
                break;
            default:
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx24 = (idx24 + 1);
                if ((idx24 >= 2)) {
                    Reset24(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset24(Behave.Runtime.Tree sender) {
        if ((rst24 == false)) {
            return;
        }
        idx24 = 0;
        Reset25(sender);
        Reset34(sender);
        rst24 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 49 over reference node 26; when id 49 fails, node 24 moves on to
    /// ref34 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender) {
        rst25 = true;
        SetActiveComponent(25);
        Behave.Runtime.BehaveResult result = sender.TickAgent(49, init25, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick26(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset25(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset25(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init25 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick26(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset26(sender);
                        break;
                }
                init25 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset25(Behave.Runtime.Tree sender) {
        if ((rst25 == false)) {
            return;
        }
        init25 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        Reset26(sender);
        rst25 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref26, a BTBehaviourLibraryPetsT84 instance separate from ref18, so
    /// progress in one does not carry over to the other.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender) {
        rst26 = true;
        SetActiveComponent(26);
        Behave.Runtime.BehaveResult result = ref26.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset26(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset26(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset26(Behave.Runtime.Tree sender) {
        if ((rst26 == false)) {
            return;
        }
        ref26.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst26 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 47 and 25f over sequence node 28; node 2's second child, reached
    /// after node 3's branch completes or is skipped.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender) {
        rst27 = true;
        SetActiveComponent(27);
        Behave.Runtime.BehaveResult result = sender.TickAgent(47, init27, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 47;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick28(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset27(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset27(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init27 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset27(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick28(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset28(sender);
                        break;
                }
                init27 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset27(Behave.Runtime.Tree sender) {
        if ((rst27 == false)) {
            return;
        }
        init27 = true;
        sender.ResetAgent(47, sender, string.Empty, 25f);
        Reset28(sender);
        rst27 = false;
    }
    
    /// <summary>
    /// Sequence of node 29 then reference node 31, one child per tick; a ref31 Success completes
    /// node 27's child and so node 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender) {
        rst28 = true;
        SetActiveComponent(28);
        Behave.Runtime.BehaveResult result;
        switch (idx28) {
            case 0:
                result = Tick29(sender);
                break;
            case 1:
                result = Tick31(sender);
                break;
            default:
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                idx28 = (idx28 + 1);
                if ((idx28 >= 2)) {
                    Reset28(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset28(Behave.Runtime.Tree sender) {
        if ((rst28 == false)) {
            return;
        }
        idx28 = 0;
        Reset29(sender);
        Reset31(sender);
        rst28 = false;
    }
    
    /// <summary>
    /// Decorator node with handler 46 and 35f over reference node 30; when id 46 fails, node 28
    /// moves on to ref31 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender) {
        rst29 = true;
        SetActiveComponent(29);
        Behave.Runtime.BehaveResult result = sender.TickAgent(46, init29, sender, string.Empty, 35f);
        sender.LastTickedDecorator = 46;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick30(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset29(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset29(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init29 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
                break;
            case Behave.Runtime.BehaveResult.Failure:
                Reset29(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick30(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        goto case Behave.Runtime.BehaveResult.Failure;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset30(sender);
                        break;
                }
                init29 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset29(Behave.Runtime.Tree sender) {
        if ((rst29 == false)) {
            return;
        }
        init29 = true;
        sender.ResetAgent(46, sender, string.Empty, 35f);
        Reset30(sender);
        rst29 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref30, the child of node 29.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender) {
        rst30 = true;
        SetActiveComponent(30);
        Behave.Runtime.BehaveResult result = ref30.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset30(Behave.Runtime.Tree sender) {
        if ((rst30 == false)) {
            return;
        }
        ref30.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst30 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref31; its outcome is the outcome of node 28 once node 29 has
    /// completed.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender) {
        rst31 = true;
        SetActiveComponent(31);
        Behave.Runtime.BehaveResult result = ref31.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset31(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset31(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset31(Behave.Runtime.Tree sender) {
        if ((rst31 == false)) {
            return;
        }
        ref31.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst31 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref32, the root's second child; its Success ends the whole tree with
    /// Success and its Failure ends it with Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender) {
        rst32 = true;
        SetActiveComponent(32);
        Behave.Runtime.BehaveResult result = ref32.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset32(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset32(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset32(Behave.Runtime.Tree sender) {
        if ((rst32 == false)) {
            return;
        }
        ref32.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst32 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref33, the child of node 12.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender) {
        rst33 = true;
        SetActiveComponent(33);
        Behave.Runtime.BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset33(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset33(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset33(Behave.Runtime.Tree sender) {
        if ((rst33 == false)) {
            return;
        }
        ref33.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst33 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref34, a BTBehaviourLibraryPetsT92 instance separate from ref33.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender) {
        rst34 = true;
        SetActiveComponent(34);
        Behave.Runtime.BehaveResult result = ref34.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset34(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset34(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset34(Behave.Runtime.Tree sender) {
        if ((rst34 == false)) {
            return;
        }
        ref34.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst34 = false;
    }
    
    /// <summary>
    /// Reference node ticking ref35, the child of node 21.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender) {
        rst35 = true;
        SetActiveComponent(35);
        Behave.Runtime.BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    private void Reset35(Behave.Runtime.Tree sender) {
        if ((rst35 == false)) {
            return;
        }
        ref35.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        rst35 = false;
    }
}

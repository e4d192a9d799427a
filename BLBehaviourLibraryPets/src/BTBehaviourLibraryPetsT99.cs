/*
 * Runs a fixed behaviour tree for one agent on the Behave runtime, with each node written as a
 * TickN method, a matching ResetN method and a few per-node fields. Callers bind action and
 * decorator forwards, either by reflection from the constructor or through SetInitForward,
 * SetTickForward and SetResetForward, and then call Tick once per update. Tick enters Tick0, and
 * each node then does one of three things: it picks a child by its idxN index, asks a decorator or
 * action through sender.TickAgent, or ticks one of the owned sub-trees held in the refN fields.
 * Node progress survives between ticks in the idxN, initN and rstN fields, and a ResetN call
 * rewinds one node and every node below it that was touched. Reset can be called at any time, but
 * a call that arrives while Tick is walking is held in resetRequest and replayed once the walk has
 * unwound.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT99 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, exposed as
    /// ActiveFloatParameter so the forward being called can read it. Node methods pass 0, 6, 10,
    /// 20, 30 or 0.1 here depending on the node, and TickAgent puts it back to 0 once its call is
    /// over.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// Agent given to Tick or Reset, kept only for the length of that call and set back to null
    /// before either returns. Sub-tree nodes read it through sender.ActiveAgent, so when this tree
    /// is its own sender the owned trees are ticked and reset with this same agent.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    /// <summary>
    /// Caller data from Tick or Reset, with the same lifetime as activeAgent; sub-tree nodes hand
    /// it on to their trees through sender.ActiveData.
    /// </summary>
    object activeData;
    /// <summary>
    /// Sub-tree of the node most recently passed to SetActiveComponent, or null when that node
    /// hosts no sub-tree. It is not cleared when Tick returns, so between ticks it still refers to
    /// the last sub-tree reached, if the last node reached hosted one.
    /// </summary>
    Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of every Tick and exposed as LastTickTime; Reset
    /// leaves it unchanged, and it reads 0 before the first tick.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Integer copy of whichever of LastTickedAction or LastTickedDecorator was assigned last. Both
    /// setters write this one field, so the value alone does not say whether an action or a
    /// decorator produced it.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// tickActive is true from the start of Tick until just before a deferred reset runs, and Reset
    /// reads it to decide whether to rewind now or only record the request. resetRequest is that
    /// record: Tick checks it after the walk, and Reset clears it when it really runs.
    /// </summary>
    bool tickActive, resetRequest;
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, read through TickInit. TickAgent
    /// does not clear it afterwards, so between calls it keeps the last value passed.
    /// </summary>
    bool init = false;
    /// <summary>
    /// Each action or decorator id owns three delegate slots, all null at first. TickAgent calls
    /// the first TickForward of a pair only while the calling node's init flag is true and the
    /// second on each call, and ResetAgent calls the ResetForward. A null first slot is simply
    /// skipped, while a null second or reset slot sends that step to the agent's own Tick or Reset.
    /// </summary>
    Behave.Runtime.TickForward AIFStop = null, ATFStop = null;
    Behave.Runtime.ResetForward ARFStop = null;
    Behave.Runtime.TickForward AIFStartAnimation = null, ATFStartAnimation = null;
    Behave.Runtime.ResetForward ARFStartAnimation = null;
    Behave.Runtime.TickForward AIFWait = null, ATFWait = null;
    Behave.Runtime.ResetForward ARFWait = null;
    Behave.Runtime.TickForward AIFWalkRandomDir = null, ATFWalkRandomDir = null;
    Behave.Runtime.ResetForward ARFWalkRandomDir = null;
    Behave.Runtime.TickForward AIFSeekTarget = null, ATFSeekTarget = null;
    Behave.Runtime.ResetForward ARFSeekTarget = null;
    Behave.Runtime.TickForward AIFEvadeTarget = null, ATFEvadeTarget = null;
    Behave.Runtime.ResetForward ARFEvadeTarget = null;
    Behave.Runtime.TickForward AIFSeekPlayer = null, ATFSeekPlayer = null;
    Behave.Runtime.ResetForward ARFSeekPlayer = null;
    Behave.Runtime.TickForward AIFDieEffect = null, ATFDieEffect = null;
    Behave.Runtime.ResetForward ARFDieEffect = null;
    Behave.Runtime.TickForward AIFTeleportToPlayer = null, ATFTeleportToPlayer = null;
    Behave.Runtime.ResetForward ARFTeleportToPlayer = null;
    Behave.Runtime.TickForward AIFNotifyDeath = null, ATFNotifyDeath = null;
    Behave.Runtime.ResetForward ARFNotifyDeath = null;
    Behave.Runtime.TickForward AIFPetLoseExperience = null, ATFPetLoseExperience = null;
    Behave.Runtime.ResetForward ARFPetLoseExperience = null;
    Behave.Runtime.TickForward AIFDestroy = null, ATFDestroy = null;
    Behave.Runtime.ResetForward ARFDestroy = null;
    Behave.Runtime.TickForward AIFAttack = null, ATFAttack = null;
    Behave.Runtime.ResetForward ARFAttack = null;
    Behave.Runtime.TickForward AIFLookAtTarget = null, ATFLookAtTarget = null;
    Behave.Runtime.ResetForward ARFLookAtTarget = null;
    Behave.Runtime.TickForward AIFAttackMechRocket = null, ATFAttackMechRocket = null;
    Behave.Runtime.ResetForward ARFAttackMechRocket = null;
    Behave.Runtime.TickForward AIFFacePlayer = null, ATFFacePlayer = null;
    Behave.Runtime.ResetForward ARFFacePlayer = null;
    /// <summary>
    /// The decorator slots below use the same three-slot layout and the same TickAgent and
    /// ResetAgent paths as the action slots above; the only difference at the call sites is that
    /// nodes record them through LastTickedDecorator instead of LastTickedAction.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration = null, DTFDuration = null;
    Behave.Runtime.ResetForward DRFDuration = null;
    Behave.Runtime.TickForward DIFWhilePlayerInRange = null, DTFWhilePlayerInRange = null;
    Behave.Runtime.ResetForward DRFWhilePlayerInRange = null;
    Behave.Runtime.TickForward DIFWhileTargetNotInRange = null, DTFWhileTargetNotInRange = null;
    Behave.Runtime.ResetForward DRFWhileTargetNotInRange = null;
    Behave.Runtime.TickForward DIFWhilePlayerNotInRange = null, DTFWhilePlayerNotInRange = null;
    Behave.Runtime.ResetForward DRFWhilePlayerNotInRange = null;
    Behave.Runtime.TickForward DIFWhileTargetInRange = null, DTFWhileTargetInRange = null;
    Behave.Runtime.ResetForward DRFWhileTargetInRange = null;
    Behave.Runtime.TickForward DIFWhileNotCreative = null, DTFWhileNotCreative = null;
    Behave.Runtime.ResetForward DRFWhileNotCreative = null;
    Behave.Runtime.TickForward DIFWhileTargetIsLoot = null, DTFWhileTargetIsLoot = null;
    Behave.Runtime.ResetForward DRFWhileTargetIsLoot = null;
    Behave.Runtime.TickForward DIFWhileTargetIsMob = null, DTFWhileTargetIsMob = null;
    Behave.Runtime.ResetForward DRFWhileTargetIsMob = null;
    Behave.Runtime.TickForward DIFWhileHealth = null, DTFWhileHealth = null;
    Behave.Runtime.ResetForward DRFWhileHealth = null;
    Behave.Runtime.TickForward DIFWhileNotHealth = null, DTFWhileNotHealth = null;
    Behave.Runtime.ResetForward DRFWhileNotHealth = null;
    Behave.Runtime.TickForward DIFWhileAlive = null, DTFWhileAlive = null;
    Behave.Runtime.ResetForward DRFWhileAlive = null;
    Behave.Runtime.TickForward DIFWhileHaveRockets = null, DTFWhileHaveRockets = null;
    Behave.Runtime.ResetForward DRFWhileHaveRockets = null;
    /// <summary>
    /// idxN holds the index of the running child of sequence node N and persists across ticks. rstN
    /// marks that node N was ticked since its last reset, so ResetN can skip subtrees that were
    /// never entered.
    /// </summary>
    int idx0;
    bool rst0;
    /// <summary>
    /// Nodes with no idx field are decorator, action or sub-tree nodes; they need only their rst
    /// flag, plus an init flag for those that call TickAgent.
    /// </summary>
    bool rst1;
    int idx2;
    bool rst2;
    bool rst3;
    int idx4;
    bool rst4;
    bool rst5;
    int idx6;
    bool rst6;
    bool rst7;
    int idx8;
    bool rst8;
    bool rst9;
    bool rst10;
    bool rst11;
    bool rst12;
    bool rst13;
    bool rst14;
    int idx15;
    bool rst15;
    bool rst16;
    int idx17;
    bool rst17;
    bool rst18;
    bool rst19;
    bool rst20;
    int idx21;
    bool rst21;
    bool rst22;
    bool rst23;
    bool rst24;
    int idx25;
    bool rst25;
    bool rst26;
    bool rst27;
    bool rst28;
    bool rst29;
    int idx30;
    bool rst30;
    bool rst31;
    bool rst32;
    bool rst33;
    bool rst34;
    int idx35;
    bool rst35;
    bool rst36;
    bool rst37;
    bool rst38;
    bool rst39;
    int idx40;
    bool rst40;
    bool rst41;
    bool rst42;
    /// <summary>
    /// Initialises the active state to Unknown and -1 before Init and reflection run, so any
    /// forward bound here sees a clean state.
    /// </summary>
    internal BTBehaviourLibraryPetsT99(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        // The runtime's Core.Init is called before this tree's own Init and before any forward is
        // looked up; the parameterless constructor makes the same call.
        Behave.Runtime.Core.Init();
        if (resetRequest)
        {
        }
        // Init runs with the agent before ReflectForwards, so whatever the base class sets up for
        // that agent is in place before any forward is bound.
        Init(agent);
        // With reflectAgent false, the caller must bind forwards itself through the SetXForward
        // methods. Otherwise every leaf falls back to the agent's Tick and Reset.
        if (reflectAgent)
        {
            // use reflection to assign all action and decorator forwards
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Defaults to binding forwards from the agent by reflection.
    /// </summary>
    internal BTBehaviourLibraryPetsT99(IAgent agent) : this (agent, true) 
    {
        
    }
    /// <summary>
    /// These start values repeat what the constructor assigns. ActiveID returns to -1 after every
    /// TickAgent and ResetAgent call, but activeComponent is overwritten only by
    /// SetActiveComponent, so after the first tick it never goes back to -1 and keeps the number of
    /// the last node reached.
    /// </summary>
    int activeComponent = -1, activeID = -1;
    string activeStringParameter = string.Empty;
    /// <summary>
    /// Changed only through the ActiveContext setter and set back to Unknown by Reset; nothing in
    /// the tree walk reads or writes it.
    /// </summary>
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Both fields start as Unknown and are set back to Unknown by Reset. Nodes call the LastTicked
    /// setters on the sender, so these fields change during a walk only when this tree is the
    /// sender.
    /// </summary>
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    
    /// <summary>
    /// The initN flags are true until the matching node first reports Running. They go back to true
    /// on reset, so a node's init forward fires again each time the node is re-entered.
    /// </summary>
    bool init1 = true;
    /// <summary>
    /// Only nodes that call TickAgent have an init flag. Sequence nodes keep an idx field instead,
    /// and sub-tree nodes keep only their rst flag.
    /// </summary>
    bool init3 = true;
    bool init5 = true;
    bool init7 = true;
    bool init9 = true;
    bool init10 = true;
    bool init11 = true;
    bool init12 = true;
    /// <summary>
    /// Each refN sub-tree is owned by this tree. It is created with the instance and ticked and
    /// reset only through TickN/ResetN.
    /// </summary>
    BTBehaviourLibraryPetsT102 ref13 = new BTBehaviourLibraryPetsT102();
    bool init14 = true;
    bool init16 = true;
    bool init18 = true;
    /// <summary>
    /// Field initialisers run before any constructor body, so all eleven sub-trees exist even when
    /// this tree is built with the parameterless constructor.
    /// </summary>
    BTBehaviourLibraryPetsT95 ref19 = new BTBehaviourLibraryPetsT95();
    bool init20 = true;
    bool init22 = true;
    bool init23 = true;
    BTBehaviourLibraryPetsT97 ref24 = new BTBehaviourLibraryPetsT97();
    bool init26 = true;
    BTBehaviourLibraryPetsT95 ref27 = new BTBehaviourLibraryPetsT95();
    BTBehaviourLibraryPetsT102 ref28 = new BTBehaviourLibraryPetsT102();
    bool init29 = true;
    bool init31 = true;
    BTBehaviourLibraryPetsT98 ref32 = new BTBehaviourLibraryPetsT98();
    BTBehaviourLibraryPetsT101 ref33 = new BTBehaviourLibraryPetsT101();
    BTBehaviourLibraryPetsT96 ref34 = new BTBehaviourLibraryPetsT96();
    bool init36 = true;
    bool init37 = true;
    BTBehaviourLibraryPetsT93 ref38 = new BTBehaviourLibraryPetsT93();
    BTBehaviourLibraryPetsT100 ref39 = new BTBehaviourLibraryPetsT100();
    bool init41 = true;
    BTBehaviourLibraryPetsT94 ref42 = new BTBehaviourLibraryPetsT94();
    /// <summary>
    /// Builds the tree without calling Init or ReflectForwards, so no agent is handed to Init and
    /// every forward slot stays null. Until forwards are set through the three setters or
    /// ReflectForwards, each action and decorator call falls back to the sender agent's Tick and
    /// Reset.
    /// </summary>
    internal BTBehaviourLibraryPetsT99() : base ()
    {
        Behave.Runtime.Core.Init();
        
    }
    
    #region AUTO GENERATED
    /// <summary>
    /// Names BLBehaviourLibraryPets.ActionType as the enum behind the action ids; LastTickedAction
    /// casts to and from this type.
    /// </summary>
    public override Type LibraryActions 
    {
        get
        {
            return (Type)typeof (BLBehaviourLibraryPets.ActionType);
        }
    }
	/// <summary>
	/// True only while Tick is walking the nodes. Reset reads the same field, and that is how a
	/// reset requested from inside a forward is deferred instead of rewinding nodes still on the
	/// call stack.
	/// </summary>
	public override bool TickActive 
    {
        get
        {
            return (bool)tickActive;
        }
    }
    /// <summary>
    /// The setter casts any int to ContextType without a range check, since a C# enum cast accepts
    /// undefined values; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext 
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
	/// <summary>
	/// The run rate this tree reports is a constant 10.
	/// </summary>
	public override float Frequency 
    {
        get
        {
            return (float)10.0f;
        }
    }
    /// <summary>
    /// -1 outside any TickAgent or ResetAgent call. Inside one it holds the id being dispatched, so
    /// a forward can read which id it is serving. It does not tell apart nodes that share an id,
    /// such as nodes 3, 7 and 31 for decorator 46; those differ only in ActiveFloatParameter, which
    /// is 20, 6 and 30.
    /// </summary>
    public override int ActiveID 
    {
        get
        {
            return (int)activeID;
        }
    }
    /// <summary>
    /// Holds the string of the call in progress, which is "Idle" while node 10 dispatches action 23
    /// and empty for every other node here; TickAgent and the fallback path of ResetAgent set it
    /// back to empty.
    /// </summary>
    public override string ActiveStringParameter 
    {
        get
        {
            return (string)activeStringParameter;
        }
    }
    /// <summary>
    /// Float of the call in progress; TickAgent and the fallback path of ResetAgent set it back to
    /// 0 afterwards.
    /// </summary>
    public override float ActiveFloatParameter 
    {
        get
        {
            return (float)activeFloatParameter;
        }
    }
    /// <summary>
    /// Null outside Tick and Reset. Sub-tree nodes pass sender.ActiveAgent to their trees, so the
    /// agent reaches them only while one of those two calls is running.
    /// </summary>
    public override Behave.Runtime.IAgent ActiveAgent 
    {
        get
        {
            return (Behave.Runtime.IAgent)activeAgent;
        }
    }
    /// <summary>
    /// Same lifetime as ActiveAgent: assigned at the start of Tick or Reset and set back to null
    /// before either returns.
    /// </summary>
    public override object ActiveData 
    {
        get
        {
            return (object)activeData;
        }
    }
    /// <summary>
    /// Starts at 0 rather than an Unknown value, because nothing assigns lastTicked until one of
    /// the two setters below runs. Reset clears the typed fields directly, without going through
    /// the setters, so this value survives a reset.
    /// </summary>
    public override int LastTicked 
    {
        get
        {
            return (int)lastTicked;
        }
    }
    /// <summary>
    /// Setting this also overwrites lastTicked, so LastTicked holds whichever of action or
    /// decorator was set most recently.
    /// </summary>
    public override int LastTickedAction 
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            // The cast accepts any int, including values ActionType does not define, and
            // lastTicked then holds that same number.
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Setting this also overwrites lastTicked, so LastTicked holds whichever of action or
    /// decorator was set most recently.
    /// </summary>
    public override int LastTickedDecorator 
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            // As with actions, any int is stored unchecked as a DecoratorType and copied into
            // lastTicked.
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    /// <summary>
    /// Reads the time stored at the start of the most recent Tick, or 0 if Tick has not run yet.
    /// </summary>
    public override float LastTickTime 
    {
        get
        {
            return (float)lastTickTime;
        }
    }
    /// <summary>
    /// Fixed tree name, also returned by ToString, so logging this object prints the same path-like
    /// string.
    /// </summary>
    public override string Name 
    {
        get
        {
            return @"MECH/MechBehaviour";
        }
    }
    public override string ToString()
    {
        return Name;
    }
    /// <summary>
    /// Number of the node whose TickN last called SetActiveComponent. Unlike ActiveID it is not
    /// reset after a call, so between ticks it shows the last node reached, for example 9 when the
    /// walk stopped on a running Stop action.
    /// </summary>
    public override int ActiveComponent 
    {
        get
        {
            return (int)activeComponent;
        }
    }
    /// <summary>
    /// Reports the init argument of the most recent TickAgent call. It keeps that value after the
    /// call, so read outside a forward it describes the last dispatch, not a current one.
    /// </summary>
    public override bool TickInit 
    {
        get
        {
            return (bool)init;
        }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree 
    {
        get
        {
            return (Behave.Runtime.Tree)activeReferenceTree;
        }
    }
    /// <summary>
    /// Returns a fixed value that does not depend on the tree's state.
    /// </summary>
    public override int DataSize 
    {
        get
        {
            return (int)894;
        }
    }
    /// <summary>
    /// Debug data is reported as unavailable, and AssetData below returns null.
    /// </summary>
    public override bool DebugAvailable 
    {
        get
        {
            return (bool)false;
        }
    }
    public override byte[] AssetData 
    {
        get
        {
            return null;
        }
    }
    /// <summary>
    /// Always reports true; the setter body is empty, so assignments are ignored.
    /// </summary>
    public override bool Plugged 
    {
        get
        {
            return (bool)true;
        }
        set
        {
        }
    }
    /// <summary>
    /// Records which node is being ticked. For nodes that host a sub-tree, it also exposes that
    /// sub-tree as ActiveReferenceTree. Every other id, including the root 0, sets it back to null.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        // The cases are node numbers of TickN methods that host a sub-tree, which is a numbering
        // separate from the ids passed to TickAgent. Node 27 ticks ref27 here, while id 27 in
        // TickAgent selects the TeleportToPlayerAction slots. Sequence, decorator and action nodes
        // fall to the default and set the reference to null.
        switch (id)
        {
            case 13:
                activeReferenceTree = (Behave.Runtime.Tree)ref13;
                break;
            case 19:
                activeReferenceTree = (Behave.Runtime.Tree)ref19;
                break;
            case 24:
                activeReferenceTree = (Behave.Runtime.Tree)ref24;
                break;
            case 27:
                activeReferenceTree = (Behave.Runtime.Tree)ref27;
                break;
            case 28:
                activeReferenceTree = (Behave.Runtime.Tree)ref28;
                break;
            case 32:
                activeReferenceTree = (Behave.Runtime.Tree)ref32;
                break;
            case 33:
                activeReferenceTree = (Behave.Runtime.Tree)ref33;
                break;
            case 34:
                activeReferenceTree = (Behave.Runtime.Tree)ref34;
                break;
            case 38:
                activeReferenceTree = (Behave.Runtime.Tree)ref38;
                break;
            case 39:
                activeReferenceTree = (Behave.Runtime.Tree)ref39;
                break;
            case 42:
                activeReferenceTree = (Behave.Runtime.Tree)ref42;
                break;
            default:
				activeReferenceTree = null;
                break;
        }
    }
    /// <summary>
    /// Entry point for one tick of the whole tree. tickActive stays true for the whole walk so that
    /// a Reset arriving mid-walk is only recorded, not run. The agent and data are cleared
    /// afterwards so nothing keeps them between ticks.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
		activeAgent= agent;
		activeData = data;
        // Taken once before the walk, so every node and forward in this tick sees the same
        // LastTickTime.
        lastTickTime = Behave.Runtime.Resources.Time;
		// sender is passed down unchanged rather than replaced by this tree. Every node below
		// dispatches its actions and decorators through it, and sub-trees receive it as their
		// sender too.
		Behave.Runtime.BehaveResult result= Tick0(sender);
		activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset asked for during Tick0 runs here, after the walk has unwound. Running it
        // mid-walk would zero idx and rst fields that the nodes still on the stack are about to
        // read and write.
        if (resetRequest)
        {
            Reset (agent, sender, data);
        }
        // The result is Tick0's even when a deferred reset has just run, so a caller can receive
        // Running from a tree that has already been rewound to its start.
        return result;
    }
    /// <summary>
    /// If a tick is in progress, this only sets resetRequest, and Tick performs the reset once it
    /// finishes. Otherwise it rewinds every touched node through Reset0 and clears the last ticked
    /// action, decorator and context back to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // Cleared before the rewind, so the request that led here counts as handled.
        resetRequest = false;
		// Agent and data are set for the length of Reset0 because sub-tree reset helpers hand
		// sender.ActiveAgent and sender.ActiveData to their trees' Reset.
		activeAgent= agent;
		activeData = data;
        // Reset0 descends only into nodes whose rst flag is set. Resetting a tree that was never
        // ticked, or was just reset, therefore calls no forward and no agent Reset.
        Reset0(sender);
		activeData = null;
        activeAgent = null;
        // These are cleared after Reset0 because the Reset helpers do not touch them, and the next
        // tick would otherwise report stale values.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Routes a leaf id to its bound forwards. On the first tick of a node (init true), the init
    /// forward runs first; if it reports Running, the tick forward is skipped for this call. With
    /// no tick forward bound, the call falls back to the agent's own Tick. An unknown id logs an
    /// error and yields Failure.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
		// Success is only a placeholder, since every case and the default branch overwrite it.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        // The id, the init flag and both parameters are stored before the switch so the forward
        // can read them back through ActiveID, TickInit, ActiveStringParameter and
        // ActiveFloatParameter while it runs.
        activeID = id;
        // This stores the caller's init flag so TickInit can report whether this is the node's
        // first tick.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
		// Every case has the same shape. Example for id 25 with init true: if AIFStop returns
		// Running, ATFStop is not called and Running comes back. If AIFStop returns Success or
		// Failure, that result is dropped and ATFStop runs in the same call. If AIFStop is null,
		// the init step is skipped. With init false, only ATFStop is called, or the agent's Tick
		// when ATFStop is null.
		switch (id)
        {
            case 25:
                // The conditions short-circuit, so the init forward runs at most once per call and
                // only when init is true and a delegate is bound. The cast to object makes the
                // null test a plain reference check.
                if (init && (object)AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFStop != null)
                    {
                        result = ATFStop(sender);
                    }
                    else
                    {
                        // sender.ActiveAgent is the agent stored on the sender tree for its
                        // current Tick, which is this tree's own activeAgent only when this tree
                        // is the sender.
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 23:
                if (init && (object)AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 29:
                if (init && (object)AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFWait != null)
                    {
                        result = ATFWait(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 30:
                if (init && (object)AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFWalkRandomDir != null)
                    {
                        result = ATFWalkRandomDir(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 22:
                if (init && (object)AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFSeekTarget != null)
                    {
                        result = ATFSeekTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 10:
                if (init && (object)AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFEvadeTarget != null)
                    {
                        result = ATFEvadeTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 21:
                if (init && (object)AIFSeekPlayer != null && AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFSeekPlayer != null)
                    {
                        result = ATFSeekPlayer(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 6:
                if (init && (object)AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFDieEffect != null)
                    {
                        result = ATFDieEffect(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 27:
                if (init && (object)AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFTeleportToPlayer != null)
                    {
                        result = ATFTeleportToPlayer(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 19:
                if (init && (object)AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFNotifyDeath != null)
                    {
                        result = ATFNotifyDeath(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 20:
                if (init && (object)AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFPetLoseExperience != null)
                    {
                        result = ATFPetLoseExperience(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 5:
                if (init && (object)AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFDestroy != null)
                    {
                        result = ATFDestroy(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 1:
                if (init && (object)AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFAttack != null)
                    {
                        result = ATFAttack(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 18:
                if (init && (object)AIFLookAtTarget != null && AIFLookAtTarget(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFLookAtTarget != null)
                    {
                        result = ATFLookAtTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 2:
                if (init && (object)AIFAttackMechRocket != null && AIFAttackMechRocket(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFAttackMechRocket != null)
                    {
                        result = ATFAttackMechRocket(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 11:
                if (init && (object)AIFFacePlayer != null && AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)ATFFacePlayer != null)
                    {
                        result = ATFFacePlayer(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            // Decorator ids from here down use exactly the same init, tick and fallback order as
            // the actions above. The decorator nodes, not this method, decide what each result
            // means for their children.
            case 32:
                if (init && (object)DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFDuration != null)
                    {
                        result = DTFDuration(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 46:
                if (init && (object)DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhilePlayerInRange != null)
                    {
                        result = DTFWhilePlayerInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 51:
                if (init && (object)DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileTargetNotInRange != null)
                    {
                        result = DTFWhileTargetNotInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 47:
                if (init && (object)DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhilePlayerNotInRange != null)
                    {
                        result = DTFWhilePlayerNotInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 48:
                if (init && (object)DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileTargetInRange != null)
                    {
                        result = DTFWhileTargetInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 44:
                if (init && (object)DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileNotCreative != null)
                    {
                        result = DTFWhileNotCreative(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 49:
                if (init && (object)DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileTargetIsLoot != null)
                    {
                        result = DTFWhileTargetIsLoot(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 50:
                if (init && (object)DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileTargetIsMob != null)
                    {
                        result = DTFWhileTargetIsMob(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 43:
                if (init && (object)DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileHealth != null)
                    {
                        result = DTFWhileHealth(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 45:
                if (init && (object)DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileNotHealth != null)
                    {
                        result = DTFWhileNotHealth(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 40:
                if (init && (object)DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileAlive != null)
                    {
                        result = DTFWhileAlive(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 41:
                if (init && (object)DIFWhileHaveRockets != null && DIFWhileHaveRockets(sender) == Behave.Runtime.BehaveResult.Running)
                {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else
                {
                    if ((object)DTFWhileHaveRockets != null)
                    {
                        result = DTFWhileHaveRockets(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            default:
                // Example: an id of 13, which has no case, logs "Tree evaluation error: Invalid
                // ID: 13", and the calling node receives Failure. Both the init step and the agent
                // fallback are bypassed.
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
		}
        // The id and parameters are valid only for the duration of one forward call. Clearing them
        // keeps ActiveID at -1 outside a call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    /// <summary>
    /// Resets a leaf id through its bound reset forward. With none bound, it falls back to the
    /// agent's Reset. Ids with no case here also take that fallback.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // Id and parameters are stored before the switch so the reset forward, or the agent's
        // Reset on the fallback path, can read them through the Active properties.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Example for id 23 from Reset10: ActiveStringParameter is "Idle" while ARFStartAnimation
        // runs, and the method then returns. If ARFStartAnimation is null, the case breaks out and
        // the agent's Reset runs with the same parameters still in place.
        switch (id)
        {
            case 25:
                if ((object)ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                if ((object)ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 29:
                if ((object)ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 30:
                if ((object)ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 22:
                if ((object)ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if ((object)ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                if ((object)ARFSeekPlayer != null)
                {
                    ARFSeekPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if ((object)ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27:
                if ((object)ARFTeleportToPlayer != null)
                {
                    ARFTeleportToPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if ((object)ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 20:
                if ((object)ARFPetLoseExperience != null)
                {
                    ARFPetLoseExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if ((object)ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1:
                if ((object)ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 18:
                if ((object)ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 2:
                if ((object)ARFAttackMechRocket != null)
                {
                    ARFAttackMechRocket(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if ((object)ARFFacePlayer != null)
                {
                    ARFFacePlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 32:
                if ((object)DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 46:
                if ((object)DRFWhilePlayerInRange != null)
                {
                    DRFWhilePlayerInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 51:
                if ((object)DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 47:
                if ((object)DRFWhilePlayerNotInRange != null)
                {
                    DRFWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 48:
                if ((object)DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 44:
                if ((object)DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 49:
                if ((object)DRFWhileTargetIsLoot != null)
                {
                    DRFWhileTargetIsLoot(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 50:
                if ((object)DRFWhileTargetIsMob != null)
                {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 43:
                if ((object)DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 45:
                if ((object)DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 40:
                if ((object)DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 41:
                if ((object)DRFWhileHaveRockets != null)
                {
                    DRFWhileHaveRockets(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset forward is bound for the id or the id is not listed. The agent's
        // own Reset then handles it.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    /// <summary>
    /// Binds the init forward for one id and returns false when the id is not one this tree uses.
    /// The tick and reset setters below use the same id set.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        // Passing null for a listed id unbinds that slot and still returns true; TickAgent then
        // skips the init step for that id.
        switch (id)
        {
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
            case 10:
                AIFEvadeTarget = init;
                break;
            case 21:
                AIFSeekPlayer = init;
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
            case 1:
                AIFAttack = init;
                break;
            case 18:
                AIFLookAtTarget = init;
                break;
            case 2:
                AIFAttackMechRocket = init;
                break;
            case 11:
                AIFFacePlayer = init;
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
            case 41:
                DIFWhileHaveRockets = init;
                break;
			default:
				return false;
		}
        return true;
    }
    /// <summary>
    /// Binds the per-tick forward for one id. The id set matches SetInitForward, and the return
    /// value follows the same rule.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        // Passing null for a listed id returns true and sends that id's ticks back to
        // sender.ActiveAgent.Tick.
        switch (id)
        {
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
            case 10:
                ATFEvadeTarget = tick;
                break;
            case 21:
                ATFSeekPlayer = tick;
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
            case 1:
                ATFAttack = tick;
                break;
            case 18:
                ATFLookAtTarget = tick;
                break;
            case 2:
                ATFAttackMechRocket = tick;
                break;
            case 11:
                ATFFacePlayer = tick;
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
            case 41:
                DTFWhileHaveRockets = tick;
                break;
			default:
				return false;
		}
        return true;
    }
    /// <summary>
    /// Binds the reset forward for one id. The id set and the return value match the other two
    /// setters.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        // Passing null returns true and sends that id's resets back to the agent's Reset. An id
        // outside the 28 cases, such as 0, returns false and leaves every slot unchanged.
        switch (id)
        {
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
            case 10:
                ARFEvadeTarget = reset;
                break;
            case 21:
                ARFSeekPlayer = reset;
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
            case 1:
                ARFAttack = reset;
                break;
            case 18:
                ARFLookAtTarget = reset;
                break;
            case 2:
                ARFAttackMechRocket = reset;
                break;
            case 11:
                ARFFacePlayer = reset;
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
            case 41:
                DRFWhileHaveRockets = reset;
                break;
			default:
				return false;
		}
        return true;
    }
    /// <summary>
    /// Binds forwards by member name on the target, pairing each id with the name the tree expects.
    /// A null target binds nothing. Renaming a member on the agent without changing the string here
    /// leaves that id on the agent Tick/Reset fallback.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
	    {
	        return;
	    }
        // The 28 pairs cover exactly the ids of the three setters: 16 names ending in Action and
        // 12 ending in Decorator.
        ReflectForwards(target, 25, @"StopAction");
        ReflectForwards(target, 23, @"StartAnimationAction");
        ReflectForwards(target, 29, @"WaitAction");
        ReflectForwards(target, 30, @"WalkRandomDirAction");
        ReflectForwards(target, 22, @"SeekTargetAction");
        ReflectForwards(target, 10, @"EvadeTargetAction");
        ReflectForwards(target, 21, @"SeekPlayerAction");
        ReflectForwards(target, 6, @"DieEffectAction");
        ReflectForwards(target, 27, @"TeleportToPlayerAction");
        ReflectForwards(target, 19, @"NotifyDeathAction");
        ReflectForwards(target, 20, @"PetLoseExperienceAction");
        ReflectForwards(target, 5, @"DestroyAction");
        ReflectForwards(target, 1, @"AttackAction");
        ReflectForwards(target, 18, @"LookAtTargetAction");
        ReflectForwards(target, 2, @"AttackMechRocketAction");
        ReflectForwards(target, 11, @"FacePlayerAction");
        ReflectForwards(target, 32, @"DurationDecorator");
        ReflectForwards(target, 46, @"WhilePlayerInRangeDecorator");
        ReflectForwards(target, 51, @"WhileTargetNotInRangeDecorator");
        ReflectForwards(target, 47, @"WhilePlayerNotInRangeDecorator");
        ReflectForwards(target, 48, @"WhileTargetInRangeDecorator");
        ReflectForwards(target, 44, @"WhileNotCreativeDecorator");
        ReflectForwards(target, 49, @"WhileTargetIsLootDecorator");
        ReflectForwards(target, 50, @"WhileTargetIsMobDecorator");
        ReflectForwards(target, 43, @"WhileHealthDecorator");
        ReflectForwards(target, 45, @"WhileNotHealthDecorator");
        ReflectForwards(target, 40, @"WhileAliveDecorator");
        ReflectForwards(target, 41, @"WhileHaveRocketsDecorator");
    }
    /// <summary>
    /// Clears each forward field through ClearDelegate with the given target, as the counterpart of
    /// ReflectForwards.
    /// </summary>
    public override void ResetForwards(object target)
    {
        // For each of the 28 ids, the init, tick and reset slots are cleared in that order. Each
        // field is passed by ref, which lets ClearDelegate assign the field itself, and every call
        // receives the same target given to this method.
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFAttackMechRocket, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFAttackMechRocket, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFAttackMechRocket, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DIFWhileHaveRockets, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward> (ref DTFWhileHaveRockets, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward> (ref DRFWhileHaveRockets, target);
    }
    /// <summary>
    /// Root sequence, whose child 0 is the decorator 40 branch and child 1 is sub-tree ref34. When
    /// a child succeeds, the index advances but the next child waits for the next tick (Running is
    /// returned). The sequence reports Success only after both children succeed. Any Failure
    /// rewinds it to the start.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // rst0 is set before any child runs, so even a tick that ends in Running marks the root as
        // needing a reset.
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        // Example: on the first tick idx0 is 0, Tick1 returns Success, idx0 becomes 1 and Running
        // is returned. On the next tick Tick34 runs, and when it succeeds idx0 reaches 2, Reset0
        // puts idx0 back to 0 and Success is returned for the whole tree.
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick34(sender);
                break;
            // An index past the last child rewinds the sequence and counts it as done.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                // Both children reset themselves before reporting Failure. Reset0 here therefore
                // finds their rst flags already cleared and in effect only rewinds idx0 and rst0.
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds only if something under this node was ticked since the last reset. The rst guard
    /// stops repeated ResetAgent calls on untouched leaves.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0=0;
        // Children are reset in child order, the decorator 40 branch first and sub-tree ref34
        // second.
        Reset1(sender);
        Reset34(sender);
        // rst0 is cleared last. A second Reset0 in the same pass, such as the deferred Reset that
        // Tick runs after Tick0 has already called Reset0 on completion, then returns at once.
        rst0 = false;
    }
    /// <summary>
    /// Decorator 40 wrapping sequence 2. Decorator Success lets the child run, and the child's
    /// result is passed up. Decorator Failure is turned into Success for the parent, so a sequence
    /// above moves on rather than aborting. Decorator Running still ticks the child, restarting it
    /// each time it finishes, and keeps the node Running.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Dispatch goes through sender.TickAgent, not this tree's TickAgent, so the forwards that
        // run are those bound on the sender. The LastTickedDecorator write below lands on the
        // sender too.
        var sResult = sender.TickAgent(40, init1, sender, string.Empty, 0);
        // Written after TickAgent returns, so while the forward runs, LastTickedDecorator still
        // holds the previous node's value.
        sender.LastTickedDecorator = 40;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Example: decorator 40 passes and Tick2 returns Running, so init1 turns false. On
                // the next tick decorator 40 is asked again with init false. If it now fails,
                // Reset1 rewinds Tick2's partial progress and this node reports Success.
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        // The decorator stays mid-run, so the next tick must not fire its init
                        // forward again.
                        init1 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                // A failing decorator 40 rewinds the whole branch below it and still reports
                // Success, so the root sequence moves on to ref34 on the next tick.
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        // Only the child is rewound here. The decorator keeps running and the
                        // child starts over next tick.
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// This sets init back first so the decorator's init forward fires on re-entry, then resets the
    /// decorator leaf and the whole child sequence.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        // The reset call repeats the id and parameters of the tick call in Tick1. Every decorator
        // and action ResetN below keeps that pairing, so a parameter changed in a TickN must be
        // changed in its ResetN as well.
        sender.ResetAgent(40, sender, string.Empty, 0);
        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Sequence of decorator 46 (Tick3) then decorator 47 (Tick29). It advances one child per tick,
    /// and Failure in either rewinds both.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result;
        // Example: on tick 1 Tick3 returns Success, idx2 becomes 1 and Running goes up through
        // Tick1. On tick 2 Tick29 runs instead of Tick3, so decorator 46 is not asked again until
        // the sequence starts over.
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick29(sender);
                break;
            default:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx2++;
                if (idx2 >= 2)
                {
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
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        // Rewinds sequence 2 to its first child. Reset3 and Reset29 then reach their decorators
        // and subtrees only if those nodes were ticked since their last reset.
        idx2=0;
        Reset3(sender);
        Reset29(sender);
        rst2 = false;
    }
    /// <summary>
    /// Decorator 46 with parameter 20 around sequence 4. The same parameter must be passed in
    /// Reset3, because the reset forward reads ActiveFloatParameter too.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        var sResult = sender.TickAgent(46, init3, sender, string.Empty, 20);
        sender.LastTickedDecorator = 46;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick4(sender))
                {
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
            // Before reporting Success, Reset3 rewinds any progress Tick4 made while decorator 46
            // was passing, so sequence 2 moves to Tick29 on the next tick with branch 3 clean.
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick4(sender))
                {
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
    /// Called from Tick3 on completion and from Reset2 when sequence 2 rewinds; the rst3 guard
    /// makes whichever comes second return at once.
    /// </summary>
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(46, sender, string.Empty, 20);
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Sequence of decorator 51 (Tick5) then decorator 48 (Tick14).
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result;
        // idx4 0 selects Tick5 and 1 selects Tick14. A Failure from either child rewinds sequence
        // 4 and reaches Tick3. Tick3 then reports Failure if decorator 46 had passed, or Running
        // with sequence 4 rewound if the decorator was Running.
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick14(sender);
                break;
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if (idx4 >= 2)
                {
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
    /// Tick5's branch is reset before Tick14's, matching the child order.
    /// </summary>
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        idx4=0;
        Reset5(sender);
        Reset14(sender);
        rst4 = false;
    }
    /// <summary>
    /// Decorator 51 with parameter 20 around sequence 6. Failure becomes Success, letting sequence
    /// 4 move on to Tick14.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        var sResult = sender.TickAgent(51, init5, sender, string.Empty, 20);
        sender.LastTickedDecorator = 51;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick6(sender))
                {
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
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(51, sender, string.Empty, 20);
        // Through Reset6 this reaches the Stop, Idle and FacePlayer leaves and sub-tree ref13, but
        // only those that were ticked.
        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Sequence of decorator 46 with 6 (Tick7) then decorator 47 with 6 (Tick12). The two
    /// decorators share one parameter value, so changing one without the other leaves some values
    /// covered by neither branch or by both.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result;
        switch (idx6)
        {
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
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx6++;
                if (idx6 >= 2)
                {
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
    void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        idx6=0;
        // Reset7 runs before Reset12, matching the child order in Tick6.
        Reset7(sender);
        Reset12(sender);
        rst6 = false;
    }
    /// <summary>
    /// Decorator 46 with parameter 6 around sequence 8, which runs StopAction, then
    /// StartAnimationAction "Idle", then FacePlayerAction.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        var sResult = sender.TickAgent(46, init7, sender, string.Empty, 6);
        sender.LastTickedDecorator = 46;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                // When Tick8 finishes Stop, Idle and FacePlayer in one tick, Success comes back
                // here in the same call and Reset7 runs at once, so decorator 46's reset step also
                // happens within that tick.
                switch (Tick8(sender))
                {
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
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(46, sender, string.Empty, 6);
        // Sequence 8's only parent is node 7, so this call is how a reset from above reaches the
        // three leaves.
        Reset8(sender);
        rst7 = false;
    }
    /// <summary>
    /// Unlike the other sequences, this one continues into the next child in the same tick when a
    /// child succeeds. So Stop, Idle and FacePlayer can all finish within one tick. Each recursive
    /// call starts at the updated idx8, so the depth is at most three.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result;
        // Example: Stop succeeds, idx8 becomes 1 and Tick8 recurses. Idle returns Running, so the
        // inner call returns Running with idx8 still 1. On the next tick Tick8 starts at Tick10,
        // and Stop is not ticked again.
        switch (idx8)
        {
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
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx8++;
                // The check at 3 must come before the re-entry below, or a finished sequence would
                // recurse with an index matching no child.
                if (idx8 >= 3)
                {
                    Reset8(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // With idx8 at 1 or 2, the next leaf is ticked within the same call instead of
                // waiting for the next tick.
                if (idx8 == 1)
                {
                    return Tick8(sender);
                }
                if (idx8 == 2)
                {
                    return Tick8(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                // A Failure from any leaf, including one reached through the recursion, rewinds
                // all three leaves and passes Failure up to Tick7.
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        idx8=0;
        // A leaf that already reset itself on completion is skipped by its own guard, so only a
        // leaf left Running receives ResetAgent here.
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        rst8 = false;
    }
    /// <summary>
    /// StopAction leaf (id 25). init9 stays false only while the action reports Running, so its
    /// init forward runs once per start of the action.
    /// </summary>
    Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        var sResult = sender.TickAgent(25, init9, sender, string.Empty, 0);
        sender.LastTickedAction = 25;
        // The flag goes true again on Success or Failure, before the reset below, so the next
        // entry starts fresh even if no reset happens.
        init9 = !(sResult == Behave.Runtime.BehaveResult.Running);
        // On Success or Failure the leaf resets itself, so ResetAgent for id 25 runs after every
        // completed Stop, not only when the tree as a whole is reset.
        if (sResult == Behave.Runtime.BehaveResult.Success)
        {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (sResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        // Reached from Tick9 on completion or from Reset8. If the action last returned Running,
        // this is the call that reaches its reset forward or the agent's Reset through ResetAgent.
        init9 = true;
        sender.ResetAgent(25, sender, string.Empty, 0);
        rst9 = false;
    }
    /// <summary>
    /// StartAnimationAction leaf (id 23) with string parameter "Idle". Reset10 must pass the same
    /// string so the reset forward sees the same ActiveStringParameter.
    /// </summary>
    Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        var sResult = sender.TickAgent(23, init10, sender, @"Idle", 0);
        sender.LastTickedAction = 23;
        // Example: StartAnimation returns Running on its first call, so init10 turns false, and
        // the next tick calls TickAgent with init false, skipping the init forward. Once it
        // returns Success, init10 is true again and Reset10 resets the leaf.
        init10 = !(sResult == Behave.Runtime.BehaveResult.Running);
        if (sResult == Behave.Runtime.BehaveResult.Success)
        {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (sResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset10(Behave.Runtime.Tree sender)
    {
        if (!rst10)
        {
            return;
        }
        // Reached through Reset8, or from Tick10 itself when the action completes.
        init10 = true;
        sender.ResetAgent(23, sender, @"Idle", 0);
        rst10 = false;
    }
    /// <summary>
    /// FacePlayerAction leaf (id 11).
    /// </summary>
    Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        // The id 11 passed here selects the FacePlayerAction slots, while node number 11 is this
        // method. The two numberings are independent and only happen to match here.
        var sResult = sender.TickAgent(11, init11, sender, string.Empty, 0);
        sender.LastTickedAction = 11;
        init11 = !(sResult == Behave.Runtime.BehaveResult.Running);
        // Success here completes sequence 8: Tick8 raises idx8 to 3, resets itself and reports
        // Success to Tick7.
        if (sResult == Behave.Runtime.BehaveResult.Success)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (sResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset11(Behave.Runtime.Tree sender)
    {
        if (!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(11, sender, string.Empty, 0);
        rst11 = false;
    }
    /// <summary>
    /// Decorator 47 with parameter 6 around sub-tree ref13.
    /// </summary>
    Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        // This node uses the same decorator id 47 as Tick29, but with 6 instead of 20. The two
        // nodes keep separate init flags, init12 and init29, yet share the single set of forwards
        // bound to id 47.
        var sResult = sender.TickAgent(47, init12, sender, string.Empty, 6);
        sender.LastTickedDecorator = 47;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick13(sender))
                {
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
            // A failing decorator 47 reports Success, which completes sequence 6 because this is
            // its last child.
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick13(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset13(sender);
                        break;
                }
                init12 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset12(Behave.Runtime.Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        init12 = true;
        sender.ResetAgent(47, sender, string.Empty, 6);
        // Also rewinds ref13 through Reset13, using the agent and data of the sender's current
        // Tick or Reset.
        Reset13(sender);
        rst12 = false;
    }
    /// <summary>
    /// Ticks the sub-tree with the agent and data of the tree currently ticking. The sub-tree keeps
    /// its own node state until Reset13.
    /// </summary>
    Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        // ref13 is given the same sender this node received, not this tree.
        var Result=ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Reset13 runs before the result is returned, so ref13 is already reset when
                // Tick12 sees its Success or Failure.
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the sub-tree with the current agent and data. Outside a tick those are null, as Reset
    /// clears them only after Reset0 returns.
    /// </summary>
    void Reset13(Behave.Runtime.Tree sender)
    {
        if (!rst13)
        {
            return;
        }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    /// <summary>
    /// Decorator 48 with parameter 20 around sequence 15, which is decorator 44 (Tick16) then
    /// sequence 25.
    /// </summary>
    Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        var sResult = sender.TickAgent(48, init14, sender, string.Empty, 20);
        sender.LastTickedDecorator = 48;
        switch (sResult)
        {
            // Reaching this node means Tick5's branch already reported Success, either because
            // decorator 51 passed and its subtree finished or because decorator 51 failed.
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick15(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset14(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset14(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init14 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick15(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset15(sender);
                        break;
                }
                init14 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset14(Behave.Runtime.Tree sender)
    {
        if (!rst14)
        {
            return;
        }
        init14 = true;
        sender.ResetAgent(48, sender, string.Empty, 20);
        // Through Reset15 this rewinds both the decorator 44 branch and sequence 25.
        Reset15(sender);
        rst14 = false;
    }
    /// <summary>
    /// Sequence of Tick16 then Tick25, one child per tick.
    /// </summary>
    Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult result;
        switch (idx15)
        {
            case 0:
                // Example: decorator 44 fails on the first tick, Tick16 reports Success and idx15
                // becomes 1; on the next tick Tick25 runs.
                result = Tick16(sender);
                break;
            case 1:
                result = Tick25(sender);
                break;
            default:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx15++;
                if (idx15 >= 2)
                {
                    Reset15(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset15(Behave.Runtime.Tree sender)
    {
        if (!rst15)
        {
            return;
        }
        idx15=0;
        Reset16(sender);
        Reset25(sender);
        rst15 = false;
    }
    /// <summary>
    /// Decorator 44 around sequence 17. If it fails, the node reports Success and the sequence
    /// moves straight to Tick25.
    /// </summary>
    Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        var sResult = sender.TickAgent(44, init16, sender, string.Empty, 0);
        sender.LastTickedDecorator = 44;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                // With decorator 44 passing, a Failure from Tick17 becomes this node's Failure.
                // That rewinds sequence 15 before Tick25 is ever reached.
                switch (Tick17(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset16(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset16(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init16 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset16(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick17(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset17(sender);
                        break;
                }
                init16 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset16(Behave.Runtime.Tree sender)
    {
        if (!rst16)
        {
            return;
        }
        init16 = true;
        sender.ResetAgent(44, sender, string.Empty, 0);
        // Reset17 in turn reaches ref19 under decorator 49 and the health branch under decorator
        // 50.
        Reset17(sender);
        rst16 = false;
    }
    /// <summary>
    /// Sequence of decorator 49 (Tick18) then decorator 50 (Tick20). Because a failing decorator
    /// yields Success, each branch that does not apply is passed over rather than ending the
    /// sequence.
    /// </summary>
    Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult result;
        // Example: decorator 49 fails, Tick18 reports Success and idx17 becomes 1; on the next
        // tick decorator 50 is asked in Tick20.
        switch (idx17)
        {
            case 0:
                result = Tick18(sender);
                break;
            case 1:
                result = Tick20(sender);
                break;
            default:
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx17++;
                if (idx17 >= 2)
                {
                    Reset17(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset17(Behave.Runtime.Tree sender)
    {
        if (!rst17)
        {
            return;
        }
        idx17=0;
        Reset18(sender);
        Reset20(sender);
        rst17 = false;
    }
    /// <summary>
    /// Decorator 49 around sub-tree ref19.
    /// </summary>
    Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        var sResult = sender.TickAgent(49, init18, sender, string.Empty, 0);
        sender.LastTickedDecorator = 49;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick19(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset18(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset18(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init18 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator 49 reports Success, so sequence 17 moves on to decorator 50
            // without ref19 being ticked.
            case Behave.Runtime.BehaveResult.Failure:
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick19(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset19(sender);
                        break;
                }
                init18 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset18(Behave.Runtime.Tree sender)
    {
        if (!rst18)
        {
            return;
        }
        init18 = true;
        sender.ResetAgent(49, sender, string.Empty, 0);
        Reset19(sender);
        rst18 = false;
    }
    /// <summary>
    /// Ticks owned sub-tree ref19 with the agent and data of the sender's current tick, passing
    /// sender on unchanged, and resets it as soon as it reports Success or Failure.
    /// </summary>
    Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        var Result=ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Reached from Tick19 on completion, from Tick18's Running branch when ref19 has finished, and
    /// from Reset18.
    /// </summary>
    void Reset19(Behave.Runtime.Tree sender)
    {
        if (!rst19)
        {
            return;
        }
        ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst19 = false;
    }
    /// <summary>
    /// Decorator 50 around sequence 21, which is decorator 43 then decorator 45, both with
    /// parameter 0.1.
    /// </summary>
    Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender)
    {
        rst20 = true;
        SetActiveComponent(20);
        var sResult = sender.TickAgent(50, init20, sender, string.Empty, 0);
        sender.LastTickedDecorator = 50;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick21(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset20(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset20(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init20 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator 50 reports Success, which completes sequence 17 because Tick20
            // is its last child.
            case Behave.Runtime.BehaveResult.Failure:
                Reset20(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick21(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset21(sender);
                        break;
                }
                init20 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset20(Behave.Runtime.Tree sender)
    {
        if (!rst20)
        {
            return;
        }
        init20 = true;
        sender.ResetAgent(50, sender, string.Empty, 0);
        Reset21(sender);
        rst20 = false;
    }
    /// <summary>
    /// Sequence of decorator 43 (Tick22) then decorator 45 (Tick23), one child per tick.
    /// </summary>
    Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender)
    {
        rst21 = true;
        SetActiveComponent(21);
        Behave.Runtime.BehaveResult result;
        switch (idx21)
        {
            case 0:
                result = Tick22(sender);
                break;
            case 1:
                result = Tick23(sender);
                break;
            default:
                Reset21(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx21++;
                if (idx21 >= 2)
                {
                    Reset21(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset21(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset21(Behave.Runtime.Tree sender)
    {
        if (!rst21)
        {
            return;
        }
        idx21=0;
        Reset22(sender);
        Reset23(sender);
        rst21 = false;
    }
    /// <summary>
    /// Decorator 43 with parameter 0.1 around sequence 35. Reset22 must pass the same 0.1.
    /// </summary>
    Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender)
    {
        rst22 = true;
        SetActiveComponent(22);
        var sResult = sender.TickAgent(43, init22, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 43;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick35(sender))
                {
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
            // With decorator 43 failing, sequence 35 is not ticked, and sequence 21 moves on to
            // decorator 45 on the next tick.
            case Behave.Runtime.BehaveResult.Failure:
                Reset22(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick35(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset35(sender);
                        break;
                }
                init22 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset22(Behave.Runtime.Tree sender)
    {
        if (!rst22)
        {
            return;
        }
        init22 = true;
        sender.ResetAgent(43, sender, string.Empty, 0.1f);
        Reset35(sender);
        rst22 = false;
    }
    /// <summary>
    /// Decorator 45 with parameter 0.1 around sub-tree ref24. It pairs with decorator 43 above,
    /// which uses the same value.
    /// </summary>
    Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender)
    {
        rst23 = true;
        SetActiveComponent(23);
        var sResult = sender.TickAgent(45, init23, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 45;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick24(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset23(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset23(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init23 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator 45 reports Success, completing sequence 21 without ref24 being
            // ticked.
            case Behave.Runtime.BehaveResult.Failure:
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick24(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset24(sender);
                        break;
                }
                init23 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset23(Behave.Runtime.Tree sender)
    {
        if (!rst23)
        {
            return;
        }
        init23 = true;
        sender.ResetAgent(45, sender, string.Empty, 0.1f);
        Reset24(sender);
        rst23 = false;
    }
    /// <summary>
    /// Ticks owned sub-tree ref24 under decorator 45, handing on sender together with the sender's
    /// agent and data. It resets ref24 as soon as ref24 reports Success or Failure.
    /// </summary>
    Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender)
    {
        rst24 = true;
        SetActiveComponent(24);
        var Result=ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Called from Reset23, from Tick23's Running branch when ref24 has finished, and from Tick24
    /// itself.
    /// </summary>
    void Reset24(Behave.Runtime.Tree sender)
    {
        if (!rst24)
        {
            return;
        }
        ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst24 = false;
    }
    /// <summary>
    /// Sequence of decorator 49 around ref27 (Tick26), then sub-tree ref28 (Tick28). ref28 runs
    /// even when decorator 49 fails, because that failure reaches here as Success.
    /// </summary>
    Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender)
    {
        rst25 = true;
        SetActiveComponent(25);
        Behave.Runtime.BehaveResult result;
        // Example: ref27 reports Running for two ticks under a passing decorator 49 and then
        // Success. idx25 becomes 1 and Running is returned, and ref28 starts on the following
        // tick.
        switch (idx25)
        {
            case 0:
                result = Tick26(sender);
                break;
            case 1:
                result = Tick28(sender);
                break;
            default:
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx25++;
                if (idx25 >= 2)
                {
                    Reset25(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset25(Behave.Runtime.Tree sender)
    {
        if (!rst25)
        {
            return;
        }
        idx25=0;
        Reset26(sender);
        Reset28(sender);
        rst25 = false;
    }
    /// <summary>
    /// Decorator 49 around sub-tree ref27. This is the same decorator id as Tick18 but a separate
    /// node with its own init flag.
    /// </summary>
    Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender)
    {
        rst26 = true;
        SetActiveComponent(26);
        var sResult = sender.TickAgent(49, init26, sender, string.Empty, 0);
        sender.LastTickedDecorator = 49;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick27(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset26(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset26(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init26 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset26(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick27(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset27(sender);
                        break;
                }
                init26 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset26(Behave.Runtime.Tree sender)
    {
        if (!rst26)
        {
            return;
        }
        init26 = true;
        // ResetAgent sees only the id and parameters, so this calls the same reset forward for id
        // 49 as Reset18 does.
        sender.ResetAgent(49, sender, string.Empty, 0);
        Reset27(sender);
        rst26 = false;
    }
    /// <summary>
    /// ref27 is a separate instance of the same sub-tree type as ref19, so the two keep independent
    /// state.
    /// </summary>
    Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender)
    {
        rst27 = true;
        SetActiveComponent(27);
        var Result=ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset27(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset27(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset27(Behave.Runtime.Tree sender)
    {
        if (!rst27)
        {
            return;
        }
        ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst27 = false;
    }
    /// <summary>
    /// ref28 is a separate instance of the same sub-tree type as ref13.
    /// </summary>
    Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender)
    {
        rst28 = true;
        SetActiveComponent(28);
        var Result=ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset28(Behave.Runtime.Tree sender)
    {
        if (!rst28)
        {
            return;
        }
        ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst28 = false;
    }
    /// <summary>
    /// Decorator 47 with parameter 20 around sequence 30. It uses the same value as decorator 46 in
    /// Tick3, so these two siblings of sequence 2 split on one value.
    /// </summary>
    Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender)
    {
        rst29 = true;
        SetActiveComponent(29);
        var sResult = sender.TickAgent(47, init29, sender, string.Empty, 20);
        sender.LastTickedDecorator = 47;
        switch (sResult)
        {
            // This node is reached only after Tick3's branch reported Success, and at the earliest
            // one tick later.
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick30(sender))
                {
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
            case Behave.Runtime.BehaveResult.Failure:
                Reset29(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick30(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset30(sender);
                        break;
                }
                init29 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset29(Behave.Runtime.Tree sender)
    {
        if (!rst29)
        {
            return;
        }
        init29 = true;
        sender.ResetAgent(47, sender, string.Empty, 20);
        // Through Reset30 this rewinds both the ref32 branch and ref33.
        Reset30(sender);
        rst29 = false;
    }
    /// <summary>
    /// Sequence of decorator 46 with 30 around ref32 (Tick31), then sub-tree ref33 (Tick33).
    /// </summary>
    Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender)
    {
        rst30 = true;
        SetActiveComponent(30);
        Behave.Runtime.BehaveResult result;
        switch (idx30)
        {
            case 0:
                result = Tick31(sender);
                break;
            case 1:
                result = Tick33(sender);
                break;
            default:
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx30++;
                if (idx30 >= 2)
                {
                    Reset30(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset30(Behave.Runtime.Tree sender)
    {
        if (!rst30)
        {
            return;
        }
        idx30=0;
        Reset31(sender);
        Reset33(sender);
        rst30 = false;
    }
    /// <summary>
    /// Decorator 46 with parameter 30, wider than the 20 of the enclosing decorator 47. Failure
    /// here still lets Tick33 run, since it reaches sequence 30 as Success.
    /// </summary>
    Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender)
    {
        rst31 = true;
        SetActiveComponent(31);
        var sResult = sender.TickAgent(46, init31, sender, string.Empty, 30);
        sender.LastTickedDecorator = 46;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Decorator 46 is asked with 30 here, while Tick3 and Tick7 use 20 and 6; each
                // matching ResetN passes the same value back.
                switch (Tick32(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset31(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset31(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init31 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset31(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick32(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset32(sender);
                        break;
                }
                init31 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset31(Behave.Runtime.Tree sender)
    {
        if (!rst31)
        {
            return;
        }
        init31 = true;
        sender.ResetAgent(46, sender, string.Empty, 30);
        Reset32(sender);
        rst31 = false;
    }
    /// <summary>
    /// Ticks owned sub-tree ref32 under decorator 46 at 30, passing sender on unchanged, and resets
    /// it as soon as it completes.
    /// </summary>
    Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender)
    {
        rst32 = true;
        SetActiveComponent(32);
        var Result=ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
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
    /// <summary>
    /// Reached from Reset31, from Tick31's Running branch when ref32 has finished, and from Tick32.
    /// </summary>
    void Reset32(Behave.Runtime.Tree sender)
    {
        if (!rst32)
        {
            return;
        }
        ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst32 = false;
    }
    /// <summary>
    /// Last child of sequence 30. Its Success finishes sequence 30, and with it the subtree of
    /// decorator 47 in Tick29 when that decorator had passed.
    /// </summary>
    Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender)
    {
        rst33 = true;
        SetActiveComponent(33);
        var Result=ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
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
    void Reset33(Behave.Runtime.Tree sender)
    {
        if (!rst33)
        {
            return;
        }
        ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst33 = false;
    }
    /// <summary>
    /// Second child of the root sequence. It runs only after the decorator 40 branch has completed.
    /// </summary>
    Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender)
    {
        rst34 = true;
        SetActiveComponent(34);
        // Its Success makes Tick0 raise idx0 to 2, reset itself and report Success for the whole
        // tree.
        var Result=ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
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
    /// <summary>
    /// Reached from Reset0, or from Tick34 when ref34 completes.
    /// </summary>
    void Reset34(Behave.Runtime.Tree sender)
    {
        if (!rst34)
        {
            return;
        }
        ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst34 = false;
    }
    /// <summary>
    /// Sequence whose first child is decorator 51 (Tick37) and second is decorator 48 (Tick36), in
    /// that order despite the numbering. Reset35 rewinds them in the same order.
    /// </summary>
    Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender)
    {
        rst35 = true;
        SetActiveComponent(35);
        Behave.Runtime.BehaveResult result;
        switch (idx35)
        {
            case 0:
                // Example: decorator 51 at 10 fails, Tick37 reports Success and idx35 becomes 1;
                // on the next tick decorator 48 at 10 is asked in Tick36.
                result = Tick37(sender);
                break;
            case 1:
                result = Tick36(sender);
                break;
            default:
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx35++;
                if (idx35 >= 2)
                {
                    Reset35(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset35(Behave.Runtime.Tree sender)
    {
        if (!rst35)
        {
            return;
        }
        idx35=0;
        Reset37(sender);
        Reset36(sender);
        rst35 = false;
    }
    /// <summary>
    /// Decorator 48 with parameter 10 around sub-tree ref38.
    /// </summary>
    Behave.Runtime.BehaveResult Tick36(Behave.Runtime.Tree sender)
    {
        rst36 = true;
        SetActiveComponent(36);
        var sResult = sender.TickAgent(48, init36, sender, string.Empty, 10);
        sender.LastTickedDecorator = 48;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick38(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset36(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset36(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init36 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator 48 reports Success, which completes sequence 35. If decorator 43
            // had passed, that in turn completes its subtree in Tick22.
            case Behave.Runtime.BehaveResult.Failure:
                Reset36(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick38(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset38(sender);
                        break;
                }
                init36 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset36(Behave.Runtime.Tree sender)
    {
        if (!rst36)
        {
            return;
        }
        init36 = true;
        sender.ResetAgent(48, sender, string.Empty, 10);
        Reset38(sender);
        rst36 = false;
    }
    /// <summary>
    /// Decorator 51 with parameter 10 around sequence 40. It shares the value 10 with decorator 48
    /// in Tick36.
    /// </summary>
    Behave.Runtime.BehaveResult Tick37(Behave.Runtime.Tree sender)
    {
        rst37 = true;
        SetActiveComponent(37);
        var sResult = sender.TickAgent(51, init37, sender, string.Empty, 10);
        sender.LastTickedDecorator = 51;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                // With decorator 51 passing, sequence 40 runs decorator 41 over ref39 and then
                // ref42, one child per tick.
                switch (Tick40(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset37(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset37(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init37 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset37(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick40(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset40(sender);
                        break;
                }
                init37 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset37(Behave.Runtime.Tree sender)
    {
        if (!rst37)
        {
            return;
        }
        init37 = true;
        sender.ResetAgent(51, sender, string.Empty, 10);
        // Reset40 reaches ref39 through Reset41 and ref42 directly, but only where they were
        // ticked.
        Reset40(sender);
        rst37 = false;
    }
    /// <summary>
    /// Ticks owned sub-tree ref38 under decorator 48 at 10, passing sender on unchanged, and resets
    /// it on completion.
    /// </summary>
    Behave.Runtime.BehaveResult Tick38(Behave.Runtime.Tree sender)
    {
        rst38 = true;
        SetActiveComponent(38);
        var Result=ref38.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset38(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset38(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset38(Behave.Runtime.Tree sender)
    {
        if (!rst38)
        {
            return;
        }
        ref38.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst38 = false;
    }
    /// <summary>
    /// Sub-tree ref39 is ticked only from decorator 41 in Tick41.
    /// </summary>
    Behave.Runtime.BehaveResult Tick39(Behave.Runtime.Tree sender)
    {
        rst39 = true;
        SetActiveComponent(39);
        var Result=ref39.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset39(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset39(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Called from Reset41, from Tick41's Running branch when ref39 has finished, and from Tick39
    /// on completion.
    /// </summary>
    void Reset39(Behave.Runtime.Tree sender)
    {
        if (!rst39)
        {
            return;
        }
        ref39.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst39 = false;
    }
    /// <summary>
    /// Sequence of decorator 41 around ref39 (Tick41), then sub-tree ref42. ref42 runs whether or
    /// not decorator 41 passes.
    /// </summary>
    Behave.Runtime.BehaveResult Tick40(Behave.Runtime.Tree sender)
    {
        rst40 = true;
        SetActiveComponent(40);
        Behave.Runtime.BehaveResult result;
        // Example: decorator 41 fails, Tick41 reports Success, idx40 becomes 1 and Running is
        // returned; ref42 is ticked from the next tick on.
        switch (idx40)
        {
            case 0:
                result = Tick41(sender);
                break;
            case 1:
                result = Tick42(sender);
                break;
            default:
                Reset40(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx40++;
                if (idx40 >= 2)
                {
                    Reset40(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset40(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset40(Behave.Runtime.Tree sender)
    {
        if (!rst40)
        {
            return;
        }
        idx40=0;
        Reset41(sender);
        Reset42(sender);
        rst40 = false;
    }
    /// <summary>
    /// Decorator 41 around sub-tree ref39. Tick39 is reached only from here, so Reset41 is the one
    /// that rewinds ref39.
    /// </summary>
    Behave.Runtime.BehaveResult Tick41(Behave.Runtime.Tree sender)
    {
        rst41 = true;
        SetActiveComponent(41);
        var sResult = sender.TickAgent(41, init41, sender, string.Empty, 0);
        sender.LastTickedDecorator = 41;
        switch (sResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick39(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset41(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset41(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init41 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator 41 skips ref39 and reports Success.
            case Behave.Runtime.BehaveResult.Failure:
                Reset41(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick39(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset39(sender);
                        break;
                }
                init41 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset41(Behave.Runtime.Tree sender)
    {
        if (!rst41)
        {
            return;
        }
        init41 = true;
        sender.ResetAgent(41, sender, string.Empty, 0);
        Reset39(sender);
        rst41 = false;
    }
    /// <summary>
    /// Last child of sequence 40. It runs after the decorator 41 branch completes.
    /// </summary>
    Behave.Runtime.BehaveResult Tick42(Behave.Runtime.Tree sender)
    {
        rst42 = true;
        SetActiveComponent(42);
        // Its Success finishes sequence 40. When decorator 51 had passed, Tick37 then resets
        // decorator 51 and reports Success to sequence 35, which moves to Tick36 on the next tick.
        var Result=ref42.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (Result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset42(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset42(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset42(Behave.Runtime.Tree sender)
    {
        if (!rst42)
        {
            return;
        }
        ref42.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst42 = false;
    }
    #endregion
}

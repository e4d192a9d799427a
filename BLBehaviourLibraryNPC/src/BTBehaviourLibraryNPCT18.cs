/*
 * Runs one fixed behaviour tree for an agent. Tick steps through nested sequence, decorator,
 * action and sub-tree components, starting at the root Tick0. Each decorator or action asks the
 * sender tree's TickAgent for a result by id, and TickAgent routes that id to a delegate stored by
 * SetInitForward, SetTickForward or SetResetForward, or else to the sender's active agent.
 * Per-component fields hold the state between ticks: idxN is a sequence's current child, initN is
 * the init flag for the next call, and rstN marks a component ticked since its last reset. Reset
 * walks the same shape through the ResetN methods. A Reset that arrives during a tick is held back
 * until Tick has finished.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Tree constructor for BehaviourLibraryNPC: NPC/FWarriorBehaviour
/// </summary>
public class BTBehaviourLibraryNPCT18 : Tree {

    /// <summary>
    /// Tree constructor for BehaviourLibraryNPC: NPC/FWarriorBehaviour
    /// </summary>
    internal BTBehaviourLibraryNPCT18(IAgent agent, bool reflectAgent)
    {
        // Puts all tree state in its starting shape: no active component or id (-1), an empty
        // string parameter, and Unknown context and last-ticked values. Every initN flag starts
        // true, so the first call into that decorator or action passes init = true to TickAgent.
        // Components 9, 11, 13, 15, 16 and 17 each get a fresh sub-tree instance. Components 13
        // and 15 get separate instances of one class, as do 9 and 16, so each keeps its own
        // running state.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        init2 = true;
        init4 = true;
        init6 = true;
        init8 = true;
        ref9 = new BTBehaviourLibraryNPCT23();
        init10 = true;
        ref11 = new BTBehaviourLibraryNPCT22();
        init12 = true;
        ref13 = new BTBehaviourLibraryNPCT17();
        init14 = true;
        ref15 = new BTBehaviourLibraryNPCT17();
        ref16 = new BTBehaviourLibraryNPCT23();
        ref17 = new BTBehaviourLibraryNPCT20();
        init18 = true;
        init19 = true;

        // Init assets:
        Core.Init();

        // Initiate reset:
        if (resetRequest)
        {
        }

        // Init reflection:
        base.Init(agent);

        // With reflectAgent false no forwards are set here, and TickAgent falls back to
        // sender.ActiveAgent.Tick for every id until forwards are stored by other calls to the
        // Set...Forward methods or ReflectForwards.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true, so the agent's handlers are
    /// reflected into the forward fields as soon as base initialisation is done.
    /// </summary>
    internal BTBehaviourLibraryNPCT18(IAgent agent)
        : this(agent, true) { }

    // Store tree data
    private int activeComponent = -1;
    /// <summary>
    /// Id passed to the TickAgent or ResetAgent call in progress, readable through ActiveID while a
    /// forward runs. TickAgent puts it back to -1 on return, and so does every path of ResetAgent.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String argument of the current TickAgent or ResetAgent call, for example "ChangeNameColor"
    /// from component 12. TickAgent sets it back to empty when it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Written from outside through the ActiveContext setter and set back to Unknown by Reset.
    /// Apart from the getter, nothing in this class reads it.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    /// <summary>
    /// Last action and decorator ids written through the LastTickedAction and LastTickedDecorator
    /// setters. Reset puts both back to Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// Each initN is the init argument that component N passes to TickAgent. It is true on the
    /// first tick after construction or after that component's reset, and false once the component
    /// has reported Running.
    /// </summary>
    private bool init2 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init8 = true;
    /// <summary>
    /// Sub-tree instances for components 9, 11, 13, 15, 16 and 17. They live as long as this tree,
    /// so a sub-tree left Running keeps its progress between calls. SetActiveComponent exposes the
    /// one being entered through ActiveReferenceTree.
    /// </summary>
    private BTBehaviourLibraryNPCT23 ref9 = new BTBehaviourLibraryNPCT23();
    private bool init10 = true;
    private BTBehaviourLibraryNPCT22 ref11 = new BTBehaviourLibraryNPCT22();
    private bool init12 = true;
    private BTBehaviourLibraryNPCT17 ref13 = new BTBehaviourLibraryNPCT17();
    private bool init14 = true;
    private BTBehaviourLibraryNPCT17 ref15 = new BTBehaviourLibraryNPCT17();
    private BTBehaviourLibraryNPCT23 ref16 = new BTBehaviourLibraryNPCT23();
    private BTBehaviourLibraryNPCT20 ref17 = new BTBehaviourLibraryNPCT20();
    private bool init18 = true;
    private bool init19 = true;

    /// <summary>
    /// Float argument of the current call, for example 3 for components 8 and 10. TickAgent sets it
    /// back to 0 on return.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress. Both are null outside those calls, so
    /// anything that reads ActiveAgent or ActiveData after the call has returned gets null.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick, before any component runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Whichever action or decorator id was written last through the two last-ticked setters.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it to decide whether to defer itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick. Tick then performs the reset once Tick0 has
    /// returned, and Reset clears the flag when it actually runs.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// init argument of the latest TickAgent call, exposed as TickInit. Unlike activeID, TickAgent
    /// does not clear it on return.
    /// </summary>
    private bool init;

    // Forwards to the agent's action and decorator handlers
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward AIFLookAtTarget;
    private TickForward ATFLookAtTarget;
    private ResetForward ARFLookAtTarget;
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
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFSendMessage;
    private TickForward ATFSendMessage;
    private ResetForward ARFSendMessage;
    /// <summary>
    /// Decorator forwards follow the same scheme with the D prefix (DIF, DTF, DRF). They answer to
    /// ids 19 and 21 to 30, while the action forwards above answer to ids 1, 3, 5 to 13, 16 and 17.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetIsPlayer;
    private TickForward DTFWhileTargetIsPlayer;
    private ResetForward DRFWhileTargetIsPlayer;
    private TickForward DIFWhileNotAngry;
    private TickForward DTFWhileNotAngry;
    private ResetForward DRFWhileNotAngry;
    private TickForward DIFWhileAngry;
    private TickForward DTFWhileAngry;
    private ResetForward DRFWhileAngry;
    private TickForward DIFWhileTargetIsMob;
    private TickForward DTFWhileTargetIsMob;
    private ResetForward DRFWhileTargetIsMob;

    /// <summary>
    /// Constructor without reflection (used in sub-trees)
    /// </summary>
    internal BTBehaviourLibraryNPCT18()
    {
        // Init assets:
        Core.Init();
    }

    // Stores action ids that can be used in library components
    /// <summary>
    /// Enum with all libaries component used in the tree.
    /// </summary>
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }

    /// <summary>
    /// True only while Tick is running Tick0, so callers and handlers can tell whether a Reset
    /// would be deferred.
    /// </summary>
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The setter casts any int to the context enum without a range check. Reset puts the value
    /// back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
    }

    /// <summary>
    /// Fixed value reported to the runtime; this class itself never reads it.
    /// </summary>
    public override float Frequency { get { return 3.00f; } }
    // Returns requested component ID
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    // Returns the ID of last ticked component
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Both last-ticked setters also overwrite lastTicked, so LastTicked reports whichever id was
    /// written last. For example, after component 12 writes action 11, LastTicked is 11 until the
    /// next decorator component writes its own id.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override float LastTickTime { get { return lastTickTime; } }
    /// <summary>
    /// Asset name. Returns the name of tree asset the given tree class was
    /// created from.
    /// </summary>
    public override string Name { get { return "NPC/FWarriorBehaviour"; } }
    /// <summary>
    /// Represents the class as a string
    /// </summary>
    public override string ToString() { return Name; }

    // Returns current sub-tree manager
    public override int ActiveComponent { get { return activeComponent; } }
    /// <summary>
    /// Reports the init flag of the most recent TickAgent call. It stays at that value after the
    /// call returns.
    /// </summary>
    public override bool TickInit { get { return init; } }
    /// <summary>
    /// Sub-tree of the component most recently entered. It is null when that component is not one
    /// of 9, 11, 13, 15, 16 or 17.
    /// </summary>
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    /// <summary>
    /// Fixed values reported to the runtime. No asset bytes are kept, and debugging is reported as
    /// unavailable.
    /// </summary>
    public override int DataSize { get { return 1062; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Called first in every TickN, so activeComponent tracks the component most recently entered.
    /// It is not restored when a child returns: after Tick0 finishes it names the last component
    /// visited, not 0. Ids 9, 11, 13, 15, 16 and 17 also select their sub-tree instance; any other
    /// id sets ActiveReferenceTree to null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 9: activeReferenceTree = ref9; break;
            case 11: activeReferenceTree = ref11; break;
            case 13: activeReferenceTree = ref13; break;
            case 15: activeReferenceTree = ref15; break;
            case 16: activeReferenceTree = ref16; break;
            case 17: activeReferenceTree = ref17; break;
            default:
                activeReferenceTree = null; break;
        }
    }
    /// <summary>
    /// Always reports true; assigned values are ignored.
    /// </summary>
    public override bool Plugged { get{ return true; } set{ }}
    #region Initialisation

    /// <summary>
    /// Tree tick method.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Marks the tick active and stores the agent and data before any component runs. When the
        // sender is this tree, the component methods read them back through sender.ActiveAgent and
        // sender.ActiveData.
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        lastTickTime = Resources.Time;

        // Tick0 gets the caller's sender, not this. Every component below therefore sends its
        // TickAgent, ResetAgent, last-ticked and ActiveAgent calls to that sender tree. The result
        // of this one step of the root sequence is this tree's result.
        BehaveResult r = Tick0(sender);
        // Per-tick state is cleared before any deferred reset, because Reset refuses to run while
        // tickActive is still true.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset called while Tick0 ran only set resetRequest. It is carried out here with the
        // same agent, sender and data, and the tick's result is still returned unchanged.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return r;
    }

    /// <summary>
    /// Tree reset method.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // During a tick the request is only recorded and Tick performs it after Tick0 returns.
        // This keeps the idx, init and rst fields from being cleared while a TickN method is still
        // using them.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        // Agent and data are set for the reset so that sub-tree resets can pass sender.ActiveAgent
        // and sender.ActiveData on. They are cleared again once Reset0 returns.
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades down the tree but stops at any component whose rst flag shows it has not
        // run since its last reset.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clears the last-ticked ids and the context. lastTicked and lastTickTime keep their
        // values.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    #endregion Initialisation

    #region Tick forwards

    /// <summary>
    /// Evaluates one action or decorator by id for the component methods, which call it as
    /// sender.TickAgent. The id, init flag and parameters are stored in fields first so a handler
    /// can read them during the call. If init is true and an init forward exists and returns
    /// Failure, the result is Failure and nothing is ticked. Otherwise the tick forward gives the
    /// result, or, with no tick forward, the sender's active agent is ticked. An id not listed logs
    /// an error and fails.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Every case assigns result on each of its branches, so this starting value never reaches
        // the caller unchanged.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                // The init forward runs only when init is true. When it returns anything but
                // Failure, the tick forward is still called in the same call, so a first tick can
                // run both handlers. Example: init true, AIFStop returns Success and ATFStop
                // returns Running, so the result is Running.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    // Used when no tick forward is set for the id. The sender tree's active agent
                    // is ticked and given the sender, so the agent can query that tree for the
                    // requesting id and parameters.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 12:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 16:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 17:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8:
                if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 6:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 9:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 1:
                if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 3:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 10:
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 7:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Component 12 ticks this id with the string parameter "ChangeNameColor". While the
            // handler runs, that string can be read as ActiveStringParameter.
            case 11:
                if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFSendMessage != null)
                {
                    result = ATFSendMessage(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorator ids go through the same three-way choice as actions. The decorator
            // components (Tick2, Tick4 and the rest) read the result to decide whether and how to
            // tick their single child.
            case 19:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Component 8 passes floatParameter 3 for this id, and the handler sees it as
            // ActiveFloatParameter during the call.
            case 30:
                if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetNotInRange != null)
                {
                    result = DTFWhileTargetNotInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 26:
                if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 23:
                if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Component 10 also passes floatParameter 3 here, the same value component 8 uses for
            // id 30.
            case 27:
                if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetInRange != null)
                {
                    result = DTFWhileTargetInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 21:
                if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 25:
                if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileNotCreative != null)
                {
                    result = DTFWhileNotCreative(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 29:
                if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetIsPlayer != null)
                {
                    result = DTFWhileTargetIsPlayer(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 24:
                if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileNotAngry != null)
                {
                    result = DTFWhileNotAngry(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 22:
                if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileAngry != null)
                {
                    result = DTFWhileAngry(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 28:
                if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetIsMob != null)
                {
                    result = DTFWhileTargetIsMob(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Ids outside the 24 listed fail the component that asked, and the error names the id.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Per-call fields are cleared on the way out, so ActiveID reads -1 and
        // ActiveStringParameter reads empty outside a TickAgent call. The init field is left as it
        // was passed.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Same routing for resets. If a reset forward is stored for the id, it is called and the
    /// method returns at once. Otherwise the sender's active agent is reset, and this also happens
    /// for ids not in the list. Unlike TickAgent, an unknown id logs nothing.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    // On this early return only activeID is cleared. activeStringParameter and
                    // activeFloatParameter keep the values passed in until the next call
                    // overwrites them.
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 16:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 9:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 3:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 7:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if (ARFSendMessage != null)
                {
                    ARFSendMessage(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 30:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 26:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25:
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 29:
                if (DRFWhileTargetIsPlayer != null)
                {
                    DRFWhileTargetIsPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 24:
                if (DRFWhileNotAngry != null)
                {
                    DRFWhileNotAngry(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 22:
                if (DRFWhileAngry != null)
                {
                    DRFWhileAngry(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 28:
                if (DRFWhileTargetIsMob != null)
                {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when the id has no reset forward or is not one of the listed ids. The agent then
        // gets the sender tree to query.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores or replaces the init delegate for an id and returns true. For an id outside the 24
    /// listed it returns false and stores nothing. Passing null removes the delegate, so TickAgent
    /// then skips the init check for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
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
            case 8:
                AIFLookAtTarget = init;
                break;
            case 6:
                AIFDieEffect = init;
                break;
            case 9:
                AIFNotifyDeath = init;
                break;
            case 1:
                AIFAdjustExperience = init;
                break;
            case 5:
                AIFDestroy = init;
                break;
            case 3:
                AIFAttack = init;
                break;
            case 10:
                AIFSeekTarget = init;
                break;
            case 7:
                AIFEvadeTarget = init;
                break;
            case 11:
                AIFSendMessage = init;
                break;
            case 19:
                DIFDuration = init;
                break;
            case 30:
                DIFWhileTargetNotInRange = init;
                break;
            case 26:
                DIFWhileNotHealth = init;
                break;
            case 23:
                DIFWhileHealth = init;
                break;
            case 27:
                DIFWhileTargetInRange = init;
                break;
            case 21:
                DIFWhileAlive = init;
                break;
            case 25:
                DIFWhileNotCreative = init;
                break;
            case 29:
                DIFWhileTargetIsPlayer = init;
                break;
            case 24:
                DIFWhileNotAngry = init;
                break;
            case 22:
                DIFWhileAngry = init;
                break;
            case 28:
                DIFWhileTargetIsMob = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Stores or replaces the tick delegate for an id, with the same id set and return value as
    /// SetInitForward. Storing null makes TickAgent fall back to sender.ActiveAgent.Tick for that
    /// id.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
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
            case 8:
                ATFLookAtTarget = tick;
                break;
            case 6:
                ATFDieEffect = tick;
                break;
            case 9:
                ATFNotifyDeath = tick;
                break;
            case 1:
                ATFAdjustExperience = tick;
                break;
            case 5:
                ATFDestroy = tick;
                break;
            case 3:
                ATFAttack = tick;
                break;
            case 10:
                ATFSeekTarget = tick;
                break;
            case 7:
                ATFEvadeTarget = tick;
                break;
            case 11:
                ATFSendMessage = tick;
                break;
            case 19:
                DTFDuration = tick;
                break;
            case 30:
                DTFWhileTargetNotInRange = tick;
                break;
            case 26:
                DTFWhileNotHealth = tick;
                break;
            case 23:
                DTFWhileHealth = tick;
                break;
            case 27:
                DTFWhileTargetInRange = tick;
                break;
            case 21:
                DTFWhileAlive = tick;
                break;
            case 25:
                DTFWhileNotCreative = tick;
                break;
            case 29:
                DTFWhileTargetIsPlayer = tick;
                break;
            case 24:
                DTFWhileNotAngry = tick;
                break;
            case 22:
                DTFWhileAngry = tick;
                break;
            case 28:
                DTFWhileTargetIsMob = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Stores or replaces the reset delegate for an id. Storing null makes ResetAgent fall back to
    /// sender.ActiveAgent.Reset for that id. Unknown ids return false.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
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
            case 8:
                ARFLookAtTarget = reset;
                break;
            case 6:
                ARFDieEffect = reset;
                break;
            case 9:
                ARFNotifyDeath = reset;
                break;
            case 1:
                ARFAdjustExperience = reset;
                break;
            case 5:
                ARFDestroy = reset;
                break;
            case 3:
                ARFAttack = reset;
                break;
            case 10:
                ARFSeekTarget = reset;
                break;
            case 7:
                ARFEvadeTarget = reset;
                break;
            case 11:
                ARFSendMessage = reset;
                break;
            case 19:
                DRFDuration = reset;
                break;
            case 30:
                DRFWhileTargetNotInRange = reset;
                break;
            case 26:
                DRFWhileNotHealth = reset;
                break;
            case 23:
                DRFWhileHealth = reset;
                break;
            case 27:
                DRFWhileTargetInRange = reset;
                break;
            case 21:
                DRFWhileAlive = reset;
                break;
            case 25:
                DRFWhileNotCreative = reset;
                break;
            case 29:
                DRFWhileTargetIsPlayer = reset;
                break;
            case 24:
                DRFWhileNotAngry = reset;
                break;
            case 22:
                DRFWhileAngry = reset;
                break;
            case 28:
                DRFWhileTargetIsMob = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs each id with a handler name and hands both, along with the target, to the base class.
    /// The ids are exactly those the three Set...Forward switches accept: 13 names ending in Action
    /// and 11 ending in Decorator. A null target does nothing, so every forward keeps its current
    /// value.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 16, "WaitAction");
            base.ReflectForwards(target, 17, "WalkRandomDirAction");
            base.ReflectForwards(target, 8, "LookAtTargetAction");
            base.ReflectForwards(target, 6, "DieEffectAction");
            base.ReflectForwards(target, 9, "NotifyDeathAction");
            base.ReflectForwards(target, 1, "AdjustExperienceAction");
            base.ReflectForwards(target, 5, "DestroyAction");
            base.ReflectForwards(target, 3, "AttackAction");
            base.ReflectForwards(target, 10, "SeekTargetAction");
            base.ReflectForwards(target, 7, "EvadeTargetAction");
            base.ReflectForwards(target, 11, "SendMessageAction");
            base.ReflectForwards(target, 19, "DurationDecorator");
            base.ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 26, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 23, "WhileHealthDecorator");
            base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 21, "WhileAliveDecorator");
            base.ReflectForwards(target, 25, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 29, "WhileTargetIsPlayerDecorator");
            base.ReflectForwards(target, 24, "WhileNotAngryDecorator");
            base.ReflectForwards(target, 22, "WhileAngryDecorator");
            base.ReflectForwards(target, 28, "WhileTargetIsMobDecorator");
        }
    }

    /// <summary>
    /// Passes every one of the 72 forward fields, by reference and together with the target, to
    /// Resources.ClearDelegate. That helper can therefore overwrite any of them. The fields are
    /// listed three per id in the same order as their declarations.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFSendMessage, target);
        Resources.ClearDelegate<TickForward>(ref ATFSendMessage, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSendMessage, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsPlayer, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsPlayer, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsPlayer, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotAngry, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotAngry, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotAngry, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileAngry, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileAngry, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileAngry, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
    }

    #endregion Tick forwards

    #region Tick methods

    #region Component 0 : CSequence
    /// <summary>
    /// Index of the root sequence's current child: 0 for component 18, 1 for component 17.
    /// </summary>
    int idx0;
    /// <summary>
    /// True once Tick0 has run since the last Reset0. While it is false, Reset0 returns without
    /// touching the children.
    /// </summary>
    bool rst0;
    /// <summary>
    /// Ticks one child per call and returns Running after a child succeeds, so a full pass takes at
    /// least two calls to Tick. Example: on the first call Tick18 succeeds, idx0 becomes 1 and
    /// Running is returned; on the second Tick17 succeeds, idx0 reaches 2, Reset0 sets it back to 0
    /// and Success is returned. A Failure from either child resets the sequence and fails it.
    /// Running leaves idx0 alone, so the same child resumes on the next tick.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        // Recorded before the children are ticked; each child then overwrites it with its own id.
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick18(sender);
                break;
            case 1:
                result = Tick17(sender);
                break;
            // An index past the last child is treated as a finished sequence: the sequence resets
            // and reports Success without ticking anything.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {

            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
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
    /// Resets both children in declaration order. Each child checks its own rst flag, so a child
    /// not ticked since its last reset returns at once. rst0 is cleared last, so calling Reset0
    /// again straight away does nothing.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        idx0 = 0;
        Reset18(sender);
        Reset17(sender);
        rst0 = false;
    }
    #endregion Component 0 : CSequence

    #region Component 1 : CSequence
    int idx1;
    bool rst1;
    /// <summary>
    /// Sequence of component 2 then component 16, with the same one-child-per-call stepping as
    /// Tick0. While idx1 is 1, component 2 is not ticked again until the sequence finishes or fails
    /// and resets.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result;
        switch (idx1)
        {
            case 0:
                result = Tick2(sender);
                break;
            case 1:
                result = Tick16(sender);
                break;
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {

            case BehaveResult.Success:
                idx1++;
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Puts idx1 back to 0 and resets both children, so the next Tick1 starts again at component 2.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        idx1 = 0;
        Reset2(sender);
        Reset16(sender);
        rst1 = false;
    }
    #endregion Component 1 : CSequence

    #region Component 2 : DWhileNotCreative
    bool rst2;
    /// <summary>
    /// Decorator pattern shared by components 4, 6, 8, 10, 14, 18 and 19. It asks TickAgent about
    /// id 25 with init2. On Success the child, component 3, is ticked, and a finished child result
    /// resets the decorator and is passed up. On Failure the decorator resets and reports Success.
    /// On Running the child is still ticked, and the decorator keeps returning Running.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(25, init2, sender, "", 0f);
        // Written before the child is ticked, so any id a child writes later replaces 25 in the
        // sender's LastTicked.
        sender.LastTickedDecorator = 25;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        return BehaveResult.Failure;
                    default:
                        // init2 becomes false only after a Running result, so the init forward for
                        // id 25 runs again on the next tick after any reset.
                        init2 = false;
                        return BehaveResult.Running;
                }

            // A failing condition is passed up as Success, not Failure. When id 25 fails, Tick1
            // treats component 2 as done and moves on to component 16.
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Success;

            default:
                // While the decorator itself reports Running, the child still runs. If the child
                // finishes, only the child is reset, so it restarts next tick, and the decorator
                // stays Running without passing that result up.
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset3(sender);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Order: the init flag is set back to true, then id 25 is reset through the sender, then the
    /// child. rst2 is cleared last so a repeat call does nothing.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(25, sender, "", 0f);
        Reset3(sender);
        rst2 = false;
    }
    #endregion Component 2 : DWhileNotCreative

    #region Component 3 : CSequence
    int idx3;
    bool rst3;
    /// <summary>
    /// Sequence of component 4 then component 14. Unlike the other sequences here, it calls itself
    /// again after a child succeeds, so the next child runs in the same tick. Example: idx3 is 0,
    /// Tick4 succeeds, idx3 becomes 1 and Tick3 recurses; Tick14 succeeds, idx3 reaches 2, and
    /// Reset3 runs and Success is returned, all within one call. If Tick14 instead returns Running,
    /// the inner call returns Running and idx3 stays 1.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result;
        switch (idx3)
        {
            case 0:
                result = Tick4(sender);
                break;
            case 1:
                result = Tick14(sender);
                break;
            default:
                Reset3(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {

            case BehaveResult.Success:
                idx3++;
                if (idx3 >= 2)
                {
                    Reset3(sender);
                    return BehaveResult.Success;
                }
                // After the increment, idx3 - 1 is the index of the child that just succeeded.
                // Because idx3 >= 2 returned above, idx3 is 1 here, so the first test holds and
                // Tick3 ticks component 14 straight away.
                if (idx3 - 1 == 0)
                {
                    return Tick3(sender);
                }
                else if (idx3 - 1 == 1)
                {
                    return Tick3(sender);
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Puts idx3 back to 0 and resets both branches, so the next pass starts again at component 4.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) { return; }
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }
    #endregion Component 3 : CSequence

    #region Component 4 : DWhileTargetIsPlayer
    bool rst4;
    /// <summary>
    /// Same decorator pattern as component 2, for id 29 with component 5 as its child. When id 29
    /// fails, the branch counts as done and component 3 goes straight on to component 14.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(29, init4, sender, "", 0f);
        sender.LastTickedDecorator = 29;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:
                        Reset4(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        return BehaveResult.Failure;
                    default:
                        init4 = false;
                        return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Success;

            default:
                switch (Tick5(sender))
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
    private void Reset4(Tree sender)
    {
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent(29, sender, "", 0f);
        Reset5(sender);
        rst4 = false;
    }
    #endregion Component 4 : DWhileTargetIsPlayer

    #region Component 5 : CSequence
    int idx5;
    bool rst5;
    /// <summary>
    /// Three-child sequence: components 6, 12 and 19. It stops when idx5 reaches 3. Example: if
    /// each child succeeds on its first tick, the first two calls return Running, and the third
    /// resets and returns Success. A Failure at any step resets all three children and fails the
    /// sequence.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result;
        switch (idx5)
        {
            case 0:
                result = Tick6(sender);
                break;
            case 1:
                result = Tick12(sender);
                break;
            case 2:
                result = Tick19(sender);
                break;
            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {

            case BehaveResult.Success:
                idx5++;
                if (idx5 >= 3)
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Resets all three children, including component 19 and its sub-tree, even when the sequence
    /// never got that far; each child's own rst flag makes untouched ones return at once.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5) { return; }
        idx5 = 0;
        Reset6(sender);
        Reset12(sender);
        Reset19(sender);
        rst5 = false;
    }
    #endregion Component 5 : CSequence

    #region Component 6 : DWhileNotAngry
    bool rst6;
    /// <summary>
    /// Same decorator pattern for id 24 with component 7 as its child. When id 24 fails, component
    /// 5 moves on to component 12 on its next tick.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(24, init6, sender, "", 0f);
        sender.LastTickedDecorator = 24;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        return BehaveResult.Failure;
                    default:
                        init6 = false;
                        return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Success;

            default:
                switch (Tick7(sender))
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
    /// <summary>
    /// Sets init6 back to true, resets id 24 through the sender, then cascades into component 7 and
    /// both of its range branches.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) { return; }
        init6 = true;
        sender.ResetAgent(24, sender, "", 0f);
        Reset7(sender);
        rst6 = false;
    }
    #endregion Component 6 : DWhileNotAngry

    #region Component 7 : CSequence
    int idx7;
    bool rst7;
    /// <summary>
    /// Sequence of component 8 then component 10, stepping one child per call like Tick0. A Failure
    /// from either branch fails component 6 and, through it, component 5.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result;
        switch (idx7)
        {
            case 0:
                result = Tick8(sender);
                break;
            case 1:
                result = Tick10(sender);
                break;
            default:
                Reset7(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {

            case BehaveResult.Success:
                idx7++;
                if (idx7 >= 2)
                {
                    Reset7(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    private void Reset7(Tree sender)
    {
        if (!rst7) { return; }
        idx7 = 0;
        Reset8(sender);
        Reset10(sender);
        rst7 = false;
    }
    #endregion Component 7 : CSequence

    #region Component 8 : DWhileTargetNotInRange
    bool rst8;
    /// <summary>
    /// Decorator pattern for id 30 with floatParameter 3 and component 9 as its child. The same 3
    /// is passed to ResetAgent in Reset8, so the tick and reset handlers see the same parameter.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(30, init8, sender, "", 3f);
        sender.LastTickedDecorator = 30;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick9(sender))
                {
                    case BehaveResult.Success:
                        Reset8(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset8(sender);
                        return BehaveResult.Failure;
                    default:
                        init8 = false;
                        return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Success;

            default:
                switch (Tick9(sender))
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
    /// <summary>
    /// Sets init8 back to true, resets id 30 with the same float 3 used when ticking, and then
    /// resets the ref9 sub-tree.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8) { return; }
        init8 = true;
        sender.ResetAgent(30, sender, "", 3f);
        Reset9(sender);
        rst8 = false;
    }
    #endregion Component 8 : DWhileTargetNotInRange

    #region Component 9 : CLookAtTarget
    bool rst9;
    /// <summary>
    /// Ticks sub-tree ref9 with the sender's agent and data and passes its result straight through.
    /// A finished sub-tree is reset, so the next entry into component 9 starts it fresh.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {

            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Resets the ref9 sub-tree only if component 9 has run since its last reset, with the sender's
    /// current agent and data.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9) { return; }
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }
    #endregion Component 9 : CLookAtTarget

    #region Component 10 : DWhileTargetInRange
    bool rst10;
    /// <summary>
    /// Decorator pattern for id 27 with floatParameter 3 and component 11 as its child. When id 27
    /// fails, component 7 counts this branch as succeeded and finishes.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(27, init10, sender, "", 3f);
        sender.LastTickedDecorator = 27;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick11(sender))
                {
                    case BehaveResult.Success:
                        Reset10(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset10(sender);
                        return BehaveResult.Failure;
                    default:
                        init10 = false;
                        return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Success;

            default:
                switch (Tick11(sender))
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
    private void Reset10(Tree sender)
    {
        if (!rst10) { return; }
        init10 = true;
        sender.ResetAgent(27, sender, "", 3f);
        Reset11(sender);
        rst10 = false;
    }
    #endregion Component 10 : DWhileTargetInRange

    #region Component 11 : CSeekTarget
    bool rst11;
    /// <summary>
    /// Ticks sub-tree ref11 and passes its result through. Success or Failure resets ref11; Running
    /// leaves it in progress for the next tick.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {

            case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    private void Reset11(Tree sender)
    {
        if (!rst11) { return; }
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }
    #endregion Component 11 : CSeekTarget

    #region Component 12 : CChangeNameColor
    bool rst12;
    /// <summary>
    /// Action component. It ticks id 11 through the sender with the string parameter
    /// "ChangeNameColor" and records 11 as the last ticked action. ReflectForwards binds id 11 to
    /// the SendMessageAction handler.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent(11, init12, sender, "ChangeNameColor", 0f);
        sender.LastTickedAction = 11;

        // init12 is false only while the action is Running, so a new run after Success or Failure
        // starts with init true. Reset12 sets it to true as well.
        init12 = result != BehaveResult.Running;
        switch (result)
        {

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
    /// Resets id 11 through the sender with the same string parameter the tick used, then sets
    /// init12 back to true.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12) { return; }
        init12 = true;
        sender.ResetAgent(11, sender, "ChangeNameColor", 0f);
        rst12 = false;
    }
    #endregion Component 12 : CChangeNameColor

    #region Component 13 : CIdle
    bool rst13;
    /// <summary>
    /// Ticks sub-tree ref13, the child of component 19, and passes its result through, resetting
    /// ref13 once it finishes.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {

            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    private void Reset13(Tree sender)
    {
        if (!rst13) { return; }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    #endregion Component 13 : CIdle

    #region Component 14 : DWhileTargetIsMob
    bool rst14;
    /// <summary>
    /// Decorator pattern for id 28 with component 15 as its child. When id 28 fails, component 3
    /// treats this second branch as succeeded and finishes.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent(28, init14, sender, "", 0f);
        sender.LastTickedDecorator = 28;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick15(sender))
                {
                    case BehaveResult.Success:
                        Reset14(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset14(sender);
                        return BehaveResult.Failure;
                    default:
                        init14 = false;
                        return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Success;

            default:
                switch (Tick15(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset15(sender);
                        break;
                }
                init14 = false;
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Sets init14 back to true, resets id 28 through the sender, then resets the ref15 sub-tree if
    /// component 15 ran.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14) { return; }
        init14 = true;
        sender.ResetAgent(28, sender, "", 0f);
        Reset15(sender);
        rst14 = false;
    }
    #endregion Component 14 : DWhileTargetIsMob

    #region Component 15 : CIdle
    bool rst15;
    /// <summary>
    /// Ticks ref15, a separate instance of the same class as ref13, so progress in one does not
    /// affect the other.
    /// </summary>
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {

            case BehaveResult.Success:
                Reset15(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset15(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    private void Reset15(Tree sender)
    {
        if (!rst15) { return; }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
    #endregion Component 15 : CIdle

    #region Component 16 : CWait
    bool rst16;
    /// <summary>
    /// Ticks sub-tree ref16, the second child of component 1. It is reached only after component 2
    /// has succeeded or its condition has failed.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {

            case BehaveResult.Success:
                Reset16(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset16(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    private void Reset16(Tree sender)
    {
        if (!rst16) { return; }
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }
    #endregion Component 16 : CWait

    #region Component 17 : CRandomWalk
    bool rst17;
    /// <summary>
    /// Ticks sub-tree ref17, the last child of the root sequence. Its Success ends a full pass of
    /// the tree.
    /// </summary>
    private BehaveResult Tick17(Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {

            case BehaveResult.Success:
                Reset17(sender);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset17(sender);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }

    }
    private void Reset17(Tree sender)
    {
        if (!rst17) { return; }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }
    #endregion Component 17 : CRandomWalk

    #region Component 18 : DWhileAlive
    bool rst18;
    /// <summary>
    /// Decorator pattern for id 21 over component 1. When id 21 fails, the root sequence treats
    /// this child as succeeded and ticks component 17 on the next call to Tick.
    /// </summary>
    private BehaveResult Tick18(Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = sender.TickAgent(21, init18, sender, "", 0f);
        sender.LastTickedDecorator = 21;

        // DecoratorNode WhileAlive
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick1(sender))
                {
                    case BehaveResult.Success:
                        Reset18(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset18(sender);
                        return BehaveResult.Failure;
                    default:
                        init18 = false;
                        return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Success;

            default:
                switch (Tick1(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset1(sender);
                        break;
                }
                init18 = false;
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Sets init18 back to true, resets id 21 through the sender, then cascades into component 1,
    /// which covers every component from 1 through 16.
    /// </summary>
    private void Reset18(Tree sender)
    {
        if (!rst18) { return; }
        init18 = true;
        sender.ResetAgent(21, sender, "", 0f);
        Reset1(sender);
        rst18 = false;
    }
    #endregion Component 18 : DWhileAlive

    #region Component 19 : DWhileAngry
    bool rst19;
    /// <summary>
    /// Decorator pattern for id 22 with component 13 as its child. It is the last child of
    /// component 5, so when id 22 fails, component 5 reports Success.
    /// </summary>
    private BehaveResult Tick19(Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult result = sender.TickAgent(22, init19, sender, "", 0f);
        sender.LastTickedDecorator = 22;

        // DecoratorNode WhileAngry
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success:
                        Reset19(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset19(sender);
                        return BehaveResult.Failure;
                    default:
                        init19 = false;
                        return BehaveResult.Running;
                }

            case BehaveResult.Failure:
                Reset19(sender);
                return BehaveResult.Success;

            default:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset13(sender);
                        break;
                }
                init19 = false;
                return BehaveResult.Running;
        }

    }
    /// <summary>
    /// Sets init19 back to true, resets id 22 through the sender, then resets the ref13 sub-tree if
    /// component 13 ran since its last reset.
    /// </summary>
    private void Reset19(Tree sender)
    {
        if (!rst19) { return; }
        init19 = true;
        sender.ResetAgent(22, sender, "", 0f);
        Reset13(sender);
        rst19 = false;
    }

    #endregion Component 19 : DWhileAngry

    #endregion Tick methods
}

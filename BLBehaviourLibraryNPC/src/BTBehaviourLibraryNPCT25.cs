/*
 * Runs one fixed behaviour tree for an agent through a chain of node methods. Tick enters Tick0,
 * and each TickN does one of four things: it steps through child nodes by index, puts a decorator
 * check in front of one child, ticks a nested tree held in a refN field, or runs one action.
 * Decorator and action nodes call sender.TickAgent and sender.ResetAgent with a numeric id. This
 * class's own TickAgent and ResetAgent route that id to delegates stored by SetInitForward,
 * SetTickForward and SetResetForward, or else to sender.ActiveAgent. Node progress lives in the
 * idxN, initN and rstN fields, so a Running node resumes on the next Tick, and a Reset that
 * arrives during a tick waits until Tick has finished.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Each instance keeps the progress of one traversal in its own fields and creates its own nested
/// trees in the refN fields. Two nodes that use the same nested tree type still hold separate
/// instances and so progress separately.
/// </summary>
public class BTBehaviourLibraryNPCT25 : Tree
{
    #region ### Members and Properties ################################

    //###### Private members ##################

    #region Ticking variables

    private float activeFloatParameter;

    /// <summary>
    /// Agent passed to the current Tick or Reset call, set to null again before either call
    /// returns. Between calls ActiveAgent therefore reads null.
    /// </summary>
    private IAgent activeAgent;

    /// <summary>
    /// Data object passed to the current Tick or Reset call, handled like activeAgent and null
    /// between calls. Nested-tree nodes read it back through sender.ActiveData.
    /// </summary>
    private object activeData;

    /// <summary>
    /// Nested tree of the node most recently entered through SetActiveComponent. It is null
    /// whenever that node does not tick a refN tree.
    /// </summary>
    private Tree activeReferenceTree;

    /// <summary>
    /// Holds Resources.Time as read at the start of each Tick. Reset leaves it unchanged.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Copy of whichever value was last assigned through LastTickedAction or LastTickedDecorator.
    /// Reset sets those two fields to Unknown but does not touch this one.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only while Tick is running Tick0. Reset checks it and defers itself rather than
    /// rewinding nodes that are still on the call stack.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Set when Reset is called during a tick. Tick checks it after the traversal returns and then
    /// runs the deferred reset with the same agent, sender and data.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Holds the init argument of the most recent TickAgent call and is exposed through TickInit.
    /// Node methods pass true on a node's first tick after a reset.
    /// </summary>
    private bool init;

    #endregion
    #region Forward variables

    //###### Private members ##################

    TickForward AIFStop;
    /// <summary>
    /// Each id handled in ReflectForwards owns three slots in this block: a TickForward stored by
    /// SetInitForward, a TickForward stored by SetTickForward, and a ResetForward stored by
    /// SetResetForward. A null slot makes TickAgent or ResetAgent skip it or fall back to
    /// sender.ActiveAgent.
    /// </summary>
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;
    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;
    TickForward AIFDieEffect;
    TickForward ATFDieEffect;
    ResetForward ARFDieEffect;
    TickForward AIFNotifyDeath;
    TickForward ATFNotifyDeath;
    ResetForward ARFNotifyDeath;
    TickForward AIFAdjustExperience;
    TickForward ATFAdjustExperience;
    ResetForward ARFAdjustExperience;
    TickForward AIFDestroy;
    TickForward ATFDestroy;
    ResetForward ARFDestroy;
    TickForward AIFAttack;
    TickForward ATFAttack;
    ResetForward ARFAttack;
    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;
    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;
    TickForward AIFSendMessage;
    TickForward ATFSendMessage;
    ResetForward ARFSendMessage;
    /// <summary>
    /// Slots whose names begin with D follow the same three-per-id pattern for the decorator ids 19
    /// and 21 to 30. The slots above belong to the action ids.
    /// </summary>
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    TickForward DIFWhileTargetNotInRange;
    TickForward DTFWhileTargetNotInRange;
    ResetForward DRFWhileTargetNotInRange;
    TickForward DIFWhileNotHealth;
    TickForward DTFWhileNotHealth;
    ResetForward DRFWhileNotHealth;
    TickForward DIFWhileHealth;
    TickForward DTFWhileHealth;
    ResetForward DRFWhileHealth;
    TickForward DIFWhileTargetInRange;
    TickForward DTFWhileTargetInRange;
    ResetForward DRFWhileTargetInRange;
    TickForward DIFWhileAlive;
    TickForward DTFWhileAlive;
    ResetForward DRFWhileAlive;
    TickForward DIFWhileNotCreative;
    TickForward DTFWhileNotCreative;
    ResetForward DRFWhileNotCreative;
    TickForward DIFWhileTargetIsPlayer;
    TickForward DTFWhileTargetIsPlayer;
    ResetForward DRFWhileTargetIsPlayer;
    TickForward DIFWhileNotAngry;
    TickForward DTFWhileNotAngry;
    ResetForward DRFWhileNotAngry;
    TickForward DIFWhileAngry;
    TickForward DTFWhileAngry;
    ResetForward DRFWhileAngry;
    TickForward DIFWhileTargetIsMob;
    TickForward DTFWhileTargetIsMob;
    ResetForward DRFWhileTargetIsMob;

    #endregion
    #region Node variables

    /// <summary>
    /// Number of the node method entered most recently, for example 0 for Tick0 and 18 for Tick18.
    /// It stays -1 until the first tick and is not cleared when a tick ends.
    /// </summary>
    int activeComponent = -1;

    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent, or -1 when neither is dispatching.
    /// </summary>
    int activeID = -1;

    /// <summary>
    /// String argument of the current dispatch. It reads "ChangeNameColor" while Tick12 ticks id 11
    /// and is set back to empty when TickAgent finishes and after ResetAgent's fallback path.
    /// </summary>
    string activeStringParameter = string.Empty;

    /// <summary>
    /// Stored by the ActiveContext setter without a range check and set back to Unknown by Reset.
    /// </summary>
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    /// <summary>
    /// Set through LastTickedAction by action nodes. Tick12 assigns 11 on its sender.
    /// </summary>
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    /// <summary>
    /// Set through LastTickedDecorator by decorator nodes, each assigning its own decorator id
    /// after the TickAgent call.
    /// </summary>
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// Index of the child Tick0 runs next: 0 runs Tick18, 1 runs Tick17. It grows by one for each
    /// child that succeeds.
    /// </summary>
    int idx0 = 0;

    /// <summary>
    /// Set whenever Tick0 runs. Reset0 does nothing while it is false, so repeated resets do not
    /// reach the children or the agent resets again.
    /// </summary>
    bool rst0 = false;
    /// <summary>
    /// Child index for Tick1: 0 runs Tick2, 1 runs Tick16.
    /// </summary>
    int idx1 = 0;

    /// <summary>
    /// Set by Tick1 and cleared by Reset1, which returns early while it is false.
    /// </summary>
    bool rst1 = false;
    /// <summary>
    /// Init flag Tick2 passes for decorator 25. It is cleared only when Tick2 returns Running and
    /// set again by Reset2, so the init forward runs once per activation.
    /// </summary>
    bool init2 = true;

    /// <summary>
    /// Set by Tick2 and cleared by Reset2.
    /// </summary>
    bool rst2 = false;
    /// <summary>
    /// Child index for Tick3: 0 runs Tick4, 1 runs Tick14.
    /// </summary>
    int idx3 = 0;

    /// <summary>
    /// Set by Tick3 and cleared by Reset3.
    /// </summary>
    bool rst3 = false;
    /// <summary>
    /// Init flag for decorator 29 in Tick4, with the same life cycle as init2.
    /// </summary>
    bool init4 = true;

    /// <summary>
    /// Set by Tick4 and cleared by Reset4.
    /// </summary>
    bool rst4 = false;
    /// <summary>
    /// Child index for Tick5, which has three children: 0 runs Tick6, 1 runs Tick12, 2 runs Tick19.
    /// </summary>
    int idx5 = 0;

    /// <summary>
    /// Set by Tick5 and cleared by Reset5.
    /// </summary>
    bool rst5 = false;
    /// <summary>
    /// Init flag for decorator 24 in Tick6.
    /// </summary>
    bool init6 = true;

    /// <summary>
    /// Set by Tick6 and cleared by Reset6.
    /// </summary>
    bool rst6 = false;
    /// <summary>
    /// Child index for Tick7: 0 runs Tick8, 1 runs Tick10.
    /// </summary>
    int idx7 = 0;

    /// <summary>
    /// Set by Tick7 and cleared by Reset7.
    /// </summary>
    bool rst7 = false;
    /// <summary>
    /// Init flag for decorator 30 in Tick8.
    /// </summary>
    bool init8 = true;
    /// <summary>
    /// Nested tree ticked by Tick9 behind decorator 30. Reset9 resets it.
    /// </summary>
    BTBehaviourLibraryNPCT30 ref9 = new BTBehaviourLibraryNPCT30();

    /// <summary>
    /// Set by Tick8 and cleared by Reset8.
    /// </summary>
    bool rst8 = false;

    /// <summary>
    /// Set by Tick9 and cleared by Reset9. It keeps Reset9 from calling ref9.Reset when ref9 has
    /// not been ticked since the last reset.
    /// </summary>
    bool rst9 = false;
    /// <summary>
    /// Init flag for decorator 27 in Tick10.
    /// </summary>
    bool init10 = true;
    /// <summary>
    /// Nested tree ticked by Tick11 behind decorator 27.
    /// </summary>
    BTBehaviourLibraryNPCT29 ref11 = new BTBehaviourLibraryNPCT29();

    /// <summary>
    /// Set by Tick10 and cleared by Reset10.
    /// </summary>
    bool rst10 = false;

    /// <summary>
    /// Set by Tick11 and cleared by Reset11.
    /// </summary>
    bool rst11 = false;
    /// <summary>
    /// Init flag for action 11 in Tick12. It is set again after each completed call, not only by
    /// Reset12.
    /// </summary>
    bool init12 = true;

    /// <summary>
    /// Set by Tick12 and cleared by Reset12.
    /// </summary>
    bool rst12 = false;
    /// <summary>
    /// Init flag for decorator 28 in Tick14.
    /// </summary>
    bool init14 = true;
    /// <summary>
    /// Nested tree ticked by Tick13 behind decorator 22. ref15 has the same type but is a separate
    /// instance.
    /// </summary>
    BTBehaviourLibraryNPCT24 ref13 = new BTBehaviourLibraryNPCT24();

    /// <summary>
    /// Set by Tick13 and cleared by Reset13.
    /// </summary>
    bool rst13 = false;
    /// <summary>
    /// Nested tree ticked by Tick15 behind decorator 28, independent of ref13.
    /// </summary>
    BTBehaviourLibraryNPCT24 ref15 = new BTBehaviourLibraryNPCT24();

    /// <summary>
    /// Set by Tick14 and cleared by Reset14.
    /// </summary>
    bool rst14 = false;

    /// <summary>
    /// Set by Tick15 and cleared by Reset15.
    /// </summary>
    bool rst15 = false;
    /// <summary>
    /// Nested tree ticked by Tick16, the second child of Tick1. It is a separate instance from
    /// ref9, which has the same type.
    /// </summary>
    BTBehaviourLibraryNPCT30 ref16 = new BTBehaviourLibraryNPCT30();

    /// <summary>
    /// Set by Tick16 and cleared by Reset16.
    /// </summary>
    bool rst16 = false;
    /// <summary>
    /// Nested tree ticked by Tick17, the second child of the root sequence.
    /// </summary>
    BTBehaviourLibraryNPCT27 ref17 = new BTBehaviourLibraryNPCT27();

    /// <summary>
    /// Set by Tick17 and cleared by Reset17.
    /// </summary>
    bool rst17 = false;
    /// <summary>
    /// Init flag for decorator 21 in Tick18, the first node under the root.
    /// </summary>
    bool init18 = true;

    /// <summary>
    /// Set by Tick18 and cleared by Reset18.
    /// </summary>
    bool rst18 = false;
    /// <summary>
    /// Init flag for decorator 22 in Tick19.
    /// </summary>
    bool init19 = true;

    /// <summary>
    /// Set by Tick19 and cleared by Reset19.
    /// </summary>
    bool rst19 = false;

    #endregion

    #endregion



    #region ### Constructor ###########################################

    /// <summary>
    /// Core.Init runs first and base.Init then receives the agent. When reflectAgent is true, the
    /// agent itself is then passed to ReflectForwards as the object to take forwards from.
    /// </summary>
    internal BTBehaviourLibraryNPCT25(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest) { }
        base.Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT25(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Runs only Core.Init. No agent is passed to base.Init and no forwards are reflected, so
    /// forwards must be set later or TickAgent falls back to sender.ActiveAgent.
    /// </summary>
    internal BTBehaviourLibraryNPCT25()
    {
        Core.Init();
    }

    #endregion

    #region ### Public properties ################################

    /// <summary>
    /// Reports BLBehaviourLibraryNPC.ActionType as the enum that the numeric action ids belong to.
    /// </summary>
    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }
    /// <summary>
    /// True only while Tick is inside its traversal.
    /// </summary>
    public override bool TickActive { get { return tickActive; } }

    /// <summary>
    /// The value is cast in both directions with no check, so any int can be stored and read back.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 3f; }
    }

    /// <summary>
    /// Reads -1 except during a TickAgent or ResetAgent dispatch.
    /// </summary>
    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    /// <summary>
    /// Null between calls. Nested-tree nodes read it through sender to pass the agent down.
    /// </summary>
    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// The setter also copies the value into lastTicked. For example, Tick12 assigning 11 makes
    /// LastTicked 11 until a decorator node assigns its own id.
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

    /// <summary>
    /// Like LastTickedAction, the setter also overwrites lastTicked, so LastTicked always reflects
    /// the later of the two assignments.
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Time of the most recent Tick start, not of the last node reached.
    /// </summary>
    public override float LastTickTime { get { return lastTickTime; } }

    /// <summary>
    /// Fixed name, which ToString also returns.
    /// </summary>
    public override string Name
    {
        get
        {
            return "NPC/GoblinBehaviour";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Set by SetActiveComponent on every node entry and left as it is when a tick finishes.
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    /// <summary>
    /// Returns the init flag of the latest TickAgent call.
    /// </summary>
    public override bool TickInit { get { return init; } }

    /// <summary>
    /// Non-null only while the node last entered ticks a refN tree.
    /// </summary>
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 994; } }

    public override bool DebugAvailable { get { return false; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Always reports true; values assigned to it are ignored.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }

    #endregion

    #region ### Public functions ################################

    //###### Ticking ##################

    void SetActiveComponent(int id)
    {
        // Records the node being entered and picks its nested tree. Only node numbers 9, 11, 13,
        // 15, 16 and 17 have one; every other number sets activeReferenceTree to null. For
        // example, entering Tick16 points it at ref16, and entering Tick18 afterwards sets it back
        // to null.
        activeComponent = id;
        switch (id) {
            case 9: activeReferenceTree = ref9; break;
            case 11: activeReferenceTree = ref11; break;
            case 13: activeReferenceTree = ref13; break;
            case 15: activeReferenceTree = ref15; break;
            case 16: activeReferenceTree = ref16; break;
            case 17: activeReferenceTree = ref17; break;
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// Runs one evaluation pass and returns the root result. Nested nodes read sender.ActiveAgent
    /// and sender.ActiveData, which are these fields when sender is this instance, so the fields
    /// are set before Tick0 runs and set to null afterwards.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Marks the tick as running so that a Reset reached from inside the traversal is only
        // recorded, not carried out.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Timestamp taken before any node runs, so LastTickTime is the same for every node in this
        // pass.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset requested during the tick runs here, after the traversal has returned and
        // tickActive is false, so Reset0 cannot rewind indices of nodes still executing. The
        // result computed before the reset is still returned.
        if (resetRequest)
            Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Rewinds the whole tree through Reset0 and sets the recorded action, decorator and context to
    /// Unknown. A call made while tickActive is true only sets resetRequest, and Tick performs the
    /// reset once its traversal ends.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            // The deferred reset keeps no copy of these arguments; Tick later calls Reset again
            // with its own agent, sender and data.
            resetRequest = true;
            return;
        }
        resetRequest = false;
        // Agent and data are set before Reset0 because nested-tree resets read sender.ActiveAgent
        // and sender.ActiveData.
        activeAgent = agent;
        activeData = data;
        // Reset0 acts only if Tick0 has run since the last reset, and its reset passes down to
        // each node whose rst flag is set.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // These assignments go to the fields directly, not through the setters, so lastTicked
        // keeps its previous value.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator id. When init is true, the id's init forward runs first,
    /// and a Failure from it ends the call with Failure. Otherwise the tick forward runs in the
    /// same call, and with no tick forward the work goes to sender.ActiveAgent.Tick. Example: id 11
    /// with init true, an init forward returning Success and a tick forward returning Running gives
    /// Running.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Every known case and the default branch overwrite this value.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        // The parameter named init shadows the field here, so this.init is the field behind
        // TickInit.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Known ids are the action ids 1, 3, 5 to 13, 16 and 17 and the decorator ids 19 and 21 to
        // 30. Every other id goes to the default branch.
        switch (id)
        {
            case 13:
            {
                // If the init forward exists but returns Success or Running, evaluation falls
                // through to the tick forward in this same call. The init forward's own result is
                // then discarded.
                if (init && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFStop != null) result = ATFStop(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 12:
            {
                if (init && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 16:
            {
                if (init && (AIFWait != null) && (AIFWait(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFWait != null) result = ATFWait(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 17:
            {
                if (init && (AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 8:
            {
                if (init && (AIFLookAtTarget != null) && (AIFLookAtTarget(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFLookAtTarget != null) result = ATFLookAtTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 6:
            {
                if (init && (AIFDieEffect != null) && (AIFDieEffect(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFDieEffect != null) result = ATFDieEffect(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 9:
            {
                if (init && (AIFNotifyDeath != null) && (AIFNotifyDeath(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 1:
            {
                if (init && (AIFAdjustExperience != null) && (AIFAdjustExperience(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFAdjustExperience != null) result = ATFAdjustExperience(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 5:
            {
                if (init && (AIFDestroy != null) && (AIFDestroy(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFDestroy != null) result = ATFDestroy(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 3:
            {
                if (init && (AIFAttack != null) && (AIFAttack(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFAttack != null) result = ATFAttack(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 10:
            {
                if (init && (AIFSeekTarget != null) && (AIFSeekTarget(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 7:
            {
                if (init && (AIFEvadeTarget != null) && (AIFEvadeTarget(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 11:
            {
                if (init && (AIFSendMessage != null) && (AIFSendMessage(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (ATFSendMessage != null) result = ATFSendMessage(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 19:
            {
                if (init && (DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFDuration != null) result = DTFDuration(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 30:
            {
                if (init && (DIFWhileTargetNotInRange != null) && (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 26:
            {
                if (init && (DIFWhileNotHealth != null) && (DIFWhileNotHealth(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 23:
            {
                if (init && (DIFWhileHealth != null) && (DIFWhileHealth(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileHealth != null) result = DTFWhileHealth(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 27:
            {
                if (init && (DIFWhileTargetInRange != null) && (DIFWhileTargetInRange(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 21:
            {
                if (init && (DIFWhileAlive != null) && (DIFWhileAlive(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileAlive != null) result = DTFWhileAlive(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 25:
            {
                if (init && (DIFWhileNotCreative != null) && (DIFWhileNotCreative(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 29:
            {
                if (init && (DIFWhileTargetIsPlayer != null) && (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileTargetIsPlayer != null) result = DTFWhileTargetIsPlayer(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 24:
            {
                if (init && (DIFWhileNotAngry != null) && (DIFWhileNotAngry(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileNotAngry != null) result = DTFWhileNotAngry(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 22:
            {
                if (init && (DIFWhileAngry != null) && (DIFWhileAngry(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileAngry != null) result = DTFWhileAngry(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 28:
            {
                if (init && (DIFWhileTargetIsMob != null) && (DIFWhileTargetIsMob(sender) == BehaveResult.Failure)) result = BehaveResult.Failure;
                else if (DTFWhileTargetIsMob != null) result = DTFWhileTargetIsMob(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Unknown ids, including 2, 4, 14, 15, 18 and 20, are logged and fail without calling
            // any forward or agent.
            default: Resources.LogError($"Tree evaluation error: Invalid ID: {id}"); result = BehaveResult.Failure; break;
        }
        // Clears the dispatch context so ActiveID reads -1 and the parameters read empty and 0
        // between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Works like TickAgent but for resets. If the id has a reset forward, that forward is called
    /// and the method returns after clearing only activeID. Otherwise, including for unknown ids,
    /// sender.ActiveAgent.Reset is called and all three context fields are cleared. Unknown ids are
    /// not logged here.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
            {
                // Each case follows the same shape: a registered reset forward replaces the agent
                // reset for that id rather than running alongside it.
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 12:
            {
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 16:
            {
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 17:
            {
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 8:
            {
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 6:
            {
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 9:
            {
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 1:
            {
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 5:
            {
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 3:
            {
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 10:
            {
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 7:
            {
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 11:
            {
                if (ARFSendMessage != null)
                {
                    ARFSendMessage(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 19:
            {
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 30:
            {
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 26:
            {
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 23:
            {
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 27:
            {
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 21:
            {
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 25:
            {
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 29:
            {
                if (DRFWhileTargetIsPlayer != null)
                {
                    DRFWhileTargetIsPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 24:
            {
                if (DRFWhileNotAngry != null)
                {
                    DRFWhileNotAngry(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 22:
            {
                if (DRFWhileAngry != null)
                {
                    DRFWhileAngry(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 28:
            {
                if (DRFWhileTargetIsMob != null)
                {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        // Reached when the id has no reset forward or is not one of the known ids.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    //###### Forward override ##################

    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the delegate in the init slot for the id and returns true; an unknown id returns
        // false and changes nothing. Passing null clears the slot, and TickAgent then skips the
        // init step for that id.
        switch (id)
        {
            case 13:
            {
                AIFStop = init;
                break;
            }
            case 12:
            {
                AIFStartAnimation = init;
                break;
            }
            case 16:
            {
                AIFWait = init;
                break;
            }
            case 17:
            {
                AIFWalkRandomDir = init;
                break;
            }
            case 8:
            {
                AIFLookAtTarget = init;
                break;
            }
            case 6:
            {
                AIFDieEffect = init;
                break;
            }
            case 9:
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
            case 3:
            {
                AIFAttack = init;
                break;
            }
            case 10:
            {
                AIFSeekTarget = init;
                break;
            }
            case 7:
            {
                AIFEvadeTarget = init;
                break;
            }
            case 11:
            {
                AIFSendMessage = init;
                break;
            }
            case 19:
            {
                DIFDuration = init;
                break;
            }
            case 30:
            {
                DIFWhileTargetNotInRange = init;
                break;
            }
            case 26:
            {
                DIFWhileNotHealth = init;
                break;
            }
            case 23:
            {
                DIFWhileHealth = init;
                break;
            }
            case 27:
            {
                DIFWhileTargetInRange = init;
                break;
            }
            case 21:
            {
                DIFWhileAlive = init;
                break;
            }
            case 25:
            {
                DIFWhileNotCreative = init;
                break;
            }
            case 29:
            {
                DIFWhileTargetIsPlayer = init;
                break;
            }
            case 24:
            {
                DIFWhileNotAngry = init;
                break;
            }
            case 22:
            {
                DIFWhileAngry = init;
                break;
            }
            case 28:
            {
                DIFWhileTargetIsMob = init;
                break;
            }
            // An unknown id stores nothing and returns false.
            default:return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        // Fills the tick slot for an id. A null delegate makes TickAgent fall back to
        // sender.ActiveAgent.Tick for that id. Ids outside the known set return false.
        switch (id)
        {
            case 13:
            {
                ATFStop = tick;
                break;
            }
            case 12:
            {
                ATFStartAnimation = tick;
                break;
            }
            case 16:
            {
                ATFWait = tick;
                break;
            }
            case 17:
            {
                ATFWalkRandomDir = tick;
                break;
            }
            case 8:
            {
                ATFLookAtTarget = tick;
                break;
            }
            case 6:
            {
                ATFDieEffect = tick;
                break;
            }
            case 9:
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
            case 3:
            {
                ATFAttack = tick;
                break;
            }
            case 10:
            {
                ATFSeekTarget = tick;
                break;
            }
            case 7:
            {
                ATFEvadeTarget = tick;
                break;
            }
            case 11:
            {
                ATFSendMessage = tick;
                break;
            }
            case 19:
            {
                DTFDuration = tick;
                break;
            }
            case 30:
            {
                DTFWhileTargetNotInRange = tick;
                break;
            }
            case 26:
            {
                DTFWhileNotHealth = tick;
                break;
            }
            case 23:
            {
                DTFWhileHealth = tick;
                break;
            }
            case 27:
            {
                DTFWhileTargetInRange = tick;
                break;
            }
            case 21:
            {
                DTFWhileAlive = tick;
                break;
            }
            case 25:
            {
                DTFWhileNotCreative = tick;
                break;
            }
            case 29:
            {
                DTFWhileTargetIsPlayer = tick;
                break;
            }
            case 24:
            {
                DTFWhileNotAngry = tick;
                break;
            }
            case 22:
            {
                DTFWhileAngry = tick;
                break;
            }
            case 28:
            {
                DTFWhileTargetIsMob = tick;
                break;
            }
            // An unknown id stores nothing and returns false.
            default:return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Fills the reset slot for an id. A null delegate makes ResetAgent call
        // sender.ActiveAgent.Reset instead. Ids outside the known set return false.
        switch (id)
        {
            case 13:
            {
                ARFStop = reset;
                break;
            }
            case 12:
            {
                ARFStartAnimation = reset;
                break;
            }
            case 16:
            {
                ARFWait = reset;
                break;
            }
            case 17:
            {
                ARFWalkRandomDir = reset;
                break;
            }
            case 8:
            {
                ARFLookAtTarget = reset;
                break;
            }
            case 6:
            {
                ARFDieEffect = reset;
                break;
            }
            case 9:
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
            case 3:
            {
                ARFAttack = reset;
                break;
            }
            case 10:
            {
                ARFSeekTarget = reset;
                break;
            }
            case 7:
            {
                ARFEvadeTarget = reset;
                break;
            }
            case 11:
            {
                ARFSendMessage = reset;
                break;
            }
            case 19:
            {
                DRFDuration = reset;
                break;
            }
            case 30:
            {
                DRFWhileTargetNotInRange = reset;
                break;
            }
            case 26:
            {
                DRFWhileNotHealth = reset;
                break;
            }
            case 23:
            {
                DRFWhileHealth = reset;
                break;
            }
            case 27:
            {
                DRFWhileTargetInRange = reset;
                break;
            }
            case 21:
            {
                DRFWhileAlive = reset;
                break;
            }
            case 25:
            {
                DRFWhileNotCreative = reset;
                break;
            }
            case 29:
            {
                DRFWhileTargetIsPlayer = reset;
                break;
            }
            case 24:
            {
                DRFWhileNotAngry = reset;
                break;
            }
            case 22:
            {
                DRFWhileAngry = reset;
                break;
            }
            case 28:
            {
                DRFWhileTargetIsMob = reset;
                break;
            }
            // An unknown id stores nothing and returns false.
            default:return false;
        }
        return true;
    }

    public override void ReflectForwards(object target)
    {
        // A null target does nothing. Otherwise each of the 24 ids is passed with its name string
        // to the three-argument ReflectForwards overload. Each id must match the one the
        // Set...Forward switches use for that node.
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
            ReflectForwards(target, 3, "AttackAction");
            ReflectForwards(target, 10, "SeekTargetAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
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
    /// Passes all 72 slots, three per id, to Resources.ClearDelegate together with target, each by
    /// ref so the call can replace the stored delegate. Any slot added to the forward fields needs
    /// a matching line here.
    /// </summary>
    public override void ResetForwards(object target)
    {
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
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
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

    #endregion

    #region ### Private functions ################################
    //###### Ticking ##################

    BehaveResult Tick0(Tree sender)
    {
        // Root sequence of two children: the decorator node Tick18, then the nested tree Tick17.
        // Setting rst0 first makes sure Reset0 will act after this tick.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        // Each child success raises idx0 and returns Running, so the next child starts on the next
        // Tick. Example: Tick18 Success, then Tick17 Running, then Tick17 Success gives Running,
        // Running and Success over three ticks.
        switch (idx0)
        {
            case 0: result = Tick18(sender); break;
            case 1: result = Tick17(sender); break;
            // An idx0 outside 0 and 1 counts as finished: the sequence resets and succeeds without
            // ticking a child.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
            {
                idx0++;
                // Reaching 2 means both children succeeded, so the sequence rewinds before
                // reporting Success and the next Tick starts again at Tick18.
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            // A failure in either child rewinds the whole sequence, including the child that
            // succeeded earlier, and fails.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset0(Tree sender)
    {
        // Guarded by rst0 so it acts once per activation. It rewinds idx0 and then resets both
        // children, and each child checks its own guard.
        if (!rst0) return;
        idx0 = 0;
        Reset18(sender);
        Reset17(sender);
        rst0 = false;
    }

    BehaveResult Tick1(Tree sender)
    {
        // Sequence behind decorator 21: Tick2 first, then the nested tree Tick16, stepping one
        // child per Tick like Tick0.
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result;
        switch (idx1)
        {
            case 0: result = Tick2(sender); break;
            case 1: result = Tick16(sender); break;
            // An idx1 out of range resets and succeeds, as in Tick0.
            default: Reset1(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
            {
                idx1++;
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            // A failure rewinds both children and fails, so Tick18 passes Failure up to the root.
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset1(Tree sender)
    {
        // Guarded by rst1; it rewinds idx1, then resets Tick2's decorator and the nested tree
        // ref16.
        if (!rst1) return;
        idx1 = 0;
        Reset2(sender);
        Reset16(sender);
        rst1 = false;
    }
    BehaveResult Tick2(Tree sender)
    {
        // Decorator node for id 25 in front of Tick3. The decorator's own result decides what
        // happens: Success ticks the child and passes its result up; Failure resets and returns
        // Success, so the parent moves on without the child; Running still ticks the child but
        // returns Running.
        rst2 = true;
        SetActiveComponent(2);
        // init2 is true on the first call after a reset, so TickAgent runs id 25's init forward
        // only then.
        BehaveResult result = sender.TickAgent(25, init2, sender, string.Empty, 0f);
        // Recorded on sender, which need not be this instance, after the decorator call has
        // returned.
        sender.LastTickedDecorator = 25;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick3(sender))
                {
                    case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
                    // Only a Running child clears init2; a completed child leads to Reset2, which
                    // sets init2 back to true.
                    default: init2 = false; return BehaveResult.Running;
                }
            }
            // A failing decorator counts as success for the parent. Tick1 then moves on to Tick16
            // on the next Tick, and Tick3 is reset without being ticked.
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
            default:
            {
                // The child is ticked even though the decorator has not decided yet.
                switch (Tick3(sender))
                {
                    // Only the child is reset, not Reset2, so decorator 25 keeps init2 false and
                    // gets no ResetAgent call. Example: decorator Running with Tick3 Success sets
                    // idx3 back to 0 and returns Running, so Tick3 starts over on the next Tick.
                    case BehaveResult.Success: Reset3(sender); break;
                    case BehaveResult.Failure: Reset3(sender); break;
                }
                init2 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Sets init2 back to true and tells sender to reset id 25 before resetting the child, so the
    /// decorator's reset runs before its child's.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(25, sender, string.Empty, 0f);
        Reset3(sender);
        rst2 = false;
    }

    BehaveResult Tick3(Tree sender)
    {
        // Sequence of Tick4 then Tick14. Unlike the other sequences, it calls itself as soon as
        // the first child succeeds, so Tick14 starts in the same Tick rather than the next.
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result;
        switch (idx3)
        {
            case 0: result = Tick4(sender); break;
            case 1: result = Tick14(sender); break;
            default: Reset3(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
            {
                // Example: Tick4 Success raises idx3 to 1, the idx3 - 1 == 0 test holds, and the
                // second call runs Tick14. From there idx3 either stays 1 with Running or resets
                // after Tick14 finishes, so the recursion goes only one level deep.
                idx3++;
                if (idx3 >= 2)
                {
                    Reset3(sender);
                    return BehaveResult.Success;
                }
                else if (idx3 - 1 == 0) return Tick3(sender);
                return BehaveResult.Running;
            }
            // A failure in either child rewinds both and fails. Tick2 then resets itself and
            // passes the Failure up.
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset3(Tree sender)
    {
        // Guarded by rst3; it rewinds idx3 and resets both child decorators, Tick4's and Tick14's.
        if (!rst3) return;
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }
    BehaveResult Tick4(Tree sender)
    {
        // Decorator node for id 29 in front of the three-child sequence Tick5, following the same
        // decorator rules as Tick2.
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(29, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 29;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick5(sender))
                {
                    case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
                    default: init4 = false; return BehaveResult.Running;
                }
            }
            // When decorator 29 fails, Tick4 succeeds without running Tick5, and Tick3's immediate
            // advance then starts Tick14 in the same Tick.
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
            default:
            {
                switch (Tick5(sender))
                {
                    // The decorator is still Running, so only Tick5 is reset; id 29 gets no
                    // ResetAgent call and init4 stays false.
                    case BehaveResult.Success: Reset5(sender); break;
                    case BehaveResult.Failure: Reset5(sender); break;
                }
                init4 = false;
                return BehaveResult.Running;
            }
        }
    }

    void Reset4(Tree sender)
    {
        // Guarded by rst4; it sets init4, resets id 29 through sender, then resets the sequence
        // Tick5.
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(29, sender, string.Empty, 0f);
        Reset5(sender);
        rst4 = false;
    }

    BehaveResult Tick5(Tree sender)
    {
        // Three-child sequence Tick6, Tick12, Tick19. Because each success ends the call with
        // Running, a full pass takes at least three Ticks before idx5 reaches 3 and it succeeds.
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result;
        switch (idx5)
        {
            case 0: result = Tick6(sender); break;
            case 1: result = Tick12(sender); break;
            case 2: result = Tick19(sender); break;
            // An idx5 outside 0 to 2 resets and succeeds.
            default: Reset5(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
            {
                idx5++;
                if (idx5 >= 3)
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            // A failure in any of the three children rewinds all of them, so a later activation
            // starts again at Tick6.
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset5(Tree sender)
    {
        // Guarded by rst5; it rewinds idx5 and resets all three children, Tick6, Tick12 and
        // Tick19, in order.
        if (!rst5) return;
        idx5 = 0;
        Reset6(sender);
        Reset12(sender);
        Reset19(sender);
        rst5 = false;
    }

    BehaveResult Tick6(Tree sender)
    {
        // Decorator node for id 24 in front of the sequence Tick7, following the same decorator
        // rules as Tick2. A Failure from id 24 skips Tick7 and lets Tick5 advance to Tick12.
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(24, init6, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 24;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick7(sender))
                {
                    case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
                    default: init6 = false; return BehaveResult.Running;
                }
            }
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Success;
            default:
            {
                switch (Tick7(sender))
                {
                    case BehaveResult.Success: Reset7(sender); break;
                    // The decorator is still Running, so only Tick7 is reset and restarts at Tick8
                    // on the next Tick.
                    case BehaveResult.Failure: Reset7(sender); break;
                }
                init6 = false;
                return BehaveResult.Running;
            }
        }
    }

    void Reset6(Tree sender)
    {
        // Guarded by rst6; it sets init6, resets id 24 through sender, then resets Tick7.
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent(24, sender, string.Empty, 0f);
        Reset7(sender);
        rst6 = false;
    }

    BehaveResult Tick7(Tree sender)
    {
        // Two-child sequence: decorator node Tick8, then decorator node Tick10, one child per
        // Tick.
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result;
        switch (idx7)
        {
            case 0: result = Tick8(sender); break;
            case 1: result = Tick10(sender); break;
            default: Reset7(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
            {
                idx7++;
                if (idx7 >= 2)
                {
                    Reset7(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            // A failure in either child rewinds both and fails. Tick6 then resets and fails in
            // turn.
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset7(Tree sender)
    {
        // Guarded by rst7; it rewinds idx7 and resets Tick8 and Tick10.
        if (!rst7) return;
        idx7 = 0;
        Reset8(sender);
        Reset10(sender);
        rst7 = false;
    }
    BehaveResult Tick8(Tree sender)
    {
        // Decorator node for id 30 in front of nested tree ref9, with float parameter 3. TickAgent
        // exposes that value as ActiveFloatParameter while the decorator runs.
        rst8 = true;
        SetActiveComponent(8);
        // The same 3f goes to ResetAgent in Reset8, so the tick and reset forwards of id 30 see
        // the same parameter.
        BehaveResult result = sender.TickAgent(30, init8, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 30;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick9(sender))
                {
                    case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
                    default: init8 = false; return BehaveResult.Running;
                }
            }
            // A failing id 30 makes Tick8 succeed without running ref9, and Tick7 moves on to
            // Tick10 on the next Tick.
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
            default:
            {
                switch (Tick9(sender))
                {
                    // The decorator is still Running, so only ref9 is reset; id 30 keeps init8
                    // false.
                    case BehaveResult.Success: Reset9(sender); break;
                    case BehaveResult.Failure: Reset9(sender); break;
                }
                init8 = false;
                return BehaveResult.Running;
            }
        }
    }

    void Reset8(Tree sender)
    {
        // Guarded by rst8; it sets init8, resets id 30 with the same parameters Tick8 used, then
        // resets ref9.
        if (!rst8) return;
        init8 = true;
        sender.ResetAgent(30, sender, string.Empty, 3f);
        Reset9(sender);
        rst8 = false;
    }

    BehaveResult Tick9(Tree sender)
    {
        // Ticks nested tree ref9 with sender's active agent and data, so sender must have them
        // set. The result passes up unchanged, and a finished result resets ref9 so its next
        // activation starts fresh.
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
            // Running leaves ref9 part-way through, to be continued on the next Tick.
            default: return BehaveResult.Running;
        }
    }

    void Reset9(Tree sender)
    {
        // Resets ref9 only if Tick9 ran since the last reset, reading the agent and data from
        // sender.
        if (!rst9) return;
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }
    BehaveResult Tick10(Tree sender)
    {
        // Decorator node for id 27 in front of nested tree ref11, with float parameter 3,
        // following the same rules as Tick8.
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(27, init10, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 27;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick11(sender))
                {
                    case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
                    default: init10 = false; return BehaveResult.Running;
                }
            }
            // A failing id 27 makes Tick10 succeed, which completes Tick7's sequence.
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
            default:
            {
                switch (Tick11(sender))
                {
                    // The decorator is still Running, so only ref11 is reset.
                    case BehaveResult.Success: Reset11(sender); break;
                    case BehaveResult.Failure: Reset11(sender); break;
                }
                init10 = false;
                return BehaveResult.Running;
            }
        }
    }

    void Reset10(Tree sender)
    {
        // Guarded by rst10; it sets init10, resets id 27 with float 3, then resets ref11.
        if (!rst10) return;
        init10 = true;
        sender.ResetAgent(27, sender, string.Empty, 3f);
        Reset11(sender);
        rst10 = false;
    }

    BehaveResult Tick11(Tree sender)
    {
        // Ticks nested tree ref11 the same way Tick9 ticks ref9.
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset11(Tree sender)
    {
        // Resets ref11 only if Tick11 ran since the last reset.
        if (!rst11) return;
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }

    BehaveResult Tick12(Tree sender)
    {
        // Action node for id 11 with string parameter "ChangeNameColor", the second child of
        // Tick5.
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent(11, init12, sender, "ChangeNameColor", 0f);
        // Recorded as an action on sender after the TickAgent call has returned.
        sender.LastTickedAction = 11;
        // init12 turns false only when the action returns Running and becomes true again as soon
        // as it finishes. Example: Running, Running, Success passes init true, false, false.
        init12 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            // A finished action still goes through Reset12, so sender.ResetAgent(11) runs after
            // every completion as well as when the node is interrupted.
            Reset12(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset12(Tree sender)
    {
        // Guarded by rst12; it sets init12 and resets id 11 with the same string parameter Tick12
        // used.
        if (!rst12) return;
        init12 = true;
        sender.ResetAgent(11, sender, "ChangeNameColor", 0f);
        rst12 = false;
    }
    BehaveResult Tick13(Tree sender)
    {
        // Ticks nested tree ref13 behind decorator 22, with the same result handling as Tick9.
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset13(Tree sender)
    {
        // Resets ref13 only if Tick13 ran since the last reset.
        if (!rst13) return;
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    BehaveResult Tick14(Tree sender)
    {
        // Decorator node for id 28 in front of nested tree ref15, the second child of Tick3.
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent(28, init14, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 28;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick15(sender))
                {
                    case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
                    default: init14 = false; return BehaveResult.Running;
                }
            }
            // A failing id 28 makes Tick14 succeed, which completes Tick3's sequence.
            case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
            default:
            {
                switch (Tick15(sender))
                {
                    // The decorator is still Running, so only ref15 is reset.
                    case BehaveResult.Success: Reset15(sender); break;
                    case BehaveResult.Failure: Reset15(sender); break;
                }
                init14 = false;
                return BehaveResult.Running;
            }
        }
    }

    void Reset14(Tree sender)
    {
        // Guarded by rst14; it sets init14, resets id 28, then resets ref15.
        if (!rst14) return;
        init14 = true;
        sender.ResetAgent(28, sender, string.Empty, 0f);
        Reset15(sender);
        rst14 = false;
    }

    BehaveResult Tick15(Tree sender)
    {
        // Ticks nested tree ref15; its progress is separate from ref13 even though both have the
        // same type.
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset15(Tree sender)
    {
        // Resets ref15 only if Tick15 ran since the last reset.
        if (!rst15) return;
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }

    BehaveResult Tick16(Tree sender)
    {
        // Ticks nested tree ref16, the second child of Tick1, with no decorator in front of it, so
        // its Failure fails Tick1 and then Tick18.
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset16(Tree sender)
    {
        // Resets ref16 only if Tick16 ran since the last reset.
        if (!rst16) return;
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }

    BehaveResult Tick17(Tree sender)
    {
        // Ticks nested tree ref17, the second child of the root sequence. Its result, once
        // finished, decides the root's Success or Failure.
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset17(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    void Reset17(Tree sender)
    {
        // Resets ref17 only if Tick17 ran since the last reset.
        if (!rst17) return;
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }
    BehaveResult Tick18(Tree sender)
    {
        // Decorator node for id 21 in front of the whole Tick1 branch. Example: if id 21 fails on
        // the first Tick, Tick18 succeeds and Tick0 returns Running with idx0 at 1, so the next
        // Tick runs ref17.
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = sender.TickAgent(21, init18, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 21;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick1(sender))
                {
                    case BehaveResult.Success: Reset18(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset18(sender); return BehaveResult.Failure;
                    default: init18 = false; return BehaveResult.Running;
                }
            }
            // A failing id 21 skips the whole Tick1 branch but still lets the root sequence
            // advance.
            case BehaveResult.Failure: Reset18(sender); return BehaveResult.Success;
            default:
            {
                switch (Tick1(sender))
                {
                    // The decorator is still Running, so only the Tick1 branch is reset and starts
                    // again from Tick2.
                    case BehaveResult.Success: Reset1(sender); break;
                    case BehaveResult.Failure: Reset1(sender); break;
                }
                init18 = false;
                return BehaveResult.Running;
            }
        }
    }

    void Reset18(Tree sender)
    {
        // Guarded by rst18; it sets init18, resets id 21, then resets the branch below it through
        // Reset1.
        if (!rst18) return;
        init18 = true;
        sender.ResetAgent(21, sender, string.Empty, 0f);
        Reset1(sender);
        rst18 = false;
    }
    BehaveResult Tick19(Tree sender)
    {
        // Decorator node for id 22 in front of nested tree ref13, the third and last child of
        // Tick5.
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult result = sender.TickAgent(22, init19, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 22;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick13(sender))
                {
                    case BehaveResult.Success: Reset19(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset19(sender); return BehaveResult.Failure;
                    default: init19 = false; return BehaveResult.Running;
                }
            }
            // A failing id 22 makes Tick19 succeed, which completes Tick5's three-child sequence.
            case BehaveResult.Failure: Reset19(sender); return BehaveResult.Success;
            default:
            {
                switch (Tick13(sender))
                {
                    // The decorator is still Running, so only ref13 is reset.
                    case BehaveResult.Success: Reset13(sender); break;
                    case BehaveResult.Failure: Reset13(sender); break;
                }
                init19 = false;
                return BehaveResult.Running;
            }
        }
    }

    void Reset19(Tree sender)
    {
        // Guarded by rst19; it sets init19, resets id 22 through sender, then resets ref13.
        if (!rst19) return;
        init19 = true;
        sender.ResetAgent(22, sender, string.Empty, 0f);
        Reset13(sender);
        rst19 = false;
    }

    #endregion
}

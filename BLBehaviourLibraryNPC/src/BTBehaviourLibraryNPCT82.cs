/*
 * Runs a fixed behaviour tree for one agent. Tick walks a hierarchy of sequence nodes, decorator
 * nodes, one action node and nested sub-trees, and each sequence resumes at the child index it
 * saved on the previous call; Reset rewinds that saved progress. Decorators and the action do no
 * work here: each node calls sender.TickAgent or sender.ResetAgent with a numeric ID. Those
 * methods pass the ID to delegates registered through SetInitForward, SetTickForward and
 * SetResetForward, or bound by name in ReflectForwards, and fall back to the agent's own Tick or
 * Reset when none is registered. While a pass runs, the tree exposes the agent, data, current ID
 * and parameters through its properties and clears them afterwards, and a Reset requested mid-pass
 * waits until the pass ends.
 */
using Behave.Runtime;

/// <summary>
/// Every node keeps its position in instance fields (the idx, init and rst fields declared beside
/// each TickN method). A running sequence or decorator therefore resumes only if the same instance
/// is ticked again on later calls.
/// </summary>
public class BTBehaviourLibraryNPCT82 : Tree
{
    /// <summary>
    /// Float parameter of the dispatch in progress; TickAgent sets it back to 0 when it returns.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data are set only while Tick or Reset runs and go back to null afterwards, so
    /// ActiveAgent and ActiveData read null outside those calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of each Tick and never cleared.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was written last, so action and
    /// decorator IDs share this one int.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running the root; Reset checks it to decide whether to defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick. Tick runs the deferred Reset once the root returns,
    /// and that Reset clears the flag again.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Copy of the init flag from the latest TickAgent call, exposed through TickInit; it is not
    /// cleared when TickAgent returns.
    /// </summary>
    private bool init;

    /// <summary>
    /// -1 until the first node is entered. SetActiveComponent replaces it at the start of every
    /// node tick, and nothing sets it back.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// -1 means no TickAgent or ResetAgent dispatch is in progress. Both methods store the ID on
    /// entry and put -1 back before returning.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Empty outside a TickAgent call, which restores this value when it finishes.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Context and the last-ticked markers start as Unknown and return to Unknown after every
    /// completed Reset.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    #region ActionForwardFields

    /// <summary>
    /// Each action has three delegates, each stored under the action's ID: the AIF field is filled
    /// by SetInitForward, the ATF field by SetTickForward and the ARF field by SetResetForward. A
    /// null field makes TickAgent or ResetAgent fall back to the agent.
    /// </summary>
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

    #endregion

    #region DecoratorForwardFields

    /// <summary>
    /// Decorators use the same three-delegate scheme: DIF, DTF and DRF fields are filled by the
    /// same three setters under the decorator IDs.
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

    #endregion

    /// <summary>
    /// Core.Init runs first, then base.Init attaches the agent. Forward delegates are bound from
    /// the agent object by ReflectForwards only when reflectAgent is true; otherwise every forward
    /// field stays null until a Set...Forward call fills it.
    /// </summary>
    internal BTBehaviourLibraryNPCT82(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand that always binds forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT82(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Only initialises the runtime: no agent is attached and no forwards are bound. The sub-trees
    /// held in the ref fields further down are created through the parameterless form of their own
    /// classes.
    /// </summary>
    internal BTBehaviourLibraryNPCT82()
    {
        Core.Init();
    }

    /// <summary>
    /// Points callers at the action enum that LastTickedAction values are cast from.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } } 

    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Stored as the enum but exposed as an int; the setter casts any int without a range check.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
    public override float Frequency { get { return 3f; } }
    /// <summary>
    /// Meaningful only during a dispatch; -1 otherwise.
    /// </summary>
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Writing an action ID also copies it into lastTicked, replacing any decorator ID stored
    /// there; the decorator setter below does the same the other way round.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
    public override float LastTickTime { get { return lastTickTime; } }
    /// <summary>
    /// Fixed name, also returned by ToString.
    /// </summary>
    public override string Name { get { return "NPC/VikingBehaviour"; } } 
    public override string ToString() { return Name; }
    /// <summary>
    /// Index of the node most recently entered, as recorded by SetActiveComponent.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    /// <summary>
    /// Sub-tree of the most recently entered reference node, or null; see SetActiveComponent.
    /// </summary>
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 1000; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } } 
    /// <summary>
    /// The setter discards its value, so Plugged cannot be switched off.
    /// </summary>
    public override bool Plugged { get { return true; } set { } } // Always plugged 

    /// <summary>
    /// Called at the start of every node's Tick method with that node's index. After a nested call
    /// returns, activeComponent therefore holds the deepest node entered during this tick, not the
    /// caller's own index.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {

            // Nodes 9, 11, 13, 15, 16 and 17 each wrap a sub-tree; entering one exposes that
            // sub-tree instance through ActiveReferenceTree.
            case 9:
                activeReferenceTree = ref9;
                break;

            case 11:
                activeReferenceTree = ref11;
                break;

            case 13:
                activeReferenceTree = ref13;
                break;

            case 15:
                activeReferenceTree = ref15;
                break;

            case 16:
                activeReferenceTree = ref16;
                break;

            case 17:
                activeReferenceTree = ref17;
                break;

            // Every other node (sequence, decorator or the action) sets the reference to null, so
            // no earlier sub-tree stays exposed.
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Entry point for one pass over the tree. It publishes the agent and data, runs the root
    /// sequence, then withdraws them. The result is whatever the root reports: Running while any
    /// sequence or decorator on the path is still in progress.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Marks the pass as active, so Reset calls made by nodes, forwards or the agent during
        // Tick0 are deferred instead of run.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        // Nodes read the agent and data back through sender.ActiveAgent and sender.ActiveData.
        // When sender is this tree, those are the fields set just above, which is why the fields
        // are cleared only after Tick0 returns.
        BehaveResult result = Tick0(sender);   // call to library root tick
        activeData = null;
        activeAgent = null;
        // tickActive must be false before the deferred Reset below; otherwise that Reset would
        // only set resetRequest again and return.
        tickActive = false;
        // Runs a Reset requested from inside the pass, using this call's agent, sender and data.
        if (resetRequest) Reset(agent, sender, data);

        return result;
    }

    /// <summary>
    /// Rewinds every node ticked since its last reset back to its first child, and tells each
    /// touched decorator, action and sub-tree to reset. When called during a tick it only sets
    /// resetRequest, and the running Tick call performs the reset after the root returns.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if(tickActive)
        {
            resetRequest = true;  // Delay reset if called during an active tick.
            return;
        }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 returns at once if the root has not been ticked since the last reset, so a Reset
        // on a fresh or already reset tree only clears the markers below.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // The last-ticked action, last-ticked decorator and context go back to Unknown; lastTicked
        // and lastTickTime keep their values.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one decorator or action ID to its registered delegates. The ID, init flag and
    /// both parameters are stored first, so a delegate or the agent can read them through ActiveID,
    /// TickInit, ActiveStringParameter and ActiveFloatParameter on the tree it is handed. The tree
    /// nodes call this on sender, so the forwards and fields involved are those of sender, which
    /// need not be this instance.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Each case follows one pattern. On an init tick the init forward runs; if it returns
        // Running, that ends the call. Any other init result is discarded, and the tick forward
        // runs, or the agent's own Tick if no tick forward is registered. Example for ID 11 from
        // Tick12: init12 is true and AIFSendMessage returns Success, so ATFSendMessage, if set,
        // supplies the result.
        switch(id)
        {

            case 13:
                // With no init forward, or with init false, the case goes straight to the tick
                // forward.
                if (init && AIFStop != null)
                {
                    if(AIFStop(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                // A registered tick forward's result is returned unchanged, Running included.
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                    break;
                }

                // Fallback when no tick forward is registered: the agent handles the ID itself and
                // can read it from ActiveID.
                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 12:
                if (init && AIFStartAnimation != null)
                {
                    if(AIFStartAnimation(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 16:
                if (init && AIFWait != null)
                {
                    if(AIFWait(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 17:
                if (init && AIFWalkRandomDir != null)
                {
                    if(AIFWalkRandomDir(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 8:
                if (init && AIFLookAtTarget != null)
                {
                    if(AIFLookAtTarget(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 6:
                if (init && AIFDieEffect != null)
                {
                    if(AIFDieEffect(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 9:
                if (init && AIFNotifyDeath != null)
                {
                    if(AIFNotifyDeath(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 1:
                if (init && AIFAdjustExperience != null)
                {
                    if(AIFAdjustExperience(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 5:
                if (init && AIFDestroy != null)
                {
                    if(AIFDestroy(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 3:
                if (init && AIFAttack != null)
                {
                    if(AIFAttack(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 10:
                if (init && AIFSeekTarget != null)
                {
                    if(AIFSeekTarget(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 7:
                if (init && AIFEvadeTarget != null)
                {
                    if(AIFEvadeTarget(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            case 11:
                if (init && AIFSendMessage != null)
                {
                    if(AIFSendMessage(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (ATFSendMessage != null)
                {
                    result = ATFSendMessage(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);  
                break;

            // Decorator IDs start here and follow the same init, tick and agent order as the
            // actions above.
            case 19:
                if (init && DIFDuration != null)
                {
                    if (DIFDuration(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 30:
                if (init && DIFWhileTargetNotInRange != null)
                {
                    if (DIFWhileTargetNotInRange(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileTargetNotInRange != null)
                {
                    result = DTFWhileTargetNotInRange(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 26:
                if (init && DIFWhileNotHealth != null)
                {
                    if (DIFWhileNotHealth(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 23:
                if (init && DIFWhileHealth != null)
                {
                    if (DIFWhileHealth(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 27:
                if (init && DIFWhileTargetInRange != null)
                {
                    if (DIFWhileTargetInRange(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileTargetInRange != null)
                {
                    result = DTFWhileTargetInRange(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 21:
                if (init && DIFWhileAlive != null)
                {
                    if (DIFWhileAlive(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 25:
                if (init && DIFWhileNotCreative != null)
                {
                    if (DIFWhileNotCreative(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileNotCreative != null)
                {
                    result = DTFWhileNotCreative(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 29:
                if (init && DIFWhileTargetIsPlayer != null)
                {
                    if (DIFWhileTargetIsPlayer(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileTargetIsPlayer != null)
                {
                    result = DTFWhileTargetIsPlayer(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 24:
                if (init && DIFWhileNotAngry != null)
                {
                    if (DIFWhileNotAngry(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileNotAngry != null)
                {
                    result = DTFWhileNotAngry(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 22:
                if (init && DIFWhileAngry != null)
                {
                    if (DIFWhileAngry(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileAngry != null)
                {
                    result = DTFWhileAngry(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            case 28:
                if (init && DIFWhileTargetIsMob != null)
                {
                    if (DIFWhileTargetIsMob(sender) == BehaveResult.Running)
                    {  // Running commands are terminating, others fallback to agent tick
                        result = BehaveResult.Running;
                        break;
                    }
                }

                if (DTFWhileTargetIsMob != null)
                {
                    result = DTFWhileTargetIsMob(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            // IDs not in the table are logged and reported as Failure, so an unknown ID never
            // reaches the agent.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Cleared after every dispatch so these properties show no active call afterwards; the
        // init flag is left unchanged.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Reset counterpart of TickAgent: the ID goes to its reset forward if one is registered,
    /// otherwise to the agent's Reset. There is no init step, and an unknown ID is not logged; it
    /// goes straight to the agent.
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
                    // Returning here skips the shared cleanup at the end. On this path, in every
                    // case, only activeID goes back to -1, and the string and float parameters
                    // stay set until the next dispatch overwrites or clears them.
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
        // Reached when the ID has no reset forward or is not listed at all.
        sender.ActiveAgent.Reset(sender);    // Forward to agent if none of the above
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores the delegate to run on the first tick of the given ID. Returns false and stores
    /// nothing for an ID that is not a library action or decorator; passing null empties a slot and
    /// still returns true.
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
        // True means the ID was recognised and its slot assigned.
        return true;
    }

    /// <summary>
    /// Uses the same ID table as SetInitForward and fills the per-tick delegate that TickAgent
    /// prefers over the agent's own Tick.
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
    /// Uses the same ID table again and fills the delegate that ResetAgent calls instead of the
    /// agent's Reset.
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
    /// Binds forwards from an object by name: each call passes one ID, with the name of its action
    /// or decorator, to the base overload. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            #region ActionForwardTables

            // Every ID handled by the dispatch and setter switches appears exactly once across
            // these two tables: thirteen actions and eleven decorators.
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

            #endregion

            #region DecoratorForwardTables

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

            #endregion 
        }
    }

    /// <summary>
    /// Passes each of the 72 forward fields by reference, together with target, to
    /// Resources.ClearDelegate, so that call can rewrite the field in place. It covers the same
    /// actions and decorators as ReflectForwards.
    /// </summary>
    public override void ResetForwards(object target)
    {
        #region ActionForwards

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

        #endregion

        #region DecoratorForwards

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

        #endregion			
    }

    /// <summary>
    /// Child index the root sequence resumes at: 0 is the WhileAlive node 18, 1 is sub-tree node
    /// 17.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Flags like this one mark a node as ticked since its last reset. Each ResetN returns at once
    /// while its flag is false, so a reset walks only the branches that actually ran.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Root sequence: it ticks one child per call and returns Running after each success, so the
    /// root needs at least two calls to report Success. Trace: with idx0 = 0, node 18 succeeds,
    /// idx0 becomes 1 and Running is returned; on the next call node 17 succeeds, idx0 becomes 2,
    /// Reset0 puts it back to 0 and Success is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        // Node 0 has no sub-tree, so this also sets ActiveReferenceTree to null.
        SetActiveComponent(0);

        BehaveResult result;
        // Resumes at the child saved by the last call instead of starting over.
        switch(idx0)
        {
            case 0: result = Tick18(sender); break;
            case 1: result = Tick17(sender); break;
            // An index past the last child counts as finished: the node resets and succeeds.
            default: Reset0(sender); return BehaveResult.Success;
        }

        switch(result)
        {
            case BehaveResult.Success:
                idx0++;
                // idx0 reaching 2 means both children have succeeded.
                if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
                return BehaveResult.Running;
            // A failing child ends the sequence at once, and the reset rewinds idx0 so the next
            // call starts again at node 18.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            // Running, or any other result, leaves idx0 unchanged so the same child is ticked
            // again next time.
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the index first, then resets both children in order; each child's own flag decides
    /// whether it does anything.
    /// </summary>
    private void Reset0(Tree sender)
    {
        // rst0 is set by Tick0, so the tree is walked only if the root ran since the last reset.
        if (!rst0) return;
        idx0 = 0; 
        Reset18(sender); 
        Reset17(sender); 
        // Cleared last, so a second Reset0 before the next Tick0 does nothing.
        rst0 = false;
    }

    private int idx1;
    private bool rst1;
    /// <summary>
    /// Sequence of the WhileNotCreative node 2 and sub-tree node 16, stepping one child per call
    /// like Tick0.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult result;
        switch(idx1)
        {
            case 0: result = Tick2(sender); break;
            case 1: result = Tick16(sender); break;
            default: Reset1(sender); return BehaveResult.Success;
        }

        switch(result)
        {
            case BehaveResult.Success:
                idx1++;
                if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Called from Reset18, and from Tick18 when this sequence finishes while the WhileAlive
    /// decorator is still Running.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        idx1 = 0; 
        Reset2(sender); 
        Reset16(sender); 
        rst1 = false;
    }

    /// <summary>
    /// True until the decorator has been ticked once since its last reset. TickAgent receives it as
    /// the init flag, so the init forward runs only on that first tick.
    /// </summary>
    private bool init2 = true;
    private bool rst2;
    /// <summary>
    /// Decorator node: asks sender.TickAgent about ID 25 and then decides about its child, sequence
    /// node 3. On Success the child runs, and its Success or Failure is passed up after a reset. On
    /// Failure the node resets and returns Success. On any other result the child is still ticked,
    /// reset if it finished, and Running is returned.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult result = sender.TickAgent(25, init2, sender, string.Empty, 0);
        // Written on sender after the dispatch, so it replaces anything recorded there during the
        // TickAgent call.
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotCreative;
        switch(result)
        {
            // The condition holds, so the child sequence advances in the same call.
            case BehaveResult.Success:
                switch(Tick3(sender))
                {
                    case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
                    // init2 becomes false only while the node keeps running, so the next tick is
                    // not an init tick.
                    default: init2 = false; return BehaveResult.Running;
                }
            // A failed condition is reported upward as Success, which lets the enclosing sequence,
            // node 1, move on to node 16.
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
        }
        // Reached for Running or any other decorator result; the child still advances this tick.
        switch(Tick3(sender))
        {
            case BehaveResult.Success:
            // Only the child is reset here; the decorator itself stays in progress.
            case BehaveResult.Failure: Reset3(sender); break;
        }
        init2 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator through sender.ResetAgent with the ID and parameters it was ticked
    /// with, re-arms init2, then resets child node 3.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true; sender.ResetAgent(25, sender, string.Empty, 0);
        Reset3(sender); 
        rst2 = false;
    }

    private int idx3;
    private bool rst3;
    /// <summary>
    /// Sequence of node 4 (WhileTargetIsPlayer) and node 14 (WhileTargetIsMob). After a child
    /// succeeds it calls itself instead of returning Running, so both children can finish within
    /// one tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult result;
        switch(idx3)
        {
            case 0: result = Tick4(sender); break;
            case 1: result = Tick14(sender); break;
            default: Reset3(sender); return BehaveResult.Success;
        }

        switch(result)
        {
            case BehaveResult.Success:
                idx3++;
                if (idx3 >= 2) { Reset3(sender); return BehaveResult.Success; }
                // Trace: with idx3 = 0, node 4 succeeds, idx3 becomes 1 and the recursive call
                // ticks node 14. If that succeeds, idx3 reaches 2 and Reset3 rewinds it before
                // Success returns through both calls. The recursion goes at most one level deep
                // because idx3 counts only to 2.
                return Tick3(sender);
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Also called from Tick2 when this sequence finishes while WhileNotCreative is still Running.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        idx3 = 0; 
        Reset4(sender); 
        Reset14(sender); 
        rst3 = false;
    }

    private bool init4 = true;
    private bool rst4;
    /// <summary>
    /// Decorator node for ID 29 over sequence node 5, with the same result handling as Tick2.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        BehaveResult result = sender.TickAgent(29, init4, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsPlayer;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick5(sender))
                {
                    case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
                    default: init4 = false; return BehaveResult.Running;
                }
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
        }
        switch(Tick5(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure: Reset5(sender); break;
        }
        init4 = false;
        return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true; sender.ResetAgent(29, sender, string.Empty, 0);
        Reset5(sender); 
        rst4 = false;
    }

    private int idx5;
    private bool rst5;
    /// <summary>
    /// Three-step sequence: node 6 (WhileNotAngry), action node 12, then node 19 (WhileAngry). It
    /// advances one child per call, so a full pass takes at least three ticks.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult result;
        switch(idx5)
        {
            case 0: result = Tick6(sender); break;
            case 1: result = Tick12(sender); break;
            case 2: result = Tick19(sender); break;
            default: Reset5(sender); return BehaveResult.Success;
        }

        switch(result)
        {
            case BehaveResult.Success:
                idx5++;
                // Example: with idx5 = 2, node 19 succeeding gives idx5 = 3, which ends the
                // sequence and rewinds it to 0.
                if (idx5 >= 3) { Reset5(sender); return BehaveResult.Success; }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the three children in the order they run.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5) return;
        idx5 = 0; 
        Reset6(sender); 
        Reset12(sender); 
        Reset19(sender); 
        rst5 = false;
    }

    private bool init6 = true;
    private bool rst6;
    /// <summary>
    /// Decorator node for ID 24 over sequence node 7, handled like Tick2.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);

        BehaveResult result = sender.TickAgent(24, init6, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotAngry;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick7(sender))
                {
                    case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
                    default: init6 = false; return BehaveResult.Running;
                }
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Success;
        }
        switch(Tick7(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure: Reset7(sender); break;
        }
        init6 = false;
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true; sender.ResetAgent(24, sender, string.Empty, 0);
        Reset7(sender); 
        rst6 = false;
    }

    private int idx7;
    private bool rst7;
    /// <summary>
    /// Sequence of the two range decorators: node 8, then node 10.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult result;
        switch(idx7)
        {
            case 0: result = Tick8(sender); break;
            case 1: result = Tick10(sender); break;
            default: Reset7(sender); return BehaveResult.Success;
        }

        switch(result)
        {
            case BehaveResult.Success:
                idx7++;
                if (idx7 >= 2) { Reset7(sender); return BehaveResult.Success; }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    private void Reset7(Tree sender)
    {
        if (!rst7) return;
        idx7 = 0; 
        Reset8(sender); 
        Reset10(sender); 
        rst7 = false;
    }

    private bool init8 = true;
    private bool rst8;
    /// <summary>
    /// Decorator node for ID 30 over sub-tree node 9. It passes 3 as the float parameter, which the
    /// dispatch exposes as ActiveFloatParameter; Reset8 passes the same value.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);

        BehaveResult result = sender.TickAgent(30, init8, sender, string.Empty, 3);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick9(sender))
                {
                    case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
                    default: init8 = false; return BehaveResult.Running;
                }
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
        }
        switch(Tick9(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure: Reset9(sender); break;
        }
        init8 = false;
        return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
        if (!rst8) return;
        init8 = true; sender.ResetAgent(30, sender, string.Empty, 3);
        Reset9(sender); 
        rst8 = false;
    }

    /// <summary>
    /// No index or init flag here: the progress lives inside the sub-tree instance ref9.
    /// </summary>
    private bool rst9;
    /// <summary>
    /// Each reference node owns its own sub-tree instance. Nodes 9 and 16 use the same class but
    /// separate objects, as do nodes 13 and 15, so their progress is kept apart.
    /// </summary>
    private BTBehaviourLibraryNPCT87 ref9 = new BTBehaviourLibraryNPCT87();
    /// <summary>
    /// Ticks the sub-tree with the outer sender's agent and data, and passes sender on as the
    /// sub-tree's sender.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);

        // Success and Failure both reset the sub-tree before the result goes up, so a finished
        // sub-tree starts fresh next time.
        switch(ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
            case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
        }
        // Running, or any other result, keeps the sub-tree's state for the next tick.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the sub-tree with sender's agent and data. When sender is this tree, during Reset
    /// these are the values Reset stored.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9) return;
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }

    private bool init10 = true;
    private bool rst10;
    /// <summary>
    /// Decorator node for ID 27 over sub-tree node 11, also passing 3 as the float parameter.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);

        BehaveResult result = sender.TickAgent(27, init10, sender, string.Empty, 3);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick11(sender))
                {
                    case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
                    default: init10 = false; return BehaveResult.Running;
                }
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
        }
        switch(Tick11(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure: Reset11(sender); break;
        }
        init10 = false;
        return BehaveResult.Running;
    }

    private void Reset10(Tree sender)
    {
        if (!rst10) return;
        init10 = true; sender.ResetAgent(27, sender, string.Empty, 3);
        Reset11(sender); 
        rst10 = false;
    }

    private bool rst11;
    private BTBehaviourLibraryNPCT86 ref11 = new BTBehaviourLibraryNPCT86();
    /// <summary>
    /// Sub-tree node ticked under the WhileTargetInRange decorator.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);

        switch(ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
            case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset11(Tree sender)
    {
        if (!rst11) return;
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }

    private bool init12 = true;
    private bool rst12;
    /// <summary>
    /// The only action node: it dispatches the SendMessage ID 11 with the string ChangeNameColor,
    /// which the forward or agent reads as ActiveStringParameter. It has no child and reports the
    /// dispatch result as its own.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);

        switch(sender.TickAgent(11, init12, sender, "ChangeNameColor", 0))
        {
            // LastTickedAction is written on every outcome. init12 is cleared and then Reset12
            // sets it true again, so a finished action is re-armed for its next init tick.
            case BehaveResult.Success: sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.SendMessage; init12 = false; Reset12(sender); return BehaveResult.Success;
            case BehaveResult.Failure: sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.SendMessage; init12 = false; Reset12(sender); return BehaveResult.Failure;
        }
        // Still running: the next tick calls TickAgent with init false, so the init forward is
        // skipped.
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.SendMessage; init12 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Passes ResetAgent the same ID and string the tick used.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12) return;
        init12 = true; sender.ResetAgent(11, sender, "ChangeNameColor", 0);
        rst12 = false;
    }

    private bool rst13;
    private BTBehaviourLibraryNPCT81 ref13 = new BTBehaviourLibraryNPCT81();
    /// <summary>
    /// Sub-tree node under WhileAngry; it holds its own instance of the same class as node 15.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);

        switch(ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
            case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset13(Tree sender)
    {
        if (!rst13) return;
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    private bool init14 = true;
    private bool rst14;
    /// <summary>
    /// Decorator node for ID 28 over sub-tree node 15, handled like Tick2.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);

        BehaveResult result = sender.TickAgent(28, init14, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetIsMob;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick15(sender))
                {
                    case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
                    default: init14 = false; return BehaveResult.Running;
                }
            case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
        }
        switch(Tick15(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure: Reset15(sender); break;
        }
        init14 = false;
        return BehaveResult.Running;
    }

    private void Reset14(Tree sender)
    {
        if (!rst14) return;
        init14 = true; sender.ResetAgent(28, sender, string.Empty, 0);
        Reset15(sender); 
        rst14 = false;
    }

    private bool rst15;
    private BTBehaviourLibraryNPCT81 ref15 = new BTBehaviourLibraryNPCT81();
    /// <summary>
    /// Sub-tree node ticked under the WhileTargetIsMob decorator.
    /// </summary>
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);

        switch(ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
            case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset15(Tree sender)
    {
        if (!rst15) return;
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }

    private bool rst16;
    private BTBehaviourLibraryNPCT87 ref16 = new BTBehaviourLibraryNPCT87();
    /// <summary>
    /// Second child of sequence node 1, ticked on the call after the WhileNotCreative branch
    /// succeeds.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);

        switch(ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
            case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset16(Tree sender)
    {
        if (!rst16) return;
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }

    private bool rst17;
    private BTBehaviourLibraryNPCT84 ref17 = new BTBehaviourLibraryNPCT84();
    /// <summary>
    /// Second child of the root, ticked on the call after the WhileAlive branch succeeds.
    /// </summary>
    private BehaveResult Tick17(Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);

        switch(ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
            case BehaveResult.Success: Reset17(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset17(Tree sender)
    {
        if (!rst17) return;
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }

    private bool init18 = true;
    private bool rst18;
    /// <summary>
    /// First child of the root: a decorator for ID 21 over sequence node 1, handled like Tick2. A
    /// failed condition makes this node return Success, which moves the root on to node 17 on the
    /// next call.
    /// </summary>
    private BehaveResult Tick18(Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);

        // The WhileAlive check runs on every tick of this node, before the child; the child keeps
        // its own progress between ticks.
        BehaveResult result = sender.TickAgent(21, init18, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileAlive;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick1(sender))
                {
                    case BehaveResult.Success: Reset18(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset18(sender); return BehaveResult.Failure;
                    default: init18 = false; return BehaveResult.Running;
                }
            case BehaveResult.Failure: Reset18(sender); return BehaveResult.Success;
        }
        switch(Tick1(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure: Reset1(sender); break;
        }
        init18 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator, then sequence node 1 and every node below it that ran.
    /// </summary>
    private void Reset18(Tree sender)
    {
        if (!rst18) return;
        init18 = true; sender.ResetAgent(21, sender, string.Empty, 0);
        Reset1(sender); 
        rst18 = false;
    }

    private bool init19 = true;
    private bool rst19;
    /// <summary>
    /// Last child of sequence node 5: a decorator for ID 22 over sub-tree node 13, handled like
    /// Tick2.
    /// </summary>
    private BehaveResult Tick19(Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);

        BehaveResult result = sender.TickAgent(22, init19, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileAngry;
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick13(sender))
                {
                    case BehaveResult.Success: Reset19(sender); return BehaveResult.Success;
                    case BehaveResult.Failure: Reset19(sender); return BehaveResult.Failure;
                    default: init19 = false; return BehaveResult.Running;
                }
            case BehaveResult.Failure: Reset19(sender); return BehaveResult.Success;
        }
        switch(Tick13(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure: Reset13(sender); break;
        }
        init19 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ID 22 through ResetAgent, re-arms init19, then resets the sub-tree of node 13.
    /// </summary>
    private void Reset19(Tree sender)
    {
        if (!rst19) return;
        init19 = true; sender.ResetAgent(22, sender, string.Empty, 0);
        Reset13(sender); 
        rst19 = false;
    }
}

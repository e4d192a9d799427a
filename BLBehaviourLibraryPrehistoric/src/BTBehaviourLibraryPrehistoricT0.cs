/*
 * Runs a fixed behaviour tree for one agent. Tick walks a nested chain of sequences and
 * decorators, whose progress is kept in per-node index, init and reset flags. Each leaf either
 * asks the sender tree's TickAgent to run an action or decorator by numeric ID, or ticks one of
 * five referenced subtree instances. TickAgent and ResetAgent hand an ID to delegates stored by
 * SetInitForward, SetTickForward and SetResetForward or bound through ReflectForwards, and fall
 * back to the active agent when a delegate is missing. While a delegate runs, the ID, its string
 * and float parameter, the agent and the data are readable through properties and are cleared
 * afterwards. A Reset requested in the middle of a Tick is postponed until that Tick has finished.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT0 : Tree
{
    /// <summary>
    /// Float parameter of the TickAgent or ResetAgent call now being served, readable by forwards
    /// through ActiveFloatParameter; TickAgent sets it back to 0 before returning, e.g. 15 while
    /// decorator 34 or 33 is served, 0.05 for 30 or 32.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent of the Tick or Reset in progress. It is null at all other times, so subtrees and
    /// fallbacks that read sender.ActiveAgent on this tree only get a value during one of those
    /// calls.
    /// </summary>
    private IAgent activeAgent;
    /// <summary>
    /// Data passed to the current Tick or Reset; handed on unchanged to every referenced subtree
    /// through sender.ActiveData, and nulled once the call ends.
    /// </summary>
    private object activeData;
    /// <summary>
    /// Set by SetActiveComponent; non-null only while the node last entered is one of the five
    /// nodes that own a referenced subtree.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time captured at the start of the most recent Tick; it is not touched by Reset.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was assigned last, because both
    /// setters write it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset reads it to decide whether to run now or only
    /// record the request.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true, and consumed by Tick after Tick0
    /// returns.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the latest TickAgent call; unlike the ID and the parameters it is left as is
    /// when the call ends.
    /// </summary>
    private bool init;
    /// <summary>
    /// For each action ID three delegates are kept: an init forward (AIF…) run by TickAgent only
    /// when init is true, a tick forward (ATF…) run on every TickAgent call, and a reset forward
    /// (ARF…) run by ResetAgent. Any of them may be null, which selects the fallback in TickAgent
    /// or ResetAgent.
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
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;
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
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    /// <summary>
    /// Decorator IDs get the same trio: DIF… for init, DTF… for tick and DRF… for reset, with the
    /// same null handling as the action delegates.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    /// <summary>
    /// Child position of the root sequence: 0 runs node 1 and 1 runs node 18; Reset0 puts it back
    /// to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN is set when node N is ticked and cleared by ResetN. A reset therefore only reaches
    /// nodes that have run since their last reset, and repeated resets of a node do nothing.
    /// </summary>
    private bool rst0;
    private bool rst1;
    /// <summary>
    /// Child position of the sequence at node 2: 0, 1 and 2 select nodes 3, 16 and 17.
    /// </summary>
    private int idx2;
    private bool rst2;
    private bool rst3;
    /// <summary>
    /// Child position of the sequence at node 4: 0 selects node 5 and 1 selects node 9.
    /// </summary>
    private int idx4;
    private bool rst4;
    private bool rst5;
    /// <summary>
    /// Child position of the sequence at node 6: 0 selects node 7 (action 8) and 1 selects node 8
    /// (subtree ref8).
    /// </summary>
    private int idx6;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    /// <summary>
    /// Child position of the sequence at node 10: 0, 1 and 2 select nodes 11, 12 and 14.
    /// </summary>
    private int idx10;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private bool rst14;
    private bool rst15;
    private bool rst16;
    private bool rst17;
    private bool rst18;
    /// <summary>
    /// Assigns the same starting values as the field initializers below, then initialises the
    /// runtime and the base tree with the agent. When reflectAgent is true, the agent object is
    /// also handed to ReflectForwards, which does nothing for a null agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT0(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        // Init flags start true, so the first TickAgent call from each decorator or action node
        // passes init = true and that ID's init forward runs.
        init1 = true;
        init3 = true;
        init5 = true;
        init7 = true;
        // Every referenced node gets its own subtree instance; ref8 and ref17 share a type but are
        // separate objects with separate Tick/Reset calls.
        ref8 = new BTBehaviourLibraryPrehistoricT4();
        init9 = true;
        init11 = true;
        init12 = true;
        ref13 = new BTBehaviourLibraryPrehistoricT1();
        init14 = true;
        ref15 = new BTBehaviourLibraryPrehistoricT3();
        init16 = true;
        ref17 = new BTBehaviourLibraryPrehistoricT4();
        ref18 = new BTBehaviourLibraryPrehistoricT2();
        // Runtime initialisation comes before base.Init and before any forward is bound from the
        // agent.
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Always reflects forwards from the agent; use the two-argument constructor with false to bind
    /// them by hand instead.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT0(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// -1 until the first tick; afterwards the node index most recently passed to
    /// SetActiveComponent, which stays set between ticks.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// -1 outside TickAgent and ResetAgent; inside them, the action or decorator ID being served,
    /// readable through ActiveID.
    /// </summary>
    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

    /// <summary>
    /// Written by action nodes through sender.LastTickedAction and put back to Unknown by Reset;
    /// any int can be stored, since the setter casts without checking.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;

    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

    /// <summary>
    /// Each initN is the init argument node N passes to TickAgent. It turns false once that node
    /// has returned Running, and ResetN restores it to true.
    /// </summary>
    private bool init1 = true;

    private bool init3 = true;

    private bool init5 = true;

    private bool init7 = true;

    /// <summary>
    /// Subtree ticked by node 8, the step after action 8 inside the branch guarded by decorator 34.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT4 ref8 = new BTBehaviourLibraryPrehistoricT4();

    private bool init9 = true;

    private bool init11 = true;

    private bool init12 = true;

    /// <summary>
    /// Subtree ticked by node 13 while decorator 30 (float parameter 0.05) lets it run.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT1 ref13 = new BTBehaviourLibraryPrehistoricT1();

    private bool init14 = true;

    /// <summary>
    /// Subtree ticked by node 15 while decorator 32 (float parameter 0.05) lets it run.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT3 ref15 = new BTBehaviourLibraryPrehistoricT3();

    private bool init16 = true;

    /// <summary>
    /// Subtree ticked by node 17, the third and last step of the sequence at node 2.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT4 ref17 = new BTBehaviourLibraryPrehistoricT4();

    /// <summary>
    /// Subtree ticked by node 18, the second step of the root sequence; its Success completes the
    /// whole tree.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT2 ref18 = new BTBehaviourLibraryPrehistoricT2();

    /// <summary>
    /// Only initialises the runtime: base.Init is not called and no forwards are bound, so any
    /// forwards have to be supplied later through the Set*Forward methods or ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT0()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Exposes the ActionType enum, whose values are the action IDs that TickAgent switches on.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
        }
    }

    /// <summary>
    /// True only while Tick is running Tick0.
    /// </summary>
    public override bool TickActive
    {
        get
        {
            return tickActive;
        }
    }

    /// <summary>
    /// The setter casts any int without checking it; only 0 (Unknown) is defined, and Reset always
    /// puts it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }

        set
        {
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        {
            return 3F;
        }
    }

    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }

    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }

    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }

    /// <summary>
    /// Reads back the last action ID assigned, as the ActionType cast to int; 0 after a reset.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }

        // Also overwrites lastTicked, so LastTicked holds the later of the last action or
        // decorator ID. Example: LastTickedAction = 8 followed by LastTickedDecorator = 33 leaves
        // LastTicked at 33, and LastTickedAction still reads 8.
        set
        {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }

        // Like the action setter, this updates lastTicked as well, so after node 1 ticks,
        // LastTicked is 29 until a deeper node sets another ID.
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    public override string Name
    {
        get
        {
            return "FLYING/BatBehaviour";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    /// <summary>
    /// Init flag passed to the latest TickAgent call; because it is never cleared, it keeps that
    /// value between calls.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }

    /// <summary>
    /// Subtree of the node last entered, or null when that node is not 8, 13, 15, 17 or 18.
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    public override int DataSize
    {
        get
        {
            return 516;
        }
    }

    public override bool DebugAvailable
    {
        get
        {
            return false;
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
    /// The getter always reports true, and assigned values are ignored.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }

        set
        {
        }
    }

    /// <summary>
    /// Records the node index just entered. These numbers are the N of TickN, not action IDs, so
    /// case 8 is the node owning ref8 and has no link to action ID 8 passed to TickAgent. Nodes
    /// without a subtree clear activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 13:
                activeReferenceTree = ref13;
                break;
            case 15:
                activeReferenceTree = ref15;
                break;
            case 17:
                activeReferenceTree = ref17;
                break;
            case 18:
                activeReferenceTree = ref18;
                break;
            case 8:
                activeReferenceTree = ref8;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Runs one pass from the root. The agent and data are published for the length of the pass, so
    /// nested nodes and subtrees can read them through ActiveAgent and ActiveData, and are cleared
    /// afterwards.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Time is taken once per pass, before any node runs.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        // tickActive is cleared before the pending-reset check so that the Reset below really runs
        // instead of being postponed again.
        tickActive = false;

        // A Reset that arrived during Tick0 was only recorded. It is carried out now with the same
        // agent, sender and data, and the result computed before it is still returned.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Resets every node that has run: Reset0 cascades down through the rst flags. The agent and
    /// data are published the same way as in Tick, so subtrees get them. Afterwards the last-ticked
    /// IDs and the context are cleared.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A Reset issued during a tick, for example from a forward, is only flagged. Tick performs
        // it once Tick0 returns, so node indexes are not rewound while the traversal is still
        // using them.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        // The flag is cleared first, so a request that caused this Reset is not replayed later.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Serves one action or decorator ID for a calling node. The ID, init flag and parameters are
    /// stored first, so forwards can read them through ActiveID, TickInit, ActiveStringParameter
    /// and ActiveFloatParameter; the result comes from the forwards bound to that ID.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // Every case follows one pattern. When init is true and an init forward exists, it
            // runs first, and a Failure from it ends the call with Failure without ticking.
            // Otherwise the tick forward's result is returned, or sender.ActiveAgent.Tick(sender)
            // when no tick forward is set. An init forward returning Success or Running still lets
            // the tick run in the same call.
            case 18:
                if (init && AIFStop != null)
                {
                    if (AIFStop(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFStop != null)
                        {
                            result = ATFStop(sender);
                        }
                        else
                        {
                            // This fallback needs sender.ActiveAgent to be non-null; when the
                            // sender is this tree, that holds only during Tick or Reset.
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFStop != null)
                    {
                        result = ATFStop(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // StartAnimationAction, same pattern. This tree's own nodes pass only IDs 8, 29, 30,
            // 31, 32, 33 and 34; the other cases serve calls from elsewhere.
            case 17:
                if (init && AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFStartAnimation != null)
                        {
                            result = ATFStartAnimation(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // WaitAction, same init/tick/fallback pattern.
            case 20:
                if (init && AIFWait != null)
                {
                    if (AIFWait(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFWait != null)
                        {
                            result = ATFWait(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFWait != null)
                    {
                        result = ATFWait(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // FlyRandomDirAction, same pattern.
            case 9:
                if (init && AIFFlyRandomDir != null)
                {
                    if (AIFFlyRandomDir(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFFlyRandomDir != null)
                        {
                            result = ATFFlyRandomDir(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFFlyRandomDir != null)
                    {
                        result = ATFFlyRandomDir(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // SeekTargetAction, same pattern.
            case 15:
                if (init && AIFSeekTarget != null)
                {
                    if (AIFSeekTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFSeekTarget != null)
                        {
                            result = ATFSeekTarget(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFSeekTarget != null)
                    {
                        result = ATFSeekTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // AttackAction, same pattern.
            case 2:
                if (init && AIFAttack != null)
                {
                    if (AIFAttack(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFAttack != null)
                        {
                            result = ATFAttack(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFAttack != null)
                    {
                        result = ATFAttack(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // EvadeTargetAction, same pattern.
            case 7:
                if (init && AIFEvadeTarget != null)
                {
                    if (AIFEvadeTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFEvadeTarget != null)
                        {
                            result = ATFEvadeTarget(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFEvadeTarget != null)
                    {
                        result = ATFEvadeTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // StopFlyingAction, same pattern.
            case 19:
                if (init && AIFStopFlying != null)
                {
                    if (AIFStopFlying(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFStopFlying != null)
                        {
                            result = ATFStopFlying(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFStopFlying != null)
                    {
                        result = ATFStopFlying(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // DieEffectAction, same pattern.
            case 4:
                if (init && AIFDieEffect != null)
                {
                    if (AIFDieEffect(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFDieEffect != null)
                        {
                            result = ATFDieEffect(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFDieEffect != null)
                    {
                        result = ATFDieEffect(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // NotifyDeathAction, same pattern; the ID 13 is unrelated to node 13 and ref13.
            case 13:
                if (init && AIFNotifyDeath != null)
                {
                    if (AIFNotifyDeath(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFNotifyDeath != null)
                        {
                            result = ATFNotifyDeath(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFNotifyDeath != null)
                    {
                        result = ATFNotifyDeath(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // AdjustExperienceAction, same pattern.
            case 1:
                if (init && AIFAdjustExperience != null)
                {
                    if (AIFAdjustExperience(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFAdjustExperience != null)
                        {
                            result = ATFAdjustExperience(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFAdjustExperience != null)
                    {
                        result = ATFAdjustExperience(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // DestroyAction, same pattern.
            case 3:
                if (init && AIFDestroy != null)
                {
                    if (AIFDestroy(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFDestroy != null)
                        {
                            result = ATFDestroy(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFDestroy != null)
                    {
                        result = ATFDestroy(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // FlyAction, the only action ID used by this tree's own nodes (7, 11 and 16). All
            // three share these forwards, because they are chosen by ID alone; only the init flags
            // differ per node.
            case 8:
                if (init && AIFFly != null)
                {
                    if (AIFFly(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFFly != null)
                        {
                            result = ATFFly(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFFly != null)
                    {
                        result = ATFFly(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // DurationDecorator, same pattern as the actions; no node in this tree passes ID 23.
            case 23:
                if (init && DIFDuration != null)
                {
                    if (DIFDuration(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFDuration != null)
                        {
                            result = DTFDuration(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFDuration != null)
                    {
                        result = DTFDuration(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // WhileAliveDecorator, passed by node 1 as the guard around node 2.
            case 29:
                if (init && DIFWhileAlive != null)
                {
                    if (DIFWhileAlive(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFWhileAlive != null)
                        {
                            result = DTFWhileAlive(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileAlive != null)
                    {
                        result = DTFWhileAlive(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // WhileNotCreativeDecorator, passed by node 3 as the guard around node 4.
            case 31:
                if (init && DIFWhileNotCreative != null)
                {
                    if (DIFWhileNotCreative(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFWhileNotCreative != null)
                        {
                            result = DTFWhileNotCreative(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileNotCreative != null)
                    {
                        result = DTFWhileNotCreative(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // WhileTargetNotInRangeDecorator, passed by node 5 with float parameter 15.
            case 34:
                if (init && DIFWhileTargetNotInRange != null)
                {
                    if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFWhileTargetNotInRange != null)
                        {
                            result = DTFWhileTargetNotInRange(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileTargetNotInRange != null)
                    {
                        result = DTFWhileTargetNotInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // WhileTargetInRangeDecorator, passed by node 9 with float parameter 15.
            case 33:
                if (init && DIFWhileTargetInRange != null)
                {
                    if (DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFWhileTargetInRange != null)
                        {
                            result = DTFWhileTargetInRange(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileTargetInRange != null)
                    {
                        result = DTFWhileTargetInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // WhileHealthDecorator, passed by node 12 with float parameter 0.05.
            case 30:
                if (init && DIFWhileHealth != null)
                {
                    if (DIFWhileHealth(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFWhileHealth != null)
                        {
                            result = DTFWhileHealth(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileHealth != null)
                    {
                        result = DTFWhileHealth(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // WhileNotHealthDecorator, passed by node 14 with float parameter 0.05.
            case 32:
                if (init && DIFWhileNotHealth != null)
                {
                    if (DIFWhileNotHealth(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFWhileNotHealth != null)
                        {
                            result = DTFWhileNotHealth(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileNotHealth != null)
                    {
                        result = DTFWhileNotHealth(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            // IDs with no case, such as 0, 5, 6 or 10, are logged and fail. ResetAgent instead
            // sends them to the agent fallback without logging.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;

        }

        // Per-call state is cleared so ActiveID reads -1 between calls; the init flag is left
        // untouched.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0F;
        return result;
    }

    /// <summary>
    /// Reset counterpart of TickAgent. When the ID's reset forward is set, it is called and the
    /// method returns at once with ActiveID back to -1. With no reset forward, or an ID that has no
    /// case, sender.ActiveAgent.Reset(sender) is called and all per-call state is cleared.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // StopAction; each case below only checks its own reset forward and otherwise breaks
            // to the shared fallback.
            case 18:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 17:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 20:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 9:
                if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 15:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 2:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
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
            case 19:
                if (ARFStopFlying != null)
                {
                    ARFStopFlying(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 4:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 13:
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
            case 3:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 8:
                if (ARFFly != null)
                {
                    ARFFly(sender);
                    activeID = -1;
                    return;
                }

                break;
            // DurationDecorator; decorator IDs use the same forward-or-fallback choice as the
            // actions.
            case 23:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 29:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 31:
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 34:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 33:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 30:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }

                break;
            case 32:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }

                break;
        }

        // Reached for any handled ID whose reset forward is null and for every ID without a case;
        // it needs sender.ActiveAgent to be non-null.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0F;
    }

    /// <summary>
    /// Stores the init forward for an action or decorator ID, replacing any earlier one; passing
    /// null removes it, so the init step is skipped. Returns true for the 20 handled IDs, and false
    /// without storing anything for others, e.g. 0 or 5.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 18:
                AIFStop = init;
                break;
            case 17:
                AIFStartAnimation = init;
                break;
            case 20:
                AIFWait = init;
                break;
            case 9:
                AIFFlyRandomDir = init;
                break;
            case 15:
                AIFSeekTarget = init;
                break;
            case 2:
                AIFAttack = init;
                break;
            case 7:
                AIFEvadeTarget = init;
                break;
            case 19:
                AIFStopFlying = init;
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
            case 8:
                AIFFly = init;
                break;
            case 23:
                DIFDuration = init;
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
            case 30:
                DIFWhileHealth = init;
                break;
            case 32:
                DIFWhileNotHealth = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Stores the tick forward for an ID, replacing any earlier one. A null tick forward makes
    /// TickAgent fall back to sender.ActiveAgent.Tick. Returns false and stores nothing for
    /// unhandled IDs.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 18:
                ATFStop = tick;
                break;
            case 17:
                ATFStartAnimation = tick;
                break;
            case 20:
                ATFWait = tick;
                break;
            case 9:
                ATFFlyRandomDir = tick;
                break;
            case 15:
                ATFSeekTarget = tick;
                break;
            case 2:
                ATFAttack = tick;
                break;
            case 7:
                ATFEvadeTarget = tick;
                break;
            case 19:
                ATFStopFlying = tick;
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
            case 8:
                ATFFly = tick;
                break;
            case 23:
                DTFDuration = tick;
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
            case 30:
                DTFWhileHealth = tick;
                break;
            case 32:
                DTFWhileNotHealth = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Stores the reset forward for an ID. Without one, ResetAgent calls sender.ActiveAgent.Reset
    /// instead. Returns false and stores nothing for unhandled IDs.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 18:
                ARFStop = reset;
                break;
            case 17:
                ARFStartAnimation = reset;
                break;
            case 20:
                ARFWait = reset;
                break;
            case 9:
                ARFFlyRandomDir = reset;
                break;
            case 15:
                ARFSeekTarget = reset;
                break;
            case 2:
                ARFAttack = reset;
                break;
            case 7:
                ARFEvadeTarget = reset;
                break;
            case 19:
                ARFStopFlying = reset;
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
            case 8:
                ARFFly = reset;
                break;
            case 23:
                DRFDuration = reset;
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
            case 30:
                DRFWhileHealth = reset;
                break;
            case 32:
                DRFWhileNotHealth = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Passes each of the 20 handled IDs, together with the enum member name whose value is that ID
    /// (e.g. 8 with FlyAction, 29 with WhileAliveDecorator), to the three-argument ReflectForwards
    /// overload. A null target skips all of them.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 18, "StopAction");
            ReflectForwards(target, 17, "StartAnimationAction");
            ReflectForwards(target, 20, "WaitAction");
            ReflectForwards(target, 9, "FlyRandomDirAction");
            ReflectForwards(target, 15, "SeekTargetAction");
            ReflectForwards(target, 2, "AttackAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
            ReflectForwards(target, 19, "StopFlyingAction");
            ReflectForwards(target, 4, "DieEffectAction");
            ReflectForwards(target, 13, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 3, "DestroyAction");
            ReflectForwards(target, 8, "FlyAction");
            ReflectForwards(target, 23, "DurationDecorator");
            ReflectForwards(target, 29, "WhileAliveDecorator");
            ReflectForwards(target, 31, "WhileNotCreativeDecorator");
            ReflectForwards(target, 34, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 33, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 30, "WhileHealthDecorator");
            ReflectForwards(target, 32, "WhileNotHealthDecorator");
        }
    }

    /// <summary>
    /// Passes all 60 forward fields by reference, together with target, to Resources.ClearDelegate.
    /// That is three per ID for the same 20 IDs that ReflectForwards and the Set*Forward methods
    /// handle.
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
        Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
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
        Resources.ClearDelegate<TickForward>(ref AIFFly, target);
        Resources.ClearDelegate<TickForward>(ref ATFFly, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
    }

    /// <summary>
    /// Root sequence: child 0 is node 1 and child 1 is node 18, and a child's Success only moves on
    /// to the next child at the following tick. Example: node 1 succeeds (idx0 0→1, Running); on
    /// the next tick node 18 succeeds (idx0 becomes 2, Reset0, Success). A Failure from either
    /// child resets the whole tree and fails.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        // Node index 0 has no subtree, so this also clears ActiveReferenceTree at the start of
        // each pass.
        SetActiveComponent(0);

        BehaveResult result;

        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick18(sender);
                break;
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            // Any result other than Success or Failure, i.e. Running, leaves idx0 unchanged so the
            // same child resumes next tick.
            case BehaveResult.Success:
                idx0 += 1;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }

                if ((idx0 - 1) == 1)
                {
                    return Tick0(sender);
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                // A Failure from either child aborts the sequence; Reset0 rewinds idx0 and resets
                // both children before the Failure is reported.
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Does nothing unless the root has been ticked since its last reset. Otherwise it rewinds idx0
    /// and resets nodes 1 and 18, each of which again only acts if it ran.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset18(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node for ID 29 around node 2. When the decorator succeeds, node 2 is ticked and
    /// its final result is passed up. When it fails, node 1 resets and reports Success. When it is
    /// Running, node 2 is ticked as well, but a finished node 2 is only rewound, and node 1 keeps
    /// reporting Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult result = sender.TickAgent(29, init1, sender, string.Empty, 0F);
        // Assigned on the sender after the call returns, so LastTicked shows 29 until a deeper
        // node assigns its own ID.
        sender.LastTickedDecorator = 29;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        return BehaveResult.Failure;
                    default:
                        // The decorator has now been initialised, so later ticks pass init = false
                        // until Reset1 restores it.
                        init1 = false;
                        return BehaveResult.Running;
                }

            // A failing decorator 29 ends node 1 as a Success, so the root sequence moves on to
            // node 18.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // The decorator is still Running. Node 2 runs anyway, and if it finishes, only node 2
            // is reset (Reset2), so its sequence starts over next tick while node 1 stays Running.
            default:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }

                init1 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init1 and lets the sender reset decorator 29, then resets node 2 beneath it. This
    /// only happens if node 1 ran since its last reset.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        init1 = true;
        sender.ResetAgent(29, sender, string.Empty, 0F);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Sequence of nodes 3, 16 and 17, one child per tick. Example: node 3 succeeds (idx2 1,
    /// Running); node 16 succeeds (idx2 2, Running); node 17 succeeds (idx2 3, Reset2, Success). A
    /// Failure from any child resets all three and fails.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult result;
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick16(sender);
                break;
            case 2:
                result = Tick17(sender);
                break;
            default:
                Reset2(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                idx2 += 1;
                if (idx2 >= 3)
                {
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
    /// Rewinds idx2 to 0 and resets the three children, in the same order as they run.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        idx2 = 0;
        Reset3(sender);
        Reset16(sender);
        Reset17(sender);
        rst2 = false;
    }

    /// <summary>
    /// Decorator node for ID 31 around node 4, with the same result rules as node 1. If decorator
    /// 31 fails, node 3 reports Success, and node 2 moves on to node 16 at the next tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult result = sender.TickAgent(31, init3, sender, string.Empty, 0F);
        sender.LastTickedDecorator = 31;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick4(sender))
                {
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
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }

                init3 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3, lets the sender reset decorator 31, then resets node 4.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent(31, sender, string.Empty, 0F);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Sequence of node 5 and then node 9. Node 4 succeeds only after both have succeeded, on
    /// separate ticks, and fails as soon as either fails.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        BehaveResult result;

        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick9(sender);
                break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                idx4 += 1;
                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds idx4 and resets nodes 5 and 9.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }

        idx4 = 0;
        Reset5(sender);
        Reset9(sender);
        rst4 = false;
    }

    /// <summary>
    /// Decorator node for ID 34 with float parameter 15, which forwards can read as
    /// ActiveFloatParameter, around node 6. If the decorator fails, node 5 reports Success and node
    /// 4 moves on to node 9. While the decorator is Running, each time node 6 finishes it is
    /// rewound, so action 8 and subtree ref8 repeat.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult result = sender.TickAgent(34, init5, sender, string.Empty, 15F);
        sender.LastTickedDecorator = 34;

        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick6(sender))
                {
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
                switch (Tick6(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }

                init5 = false;
                return BehaveResult.Running;
        }
    }

    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        // The reset passes the same float parameter as the tick, so the reset forward also sees
        // 15.
        sender.ResetAgent(34, sender, string.Empty, 15F);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Sequence of node 7 (action 8) and then node 8 (subtree ref8), one per tick.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);

        BehaveResult result;
        switch (idx6)
        {
            case 0:
                result = Tick7(sender);
                break;
            case 1:
                result = Tick8(sender);
                break;
            default:
                Reset6(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                idx6 += 1;
                if (idx6 >= 2)
                {
                    Reset6(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds idx6 and resets node 7 and node 8.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }

        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        rst6 = false;
    }

    /// <summary>
    /// Action leaf that asks the sender to run action 8. Success and Failure reset the node and are
    /// passed up, and Running is passed up unchanged.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult result = sender.TickAgent(8, init7, sender, string.Empty, 0F);
        sender.LastTickedAction = 8;

        // init7 is true after Success or Failure and false after Running. The init forward
        // therefore runs on the first call and again only when the action starts over. Example:
        // Running makes the next call pass init = false; Success makes it pass true again.
        init7 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }

        if (result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init7 and lets the sender reset action 8, but only if node 7 ran since its last
    /// reset.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent(8, sender, string.Empty, 0F);
        rst7 = false;
    }

    /// <summary>
    /// Ticks subtree ref8 with the sender's current agent and data. A subtree that finishes is
    /// reset at once, so it starts fresh the next time node 6 reaches it.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);

        BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset8(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref8 with the sender's agent and data, which are non-null only during the sender's
    /// Tick or Reset.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }

        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

    /// <summary>
    /// Decorator node for ID 33 with float parameter 15 around node 10. As the last step of node 4,
    /// a Success from node 10, or a failure of decorator 33, completes node 4.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);

        BehaveResult result = sender.TickAgent(33, init9, sender, string.Empty, 15F);
        sender.LastTickedDecorator = 33;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick10(sender))
                {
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
                switch (Tick10(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset10(sender);
                        break;
                }

                init9 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init9 and lets the sender reset decorator 33 with the same float parameter 15, then
    /// resets node 10.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }

        init9 = true;
        sender.ResetAgent(33, sender, string.Empty, 15F);
        Reset10(sender);
        rst9 = false;
    }

    /// <summary>
    /// Sequence of nodes 11, 12 and 14, one child per tick. Node 10 succeeds when idx10 reaches 3,
    /// and fails on the first child that fails.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);

        BehaveResult result;

        switch (idx10)
        {
            case 0:
                result = Tick11(sender);
                break;
            case 1:
                result = Tick12(sender);
                break;
            case 2:
                result = Tick14(sender);
                break;
            default:
                Reset10(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                idx10 += 1;
                if (idx10 >= 3)
                {
                    Reset10(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds idx10 and resets nodes 11, 12 and 14.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }

        idx10 = 0;
        Reset11(sender);
        Reset12(sender);
        Reset14(sender);
        rst10 = false;
    }

    /// <summary>
    /// Second leaf for action 8. It has its own init flag, init11, independent of nodes 7 and 16,
    /// but reaches the same forwards, since TickAgent selects them by ID alone.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);

        BehaveResult result = sender.TickAgent(8, init11, sender, string.Empty, 0F);
        sender.LastTickedAction = 8;
        // Same rule as node 7: true after Success or Failure, false while the action is Running.
        init11 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }

        if (result == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init11 and lets the sender reset action 8.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }

        init11 = true;
        sender.ResetAgent(8, sender, string.Empty, 0F);
        rst11 = false;
    }

    /// <summary>
    /// Decorator node for ID 30 with float parameter 0.05 around node 13. A Success from the
    /// decorator lets ref13 run. A Failure makes node 12 report Success, so node 10 moves on to
    /// node 14.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);

        BehaveResult result = sender.TickAgent(30, init12, sender, string.Empty, 0.05F);
        sender.LastTickedDecorator = 30;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success:
                        Reset12(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset12(sender);
                        return BehaveResult.Failure;
                    default:
                        init12 = false;
                        return BehaveResult.Running;
                }

            // A failing decorator 30 counts as completion, so node 13 is skipped without failing
            // the sequence.
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Success;
            default:
                switch (Tick13(sender))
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

    /// <summary>
    /// Restores init12 and lets the sender reset decorator 30 with the same 0.05 parameter, then
    /// resets node 13.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }

        init12 = true;
        sender.ResetAgent(30, sender, string.Empty, 0.05F);
        Reset13(sender);
        rst12 = false;
    }

    /// <summary>
    /// Ticks subtree ref13 with the sender's agent and data, and resets it as soon as it finishes.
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

    /// <summary>
    /// Resets ref13, but only if node 13 was ticked since its last reset.
    /// </summary>
    private void Reset13(Tree sender)
    {
        if (!rst13)
        {
            return;
        }

        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    /// <summary>
    /// Decorator node for ID 32 with float parameter 0.05 around node 15. It is the last step of
    /// node 10, so its Success, or a failure of decorator 32, lets node 10 succeed.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);

        BehaveResult result = sender.TickAgent(32, init14, sender, string.Empty, 0.05F);
        sender.LastTickedDecorator = 32;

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
    /// Restores init14 and lets the sender reset decorator 32, then resets node 15.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14)
        {
            return;
        }

        init14 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.05F);
        Reset15(sender);
        rst14 = false;
    }

    /// <summary>
    /// Ticks subtree ref15 with the sender's agent and data, and resets it as soon as it finishes.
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

    /// <summary>
    /// Resets ref15, but only if node 15 ran since its last reset.
    /// </summary>
    private void Reset15(Tree sender)
    {
        if (!rst15)
        {
            return;
        }

        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }

    /// <summary>
    /// Third leaf for action 8, the second step of node 2, run after node 3 has succeeded. Its init
    /// flag follows the same rule as nodes 7 and 11.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);

        BehaveResult result = sender.TickAgent(8, init16, sender, string.Empty, 0F);
        sender.LastTickedAction = 8;

        init16 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset16(sender);
            return BehaveResult.Success;
        }

        if (result == BehaveResult.Failure)
        {
            Reset16(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init16 and lets the sender reset action 8.
    /// </summary>
    private void Reset16(Tree sender)
    {
        if (!rst16)
        {
            return;
        }

        init16 = true;
        sender.ResetAgent(8, sender, string.Empty, 0F);
        rst16 = false;
    }

    /// <summary>
    /// Ticks subtree ref17, the last step of node 2; its Success completes node 2 and, through node
    /// 1, the first step of the root.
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

    /// <summary>
    /// Resets ref17, but only if node 17 ran since its last reset.
    /// </summary>
    private void Reset17(Tree sender)
    {
        if (!rst17)
        {
            return;
        }

        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }

    /// <summary>
    /// Ticks subtree ref18, the second step of the root. Its Success makes Tick0 reset the whole
    /// tree and succeed, and its Failure makes the tree fail.
    /// </summary>
    private BehaveResult Tick18(Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);

        BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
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
    /// Resets ref18, but only if node 18 ran since its last reset; Reset0 reaches it even when the
    /// root failed while still on node 1.
    /// </summary>
    private void Reset18(Tree sender)
    {
        if (!rst18)
        {
            return;
        }

        ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst18 = false;
    }
}

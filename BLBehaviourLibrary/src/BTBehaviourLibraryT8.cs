/*
 * Runs one fixed behaviour tree for an agent, advancing it one step per call to Tick. The root is
 * a two-step sequence. Its first step runs subtree ref2 while decorator 59 holds. Its second step,
 * under decorator 54, runs a further two-step sequence in which decorator 47 wraps subtree ref6
 * and decorator 50 wraps subtree ref8. Each TickN/ResetN pair owns one node and keeps its progress
 * in the matching idx, init and rst fields between calls, so a node can report Running and resume
 * on the next Tick. Leaf work goes through TickAgent and ResetAgent, which dispatch by id to a
 * forwarded delegate, else the typed agent, else the generic agent. A Reset requested mid-tick is
 * deferred until the tick ends.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Node numbers 0 to 8 in the TickN and ResetN methods match the ids given to SetActiveComponent.
/// The numbers 59, 54, 47 and 50 are separate ids, passed to sender.TickAgent and dispatched by
/// TickAgent below.
/// </summary>
public class BTBehaviourLibraryT8 : Tree
{
    float activeFloatParameter = 0;
    /// <summary>
    /// Set only while Tick or Reset is running and nulled again before they return, so ActiveAgent
    /// reads null between calls.
    /// </summary>
    IAgent activeAgent = null;
    object activeData = null;
    Tree activeReferenceTree = null;
    float lastTickTime = 0.0f;
    int lastTicked = 0;
    /// <summary>
    /// True only for the span of Tick. Reset reads it to decide whether it must wait for the
    /// current tick to finish.
    /// </summary>
    bool tickActive = false;
    /// <summary>
    /// Set when Reset arrives during a tick. Tick checks it after the root node returns and
    /// performs the reset then.
    /// </summary>
    bool resetRequest = false;
    /// <summary>
    /// Holds the init argument of the TickAgent call in progress, exposed as TickInit so a handler
    /// can tell a node's first tick from later ones.
    /// </summary>
    bool init = false;

    /// <summary>
    /// Handlers stored per id by SetInitForward, SetTickForward and SetResetForward. In each group
    /// of three named after one action or decorator, the first is called by TickAgent only when
    /// init is true, the second on every TickAgent call for that id, and the third by ResetAgent. A
    /// null field sends the call to the typed agent instead.
    /// </summary>
    TickForward AIFStop = null;
    TickForward ATFStop = null;
    ResetForward ARFStop = null;
    TickForward AIFWait = null;
    TickForward ATFWait = null;
    ResetForward ARFWait = null;
    TickForward AIFStartAnimation = null;
    TickForward ATFStartAnimation = null;
    ResetForward ARFStartAnimation = null;
    TickForward AIFWalkRandomDir = null;
    TickForward ATFWalkRandomDir = null;
    ResetForward ARFWalkRandomDir = null;
    TickForward AIFSeekTarget = null;
    TickForward ATFSeekTarget = null;
    ResetForward ARFSeekTarget = null;
    TickForward AIFAttack = null;
    TickForward ATFAttack = null;
    ResetForward ARFAttack = null;
    TickForward AIFEvadeTarget = null;
    TickForward ATFEvadeTarget = null;
    ResetForward ARFEvadeTarget = null;
    TickForward DIFDuration = null;
    TickForward DTFDuration = null;
    ResetForward DRFDuration = null;
    TickForward DIFWhileTargetNotInRange = null;
    TickForward DTFWhileTargetNotInRange = null;
    ResetForward DRFWhileTargetNotInRange = null;
    TickForward DIFWhileTargetInRange = null;
    TickForward DTFWhileTargetInRange = null;
    ResetForward DRFWhileTargetInRange = null;
    TickForward DIFWhileHealth = null;
    TickForward DTFWhileHealth = null;
    ResetForward DRFWhileHealth = null;
    TickForward DIFWhileNotHealth = null;
    TickForward DTFWhileNotHealth = null;
    ResetForward DRFWhileNotHealth = null;
    /// <summary>
    /// Index of the node most recently entered by a TickN method, from 0 to 8. It stays at -1 until
    /// the first tick and is not cleared when a tick ends.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id of the leaf being ticked or reset, readable through ActiveID by the handler; it is -1
    /// whenever no TickAgent or ResetAgent call is in progress.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Position in the root sequence: 0 runs Tick1, 1 runs Tick3. It survives across ticks so a
    /// sequence that returned Running resumes at the same child.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// Each rstN turns true when node N is ticked and false once ResetN has run, so ResetN only
    /// does work, including agent resets, for a node that has run since its last reset.
    /// </summary>
    bool rst0 = false;
    /// <summary>
    /// Each initN is true until its decorator's first tick has been handed to TickAgent and the
    /// node has kept running. It is passed as the init argument, so the decorator's init handler
    /// runs once per activation, and ResetN sets it back to true.
    /// </summary>
    bool init1 = true;
    bool rst1 = false;
    /// <summary>
    /// Nested subtree ticked by node 2. It is created once per instance of this tree and is reset,
    /// never replaced, when the node finishes.
    /// </summary>
    BTBehaviourLibraryT13 ref2 = new BTBehaviourLibraryT13();
    bool rst2 = false;
    bool init3 = true;
    bool rst3 = false;
    /// <summary>
    /// Position in the inner sequence of node 4: 0 runs Tick5, 1 runs Tick7.
    /// </summary>
    int idx4 = 0;
    bool rst4 = false;
    bool init5 = true;
    bool rst5 = false;
    /// <summary>
    /// Nested subtree ticked by node 6 under decorator 47.
    /// </summary>
    BTBehaviourLibraryT10 ref6 = new BTBehaviourLibraryT10();
    bool rst6 = false;
    bool init7 = true;
    bool rst7 = false;
    /// <summary>
    /// Nested subtree ticked by node 8 under decorator 50.
    /// </summary>
    BTBehaviourLibraryT12 ref8 = new BTBehaviourLibraryT12();
    bool rst8 = false;

    /// <summary>
    /// Core.Init runs before base.Init so the runtime is ready when the agent is attached. With
    /// reflectAgent true, the agent's own methods are offered as forwards for every id this tree
    /// dispatches.
    /// </summary>
    internal BTBehaviourLibraryT8(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        if(resetRequest)
        {
        }

        base.Init(agent);

        // Skipped for the typed agent because TickAgent and ResetAgent already call its typed
        // methods directly through a cast when no forward is set.
        if(reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Generic agents reflect their forwards, since TickAgent can only reach them through delegates
    /// or their plain Tick method.
    /// </summary>
    internal BTBehaviourLibraryT8(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Overload resolution picks this constructor for the typed agent, so it does not reflect
    /// forwards.
    /// </summary>
    internal BTBehaviourLibraryT8(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
    {
    }

    /// <summary>
    /// Leaves the tree without an agent; this is how the nested subtree fields are built and how
    /// this tree can itself be nested, with agent and data supplied on each Tick call.
    /// </summary>
    internal BTBehaviourLibraryT8()
    {
        Core.Init();
    }

    public override Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Stored as the library's context enum but exposed as int; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
    public override float Frequency { get { return 5.00000000f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Both setters also copy the value into lastTicked, so LastTicked reports whichever of an
    /// action or decorator id was assigned last. Node methods assign LastTickedDecorator on the
    /// sender after every decorator tick.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "MOB/GoblinAgressive"; } }
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// Returns the init flag of the TickAgent call in progress, or of the most recent one, since it
    /// is not cleared afterwards.
    /// </summary>
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 284; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// The setter ignores its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }

    /// <summary>
    /// Records which node is executing and, for the three nodes that hold nested subtrees (2, 6 and
    /// 8), exposes that subtree through ActiveReferenceTree. Every other node, including the
    /// decorators wrapping those subtrees, clears it to null. For example, a tick that reaches
    /// Tick6 leaves ActiveReferenceTree pointing at ref6 until the next node is entered.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id)
        {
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
        case 2:
        {
            activeReferenceTree = ref2;
            break;
        }
        default:
        {
            activeReferenceTree = null;
            break;
        }
        }
    }

    /// <summary>
    /// Publishes agent, data and the current time for the duration of one step of the root node,
    /// then clears them. The nodes reach the agent and leaf handlers through sender, not through
    /// this object, so sender must be the tree whose ActiveAgent, ActiveData and TickAgent serve
    /// these nodes.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // Handles a Reset that arrived while the step was running. It runs after tickActive is
        // cleared, so Reset goes ahead rather than deferring again.
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Rewinds every node that has run back to its first child and clears the last-ticked and
    /// context values. If called during a tick, it only raises resetRequest and returns; Tick then
    /// repeats the call once the step completes.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if(tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades through the whole tree. The rst flags stop it from calling ResetAgent
        // for decorators that never started.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one leaf, action or decorator, by id. The id, init flag and parameters are exposed
    /// through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter for the handler
    /// to read during the call. For init the order is: forwarded init delegate, else the typed
    /// agent's Init method; a Failure there ends the call with Failure before any tick runs. The
    /// tick then uses the forwarded tick delegate, else the typed agent's Tick method, else the
    /// generic agent's Tick.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
        // Every case below follows this same pattern with its own delegates and typed methods.
        // Here, a node first ticked with init true calls the walk-random-dir init handler, and a
        // Failure skips the tick entirely.
        case 35:
        {
            if(init)
            {
                if(AIFWalkRandomDir != null)
                {
                    if(AIFWalkRandomDir(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        // The break inside the nested if leaves the whole switch, so the parameter
                        // cleanup after it still runs.
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(ATFWalkRandomDir != null)
            {
                result = ATFWalkRandomDir(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWalkRandomDirAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 27:
        {
            if(init)
            {
                if(AIFStartAnimation != null)
                {
                    if(AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(ATFStartAnimation != null)
            {
                result = ATFStartAnimation(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 24:
        {
            if(init)
            {
                if(AIFSeekTarget != null)
                {
                    if(AIFSeekTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitSeekTargetAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(ATFSeekTarget != null)
            {
                result = ATFSeekTarget(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickSeekTargetAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 11:
        {
            if(init)
            {
                if(AIFEvadeTarget != null)
                {
                    if(AIFEvadeTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitEvadeTargetAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(ATFEvadeTarget != null)
            {
                result = ATFEvadeTarget(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickEvadeTargetAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 34:
        {
            if(init)
            {
                if(AIFWait != null)
                {
                    if(AIFWait(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWaitAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(ATFWait != null)
            {
                result = ATFWait(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWaitAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 29:
        {
            if(init)
            {
                if(AIFStop != null)
                {
                    if(AIFStop(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStopAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(ATFStop != null)
            {
                result = ATFStop(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStopAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // Decorator ids use the same dispatch as actions. For example, Tick1 calls this with id 59
        // and a float parameter of 10, so during the call a WhileTargetNotInRange handler reads
        // ActiveFloatParameter as 10.
        case 37:
        {
            if(init)
            {
                if(DIFDuration != null)
                {
                    if(DIFDuration(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDurationDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(DTFDuration != null)
            {
                result = DTFDuration(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDurationDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 59:
        {
            if(init)
            {
                if(DIFWhileTargetNotInRange != null)
                {
                    if(DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(DTFWhileTargetNotInRange != null)
            {
                result = DTFWhileTargetNotInRange(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetNotInRangeDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 54:
        {
            if(init)
            {
                if(DIFWhileTargetInRange != null)
                {
                    if(DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(DTFWhileTargetInRange != null)
            {
                result = DTFWhileTargetInRange(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetInRangeDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 47:
        {
            if(init)
            {
                if(DIFWhileHealth != null)
                {
                    if(DIFWhileHealth(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileHealthDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(DTFWhileHealth != null)
            {
                result = DTFWhileHealth(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileHealthDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 50:
        {
            if(init)
            {
                if(DIFWhileNotHealth != null)
                {
                    if(DIFWhileNotHealth(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(DTFWhileNotHealth != null)
            {
                result = DTFWhileNotHealth(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileNotHealthDecorator(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        case 3:
        {
            if(init)
            {
                if(AIFAttack != null)
                {
                    if(AIFAttack(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
                {
                    if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAttackAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }

            if(ATFAttack != null)
            {
                result = ATFAttack(sender);
            }
            else if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAttackAction(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // An id outside the twelve handled here is logged and reported as Failure, which the
        // calling decorator node treats like a decorator that stopped holding.
        default:
        {
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        }

        // Clears the per-call values so properties read between calls show no leaf in progress: id
        // -1, an empty string and 0.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.00000000f;
        return result;
    }

    /// <summary>
    /// Resets one leaf by id. A forwarded reset delegate, if set, replaces all other handling and
    /// only clears activeID. Otherwise the typed agent's reset method runs, and control then jumps
    /// to default so the generic agent's Reset also runs and all three per-call values are cleared.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
        case 35:
        {
            if(ARFWalkRandomDir != null)
            {
                ARFWalkRandomDir(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWalkRandomDirAction(sender);
            }

            // Reached whether or not the agent is the typed one, so the generic Reset runs in both
            // cases when no reset delegate is set.
            goto default;
        }
        case 27:
        {
            if(ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender);
            }

            goto default;
        }
        case 24:
        {
            if(ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetSeekTargetAction(sender);
            }

            goto default;
        }
        case 11:
        {
            if(ARFEvadeTarget != null)
            {
                ARFEvadeTarget(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetEvadeTargetAction(sender);
            }

            goto default;
        }
        case 34:
        {
            if(ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWaitAction(sender);
            }

            goto default;
        }
        case 29:
        {
            if(ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStopAction(sender);
            }

            goto default;
        }
        case 37:
        {
            if(DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDurationDecorator(sender);
            }

            goto default;
        }
        case 59:
        {
            if(DRFWhileTargetNotInRange != null)
            {
                DRFWhileTargetNotInRange(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetNotInRangeDecorator(sender);
            }

            goto default;
        }
        case 54:
        {
            if(DRFWhileTargetInRange != null)
            {
                DRFWhileTargetInRange(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetInRangeDecorator(sender);
            }

            goto default;
        }
        case 47:
        {
            if(DRFWhileHealth != null)
            {
                DRFWhileHealth(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileHealthDecorator(sender);
            }

            goto default;
        }
        case 50:
        {
            if(DRFWhileNotHealth != null)
            {
                DRFWhileNotHealth(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileNotHealthDecorator(sender);
            }

            goto default;
        }
        case 3:
        {
            if(ARFAttack != null)
            {
                ARFAttack(sender);
                activeID = -1;
                break;
            }

            if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
            {
                (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAttackAction(sender);
            }

            goto default;
        }
        // Unknown ids land here too. Unlike TickAgent, no error is logged; the generic agent is
        // simply reset.
        default:
        {
            sender.ActiveAgent.Reset(sender);
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0.00000000f;
            break;
        }
        }
    }

    /// <summary>
    /// Stores an init handler under the id's slot and returns true. Ids this tree does not dispatch
    /// return false and change nothing. Passing null empties the slot so TickAgent falls back to
    /// the typed agent again.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
        case 35:
        {
            AIFWalkRandomDir = init;
            break;
        }
        case 27:
        {
            AIFStartAnimation = init;
            break;
        }
        case 24:
        {
            AIFSeekTarget = init;
            break;
        }
        case 11:
        {
            AIFEvadeTarget = init;
            break;
        }
        case 34:
        {
            AIFWait = init;
            break;
        }
        case 29:
        {
            AIFStop = init;
            break;
        }
        case 37:
        {
            DIFDuration = init;
            break;
        }
        case 59:
        {
            DIFWhileTargetNotInRange = init;
            break;
        }
        case 54:
        {
            DIFWhileTargetInRange = init;
            break;
        }
        case 47:
        {
            DIFWhileHealth = init;
            break;
        }
        case 50:
        {
            DIFWhileNotHealth = init;
            break;
        }
        case 3:
        {
            AIFAttack = init;
            break;
        }
        default:
        {
            return false;
        }
        }

        return true;
    }

    /// <summary>
    /// Same id-to-slot mapping as SetInitForward, for the handler TickAgent calls on every tick of
    /// that id.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
        case 35:
        {
            ATFWalkRandomDir = tick;
            break;
        }
        case 27:
        {
            ATFStartAnimation = tick;
            break;
        }
        case 24:
        {
            ATFSeekTarget = tick;
            break;
        }
        case 11:
        {
            ATFEvadeTarget = tick;
            break;
        }
        case 34:
        {
            ATFWait = tick;
            break;
        }
        case 29:
        {
            ATFStop = tick;
            break;
        }
        case 37:
        {
            DTFDuration = tick;
            break;
        }
        case 59:
        {
            DTFWhileTargetNotInRange = tick;
            break;
        }
        case 54:
        {
            DTFWhileTargetInRange = tick;
            break;
        }
        case 47:
        {
            DTFWhileHealth = tick;
            break;
        }
        case 50:
        {
            DTFWhileNotHealth = tick;
            break;
        }
        case 3:
        {
            ATFAttack = tick;
            break;
        }
        default:
        {
            return false;
        }
        }

        return true;
    }

    /// <summary>
    /// Same id-to-slot mapping again, for the handler ResetAgent calls in place of the agent's own
    /// reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
        case 35:
        {
            ARFWalkRandomDir = reset;
            break;
        }
        case 27:
        {
            ARFStartAnimation = reset;
            break;
        }
        case 24:
        {
            ARFSeekTarget = reset;
            break;
        }
        case 11:
        {
            ARFEvadeTarget = reset;
            break;
        }
        case 34:
        {
            ARFWait = reset;
            break;
        }
        case 29:
        {
            ARFStop = reset;
            break;
        }
        case 37:
        {
            DRFDuration = reset;
            break;
        }
        case 59:
        {
            DRFWhileTargetNotInRange = reset;
            break;
        }
        case 54:
        {
            DRFWhileTargetInRange = reset;
            break;
        }
        case 47:
        {
            DRFWhileHealth = reset;
            break;
        }
        case 50:
        {
            DRFWhileNotHealth = reset;
            break;
        }
        case 3:
        {
            ARFAttack = reset;
            break;
        }
        default:
        {
            return false;
        }
        }

        return true;
    }

    /// <summary>
    /// Pairs each of the twelve ids handled by TickAgent with a name and passes both, with the
    /// target, to the base overload. A null target is ignored.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target != null)
        {
            ReflectForwards(target, 35, "WalkRandomDirAction");
            ReflectForwards(target, 27, "StartAnimationAction");
            ReflectForwards(target, 24, "SeekTargetAction");
            ReflectForwards(target, 11, "EvadeTargetAction");
            ReflectForwards(target, 34, "WaitAction");
            ReflectForwards(target, 29, "StopAction");
            ReflectForwards(target, 37, "DurationDecorator");
            ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 47, "WhileHealthDecorator");
            ReflectForwards(target, 50, "WhileNotHealthDecorator");
            ReflectForwards(target, 3, "AttackAction");
        }
    }

    /// <summary>
    /// Passes every one of the 36 stored forwards, by reference, to Resources.ClearDelegate
    /// together with target, so each field can be replaced in place.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DIFWhileHealth, target);
        Resources.ClearDelegate(ref DTFWhileHealth, target);
        Resources.ClearDelegate(ref DRFWhileHealth, target);
        Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref DRFWhileNotHealth, target);
    }

    /// <summary>
    /// Root sequence node. Each call ticks only the child at idx0. A child's Success advances idx0
    /// but still returns Running, so the next child starts on the following Tick, not in the same
    /// call. For example, if decorator 59 fails on the first tick, Tick1 returns Success, idx0
    /// becomes 1 and the root returns Running; the next Tick runs Tick3.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch(idx0)
        {
        case 0:
        {
            result = Tick1(sender);
            break;
        }
        case 1:
        {
            result = Tick3(sender);
            break;
        }
        // An idx0 outside 0 and 1 rewinds the sequence and counts as finished.
        default:
        {
            Reset0(sender);
            return BehaveResult.Success;
        }
        }

        switch(result)
        {
        case BehaveResult.Success:
        {
            idx0++;

            // After both children have succeeded, idx0 reaches 2 and the sequence rewinds itself
            // before returning Success.
            if(idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }

            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            // A failing child rewinds the whole sequence, so the next Tick starts again at Tick1.
            Reset0(sender);
            return BehaveResult.Failure;
        }
        }

        // Running from the child keeps idx0, so the same child resumes next time.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds the sequence and cascades to both children. Each child is guarded by its own rst
    /// flag, so a child never entered is not reset.
    /// </summary>
    void Reset0(Tree sender)
    {
        if(!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node around subtree ref2. It ticks decorator 59 with a float parameter of 10, then
    /// acts on the result. On Success, it ticks the child once and passes the child's Success or
    /// Failure up. On Failure, it resets and reports Success, so the decorator stopping ends this
    /// step of the root sequence without failing it. On Running, it ticks the child but reports
    /// Running whatever the child returns.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(59, init1, sender, string.Empty, 10.00000000f);
        // Recorded on the sender, whose setter also updates its LastTicked value.
        sender.LastTickedDecorator = 59;
        switch(result)
        {
        case BehaveResult.Success:
        {
            switch(Tick2(sender))
            {
            case BehaveResult.Success:
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset1(sender);
                return BehaveResult.Failure;
            }
            }

            // Cleared only after a tick that keeps running, so the next call to TickAgent for id
            // 59 skips its init handler until Reset1 sets the flag again.
            init1 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            // Reset1 clears init1, calls ResetAgent for id 59 and resets the child before the
            // Success is returned.
            Reset1(sender);
            return BehaveResult.Success;
        }
        default:
        {
            // While the decorator keeps running, a finished child has already reset itself inside
            // Tick2, so it starts from scratch on the next tick; the child's own result is not
            // passed up.
            switch(Tick2(sender))
            {
            case BehaveResult.Success:
            {
                Reset2(sender);
                break;
            }
            case BehaveResult.Failure:
            {
                goto case BehaveResult.Success;
            }
            }

            init1 = false;
            return BehaveResult.Running;
        }
        }
    }

    /// <summary>
    /// Reset order: restore the init flag, reset decorator 59 through the sender using the same
    /// parameter it was ticked with, then reset the child subtree.
    /// </summary>
    void Reset1(Tree sender)
    {
        if(!rst1)
        {
            return;
        }

        init1 = true;
        sender.ResetAgent(59, sender, string.Empty, 10.00000000f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Runs one step of subtree ref2 with the sender's current agent and data. On Success or
    /// Failure it resets the subtree before passing the result up, so the next call starts it
    /// afresh.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // ref2.Tick sets and later clears its own agent and data fields; the sender's values are
        // only read here.
        BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
        case BehaveResult.Success:
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure:
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Only resets ref2 if it was ticked since its last reset. Reset uses the sender's current
    /// agent and data, which are null outside the sender's Tick or Reset.
    /// </summary>
    void Reset2(Tree sender)
    {
        if(!rst2)
        {
            return;
        }

        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }

    /// <summary>
    /// Same decorator logic as Tick1, but for decorator 54 around the inner sequence of node 4. A
    /// Failure from decorator 54 resets this node and counts as Success, which completes the root
    /// sequence.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(54, init3, sender, string.Empty, 10.00000000f);
        sender.LastTickedDecorator = 54;
        switch(result)
        {
        case BehaveResult.Success:
        {
            switch(Tick4(sender))
            {
            case BehaveResult.Success:
            {
                Reset3(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset3(sender);
                return BehaveResult.Failure;
            }
            }

            // From here on, TickAgent for id 54 skips its init handler until Reset3 runs.
            init3 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        default:
        {
            switch(Tick4(sender))
            {
            case BehaveResult.Success:
            {
                // Rewinds the inner sequence after it finishes while decorator 54 is still
                // running, so it starts again at Tick5 on the next tick.
                Reset4(sender);
                break;
            }
            case BehaveResult.Failure:
            {
                goto case BehaveResult.Success;
            }
            }

            init3 = false;
            return BehaveResult.Running;
        }
        }
    }

    /// <summary>
    /// Resets decorator 54 with its parameter of 10, then rewinds the inner sequence below it.
    /// </summary>
    void Reset3(Tree sender)
    {
        if(!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent(54, sender, string.Empty, 10.00000000f);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Inner sequence with the same stepping rules as Tick0: child 0 is Tick5, child 1 is Tick7. A
    /// success of Tick5 returns Running and moves to Tick7 on the next tick.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch(idx4)
        {
        case 0:
        {
            result = Tick5(sender);
            break;
        }
        case 1:
        {
            result = Tick7(sender);
            break;
        }
        default:
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        }

        switch(result)
        {
        case BehaveResult.Success:
        {
            idx4++;

            // Both children have succeeded once idx4 reaches 2, so the sequence rewinds and
            // reports Success.
            if(idx4 >= 2)
            {
                Reset4(sender);
                return BehaveResult.Success;
            }

            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds idx4 to 0 and resets both children if they have run.
    /// </summary>
    void Reset4(Tree sender)
    {
        if(!rst4)
        {
            return;
        }

        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }

    /// <summary>
    /// Decorator node around subtree ref6. It uses decorator 47 with a float parameter of 0.2, and
    /// its Success, Failure and Running handling matches Tick1. A Failure of decorator 47 counts as
    /// Success, moving the inner sequence on to Tick7.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(47, init5, sender, string.Empty, 0.20000000f);
        sender.LastTickedDecorator = 47;
        switch(result)
        {
        case BehaveResult.Success:
        {
            switch(Tick6(sender))
            {
            case BehaveResult.Success:
            {
                Reset5(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset5(sender);
                return BehaveResult.Failure;
            }
            }

            // Marks the first tick of decorator 47 as done, so later calls skip its init handler
            // until Reset5.
            init5 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        default:
        {
            switch(Tick6(sender))
            {
            case BehaveResult.Success:
            {
                // A child that ends while decorator 47 is still running has already reset itself
                // in Tick6; the node keeps reporting Running.
                Reset6(sender);
                break;
            }
            case BehaveResult.Failure:
            {
                goto case BehaveResult.Success;
            }
            }

            init5 = false;
            return BehaveResult.Running;
        }
        }
    }

    /// <summary>
    /// Restores init5, resets decorator 47 with parameter 0.2, then resets subtree ref6.
    /// </summary>
    void Reset5(Tree sender)
    {
        if(!rst5)
        {
            return;
        }

        init5 = true;
        sender.ResetAgent(47, sender, string.Empty, 0.20000000f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Runs one step of subtree ref6 and resets it when it finishes, passing Success or Failure up
    /// to Tick5.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
        case BehaveResult.Success:
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure:
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref6 only if it has run since its last reset.
    /// </summary>
    void Reset6(Tree sender)
    {
        if(!rst6)
        {
            return;
        }

        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    /// <summary>
    /// Decorator node around subtree ref8. It uses decorator 50 with a float parameter of 0.2 and
    /// handles results as in Tick1. A Failure of decorator 50 counts as Success, completing the
    /// inner sequence.
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(50, init7, sender, string.Empty, 0.20000000f);
        sender.LastTickedDecorator = 50;
        switch(result)
        {
        case BehaveResult.Success:
        {
            switch(Tick8(sender))
            {
            case BehaveResult.Success:
            {
                Reset7(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset7(sender);
                return BehaveResult.Failure;
            }
            }

            // Marks the first tick of decorator 50 as done until Reset7 restores it.
            init7 = false;
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        default:
        {
            switch(Tick8(sender))
            {
            case BehaveResult.Success:
            {
                // While decorator 50 keeps running, a finished ref8 restarts on the next tick and
                // the node still reports Running.
                Reset8(sender);
                break;
            }
            case BehaveResult.Failure:
            {
                goto case BehaveResult.Success;
            }
            }

            init7 = false;
            return BehaveResult.Running;
        }
        }
    }

    /// <summary>
    /// Restores init7, resets decorator 50 with parameter 0.2, then resets subtree ref8.
    /// </summary>
    void Reset7(Tree sender)
    {
        if(!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent(50, sender, string.Empty, 0.20000000f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Runs one step of subtree ref8 and resets it when it finishes, passing Success or Failure up
    /// to Tick7.
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
        case BehaveResult.Success:
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure:
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref8 only if it has run since its last reset, using the sender's current agent and
    /// data.
    /// </summary>
    void Reset8(Tree sender)
    {
        if(!rst8)
        {
            return;
        }

        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }
}

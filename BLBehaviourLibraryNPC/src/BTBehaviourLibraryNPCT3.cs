/*
 * Runs a fixed behaviour tree built as a sequence of three steps: the Stop action (id 13), then
 * one of six StartAnimation variants (id 12) chosen by the agent's priority selection, then the
 * Attack action (id 3). Tick and Reset wrap the node methods Tick0 to Tick9 and Reset0 to Reset9,
 * and expose the agent and data only for the length of the call. Each node keeps its own index,
 * init and rst fields across ticks, so a Running action resumes on the next tick. Leaf actions go
 * through sender.TickAgent and ResetAgent, which call the forwards registered for the action id or
 * fall back to the agent's own Tick and Reset.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryNPCT3 : Tree
{
    /// <summary>
    /// Id of the node method entered most recently: 0 for the root sequence, 1 to 9 for the nodes
    /// under it. SetActiveComponent writes it, and it stays -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;

    private float activeFloatParameter;

    /// <summary>
    /// Action id being dispatched by TickAgent or ResetAgent. Every path through both methods puts
    /// it back to -1, so outside those calls it reads -1.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// activeAgent and activeData are set only while Tick or Reset runs; both methods null them
    /// again before returning.
    /// </summary>
    private IAgent activeAgent;

    private object activeData;

    private string activeStringParameter = string.Empty;

    private Tree activeReferenceTree;

    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds
    /// whichever of the two was written last.
    /// </summary>
    private int lastTicked;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// True only while Tick is inside Tick0. Reset reads it to decide whether to defer itself.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Set when Reset is called during a tick. Tick runs the deferred Reset once Tick0 has returned
    /// and tickActive is false again.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, exposed as TickInit. Unlike
    /// activeID, it is not cleared afterwards.
    /// </summary>
    private bool init;

    /// <summary>
    /// init1 to init9 start true so that each node's first pass counts as an init pass. A leaf
    /// turns its flag false only while its action is Running. For init2 the flag decides whether
    /// Tick2 makes a fresh priority selection.
    /// </summary>
    private bool init1 = true;

    private bool init2 = true;

    private bool init3 = true;

    private bool init4 = true;

    private bool init5 = true;

    private bool init6 = true;

    private bool init7 = true;

    private bool init8 = true;

    private bool init9 = true;

    /// <summary>
    /// The nine forward fields hold, for each action id (13 Stop, 12 StartAnimation, 3 Attack), an
    /// init hook, a tick hook and a reset hook. SetInitForward, SetTickForward and SetResetForward
    /// assign them, and TickAgent and ResetAgent call them when they are non-null.
    /// </summary>
    private TickForward AIFStop;

    private TickForward ATFStop;

    private ResetForward ARFStop;

    private TickForward AIFStartAnimation;

    private TickForward ATFStartAnimation;

    private ResetForward ARFStartAnimation;

    private TickForward AIFAttack;

    private TickForward ATFAttack;

    private ResetForward ARFAttack;

    /// <summary>
    /// Position in the root sequence: 0 is Stop, 1 is the priority selector, 2 is Attack. Reset0
    /// sets it back to 0.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Each rst flag records that its node has been ticked since its last reset. Each ResetN acts
    /// only when its flag is set, so a tree reset skips nodes that never ran and never resets a
    /// node twice.
    /// </summary>
    private bool rst0;

    private bool rst1;

    /// <summary>
    /// Component id (3 to 8) of the animation child picked in Tick2. It is 0 after Reset2, meaning
    /// no child is chosen.
    /// </summary>
    private int idx2;

    private bool rst2;

    private bool rst3;

    private bool rst4;

    private bool rst5;

    private bool rst6;

    private bool rst7;

    private bool rst8;

    private bool rst9;

    /// <summary>
    /// Core.Init runs before base.Init binds the agent. With reflectAgent true, the agent itself is
    /// also passed to ReflectForwards as the target.
    /// </summary>
    internal BTBehaviourLibraryNPCT3(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT3(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Runs only Core.Init. No agent is bound and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryNPCT3()
    {
        Core.Init();
    }

    public override Type LibraryActions => typeof(BLBehaviourLibraryNPC.ActionType);

    public override bool TickActive => tickActive;

    /// <summary>
    /// Stored as the library's ContextType and cast on every get and set. Reset puts it back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    public override float Frequency => 1f;

    public override int ActiveID => activeID;

    public override string ActiveStringParameter => activeStringParameter;

    public override float ActiveFloatParameter => activeFloatParameter;

    public override IAgent ActiveAgent => activeAgent;

    public override object ActiveData => activeData;

    public override int LastTicked => lastTicked;

    /// <summary>
    /// The setter also copies the value into lastTicked, so LastTicked then reports this action id.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime => lastTickTime;

    public override string Name => "NPC/AngelGoblinAttack";

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent => activeComponent;

    public override bool TickInit => init;

    public override Tree ActiveReferenceTree => activeReferenceTree;

    public override int DataSize => 67;

    public override bool DebugAvailable => false;

    public override byte[] AssetData => null;

    /// <summary>
    /// The getter always returns true and the setter discards its value.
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
    /// Records the node about to run. activeReferenceTree is cleared on every node entry, and no
    /// method in this class sets it to anything else.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Performs one pass over the tree. A Reset requested while Tick0 runs is applied only after
    /// the per-tick fields are cleared, so node state is not torn down while a node method is still
    /// using it.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Taken before the tree runs, so LastTickTime is the start time of this pass.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// A mid-tick call only records the request. Otherwise Reset0 cascades through every node whose
    /// rst flag is set, calling ResetAgent for the leaf actions that ran, and the context and
    /// last-ticked values are then cleared.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // These fields are written directly rather than through the setters, so lastTicked keeps
        // its value.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Handles one action id. On an init pass the init forward runs first, and a Failure from it
    /// ends the call with Failure before anything is ticked. Next, the tick forward is used if one
    /// is set; if not, the call falls to sender.ActiveAgent.Tick. Example: id 12 with init true, an
    /// init forward that returns Success and no tick forward gives the result of the agent's own
    /// Tick.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Only 13, 12 and 3 are handled. Any other id logs an error and returns Failure.
        int num = id;
        switch (num)
        {
            case 13:
                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                    break;
                }
                // When sender is this tree, ActiveAgent is set only during Tick, so this fallback
                // depends on being reached from inside a Tick.
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 12:
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            default:
                if (num != 3)
                {
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                    break;
                }
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
        }
        // These values are cleared on every path, failures included, so ActiveID reads -1 between
        // dispatches.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Calls the reset forward for the id when one is set. Otherwise, and for any id other than 13,
    /// 12 or 3 (no error is logged here), the agent's own Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int num = id;
        switch (num)
        {
            case 13:
                if (ARFStop != null)
                {
                    ARFStop(sender);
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
            default:
                if (num != 3)
                {
                    break;
                }
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init forward for action 13, 12 or 3 and returns true; any other id returns false
    /// and stores nothing. Passing null clears the slot, after which TickAgent skips the init step
    /// for that id.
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
            default:
                if (id != 3)
                {
                    return false;
                }
                AIFAttack = init;
                break;
        }
        return true;
    }

    /// <summary>
    /// Follows the same id rules for the tick forward. With a null forward, TickAgent falls back to
    /// the agent's Tick.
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
            default:
                if (id != 3)
                {
                    return false;
                }
                ATFAttack = tick;
                break;
        }
        return true;
    }

    /// <summary>
    /// Follows the same id rules for the reset forward. With a null forward, ResetAgent falls back
    /// to the agent's Reset.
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
            default:
                if (id != 3)
                {
                    return false;
                }
                ARFAttack = reset;
                break;
        }
        return true;
    }

    /// <summary>
    /// For a non-null target, passes each of the three action ids with its action name to the base
    /// ReflectForwards. A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 3, "AttackAction");
        }
    }

    /// <summary>
    /// Passes all nine forward fields by reference, together with target, to
    /// Resources.ClearDelegate, covering the init, tick and reset hooks of every action.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
    }

    /// <summary>
    /// Root sequence. Trace: with idx0 at 0, Stop succeeds, idx0 becomes 1 and Tick0 recurses, so
    /// the selector starts in the same pass; if the selector returns Running, the pass ends
    /// Running. On a later pass the selector succeeds, idx0 becomes 2 and the pass ends Running, so
    /// Attack starts only on the following pass. When Attack succeeds, idx0 reaches 3, the tree
    /// resets and Success is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult behaveResult = BehaveResult.Failure;
        switch (idx0)
        {
            case 0:
                behaveResult = Tick1(sender);
                break;
            case 1:
                behaveResult = Tick2(sender);
                break;
            case 2:
                behaveResult = Tick9(sender);
                break;
            // An index of 3 or more resets the sequence and returns Success without ticking any
            // child.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (behaveResult)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 3)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // idx0 - 1 is the child that just succeeded. After Stop (0) the sequence continues
                // at once; after the selector (1) it yields Running. Case 2 is never reached
                // because idx0 of 3 is handled above.
                switch (idx0 - 1)
                {
                    default:
                        return BehaveResult.Running;
                    case 0:
                        return Tick0(sender);
                    case 1:
                        return BehaveResult.Running;
                    case 2:
                        return Tick0(sender);
                }
            // Running, or any other child result, keeps idx0, so the same child is ticked again on
            // the next pass.
            default:
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Acts only if the sequence ran since its last reset. It resets the children in order, and
    /// each child skips itself when its own rst flag is clear.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (rst0)
        {
            idx0 = 0;
            Reset1(sender);
            Reset2(sender);
            Reset9(sender);
            rst0 = false;
        }
    }

    /// <summary>
    /// Leaf for action 13, dispatched through sender.TickAgent with an empty string and a zero
    /// float parameter.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult behaveResult = sender.TickAgent(13, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = 13;
        // init1 stays false only while the action is Running. TickAgent therefore runs the init
        // forward on the first pass, and again after the action finishes or is reset.
        init1 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick1_Success(sender),
            BehaveResult.Failure => Tick1_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    /// <summary>
    /// On either outcome the leaf resets itself, which calls ResetAgent for id 13 and clears rst1,
    /// so a later Reset0 does not reset it a second time.
    /// </summary>
    private BehaveResult Tick1_Success(Tree sender)
    {
        Reset1(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick1_Failure(Tree sender)
    {
        Reset1(sender);
        return BehaveResult.Failure;
    }

    /// <summary>
    /// ResetAgent is called only for a leaf that was ticked; a leaf that never ran is left alone.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (rst1)
        {
            init1 = true;
            sender.ResetAgent(13, sender, string.Empty, 0f);
            rst1 = false;
        }
    }

    /// <summary>
    /// Priority selector. It chooses a child only when init2 is true, that is, on its first pass or
    /// after a reset. While the chosen child is Running, init2 stays false and later passes tick
    /// the same child without asking again.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (init2)
        {
            // The returned value is cast to PriorityType. PriorityOutput1 to PriorityOutput6 map
            // in order to components 3 to 8; for example, PriorityOutput3 selects Tick5 with
            // "swing_left".
            BLBehaviourLibraryNPC.PriorityType priorityType = (BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5);
            switch (priorityType)
            {
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
                    idx2 = 3;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
                    idx2 = 4;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3:
                    idx2 = 5;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4:
                    idx2 = 6;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput5:
                    idx2 = 7;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput6:
                    idx2 = 8;
                    break;
                // This returns Failure without calling Reset2. Tick0 then resets the whole tree,
                // and that reaches Reset2 because rst2 is already set.
                case BLBehaviourLibraryNPC.PriorityType.Unknown:
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        BehaveResult behaveResult = BehaveResult.Failure;
        // An idx2 outside 3 to 8 leaves behaveResult at Failure.
        switch (idx2)
        {
            case 3:
                behaveResult = Tick3(sender);
                break;
            case 4:
                behaveResult = Tick4(sender);
                break;
            case 5:
                behaveResult = Tick5(sender);
                break;
            case 6:
                behaveResult = Tick6(sender);
                break;
            case 7:
                behaveResult = Tick7(sender);
                break;
            case 8:
                behaveResult = Tick8(sender);
                break;
        }
        switch (behaveResult)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                init2 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Clears the selection so the next pass chooses afresh, then resets every animation child;
    /// each child acts only if it was ticked.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (rst2)
        {
            init2 = true;
            idx2 = 0;
            Reset3(sender);
            Reset4(sender);
            Reset5(sender);
            Reset6(sender);
            Reset7(sender);
            Reset8(sender);
            rst2 = false;
        }
    }

    /// <summary>
    /// Animation leaf: action 12 with "shield_blow". Reset3 passes the same string to ResetAgent.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult behaveResult = sender.TickAgent(12, init3, sender, "shield_blow", 0f);
        sender.LastTickedAction = 12;
        init3 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick3_Success(sender),
            BehaveResult.Failure => Tick3_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    private BehaveResult Tick3_Success(Tree sender)
    {
        Reset3(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick3_Failure(Tree sender)
    {
        Reset3(sender);
        return BehaveResult.Failure;
    }

    private void Reset3(Tree sender)
    {
        if (rst3)
        {
            init3 = true;
            sender.ResetAgent(12, sender, "shield_blow", 0f);
            rst3 = false;
        }
    }

    /// <summary>
    /// Animation leaf: action 12 with "swing_right". Reset4 passes the same string to ResetAgent.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult behaveResult = sender.TickAgent(12, init4, sender, "swing_right", 0f);
        sender.LastTickedAction = 12;
        init4 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick4_Success(sender),
            BehaveResult.Failure => Tick4_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    private BehaveResult Tick4_Success(Tree sender)
    {
        Reset4(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick4_Failure(Tree sender)
    {
        Reset4(sender);
        return BehaveResult.Failure;
    }

    private void Reset4(Tree sender)
    {
        if (rst4)
        {
            init4 = true;
            sender.ResetAgent(12, sender, "swing_right", 0f);
            rst4 = false;
        }
    }

    /// <summary>
    /// Animation leaf: action 12 with "swing_left". Reset5 passes the same string to ResetAgent.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult behaveResult = sender.TickAgent(12, init5, sender, "swing_left", 0f);
        sender.LastTickedAction = 12;
        init5 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick5_Success(sender),
            BehaveResult.Failure => Tick5_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    private BehaveResult Tick5_Success(Tree sender)
    {
        Reset5(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick5_Failure(Tree sender)
    {
        Reset5(sender);
        return BehaveResult.Failure;
    }

    private void Reset5(Tree sender)
    {
        if (rst5)
        {
            init5 = true;
            sender.ResetAgent(12, sender, "swing_left", 0f);
            rst5 = false;
        }
    }

    /// <summary>
    /// Animation leaf: action 12 with "swing_down". Reset6 passes the same string to ResetAgent.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult behaveResult = sender.TickAgent(12, init6, sender, "swing_down", 0f);
        sender.LastTickedAction = 12;
        init6 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick6_Success(sender),
            BehaveResult.Failure => Tick6_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    private BehaveResult Tick6_Success(Tree sender)
    {
        Reset6(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick6_Failure(Tree sender)
    {
        Reset6(sender);
        return BehaveResult.Failure;
    }

    private void Reset6(Tree sender)
    {
        if (rst6)
        {
            init6 = true;
            sender.ResetAgent(12, sender, "swing_down", 0f);
            rst6 = false;
        }
    }

    /// <summary>
    /// Animation leaf: action 12 with "jump_blow". Reset7 passes the same string to ResetAgent.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult behaveResult = sender.TickAgent(12, init7, sender, "jump_blow", 0f);
        sender.LastTickedAction = 12;
        init7 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick7_Success(sender),
            BehaveResult.Failure => Tick7_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    private BehaveResult Tick7_Success(Tree sender)
    {
        Reset7(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick7_Failure(Tree sender)
    {
        Reset7(sender);
        return BehaveResult.Failure;
    }

    private void Reset7(Tree sender)
    {
        if (rst7)
        {
            init7 = true;
            sender.ResetAgent(12, sender, "jump_blow", 0f);
            rst7 = false;
        }
    }

    /// <summary>
    /// Animation leaf: action 12 with "below_high_swing". Reset8 passes the same string to
    /// ResetAgent.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult behaveResult = sender.TickAgent(12, init8, sender, "below_high_swing", 0f);
        sender.LastTickedAction = 12;
        init8 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick8_Success(sender),
            BehaveResult.Failure => Tick8_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    private BehaveResult Tick8_Success(Tree sender)
    {
        Reset8(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick8_Failure(Tree sender)
    {
        Reset8(sender);
        return BehaveResult.Failure;
    }

    private void Reset8(Tree sender)
    {
        if (rst8)
        {
            init8 = true;
            sender.ResetAgent(12, sender, "below_high_swing", 0f);
            rst8 = false;
        }
    }

    /// <summary>
    /// Attack leaf (action 3), the last step of the sequence. Its Success is what lets Tick0
    /// complete and reset the tree.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult behaveResult = sender.TickAgent(3, init9, sender, string.Empty, 0f);
        sender.LastTickedAction = 3;
        init9 = (behaveResult == BehaveResult.Running) ? false : true;
        return behaveResult switch
        {
            BehaveResult.Success => Tick9_Success(sender),
            BehaveResult.Failure => Tick9_Failure(sender),
            _ => BehaveResult.Running,
        };
    }

    private BehaveResult Tick9_Success(Tree sender)
    {
        Reset9(sender);
        return BehaveResult.Success;
    }

    private BehaveResult Tick9_Failure(Tree sender)
    {
        Reset9(sender);
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Last reset in the Reset0 cascade. It calls ResetAgent for id 3 only if Attack was ticked
    /// since its last reset.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (rst9)
        {
            init9 = true;
            sender.ResetAgent(3, sender, string.Empty, 0f);
            rst9 = false;
        }
    }
}

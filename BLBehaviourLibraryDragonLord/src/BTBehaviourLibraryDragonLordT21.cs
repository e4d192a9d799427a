/*
 * Runs one fixed behaviour tree as a Behave.Runtime Tree: Tick stores the agent and data, walks
 * the node methods from Tick0 down, clears them again and then runs any reset that was asked for
 * mid-tick. The root is a two-step sequence. Its first step is decorator 35 over a referenced
 * subtree. Its second step is decorator 34 over an inner three-step sequence: action 7, then
 * decorator 34 over a priority selector of four referenced subtrees, then decorator 35 over one
 * more subtree. Leaf actions and decorators run through sender.TickAgent and sender.ResetAgent,
 * which dispatch by id to registered forward delegates or fall back to the agent, while idx, init
 * and rst fields carry progress and reset bookkeeping from one tick to the next.
 */
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT21 : Behave.Runtime.Tree {
    /// <summary>
    /// Per-tick context: agent, data and time are set by Tick and Reset and cleared when they
    /// return, tickActive marks that Tick0 is running, and resetRequest records a Reset that
    /// arrived during a tick so Tick can run it afterwards.
    /// </summary>
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    private bool tickActive;
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// Three delegate slots per forwarded id, for ten ids. TickAgent calls the first of each triple
    /// only when init is true and the second on every tick. ResetAgent calls the ResetForward. A
    /// null slot makes the dispatch fall back to the agent.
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
    private TickForward AIFTeleportToTarget;
    private TickForward ATFTeleportToTarget;
    private ResetForward ARFTeleportToTarget;
    private TickForward AIFAttackWizard;
    private TickForward ATFAttackWizard;
    private ResetForward ARFAttackWizard;
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    /// <summary>
    /// The idx fields hold the current child position of the two sequence nodes (0 and 4) and of
    /// the selector (6). Each rst flag is set when its node ticks and cleared by its Reset, so a
    /// Reset on a node that hasn't run since its last reset does nothing.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool rst5;
    private int idx6;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;

    /// <summary>
    /// Sets the same defaults as the field initializers, then runs Core.Init and Init with the
    /// agent. With reflectAgent true it also runs ReflectForwards on the agent, which returns at
    /// once for a null agent.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT21(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        init1 = true;
        init3 = true;
        init5 = true;
        init6 = true;
        init9 = true;
        init13 = true;
        Core.Init();
        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection on.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT21(Behave.Runtime.IAgent agent) : this(agent, true) {
    }

    /// <summary>
    /// Decorator and action nodes with an init flag pass it to TickAgent. The flag goes false while
    /// the node is Running and back to true on reset, so only the first tick of a run counts as
    /// init.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    private bool init1 = true;
    /// <summary>
    /// Referenced subtrees ticked by the reference nodes. ref8, ref11 and ref12 are three separate
    /// instances of the same type, so each keeps its own running state.
    /// </summary>
    private BTBehaviourLibraryDragonLordT20 ref2 = new BTBehaviourLibraryDragonLordT20();
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private BTBehaviourLibraryDragonLordT18 ref7 = new BTBehaviourLibraryDragonLordT18();
    private BTBehaviourLibraryDragonLordT16 ref8 = new BTBehaviourLibraryDragonLordT16();
    private bool init9 = true;
    private BTBehaviourLibraryDragonLordT19 ref10 = new BTBehaviourLibraryDragonLordT19();
    private BTBehaviourLibraryDragonLordT16 ref11 = new BTBehaviourLibraryDragonLordT16();
    private BTBehaviourLibraryDragonLordT16 ref12 = new BTBehaviourLibraryDragonLordT16();
    private bool init13 = true;

    /// <summary>
    /// Only runs Core.Init. Init and forward reflection are left out, so no agent is bound and no
    /// forwards are set here.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT21() {
        Core.Init();
    }

    /// <summary>
    /// The action enum this tree's action ids belong to.
    /// </summary>
    public override System.Type LibraryActions => typeof(BLBehaviourLibraryDragonLord.ActionType);

    public override bool TickActive => tickActive;

    public override int ActiveContext {
        get => (int)activeContext;
        set => activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
    }

    /// <summary>
    /// A fixed rate reported to the runtime. This class never reads it itself.
    /// </summary>
    public override float Frequency => 5f;

    public override int ActiveID => activeID;

    public override string ActiveStringParameter => activeStringParameter;

    public override float ActiveFloatParameter => activeFloatParameter;

    public override IAgent ActiveAgent => activeAgent;

    public override object ActiveData => activeData;

    public override int LastTicked => lastTicked;

    /// <summary>
    /// Setting either last-ticked property also copies the id into lastTicked, so LastTicked
    /// reports whichever of action or decorator was set most recently.
    /// </summary>
    public override int LastTickedAction {
        get => (int)lastTickedAction;
        set {
            lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator {
        get => (int)lastTickedDecorator;
        set {
            lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime => lastTickTime;

    public override string Name => "MATI/WanderMain";

    public override string ToString() => Name;

    public override int ActiveComponent => activeComponent;

    public override bool TickInit => init;

    public override Tree ActiveReferenceTree => activeReferenceTree;

    /// <summary>
    /// A fixed size reported to the runtime. It is not used in this class.
    /// </summary>
    public override int DataSize => 456;

    public override bool DebugAvailable => false;

    public override byte[] AssetData => null;

    /// <summary>
    /// Always reports true. The setter discards the value.
    /// </summary>
    public override bool Plugged {
        get => true;
        set {
        }
    }

    /// <summary>
    /// Records the node being ticked. For the six reference nodes (2, 7, 8, 10, 11, 12) it also
    /// exposes that node's subtree as ActiveReferenceTree. Any other id clears the subtree to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
        case 2:
            activeReferenceTree = ref2;
            break;
        case 7:
            activeReferenceTree = ref7;
            break;
        case 8:
            activeReferenceTree = ref8;
            break;
        case 10:
            activeReferenceTree = ref10;
            break;
        case 11:
            activeReferenceTree = ref11;
            break;
        case 12:
            activeReferenceTree = ref12;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Agent and data are only set for the length of Tick0, which reads them back through sender
    /// when the sender is this tree. tickActive is cleared before the deferred reset so that Reset
    /// does the work instead of deferring again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult behaveResult = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset issued while Tick0 ran, for example from a delegate, is applied here after the
        // tick, using this call's agent and data.
        if (resetRequest)
            Reset(agent, sender, data);
        return behaveResult;
    }

    /// <summary>
    /// Resets during a tick are only flagged. Otherwise it binds the agent and data for Reset0,
    /// which resets all nodes that ran, then clears the last ticked action, the last ticked
    /// decorator and the context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
        }
        else {
            resetRequest = false;
            activeAgent = agent;
            activeData = data;
            Reset0(sender);
            activeData = null;
            activeAgent = null;
            lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
        }
    }

    /// <summary>
    /// Dispatches one leaf by id on behalf of a node method. The id, string and float parameter are
    /// exposed through the Active properties only for the length of this call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult behaveResult = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 4:
            // Init pattern for every case: with init true, a registered init delegate runs first,
            // and a Failure from it ends the call without the tick delegate. Otherwise the tick
            // delegate's result is returned, or the agent's own Tick when no tick delegate is set.
            if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (ATFAttackWizard != null)
                behaveResult = ATFAttackWizard(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 7:
            if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (ATFDragonSeekTarget != null)
                behaveResult = ATFDragonSeekTarget(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 35:
            if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (DTFWhileTargetNotInRange != null)
                behaveResult = DTFWhileTargetNotInRange(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 34:
            if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (DTFWhileTargetInRange != null)
                behaveResult = DTFWhileTargetInRange(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 11:
            if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (ATFFlyRandomDir != null)
                behaveResult = ATFFlyRandomDir(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 17:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (ATFStartAnimation != null)
                behaveResult = ATFStartAnimation(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 18:
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (ATFStop != null)
                behaveResult = ATFStop(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 20:
            if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (ATFTeleportToTarget != null)
                behaveResult = ATFTeleportToTarget(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 21:
            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (ATFWait != null)
                behaveResult = ATFWait(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        case 24:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                behaveResult = BehaveResult.Failure;
            else if (DTFDuration != null)
                behaveResult = DTFDuration(sender);
            else
                behaveResult = sender.ActiveAgent.Tick(sender);
            break;
        // An id with no case is logged and fails, so a node id that isn't among these ten stops
        // its branch with Failure.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            behaveResult = BehaveResult.Failure;
            break;
        }
        // The Active properties go back to -1, empty and 0, so code outside the dispatch sees no
        // active leaf.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return behaveResult;
    }

    /// <summary>
    /// Reset counterpart of TickAgent: it uses the id's reset delegate if one is registered, and
    /// otherwise falls through to the agent's Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 4:
            // Delegate path for every case: after the delegate, only activeID is cleared before
            // returning, so the string and float parameter stay as they were passed.
            if (ARFAttackWizard != null) {
                ARFAttackWizard(sender);
                activeID = -1;
                return;
            }
            break;
        case 7:
            if (ARFDragonSeekTarget != null) {
                ARFDragonSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 35:
            if (DRFWhileTargetNotInRange != null) {
                DRFWhileTargetNotInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 34:
            if (DRFWhileTargetInRange != null) {
                DRFWhileTargetInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 11:
            if (ARFFlyRandomDir != null) {
                ARFFlyRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case 17:
            if (ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 18:
            if (ARFStop != null) {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 20:
            if (ARFTeleportToTarget != null) {
                ARFTeleportToTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 21:
            if (ARFWait != null) {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 24:
            if (DRFDuration != null) {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached for ids without a reset delegate, and also for ids with no case at all, which
        // unlike in TickAgent are not logged.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores the init delegate for one of the ten known ids and returns true. Any other id is
    /// refused with false. Passing null clears the slot and restores the fallback.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
        case 4:
            AIFAttackWizard = init;
            break;
        case 7:
            AIFDragonSeekTarget = init;
            break;
        case 11:
            AIFFlyRandomDir = init;
            break;
        case 17:
            AIFStartAnimation = init;
            break;
        case 18:
            AIFStop = init;
            break;
        case 20:
            AIFTeleportToTarget = init;
            break;
        case 21:
            AIFWait = init;
            break;
        case 24:
            DIFDuration = init;
            break;
        case 34:
            DIFWhileTargetInRange = init;
            break;
        case 35:
            DIFWhileTargetNotInRange = init;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward, for the delegate TickAgent calls on every tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
        case 4:
            ATFAttackWizard = tick;
            break;
        case 7:
            ATFDragonSeekTarget = tick;
            break;
        case 11:
            ATFFlyRandomDir = tick;
            break;
        case 17:
            ATFStartAnimation = tick;
            break;
        case 18:
            ATFStop = tick;
            break;
        case 20:
            ATFTeleportToTarget = tick;
            break;
        case 21:
            ATFWait = tick;
            break;
        case 24:
            DTFDuration = tick;
            break;
        case 34:
            DTFWhileTargetInRange = tick;
            break;
        case 35:
            DTFWhileTargetNotInRange = tick;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table again, for the delegate ResetAgent calls.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
        case 4:
            ARFAttackWizard = reset;
            break;
        case 7:
            ARFDragonSeekTarget = reset;
            break;
        case 11:
            ARFFlyRandomDir = reset;
            break;
        case 17:
            ARFStartAnimation = reset;
            break;
        case 18:
            ARFStop = reset;
            break;
        case 20:
            ARFTeleportToTarget = reset;
            break;
        case 21:
            ARFWait = reset;
            break;
        case 24:
            DRFDuration = reset;
            break;
        case 34:
            DRFWhileTargetInRange = reset;
            break;
        case 35:
            DRFWhileTargetNotInRange = reset;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// A null target returns early. Otherwise the three-argument overload receives each of the ten
    /// ids paired with a name. The ids match the cases of the Set methods above.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null)
            return;
        ReflectForwards(target, 18, "StopAction");
        ReflectForwards(target, 17, "StartAnimationAction");
        ReflectForwards(target, 21, "WaitAction");
        ReflectForwards(target, 11, "FlyRandomDirAction");
        ReflectForwards(target, 20, "TeleportToTargetAction");
        ReflectForwards(target, 4, "AttackWizardAction");
        ReflectForwards(target, 7, "DragonSeekTargetAction");
        ReflectForwards(target, 24, "DurationDecorator");
        ReflectForwards(target, 35, "WhileTargetNotInRangeDecorator");
        ReflectForwards(target, 34, "WhileTargetInRangeDecorator");
    }

    /// <summary>
    /// Runs Resources.ClearDelegate on all thirty forward fields with the same target, by reference
    /// so the fields themselves can be replaced.
    /// </summary>
    public override void ResetForwards(object target) {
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
        Resources.ClearDelegate<TickForward>(ref AIFTeleportToTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFTeleportToTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
    }

    /// <summary>
    /// Root sequence over Tick1 and Tick3. One child is ticked per call, and idx0 keeps the
    /// position between ticks. Example: Tick1 succeeds, idx0 becomes 1 and the node returns
    /// Running. On the next tick Tick3 succeeds, idx0 becomes 2, which is at least 2, so the node
    /// resets and returns Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult behaveResult;
        switch (idx0) {
        case 0:
            behaveResult = Tick1(sender);
            break;
        case 1:
            behaveResult = Tick3(sender);
            break;
        // An idx0 outside 0 and 1 is treated as a finished sequence.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        // Success from a child that isn't the last one returns Running rather than moving on in
        // the same call. A Failure from either child resets the whole sequence.
        switch (behaveResult) {
        case BehaveResult.Success:
            ++idx0;
            if (idx0 >= 2) {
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
    /// Sets idx0 back to 0 and resets both children. Their own rst guards skip any child that never
    /// ran.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node: decorator 35 with float parameter 20 guards the subtree in Tick2.
    /// LastTickedDecorator is set on the sender after the call, so it holds 35 while the child
    /// runs.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // init1 is true on the first tick of a run and false afterwards, until Reset1.
        BehaveResult behaveResult = sender.TickAgent(35, init1, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 35;
        switch (behaveResult) {
        case BehaveResult.Success:
            // When the decorator succeeds, the child's result decides the node, and a finished
            // child resets the whole decorator node.
            switch (Tick2(sender)) {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                init1 = false;
                return BehaveResult.Running;
            }
        // When the decorator fails, the node counts as done and returns Success, so the root
        // sequence goes on to Tick3 rather than failing.
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;
        // While the decorator is Running, the child is still ticked. If the child finished, it is
        // reset so it starts over next tick, and the node stays Running whatever the child
        // returned.
        default:
            if (Tick2(sender) != BehaveResult.Running)
                Reset2(sender);
            init1 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets init1 back to true and calls ResetAgent with the same id and parameter as the tick, so
    /// the decorator's reset sees the values it was ticked with.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!rst1)
            return;
        init1 = true;
        sender.ResetAgent(35, sender, string.Empty, 20f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Reference node: ticks ref2 with the sender's agent and data, so the subtree works on the
    /// same agent. Success or Failure resets ref2 before returning so its next run starts fresh.
    /// Any other result passes through unchanged.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult behaveResult = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (behaveResult) {
        case BehaveResult.Success:
            Reset2(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        default:
            return behaveResult;
        }
    }

    /// <summary>
    /// Resets ref2 only if Tick2 ran since the last reset.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!rst2)
            return;
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }

    /// <summary>
    /// Same decorator shape as Tick1, but with decorator 34 and the inner sequence Tick4 as child.
    /// A decorator Failure again counts as Success for the root sequence.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult behaveResult = sender.TickAgent(34, init3, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 34;
        switch (behaveResult) {
        case BehaveResult.Success:
            switch (Tick4(sender)) {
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
            if (Tick4(sender) != BehaveResult.Running)
                Reset4(sender);
            init3 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 34 with the parameter 20 used in Tick3, then the inner sequence.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent(34, sender, string.Empty, 20f);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Inner three-step sequence: Tick13, then Tick5, then Tick9, one step per call. Example: idx4
    /// goes 0 to 1 after Tick13 succeeds (Running), 1 to 2 after Tick5 (Running), and 2 to 3 after
    /// Tick9, where 3 reaches the limit and the node resets and succeeds.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult behaveResult;
        switch (idx4) {
        case 0:
            behaveResult = Tick13(sender);
            break;
        case 1:
            behaveResult = Tick5(sender);
            break;
        case 2:
            behaveResult = Tick9(sender);
            break;
        default:
            Reset4(sender);
            return BehaveResult.Success;
        }
        // Any child Failure resets idx4 to 0, so the next run begins again at Tick13.
        switch (behaveResult) {
        case BehaveResult.Success:
            ++idx4;
            if (idx4 >= 3) {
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
    /// Resets the position and all three children. Each child's rst guard skips children that were
    /// never reached.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!rst4)
            return;
        idx4 = 0;
        Reset13(sender);
        Reset5(sender);
        Reset9(sender);
        rst4 = false;
    }

    /// <summary>
    /// Decorator 34 again, here with parameter 8 instead of 20, over the priority selector in
    /// Tick6. A decorator Failure counts as Success, so the sequence moves on to Tick9.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult behaveResult = sender.TickAgent(34, init5, sender, string.Empty, 8f);
        sender.LastTickedDecorator = 34;
        switch (behaveResult) {
        case BehaveResult.Success:
            switch (Tick6(sender)) {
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
            // While the decorator is Running, a finished selector is reset, so its next tick
            // chooses a branch again.
            if (Tick6(sender) != BehaveResult.Running)
                Reset6(sender);
            init5 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 34 with parameter 8, matching Tick5, then the selector.
    /// </summary>
    private void Reset5(Tree sender) {
        if (!rst5)
            return;
        init5 = true;
        sender.ResetAgent(34, sender, string.Empty, 8f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Priority selector: on its init tick it asks the agent to pick a priority from the fixed
    /// array, and maps the result to one of the four reference children. Example: PriorityOutput1
    /// sets idx6 to 11, so Tick11 runs ref11.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        // The choice is made only while init6 is true. After a Running result init6 goes false, so
        // the same child keeps running on later ticks until Reset6.
        if (init6) {
            switch ((BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[12]
            {
        1,
        5,
        0,
        2,
        5,
        0,
        2,
        1,
        5,
        6,
        7,
        8
            })) {
            case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:
                idx6 = 7;
                break;
            case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput4:
                idx6 = 8;
                break;
            case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:
                idx6 = 11;
                break;
            case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput3:
                idx6 = 12;
                break;
            // Unknown and any unmapped priority return Failure before any child is ticked, with
            // init6 still true.
            case BLBehaviourLibraryDragonLord.PriorityType.Unknown:
                return BehaveResult.Failure;
            default:
                return BehaveResult.Failure;
            }
        }
        // If idx6 matches none of the four cases, the result stays Failure.
        BehaveResult behaveResult = BehaveResult.Failure;
        switch (idx6) {
        case 7:
            behaveResult = Tick7(sender);
            break;
        case 8:
            behaveResult = Tick8(sender);
            break;
        case 11:
            behaveResult = Tick11(sender);
            break;
        case 12:
            behaveResult = Tick12(sender);
            break;
        }
        switch (behaveResult) {
        case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        // Only a Running child keeps the selection. Success and Failure reset the selector so the
        // next run picks again.
        case BehaveResult.Running:
            init6 = false;
            return BehaveResult.Running;
        // Any other result is turned into Failure without a reset.
        default:
            return BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Puts the selector back into choosing mode and resets all four children. Only the one that
    /// ran does any work, because of its rst guard.
    /// </summary>
    private void Reset6(Tree sender) {
        if (!rst6)
            return;
        init6 = true;
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset11(sender);
        Reset12(sender);
        rst6 = false;
    }

    /// <summary>
    /// Reference node for ref7, with the same shape as Tick2: finished results reset the subtree,
    /// and Running passes through.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult behaveResult = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (behaveResult) {
        case BehaveResult.Success:
            Reset7(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Failure;
        default:
            return behaveResult;
        }
    }

    /// <summary>
    /// Resets ref7 only if Tick7 ran since the last reset.
    /// </summary>
    private void Reset7(Tree sender) {
        if (!rst7)
            return;
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }

    /// <summary>
    /// Reference node for ref8, the first of the three separate instances of that subtree type.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult behaveResult = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (behaveResult) {
        case BehaveResult.Success:
            Reset8(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;
        default:
            return behaveResult;
        }
    }

    /// <summary>
    /// Resets ref8 only if Tick8 ran since the last reset.
    /// </summary>
    private void Reset8(Tree sender) {
        if (!rst8)
            return;
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

    /// <summary>
    /// Decorator 35 with parameter 8 over the ref10 subtree. A decorator Failure returns Success,
    /// which finishes the inner sequence in Tick4.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult behaveResult = sender.TickAgent(35, init9, sender, string.Empty, 8f);
        sender.LastTickedDecorator = 35;
        switch (behaveResult) {
        case BehaveResult.Success:
            switch (Tick10(sender)) {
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
            // While the decorator is Running, a finished ref10 is reset so it starts over on the
            // next tick.
            if (Tick10(sender) != BehaveResult.Running)
                Reset10(sender);
            init9 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 35 with parameter 8, matching Tick9, then its subtree.
    /// </summary>
    private void Reset9(Tree sender) {
        if (!rst9)
            return;
        init9 = true;
        sender.ResetAgent(35, sender, string.Empty, 8f);
        Reset10(sender);
        rst9 = false;
    }

    /// <summary>
    /// Reference node for ref10: finished results reset the subtree, and Running is returned
    /// unchanged.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult behaveResult = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (behaveResult) {
        case BehaveResult.Success:
            Reset10(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset10(sender);
            return BehaveResult.Failure;
        default:
            return behaveResult;
        }
    }

    /// <summary>
    /// Resets ref10 only if Tick10 ran since the last reset.
    /// </summary>
    private void Reset10(Tree sender) {
        if (!rst10)
            return;
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }

    /// <summary>
    /// Reference node for ref11. Its state is its own and not shared with ref8 or ref12.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult behaveResult = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (behaveResult) {
        case BehaveResult.Success:
            Reset11(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Failure;
        default:
            return behaveResult;
        }
    }

    /// <summary>
    /// Resets ref11 only if Tick11 ran since the last reset.
    /// </summary>
    private void Reset11(Tree sender) {
        if (!rst11)
            return;
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }

    /// <summary>
    /// Reference node for ref12, the third instance of the shared subtree type.
    /// </summary>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult behaveResult = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (behaveResult) {
        case BehaveResult.Success:
            Reset12(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset12(sender);
            return BehaveResult.Failure;
        default:
            return behaveResult;
        }
    }

    /// <summary>
    /// Resets ref12 only if Tick12 ran since the last reset.
    /// </summary>
    private void Reset12(Tree sender) {
        if (!rst12)
            return;
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }

    /// <summary>
    /// Action node: action 7 with parameter 1, first step of the inner sequence. LastTickedAction
    /// is set on the sender after the call.
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult behaveResult = sender.TickAgent(7, init13, sender, string.Empty, 1f);
        sender.LastTickedAction = 7;
        // init13 stays false only while the action is Running. Any finished result makes the next
        // tick an init tick again, even before Reset13 runs.
        init13 = behaveResult != BehaveResult.Running;
        switch (behaveResult) {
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
    /// Sets init13 back to true and calls ResetAgent for action 7 with the same parameter as the
    /// tick.
    /// </summary>
    private void Reset13(Tree sender) {
        if (!rst13)
            return;
        init13 = true;
        sender.ResetAgent(7, sender, string.Empty, 1f);
        rst13 = false;
    }
}

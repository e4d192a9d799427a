/*
 * Runs a fixed behaviour tree for an agent. A root sequence first runs a loop guarded by decorator
 * 30 around the referenced tree BTBehaviourLibraryNPCT30. It then runs a loop guarded by decorator
 * 27 around an inner sequence of two more guarded loops, over BTBehaviourLibraryNPCT26 and
 * BTBehaviourLibraryNPCT28. Each call to Tick walks this node graph from Tick0, where each node is
 * a TickN/ResetN pair sharing rstN, idxN and initN fields on the instance, so a node left Running
 * resumes at the same child on the next tick. Decorators and actions are not evaluated here: they
 * are handed by numeric ID to sender.TickAgent and sender.ResetAgent, and this class's own
 * TickAgent and ResetAgent route each ID to a delegate set through the Set*Forward methods or
 * ReflectForwards, falling back to the agent. A Reset requested while a tick is in progress is
 * deferred until Tick finishes.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Keeps all traversal state in instance fields, so one instance tracks one run of the tree; the
/// three referenced subtrees are separate instances owned by each instance of this class.
/// </summary>
public class BTBehaviourLibraryNPCT24 : Tree {
    //Variables
    private int activeComponent = -1;

    /// <summary>
    /// -1 outside TickAgent and ResetAgent; during those calls it holds the ID being dispatched,
    /// together with the string and float parameters below, so a forward can read them back through
    /// the Active* properties.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data are only set while Tick or Reset runs and are nulled afterwards, so
    /// ActiveAgent and ActiveData read null outside those calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;

    /// <summary>
    /// Set through ActiveContext and put back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
    /// two was written last.
    /// </summary>
    private int lastTicked;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// tickActive is true only while Tick runs Tick0; resetRequest records a Reset that arrived in
    /// that window; init mirrors the init flag of the current TickAgent call and is exposed as
    /// TickInit.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    private bool init;

    //Library Action Forwards
    private TickForward AIFStop;
    /// <summary>
    /// One delegate triple per library ID: the first field of each triple is stored by
    /// SetInitForward, the second by SetTickForward and the third by SetResetForward. Any of them
    /// may be null, in which case TickAgent and ResetAgent fall back to the agent for that step.
    /// </summary>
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
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;

    //Library Decorator Forwards
    private TickForward DIFDuration;
    /// <summary>
    /// Same triple layout for the four decorator IDs.
    /// </summary>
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

    /* ================================================================
    ROOT
    ================================================================ */

    private bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8;
    /// <summary>
    /// idx0 and idx4 are the child positions of the two sequences; rstN is true once node N has
    /// been ticked and not yet reset, which lets ResetN skip nodes that never ran.
    /// </summary>
    private int idx0, idx4;
    /// <summary>
    /// Each initN starts true and is cleared after its loop's first Running result, so the
    /// decorator's init forward runs only on the first tick of each activation; ResetN sets it back
    /// to true.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Referenced subtrees are created eagerly, one per field, and are later ticked and reset with
    /// the sender's agent and data.
    /// </summary>
    private BTBehaviourLibraryNPCT30 ref2 = new BTBehaviourLibraryNPCT30();
    private bool init3 = true;
    private bool init5 = true;
    private BTBehaviourLibraryNPCT26 ref6 = new BTBehaviourLibraryNPCT26();
    private bool init7 = true;
    private BTBehaviourLibraryNPCT28 ref8 = new BTBehaviourLibraryNPCT28();

    //Constructors
    internal BTBehaviourLibraryNPCT24(IAgent agent, bool reflectAgent) {
        // Core.Init runs before Init so the runtime is prepared first; forwards are read from the
        // agent only when reflectAgent is true.
        Core.Init();
        if (resetRequest) {
            resetRequest = false;
        }
        Init(agent);

        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Reflects forwards from the agent by default.
    /// </summary>
    internal BTBehaviourLibraryNPCT24(IAgent agent) : this(agent, true) { }
    internal BTBehaviourLibraryNPCT24() {
        // Runs Core.Init only; Init is not called and no forwards are bound, so every ID falls
        // back to the agent until the Set*Forward methods or ReflectForwards are used.
        Core.Init();
    }

    //Properties
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Casts between int and the library's context enum with no range check.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }

    public override float Frequency { get { return 5; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Besides storing the value, both setters copy it into lastTicked. Tick1, Tick3, Tick5 and
    /// Tick7 write LastTickedDecorator on the sender, which is not necessarily this instance.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "NPC/GoblinAgressive"; } }
    public override string ToString() {
        return Name;
    }
    /// <summary>
    /// -1 until the first tick, then the index of the node last entered through SetActiveComponent.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 281; } }
    /// <summary>
    /// No debug data or asset bytes are offered, and Plugged always reads true while its setter
    /// ignores the value.
    /// </summary>
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set { } }

    //Methods
    private void SetActiveComponent(int id) {
        // Records which node is executing. Only the reference nodes 2, 6 and 8 expose their
        // subtree through ActiveReferenceTree; every other node clears it. Example: Tick6 sets
        // component 6 and the reference to ref6, and the next call, such as SetActiveComponent(7),
        // sets it back to null.
        activeComponent = id;
        switch (id) {
            case 6:
                activeReferenceTree = ref6;
                break;
            case 2:
                activeReferenceTree = ref2;
                break;
            case 8:
                activeReferenceTree = ref8;
                break;
            default:
                activeReferenceTree = null;
                break;

        }
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {

        // Agent and data are published for the duration of Tick0 so nested calls can read them
        // back; tickActive makes any Reset issued meanwhile be deferred.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // Tick0 starts at the root sequence, which resumes wherever idx0 and the loop states were
        // left.
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset that arrived during Tick0 only set resetRequest; it is carried out here, after
        // tickActive is false, so Reset does not defer it again. The result of Tick0 is still
        // returned unchanged.
        if (resetRequest) {
            Reset(agent, sender, data);
        }

        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data) {

        // Resetting while Tick0 is on the stack would clear state the ticking nodes are using, so
        // the request is stored and Tick replays it when it finishes.
        if (tickActive) { resetRequest = true; return; } else { resetRequest = false; }
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades through every node ticked since its last reset, including the referenced
        // subtrees and the decorator resets sent through the sender.
        Reset0(sender);
        activeData = null;
        activeAgent = null;

        // After the node state, the last-ticked values and the context go back to Unknown.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /*TICK AGENT*/
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {

        // Each known ID is dispatched in three steps. On the first tick (init true), the init
        // forward runs, and a Failure from it ends the call with Failure. Then a tick forward, if
        // set, gives the result; otherwise the sender's agent ticks itself. Example: id 30 with
        // init true, an init forward returning Success and a tick forward returning Running yields
        // Running.
        BehaveResult result = BehaveResult.Success;
        // The ID and parameters stay in fields while the forward runs so it can read them through
        // ActiveID, ActiveStringParameter and ActiveFloatParameter.
        activeID = id; this.init = init;
        activeStringParameter = stringParameter; activeFloatParameter = floatParameter;

        switch (id) {
            case 13://Stop
                // Only a Failure from the init forward stops the call; Success or Running from it
                // lets the tick forward or the agent run in the same call.
                if (init && AIFStop != null) if (AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (ATFStop != null) { result = ATFStop(sender); break; }
                // Without a tick forward the sender's ActiveAgent handles the tick, so the sender
                // must have an agent set at this point.
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 12://StartAnimation
                if (init && AIFStartAnimation != null) if (AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 16://Wait
                if (init && AIFWait != null) if (AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (ATFWait != null) { result = ATFWait(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 17://WalkRandomDir
                if (init && AIFWalkRandomDir != null) if (AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 3://Attack
                if (init && AIFAttack != null) if (AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (ATFAttack != null) { result = ATFAttack(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 10://SeekTarget
                if (init && AIFSeekTarget != null) if (AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 7://EvadeTarget
                if (init && AIFEvadeTarget != null) if (AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 19://Duration
                if (init && DIFDuration != null) if (DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (DTFDuration != null) { result = DTFDuration(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 30://WhileTargetNotInRange
                if (init && DIFWhileTargetNotInRange != null) if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 26://WhileNotHealth
                if (init && DIFWhileNotHealth != null) if (DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 23://WhileHealth
                if (init && DIFWhileHealth != null) if (DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            case 27://WhileTargetInRange
                if (init && DIFWhileTargetInRange != null) if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
                if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); break; }
                result = sender.ActiveAgent.Tick(sender);
                break;
            default:
                // An ID with no case is logged and fails, so a node that asks for an unlisted ID
                // fails.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Clears the dispatch state so ActiveID reads -1 between calls.
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
        return result;
    }

    /*RESET AGENT*/
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        // A known ID that has a reset forward runs it and returns at once; every other case,
        // including an ID with no case, falls through to the agent reset below.
        activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
        switch (id) {
            case 13://Stop
                if (ARFStop != null) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                } break;
            case 12://StartAnimation
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                } break;
            case 16://Wait
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                } break;
            case 17://WalkRandomDir
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                } break;
            case 3://Attack
                if (ARFAttack != null) {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                } break;
            case 10://SeekTarget
                if (ARFSeekTarget != null) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                } break;
            case 7://EvadeTarget
                if (ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                } break;
            case 19://Duration
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                } break;
            case 30://WhileTargetNotInRange
                if (DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                } break;
            case 26://WhileNotHealth
                if (DRFWhileNotHealth != null) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                } break;
            case 23://WhileHealth
                if (DRFWhileHealth != null) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                } break;
            case 27://WhileTargetInRange
                if (DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                } break;
        }
        // Reached when no reset forward is registered for the ID or the ID is not listed above.
        sender.ActiveAgent.Reset(sender);
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
    }

    /*SET INIT FORWARD*/
    public override bool SetInitForward(int id, TickForward init) {
        // Stores the delegate in the init slot for the ID and returns true; an unknown ID stores
        // nothing and returns false. Passing null clears the slot, which makes TickAgent skip the
        // init step for that ID.
        switch (id) {
            case 13://Stop
                AIFStop = init;
                break;
            case 12://StartAnimation
                AIFStartAnimation = init;
                break;
            case 16://Wait
                AIFWait = init;
                break;
            case 17://WalkRandomDir
                AIFWalkRandomDir = init;
                break;
            case 3://Attack
                AIFAttack = init;
                break;
            case 10://SeekTarget
                AIFSeekTarget = init;
                break;
            case 7://EvadeTarget
                AIFEvadeTarget = init;
                break;
            case 19://Duration
                DIFDuration = init;
                break;
            case 30://WhileTargetNotInRange
                DIFWhileTargetNotInRange = init;
                break;
            case 26://WhileNotHealth
                DIFWhileNotHealth = init;
                break;
            case 23://WhileHealth
                DIFWhileHealth = init;
                break;
            case 27://WhileTargetInRange
                DIFWhileTargetInRange = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /*SET TICK FORWARD*/
    public override bool SetTickForward(int id, TickForward tick) {
        // Same mapping for the tick slots; a null delegate makes TickAgent fall back to the
        // sender's agent for that ID.
        switch (id) {
            case 13://Stop
                ATFStop = tick;
                break;
            case 12://StartAnimation
                ATFStartAnimation = tick;
                break;
            case 16://Wait
                ATFWait = tick;
                break;
            case 17://WalkRandomDir
                ATFWalkRandomDir = tick;
                break;
            case 3://Attack
                ATFAttack = tick;
                break;
            case 10://SeekTarget
                ATFSeekTarget = tick;
                break;
            case 7://EvadeTarget
                ATFEvadeTarget = tick;
                break;
            case 19://Duration
                DTFDuration = tick;
                break;
            case 30://WhileTargetNotInRange
                DTFWhileTargetNotInRange = tick;
                break;
            case 26://WhileNotHealth
                DTFWhileNotHealth = tick;
                break;
            case 23://WhileHealth
                DTFWhileHealth = tick;
                break;
            case 27://WhileTargetInRange
                DTFWhileTargetInRange = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /*SET RESET FORWARD*/
    public override bool SetResetForward(int id, ResetForward reset) {
        // Same mapping for the reset slots; a null delegate sends ResetAgent to the agent's Reset
        // instead.
        switch (id) {
            case 13://Stop
                ARFStop = reset;
                break;
            case 12://StartAnimation
                ARFStartAnimation = reset;
                break;
            case 16://Wait
                ARFWait = reset;
                break;
            case 17://WalkRandomDir
                ARFWalkRandomDir = reset;
                break;
            case 3://Attack
                ARFAttack = reset;
                break;
            case 10://SeekTarget
                ARFSeekTarget = reset;
                break;
            case 7://EvadeTarget
                ARFEvadeTarget = reset;
                break;
            case 19://Duration
                DRFDuration = reset;
                break;
            case 30://WhileTargetNotInRange
                DRFWhileTargetNotInRange = reset;
                break;
            case 26://WhileNotHealth
                DRFWhileNotHealth = reset;
                break;
            case 23://WhileHealth
                DRFWhileHealth = reset;
                break;
            case 27://WhileTargetInRange
                DRFWhileTargetInRange = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /*REFLECT FORWARDS*/
    public override void ReflectForwards(object target) {

        // A null target binds nothing. Otherwise each of the twelve IDs is bound by name through
        // the three-argument ReflectForwards overload, with action IDs using the Action suffix and
        // decorator IDs the Decorator suffix.
        if (target != null) {
            ReflectForwards(target, 13, "StopAction");
            ReflectForwards(target, 12, "StartAnimationAction");
            ReflectForwards(target, 16, "WaitAction");
            ReflectForwards(target, 17, "WalkRandomDirAction");
            ReflectForwards(target, 3, "AttackAction");
            ReflectForwards(target, 10, "SeekTargetAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
            ReflectForwards(target, 19, "DurationDecorator");
            ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 26, "WhileNotHealthDecorator");
            ReflectForwards(target, 23, "WhileHealthDecorator");
            ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
        }
    }

    /*RESET FORWARDS*/
    public override void ResetForwards(object target) {
        // Passes each of the 36 forward fields by reference, with the target, to
        // Resources.ClearDelegate, covering the init, tick and reset slot of all twelve IDs.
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
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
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
    }

    //Ticks and Resets

    /*SEQUENCE*/
    private BehaveResult Tick0(Tree sender) {
        // Root sequence with two children: the loop at Tick1, then the loop at Tick3. Only one
        // child runs per tick; a child's Success advances idx0 and returns Running, so the next
        // child starts on the following tick. Example: on tick 1, Tick1 succeeds, idx0 becomes 1
        // and the result is Running; on tick 2, Tick3 succeeds, idx0 becomes 2, Reset0 runs and
        // the result is Success.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick3(sender); break;
            // An out-of-range idx0 resets the sequence and reports Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2) {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any child failure resets the whole sequence, so the next tick restarts at the first
            // child.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    private void Reset0(Tree sender) {
        // rst0 skips a sequence that was not ticked since its last reset; when set, both children
        // are reset whichever one was active.
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }

    /*LOOP*/
    private BehaveResult Tick1(Tree sender) {
        // Loop guarded by decorator 30 (WhileTargetNotInRange) with float parameter 10 around
        // ref2. The decorator's Failure ends the loop as Success. Its Success runs the child once
        // and passes on the child's finished result. Any other decorator result keeps the loop
        // Running and restarts the child whenever it finishes.
        rst1 = true; SetActiveComponent(1);
        // init1 is true only on the first tick after a reset, which is what lets TickAgent run the
        // init forward once per activation.
        BehaveResult response = sender.TickAgent(30, init1, sender, string.Empty, 10);
        sender.LastTickedDecorator = 30;
        switch (response) {
            case BehaveResult.Success:
                BehaveResult subResult = Tick2(sender);
                switch (subResult) {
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
            case BehaveResult.Failure:
                // A failing decorator is how the loop exits: the loop resets and reports Success
                // so the parent sequence can move on.
                Reset1(sender);
                return BehaveResult.Success;
            default:
                // While the decorator is Running the child keeps being ticked; a finished child is
                // reset here so it starts over on the next tick instead of stopping.
                switch (Tick2(sender)) {
                    case BehaveResult.Success: Reset2(sender); break;
                    case BehaveResult.Failure: Reset2(sender); break;
                }
                // Clearing init1 after a Running result means later ticks of this activation skip
                // the init forward.
                init1 = false;
                return BehaveResult.Running;
        }
    }

    private void Reset1(Tree sender) {
        if (!rst1) {
            return;
        }
        // Resetting the loop re-arms init1, resets the decorator through the sender with the same
        // ID and parameters used to tick it, then resets the child.
        init1 = true;
        sender.ResetAgent(30, sender, string.Empty, 10);
        Reset2(sender);
        rst1 = false;
    }

    /*REF TREE*/
    private BehaveResult Tick2(Tree sender) {
        // Hands the tick to the referenced tree with the sender's agent and data. A finished
        // subtree is reset at once so it starts afresh next time, while Running leaves it
        // part-way.
        rst2 = true; SetActiveComponent(2);
        BehaveResult response = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (response) {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    private void Reset2(Tree sender) {
        if (!rst2) {
            return;
        }
        // Only reached when the subtree was ticked since its last reset.
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }

    /*LOOP*/
    private BehaveResult Tick3(Tree sender) {
        // Second root child: the same loop pattern as Tick1, guarded by decorator 27
        // (WhileTargetInRange) with float 10, but around the inner sequence Tick4 instead of a
        // referenced tree.
        rst3 = true; SetActiveComponent(3);
        BehaveResult response = sender.TickAgent(27, init3, sender, string.Empty, 10);
        sender.LastTickedDecorator = 27;
        switch (response) {
            case BehaveResult.Success:
                BehaveResult subResult = Tick4(sender);
                switch (subResult) {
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
                // With the decorator Running, the inner sequence is restarted from its first child
                // each time it completes or fails.
                switch (Tick4(sender)) {
                    case BehaveResult.Success: Reset4(sender); break;
                    case BehaveResult.Failure: Reset4(sender); break;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }

    private void Reset3(Tree sender) {
        if (!rst3) {
            return;
        }
        // Resets decorator 27 and then the inner sequence, which in turn resets both health loops.
        init3 = true;
        sender.ResetAgent(27, sender, string.Empty, 10);
        Reset4(sender);
        rst3 = false;
    }

    /*SEQUENCE*/
    private BehaveResult Tick4(Tree sender) {
        // Inner sequence: the loop at Tick5, then the loop at Tick7, advancing idx4 one child per
        // tick exactly as Tick0 does with idx0.
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch (idx4) {
            case 0: result = Tick5(sender); break;
            case 1: result = Tick7(sender); break;
            default: Reset4(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx4++;
                if (idx4 >= 2) {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    private void Reset4(Tree sender) {
        if (!rst4) {
            return;
        }
        // Resets both children even if only the first ran; each child's own rst flag turns an
        // unticked child's reset into a no-op.
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }

    /*LOOP*/
    private BehaveResult Tick5(Tree sender) {
        // Loop guarded by decorator 23 (WhileHealth) with float parameter 0.1 around ref6. When
        // this decorator fails, the loop reports Success and the sequence moves to Tick7 on the
        // next tick.
        rst5 = true; SetActiveComponent(5);
        BehaveResult response = sender.TickAgent(23, init5, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 23;
        switch (response) {
            case BehaveResult.Success:
                BehaveResult subResult = Tick6(sender);
                switch (subResult) {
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
                switch (Tick6(sender)) {
                    case BehaveResult.Success: Reset6(sender); break;
                    case BehaveResult.Failure: Reset6(sender); break;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }

    private void Reset5(Tree sender) {
        if (!rst5) {
            return;
        }
        // Decorator 23 is reset with the same 0.1 parameter it was ticked with.
        init5 = true;
        sender.ResetAgent(23, sender, string.Empty, 0.1f);
        Reset6(sender);
        rst5 = false;
    }

    /*REF TREE*/
    private BehaveResult Tick6(Tree sender) {
        // Same reference pattern as Tick2, for ref6; SetActiveComponent(6) exposes ref6 through
        // ActiveReferenceTree while it runs.
        rst6 = true; SetActiveComponent(6);
        BehaveResult response = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (response) {
            case BehaveResult.Success:
                Reset6(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    private void Reset6(Tree sender) {
        if (!rst6) {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    /*LOOP*/
    private BehaveResult Tick7(Tree sender) {
        // Loop guarded by decorator 26 (WhileNotHealth) with float 0.1 around ref8. Its exit on
        // decorator Failure completes the inner sequence, which then resets and sets idx4 back to
        // 0.
        rst7 = true; SetActiveComponent(7);
        BehaveResult response = sender.TickAgent(26, init7, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 26;
        switch (response) {
            case BehaveResult.Success:
                BehaveResult subResult = Tick8(sender);
                switch (subResult) {
                    case BehaveResult.Success:
                        Reset7(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset7(sender);
                        return BehaveResult.Failure;
                    default:
                        init7 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Success;
            default:
                // Restarting a finished ref8 here keeps it repeating while decorator 26 stays
                // Running.
                switch (Tick8(sender)) {
                    case BehaveResult.Success: Reset8(sender); break;
                    case BehaveResult.Failure: Reset8(sender); break;
                }
                init7 = false;
                return BehaveResult.Running;
        }
    }

    private void Reset7(Tree sender) {
        if (!rst7) {
            return;
        }
        // Re-arms init7 and resets decorator 26 with the same 0.1 parameter before resetting ref8.
        init7 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.1f);
        Reset8(sender);
        rst7 = false;
    }

    /*REF TREE*/
    private BehaveResult Tick8(Tree sender) {
        // Reference node for ref8 and the last node of the graph. No nodes below it are tracked
        // here, so its reset only forwards to ref8.
        rst8 = true; SetActiveComponent(8);
        BehaveResult response = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (response) {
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

    private void Reset8(Tree sender) {
        if (!rst8) {
            return;
        }
        // ref8.Reset is called only when rst8 shows the subtree was ticked since its last reset.
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

}

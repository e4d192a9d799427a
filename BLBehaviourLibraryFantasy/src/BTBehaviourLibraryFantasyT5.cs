/*
 * Runs a fixed behaviour tree named ALIENDOG/Wander, in which each node is a TickN/ResetN method
 * pair with its own idx, init and rst fields. Tick drives node 17, a sequence that first runs a
 * Stop action and then the selector at node 0. That selector asks the agent's SelectTopPriority to
 * pick one of four branches: an idle animation with a wait, a roar with a short wait, an idle turn
 * with a short wait, or a movement branch that picks a run animation and then walks in random
 * directions under a Duration decorator. Leaves call TickAgent and ResetAgent on the sender tree,
 * and this class's versions of those dispatch by action id to the forward delegates or, when none
 * is set, to the active agent. Node fields keep their values between Tick calls, so a Running
 * child resumes on the next call instead of restarting, and a Reset requested during a tick is
 * deferred until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT5 : Tree {
    /// <summary>
    /// Node number of the most recently entered TickN, set by SetActiveComponent; -1 until a node
    /// has run.
    /// </summary>
    private int activeComponent  = -1;
    /// <summary>
    /// Action id of the TickAgent or ResetAgent call in progress; set back to -1 when TickAgent
    /// ends and on every path out of ResetAgent.
    /// </summary>
    private int activeID = -1;
    private float activeFloatParameter = 0.0f;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private float lastTickTime = 0.0f;
    /// <summary>
    /// Shared slot written by both the LastTickedAction and LastTickedDecorator setters, so it
    /// holds whichever of the two was set most recently.
    /// </summary>
    private int lastTicked = (int)BLBehaviourLibraryFantasy.ActionType.Unknown;
    /// <summary>
    /// True only while Tick is running Tick17; Reset checks it to defer itself.
    /// </summary>
    private bool tickActive = false;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Set when Reset is called during a tick, so Tick can carry out the reset once Tick17 has
    /// returned.
    /// </summary>
    private bool resetRequest = false;
    private BLBehaviourLibraryFantasy.ContextType activeContext        = BLBehaviourLibraryFantasy.ContextType.Unknown;
    private BLBehaviourLibraryFantasy.ActionType  lastTickedAction     = BLBehaviourLibraryFantasy.ActionType.Unknown;
    private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    /// <summary>
    /// Init flag of the TickAgent call in progress, exposed through TickInit.
    /// </summary>
    private bool init = true;

    // Forwards
    private TickForward  AIFStop;
    private TickForward  ATFStop;
    private ResetForward ARFStop;
    /// <summary>
    /// Each action has three slots, as Stop has above: an init forward (AIF, or DIF for the
    /// decorator) tried on the first tick, a tick forward (ATF/DTF) and a reset forward (ARF/DRF);
    /// a null tick or reset slot makes TickAgent or ResetAgent fall back to the active agent.
    /// </summary>
    private TickForward  AIFStartAnimation;
    private TickForward  ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward  AIFWait;
    private TickForward  ATFWait;
    private ResetForward ARFWait;
    private TickForward  AIFWalkRandomDir;
    private TickForward  ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward  DIFDuration;
    private TickForward  DTFDuration;
    private ResetForward DRFDuration;

    /// <summary>
    /// Initialises Core and binds the agent through base.Init; with reflectAgent true the forwards
    /// are also bound from the agent through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryFantasyT5(IAgent agent, bool reflectAgent): base() {
        Core.Init();
        base.Init(agent);
        if (reflectAgent)                                                   ReflectForwards(agent);
    }
    
    /// <summary>
    /// Shortcut that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryFantasyT5(IAgent agent): this(agent, true) {
    }

    /// <summary>
    /// Only initialises Core; no agent is passed to base.Init and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryFantasyT5(): base() {
        Core.Init();
    }

    public override Type LibraryActions                                             { get { return typeof(BLBehaviourLibraryFantasy.ActionType);  }}

    // Properties
    public override bool TickActive                                                 { get { return tickActive; }}
    /// <summary>
    /// Stored as the library's ContextType; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext                                               { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; } }
	public override float Frequency                                                 { get { return 10; } }
    public override int ActiveID                                                    { get { return activeID; }}
    public override string ActiveStringParameter                                    { get { return activeStringParameter; }}
    public override float ActiveFloatParameter                                      { get { return activeFloatParameter; }}
    public override IAgent ActiveAgent                                              { get { return activeAgent; }}
    public override object ActiveData                                               { get { return activeData; }}
    public override int LastTicked                                                  { get { return lastTicked; }}
    
    /// <summary>
    /// Setting the last action also overwrites lastTicked, so LastTicked reports the action; the
    /// decorator setter on the next line does the same for decorators.
    /// </summary>
    public override int LastTickedAction                                            { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator                                         { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime                                              { get { return lastTickTime; }}
    public override string Name                                                     { get { return "ALIENDOG/Wander"; } }
    public override string ToString()                                               { return Name; }
    public override int ActiveComponent                                             { get { return activeComponent; }}
    public override bool TickInit                                                   { get { return init; }}
    public override Tree ActiveReferenceTree                                        { get { return activeReferenceTree; }}
    public override int DataSize                                                    { get { return 105; }}
    public override bool DebugAvailable                                             { get { return false; }}

    public override byte[] AssetData                                                { get { return null; }}
    /// <summary>
    /// Always reports true; the setter ignores its value.
    /// </summary>
    public override bool Plugged                                                    { get { return true; } set {} }

    /// <summary>
    /// Called at the start of every TickN; clearing activeReferenceTree means no node here reports
    /// a referenced subtree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        activeReferenceTree = null;
    }
    
    /// <summary>
    /// Entry point for one tick. The agent and data are exposed through ActiveAgent and ActiveData
    /// only while Tick17 runs and are cleared afterwards, so they are not held between ticks.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult r = Tick17(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset issued from inside Tick17 was only recorded; it is carried out here, after
        // tickActive is false, so node state is not torn down while Tick17 is still using it.
        if (resetRequest)
            Reset(agent,sender,data);
        return r;
    }

    /// <summary>
    /// Resets every node that has run since its last reset, starting from the root sequence.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        // Inside a tick the reset is postponed; Tick calls Reset again after Tick17 returns.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset17(sender);
        activeData = null;
        activeAgent = null;
        // Clears the last action, decorator and context enums; lastTicked and lastTickTime keep
        // their values.
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches a leaf's action or decorator by id. On the first tick (init true) the init
    /// forward runs first, and a Failure from it ends the call; any other result from it is dropped
    /// and the tick forward decides the result, or, with no tick forward, the sender's active agent
    /// is ticked. Example: id 15, init true, AIFWait returns Running and ATFWait is null, so the
    /// result is sender.ActiveAgent.Tick(sender).
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult r = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        // The case ids are the same numbers ReflectForwards registers: 13 Stop, 11 StartAnimation,
        // 15 Wait, 16 WalkRandomDir, 18 Duration.
        case 13:
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                r = BehaveResult.Failure;
            } else
            if (ATFStop != null) {
                r = ATFStop(sender);
            } else {
                r = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 11:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                r = BehaveResult.Failure;
            } else
            if (ATFStartAnimation != null) {
                r = ATFStartAnimation(sender);
            } else {
                r = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 15:
            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
                r = BehaveResult.Failure;
            } else
            if (ATFWait != null) {
                r = ATFWait(sender);
            } else {
                r = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 16:
            if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
                r = BehaveResult.Failure;
            } else
            if (ATFWalkRandomDir != null) {
                r = ATFWalkRandomDir(sender);
            } else {
                r = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 18:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
                r = BehaveResult.Failure;
            } else
            if (DTFDuration != null) {
                r = DTFDuration(sender);
            } else {
                r = sender.ActiveAgent.Tick(sender);
            }
            break;
        // An id outside those five is logged and treated as Failure.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            r = BehaveResult.Failure;
            break;
        }
        // Clears the per-call values, so ActiveID, ActiveStringParameter and ActiveFloatParameter
        // are only meaningful during a call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return r;
    }
    
    /// <summary>
    /// Reset counterpart of TickAgent: a registered reset forward for the id handles the reset and
    /// returns at once, skipping the agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 13:
            if (ARFStop != null) {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 11:
            if (ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 15:
            if (ARFWait != null) {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 16:
            if (ARFWalkRandomDir != null) {
                ARFWalkRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case 18:
            if (DRFDuration != null) {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached for any id without a reset forward, including ids with no case.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    
    /// <summary>
    /// Stores the delegate in the init slot for the id and returns true; an unknown id stores
    /// nothing and returns false. Passing null clears the slot, so no init step runs for that
    /// action.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
        case 13:
            AIFStop = init;
            break;
        case 11:
            AIFStartAnimation = init;
            break;
        case 15:
            AIFWait = init;
            break;
        case 16:
            AIFWalkRandomDir = init;
            break;
        case 18:
            DIFDuration = init;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping as SetInitForward; a null tick forward makes TickAgent fall back to the
    /// active agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
        case 13:
            ATFStop = tick;
            break;
        case 11:
            ATFStartAnimation = tick;
            break;
        case 15:
            ATFWait = tick;
            break;
        case 16:
            ATFWalkRandomDir = tick;
            break;
        case 18:
            DTFDuration = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping; a null reset forward makes ResetAgent fall back to the active agent's
    /// Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
        case 13:
            ARFStop = reset;
            break;
        case 11:
            ARFStartAnimation = reset;
            break;
        case 15:
            ARFWait = reset;
            break;
        case 16:
            ARFWalkRandomDir = reset;
            break;
        case 18:
            DRFDuration = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Passes each action id with its name to base.ReflectForwards; a null target is ignored.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) return;
        base.ReflectForwards(target, 13, "StopAction");
        base.ReflectForwards(target, 11, "StartAnimationAction");
        base.ReflectForwards(target, 15, "WaitAction");
        base.ReflectForwards(target, 16, "WalkRandomDirAction");
        base.ReflectForwards(target, 18, "DurationDecorator");
    }
    
    /// <summary>
    /// Passes all fifteen forward fields by reference, together with target, to
    /// Resources.ClearDelegate, so that helper can rewrite each field.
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
        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }
    
    // NODE : 0000Activity => Selector
    int idx0 = 0;
    /// <summary>
    /// Pattern used by every node below: idxN is the child being run, rstN is true once TickN has
    /// run since the last ResetN, so ResetN does nothing for untouched nodes and sends no extra
    /// ResetAgent calls; initN is true while the next tick is a fresh start.
    /// </summary>
    bool rst0 = false;
    bool init0 = true;
    /// <summary>
    /// Priority selector. Only on a fresh start does it ask the agent to choose; idx0 keeps the
    /// chosen child while it is Running, so later ticks resume that branch without choosing again.
    /// A failing child fails the selector; no other branch is tried.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        if (init0) {
            // The int array is passed as given to SelectTopPriority, and the returned PriorityType
            // picks child 1, 5, 8 or 11. Example: PriorityOutput3 sets idx0 to 8 and runs the
            // IdleTurnSeq branch. Any other result fails the selector with no child ticked.
            switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 2, 3, 1, 2, 3, 0, 1, 2, 3, 0, 1, 2, 3, 4})) {
            case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1 : idx0 =  1; break;
            case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2 : idx0 =  5; break;
            case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput3 : idx0 =  8; break;
            case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput4 : idx0 = 11; break;
            default          :
                return BehaveResult.Failure;
            }
        }
        BehaveResult r = BehaveResult.Failure;
        // Pipeline
        switch (idx0) {
            case  1 : r = Tick1 (sender); break;
            case  5 : r = Tick5 (sender); break;
            case  8 : r = Tick8 (sender); break;
            case 11 : r = Tick11(sender); break;
        }

        // A finished child resets the whole selector, so the next tick chooses again; Running
        // clears init0 to keep the current choice.
        switch (r) {
        case BehaveResult.Success: Reset0(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
        case BehaveResult.Running:
            init0 = false;
            return BehaveResult.Running;
        default:
            return BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Resets all four branches, not only the chosen one; each branch's own rst flag turns
    /// untouched branches into no-ops.
    /// </summary>
    void Reset0(Tree sender) {
        if (!rst0) return;
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset5(sender);
        Reset8(sender);
        Reset11(sender);
        rst0 = false; }
    // NODE : 0001Activity => Sequence
    int idx1 = 0;
    bool rst1 = false;
    /// <summary>
    /// Sequence of the idle animation (node 3) then a wait (node 4). When a child succeeds, idx1
    /// advances and Tick1 calls itself so the next child starts in the same tick. Example: idx1 is
    /// 0 and Tick3 succeeds, so idx1 becomes 1 and the recursive call runs Tick4; if that is
    /// Running the sequence resumes at Tick4 next tick, and once it succeeds idx1 reaches 2 and the
    /// sequence resets and succeeds.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);

        // An idx1 past the last child gives Success without ticking anything.
        BehaveResult r = 0 == idx1 ? Tick3(sender) : 1 == idx1 ? Tick4(sender) : BehaveResult.Success;
        switch (r) {
        case BehaveResult.Success: idx1++; if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
            switch (idx1-1) {
                case  0 : return Tick1(sender);
                case  1 : return Tick1(sender);
            }
            return BehaveResult.Running;
        // A failing child fails and resets the whole sequence, so it restarts from node 3.
        case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
        default            : return BehaveResult.Running;
        }
    }
    void Reset1(Tree sender) {
        if (!rst1) return;
        idx1 = 0;
        Reset3(sender);
        Reset4(sender);
        rst1 = false; }
    // NODE : 0002Stop
    bool rst2 = false;
    bool init2 = true;
    /// <summary>
    /// Leaf running the Stop action. init2 is passed as TickAgent's init flag and turns false after
    /// a Running result, so only the first call of a run is marked init; Success or Failure resets
    /// the leaf, which also calls ResetAgent.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.Stop, init2, sender, string.Empty, 0f);
        // Recorded after TickAgent returns, so LastTickedAction names this action whatever its
        // result.
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Stop;
        init2 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Restores init2 and resets the agent side through ResetAgent with the same parameters as the
    /// tick; skipped if the leaf has not run since its last reset.
    /// </summary>
    void Reset2(Tree sender) {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Stop, sender, string.Empty, 0f);
        rst2 = false;
    }
    // NODE : 0003Animation
    bool rst3 = false;
    bool init3 = true;
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);

        // The string is the animation name handed to the StartAnimation action through
        // ActiveStringParameter; the reset passes the same name.
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init3, sender, "idle", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init3 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset3(Tree sender) {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "idle", 0f);
        rst3 = false;
    }
    // NODE : 0004Wait
    bool rst4 = false;
    bool init4 = true;
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);

        // Wait gets 2 as its float parameter, visible to the forward or agent through
        // ActiveFloatParameter.
        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, init4, sender, string.Empty, 2f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Wait;
        init4 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset4(Tree sender) {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, sender, string.Empty, 2f);
        rst4 = false;
    }
    // NODE : 0005RoarSeq => Sequence
    int idx5 = 0;
    bool rst5 = false;
    /// <summary>
    /// Same sequence logic as Tick1, over the roar animation (node 6) and a Wait with float
    /// parameter 0.1 (node 7).
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult r = 0 == idx5 ? Tick6(sender) : 1 == idx5 ? Tick7(sender) : BehaveResult.Success;
        switch (r) {
        case BehaveResult.Success: idx5++; if (idx5 >= 2) { Reset5(sender); return BehaveResult.Success; }
            switch (idx5-1) {
                case  0 : return Tick5(sender);
            }
            return BehaveResult.Running;
        case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
        default            : return BehaveResult.Running;
        }
    }
    void Reset5(Tree sender) {
        if (!rst5) return;
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        rst5 = false; }
    // NODE : 0006AnimationRoar
    bool rst6 = false;
    bool init6 = true;
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init6, sender, "roar", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init6 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset6(Tree sender) {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "roar", 0f);
        rst6 = false;
    }
    // NODE : 0007WaitRoar
    bool rst7 = false;
    bool init7 = true;
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, init7, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Wait;
        init7 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset7(Tree sender) {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, sender, string.Empty, 0.1f);
        rst7 = false;
    }
    // NODE : 0008IdleTurnSeq => Sequence
    int idx8 = 0;
    bool rst8 = false;
    /// <summary>
    /// Same sequence logic, over the idleSp1 animation (node 9) and a Wait with float parameter 0.1
    /// (node 10).
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);

        BehaveResult r = 0 == idx8 ? Tick9(sender) : 1 == idx8 ? Tick10(sender) : BehaveResult.Success;
        switch (r) {
        case BehaveResult.Success: idx8++; if (idx8 >= 2) { Reset8(sender); return BehaveResult.Success; }
            switch (idx8-1) {
                case  0 : return Tick8(sender);
            }
            return BehaveResult.Running;
        case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
        default            : return BehaveResult.Running;
        }
    }
    void Reset8(Tree sender) {
        if (!rst8) return;
        idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        rst8 = false; }
    // NODE : 0009AnimationIdle1
    bool rst9 = false;
    bool init9 = true;
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init9, sender, "idleSp1", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init9 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset9(Tree sender) {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "idleSp1", 0f);
        rst9 = false;
    }
    // NODE : 0010WaitTurn
    bool rst10 = false;
    bool init10 = true;
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, init10, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Wait;
        init10 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset10(Tree sender) {
        if (!rst10) return;
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.Wait, sender, string.Empty, 0.1f);
        rst10 = false;
    }
    // NODE : 0011IdleMove
    int idx11 = 0;
    bool rst11 = false;
    /// <summary>
    /// Sequence of the run-animation selector (node 12) and the duration-limited walk (node 15).
    /// Unlike the other sequences it does not call itself after a success. Example: on tick 1 node
    /// 12 succeeds, idx11 becomes 1 and Running is returned; node 15 first runs on tick 2.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);

        BehaveResult r = 0 == idx11 ? Tick12(sender) : 1 == idx11 ? Tick15(sender) : BehaveResult.Success;
        switch (r) {
        case BehaveResult.Success: idx11++; if (idx11 >= 2) { Reset11(sender); return BehaveResult.Success; } return BehaveResult.Running;
        case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
        default            : return BehaveResult.Running;
        }
    }
    void Reset11(Tree sender) {
        if (!rst11) return;
        idx11 = 0;
        Reset12(sender);
        Reset15(sender);
        rst11 = false; }
    // NODE : 0012Play => Selector
    int idx12 = 0;
    bool rst12 = false;
    bool init12 = true;
    /// <summary>
    /// Priority selector like Tick0 with two children: PriorityOutput1 runs the run2leg animation
    /// (node 13), PriorityOutput2 the run4leg animation (node 14). Any other choice fails the
    /// selector, which then fails and resets IdleMove.
    /// </summary>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        if (init12) {
            switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 1, 0, 1, 0, 1})) {
            case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1 : idx12 = 13; break;
            case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2 : idx12 = 14; break;
            default          :
                return BehaveResult.Failure;
            }
        }
        BehaveResult r = BehaveResult.Failure;
        // Pipeline
        switch (idx12) {
            case 13 : r = Tick13(sender); break;
            case 14 : r = Tick14(sender); break;
        }

        switch (r) {
        case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
        case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
        case BehaveResult.Running:
            init12 = false;
            return BehaveResult.Running;
        default:
            return BehaveResult.Failure;
        }
    }
    void Reset12(Tree sender) {
        if (!rst12) return;
        init12 = true;
        idx12 = 0;
        Reset13(sender);
        Reset14(sender);
        rst12 = false; }
    // NODE : 0013Animation1Leg
    bool rst13 = false;
    bool init13 = true;
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init13, sender, "run2leg", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init13 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset13(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset13(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset13(Tree sender) {
        if (!rst13) return;
        init13 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "run2leg", 0f);
        rst13 = false;
    }
    // NODE : 0014Animation2Leg
    bool rst14 = false;
    bool init14 = true;
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        SetActiveComponent(14);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init14, sender, "run4leg", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init14 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset14(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset14(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset14(Tree sender) {
        if (!rst14) return;
        init14 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "run4leg", 0f);
        rst14 = false;
    }
    // NODE : 0015Play
    bool rst15 = false;
    bool init15 = true;
    /// <summary>
    /// Duration decorator around the random walk. The decorator itself is ticked through TickAgent
    /// with the Duration id and float parameter 1.5, and its result decides how the child is
    /// handled.
    /// </summary>
    private BehaveResult Tick15(Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        // State machine for decorator "Action DurationDecorator"

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.DecoratorType.Duration, init15, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryFantasy.DecoratorType.Duration;
        switch (r) {
        // Decorator Success: the child's result becomes this node's result, and a Running child
        // keeps the decorator running.
        case BehaveResult.Success:
            // DecoratorPipe
            switch (Tick16(sender)) {
            case BehaveResult.Success : Reset15(sender); return BehaveResult.Success;
            case BehaveResult.Failure : Reset15(sender); return BehaveResult.Failure;
            default: init15 = false; return BehaveResult.Running;
            }
        // Decorator Failure is reported to the parent as Success after resetting the decorator and
        // child, so the walk ends without failing IdleMove.
        case BehaveResult.Failure: Reset15(sender);  return BehaveResult.Success;
        // Decorator Running: the child is ticked, and if it finished only the child is reset, so a
        // new walk starts next tick while the decorator keeps running. Example: the walk succeeds
        // on tick 3 while Duration is still Running, so Reset16 runs and Running is returned; tick
        // 4 starts a new walk with init16 true.
        default            : switch (Tick16(sender)) { case BehaveResult.Success : case BehaveResult.Failure : Reset16(sender); break; } init15 = false; return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator through ResetAgent with the decorator id, then the child.
    /// </summary>
    void Reset15(Tree sender) {
        if (!rst15) return;
        init15 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.DecoratorType.Duration, sender, string.Empty, 1.5f);
        Reset16(sender);
        rst15 = false;
    }
    // NODE : 0016WalkRandom
    bool rst16 = false;
    bool init16 = true;
    /// <summary>
    /// WalkRandomDir leaf with float parameter 0.3; ticked only through node 15.
    /// </summary>
    private BehaveResult Tick16(Tree sender) {
        rst16 = true;
        SetActiveComponent(16);

        BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir, init16, sender, string.Empty, 0.3f);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir;
        init16 = r != BehaveResult.Running;
        if (r == BehaveResult.Success) { Reset16(sender); return BehaveResult.Success; }
        if (r == BehaveResult.Failure) { Reset16(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset16(Tree sender) {
        if (!rst16) return;
        init16 = true;
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.WalkRandomDir, sender, string.Empty, 0.3f);
        rst16 = false;
    }
    // NODE : 0017Bhv => Sequence
    int idx17 = 0;
    bool rst17 = false;
    /// <summary>
    /// Root sequence: Stop (node 2) then the priority selector (node 0). Example: on the first tick
    /// Stop succeeds, idx17 becomes 1 and the recursive call ticks node 0 in the same tick; while
    /// node 0 is Running later ticks skip Stop; when node 0 succeeds idx17 reaches 2, the tree
    /// resets and returns Success, so the next Tick starts with Stop again.
    /// </summary>
    private BehaveResult Tick17(Tree sender) {
        rst17 = true;
        SetActiveComponent(17);

        BehaveResult r = 0 == idx17 ? Tick2(sender) : 1 == idx17 ? Tick0(sender) : BehaveResult.Success;
        switch (r) {
        case BehaveResult.Success: idx17++; if (idx17 >= 2) { Reset17(sender); return BehaveResult.Success; }
            switch (idx17-1) {
                case  0 : return Tick17(sender);
            }
            return BehaveResult.Running;
        // Failure from Stop or from the selector resets the whole tree and fails it.
        case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
        default            : return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets Stop, then the selector subtree; called from Reset and when the root finishes.
    /// </summary>
    void Reset17(Tree sender) {
        if (!rst17) return;
        idx17 = 0;
        Reset2(sender);
        Reset0(sender);
        rst17 = false; }
}

/*
 * Runs a fixed behaviour tree for one agent. The tree is a sequence that stops, starts the "Whip
 * Head" animation, spawns "MobsPrefabs/SwampSnake" with parameter 5, and then runs a
 * look-at-target action under a decorator with parameter 0.5. Tick and Reset are the public entry
 * points: they keep the agent and data in fields for the length of the call and walk the private
 * Tick0–Tick5 and Reset0–Reset5 methods, which call back into sender.TickAgent and
 * sender.ResetAgent with numeric ids. TickAgent and ResetAgent send each id to delegates installed
 * by the SetXForward methods or ReflectForwards, and fall back to the sender's active agent when
 * no delegate is set. Progress is kept between ticks in idx0 and the rstN and initN flags, so a
 * run that is still Running resumes at the same step unless Reset is called.
 */
using System;
using Behave.Runtime;
using Resources = Behave.Runtime.Resources;
public class BTBehaviourLibraryPrehistoricT45 : Tree {
    float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are set only while Tick or Reset is running; both methods null
    /// them again before returning.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    float lastTickTime;
    int lastTicked;
    /// <summary>
    /// tickActive is true only inside Tick. Reset checks it and, instead of unwinding the tree
    /// mid-traversal, sets resetRequest so that Tick carries out the reset afterwards.
    /// </summary>
    bool tickActive;
    bool resetRequest;
    bool init;
    /// <summary>
    /// Per-id delegates: the AIF/DIF fields run when a node is ticked with init true, the ATF/DTF
    /// fields on its ticks, and the ARF/DRF fields on reset. A null field makes TickAgent or
    /// ResetAgent fall back to sender.ActiveAgent, or, for the init fields, skip the init call.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFSpawnChild;
    TickForward ATFSpawnChild;
    ResetForward ARFSpawnChild;
    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Sets all state fields back to their starting values, then calls Core.Init and base.Init.
    /// When reflectAgent is true it also binds the agent's methods through ReflectForwards, and the
    /// one-argument overload always asks for this.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT45(IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;
        Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryPrehistoricT45(IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// activeComponent is the index (0–5) of the node last entered by a TickN method, with -1 for
    /// none. activeID holds the id being dispatched by TickAgent or ResetAgent and goes back to -1
    /// afterwards.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    /// <summary>
    /// initN is true when node N's next tick is the first of a run. It is passed as TickAgent's
    /// init argument and stays false only while the node reports Running.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init5 = true;
    /// <summary>
    /// Unlike the other constructors, this one neither calls base.Init nor binds any delegates.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT45() {
        Core.Init();
    }
    public override Type LibraryActions {
        get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
    }
    public override bool TickActive {
        get {
            return tickActive;
        }
    }
    public override int ActiveContext {
        get {
            return (int)activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
        }
    }
    public override float Frequency {
        get {
            return 3f;
        }
    }
    public override int ActiveID {
        get {
            return activeID;
        }
    }
    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }
    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }
    public override IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }
    public override object ActiveData {
        get {
            return activeData;
        }
    }
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        // Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
        // LastTicked reports whichever of the two was set most recently.
        set {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        set {
            lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }
    public override string Name {
        get {
            return "PREHISTORIC/HydraSpecialAttack";
        }
    }
    public override string ToString() {
        return Name;
    }
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }
    public override bool TickInit {
        get {
            return init;
        }
    }
    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    public override int DataSize {
        get {
            return 61;
        }
    }
    public override bool DebugAvailable {
        get {
            return false;
        }
    }
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Entering a node drops any reference tree recorded for an earlier node.
    /// </summary>
    void SetActiveComponent(int id) {
        this.activeComponent = id;
        activeReferenceTree = null;
    }
    /// <summary>
    /// Sets up the tick context, runs the root sequence and clears the context again. A Reset asked
    /// for during the traversal, for example from a delegate, is carried out here once tickActive
    /// is false.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if(resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Reset unwinds only the nodes ticked since their last reset, through the rst guards. It then
    /// forgets the last ticked action, the last ticked decorator and the context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if(tickActive) {
            resetRequest = true;
            return;
        }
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
    /// Dispatches one node id. When init is true and an init delegate exists, that delegate runs
    /// first; if it returns Running, that result comes back at once and the tick delegate is
    /// skipped for this call. Otherwise the tick delegate's result is returned, or
    /// sender.ActiveAgent.Tick(sender) when there is no tick delegate. An unknown id logs an error
    /// and fails.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
        case 18:
            if(init && AIFStop != null) {
                if(AIFStop(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                    // This break leaves the whole switch, not only the if, so the tick delegate is
                    // not called.
                    break;
                }
            }
            if(ATFStop != null) {
                result = ATFStop(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 17:
            if(init && AIFStartAnimation != null) {
                if(AIFStartAnimation(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFStartAnimation != null) {
                result = ATFStartAnimation(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 16:
            if(init && AIFSpawnChild != null) {
                if(AIFSpawnChild(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFSpawnChild != null) {
                result = ATFSpawnChild(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 12:
            if(init && AIFLookAtTarget != null) {
                if(AIFLookAtTarget(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFLookAtTarget != null) {
                result = ATFLookAtTarget(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 23:
            if(init && DIFDuration != null) {
                if(DIFDuration(sender) == BehaveResult.Running) {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(DTFDuration != null) {
                result = DTFDuration(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        // ActiveID and the parameter properties give meaningful values only to code running inside
        // this dispatch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// If the id has a reset delegate, ResetAgent calls it and returns right away, clearing only
    /// activeID. Otherwise, and also for unknown ids, it resets sender.ActiveAgent and clears all
    /// three active values.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
        case 18:
            if(ARFStop != null) {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 17:
            if(ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 16:
            if(ARFSpawnChild != null) {
                ARFSpawnChild(sender);
                activeID = -1;
                return;
            }
            break;
        case 12:
            if(ARFLookAtTarget != null) {
                ARFLookAtTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 23:
            if(DRFDuration != null) {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Installs the delegate for one of the five known ids and returns true. Any other id returns
    /// false and changes nothing. Passing null empties that slot.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch(id) {
        case 18:
            AIFStop = init;
            break;
        case 17:
            AIFStartAnimation = init;
            break;
        case 16:
            AIFSpawnChild = init;
            break;
        case 12:
            AIFLookAtTarget = init;
            break;
        case 23:
            DIFDuration = init;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Same id-to-field mapping as SetInitForward, but for the per-tick delegates.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch(id) {
        case 18:
            ATFStop = tick;
            break;
        case 17:
            ATFStartAnimation = tick;
            break;
        case 16:
            ATFSpawnChild = tick;
            break;
        case 12:
            ATFLookAtTarget = tick;
            break;
        case 23:
            DTFDuration = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Same id-to-field mapping again, for the delegates called by ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch(id) {
        case 18:
            ARFStop = reset;
            break;
        case 17:
            ARFStartAnimation = reset;
            break;
        case 16:
            ARFSpawnChild = reset;
            break;
        case 12:
            ARFLookAtTarget = reset;
            break;
        case 23:
            DRFDuration = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// A null target is ignored. Otherwise each of the five ids is handed to the base class
    /// together with its name, for binding to target.
    /// </summary>
    public override void ReflectForwards(object target) {
        if(target == null) {
            return;
        }
        base.ReflectForwards(target, 18, "StopAction");
        base.ReflectForwards(target, 17, "StartAnimationAction");
        base.ReflectForwards(target, 16, "SpawnChildAction");
        base.ReflectForwards(target, 12, "LookAtTargetAction");
        base.ReflectForwards(target, 23, "DurationDecorator");
    }
    /// <summary>
    /// Passes each of the fifteen delegate fields by reference, together with target, to
    /// Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFSpawnChild, target);
        Resources.ClearDelegate(ref ATFSpawnChild, target);
        Resources.ClearDelegate(ref ARFSpawnChild, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
    }
    /// <summary>
    /// idx0 is the sequence's current child (0–3). It persists across ticks so that a Running child
    /// is resumed, and Reset0 puts it back to 0. rstN marks node N as ticked since its last reset,
    /// so ResetN does nothing for a node that was never entered.
    /// </summary>
    int idx0 = 0;
    bool rst0 = false;
    bool rst1 = false;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;
    bool rst5 = false;
    /// <summary>
    /// Root sequence over four children: Stop, StartAnimation, SpawnChild, and the decorator around
    /// LookAtTarget. A success advances idx0, a failure fails and resets the whole sequence, and
    /// Running is passed straight up.
    /// </summary>
    BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch(idx0) {
        case 0: result = Tick1(sender); break;
        case 1: result = Tick2(sender); break;
        case 2: result = Tick3(sender); break;
        case 3: result = Tick4(sender); break;
        // An out-of-range index is treated as a finished sequence: the tree is reset and reports
        // success.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        switch(result) {
        case BehaveResult.Success:
            idx0++;
            if(idx0 >= 4) {
                Reset0(sender);
                return BehaveResult.Success;
            }
            // After the first and second children succeed, the next child is ticked in the same
            // call. After the third, Running is returned instead. Example: Stop, StartAnimation
            // and SpawnChild all succeed on one Tick, idx0 goes 1, 2, 3 and the call returns
            // Running; the next Tick enters Tick4.
            if(idx0 == 1) {
                return Tick0(sender);
            }
            if(idx0 == 2) {
                return Tick0(sender);
            }
            if(idx0 == 4) {
                return Tick0(sender);
            }
            return BehaveResult.Running;
        // Any child failure resets the sequence, so the next Tick starts again from Stop.
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        case BehaveResult.Running:
            return BehaveResult.Running;
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the children in order, and only if the sequence was ticked since its last reset. Each
    /// child's own rst flag decides whether its ResetAgent call happens.
    /// </summary>
    void Reset0(Tree sender) {
        if(!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst0 = false;
    }
    /// <summary>
    /// Leaf pattern shared by Tick1, Tick2, Tick3 and Tick5: tick the id, record it as the last
    /// action, keep initN false only while Running, and reset the leaf once it finishes, so its
    /// reset delegate fires once per run.
    /// </summary>
    BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(18, init1, sender, string.Empty, 0);
        sender.LastTickedAction = 18;
        init1 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success) {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure) {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset1(Tree sender) {
        if(!rst1) {
            return;
        }
        init1 = true;
        sender.ResetAgent(18, sender, string.Empty, 0);
        rst1 = false;
    }
    BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        // Reset2 passes the same "Whip Head" string, so reset delegates see the same
        // ActiveStringParameter as tick delegates.
        BehaveResult result = sender.TickAgent(17, init2, sender, "Whip Head", 0);
        sender.LastTickedAction = 17;
        init2 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset2(Tree sender) {
        if(!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(17, sender, "Whip Head", 0);
        rst2 = false;
    }
    BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        // 5f reaches the SpawnChild delegate as ActiveFloatParameter, and Reset3 repeats the same
        // string and float pair.
        BehaveResult result = sender.TickAgent(16, init3, sender, "MobsPrefabs/SwampSnake", 5f);
        sender.LastTickedAction = 16;
        init3 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success) {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure) {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset3(Tree sender) {
        if(!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(16, sender, "MobsPrefabs/SwampSnake", 5f);
        rst3 = false;
    }
    /// <summary>
    /// Decorator node: id 23 is ticked with 0.5 as its float parameter, and its result decides how
    /// the LookAtTarget child in Tick5 is treated. The decorator is recorded as LastTickedDecorator
    /// rather than as an action.
    /// </summary>
    BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(23, init4, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 23;
        switch(result) {
        case BehaveResult.Success:
            // When the decorator succeeds, the child gets one more tick, and the child's result,
            // not the decorator's, decides the outcome. If the child is still running, init4 drops
            // to false and the node stays Running.
            switch(Tick5(sender)) {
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
        // A failing decorator is reported to the sequence as Success, so the sequence completes
        // instead of failing.
        case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Success;
        // While the decorator is running, the child is ticked each time. A finished child is
        // reset, so it starts fresh with init5 true on the next tick while the node keeps
        // returning Running. Example: LookAtTarget succeeds while id 23 returns Running, so Tick4
        // returns Running and the next Tick restarts LookAtTarget.
        default:
            BehaveResult result__ = Tick5(sender);
            switch(result__) {
            case BehaveResult.Success:
                Reset5(sender);
                break;
            case BehaveResult.Failure:
                Reset5(sender);
                break;
            }
            init4 = false;
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator's own id with the same 0.5 parameter, then its child, so a decorator
    /// reset always covers LookAtTarget too.
    /// </summary>
    void Reset4(Tree sender) {
        if(!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(23, sender, string.Empty, 0.5f);
        Reset5(sender);
        rst4 = false;
    }
    /// <summary>
    /// Leaf for id 12, ticked only from Tick4 and never directly by the sequence.
    /// </summary>
    BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(12, init5, sender, string.Empty, 0);
        sender.LastTickedAction = 12;
        init5 = result == BehaveResult.Running ? false : true;
        if(result == BehaveResult.Success) {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if(result == BehaveResult.Failure) {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Called both when LookAtTarget finishes and from Reset4. The rst5 guard means a second call
    /// in a row does nothing.
    /// </summary>
    void Reset5(Tree sender) {
        if(!rst5) {
            return;
        }
        init5 = true;
        sender.ResetAgent(12, sender, string.Empty, 0);
        rst5 = false;
    }
}

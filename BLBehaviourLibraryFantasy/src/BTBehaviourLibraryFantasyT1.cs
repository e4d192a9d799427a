/*
 * Runs a fixed behaviour tree named "ALIENDOG/Attack" for one agent. The tree runs a Stop action,
 * then a sequence that plays one of five StartAnimation clips chosen by the agent's priority
 * selection, then the Attack action, and finally a referenced subtree in ref11 guarded by an
 * IfRandom decorator. The public Tick and Reset store the agent and data, walk the private
 * TickN/ResetN node methods from the root, then clear that state again. Each leaf calls
 * sender.TickAgent with a numeric id, which runs a registered forward delegate or falls back to
 * the agent's own Tick or Reset. Per-node idx, init and rst fields carry progress between ticks,
 * so a node that returned Running resumes on the next tick.
 */
using System;
using Behave.Runtime;

/// <summary>
/// The base Tree supplies Init and the ReflectForwards(target, id, name) overload that this class
/// uses to bind its forward delegates by name.
/// </summary>
public class BTBehaviourLibraryFantasyT1 : Behave.Runtime.Tree {
    private float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are set only while Tick or Reset is running and are nulled before
    /// those methods return.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running; Reset checks it so that a reset requested mid-tick is
    /// deferred rather than run inside the node walk.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset call that arrives during a tick; Tick sees it after Tick0 returns and
    /// performs the reset then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Holds the init flag of the most recent TickAgent call and is exposed through TickInit.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each leaf id has three delegate slots: an init slot tried first on an init tick, a tick slot
    /// used otherwise, and a reset slot used by ResetAgent. A null slot makes the call fall back to
    /// the agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    /// <summary>
    /// Puts the active and last-ticked fields back to their defaults and creates the referenced
    /// subtree. It then initialises the runtime and the base tree with the agent before it
    /// optionally binds forward delegates from the agent by name.
    /// </summary>
    internal BTBehaviourLibraryFantasyT1(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = String.Empty;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        ref11 = new BTBehaviourLibraryFantasyT4();
        Behave.Runtime.Core.Init();
        base.Init(agent);
        // When reflectAgent is false, no forward is bound, so every leaf goes to
        // sender.ActiveAgent until delegates are set through the Set*Forward methods.
        if (reflectAgent) this.ReflectForwards(agent);
    }
    /// <summary>
    /// Defaults to reflecting the agent, so the agent's matching methods become forwards.
    /// </summary>
    internal BTBehaviourLibraryFantasyT1(Behave.Runtime.IAgent agent) : this(agent, true) { }
    private int activeComponent = -1;
    private int activeID = -1;
    private String activeStringParameter = String.Empty;
    private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
    private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    /// <summary>
    /// Each initN is true when the next tick of leaf or decorator N must be an init tick. It drops
    /// to false while that node reports Running and returns to true on completion or reset.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    /// <summary>
    /// The subtree that node 11 ticks. SetActiveComponent(11) also publishes it as
    /// ActiveReferenceTree.
    /// </summary>
    private BTBehaviourLibraryFantasyT4 ref11 = new BTBehaviourLibraryFantasyT4();
    #region Constructors and Finalizer
    /// <summary>
    /// This constructor only initialises the runtime. It does not call base.Init or bind any
    /// forwards.
    /// </summary>
    internal BTBehaviourLibraryFantasyT1() : base() {
        Behave.Runtime.Core.Init();
    }
    #endregion Constructors and Finalizer
    #region Public Properties
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryFantasy.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The context is stored as the library enum, and any Int32 written here is cast to that enum
    /// without a range check.
    /// </summary>
    public override Int32 ActiveContext { get { return (Int32)activeContext; } set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; } }
    public override float Frequency { get { return 10.0f; } }
    public override Int32 ActiveID { get { return activeID; } }
    public override String ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override System.Object ActiveData { get { return activeData; } }
    public override Int32 LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Both setters also overwrite lastTicked, so LastTicked reports whichever of action or
    /// decorator was assigned last. For example, after Tick10 runs it holds 19 rather than the
    /// preceding action id 2.
    /// </summary>
    public override Int32 LastTickedAction { get { return (Int32)lastTickedAction; } set {  lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (Int32)lastTickedAction; } }
    public override Int32 LastTickedDecorator { get { return (Int32)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (Int32)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override String Name { get { return "ALIENDOG/Attack"; } }
    public override String ToString() { return Name; } 
    public override Int32 ActiveComponent { get { return (Int32)activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override Int32 DataSize { get { return 147; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports true, and the setter discards the assigned value.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }
    #endregion Public Properties
    #region Private Methods
    /// <summary>
    /// Records the node currently being ticked. Only node 11 maps to a reference tree; every other
    /// id clears ActiveReferenceTree to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch(id) {
            case 11: activeReferenceTree = (Behave.Runtime.Tree)ref11; break;
            default: activeReferenceTree = null; break;
        }
    }
    #endregion Private Methods
    #region Public Methods
    /// <summary>
    /// Entry point for one frame. It marks the tick active, stamps lastTickTime from
    /// Resources.Time, and walks the tree from the root Tick0. The agent and data are then cleared,
    /// and the resulting Success, Failure or Running is returned.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // The deferred reset runs after tickActive is cleared, so this Reset call takes the real
        // path instead of deferring again.
        if (resetRequest) { Reset(agent, sender, data); }
        return result;
    }
    /// <summary>
    /// Resets the whole tree from the root. Called during a tick, it only flags resetRequest,
    /// because resetting nodes mid-walk would clear idx and init state that the current walk still
    /// depends on.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 only descends into nodes whose rst flag is set, so nodes that have not run since
        // the last reset get no ResetAgent call.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clears the last-ticked markers and the context after the node reset, so they do not
        // survive into the next run.
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }
    /// <summary>
    /// Runs the leaf or decorator with this id. The id, init flag and parameters are exposed
    /// through the Active* properties while the call runs and are cleared afterwards.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, String stringParameter, float floatParameter) {
        var result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
            case 13: {
                // On an init tick, a registered init delegate that returns Success completes the
                // leaf at once. Any other result falls through to the tick delegate in the same
                // call. For example, init=true with AIFStop returning Running still calls ATFStop,
                // or the agent's Tick if ATFStop is null.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
                if (ATFStop != null) { result = ATFStop(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            }
            case 11: {
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
                if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            }
            case 6: {
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
                if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            }
            case 2: {
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
                if (ATFAttack != null) { result = ATFAttack(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            }
            case 18: {
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
                if (DTFDuration != null) { result = DTFDuration(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            }
            case 19: {
                if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Success) { result = BehaveResult.Success; break; }
                if (DTFIfRandom != null) { result = DTFIfRandom(sender); }
                else { result = sender.ActiveAgent.Tick(sender); }
                break;
            }
            // Ids other than 2, 6, 11, 13, 18 and 19 log an error and fail the calling node.
            default: { 
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            }
        }
        // The id and parameters are cleared on every path, including the default branch, so they
        // are not visible outside this call.
        activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    /// <summary>
    /// Resets a leaf or decorator by id. A registered reset delegate replaces the agent's Reset and
    /// returns early. Otherwise, and for unknown ids, control reaches sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, String stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
            case 13: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
            case 11: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
            case 6: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
            case 2: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
            case 18: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
            case 19: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
        }
        // Reached for known ids with no reset delegate and for any unknown id, which is reset
        // without an error being logged.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0.0f;
    }
    /// <summary>
    /// Stores the init delegate for a known id. It returns false for any other id, so the caller
    /// can tell that nothing was bound. Passing null clears the slot and restores the fallback
    /// behaviour.
    /// </summary>
    public override bool SetInitForward(Int32 id, TickForward init) {
        switch(id) {
            case 13: AIFStop = init; break;
            case 11: AIFStartAnimation = init; break;
            case 6: AIFEvadeTarget = init; break;
            case 2: AIFAttack = init; break;
            case 18: DIFDuration = init; break;
            case 19: DIFIfRandom = init; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping as SetInitForward, but for the delegate TickAgent runs on each tick.
    /// </summary>
    public override bool SetTickForward(Int32 id, TickForward tick) {
        switch(id) {
            case 13: ATFStop = tick; break;
            case 11: ATFStartAnimation = tick; break;
            case 6: ATFEvadeTarget = tick; break;
            case 2: ATFAttack = tick; break;
            case 18: DTFDuration = tick; break;
            case 19: DTFIfRandom = tick; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping, for the delegate that ResetAgent calls in place of the agent's Reset.
    /// </summary>
    public override bool SetResetForward(Int32 id, ResetForward reset) {
        switch(id) {
            case 13: ARFStop = reset; break;
            case 11: ARFStartAnimation = reset; break;
            case 6: ARFEvadeTarget = reset; break;
            case 2: ARFAttack = reset; break;
            case 18: DRFDuration = reset; break;
            case 19: DRFIfRandom = reset; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Binds the six ids to the members named StopAction, StartAnimationAction, EvadeTargetAction,
    /// AttackAction, DurationDecorator and IfRandomDecorator through the base overload. A null
    /// target does nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) return;
        base.ReflectForwards(target, 13, "StopAction");
        base.ReflectForwards(target, 11, "StartAnimationAction");
        base.ReflectForwards(target, 6, "EvadeTargetAction");
        base.ReflectForwards(target, 2, "AttackAction");
        base.ReflectForwards(target, 18, "DurationDecorator");
        base.ReflectForwards(target, 19, "IfRandomDecorator");
    }
    /// <summary>
    /// Passes each of the 18 delegate fields by reference to Resources.ClearDelegate together with
    /// target.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFIfRandom, target);
        Resources.ClearDelegate(ref DTFIfRandom, target);
        Resources.ClearDelegate(ref DRFIfRandom, target);
    }
    #endregion Public Methods
    #region TickNodes
    /// <summary>
    /// idxN is the child index that composite node N will tick next. rstN is true once node N has
    /// been ticked since its last reset, and the matching ResetN returns immediately while it is
    /// false.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private int idx3;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    /// <summary>
    /// Root sequence of Tick1 (Stop) followed by Tick2. Failure at any child resets the whole
    /// sequence. Running keeps idx0, so the next frame resumes the same child.
    /// </summary>
    private BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
                // After Stop succeeds, the second child runs in the same frame. For example, if
                // idx0 is 0 and Tick1 returns Success, idx0 becomes 1 and the recursive call ticks
                // Tick2 at once.
                if (idx0 == 0+1) { return Tick0(sender); }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets both children before clearing rst0, so each child's own guard decides whether it
    /// needs a ResetAgent call.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    /// <summary>
    /// Ticks the Stop action with id 13 and no parameters, then records 13 as the last ticked
    /// action.
    /// </summary>
    private BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(13, init1, sender, String.Empty, 0.0f /*BLBehaviourLibraryFantasy.ActionType.Stop*/);
        sender.LastTickedAction = 13 /*BLBehaviourLibraryFantasy.ActionType.Stop*/;
        // A Running result makes the next tick a continuation (init false). Success or Failure
        // leaves init true, and Reset1 also sets it to true.
        init1 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Restores the init flag and asks the sender to reset action 13.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(13, sender, String.Empty, 0.0f /*BLBehaviourLibraryFantasy.ActionType.Stop*/);
        rst1 = false;
    }
    /// <summary>
    /// Inner sequence: priority-chosen animation (Tick3), Attack (Tick9), then the decorated
    /// subtree (Tick10). Failure at any child resets the whole sequence and fails it.
    /// </summary>
    private BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result;
        switch (idx2) {
            case 0: result = Tick3(sender); break;
            case 1: result = Tick9(sender); break;
            case 2: result = Tick10(sender); break;
            default: Reset2(sender); return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                idx2++;
                if (idx2 >= 3) { Reset2(sender); return BehaveResult.Success; }
                // Only the step from Attack to the decorated subtree continues in the same frame.
                // After Tick3 succeeds, idx2 is 1, which is neither 2 nor 3, so the sequence
                // returns Running and Attack starts on the next tick.
                if (idx2 == 1+1) { return Tick2(sender); }
                return BehaveResult.Running;
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) return;
        idx2 = 0;
        Reset3(sender);
        Reset9(sender);
        Reset10(sender);
        rst2 = false;
    }
    /// <summary>
    /// Priority selector that picks a child only on an init tick. While the chosen child runs,
    /// init3 is false, so the same idx3 is reused without asking the agent again.
    /// </summary>
    private BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        if (init3) {
            // The agent receives the sender and a fixed 20-entry int array and returns a
            // PriorityType. Its result alone decides the child.
            switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 
                0, 1, 2, 3, 4, 
                0, 1, 2, 3, 4, 
                0, 1, 2, 3, 4, 
                0, 1, 2, 3, 4 })) {
                // Mapping of selector output to child node and clip: 1 goes to Tick4 ("attack1"),
                // 2 to Tick5 ("attack2"), 3 to Tick6 ("attack4"), 4 to Tick7 ("attack3") and 5 to
                // Tick8 ("attack5").
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: idx3 = 4; break;
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: idx3 = 5; break;
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput3: idx3 = 6; break;
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput4: idx3 = 7; break;
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput5: idx3 = 8; break;
                // An Unknown or unexpected selection fails the node without Reset3, so rst3 stays
                // set and init3 stays true for the next attempt.
                case BLBehaviourLibraryFantasy.PriorityType.Unknown: { return BehaveResult.Failure; }
                default: return BehaveResult.Failure;
            }
        }
        // Starts as Failure, so an idx3 outside 4 to 8 resets the selector and fails it.
        BehaveResult result = BehaveResult.Failure;
        switch (idx3) {
            case 4: result = Tick4(sender); break;
            case 5: result = Tick5(sender); break;
            case 6: result = Tick6(sender); break;
            case 7: result = Tick7(sender); break;
            case 8: result = Tick8(sender); break;
        }
        switch (result) {
            case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
            // Clearing init3 keeps the current choice, so the next tick goes straight to the same
            // child.
            case BehaveResult.Running: { init3 = false; return BehaveResult.Running; }
            default: { return BehaveResult.Failure; }
        }
    }
    /// <summary>
    /// Restores init3 and idx3 and resets all five animation children, each guarded by its own rst
    /// flag.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) return;
        init3 = true;
        idx3 = 0; 
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst3 = false;
    }
    /// <summary>
    /// Leaf for PriorityOutput1. It starts action 11 with the string parameter "attack1". Tick5 to
    /// Tick8 follow the same pattern with their own clip names and init flags.
    /// </summary>
    private BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(11, init4, sender, "attack1", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        sender.LastTickedAction = 11 /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/;
        init4 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// The reset passes the same string parameter as the tick, so a reset forward can tell which
    /// clip it is resetting.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(11, sender, "attack1", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        rst4 = false;
    }
    private BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(11, init5, sender, "attack2", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        sender.LastTickedAction = 11 /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/;
        init5 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(11, sender, "attack2", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        rst5 = false;
    }
    private BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(11, init6, sender, "attack4", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        sender.LastTickedAction = 11 /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/;
        init6 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent(11, sender, "attack4", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        rst6 = false;
    }
    private BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(11, init7, sender, "attack3", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        sender.LastTickedAction = 11 /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/;
        init7 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(11, sender, "attack3", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        rst7 = false;
    }
    private BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(11, init8, sender, "attack5", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        sender.LastTickedAction = 11 /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/;
        init8 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) return;
        init8 = true;
        sender.ResetAgent(11, sender, "attack5", 0.0f /*BLBehaviourLibraryFantasy.ActionType.StartAnimation*/);
        rst8 = false;
    }
    /// <summary>
    /// Ticks the Attack action (id 2) with empty parameters. It follows the same init and reset
    /// pattern as the other leaves.
    /// </summary>
    private BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(2, init9, sender, String.Empty, 0.0f);
        sender.LastTickedAction = 2;
        init9 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(2, sender, String.Empty, 0.0f);
        rst9 = false;
    }
    /// <summary>
    /// IfRandom decorator (id 19, float parameter 0.20f) that guards the referenced subtree in
    /// Tick11. The decorator's result decides whether the subtree runs.
    /// </summary>
    private BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(19, init10, sender, String.Empty, 0.20f /*BLBehaviourLibraryFantasy.DecoratorType.IfRandomDecorator*/);
        sender.LastTickedDecorator = 19 /*BLBehaviourLibraryFantasy.DecoratorType.IfRandomDecorator*/;
        switch (result) {
            // When the decorator succeeds, the subtree runs. The subtree's Success or Failure
            // becomes this node's result, and its Running keeps the decorator in continuation
            // mode.
            case BehaveResult.Success: { switch (Tick11(sender)) {
                    case BehaveResult.Success: Reset10(sender); return BehaveResult.Success; 
                    case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
                    default: { init10 = false; return BehaveResult.Running; }
                } }
            // Decorator failure skips the subtree and reports Success, so the enclosing sequence
            // still completes.
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
            // While the decorator is Running, the subtree is still ticked. If the subtree
            // finishes, only the subtree is reset and this node stays Running with init10 false.
            default: { switch (Tick11(sender)) {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: Reset11(sender); break;
                } init10 = false; return BehaveResult.Running; }
        }
    }
    /// <summary>
    /// Resets the decorator through ResetAgent and then resets the subtree, using the same
    /// parameters that the tick used.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender) {
        if (!rst10) return;
        init10 = true;
        sender.ResetAgent(19, sender, String.Empty, 0.20f /*BLBehaviourLibraryFantasy.DecoratorType.IfRandomDecorator*/);
        Reset11(sender);
        rst10 = false;
    }
    /// <summary>
    /// Ticks the referenced tree with the sender's current agent and data. The referenced tree's
    /// own Tick performs its reset-on-completion, and Reset11 repeats it only while rst11 is set.
    /// </summary>
    private BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;SetActiveComponent(11);
        BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, (System.Object)sender.ActiveData);
        switch (result) {
            case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Forwards the reset to the referenced tree. If that tree is itself mid-tick, its own Reset
    /// defers the request.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender) {
        if (!rst11) return;
        ref11.Reset(sender.ActiveAgent, sender, (System.Object)sender.ActiveData);
        rst11 = false;
    }
    #endregion TickNodes
}

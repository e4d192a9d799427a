/*
 * Runs a fixed four-step sequence: stop, start the "Shiver2" animation, teleport to the target
 * with a float parameter of 20, then wait with a float parameter of 0.1. Tick drives Tick0, which
 * picks one of Tick1 to Tick4 by idx0. Each step calls sender.TickAgent, which runs an optional
 * init forward, then a tick forward or else the agent's own Tick. Forwards are stored per action
 * id by the Set*Forward methods or ReflectForwards, and cleared by ResetForwards. Each TickN
 * shares its rstN and initN flags with ResetN, so resets reach only steps that have run, and init
 * forwards run once per run of a step.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT18: Behave.Runtime.Tree
{
    private float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are non-null only while Tick or Reset is running; both clear them
    /// before returning.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only inside Tick, so that a Reset called from within a tick is deferred through
    /// resetRequest instead of running mid-step.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick checks it after the tick ends and performs
    /// the reset then.
    /// </summary>
    private bool resetRequest;
    private bool init;
    private int activeComponent = -1;
    /// <summary>
    /// activeID holds the action id of the TickAgent or ResetAgent call in progress and goes back
    /// to -1 when that call ends.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    /// <summary>
    /// For each action there is an init forward (AIF), a tick forward (ATF) and a reset forward
    /// (ARF); a null forward makes TickAgent or ResetAgent fall back to the agent itself.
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
    private TickForward AIFTeleportToTarget;
    private TickForward ATFTeleportToTarget;
    private ResetForward ARFTeleportToTarget;
    /// <summary>
    /// initN is true when step N's next TickAgent call should run its init forward; TickN sets it
    /// false while the step reports Running and true again once it finishes.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    /// <summary>
    /// Index of the step that Tick0 runs next, 0 to 3; it reaches 4 only briefly, when the last
    /// step succeeds, and Reset0 puts it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rstN is set when step N (or, for rst0, the whole sequence) is ticked, and cleared by its
    /// reset, so a reset does work at most once after each run.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;

    internal BTBehaviourLibraryDragonLordT18(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest) { }
        Init(agent);
        // When reflectAgent is true, forwards are looked up on the agent right away; the
        // one-argument constructor always passes true.
        if (reflectAgent) { ReflectForwards(agent); }
    }
    internal BTBehaviourLibraryDragonLordT18(IAgent agent)
        : this(agent, true) { }
    /// <summary>
    /// Runs only Core.Init: no Init call and no forwards, so actions fall back to the agent until
    /// forwards are set.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT18()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryDragonLord.ActionType); }
    }
    public override bool TickActive
    {
        get { return tickActive; }
    }
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        // The int is cast straight to ContextType without a range check; Reset sets it back to
        // Unknown.
        set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; }
    }
    public override float Frequency
    {
        get { return 5; }
    }
    public override int ActiveID
    {
        get { return activeID; }
    }
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }
    public override object ActiveData
    {
        get { return activeData; }
    }
    public override int LastTicked
    {
        get { return lastTicked; }
    }
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        // Also copies the value into lastTicked. LastTickedDecorator's setter writes the same
        // field, so LastTicked holds whichever of the two was set last.
        set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; }
    }
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }
    public override string Name
    {
        get { return "MATI/TeleportFrom"; }
    }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }
    public override bool TickInit
    {
        get { return init; }
    }
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }
    public override int DataSize
    {
        get { return 56; }
    }
    public override bool DebugAvailable
    {
        get { return false; }
    }
    public override byte[] AssetData
    {
        get { return null; }
    }
    public override bool Plugged
    {
        get { return true; }
        set { ; }
    }

    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        // activeReferenceTree is never given any value other than null in this class.
        activeReferenceTree = null;
    }
    /// <summary>
    /// Exposes agent and data through ActiveAgent and ActiveData for the length of one step of the
    /// sequence, then clears them.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult returnValue = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs after tickActive is false, so this Reset call is performed rather than deferred
        // again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return returnValue;
    }
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            // The tick in progress keeps its state; the reset happens when Tick finishes.
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clears the last-ticked markers and the context after the step resets, so nothing from
        // the old run remains.
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }
    /// <summary>
    /// Stores the call's id and parameters so forwards can read them through ActiveID,
    /// ActiveStringParameter and ActiveFloatParameter, then dispatches on the action id.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult returnValue = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 18://Stop
            {
                // The init forward runs only on the first tick of a step's run; if it fails, the
                // tick forward is skipped and the step fails.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    returnValue = BehaveResult.Failure;
                    break;
                }
                if (ATFStop != null) { returnValue = ATFStop(sender); break; }
                // With no tick forward set, the tick goes to the agent exposed by
                // sender.ActiveAgent, which Tick set for this tick.
                returnValue = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 17://StartAnimation
            {
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    returnValue = BehaveResult.Failure;
                    break;
                }
                if (ATFStartAnimation != null) { returnValue = ATFStartAnimation(sender); break; }
                returnValue = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 21://Wait
            {
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    returnValue = BehaveResult.Failure;
                    break;
                }
                if (ATFWait != null) { returnValue = ATFWait(sender); break; }
                returnValue = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 20://TeleportToTarget
            {
                if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Failure)
                {
                    returnValue = BehaveResult.Failure;
                    break;
                }
                if (ATFTeleportToTarget != null) { returnValue = ATFTeleportToTarget(sender); break; }
                returnValue = sender.ActiveAgent.Tick(sender);
                break;
            }
            default:
            {
                // Any id other than the four action ids is logged and treated as failure.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                returnValue = BehaveResult.Failure;
                break;
            }
        }
        // Clearing here means the active id and parameters are visible only while the action
        // itself runs.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return returnValue;
    }
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 18://StopAction
            {
                // A set reset forward replaces the agent's Reset; this path returns at once and
                // only activeID is put back to -1.
                if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                break;
            }
            case 17://StartAnimationAction
            {
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                break;
            }
            case 21://WaitAction
            {
                if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
                break;
            }
            case 20://TeleportToTargetAction
            {
                if (ARFTeleportToTarget != null) { ARFTeleportToTarget(sender); activeID = -1; return; }
                break;
            }
        }
        // Reached for ids with no reset forward and for any unknown id, which are not rejected
        // here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Returns false and stores nothing for an id that is not one of the four actions;
    /// SetTickForward and SetResetForward follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 18: AIFStop = init; break;
            case 17: AIFStartAnimation = init; break;
            case 21: AIFWait = init; break;
            case 20: AIFTeleportToTarget = init; break;
            default: return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 18: ATFStop = tick; break;
            case 17: ATFStartAnimation = tick; break;
            case 21: ATFWait = tick; break;
            case 20: ATFTeleportToTarget = tick; break;
            default: return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 18: ARFStop = reset; break;
            case 17: ARFStartAnimation = reset; break;
            case 21: ARFWait = reset; break;
            case 20: ARFTeleportToTarget = reset; break;
            default: return false;
        }
        return true;
    }
    public override void ReflectForwards(object target)
    {
        // For a null target nothing is bound; otherwise each action id is passed with a method
        // name to the base ReflectForwards.
        if (target != null)
        {
            base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Stop, "StopAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.Wait, "WaitAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget, "TeleportToTargetAction");
        }
    }
    public override void ResetForwards(object target)
    {
        // Passes every one of the twelve forward fields by reference to Resources.ClearDelegate
        // along with target.
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFTeleportToTarget, target);
        Resources.ClearDelegate(ref ATFTeleportToTarget, target);
        Resources.ClearDelegate(ref ARFTeleportToTarget, target);
    }

    /// <summary>
    /// Runs one step per tick. Example: with idx0 at 0, Stop succeeds, so idx0 becomes 1 and
    /// Running is returned; later ticks run StartAnimation, then TeleportToTarget, then Wait. When
    /// Wait succeeds, idx0 reaches 4, Reset0 runs and the sequence reports Success. A full run
    /// therefore takes at least four ticks.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult retVal;
        switch (idx0)
        {
            case 0: retVal = Tick1(sender); break;
            case 1: retVal = Tick2(sender); break;
            case 2: retVal = Tick3(sender); break;
            case 3: retVal = Tick4(sender); break;
            // An idx0 outside 0 to 3 resets the sequence and counts as success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (retVal)
        {
            case BehaveResult.Success:
                // Moving on returns Running instead of ticking the next step at once, so the next
                // step starts on the following tick.
                idx0++;
                if (idx0 >= 4) { Reset0(sender); return BehaveResult.Success; }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Any step failing fails the whole sequence and resets it, so the next tick starts
                // again at Stop.
                Reset0(sender);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset0(Tree sender)
    {
        // Skips all work when the sequence has not been ticked since its last reset, so repeated
        // resets don't reach the agent again.
        if (!rst0) { return; }
        idx0 = 0;
        // Each ResetN is guarded by its own rstN flag, so only steps that ran since their last
        // reset call ResetAgent.
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst0 = false;
    }
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // init1 is true on the first tick of this step's run, which lets TickAgent run the Stop
        // init forward once.
        var retVal = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, init1, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Stop;
        // A Running result clears init1 so later ticks of the same run skip the init forward;
        // Success or Failure leaves it true for the next run.
        init1 = retVal != BehaveResult.Running;
        // A finished step resets itself right away, so its reset forward or agent reset runs
        // before the sequence moves on or fails.
        if (retVal is BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        if (retVal is BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Restores init1 and asks the agent side to reset Stop, passing the same empty string and 0
    /// used when ticking it.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, sender, string.Empty, 0);
        rst1 = false;
    }
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // The string "Shiver2" reaches the StartAnimation forward through ActiveStringParameter.
        var retVal = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, init2, sender, "Shiver2", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation;
        init2 = retVal != BehaveResult.Running;
        if (retVal is BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        if (retVal is BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, sender, "Shiver2", 0);
        rst2 = false;
    }
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // The float 20 reaches the TeleportToTarget forward through ActiveFloatParameter, and the
        // same value is passed again on reset.
        var retVal = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget, init3, sender, string.Empty, 20);
        sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget;
        init3 = retVal != BehaveResult.Running;
        if (retVal is BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
        if (retVal is BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset3(Tree sender)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.TeleportToTarget, sender, string.Empty, 20);
        rst3 = false;
    }
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // The float 0.1 reaches the Wait forward through ActiveFloatParameter; this is the last
        // step, so its success completes the sequence.
        var retVal = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, init4, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Wait;
        init4 = retVal != BehaveResult.Running;
        if (retVal is BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
        if (retVal is BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset4(Tree sender)
    {
        // As with the other step resets, does nothing unless Wait was ticked since its last reset.
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, sender, string.Empty, 0.1f);
        rst4 = false;
    }
}

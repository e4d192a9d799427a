/*
 * Runs a fixed behaviour tree named NPC/ShipVikingAttack. It is a sequence that ticks the Stop
 * action, then AnimateWizard with the string parameter "attack", then Attack; it succeeds once all
 * three succeed and fails as soon as one fails. Tick keeps the agent and data in fields only while
 * Tick0 runs, and a Reset that arrives during a tick is deferred through resetRequest until the
 * tick ends. Each action reaches the agent through sender.TickAgent and sender.ResetAgent. These
 * dispatch by action id to delegates registered via the Set*Forward methods or ReflectForwards,
 * and fall back to sender.ActiveAgent when none is set. The idx0, init and rst fields carry
 * progress between ticks, so a Running action resumes on the next tick without the earlier ones
 * being rerun.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT54 : Tree
{
    private float activeFloatParameter;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private int activeComponent = -1;
    private float lastTickTime = 0.0f;
    private int lastTicked = 0;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to decide whether to defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by Reset when it is called mid-tick; Tick reads it after Tick0 returns and then performs
    /// the deferred reset.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Holds the init flag of the most recent TickAgent call, exposed as TickInit.
    /// </summary>
    private bool init = false;

    /// <summary>
    /// Per-action delegates: AIF runs on an action's first tick, ATF replaces the agent's tick, and
    /// ARF replaces the agent's reset. A null field means the call falls back to
    /// sender.ActiveAgent.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward AIFAnimateWizard = null;
    private TickForward ATFAnimateWizard = null;
    private ResetForward ARFAnimateWizard = null;

    /// <summary>
    /// True when the matching action's next tick is its first; it turns false while the action
    /// returns Running and true again on any other result or on reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    
    internal BTBehaviourLibraryNPCT54()
    {
        Core.Init();
    }

    internal BTBehaviourLibraryNPCT54(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        if (resetRequest)
        {
        }
        
        // Inititialize tree
        Init(agent);
        
        // Forwards are registered from the agent object only when reflectAgent is true; the
        // one-argument constructor passes true.
        if (reflectAgent) ReflectForwards(agent);
    }

    internal BTBehaviourLibraryNPCT54(IAgent agent) : this(agent, true)
    {
    }

    public override System.Type LibraryActions {
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }
    public override bool TickActive {
        get { return tickActive; }
    }

    public override int ActiveContext {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryNPC.ContextType)value;}
    }
    public override float Frequency
    {
        get { return 1.0f; }
    }

    public override int ActiveID {
        get { return activeID; }
    }
    public override string ActiveStringParameter {
        get { return activeStringParameter; }
    }
    public override float ActiveFloatParameter {
        get { return activeFloatParameter; }
    }

    public override IAgent ActiveAgent {
        get { return activeAgent; }
    }

    public override object ActiveData {
        get { return activeData; }
    }

    public override int LastTicked {
        get { return lastTicked; }
    }
    
    /// <summary>
    /// Setting either last-ticked property also overwrites lastTicked, so LastTicked reports
    /// whichever of action or decorator was set most recently.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int) lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value;
            lastTicked = (int) lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get { return (int) lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value;
            lastTicked = (int) lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    public override string Name {
        get { return "NPC/ShipVikingAttack"; }
    }
    public override string ToString() {return Name;}

    public override int ActiveComponent {
        get { return activeComponent; }
    }
    public override bool TickInit {
        get { return init; }
    }

    public override Tree ActiveReferenceTree {
        get { return activeReferenceTree; }
    }
    public override int DataSize {
        get { return 51; }
    }
    public override bool DebugAvailable {
        get { return false; }
    }
    public override byte[] AssetData {
        get { return null; }
    }

    public override bool Plugged
    {
        get { return true; }
        // Assignments are ignored, so the tree always reports itself as plugged.
        set { return;}
    }

    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        // No component in this tree references another tree, so every id clears
        // activeReferenceTree.
        switch(id)
        {
        default: activeReferenceTree = null; break;
        }
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        
        // The agent and data are readable through ActiveAgent and ActiveData only during this
        // call; they are nulled right after it.
        BehaveResult result = Tick0(sender);
        
        activeData = null;
        activeAgent = null;
        tickActive = false;
        
        // Runs a Reset that arrived while Tick0 was running; tickActive is already false here, so
        // that Reset is not deferred a second time.
        if (resetRequest)
        {
            Reset(agent, sender, data);
            
        }
        
        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A reset requested from inside a tick, such as from an action delegate, only records the
        // request, and Tick performs it once Tick0 returns.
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
        
        // Clears the last-ticked markers and the context; lastTicked itself keeps its value.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Failure;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
        case 13/*Stop*/:
            // When init is true the init forward runs first, and a Failure from it ends the action
            // without calling the tick forward. Otherwise the tick forward, or else the agent's
            // own Tick, supplies the result.
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) 
            {result = BehaveResult.Failure;}
            else if (ATFStop != null) result = ATFStop(sender);
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 3/*Attack*/:
            if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) 
            {result = BehaveResult.Failure;}
            else if (ATFAttack != null) result = ATFAttack(sender);
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 2/*AnimateWizard*/:
            if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure) 
            {result = BehaveResult.Failure;}
            else if (ATFAnimateWizard != null) result = ATFAnimateWizard(sender);
            else result = sender.ActiveAgent.Tick(sender);
            break;
        // Any id other than 13, 3 or 2 is logged and fails.
        default: Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        // Clears the per-call parameters so that ActiveID reads -1 between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
        case 13/*Stop*/:
            // A registered reset forward replaces the agent's Reset for that action; unknown ids
            // and actions without one fall through to sender.ActiveAgent.Reset.
            if (ARFStop != null) {ARFStop(sender); activeID = -1; return;}
            break;
        case 3/*Attack*/:
            if (ARFAttack != null) {ARFAttack(sender); activeID = -1; return;}
            break;
        case 2/*AnimateWizard*/:
            if (ARFAnimateWizard != null) {ARFAnimateWizard(sender); activeID = -1; return;}
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
        case 13/*Stop*/: AIFStop = init; break;
        case 3/*Attack*/: AIFAttack = init; break;
        case 2/*AnimateWizard*/: AIFAnimateWizard = init; break;
        // An unknown id changes no field and returns false. Passing null for a known id clears
        // that forward.
        default: return false;
        }

        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
        case 13/*Stop*/: ATFStop = tick; break;
        case 3/*Attack*/: ATFAttack = tick; break;
        case 2/*AnimateWizard*/: ATFAnimateWizard = tick; break;
        default: return false;
        }

        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
        case 13/*Stop*/: ARFStop = reset; break;
        case 3/*Attack*/: ARFAttack = reset; break;
        case 2/*AnimateWizard*/: ARFAnimateWizard = reset; break;
        default: return false;
        }

        return true;
    }

    public override void ReflectForwards(object target)
    {
        if (target == null)
            return;
        
        // Each action id is paired with a name and handed to the three-argument ReflectForwards
        // overload.
        ReflectForwards(target, 13/*Stop*/, "StopAction");
        ReflectForwards(target, 3/*Attack*/, "AttackAction");
        ReflectForwards(target, 2/*AnimateWizard*/, "AnimateWizardAction");
    }

    public override void ResetForwards(object target) 
    {
        // Passes each of the nine forward fields by reference with target to
        // Resources.ClearDelegate, covering the init, tick and reset forward of all three actions.
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFAnimateWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAnimateWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAnimateWizard, target);
    }

    // Tree methods

    // Sequence0
    private int idx0 = 0;
    /// <summary>
    /// True once Tick0 has run since the last Reset0, so that Reset0 skips children that have
    /// nothing to reset.
    /// </summary>
    private bool rst0 = false;
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        // idx0 is the index of the child to tick, and it is kept across ticks while a child
        // returns Running.
        switch (idx0)
        {
        case 0: result = Tick1(sender); break;
        case 1: result = Tick2(sender); break;
        case 2: result = Tick3(sender); break;
		default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result)
        {
        case BehaveResult.Success: 
            // Example: if Stop succeeds, idx0 becomes 1 and the sequence recurses into
            // AnimateWizard. If that returns Running, the whole tick returns Running with idx0
            // still 1. When Attack succeeds later, idx0 reaches 3 and the sequence resets and
            // succeeds.
            idx0++; if (idx0>=3) {Reset0(sender); return BehaveResult.Success;} 
            else switch (idx0 - 1) {
            // A successful child moves on to the next one within the same tick by recursing, so
            // three immediate successes finish the sequence in a single call.
            case 0: return Tick0(sender);
            case 1: return Tick0(sender);
            case 2: return Tick0(sender);
            }
            break;
        // A failing child resets the whole sequence, so the next tick starts again at Stop.
        case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
        }
        // Reached only on Running, which leaves idx0 pointing at the running child.
        return BehaveResult.Running;
    }
    private void Reset0(Tree sender)
    {
        // Skipped when nothing was ticked since the last reset, so no agent resets are forwarded
        // needlessly.
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        rst0 = false;
    }

    // Action1
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Passes init1 so that the Stop init forward runs only on the first tick of this action.
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryNPC.ActionType.Stop, init1, sender, string.Empty, 0.000f);
        sender.LastTickedAction = (int) BLBehaviourLibraryNPC.ActionType.Stop;
        // A Running result makes the next tick a continuation rather than a fresh start.
        init1 = (result == BehaveResult.Running) ? false : true;
        // Completion resets the action, which sets init1 back to true and forwards the reset to
        // the agent.
        if (result == BehaveResult.Success) {Reset1(sender); return BehaveResult.Success;}
        else if (result == BehaveResult.Failure) {Reset1(sender); return BehaveResult.Failure;}
        return BehaveResult.Running;
    }

    private bool rst1 = false;
    private void Reset1(Tree sender)
    {
        // Forwards the agent reset for Stop only if Tick1 ran since the last reset.
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent((int) BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0.000f);
        rst1 = false;
    }

    // Action2
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // TickAgent stores "attack" in the receiving tree's activeStringParameter for the duration
        // of the call, where handlers can read it through ActiveStringParameter.
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryNPC.ActionType.AnimateWizard, init2, sender, "attack", 0.000f);
        sender.LastTickedAction = (int) BLBehaviourLibraryNPC.ActionType.AnimateWizard;
        init2 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success) {Reset2(sender); return BehaveResult.Success;}
        else if (result == BehaveResult.Failure) {Reset2(sender); return BehaveResult.Failure;}
        return BehaveResult.Running;
    }

    private bool rst2 = false;
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        // The reset passes the same "attack" parameter that the tick used.
        sender.ResetAgent((int) BLBehaviourLibraryNPC.ActionType.AnimateWizard, sender, "attack", 0.000f);
        rst2 = false;
    }

    // Action3
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Attack is the last child, so its success completes the sequence.
        BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryNPC.ActionType.Attack, init3, sender, string.Empty, 0.000f);
        sender.LastTickedAction = (int) BLBehaviourLibraryNPC.ActionType.Attack;
        init3 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success) {Reset3(sender); return BehaveResult.Success;}
        else if (result == BehaveResult.Failure) {Reset3(sender); return BehaveResult.Failure;}
        return BehaveResult.Running;
    }

    private bool rst3 = false;
    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        // Forwards the Attack reset to the agent and clears rst3 so that a repeated Reset0 does
        // nothing more.
        sender.ResetAgent((int) BLBehaviourLibraryNPC.ActionType.Attack, sender, string.Empty, 0.000f);
        rst3 = false;
    }
}

/*
 * Runs one fixed behaviour sequence on an agent: StopAction, then LookAtTargetAction under a
 * DurationDecorator, then a StartAnimationAction with "Attack1" or "Attack2" picked by agent
 * priority, then AttackAction, then WaitAction. Tick stores the agent and data and enters the root
 * sequence Tick0, which walks the numbered node methods below. Each leaf calls back into
 * sender.TickAgent with an action or decorator id. TickAgent routes that id to a registered
 * forward delegate, or else to the agent's own Tick. Progress is kept between calls in the idx,
 * init and rst fields, so a node that returns Running resumes at the same point on the next Tick.
 * A Reset asked for during a tick is held back until the tick has returned.
 */
using System;

public class BTBehaviourLibraryPetsT126 : Behave.Runtime.Tree
{
    private float activeFloatParameter;
    private Behave.Runtime.IAgent activeAgent;
    private System.Object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Set from Behave.Runtime.Resources.Time at the start of every public Tick call, before any
    /// node runs.
    /// </summary>
    private float lastTickTime;
    private Int32 lastTicked;
    /// <summary>
    /// True only while Tick is on the stack. Reset reads it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives mid-tick. Tick checks it after the tree returns and then
    /// performs the reset with the same agent, sender and data.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Mirrors the init flag of the TickAgent call in progress, so handlers can read TickInit to
    /// see whether this is the node's first tick since its last reset.
    /// </summary>
    private bool init;
    /// <summary>
    /// Per id there are up to three optional delegates: AIF/DIF runs on the first tick, ATF/DTF
    /// runs every tick, and ARF/DRF runs on reset. A null field makes TickAgent and ResetAgent fall
    /// back to the agent itself.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;

    /// <summary>
    /// Index of the root sequence child to tick next, from 0 to 4. It survives between Tick calls
    /// so a Running child is resumed rather than restarted.
    /// </summary>
    private Int32 idx0;
    /// <summary>
    /// Chosen branch of the priority selector: 4 means Tick4 ("Attack1") and 8 means Tick8
    /// ("Attack2"). It is 0 until a selection is made.
    /// </summary>
    private Int32 idx7;
    /// <summary>
    /// Each rstN is set when node N is ticked and cleared when ResetN runs. This makes ResetN a
    /// no-op for nodes that were never entered, so parents can reset all children without sending
    /// spurious ResetAgent calls.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    /// <summary>
    /// Each initN is true when node N's next TickAgent call is its first since a reset. It is set
    /// false while the node reports Running and restored when it finishes or is reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;

    /// <summary>
    /// Base Init(agent) runs after Core.Init. When reflectAgent is true, ReflectForwards is then
    /// called with the agent as target for the six ids this tree uses.
    /// </summary>
    internal BTBehaviourLibraryPetsT126(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        Behave.Runtime.Core.Init();

        Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Convenience overload that always reflects the agent's forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT126(Behave.Runtime.IAgent agent) : this(agent, true) {}

    /// <summary>
    /// These defaults are the same values the agent constructor assigns again explicitly.
    /// </summary>
    private int activeComponent = -1;
    private Int32 activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Only performs Core.Init: it neither calls Init with an agent nor reflects forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT126()
    {
      Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions { get  { return typeof(BLBehaviourLibraryPets.ActionType); } }
    public override bool TickActive { get  { return this.tickActive; } }
    /// <summary>
    /// Stored as the library ContextType enum but exposed as Int32. Any integer is accepted by the
    /// cast, and Reset puts it back to Unknown.
    /// </summary>
    public override Int32 ActiveContext { get  { return (Int32)this.activeContext; } set  { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    public override float Frequency { get  { return 10.00f; } }
    public override Int32 ActiveID { get  { return this.activeID; } }
    public override string ActiveStringParameter { get  { return this.activeStringParameter; } }
    public override float ActiveFloatParameter { get  { return this.activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get  { return this.activeAgent; } }
    public override System.Object ActiveData { get  { return this.activeData; } }
    public override Int32 LastTicked { get  { return this.lastTicked; } }
    /// <summary>
    /// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked.
    /// LastTicked therefore holds whichever of the two was written most recently, e.g. 32 right
    /// after the Duration node and 18 after LookAtTarget.
    /// </summary>
    public override Int32 LastTickedAction { get  { return (Int32)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (Int32)this.lastTickedAction; } }
    public override Int32 LastTickedDecorator { get  { return (Int32)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (Int32)this.lastTickedDecorator; } }
    public override float LastTickTime { get  { return this.lastTickTime; } }
    public override string Name { get  { return "SNOWMAN/Attack"; } }
    public override string ToString() { return this.Name; }

    public override Int32 ActiveComponent { get  { return this.activeComponent; } }
    public override bool TickInit { get  { return this.init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get  { return this.activeReferenceTree; } }
    public override Int32 DataSize { get  { return 74; } }
    public override bool DebugAvailable { get  { return false; } }
    public override byte[] AssetData { get  { return null; } }
    public override bool Plugged { get  { return true; } set {} }
    /// <summary>
    /// Records which numbered node (0 to 8) is currently executing, and clears the reference tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        this.activeReferenceTree = null;
    }
    /// <summary>
    /// Public entry point for one tick. The agent and data are only visible through ActiveAgent and
    /// ActiveData for the duration of the Tick0 walk, and are cleared before returning.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime= Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // Any Reset issued by an action during the walk was only flagged. It is carried out here,
        // after tickActive is false, so the tree state is not torn down while nodes are still on
        // the stack.
        if (this.resetRequest)
            this.Reset(agent, sender, data);
        return result;
    }
    /// <summary>
    /// Resets the whole tree back to its first child and clears the last-ticked action, decorator
    /// and context.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
    {
        // Called re-entrantly from inside Tick: record the request and let Tick perform it once
        // the walk returns.
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Reset0 only does work if the root was ticked since its last reset. Otherwise the node
        // reset is skipped, but the last-ticked and context fields below are still cleared.
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Callback used by the leaf nodes. The id selects the action or decorator, and the string and
    /// float parameters are exposed through ActiveStringParameter and ActiveFloatParameter only
    /// while the handler runs. For example, Tick6 passes 29 with 0.50f, so a Wait handler reads 0.5
    /// there.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(Int32 id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 23: // StartAnimationAction
                // On a node's first tick the init delegate may veto it. A Failure from that
                // delegate skips the tick delegate entirely and fails the node. Any other init
                // result falls through to the tick step.
                if (init && AIFStartAnimation != null && AIFStartAnimation.Invoke(sender) == Behave.Runtime.BehaveResult.Failure)
                { result = Behave.Runtime.BehaveResult.Failure; break; }
                // The tick delegate's result becomes the node's result. Without one, the call is
                // passed to the sender's ActiveAgent.
                if (ATFStartAnimation != null) result = ATFStartAnimation.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 25: // StopAction
                if (init && AIFStop != null && AIFStop.Invoke(sender) == Behave.Runtime.BehaveResult.Failure)
                { result = Behave.Runtime.BehaveResult.Failure; break; }
                if (ATFStop != null) result = ATFStop.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 29: // WaitAction
                if (init && AIFWait != null && AIFWait.Invoke(sender) == Behave.Runtime.BehaveResult.Failure)
                { result = Behave.Runtime.BehaveResult.Failure; break; }
                if (ATFWait != null) result = ATFWait.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 1: // AttackAction
                if (init && AIFAttack != null && AIFAttack.Invoke(sender) == Behave.Runtime.BehaveResult.Failure)
                { result = Behave.Runtime.BehaveResult.Failure; break; }
                if (ATFAttack != null) result = ATFAttack.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 18: // LookAtTargetAction
                if (init && AIFLookAtTarget != null && AIFLookAtTarget.Invoke(sender) == Behave.Runtime.BehaveResult.Failure)
                { result = Behave.Runtime.BehaveResult.Failure; break; }
                if (ATFLookAtTarget != null) result = ATFLookAtTarget.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 32: // DurationDecorator
                if (init && DIFDuration != null && DIFDuration.Invoke(sender) == Behave.Runtime.BehaveResult.Failure)
                { result = Behave.Runtime.BehaveResult.Failure; break; }
                if (DTFDuration != null) result = DTFDuration.Invoke(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            // Any id outside the six handled here is logged and treated as Failure.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Restores the idle values so properties read between calls do not show a stale id or
        // parameters.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
        return result;
    }
    /// <summary>
    /// Mirror of TickAgent for resets. A registered reset delegate replaces the agent's Reset for
    /// that id; otherwise the sender's ActiveAgent is reset.
    /// </summary>
    public override void ResetAgent(Int32 id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id; this.activeStringParameter = stringParameter; this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 23: // StartAnimationAction
                // A registered reset delegate handles the reset alone and returns at once.
                if (ARFStartAnimation != null) { ARFStartAnimation.Invoke(sender); this.activeID = -1; return; }
                break;
            case 25: // StopAction
                if (ARFStop != null) { ARFStop.Invoke(sender); this.activeID = -1; return; }
                break;
            case 29: // WaitAction
                if (ARFWait != null) { ARFWait.Invoke(sender); this.activeID = -1; return; }
                break;
            case 1: // AttackAction
                if (ARFAttack != null) { ARFAttack.Invoke(sender); this.activeID = -1; return; }
                break;
            case 18: // LookAtTargetAction
                if (ARFLookAtTarget != null) { ARFLookAtTarget.Invoke(sender); this.activeID = -1; return; }
                break;
            case 32: // DurationDecorator
                if (DRFDuration != null) { DRFDuration.Invoke(sender); this.activeID = -1; return; }
                break;
        }
        // Reached for ids with no reset delegate, including ids outside the six listed.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
    }
    /// <summary>
    /// Registers or replaces the first-tick delegate for one id. Returns false for an id this tree
    /// does not use. Passing null restores the fallback behaviour in TickAgent.
    /// </summary>
    public override bool SetInitForward(Int32 id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 23: // StartAnimationAction
                AIFStartAnimation = init; break;
            case 25: // StopAction
                AIFStop = init; break;
            case 29: // WaitAction
                AIFWait = init; break;
            case 1: // AttackAction
                AIFAttack = init; break;
            case 18: // LookAtTargetAction
                AIFLookAtTarget = init; break;
            case 32: // DurationDecorator
                DIFDuration = init; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same contract as SetInitForward, for the per-tick delegate.
    /// </summary>
    public override bool SetTickForward(Int32 id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 23: // StartAnimationAction
                ATFStartAnimation = tick; break;
            case 25: // StopAction
                ATFStop = tick; break;
            case 29: // WaitAction
                ATFWait = tick; break;
            case 1: // AttackAction
                ATFAttack = tick; break;
            case 18: // LookAtTargetAction
                ATFLookAtTarget = tick; break;
            case 32: // DurationDecorator
                DTFDuration = tick; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same contract as SetInitForward, for the delegate ResetAgent calls.
    /// </summary>
    public override bool SetResetForward(Int32 id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 23: // StartAnimationAction
                ARFStartAnimation = reset; break;
            case 25: // StopAction
                ARFStop = reset; break;
            case 29: // WaitAction
                ARFWait = reset; break;
            case 1: // AttackAction
                ARFAttack = reset; break;
            case 18: // LookAtTargetAction
                ARFLookAtTarget = reset; break;
            case 32: // DurationDecorator
                DRFDuration = reset; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Hands each id used by this tree, with its action or decorator name, to the base
    /// ReflectForwards. A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null) return;
        base.ReflectForwards(target, 25 /* StopAction */, "StopAction");
        base.ReflectForwards(target, 23 /* StartAnimationAction */, "StartAnimationAction");
        base.ReflectForwards(target, 29 /* WaitAction */, "WaitAction");
        base.ReflectForwards(target, 1 /* AttackAction */, "AttackAction");
        base.ReflectForwards(target, 18 /* LookAtTargetAction */, "LookAtTargetAction");
        base.ReflectForwards(target, 32 /* DurationDecorator */, "DurationDecorator");
    }
    /// <summary>
    /// Passes all eighteen forward fields by ref to Resources.ClearDelegate with the target, so the
    /// helper can replace each field directly.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFDuration, target);
    }

    #region Tick_0 // Sequence
    /// <summary>
    /// Root sequence with five children. Usually only one child is ticked per call: after a child
    /// succeeds the sequence returns Running and moves on next tick. For example, Stop succeeding
    /// on the first tick gives idx0 = 1 and a Running result, and Duration is first ticked on the
    /// next call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        this.rst0 = true;
        this.SetActiveComponent(0);
        // Dispatches on the saved index, so a child that returned Running is resumed on the next
        // call.
        Behave.Runtime.BehaveResult result; switch(this.idx0)
        {
            case 0: result = this.Tick1(sender); break;  // Call: Stop
            case 1: result = this.Tick2(sender); break;  // Call: Duration
            case 2: result = this.Tick7(sender); break;  // Call: Select
            case 3: result = this.Tick5(sender); break;  // Call: Attack
            case 4: result = this.Tick6(sender); break;  // Call: Wait
            // An index outside 0 to 4 restarts the sequence and reports Success.
            default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                // With five children the last index is 4. Once Wait succeeds, idx0 becomes 5, the
                // sequence resets and the whole tree reports Success.
                this.idx0++;
                if (this.idx0 >= 5)
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // The one exception to one-child-per-tick: when Attack (index 3) succeeds, idx0
                // becomes 4 and Tick0 recurses, so Wait is ticked in the same call.
                if (this.idx0 - 1 == 3)
                {
                    return this.Tick0(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            // Any child failing fails the whole sequence and resets it, so the next tick starts
            // again from Stop.
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Returns the sequence to index 0 and resets its five children in order; each child's own rst
    /// flag keeps untouched ones silent.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!this.rst0) return;
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset2(sender);
        this.Reset7(sender);
        this.Reset5(sender);
        this.Reset6(sender);
        this.rst0 = false;
    }
    #endregion
    #region Tick_1 // Stop
    /// <summary>
    /// Leaf for StopAction with no parameters. It passes its init flag so TickAgent runs the init
    /// delegate only on the first call of each run.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;

        this.SetActiveComponent(1);

        Behave.Runtime.BehaveResult result = sender.TickAgent(
            25,  // StopAction
            this.init1,
            sender,
            string.Empty,
            0.00f
        );
        sender.LastTickedAction = 25;  // StopAction
        // While the action reports Running, later calls are not first calls. Success or Failure
        // makes the next call a first call again.
        this.init1 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Tells the agent, or a reset delegate, that StopAction was interrupted or finished, and
    /// re-arms init1.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!this.rst1) return;
        this.init1 = true;
        sender.ResetAgent(
            25,  // StopAction
            sender,
            string.Empty,
            0.00f
        );
        this.rst1 = false;
    }
    #endregion
    #region Tick_2 // Duration
    /// <summary>
    /// Decorator node wrapping the LookAtTarget leaf with DurationDecorator and parameter 0.20f.
    /// The decorator's own result decides how the child is handled.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;

        this.SetActiveComponent(2);

        Behave.Runtime.BehaveResult result = sender.TickAgent(
            32,  // DurationDecorator
            this.init2,
            sender,
            string.Empty,
            0.20f
        );
        sender.LastTickedDecorator = 32;  // DurationDecorator
        switch (result)
        {
            // Decorator Success: the child is ticked. The node ends with the child's Success or
            // Failure, or stays Running with the decorator no longer on its first call.
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick3(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset2(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset2(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init2 = false;
                return Behave.Runtime.BehaveResult.Running;
            // When the decorator reports Failure, the node resets and returns Success without
            // ticking LookAtTarget.
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        // Decorator Running: the child is still ticked. If the child finishes it is reset so it
        // starts afresh next tick, and the node keeps running until the decorator itself decides.
        if (this.Tick3(sender) != Behave.Runtime.BehaveResult.Running)
            this.Reset3(sender);
        this.init2 = false;
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the decorator via ResetAgent with the same 0.20f parameter, then the child.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!this.rst2) return;
        this.init2 = true;
        sender.ResetAgent(
            32,  // DurationDecorator
            sender,
            string.Empty,
            0.20f
        );
        this.Reset3(sender);
        this.rst2 = false;
    }
    #endregion
    #region Tick_3 // LookAtTarget
    /// <summary>
    /// Leaf for LookAtTargetAction, only reached through the Duration node.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;

        this.SetActiveComponent(3);

        Behave.Runtime.BehaveResult result = sender.TickAgent(
            18,  // LookAtTargetAction
            this.init3,
            sender,
            string.Empty,
            0.00f
        );
        sender.LastTickedAction = 18;  // LookAtTargetAction
        this.init3 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!this.rst3) return;
        this.init3 = true;
        sender.ResetAgent(
            18,  // LookAtTargetAction
            sender,
            string.Empty,
            0.00f
        );
        this.rst3 = false;
    }
    #endregion
    #region Tick_4 // StartAnimation
    /// <summary>
    /// First StartAnimation branch of the selector. It sends id 23 with the string "Attack1", which
    /// is the only thing distinguishing it from Tick8.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;

        this.SetActiveComponent(4);

        Behave.Runtime.BehaveResult result = sender.TickAgent(
            23,  // StartAnimationAction
            this.init4,
            sender,
            "Attack1",
            0.00f
        );
        sender.LastTickedAction = 23;  // StartAnimationAction
        this.init4 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!this.rst4) return;
        this.init4 = true;
        sender.ResetAgent(
            23,  // StartAnimationAction
            sender,
            "Attack1",
            0.00f
        );
        this.rst4 = false;
    }
    #endregion
    #region Tick_5 // Attack
    /// <summary>
    /// Leaf for AttackAction. Its success is what makes Tick0 continue straight into Wait.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        this.rst5 = true;

        this.SetActiveComponent(5);

        Behave.Runtime.BehaveResult result = sender.TickAgent(
            1,  // AttackAction
            this.init5,
            sender,
            string.Empty,
            0.00f
        );
        sender.LastTickedAction = 1;  // AttackAction
        this.init5 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!this.rst5) return;
        this.init5 = true;
        sender.ResetAgent(
            1,  // AttackAction
            sender,
            string.Empty,
            0.00f
        );
        this.rst5 = false;
    }
    #endregion
    #region Tick_6 // Wait
    /// <summary>
    /// Leaf for WaitAction with parameter 0.50f.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        this.rst6 = true;

        this.SetActiveComponent(6);

        Behave.Runtime.BehaveResult result = sender.TickAgent(
            29,  // WaitAction
            this.init6,
            sender,
            string.Empty,
            0.50f
        );
        sender.LastTickedAction = 29;  // WaitAction
        this.init6 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!this.rst6) return;
        this.init6 = true;
        sender.ResetAgent(
            29,  // WaitAction
            sender,
            string.Empty,
            0.50f
        );
        this.rst6 = false;
    }
    #endregion
    #region Tick_7 // Select
    /// <summary>
    /// Priority selector that picks one of two StartAnimation leaves and then sticks with it until
    /// the chosen leaf finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        this.rst7 = true;

        this.SetActiveComponent(7);

        // The choice is only made on the first call of a run. While the chosen leaf is Running,
        // init7 is false and idx7 keeps the earlier choice.
        if (this.init7)
        {
            // The agent ranks the two outputs 0 and 1. PriorityOutput1 leads to the "Attack1" leaf
            // and PriorityOutput2 to the "Attack2" leaf.
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1 }))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: this.idx7 = 4; break; // Call: StartAnimation
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: this.idx7 = 8; break; // Call: StartAnimation
                // An Unknown or unexpected priority fails the selector without ticking either
                // leaf, which in turn fails and resets the root sequence.
                case BLBehaviourLibraryPets.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
                default: return Behave.Runtime.BehaveResult.Failure;
            }
        }
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx7)
        {
            case 4: result = this.Tick4(sender); break;  // Call: StartAnimation
            case 8: result = this.Tick8(sender); break;  // Call: StartAnimation
        }
        // A finished branch resets the selector, so the next run chooses again. A Running branch
        // keeps the choice for the next tick.
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                this.init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Clears the choice and resets both leaves; only the one that was ticked actually sends a
    /// ResetAgent call.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!this.rst7) return;
        this.init7 = true;
        this.idx7 = 0;
        this.Reset4(sender);
        this.Reset8(sender);
        this.rst7 = false;
    }
    #endregion
    #region Tick_8 // StartAnimation
    /// <summary>
    /// Second StartAnimation branch of the selector, sending the string "Attack2" with the same id
    /// 23 as Tick4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        this.rst8 = true;

        this.SetActiveComponent(8);

        Behave.Runtime.BehaveResult result = sender.TickAgent(
            23,  // StartAnimationAction
            this.init8,
            sender,
            "Attack2",
            0.00f
        );
        sender.LastTickedAction = 23;  // StartAnimationAction
        this.init8 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the "Attack2" leaf, passing the same string so a reset handler can tell the two
    /// animation leaves apart.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!this.rst8) return;
        this.init8 = true;
        sender.ResetAgent(
            23,  // StartAnimationAction
            sender,
            "Attack2",
            0.00f
        );
        this.rst8 = false;
    }
    #endregion
}
